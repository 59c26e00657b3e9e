/*
 * Declares the contract for a document item stored alongside other items. It has the shared item
 * members (body, categories, attachments, conflicts, properties, Save, SaveAs, Move, Copy and
 * Delete) but no conversation id, task flag or reminder members. Like IDistListItem, it has no
 * access modifier and is internal to its assembly.
 */
using System;
using System.Runtime.InteropServices;
using stdole;

namespace CydeTro
{
    interface IDocumentItem
    {
        IApplication Application { get; }
        IActions Actions { get; }
        IAttachments Attachments { get; }
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        string Categories { get; set; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Close requires a SaveMode, the same as on the other item interfaces.
        /// </summary>
        void Close(OlInspectorClose SaveMode);
        string Companies { get; set; }
        IConflicts Conflicts { get; }
        /// <summary>
        /// Only ConversationIndex and ConversationTopic appear here; there is no ConversationID or
        /// GetConversation.
        /// </summary>
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        object Copy();
        DateTime CreationTime { get; }
        void Delete();
        void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string EntryID { get; }
        IFormDescription FormDescription { get; }
        IInspector GetInspector { get; }
        OlImportance Importance { get; set; }
        bool IsConflict { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
        ILinks Links { get; }
        object MAPIOBJECT { get; }
        OlRemoteStatus MarkForDownload { get; set; }
        string MessageClass { get; set; }
        string Mileage { get; set; }
        /// <summary>
        /// Move returns object, so callers must cast the result back to the item type they expect.
        /// </summary>
        object Move(IMAPIFolder DestFldr);
        bool NoAging { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        bool Saved { get; }
        OlSensitivity Sensitivity { get; set; }
        INameSpace Session { get; }
        void ShowCategoriesDialog();
        int Size { get; }
        string Subject { get; set; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
    }
}
