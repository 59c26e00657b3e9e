/*
 * Declares the contract for a distribution list item, a named group of recipients saved as an
 * item. Members can be added or removed one at a time or as a whole IRecipients collection, and
 * read back by position. The item and storage members match those of the other item interfaces.
 * The interface has no access modifier, so it is internal to its assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    interface IDistListItem
    {

        IActions Actions { get; }
        /// <summary>
        /// Each single-member call has a collection counterpart (AddMembers, RemoveMembers) that
        /// takes an IRecipients.
        /// </summary>
        void AddMember(IRecipient Recipient);
        void AddMembers(IRecipients Recipients);
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        string Categories { get; set; }
        /// <summary>
        /// CheckSum is read-only and exists only on this item interface.
        /// </summary>
        int CheckSum { get; }
        OlObjectClass Class { get; }
        void ClearTaskFlag();
        void Close(OlInspectorClose SaveMode);
        string Companies { get; set; }
        IConflicts Conflicts { get; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        object Copy();
        DateTime CreationTime { get; }
        string DLName { get; set; }
        void Delete();
        void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string EntryID { get; }
        IFormDescription FormDescription { get; }
        IConversation GetConversation();
        IInspector GetInspector { get; }
        /// <summary>
        /// GetMember takes an int position, and MemberCount gives how many positions there are.
        /// </summary>
        IRecipient GetMember(int Index);
        OlImportance Importance { get; set; }
        bool IsConflict { get; }
        bool IsMarkedAsTask { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
        ILinks Links { get; }
        object MAPIOBJECT { get; }
        void MarkAsTask(OlMarkInterval MarkInterval);
        OlRemoteStatus MarkForDownload { get; set; }
        int MemberCount { get; }
        /// <summary>
        /// Members and OneOffMembers are typed object and can be set, so the interface does not fix
        /// their shape.
        /// </summary>
        object Members { get; set; }
        string MessageClass { get; set; }
        string Mileage { get; set; }
        /// <summary>
        /// Unlike the other item interfaces, Move here takes MAPIFolder instead of IMAPIFolder.
        /// </summary>
        object Move(MAPIFolder DestFldr);
        bool NoAging { get; set; }
        object OneOffMembers { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        object RTFBody { get; set; }
        bool ReminderOverrideDefault { get; set; }
        bool ReminderPlaySound { get; set; }
        bool ReminderSet { get; set; }
        string ReminderSoundFile { get; set; }
        DateTime ReminderTime { get; set; }
        void RemoveMember(IRecipient Recipient);
        void RemoveMembers(IRecipients Recipients);
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        bool Saved { get; }
        OlSensitivity Sensitivity { get; set; }
        INameSpace Session { get; }
        void ShowCategoriesDialog();
        int Size { get; }
        string Subject { get; set; }
        DateTime TaskCompletedDate { get; set; }
        DateTime TaskDueDate { get; set; }
        DateTime TaskStartDate { get; set; }
        string TaskSubject { get; set; }
        DateTime ToDoTaskOrdinal { get; set; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
    }
}
