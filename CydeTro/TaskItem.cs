/*
 * Holds a task item's values in private fields and can be attached to a live ComObject wrapper.
 * Assigning a non-null wrapper to ComInstance hands this object to the wrapper's
 * TransferPropertyValues, and action methods such as Save, Send and Delete forward to the wrapper
 * by method name, doing nothing when none is attached. Assign and Respond wrap the object the
 * wrapper returns in a new TaskItem, and StatusReport wraps it in a new MailItem; setting
 * ComInstance on that new item starts the same transfer. Property setters change only the local
 * field, and many members throw NotImplementedException. The finalizer clears ComInstance through
 * its setter, which disposes the attached wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
	public class TaskItem : ITaskItem
	{
		/// <summary>
		/// Each field backs one property and is written either by that property's setter or while
		/// the wrapper's TransferPropertyValues runs on this object.
		/// </summary>
		private bool autoResolvedWinner;
		private bool complete;
		private bool isConflict;
		private bool isRecurring;
		private bool reminderOverrideDefault;
		private bool reminderPlaySound;
		private bool reminderSet;
		private bool noAging;
		private bool saved;
		private bool teamTask;
		private bool unRead;
		/// <summary>
		/// No range or sign check is made on the work and count fields, so any int is stored as
		/// given.
		/// </summary>
		private int actualWork;
		private int internetCodepage;
		private int ordinal;
		private int outlookInternalVersion;
		private int percentComplete;
		private int sizeValue;
		private int totalWork;
		private byte[] rtfBodyValue;
		private OlDownloadState downloadState;
		private OlSensitivity sensitivity;
		private OlTaskOwnership ownership;
		private OlTaskResponse responseState;
		private OlTaskStatus status;
		private object parentObject;
		private IApplication applicationInstance;
		private IAttachments attachments;
		private ComObject comInstance;
		/// <summary>
		/// Strings start as string.Empty, so a fresh item reads empty text rather than null until a
		/// value is set.
		/// </summary>
		private string billingInformation = string.Empty;
		private string body = string.Empty;
		private string cardData = string.Empty;
		private string categories = string.Empty;
		private string companies = string.Empty;
		private string contactNames = string.Empty;
		private string contacts = string.Empty;
		private string conversationID = string.Empty;
		private string conversationIndex = string.Empty;
		private string conversationTopic = string.Empty;
		private string delegator = string.Empty;
		private string entryID = string.Empty;
		private string messageClass = string.Empty;
		private string mileage = string.Empty;
		private string outlookVersion = string.Empty;
		private string owner = string.Empty;
		private string reminderSoundFile = string.Empty;
		private string role = string.Empty;
		private string schedulePlusPriority = string.Empty;
		private string statusOnCompletionRecipients = string.Empty;
		private string statusUpdateRecipients = string.Empty;
		private string subject = string.Empty;
		/// <summary>
		/// An unset date reads as DateTime.MinValue, because nothing else assigns these fields
		/// before a setter or the transfer does.
		/// </summary>
		private DateTime creationTime = DateTime.MinValue;
		private DateTime dateCompleted = DateTime.MinValue;
		private DateTime dueDate = DateTime.MinValue;
		private DateTime lastModificationTime = DateTime.MinValue;
		private DateTime reminderTime = DateTime.MinValue;
		private DateTime startDate = DateTime.MinValue;
		private DateTime toDoTaskOrdinal = DateTime.MinValue;
		/// <summary>
		/// These three start at named members rather than the enum's default value.
		/// </summary>
		private OlImportance importance = OlImportance.olImportanceNormal;
		private OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;
		private OlTaskDelegationState delegationState = OlTaskDelegationState.olTaskDelegationUnknown;

		public TaskItem()
		{
			// The collection is created in the constructor, so a new item's Attachments getter
			// returns an object, not null.
			attachments = new Attachments();
		}
		internal ComObject ComInstance
		{
			get { return comInstance; }
			set
			{
				// The old wrapper is disposed only when the property is cleared to null; assigning
				// a different non-null wrapper replaces the reference without disposing the
				// previous one.
				if (value == null && comInstance != null)
				{
					comInstance.Dispose();
				}
				comInstance = value;
				if (comInstance != null)
				{
					// Every non-null assignment runs the transfer again, so values set locally
					// since the last attachment can be overwritten.
					comInstance.TransferPropertyValues(this);
				}
			}
		}
		public IActions Actions
		{
			get { throw new NotImplementedException(); }
		}
		public int ActualWork
		{
			get { return actualWork; }
			set { actualWork = value; }
		}
		public IApplication Application
		{
			// Session reads through this value, so Session stays null until this internal setter
			// has been called.
			get { return applicationInstance; }
			internal set { applicationInstance = value; }
		}
		/// <summary>
		/// The task returned by the live object is wrapped in a new TaskItem, which copies its values
		/// on attachment; without a wrapper, or when the live object returns nothing, the result is
		/// null.
		/// </summary>
		public ITaskItem Assign()
		{
			TaskItem taskItem = null;
			// When no wrapper is attached, the null-conditional call yields null and the method
			// returns null without creating an item.
			ComObject assignedTask = ComInstance?.InvokeComObjectMethod("Assign");
			if (assignedTask != null)
			{
				taskItem = new TaskItem();
				taskItem.ComInstance = assignedTask;
			}
			return taskItem;
		}
		public IAttachments Attachments
		{
			get { return attachments; }
		}
		public bool AutoResolvedWinner
		{
			get { return autoResolvedWinner; }
			internal set { autoResolvedWinner = value; }
		}
		public string BillingInformation
		{
			get { return billingInformation; }
			set { billingInformation = value; }
		}
		public string Body
		{
			get { return body; }
			set { body = value; }
		}
		public void CancelResponseState()
		{
			// Like the other forwarding actions, this silently does nothing when ComInstance is
			// null; no exception reports the missing wrapper.
			ComInstance?.InvokeComObjectMethod("CancelResponseState");
		}
		public string CardData
		{
			get { return cardData; }
			set { cardData = value; }
		}
		public string Categories
		{
			get { return categories; }
			set { categories = value; }
		}
		public OlObjectClass Class
		{
			// The class is fixed as olTask whether or not a wrapper is attached.
			get { return OlObjectClass.olTask; }
		}
		public void ClearRecurrencePattern()
		{
			ComInstance?.InvokeComObjectMethod("ClearRecurrencePattern");
		}
		public void Close(OlInspectorClose SaveMode)
		{
			// SaveMode is passed through unchanged; this class does not validate it.
			ComInstance?.InvokeComObjectMethod("Close", SaveMode);
		}
		public string Companies
		{
			get { return companies; }
			set { companies = value; }
		}
		public bool Complete
		{
			get { return complete; }
			set { complete = value; }
		}
		public IConflicts Conflicts
		{
			get { throw new NotImplementedException(); }
		}
		public string ContactNames
		{
			get { return contactNames; }
			set { contactNames = value; }
		}
		public string Contacts
		{
			get { return contacts; }
			set { contacts = value; }
		}
		public string ConversationID
		{
			get { return conversationID; }
			internal set { conversationID = value; }
		}
		public string ConversationIndex
		{
			get { return conversationIndex; }
			internal set { conversationIndex = value; }
		}
		public string ConversationTopic
		{
			get { return conversationTopic; }
			internal set { conversationTopic = value; }
		}
		public object Copy()
		{
			throw new NotImplementedException();
		}
		public DateTime CreationTime
		{
			get { return creationTime; }
			internal set { creationTime = value; }
		}
		public DateTime DateCompleted
		{
			get { return dateCompleted; }
			set { dateCompleted = value; }
		}
		public OlTaskDelegationState DelegationState
		{
			get { return delegationState; }
			internal set { delegationState = value; }
		}
		public string Delegator
		{
			get { return delegator; }
			internal set { delegator = value; }
		}
		public void Delete()
		{
			ComInstance?.InvokeComObjectMethod("Delete");
		}
    public void Display([Optional] object Modal)
      {
	      // If the caller omits Modal, the [Optional] object parameter receives Type.Missing, and
	      // that value is forwarded to the wrapper.
	      if(ComInstance != null)
		      {
			      ComInstance.InvokeComObjectMethod("Display", Modal);
		      }
      }
      public OlDownloadState DownloadState
		{
			get { return downloadState; }
			internal set { downloadState = value; }
		}
		public DateTime DueDate
		{
			get { return dueDate; }
			set { dueDate = value; }
		}
		public string EntryID
		{
			get { return entryID; }
			internal set { entryID = value; }
		}
		public IFormDescription FormDescription
		{
			get { throw new NotImplementedException(); }
		}
		public IConversation GetConversation()
		{
			throw new NotImplementedException();
		}
		public IInspector GetInspector
		{
			get { throw new NotImplementedException(); }
		}
		public IRecurrencePattern GetRecurrencePattern()
		{
			throw new NotImplementedException();
		}
		public OlImportance Importance
		{
			get { return importance; }
			set { importance = value; }
		}
		public int InternetCodepage
		{
			get { return internetCodepage; }
			set { internetCodepage = value; }
		}
		public bool IsConflict
		{
			get { return isConflict; }
			internal set { isConflict = value; }
		}
		public bool IsRecurring
		{
			get { return isRecurring; }
			internal set { isRecurring = value; }
		}
		public IItemProperties ItemProperties
		{
			get { throw new NotImplementedException(); }
		}
		public DateTime LastModificationTime
		{
			get { return lastModificationTime; }
			internal set { lastModificationTime = value; }
		}
		public ILinks Links
		{
			get { throw new NotImplementedException(); }
		}
		public object MAPIOBJECT
		{
			get { throw new NotImplementedException(); }
		}
		public void MarkComplete()
		{
			ComInstance?.InvokeComObjectMethod("MarkComplete");
		}
		public OlRemoteStatus MarkForDownload
		{
			get { return markForDownload; }
			set { markForDownload = value; }
		}
		public string MessageClass
		{
			get { return messageClass; }
			set { messageClass = value; }
		}
		public string Mileage
		{
			get { return mileage; }
			set { mileage = value; }
		}
		public object Move(IMAPIFolder DestFldr)
		{
			throw new NotImplementedException();
		}
		public bool NoAging
		{
			get { return noAging; }
			set { noAging = value; }
		}
		public int Ordinal
		{
			get { return ordinal; }
			set { ordinal = value; }
		}
		public int OutlookInternalVersion
		{
			get { return outlookInternalVersion; }
			internal set { outlookInternalVersion = value; }
		}
		public string OutlookVersion
		{
			get { return outlookVersion; }
			internal set { outlookVersion = value; }
		}
		public string Owner
		{
			get { return owner; }
			set { owner = value; }
		}
		public OlTaskOwnership Ownership
		{
			get { return ownership; }
			internal set { ownership = value; }
		}
		public object Parent
		{
			get { return parentObject; }
			internal set { parentObject = value; }
		}
		public int PercentComplete
		{
			// The setter does not check the range, so values below 0 or above 100 are stored as
			// given.
			get { return percentComplete; }
			set { percentComplete = value; }
		}
		public void PrintOut()
		{
			ComInstance?.InvokeComObjectMethod("PrintOut");
		}
		public IPropertyAccessor PropertyAccessor
		{
			get { throw new NotImplementedException(); }
		}
		public object RTFBody
		{
			get { return rtfBodyValue; }
			set
			{
				// Only an exact byte[] is accepted. A null value clears the body, and any other
				// type is ignored and leaves the previous value unchanged. For example, setting a
				// string after a byte array still returns the earlier array.
				if (value != null)
				{
					if (value.GetType() == typeof(byte[]))
					{
						// The array is stored by reference, so later changes the caller makes to
						// it show through the getter.
						rtfBodyValue = (byte[])value;
					}
				}
				else
				{
					rtfBodyValue = null;
				}
			}
		}
		public IRecipients Recipients
		{
			get { throw new NotImplementedException(); }
		}
		public bool ReminderOverrideDefault
		{
			get { return reminderOverrideDefault; }
			set { reminderOverrideDefault = value; }
		}
		public bool ReminderPlaySound
		{
			get { return reminderPlaySound; }
			set { reminderPlaySound = value; }
		}
		public bool ReminderSet
		{
			get { return reminderSet; }
			set { reminderSet = value; }
		}
		public string ReminderSoundFile
		{
			get { return reminderSoundFile; }
			set { reminderSoundFile = value; }
		}
		public DateTime ReminderTime
		{
			get { return reminderTime; }
			set { reminderTime = value; }
		}
		/// <summary>
		/// All three arguments are forwarded unchanged; the task the live object returns is wrapped
		/// the same way as in Assign.
		/// </summary>
		public ITaskItem Respond(OlTaskResponse Response, object fNoUI, object fAdditionalTextDialog)
		{
			TaskItem taskItem = null;
			ComObject responseTask = ComInstance?.InvokeComObjectMethod("Respond", Response, fNoUI, fAdditionalTextDialog);
			if (responseTask != null)
			{
				taskItem = new TaskItem();
				taskItem.ComInstance = responseTask;
			}
			return taskItem;
		}
		public OlTaskResponse ResponseState
		{
			get { return responseState; }
			internal set { responseState = value; }
		}
		public string Role
		{
			get { return role; }
			set { role = value; }
		}
		public void Save()
		{
			ComInstance?.InvokeComObjectMethod("Save");
		}
		public void SaveAs(string Path, [Optional] object Type)
		{
			// An omitted Type arrives as Type.Missing and is forwarded together with Path.
			ComInstance?.InvokeComObjectMethod("SaveAs", Path, Type);
		}
		public bool Saved
		{
			get { return saved; }
			internal set { saved = value; }
		}
		public string SchedulePlusPriority
		{
			get { return schedulePlusPriority; }
			set { schedulePlusPriority = value; }
		}
		public void Send()
		{
			ComInstance?.InvokeComObjectMethod("Send");
		}
		public IAccount SendUsingAccount
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}
		public OlSensitivity Sensitivity
		{
			get { return sensitivity; }
			set { sensitivity = value; }
		}
		public INameSpace Session
		{
			get
			{
				// The session comes only from Application; an item whose Application was never set
				// reports null here.
				INameSpace nameSpace = null;
				if (Application != null)
				{
					nameSpace = Application.Session;
				}
				return nameSpace;
			}
		}
		public void ShowCategoriesDialog()
		{
			ComInstance?.InvokeComObjectMethod("ShowCategoriesDialog");
		}
		public int Size
		{
			get { return sizeValue; }
			internal set { sizeValue = value; }
		}
		/// <summary>
		/// Reports false when no wrapper is attached or the live object returns nothing.
		/// </summary>
		public bool SkipRecurrence()
		{
			bool skipped = false;
			// This method uses InvokeMethod rather than InvokeComObjectMethod because the result
			// is a value, not an object to wrap.
			if (ComInstance != null)
			{
				// Convert.ToBoolean turns a null result into false and a numeric result into false
				// for 0 and true for any other number, such as 1 or -1.
				skipped = Convert.ToBoolean(ComInstance.InvokeMethod("SkipRecurrence"));
			}
			return skipped;
		}
		public DateTime StartDate
		{
			get { return startDate; }
			set { startDate = value; }
		}
		public OlTaskStatus Status
		{
			get { return status; }
			set { status = value; }
		}
		public string StatusOnCompletionRecipients
		{
			get { return statusOnCompletionRecipients; }
			set { statusOnCompletionRecipients = value; }
		}
		/// <summary>
		/// The status report the live object returns is a mail item, so it is wrapped in a new
		/// MailItem; the result is null without a wrapper.
		/// </summary>
		public object StatusReport()
		{
			// The report is typed as MailItem here but returned as object, so callers must cast it
			// to use its members.
			MailItem reportItem = null;
			ComObject reportObject = ComInstance?.InvokeComObjectMethod("StatusReport");
			if (reportObject != null)
			{
				reportItem = new MailItem();
				reportItem.ComInstance = reportObject;
			}
			return reportItem;
		}
		public string StatusUpdateRecipients
		{
			get { return statusUpdateRecipients; }
			set { statusUpdateRecipients = value; }
		}
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}
		public bool TeamTask
		{
			get { return teamTask; }
			set { teamTask = value; }
		}
		public DateTime ToDoTaskOrdinal
		{
			get { return toDoTaskOrdinal; }
			set { toDoTaskOrdinal = value; }
		}
		public int TotalWork
		{
			get { return totalWork; }
			set { totalWork = value; }
		}
		public bool UnRead
		{
			get { return unRead; }
			set { unRead = value; }
		}
		public IUserProperties UserProperties
		{
			get { throw new NotImplementedException(); }
		}
		~TaskItem()
		{
			attachments = null;
			parentObject = null;
			// Clearing ComInstance through the property rather than the field is what disposes the
			// wrapper; writing the field directly would skip Dispose. This runs on the finalizer
			// thread at a time the garbage collector chooses.
			ComInstance = null;
		}
	}
}
