namespace CydeTro
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Plain-object model of a document item: properties live in local fields, while actions are
    /// forwarded to the attached COM instance and do nothing when none is attached.
    /// </summary>
    public class DocumentItem : IDocumentItem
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
        /// Value for the internal Outlook version or not
        /// </summary>
        int outlookInternalVersion = 0;

        /// <summary>
        /// Value for the size of the item
        /// </summary>
        int sizeValue = 0;

        /// <summary>
        /// Value for whether the item has been downloaded to the local folder or not
        /// </summary>
        OlDownloadState downloadState = OlDownloadState.olHeaderOnly;
        
        /// <summary>
        /// Value for whether the item is sensitive or not
        /// </summary>
        OlSensitivity sensitivity = OlSensitivity.olNormal;
        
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
        /// Value of the conversation index for the item
        /// </summary>
        string conversationIndex = string.Empty;

        /// <summary>
        /// Value of the conversation topic for the item
        /// </summary>
        string conversationTopic = string.Empty;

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
        /// Value for the subject of the item
        /// </summary>
        string subject = string.Empty;
        
        /// <summary>
        /// Value for the creation time of the item
        /// </summary>
        DateTime creationTime = DateTime.MinValue;

        /// <summary>
        /// Value for the last modified date of the item
        /// </summary>
        DateTime lastModificationTime = DateTime.MinValue;

        /// <summary>
        /// Value for the importance of the item
        /// </summary>
        OlImportance importance = OlImportance.olImportanceNormal;

        /// <summary>
        /// Value for marking an item as needing to be downloaded based on settings in PST file
        /// </summary>
        OlRemoteStatus markForDownload = OlRemoteStatus.olUnMarked;

        // constructor
        public DocumentItem()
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
                // Dispose runs only when clearing to null; replacing one non-null instance with
                // another leaves the old one undisposed.
                if( value == null && comInstance != null )
                {
                    comInstance.Dispose();
                }

                comInstance = value;

                // Attaching copies the COM values into this object, so fields set beforehand may
                // be overwritten.
                if( comInstance != null )
                {
                    comInstance.TransferPropertyValues( this );
                }
            }
        }
        
        // Returns the actions available for the item
        public IActions Actions
        {
            get { throw new NotImplementedException(); }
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
        
        // Returns the object's class, which is always olDocument.
        public OlObjectClass Class
        {
            // Fixed value, independent of the attached instance.
            get { return OlObjectClass.olDocument; }
        }
        
        // Closes an open instance of the Inspector. 
        public void Close(OlInspectorClose SaveMode)
        {
            // Without a COM instance Close is a no-op, and SaveMode is ignored.
            if (ComInstance != null)
            {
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
                // An omitted Modal argument is forwarded as the default optional value.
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
        
        // Returns the inspector of the item
        public IInspector GetInspector
        {
            get { throw new NotImplementedException(); }
        }
        
        // Gets/sets the importance level for the document.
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
        
        // Used to determine whether to mark the item for download when remote mail is turned on
        public OlRemoteStatus MarkForDownload
        {
            get { return markForDownload; }
            set { markForDownload = value; }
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
        public object Move(IMAPIFolder DestFldr)
        {
            throw new NotImplementedException();
        }
        
        // If true, indicates whether the item doesn't age or not
        public bool NoAging
        {
            get { return noAging; }
            set { noAging = value; }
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
        
        // Saves the document to the current folder or sub-folder.
        public void Save()
        {
            if (ComInstance != null)
            {
                // Local property changes are not pushed to the COM object by this call; only the
                // COM Save method is invoked.
                ComInstance.InvokeComObjectMethod("Save");
            }
        }

        /// Saves the document with a new name.
        public void SaveAs(string Path, [System.Runtime.InteropServices.Optional] object Type)
        {
            if (ComInstance != null)
            {
                // Path and an optional Type are forwarded unchanged.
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

                // Returns null until Application is assigned.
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
        ~DocumentItem()
        {
            // Clear container objects
            attachments = null;
            // Runs on the finalizer thread; setting ComInstance to null below disposes any
            // attached COM instance.
            parentObject = null;

            // Clear the com object
            ComInstance = null;
        }
    }
}
