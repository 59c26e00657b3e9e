/*
 * Declares the COM dispatch interface of a task item. It carries the common item members, such as
 * body, attachments, categories, reminders, save, copy, move and delete. It adds task state,
 * including dates, PercentComplete, Status, work totals, ownership and recurrence. Assign, Respond
 * and StatusReport return further objects for handing on and reporting the task, and
 * GetRecurrencePattern and ClearRecurrencePattern manage repeats.
 */
using System;
using System.Runtime.InteropServices;


namespace CydeTro
{
    [TypeLibType(4160)]
	[ComConversionLoss]
    [Guid("00063036-0000-0000-C000-000000000046")]
	public interface ITaskItem
	{
		[DispId(12289)]
		IActions Actions{get;} 

		/// <summary>
		/// ActualWork and TotalWork are plain int values, and this interface fixes no unit for
		/// them.
		/// </summary>
		[DispId(34079)]
		int ActualWork{get; set;} 

		
		[DispId(84935332)]
		IApplication Application{get;} 

		/// <summary>
		/// Assign returns an ITaskItem, so the caller keeps working with the returned object.
		/// </summary>
		[DispId(8195)]
		ITaskItem Assign();

		[DispId(12807)]
		IAttachments Attachments{get;} 

		[DispId(61628)]
		bool AutoResolvedWinner{get;} 

		[DispId(34100)]
		string BillingInformation{get; set;} 

		[DispId(-512)]
		string Body{get; set;} 

		
		[DispId(67)]
		void CancelResponseState();


		[DispId(36875)]
		string CardData{get; set;} 

		[DispId(36865)]
		string Categories{get; set;} 

		[DispId(-516)]
		OlObjectClass Class{get;} 

		
		/// <summary>
		/// IsRecurring is read-only, so within this interface recurrence is changed only through
		/// GetRecurrencePattern and ClearRecurrencePattern.
		/// </summary>
		[DispId(61463)]
		void ClearRecurrencePattern();


		
		[DispId(205)]
		void Close(OlInspectorClose SaveMode);

		[DispId(34107)]
		string Companies{get; set;} 

		/// <summary>
		/// Complete is settable, and MarkComplete is a separate method. DateCompleted and
		/// PercentComplete are also settable on their own.
		/// </summary>
		[DispId(34094)]
		bool Complete{get; set;} 

		[DispId(129)]
		IConflicts Conflicts{get;} 

		[DispId(12383)]
		string ContactNames{get; set;} 

		[DispId(12369)]
		string Contacts{get; set;} 

		[DispId(113)]
		string ConversationID{get;} 

		[DispId(114)]
		string ConversationIndex{get;} 

		[DispId(115)]
		string ConversationTopic{get;} 

		
		[DispId(204)]
		object Copy();


		[DispId(12295)]
		DateTime CreationTime{get;} 

		[DispId(34081)]
		DateTime DateCompleted{get; set;} 

		[DispId(34083)]
		OlTaskDelegationState DelegationState{get;} 

		[DispId(34085)]
		string Delegator{get;} 

		
		[DispId(-518)]
		void Delete();

		
		/// <summary>
		/// Modal is marked Optional, so callers can leave it out.
		/// </summary>
		[DispId(61606)]
		void Display([Optional] object Modal);


		[DispId(12294)]
		OlDownloadState DownloadState{get;} 

		[DispId(34080)]
		DateTime DueDate{get; set;} 

		[DispId(12290)]
		string EntryID{get;} 

		[DispId(61629)]
		IFormDescription FormDescription{get;} 

		[DispId(0)]
		IConversation GetConversation();

		[DispId(65535)]
		IInspector GetInspector{get;} 

		[DispId(34096)]
		IRecurrencePattern GetRecurrencePattern();

		[DispId(23)]
		OlImportance Importance{get; set;} 

		[DispId(98851)]
		int InternetCodepage{get; set;} 

		[DispId(61627)]
		bool IsConflict{get;} 

		[DispId(34093)]
		bool IsRecurring{get;} 

		[DispId(61638)]
		IItemProperties ItemProperties{get;} 

		[DispId(12291)]
		DateTime LastModificationTime{get;} 

		[DispId(63509)]
		ILinks Links{get;} 

		[DispId(14337)]
		object MAPIOBJECT{get;} 

		[DispId(518)]
		void MarkComplete();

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

		[DispId(37379)]
		int Ordinal{get; set;} 

		[DispId(34087)]
		int OutlookInternalVersion{get;} 

		[DispId(34086)]
		string OutlookVersion{get;} 

		[DispId(36867)]
		string Owner{get; set;} 

		[DispId(34091)]
		OlTaskOwnership Ownership{get;} 

		[DispId(-525)]
		object Parent{get;} 

		/// <summary>
		/// PercentComplete is a plain int, and the interface places no range on it.
		/// </summary>
		[DispId(12388)]
		int PercentComplete{get; set;} 

		[DispId(61447)]
		void PrintOut();


		[DispId(65534)]
		IPropertyAccessor PropertyAccessor{get;} 

		[DispId(4112)]
		object RTFBody{get; set;} 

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

		/// <summary>
		/// Respond takes the response plus two untyped flags, fNoUI and fAdditionalTextDialog,
		/// without the Optional attribute, so callers must pass all three.
		/// </summary>
		[DispId(8203)]
		ITaskItem Respond(OlTaskResponse Response, object fNoUI, object fAdditionalTextDialog);

		[DispId(34068)]
		OlTaskResponse ResponseState{get;} 

		[DispId(36864)]
		string Role{get; set;} 

		
		[DispId(117)]
		void Save();


		/// <summary>
		/// Path is required, and Type is optional.
		/// </summary>
		[DispId(118)]
		void SaveAs(string Path, [Optional] object Type);

		[DispId(61603)]
		bool Saved{get;} 

		[DispId(34115)]
		string SchedulePlusPriority{get; set;} 

		[DispId(61557)]
		void Send();

		[DispId(3603)]
		IAccount SendUsingAccount{get; set;} 

		[DispId(54)]
		OlSensitivity Sensitivity{get; set;} 

		
		[DispId(61443)]
		INameSpace Session{get;} 

		[DispId(193)]
		void ShowCategoriesDialog();


		[DispId(3591)]
		int Size{get;} 
		 

		/// <summary>
		/// SkipRecurrence returns a bool that the caller can test.
		/// </summary>
		[DispId(8211)]
		bool SkipRecurrence();


		[DispId(34038)]
		DateTime StartDate{get; set;} 

		[DispId(34041)]
		OlTaskStatus Status{get; set;} 

		/// <summary>
		/// StatusOnCompletionRecipients and StatusUpdateRecipients are plain strings, unlike
		/// Recipients, which returns an IRecipients collection.
		/// </summary>
		[DispId(34082)]
		string StatusOnCompletionRecipients{get; set;} 

		/// <summary>
		/// StatusReport returns plain object, which the caller must cast.
		/// </summary>
		[DispId(61719)]
		object StatusReport();


		[DispId(34084)]
		string StatusUpdateRecipients{get; set;} 

		[DispId(55)]
		string Subject{get; set;} 

		[DispId(34047)]
		bool TeamTask{get; set;} 

		[DispId(34076)]
		DateTime ToDoTaskOrdinal{get; set;} 

		[DispId(34078)]
		int TotalWork{get; set;} 

		[DispId(61446)]
		bool UnRead{get; set;} 

		[DispId(63508)]
		IUserProperties UserProperties{get;} 
		 

	}
}
