/*
 * Declares a posted item. It has the common item members, such as bodies in plain, HTML and RTF
 * form, categories, importance, attachments and conversation data. It adds reminder settings and
 * task-flag fields, and it is submitted through Post. No Send or Recipients member appears here,
 * so code handling these items cannot address them. Most task and reminder fields are settable
 * DateTime or bool values. Lifecycle calls such as Save, Close, Copy, Move and Delete match the
 * other item interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IPostItem

    {
        IActions Actions { get; }
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        OlBodyFormat BodyFormat { get; set; }
          string Categories { get; set; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Both clear methods return void, so callers get no confirmation that anything changed.
        /// </summary>
        void ClearConversationIndex();
        void ClearTaskFlag();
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
        DateTime ExpiryTime { get; set; }
      IFormDescription FormDescription { get; }
        IConversation GetConversation();
        IInspector GetInspector { get; }
        string HTMLBody { get; set; }
        OlImportance Importance { get; set; }
          int InternetCodepage { get; set; }
        bool IsConflict { get; }
        bool IsMarkedAsTask { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
      ILinks Links { get; }
        object MAPIOBJECT { get; }
      /// <summary>
      /// MarkInterval takes an OlMarkInterval value and is required.
      /// </summary>
      void MarkAsTask(OlMarkInterval MarkInterval);
      OlRemoteStatus MarkForDownload { get; set; }
          string MessageClass { get; set; }
        string Mileage { get; set; }
        object Move(IMAPIFolder DestFldr);
      bool NoAging { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        /// <summary>
        /// Post is the only submission method this interface declares.
        /// </summary>
        void Post();
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
      /// <summary>
      /// RTFBody is typed object, not string like Body and HTMLBody, so callers must cast what they
      /// read.
      /// </summary>
      object RTFBody { get; set; }
        DateTime ReceivedTime { get; }
      bool ReminderOverrideDefault { get; set; }
      bool ReminderPlaySound { get; set; }
      bool ReminderSet { get; set; }
      string ReminderSoundFile { get; set; }
      DateTime ReminderTime { get; set; }
        void Save();
      void SaveAs(string Path, [Optional] object Type);
      bool Saved { get; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
          OlSensitivity Sensitivity { get; set; }
        DateTime SentOn { get; }
        INameSpace Session { get; }
      /// <summary>
      /// SetACLs returns a bool that reports its outcome; callers should check it.
      /// </summary>
      bool SetACLs();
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
