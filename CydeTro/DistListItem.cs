namespace CydeTro
{
    using System;

    /// <summary>
    /// Plain-object model of a distribution list: properties live in local fields, while actions
    /// are forwarded to the attached COM instance and silently do nothing when none is attached.
    /// </summary>
    public class DistListItem : IDistListItem
    {
        
        /// <summary>
        /// Value for whether the item is the automatically resolved winner over a conflicting item or not
        /// </summary>
        bool autoResolvedWinner = false;

        /// <summary>
        /// Value for whether the item has a conflict with another item
        /// </summary>
        bool isConflict = false;

        /// <summary>
        /// Value for whether the item is marked as a task
        /// </summary>
        bool isMarkedAsTask = false;

        /// <summary>
        /// Value for whether to override the default reminder time
        /// </summary>
        bool reminderOverrideDefault = false;

        /// <summary>
        /// Value for whether to play a sound for the reminder or not
        /// </summary>
        bool reminderPlaySound = false;
        
        /// <summary>
        /// Value for whether a reminder is set or not
        /// </summary>
        bool reminderSet = false;

        /// <summary>
        /// Value for whether the item needs to be aged or not
        /// </summary>
        bool noAging = false;

        /// <summary>
        /// Value for whether the item is saved or not
        /// </summary>
        bool saved = false;

        /// <summary>
        /// Value for whether the item is read or not
        /// </summary>
        bool unRead = false;

        /// <summary>
        /// Value for the item's checksum
        /// </summary>
        int checkSum = 0;

        /// <summary>
        /// Value for the number of members in the distribution list if this is one
        /// </summary>
        int memberCount = 0;

        /// <summary>
        /// Value for the internal Outlook version or not
        /// </summary>
        int outlookInternalVersion = 0;

        /// <summary>
        /// Value for the size of the item
        /// </summary>
        int sizeValue = 0;

        /// <summary>
        /// Value for the Rich Text format body of the item
        /// </summary>
        byte[] rtfBodyValue = null;

        /// <summary>
        /// Value for whether the item has been downloaded to the local folder or not
        /// </summary>
        OlDownloadState downloadState = OlDownloadState.olHeaderOnly;
        
        /// <summary>
        /// Value for whether the item is sensitive or not
        /// </summary>
        OlSensitivity sensitivity = OlSensitivity.olNormal;
        
        /// <summary>
        /// Object with members of List.
        /// </summary>
        object membersObject = null;

        /// <summary>
        /// Object with members of List.
        /// </summary>
        object oneOffMembersObject = null;

        /// <summary>
        /// Parent object or null if no parent exists
        /// </summary>
        object parentObject = null;
        
        /// <summary>
        /// Applciation instance object
        /// </summary>
        IApplication applicationInstance = null;
        
        /// <summary>
        /// Attachments object
        /// </summary>
        IAttachments attachments = null;

        /// <summary>
        /// COM instance for this class
        /// </summary>
        ComObject comInstance = null;

        /// <summary>
        /// Value for the Billing Information of the item
        /// </summary>
        string billingInformation = string.Empty;

        /// <summary>
        /// Value for the body of the item
        /// </summary>
        string body = string.Empty;

        /// <summary>
        /// Value for the categories joined on a semi-colon of the item
        /// </summary>
        string categories = string.Empty;

        /// <summary>
        /// Value of the companies for the item
        /// </summary>
        string companies = string.Empty;

        /// <summary>
        /// Value of the conversation ID for the item
        /// </summary>
        string conversationID = string.Empty;

        /// <summary>
        /// Value of the conversation index for the item
        /// </summary>
        string conversationIndex = string.Empty;

        /// <summary>
        /// Value of the conversation topic for the item
        /// </summary>
        string conversationTopic = string.Empty;

        /// <summary>
        /// Value for the name of the distribution list if this is one
        /// </summary>
        string dLName = string.Empty;

        /// <summary>
        /// Value of the internal ID of the item
        /// </summary>
        string entryID = string.Empty;

        /// <summary>
        /// Value for the message class of the item
        /// </summary>
        string messageClass = string.Empty;

        /// <summary>
        /// Value for the mileage of the item
        /// </summary>
        string mileage = string.Empty;

        /// <summary>
        /// Value for the Outlook version
        /// </summary>
        string outlookVersion = string.Empty;

        /// <summary>
        /// Value for the item's reminder sound file if turned ON
        /// </summary>
        string reminderSoundFile = string.Empty;

        /// <summary>
        /// Value for the subject of the item
        /// </summary>
        string subject = string.Empty;

        /// <summary>
        /// Value for the subject of the item's task
        /// </summary>
        string taskSubject = string.Empty;

        /// <summary>
        /// Value for the creation time of the item
        /// </summary>
        DateTime creationTime = DateTime.MinValue;

        /// <summary>
        /// Value for the completion date of an item's task
        /// </summary>
        DateTime dateCompleted = DateTime.MinValue;

        /// <summary>
        /// Value for the item's due date
        /// </summary>
        DateTime dueDate = DateTime.MinValue;

        /// <summary>
        /// Value for the last modified date of the item
        /// </summary>
        DateTime lastModificationTime = DateTime.MinValue;

        /// <summary>
        /// Value for the item's reminder date/time
        /// </summary>
        DateTime reminderTime = DateTime.MinValue;

        /// <summary>
        /// Value for the item's start date
        /// </summary>
        DateTime startDate = DateTime.MinValue;

        /// <summary>
        /// Value for the item's task completed date
        /// </summary>
        DateTime taskCompletedDate = DateTime.MinValue;

        /// <summary>
        /// Value for the item's task due date
        /// </summary>
        DateTime taskDueDate = DateTime.MinValue;

        /// <summary>
        /// Value for the item's task start date
        /// </summary>
        DateTime taskStartDate = DateTime.MinValue;

        /// <summary>
        /// Value for the item's to do task ordinal
        /// </summary>
        DateTime toDoTaskOrdinal = DateTime.MinValue;

        /// <summary>
        /// Value for the importance of the item
        /// </summary>
        OlImportance importance = OlImportance.olImportanceNormal;

        /// <summary>
        /// Value for marking an item as needing to be downloaded based on settings in PST file
        /// </summary>
        OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

        // constructor
        public DistListItem()
        {
            // Instance the object
            attachments = new Attachments();            
        }

        /// <summary>
        /// Gets/sets COM instance for this object
        /// </summary>
        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                // The old instance is disposed only when clearing to null; assigning a different
                // non-null instance replaces the reference without disposing the previous one.
                if( value == null && comInstance != null )
                {
                    comInstance.Dispose();
                }

                comInstance = value;

                // Attaching an instance copies its property values into this object, so local
                // fields set before attachment can be overwritten by the COM values.
                if( comInstance != null )
                {
                    // TransferPropertyValues receives this object, so it must be able to reach the
                    // internal setters of read-only properties such as EntryID and Size.
                    comInstance.TransferPropertyValues( this );
                }
            }
        }
        
        // Returns the actions available for the item
        public IActions Actions
        {
            get { throw new NotImplementedException(); }
        }
        
        // Adds a new member to the distribution list.
        public void AddMember(IRecipient Recipient)
        {
            // A recipient made from a name alone has no live object to pass on; then nothing is
            // added, just as nothing is done when no COM instance is attached.
            if (ComInstance != null && Recipient != null && Recipient.Instance != null)
            {
                ComInstance.InvokeComObjectMethod("AddMember", Recipient.Instance);
            }
        }
        
        // Adds new members to the distribution list.
        public void AddMembers(IRecipients Recipients)
        {
            // Only a Recipients collection attached to a live object can be passed on.
            CydeTro.Recipients recipientList = Recipients as CydeTro.Recipients;

            if (ComInstance != null && recipientList != null && recipientList.ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("AddMembers", recipientList.ComInstance.Instance);
            }
        }
        
        // Returns an Application object which represents the Microsoft Outlook mailbox folder.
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
        
        // Returns the object the represents the attachments of the item
        public IAttachments Attachments
        {
            get { return attachments; }
        }
        
        // Returns whether the item is the automatically resolved winner over a conflicting item or not
        public bool AutoResolvedWinner
        {
            get { return autoResolvedWinner; }
            internal set { autoResolvedWinner = value; }
        }
        
        // Gets/sets the Billing Information of the item
        public string BillingInformation
        {
            get { return billingInformation; }
            set { billingInformation = value; }
        }
        
        // Gets/sets the body of the item
        public string Body
        {
            get { return body; }
            set { body = value; }
        }
        
        // Gets/sets the categories of the item joined with a semi-colon if multiple values exist
        public string Categories
        {
            get { return categories; }
            set { categories = value; }
        }
        
        // Get the checksum value for the item; this value is undocumented by Microsoft
        public int CheckSum
        {
            get { return checkSum; }
            internal set { checkSum = value; }
        }
        
        // Returns the object's class, which is always olDistributionList.
        public OlObjectClass Class
        {
            // Fixed value; it does not depend on the attached COM instance or on MessageClass.
            get { return OlObjectClass.olDistributionList; }
        }
        
        // Clears the follow-ups flags on an item.
        public void ClearTaskFlag()
        {
		    // With no COM instance attached this is a no-op, so local flag fields such as
		    // IsMarkedAsTask are not cleared here.
		    if (ComInstance != null)
	        {
		        ComInstance.InvokeComObjectMethod("ClearTaskFlag");
	        }
        }

        // Closes an open instance of the Inspector. 
        public void Close(OlInspectorClose SaveMode)
        {
            if (ComInstance != null)
            {
                // SaveMode is passed through unchanged to the COM method.
                ComInstance.InvokeComObjectMethod("Close", SaveMode);
            }
        }
        
        // Gets/sets the companies associated with the item joined with a semi-colon if multiple values exist
        public string Companies
        {
            get { return companies; }
            set { companies = value; }
        }
        
        // Returns the items in conflict with the item
        public IConflicts Conflicts
        {
            get { throw new NotImplementedException(); }
        }
        
        // Gets the conversation ID string of the item
        public string ConversationID
        {
            get { return conversationID; }
            internal set { conversationID = value; }
        }
        
        // Gets the conversation index string of the item
        public string ConversationIndex
        {
            get { return conversationIndex; }
            internal set { conversationIndex = value; }
        }
        
        // Gets the conversation topic string of the item
        public string ConversationTopic
        {
            get { return conversationTopic; }
            internal set { conversationTopic = value; }
        }
        
        // Creates a copy of the item
        public object Copy()
        {
            throw new NotImplementedException();
        }
        
        // Creation time of the item
        public DateTime CreationTime
        {
            get { return creationTime; }
            internal set { creationTime = value; }
        }
        
        // Gets/sets the name of the distribution list if this is one
        public string DLName
        {
            get { return dLName; }
            set { dLName = value; }
        }
        
        // Deletes the item     
        public void Delete()
        {
            if(ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Delete");
            }
        }
        
        // Displays the item in a window and makes it active. 
        public void Display([System.Runtime.InteropServices.Optional] object Modal)
        {
            if(ComInstance != null)
            {
                // Modal is optional; when omitted, the default for an optional object parameter is
                // passed through to the COM call.
                ComInstance.InvokeComObjectMethod("Display", Modal);
            }
        }
        
        // Used to determine the download state of a partially downloaded item
        public OlDownloadState DownloadState
        {
            get { return downloadState; }
            internal set { downloadState = value; }
        }
        
        // Gets the internal ID string of the item
        public string EntryID
        {
            get { return entryID; }
            internal set { entryID = value; }
        }
        
        // Returns the form description of the item
        public IFormDescription FormDescription
        {
            get { throw new NotImplementedException(); }
        }
        
        // Returns the conversation the item belongs to
        public IConversation GetConversation()
        {
            throw new NotImplementedException();
        }
        
        // Returns the inspector of the item
        public IInspector GetInspector
        {
            get { throw new NotImplementedException(); }
        }
        
        // Returns the member of the distribution list at the given index.
        public IRecipient GetMember(int Index)
        {
            Recipient rvRecipient = null;
            ComObject memberObject = null;

            if (ComInstance != null)
            {
                memberObject = ComInstance.InvokeComObjectMethod("GetMember", Index);

                // Attaching the live member copies its values into the new recipient.
                if (memberObject != null)
                {
                    rvRecipient = new Recipient();
                    rvRecipient.ComInstance = memberObject;
                }
            }

            return rvRecipient;
        }
        
        // Gets/sets the importance level for the item.
        public OlImportance Importance
        {
            get { return importance; }
            set { importance = value; }
        }
        
        // Returns whether the item has a conflict with another item
        public bool IsConflict
        {
            get { return isConflict; }
            internal set { isConflict = value; }
        }
        
        // Returns whether the item is marked as a task
        public bool IsMarkedAsTask
        {
            get { return isMarkedAsTask; }
            internal set { isMarkedAsTask = value; }
        }
        
        // Returns the properties of the item
        public IItemProperties ItemProperties
        {
            get { throw new NotImplementedException(); }
        }
        
        // Last time the item was modified
        public DateTime LastModificationTime
        {
            get { return lastModificationTime; }
            internal set { lastModificationTime = value; }
        }
        
        // Returns the links of the item
        public ILinks Links
        {
            get { throw new NotImplementedException(); }
        }
        
        // Returns the MAPI object of the item
        public object MAPIOBJECT
        {
            get { throw new NotImplementedException(); }
        }
        
        // Marks an item to be flagged for follow up. You can use this method on a Mail object.
        public void MarkAsTask( OlMarkInterval MarkInterval )
        {
            if (ComInstance != null)
            {
                // Only the COM object is updated; IsMarkedAsTask, TaskDueDate and the other local
                // task fields are left as they are.
                ComInstance.InvokeComObjectMethod("MarkAsTask", MarkInterval);
            }
        }
        
        // Used to determine whether to mark the item for download when remote mail is turned on
        public OlRemoteStatus MarkForDownload
        {
            get { return markForDownload; }
            set { markForDownload = value; }
        }
        
        // Returns the number of members in the member list (olDistributionList items only).
        public int MemberCount
        {
            get { return memberCount; }
            internal set { memberCount = value; }
        }
        
        // A Object representing all of the members in the distribution list.
        public object Members
        {
            get { return membersObject; }
            set { membersObject = value; }
        }
        
        // Returns the registry key associated with Microsoft Outlook item type
        public string MessageClass
        {
            get { return messageClass; }
            set { messageClass = value; }
        }
        
        // Gets/sets the mileage of the item
        public string Mileage
        {
            get { return mileage; }
            set { mileage = value; }
        }
        
        // Moves the item to another folder
        public object Move(MAPIFolder DestFldr)
        {
            throw new NotImplementedException();
        }
        
        // If true, indicates whether the item doesn't age or not
        public bool NoAging
        {
            get { return noAging; }
            set { noAging = value; }
        }
        
        // Gets/sets the members of this distribution list that do not have unique Outlook contact entries.
        public object OneOffMembers
        {
            get { return oneOffMembersObject; }
            set { oneOffMembersObject = value; }
        }
        
        // Gets the internal Outlook version associated with the item
        public int OutlookInternalVersion
        {
            get { return outlookInternalVersion; }
            internal set { outlookInternalVersion = value; }
        }
        
        // Gets the Outlook version associated with the item
        public string OutlookVersion
        {
            get { return outlookVersion; }
            internal set { outlookVersion = value; }
        }
        
        // Returns the parent Object or null if there is no parent Object
        public object Parent
        {
            get { return parentObject; }
            internal set { parentObject = value; }
        }
        
        // Prints an item. 
        public void PrintOut()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("PrintOut");
            }
        }
        
        // Returns the property accessor of the item
        public IPropertyAccessor PropertyAccessor
        {
            get { throw new NotImplementedException(); }
        }
        
        // Gets/sets an Rich Text Format body of the item
        public object RTFBody
        {
            get
            {
                // Returns the stored byte array, or null when nothing has been stored.
                return rtfBodyValue;
            }
            set
            {
                // Convert the value to the root data type
                if( value != null )
                {
                    // Only a byte array is accepted; a non-null value of any other type, such as a
                    // string, is ignored and the previous body is kept.
                    if( (value.GetType()) == typeof(byte[])) 
                    { 
                        rtfBodyValue = ( byte[] )value;
                    }
                }
                else
                {
                    // This branch is reached only for null, so it clears the stored body.
                    rtfBodyValue = ( byte[] )value;
                }
            }
        }
        
        // Gets/sets whether the reminder should override the default reminder
        public bool ReminderOverrideDefault
        {
            get { return reminderOverrideDefault; }
            set { reminderOverrideDefault = value; }
        }
        
        // Gets/sets whether the reminder will play a sound
        public bool ReminderPlaySound
        {
            get { return reminderPlaySound; }
            set { reminderPlaySound = value; }
        }
        
        // Gets/sets whether the reminder is set
        public bool ReminderSet
        {
            get { return reminderSet; }
            set { reminderSet = value; }
        }
        
        // Gets/sets the reminder sound file path
        public string ReminderSoundFile
        {
            get { return reminderSoundFile; }
            set { reminderSoundFile = value; }
        }
        
        // Gets/sets the date/time of the reminder
        public DateTime ReminderTime
        {
            get { return reminderTime; }
            set { reminderTime = value; }
        }

        // Removes a member from the distribution list.
        public void RemoveMember(IRecipient Recipient)
        {
            // As in AddMember, only a recipient with a live object can be passed on.
            if (ComInstance != null && Recipient != null && Recipient.Instance != null)
            {
                ComInstance.InvokeComObjectMethod("RemoveMember", Recipient.Instance);
            }
        }
        
        // Removes members from the distribution list.
        public void RemoveMembers(IRecipients Recipients)
        {
            CydeTro.Recipients recipientList = Recipients as CydeTro.Recipients;

            if (ComInstance != null && recipientList != null && recipientList.ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("RemoveMembers", recipientList.ComInstance.Instance);
            }
        }

        // Saves the distribution list to the current folder or sub-folder.
        public void Save()
        {
            // Save acts only on the attached COM object; local field changes are not written to it
            // by this method.
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// Saves the distribution list with a new name.
        public void SaveAs(string Path, [System.Runtime.InteropServices.Optional] object Type)
        {
            if (ComInstance != null)
            {
                // Type is optional and is forwarded as given along with Path.
                ComInstance.InvokeComObjectMethod("SaveAs", Path, Type);
            }
        }
        
        // Returns whether the item is newly created or not
        public bool Saved
        {
            get { return saved; }
            internal set { saved = value; }
        }
        
        // Gets/sets the sensitivity level of the item
        public OlSensitivity Sensitivity
        {
            get { return sensitivity; }
            set { sensitivity = value; }
        }
        
        // Returns a NameSpace object that represents the MAPI session of the item
        public INameSpace Session
        {
            get
            {
                INameSpace rvNameSpace = null;

                // Session is derived from Application on every read; it stays null until
                // Application has been assigned.
                if (this.Application != null)
                {
                    rvNameSpace = this.Application.Session;
                }

                return rvNameSpace;
            }
        }
        
        // Displays the Outlook dialog for choosing a category  
        public void ShowCategoriesDialog()
        {
            if (ComInstance != null)
            {
                ComInstance.InvokeComObjectMethod("ShowCategoriesDialog");
            }
        }
        
        // Returns the size of the item
        public int Size
        {
            get { return sizeValue; }
            internal set { sizeValue = value; }
        }
        
        // Gets/sets the subject of the item
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        
        // Gets/sets the task completed date for the item
        public DateTime TaskCompletedDate
        {
            get { return taskCompletedDate; }
            set { taskCompletedDate = value; }
        }
        
        // Gets/sets the task due date for the item
        public DateTime TaskDueDate
        {
            get { return taskDueDate; }
            set { taskDueDate = value; }
        }
        
        // Gets/sets the start date for the item
        public DateTime TaskStartDate
        {
            get { return taskStartDate; }
            set { taskStartDate = value; }
        }
        
        // Gets/sets the task subject for the item
        public string TaskSubject
        {
            get { return taskSubject; }
            set { taskSubject = value; }
        }
        
        // Gets/sets the to-do ordinal value for the item
        public DateTime ToDoTaskOrdinal
        {
            get { return toDoTaskOrdinal; }
            set { toDoTaskOrdinal = value; }
        }

        // Returns/sets the read state of the item
        public bool UnRead
        {
            get { return unRead; }
            set { unRead = value; }
        }

        // Returns the user properties of the item
        public IUserProperties UserProperties
        {
            get { throw new NotImplementedException(); }
        }

        // destructor
        ~DistListItem()
        {
            // Clear container objects
            attachments = null;
            // Runs on the finalizer thread, so other objects referenced here may already have been
            // finalized.
            membersObject = null;
            oneOffMembersObject = null;
            parentObject = null;

            // Clear the com object
            ComInstance = null;
        }
    }
}
