/*
 * Declares the COM dispatch interface of a task request acceptance item. It has the common item
 * members (body, attachments, categories, conversation data, save, copy, move, delete and print)
 * and adds GetAssociatedTask, which returns an ITaskItem. Its members match those of the other
 * three task request interfaces here, which differ in name and GUID.
 */
using System.Runtime.InteropServices;
using System;
using System.Security.Permissions;


namespace CydeTro
{

    [TypeLibType(4160)]
	[Guid("00063049-0000-0000-C000-000000000046")]
	public interface ITaskRequestAcceptItem
	{
		[DispId(12289)]
		IActions Actions{get;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		[DispId(12807)]
		IAttachments Attachments{get;} 

		[DispId(61628)]
		bool AutoResolvedWinner{get;} 

		[DispId(34100)]
		string BillingInformation{get; set;} 

		[DispId(-512)]
		string Body{get; set;} 

		[DispId(36865)]
		string Categories{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		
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
		/// Copy and Move return plain object, so callers cast the result.
		/// </summary>
		[DispId(204)]
		object Copy();


		[DispId(12295)]
		DateTime CreationTime{get;} 

		[DispId(-518)]
		void Delete();

		
		[DispId(61606)]
		void Display([Optional] object Modal);


		[DispId(12294)]
		OlDownloadState DownloadState{get;} 

		[DispId(12290)]
		string EntryID{get;} 

		[DispId(61629)]
		IFormDescription FormDescription{get;} 

		/// <summary>
		/// AddToTaskList is a required bool, and the result is typed ITaskItem, so task members can
		/// be used on it directly.
		/// </summary>
		[DispId(101)]
		ITaskItem GetAssociatedTask(bool AddToTaskList);
		
		[DispId(0)]
		IConversation GetConversation();

		/// <summary>
		/// GetInspector is a read-only property, not a method.
		/// </summary>
		[DispId(65535)]
		IInspector GetInspector{get;} 

		[DispId(23)]
		OlImportance Importance{get; set;} 

		[DispId(61627)]
		bool IsConflict{get;} 

		[DispId(61638)]
		IItemProperties ItemProperties{get;} 

		[DispId(12291)]
		DateTime LastModificationTime{get;} 

		[DispId(63509)]
		ILinks Links{get;} 

		[DispId(14337)]
		object MAPIOBJECT{get;} 

		[DispId(12293)]
		OlRemoteStatus MarkForDownload{get; set;} 

		[DispId(26)]
		string MessageClass{get; set;} 

		[DispId(34101)]
		string Mileage{get; set;} 

		[DispId(106)]
		object Move(IMAPIFolder DestFldr);


		[DispId(12804)]
		bool NoAging{get; set;} 

		[DispId(34087)]
		int OutlookInternalVersion{get;} 

		[DispId(34086)]
		string OutlookVersion{get;} 

		[DispId(-525)]
		object Parent{get;} 

		[DispId(61447)]
		void PrintOut();


		[DispId(65534)]
		IPropertyAccessor PropertyAccessor{get;} 

		/// <summary>
		/// RTFBody is typed object, while Body is a string, so its value needs a cast.
		/// </summary>
		[DispId(4112)]
		object RTFBody{get; set;} 

		
		[DispId(117)]
		void Save();


		[DispId(118)]
		void SaveAs(string Path, [Optional] object Type);

		[DispId(61603)]
		bool Saved{get;} 

		[DispId(54)]
		OlSensitivity Sensitivity{get; set;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(193)]
		void ShowCategoriesDialog();


		[DispId(3591)]
		int Size{get;} 

		[DispId(55)]
		string Subject{get; set;} 

		[DispId(61446)]
		bool UnRead{get; set;} 

		[DispId(63508)]
		IUserProperties UserProperties{get;} 
		 

	}
}
