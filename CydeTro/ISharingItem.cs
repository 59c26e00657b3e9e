/*
 * Declares the COM dispatch interface of a sharing message item. It combines the members of a
 * mail-style item (recipients, body in several formats, flags, reminders, send and reply) with
 * sharing members. Allow and Deny answer the request, and OpenSharedFolder returns a folder. The
 * Sharing, Permission and Type properties describe the offer. Reply and ReplyAll return mail
 * items, while Forward and Deny return another sharing item.
 */
using System;
using System.Runtime.InteropServices;


namespace CydeTro
{
    [TypeLibType(4160)]
	[Guid("0006200D-0000-0000-C000-000000000046")]
	public interface ISharingItem
	{
		[DispId(12289)]
		IActions Actions{get;} 

		
		/// <summary>
		/// The contact is typed IContactItem, so callers must pass a contact object rather than a
		/// plain object.
		/// </summary>
		[DispId(130)]
		void AddBusinessCard(IContactItem contact);


		[DispId(514)]
		void Allow();

		[DispId(12315)]
		bool AllowWriteAccess{get; set;} 

		[DispId(12301)]
		bool AlternateRecipientAllowed{get; set;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(12807)]
		IAttachments Attachments{get;} 

		[DispId(12300)]
		bool AutoForwarded{get; set;} 

		[DispId(12800)]
		string BCC{get; set;} 

		[DispId(34100)]
		string BillingInformation{get; set;} 

		[DispId(-512)]
		string Body{get; set;} 

		[DispId(12841)]
		OlBodyFormat BodyFormat{get; set;} 

		[DispId(12799)]
		string CC{get; set;} 

		[DispId(36865)]
		string Categories{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		
		[DispId(56)]
		void ClearConversationIndex();


		[DispId(185)]
		void ClearTaskFlag();


		/// <summary>
		/// SaveMode has no default, so every call to Close must pass an OlInspectorClose value.
		/// </summary>
		[DispId(205)]
		void Close(OlInspectorClose SaveMode);

		[DispId(34107)]
		string Companies{get; set;} 

		[DispId(129)]
		IConflicts Conflicts{get;} 

		[DispId(113)]
		string ConversationID{get;} 

		[DispId(114)]
		string ConversationIndex{get;} 

		[DispId(115)]
		string ConversationTopic{get;} 

		
		/// <summary>
		/// Copy returns plain object, so the caller casts the result to the item interface it
		/// expects.
		/// </summary>
		[DispId(204)]
		object Copy();


		[DispId(12295)]
		DateTime CreationTime{get;} 

		[DispId(12303)]
		DateTime DeferredDeliveryTime{get; set;} 

		
		[DispId(-518)]
		void Delete();


		[DispId(12297)]
		bool DeleteAfterSubmit{get; set;} 

		/// <summary>
		/// Unlike Allow, which returns nothing, Deny hands back a new ISharingItem that the caller
		/// can work with further.
		/// </summary>
		[DispId(3584)]
		ISharingItem Deny();

		
		/// <summary>
		/// Modal is marked Optional, so callers can leave it out.
		/// </summary>
		[DispId(61606)]
		void Display([Optional] object Modal);


		[DispId(12294)]
		OlDownloadState DownloadState{get;} 

		[DispId(34134)]
		bool EnableSharedAttachments{get; set;} 

		[DispId(12290)]
		string EntryID{get;} 

		[DispId(34135)]
		DateTime ExpiryTime{get; set;} 

		[DispId(4101)]
		DateTime FlagDueBy{get; set;} 

		[DispId(4096)]
		OlFlagIcon FlagIcon{get; set;} 

		[DispId(4097)]
		string FlagRequest{get; set;} 

		[DispId(4100)]
		OlFlagStatus FlagStatus{get; set;} 

		[DispId(61629)]
		IFormDescription FormDescription{get;} 

		[DispId(516)]
		ISharingItem Forward();

		
		[DispId(189)]
		IConversation GetConversation();


		/// <summary>
		/// GetInspector is a read-only property, not a method, so it is read without an argument
		/// list.
		/// </summary>
		[DispId(0)]
		IInspector GetInspector{get;} 

		[DispId(116)]
		string HTMLBody{get; set;} 

		[DispId(23)]
		OlImportance Importance{get; set;} 

		[DispId(98851)]
		int InternetCodepage{get; set;} 

		[DispId(65535)]
		bool IsConflict{get;} 

		[DispId(61638)]
		bool IsMarkedAsTask{get;} 

		[DispId(61627)]
		IItemProperties ItemProperties{get;} 

		[DispId(12291)]
		DateTime LastModificationTime{get;} 

		/// <summary>
		/// MAPIOBJECT is exposed only as plain object, and nothing in this interface gives it a
		/// narrower type.
		/// </summary>
		[DispId(14337)]
		object MAPIOBJECT{get;} 

		
		[DispId(61637)]
		void MarkAsTask(OlMarkInterval MarkInterval);


		[DispId(12293)]
		OlRemoteStatus MarkForDownload{get; set;} 

		[DispId(26)]
		string MessageClass{get; set;} 

		[DispId(34101)]
		string Mileage{get; set;} 

		
		/// <summary>
		/// The destination must be an IMAPIFolder, and the result is plain object that callers
		/// cast.
		/// </summary>
		[DispId(106)]
		object Move(IMAPIFolder DestFldr);


		[DispId(12804)]
		bool NoAging{get; set;} 

		
		[DispId(34136)]
		IMAPIFolder OpenSharedFolder();


		[DispId(12296)]
		bool OriginatorDeliveryReportRequested{get; set;} 

		[DispId(34087)]
		int OutlookInternalVersion{get;} 

		[DispId(34086)]
		string OutlookVersion{get;} 

		[DispId(-525)]
		object Parent{get;} 

		
		/// <summary>
		/// Permission, PermissionService and PermissionTemplateGuid are all settable. The template
		/// identifier is held as a string, not as a Guid value.
		/// </summary>
		[DispId(34143)]
		OlPermission Permission{get; set;} 

		[DispId(34144)]
		OlPermissionService PermissionService{get; set;} 

		[DispId(34145)]
		string PermissionTemplateGuid{get; set;} 

		
		[DispId(61447)]
		void PrintOut();


		[DispId(65534)]
		IPropertyAccessor PropertyAccessor{get;} 

		/// <summary>
		/// RTFBody is typed object, while Body and HTMLBody are strings, so whatever RTFBody
		/// returns has to be cast before use.
		/// </summary>
		[DispId(4112)]
		object RTFBody{get; set;} 

		[DispId(12310)]
		bool ReadReceiptRequested{get; set;} 

		[DispId(12319)]
		string ReceivedByEntryID{get;} 

		[DispId(12312)]
		string ReceivedByName{get;} 

		[DispId(12321)]
		string ReceivedOnBehalfOfEntryID{get;} 

		[DispId(12314)]
		string ReceivedOnBehalfOfName{get;} 

		[DispId(14087)]
		DateTime ReceivedTime{get;} 

		[DispId(12305)]
		bool RecipientReassignmentProhibited{get; set;} 

		[DispId(16)]
		IRecipients Recipients{get;} 

		[DispId(61617)]
		bool ReminderOverrideDefault{get; set;} 

		[DispId(61618)]
		bool ReminderPlaySound{get; set;} 

		[DispId(34051)]
		bool ReminderSet{get; set;} 

		[DispId(61619)]
		string ReminderSoundFile{get; set;} 

		[DispId(34050)]
		DateTime ReminderTime{get; set;} 

		[DispId(34044)]
		string RemoteID{get;} 

		[DispId(12302)]
		string RemoteName{get;} 

		[DispId(34043)]
		string RemotePath{get;} 

		[DispId(61633)]
		OlRemoteStatus RemoteStatus{get; set;} 

		/// <summary>
		/// Reply and ReplyAll return IMailItem rather than ISharingItem, so the answer is a mail
		/// item, while Forward keeps the sharing type.
		/// </summary>
		[DispId(8213)]
		IMailItem Reply();

		[DispId(8217)]
		IMailItem ReplyAll();

		[DispId(3589)]
		string ReplyRecipientNames{get;} 

		[DispId(3590)]
		IRecipients ReplyRecipients{get;} 

		
		[DispId(8501)]
		OlDefaultFolders RequestedFolder{get;} 

		
		[DispId(9224)]
		DateTime RetentionExpirationDate{get;} 

		[DispId(9225)]
		string RetentionPolicyName{get;} 

		
		[DispId(117)]
		void Save();


		/// <summary>
		/// Path is required and Type is optional through the Optional attribute.
		/// </summary>
		[DispId(118)]
		void SaveAs(string Path, [Optional] object Type);

		[DispId(61459)]
		IMAPIFolder SaveSentMessageFolder{get; set;} 

		[DispId(61603)]
		bool Saved{get;} 

		[DispId(61557)]
		void Send();

		[DispId(3603)]
		IAccount SendUsingAccount{get; set;} 

		[DispId(12292)]
		string SenderEmailAddress{get;} 

		[DispId(12309)]
		string SenderEmailType{get;} 

		[DispId(12304)]
		string SenderName{get;} 

		[DispId(54)]
		OlSensitivity Sensitivity{get; set;} 

		[DispId(12298)]
		bool Sent{get;} 

		[DispId(12307)]
		DateTime SentOn{get;} 

		[DispId(12306)]
		string SentOnBehalfOfName{get; set;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(34052)]
		OlSharingProvider SharingProvider{get;} 

		[DispId(34053)]
		string SharingProviderGuid{get;} 

		
		[DispId(193)]
		void ShowCategoriesDialog();


		[DispId(3591)]
		int Size{get;} 

		[DispId(55)]
		string Subject{get; set;} 

		[DispId(12299)]
		bool Submitted{get;} 

		[DispId(34112)]
		DateTime TaskCompletedDate{get; set;} 

		[DispId(34109)]
		DateTime TaskDueDate{get; set;} 

		[DispId(34108)]
		DateTime TaskStartDate{get; set;} 

		[DispId(34110)]
		string TaskSubject{get; set;} 

		[DispId(3842)]
		string To{get; set;} 

		[DispId(34063)]
		DateTime ToDoTaskOrdinal{get; set;} 

		/// <summary>
		/// Type is settable and typed OlSharingMsgType, unlike the read-only SharingProvider and
		/// SharingProviderGuid.
		/// </summary>
		[DispId(34138)]
		OlSharingMsgType Type{get; set;} 

		[DispId(61446)]
		bool UnRead{get; set;} 

		[DispId(63508)]
		IUserProperties UserProperties{get;} 
		 

	}
}
