/*
 * Holds a post item's state as plain fields behind the IPostItem properties and keeps an optional
 * COM wrapper in ComInstance for operations that act on the live object. The stored-value getters
 * and setters only touch the local fields. ClearConversationIndex, ClearTaskFlag, Close, Delete,
 * Display, MarkAsTask, Post, PrintOut, Save, SaveAs and ShowCategoriesDialog forward by method
 * name through InvokeComObjectMethod and are skipped when no wrapper is attached. The constructor
 * creates the attachment collection. Assigning a wrapper calls its TransferPropertyValues with
 * this item, and clearing it disposes the wrapper, as the finalizer does. RTFBody is the one
 * setter that filters what it stores.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public class PostItem : IPostItem
    {
        private bool autoResolvedWinner;
        private bool isConflict;
        private bool isMarkedAsTask;
        private bool noAging;
        private bool reminderOverrideDefault;
        private bool reminderPlaySound;
        private bool reminderSet;
        private bool saved;
        private bool unRead;
        private int internetCodepage;
        private int outlookInternalVersion;
        private int sizeValue;
        /// <summary>
        /// Raw RTF bytes, null until a byte array is assigned. RTFBody is the only member that
        /// reads or writes this field.
        /// </summary>
        private byte[] rtfBodyValue;
        private OlBodyFormat bodyFormat;
        private OlDownloadState downloadState;
        private OlSensitivity sensitivity;
        private object parentObject;
        private IApplication applicationInstance;
        private IAttachments attachments;
        private ComObject comInstance;
        /// <summary>
        /// Text fields start as String.Empty, so getters return a non-null string until a caller
        /// assigns null; no setter checks for null.
        /// </summary>
        private string billingInformation = String.Empty;
        private string body = String.Empty;
        private string categories = String.Empty;
        private string companies = String.Empty;
        private string conversationID = String.Empty;
        private string conversationIndex = String.Empty;
        private string conversationTopic = String.Empty;
        private string entryID = String.Empty;
        private string hTMLBody = String.Empty;
        private string messageClass = String.Empty;
        private string mileage = String.Empty;
        private string outlookVersion = String.Empty;
        private string reminderSoundFile = String.Empty;
        private string retentionPolicyName = String.Empty;
        private string senderEmailAddress = String.Empty;
        private string senderEmailType = String.Empty;
        private string senderName = String.Empty;
        private string subject = String.Empty;
        private string taskSubject = String.Empty;
        private DateTime creationTime = DateTime.MinValue;
        private DateTime expiryTime = DateTime.MinValue;
        private DateTime lastModificationTime = DateTime.MinValue;
        private DateTime receivedTime = DateTime.MinValue;
        private DateTime reminderTime = DateTime.MinValue;
        private DateTime sentOn = DateTime.MinValue;
        private DateTime taskCompletedDate = DateTime.MinValue;
        private DateTime taskDueDate = DateTime.MinValue;
        private DateTime taskStartDate = DateTime.MinValue;
        private DateTime toDoTaskOrdinal = DateTime.MinValue;
        /// <summary>
        /// Importance starts at normal and download marking at unmarked. The bool, int and
        /// remaining enum fields start at their zero values, and rtfBodyValue, parentObject and
        /// applicationInstance start null.
        /// </summary>
        private OlImportance importance = OlImportance.olImportanceNormal;
        private OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

        public PostItem()
            : base()
        {
            // Each instance gets its own Attachments object here, and no setter replaces it, so
            // the Attachments getter does not return null while the item is alive.
            attachments = new Attachments();
        }

        #region Internal properties
        /// <summary>
        /// Wrapper for the live COM object. While it is null, every forwarding method returns
        /// without doing anything.
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }

            set
            {
                // Only assigning null disposes the current wrapper. Assigning a different non-null
                // wrapper replaces the reference without disposing the old one, and assigning null
                // when nothing is attached does nothing.
                if (value == null && comInstance != null)
                    comInstance.Dispose();

                comInstance = value;

                // Runs after the field has been updated, on every non-null assignment, including a
                // repeated assignment of the same wrapper.
                if (comInstance != null)
                    comInstance.TransferPropertyValues(this);
            }
        }

        public IActions Actions
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public IApplication Application
        {
            get
            {
                return applicationInstance;
            }

            internal set
            {
                applicationInstance = value;
            }
        }

        /// <summary>
        /// Read-only, and it returns the collection created in the constructor, so every caller
        /// sees the same instance for the item's lifetime.
        /// </summary>
        public IAttachments Attachments
        {
            get
            {
                return attachments;
            }
        }

        public bool AutoResolvedWinner
        {
            get
            {
                return autoResolvedWinner;
            }

            internal set
            {
                autoResolvedWinner = value;
            }
        }

        public string BillingInformation
        {
            get
            {
                return billingInformation;
            }

            set
            {
                billingInformation = value;
            }
        }

        public string Body
        {
            get
            {
                return body;
            }

            set
            {
                body = value;
            }
        }

        public OlBodyFormat BodyFormat
        {
            get
            {
                return bodyFormat;
            }

            set
            {
                bodyFormat = value;
            }
        }

        public string Categories
        {
            get
            {
                return categories;
            }

            set
            {
                categories = value;
            }
        }

        public OlObjectClass Class
        {
            get
            {
                // Fixed at olPost, whatever the fields hold and whether or not a wrapper is
                // attached.
                return OlObjectClass.olPost;
            }
        }

        /// <summary>
        /// Only the wrapper is asked to clear the index. The local conversationIndex field is not
        /// touched, so ConversationIndex keeps its old value until it is set again through its
        /// internal setter.
        /// </summary>
        public void ClearConversationIndex()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("ClearConversationIndex");
        }

        /// <summary>
        /// Only the wrapper is told to clear the flag. The local isMarkedAsTask field and the task
        /// dates keep their current values.
        /// </summary>
        public void ClearTaskFlag()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("ClearTaskFlag");
        }

        /// <summary>
        /// SaveMode is passed through unchanged. Without a wrapper the call is silently ignored,
        /// and no exception is raised.
        /// </summary>
        public void Close(OlInspectorClose SaveMode)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Close", SaveMode);
        }

        public string Companies
        {
            get
            {
                return companies;
            }

            set
            {
                companies = value;
            }
        }

        public IConflicts Conflicts
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// ConversationID, ConversationIndex and ConversationTopic are read-only outside the
        /// assembly and start empty.
        /// </summary>
        public string ConversationID
        {
            get
            {
                return conversationID;
            }

            internal set
            {
                conversationID = value;
            }
        }

        public string ConversationIndex
        {
            get
            {
                return conversationIndex;
            }

            internal set
            {
                conversationIndex = value;
            }
        }

        public string ConversationTopic
        {
            get
            {
                return conversationTopic;
            }

            internal set
            {
                conversationTopic = value;
            }
        }

        public object Copy()
        {
            throw new NotImplementedException();
        }

        public DateTime CreationTime
        {
            get
            {
                return creationTime;
            }

            internal set
            {
                creationTime = value;
            }
        }

        public void Delete()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Delete");
        }

        /// <summary>
        /// A caller that omits Modal passes Type.Missing, and that value is forwarded to the
        /// wrapper's Display as is.
        /// </summary>
        public void Display([Optional] object Modal)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Display", Modal);
        }

        public OlDownloadState DownloadState
        {
            get
            {
                return downloadState;
            }

            internal set
            {
                downloadState = value;
            }
        }

        public string EntryID
        {
            get
            {
                return entryID;
            }

            // Like the other internal setters, this one leaves EntryID read-only to callers
            // outside the assembly.
            internal set
            {
                entryID = value;
            }
        }

        public DateTime ExpiryTime
        {
            get
            {
                return expiryTime;
            }

            set
            {
                expiryTime = value;
            }
        }

        public IFormDescription FormDescription
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public IConversation GetConversation()
        {
            throw new NotImplementedException();
        }

        public IInspector GetInspector
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// HTMLBody, Body and RTFBody are separate fields. Setting one does not update the others
        /// or BodyFormat, so keeping them consistent is up to the caller.
        /// </summary>
        public string HTMLBody
        {
            get
            {
                return hTMLBody;
            }

            set
            {
                hTMLBody = value;
            }
        }

        public OlImportance Importance
        {
            get
            {
                return importance;
            }

            set
            {
                importance = value;
            }
        }

        public int InternetCodepage
        {
            get
            {
                return internetCodepage;
            }

            set
            {
                internetCodepage = value;
            }
        }

        public bool IsConflict
        {
            get
            {
                return isConflict;
            }

            internal set
            {
                isConflict = value;
            }
        }

        /// <summary>
        /// Read-only outside the assembly. MarkAsTask and ClearTaskFlag do not change it; they act
        /// only on the wrapper.
        /// </summary>
        public bool IsMarkedAsTask
        {
            get
            {
                return isMarkedAsTask;
            }

            internal set
            {
                isMarkedAsTask = value;
            }
        }

        public IItemProperties ItemProperties
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public DateTime LastModificationTime
        {
            get
            {
                return lastModificationTime;
            }

            internal set
            {
                lastModificationTime = value;
            }
        }

        public ILinks Links
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public dynamic MAPIOBJECT
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// MarkInterval goes to the wrapper unchanged. No task date or flag is updated locally by
        /// this call.
        /// </summary>
        public void MarkAsTask(OlMarkInterval MarkInterval)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("MarkAsTask", MarkInterval);
        }

        public OlRemoteStatus MarkForDownload
        {
            get
            {
                return markForDownload;
            }

            set
            {
                markForDownload = value;
            }
        }

        public string MessageClass
        {
            get
            {
                return messageClass;
            }

            set
            {
                messageClass = value;
            }
        }

        public string Mileage
        {
            get
            {
                return mileage;
            }

            set
            {
                mileage = value;
            }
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

        /// <summary>
        /// Both version values are read-only outside the assembly; the number starts at zero and
        /// the text starts empty.
        /// </summary>
        public int OutlookInternalVersion
        {
            get
            {
                return outlookInternalVersion;
            }

            internal set
            {
                outlookInternalVersion = value;
            }
        }

        public string OutlookVersion
        {
            get
            {
                return outlookVersion;
            }

            internal set
            {
                outlookVersion = value;
            }
        }

        public object Parent
        {
            get
            {
                return parentObject;
            }

            internal set
            {
                parentObject = value;
            }
        }

        /// <summary>
        /// Forwarded like the other actions. Without a wrapper nothing is posted, and no error is
        /// reported.
        /// </summary>
        public void Post()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Post");
        }

        public void PrintOut()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("PrintOut");
        }

        public IPropertyAccessor PropertyAccessor
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Typed as dynamic but backed by a byte-array field, so a read returns either null or a
        /// byte[].
        /// </summary>
        public dynamic RTFBody
        {
            get
            {
                return rtfBodyValue;
            }

            set
            {
                // A non-null value is stored only when its runtime type is exactly byte[];
                // anything else is ignored, and the previous bytes stay. Example: after assigning
                // new byte[] { 1, 2 }, assigning the string "text" still leaves those two bytes,
                // while assigning null clears them.
                if (value != null)
                {
                    // The exact type test rejects other types, even ones convertible to bytes. The
                    // cast copies only the array reference, so later changes to the caller's array
                    // show through this property.
                    if (value.GetType() == typeof(byte[]))
                        rtfBodyValue = (byte[])value;
                }
                else
                    rtfBodyValue = value;
            }
        }

        public DateTime ReceivedTime
        {
            get
            {
                return receivedTime;
            }

            internal set
            {
                receivedTime = value;
            }
        }

        /// <summary>
        /// ReminderOverrideDefault, ReminderPlaySound, ReminderSet, ReminderSoundFile and
        /// ReminderTime are stored independently. Setting ReminderSet does not check or fill in
        /// ReminderTime.
        /// </summary>
        public bool ReminderOverrideDefault
        {
            get
            {
                return reminderOverrideDefault;
            }

            set
            {
                reminderOverrideDefault = value;
            }
        }

        public bool ReminderPlaySound
        {
            get
            {
                return reminderPlaySound;
            }

            set
            {
                reminderPlaySound = value;
            }
        }

        public bool ReminderSet
        {
            get
            {
                return reminderSet;
            }

            set
            {
                reminderSet = value;
            }
        }

        public string ReminderSoundFile
        {
            get
            {
                return reminderSoundFile;
            }

            set
            {
                reminderSoundFile = value;
            }
        }

        public DateTime ReminderTime
        {
            get
            {
                return reminderTime;
            }

            set
            {
                reminderTime = value;
            }
        }

        public void Save()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Save");
        }

        /// <summary>
        /// Path and Type are passed to the wrapper in that order, and an omitted Type arrives as
        /// Type.Missing.
        /// </summary>
        public void SaveAs(String Path, [Optional] object Type)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
        }

        public bool Saved
        {
            get
            {
                return saved;
            }

            internal set
            {
                saved = value;
            }
        }

        /// <summary>
        /// The sender name, address and address type are read-only outside the assembly and start
        /// empty.
        /// </summary>
        public String SenderEmailAddress
        {
            get
            {
                return senderEmailAddress;
            }

            internal set
            {
                senderEmailAddress = value;
            }
        }

        public String SenderEmailType
        {
            get
            {
                return senderEmailType;
            }

            internal set
            {
                senderEmailType = value;
            }
        }

        public String SenderName
        {
            get
            {
                return senderName;
            }

            internal set
            {
                senderName = value;
            }
        }

        public OlSensitivity Sensitivity
        {
            get
            {
                return sensitivity;
            }

            set
            {
                sensitivity = value;
            }
        }

        /// <summary>
        /// SentOn and ReceivedTime are read-only outside the assembly and stay at DateTime.MinValue
        /// until set internally.
        /// </summary>
        public DateTime SentOn
        {
            get
            {
                return sentOn;
            }

            internal set
            {
                sentOn = value;
            }
        }

        /// <summary>
        /// Resolved from Application on each read rather than cached. It is null whenever
        /// Application has not been set, and it follows any later change to Application.
        /// </summary>
        public INameSpace Session
        {
            get
            {
                INameSpace rV = null;

                if (this.Application != null)
                    rV = this.Application.Session;

                return rV;
            }
        }

        public bool SetACLs()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Opens nothing unless a wrapper is attached. The local categories field is not refreshed
        /// by this call.
        /// </summary>
        public void ShowCategoriesDialog()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
        }

        public int Size
        {
            get
            {
                return sizeValue;
            }

            internal set
            {
                sizeValue = value;
            }
        }

        /// <summary>
        /// Subject has a public setter here, unlike the internally set sender, conversation and
        /// received fields.
        /// </summary>
        public string Subject
        {
            get
            {
                return subject;
            }

            set
            {
                subject = value;
            }
        }

        /// <summary>
        /// The task dates are plain stored values with no cross-checks, so a completion or due date
        /// earlier than the start date is accepted as given.
        /// </summary>
        public DateTime TaskCompletedDate
        {
            get
            {
                return taskCompletedDate;
            }

            set
            {
                taskCompletedDate = value;
            }
        }

        public DateTime TaskDueDate
        {
            get
            {
                return taskDueDate;
            }

            set
            {
                taskDueDate = value;
            }
        }

        public DateTime TaskStartDate
        {
            get
            {
                return taskStartDate;
            }

            set
            {
                taskStartDate = value;
            }
        }

        public string TaskSubject
        {
            get
            {
                return taskSubject;
            }

            set
            {
                taskSubject = value;
            }
        }

        public DateTime ToDoTaskOrdinal
        {
            get
            {
                return toDoTaskOrdinal;
            }

            set
            {
                toDoTaskOrdinal = value;
            }
        }

        public bool UnRead
        {
            get
            {
                return unRead;
            }

            set
            {
                unRead = value;
            }
        }

        public IUserProperties UserProperties
        {
            get
            {
                throw new NotImplementedException();
            }
        }
        #endregion
        /// <summary>
        /// Drops the attachment and parent references, then assigns ComInstance through the
        /// property rather than the field, so the setter's null branch disposes any attached
        /// wrapper as the last step.
        /// </summary>
        ~PostItem()
        {
            attachments = null;
            parentObject = null;
            ComInstance = null;
        }
    }
}
