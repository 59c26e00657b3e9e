/*
 * Declares an item held as a remote header. It has the common item members, plus HasAttachment,
 * RemoteMessageClass, TransferSize and TransferTime, all read-only. It has no Send member or
 * recipient list. Download state and MarkForDownload sit next to the usual save, copy, move and
 * delete operations, so callers can inspect and mark the item before it is fetched.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IRemoteItem

    {
        IActions Actions { get; }
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
          string Categories { get; set; }
        OlObjectClass Class { get; }
        void Close(OlInspectorClose SaveMode);
          string Companies { get; set; }
        IConflicts Conflicts { get; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
      object Copy();
        DateTime CreationTime { get; }
        void Delete();
      void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string EntryID { get; }
      IFormDescription FormDescription { get; }
        IConversation GetConversation();
        IInspector GetInspector { get; }
        /// <summary>
        /// HasAttachment is a separate bool next to the Attachments collection, so callers can test
        /// for attachments without enumerating them.
        /// </summary>
        bool HasAttachment { get; }
          OlImportance Importance { get; set; }
        bool IsConflict { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
      ILinks Links { get; }
        object MAPIOBJECT { get; }
      OlRemoteStatus MarkForDownload { get; set; }
          string MessageClass { get; set; }
        string Mileage { get; set; }
        object Move(IMAPIFolder DestFldr);
      bool NoAging { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        /// <summary>
        /// RemoteMessageClass is read-only, while MessageClass is settable.
        /// </summary>
        string RemoteMessageClass { get; }
        void Save();
      void SaveAs(string Path, [Optional] object Type);
      bool Saved { get; }
          OlSensitivity Sensitivity { get; set; }
        INameSpace Session { get; }
      void ShowCategoriesDialog();
        int Size { get; }
          string Subject { get; set; }
        /// <summary>
        /// TransferSize and TransferTime are plain ints whose units the interface does not state.
        /// </summary>
        int TransferSize { get; }
        int TransferTime { get; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
    }
}
