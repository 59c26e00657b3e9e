/*
 * Declares a report item with the common item members plus read-only retention data, namely
 * RetentionPolicyName and RetentionExpirationDate.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    /// <summary>
    /// The interface is internal, so only code in this assembly can name it or implement it.
    /// </summary>
    internal interface IReportItem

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
        /// Both retention members are get-only, so they cannot be changed through this interface.
        /// </summary>
        DateTime RetentionExpirationDate { get; }
        string RetentionPolicyName { get; }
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
