using System.Runtime.InteropServices;
using stdole;

namespace CydeTro
{
	/// <summary>
	/// Represents a folder in Microsoft Outlook.
	/// </summary>
	
	public class MAPIFolder : IMAPIFolder
	{
        #region Private Variables

        private bool customViewsOnly = false;
        private bool inAppFolderSyncObject = false;
        private bool isSharePointFolder = false;
        private bool showAsOutlookAB = false;
        private bool webViewAllowNavigation = false;
        private bool webViewOn = false;

        /// <summary>
        /// Holds only the last value set or copied in; it is not recounted from Items.
        /// </summary>
        private int unReadItemCount = 0;

        /// <summary>
        /// Left at the enum's default value until set through the internal setter or copied from an
        /// attached live object.
        /// </summary>
        private OlItemType defaultItemType;
        private OlShowItemCount showItemCount;

        /// <summary>
        /// Stays null until set internally; the type is object because the parent may be a folder
        /// or another kind of object.
        /// </summary>
        private object parentObject = null;

        private IApplication applicationInstance = null;
        private IItems itemList = null;
        private IFolders folderList = null;
        private ComObject comInstance = null;

	    /// <summary>
	    /// String fields start empty rather than null, so their getters return an empty string
	    /// until a value is set or copied in.
	    /// </summary>
	    private string entryID = string.Empty;
        private string storeID = string.Empty;
        private string folderPath = string.Empty;
        private string fullFolderPath = string.Empty;
        private string folderName = string.Empty;
        private string description = string.Empty;
        private string defaultMessageClass = string.Empty;
        private string addressBookName = string.Empty;
        private string webViewURL = string.Empty;

	    #endregion

        #region Constructor, Destructor

        public MAPIFolder()
        {
            // Both collections are created here and have no setter, so Items and Folders are never
            // null for a constructed instance, even when no live object is attached.
            this.itemList = new Items();
            this.folderList = new Folders();
        }

        /// <summary>
        /// Runs on the finalizer thread at an unpredictable time; the COM wrapper is only released
        /// here or when ComInstance is set to null by the owner.
        /// </summary>
        ~MAPIFolder()
        {
            itemList = null;
            folderList = null;
            // Goes through the property setter rather than the field, so the attached wrapper is
            // disposed when this object is finalized.
            ComInstance = null;
        }
        #endregion

        #region Generic Methods
        /// <summary>
        /// Add the Folder in the Favorities.
        /// </summary>
        /// <param name="fNoUI"></param>
        /// <param name="Name"></param>
        public void AddToFavorites([Optional]object fNoUI, [Optional]object Name)
        {
            // Without an attached live object this method does nothing and reports no error; the
            // same holds for AddToPFFavorites, Delete, Display and SetCustomIcon.
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("AddToFavorites", fNoUI, Name);
        }

        /// <summary>
        /// Adds the folder to the public folder favorites.
        /// </summary>
        public void AddToPFFavorites()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("AddToPFFavorites");
        }
        #endregion

        #region Public Properties
    
        /// <summary>
        /// The display name of the address book that's provided by the AddressBookEntryID argument. Read/write.
        /// </summary>
        public string AddressBookName
        {
            get { return addressBookName; }
            // Stored locally only; changing this value, or any other settable property here, is
            // not forwarded to the attached live object.
            set { addressBookName = value; }
        }
    
        /// <summary>
        /// The top-level parent of this object. 
        /// </summary>
        public IApplication Application
        {
            get { return this.applicationInstance; }
            // Only code inside this assembly can attach the application, so the Session property
            // depends on that code setting it.
            internal set { this.applicationInstance = value; }
        }
    
        /// <summary>
        /// The class name of the object. Read-only.
        /// </summary>
        public OlObjectClass Class
        {
            // Always reports the folder class regardless of the stored settings or attached
            // object.
            get { return OlObjectClass.olFolder; }
        }

        /// <summary>
        /// Copies the folder into the destination folder and returns the copy.
        /// </summary>
        public IMAPIFolder CopyTo(IMAPIFolder DestinationFolder)
        {
            MAPIFolder copiedFolder = null;
            MAPIFolder destinationMapiFolder = DestinationFolder as MAPIFolder;
            ComObject copiedComObject = null;

            // The live destination object is what is passed on, so both folders need one; otherwise
            // nothing is copied and the result is null.
            if (ComInstance != null && destinationMapiFolder != null && destinationMapiFolder.ComInstance != null)
                copiedComObject = ComInstance.InvokeComObjectMethod("CopyTo", destinationMapiFolder.ComInstance.Instance);

            // Attaching the live copy fills the new folder's values from it.
            if (copiedComObject != null)
            {
                copiedFolder = new MAPIFolder();
                copiedFolder.ComInstance = copiedComObject;
            }
            return copiedFolder;
        }

        /// <summary>
        /// The view that is currently shown for the folder. Read-only.
        /// </summary>
        public IView CurrentView
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Determines if we allow the default views or only custom views.
        /// </summary>
        public bool CustomViewsOnly
        {
            get
            {
                return this.customViewsOnly;
            }
            set
            {
                this.customViewsOnly = value;
            }
        }
    
        /// <summary>
        /// The default item type for the Outlook item.
        /// </summary>
        public OlItemType DefaultItemType
        {
            get { return this.defaultItemType; }
            internal set { this.defaultItemType = value; }
        }
    
        /// <summary>
        /// The message class of the object. Read/write.
        /// </summary>
        public string DefaultMessageClass
        {
            get { return this.defaultMessageClass; }
            internal set { this.defaultMessageClass = value; }
        }

        /// <summary>
        /// Deletes the item.
        /// </summary>
        public void Delete()
        {
            // Removes nothing locally; this instance and its stored values remain usable after the
            // call, and nothing is removed at all when no live object is attached.
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Delete");
        }

        /// <summary>
        /// A string representing the descriptive comment associated with the folder.
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Displays the object.
        /// </summary>
        public  void Display()
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("Display");
        }

        /// <summary>
        /// A unique EntryID for the Outlook object. Read-only.
        /// </summary>
        public string EntryID
        {
            get { return this.entryID; }
            internal set { this.entryID = value; }
        }

        /// <summary>
        /// A string representing the fully qualified path of the folder.
        /// </summary>
        public string FolderPath
        {
            get { return this.folderPath; }
            internal set { this.folderPath = value; }
        }

        /// <summary>
        /// A collection of folders that belong to the parent folder. Read-only.
        /// </summary>
        public IFolders Folders
        {
            get { return this.folderList; }
        }

        /// <summary>
        /// A string representing the fully qualified path of the folder.
        /// </summary>
        public string FullFolderPath
        {
            get { return this.fullFolderPath; }
            internal set { this.fullFolderPath = value; }
        }

        /// <summary>
        /// Returns a calendar exporter for the folder.
        /// </summary>
        public ICalendarSharing GetCalendarExporter()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns the custom icon of the folder, or null when there is none.
        /// </summary>
        public StdPicture GetCustomIcon()
        {
            StdPicture customIcon = null;
            if (ComInstance != null)
                customIcon = ComInstance.InvokeMethod("GetCustomIcon") as StdPicture;
            return customIcon;
        }

        /// <summary>
        /// Returns an explorer that shows the folder.
        /// </summary>
        public IExplorer GetExplorer([Optional]object DisplayMode)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns the storage item of the folder that has the given identifier.
        /// </summary>
        public IStorageItem GetStorage(string StorageIdentifier, OlStorageIdentifierType StorageIdentifierType)
        {
            StorageItem storageItem = null;
            ComObject storageComObject = null;

            // Without an attached live object there is no storage to look up, and null is returned.
            if (ComInstance != null)
                storageComObject = ComInstance.InvokeComObjectMethod("GetStorage", StorageIdentifier, StorageIdentifierType);

            if (storageComObject != null)
            {
                storageItem = new StorageItem();
                storageItem.ComInstance = storageComObject;
            }
            return storageItem;
        }

        /// <summary>
        /// Returns a table of the items in the folder.
        /// </summary>
        public ITable GetTable([Optional]object Filter, [Optional]object TableContents)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Whether the folder is included in the application folder synchronization.
        /// </summary>
        public bool InAppFolderSyncObject
        {
            get { return this.inAppFolderSyncObject; }
            set { this.inAppFolderSyncObject = value; }
        }

        /// <summary>
        /// Whether the folder is a SharePoint folder.
        /// </summary>
        public bool IsSharePointFolder
        {
            get { return this.isSharePointFolder; }
            internal set { this.isSharePointFolder = value; }
        }
    
        /// <summary>
        /// The collection of items in the folder.
        /// </summary>
        public IItems Items
        {
            get { return this.itemList; }
        }
  
        /// <summary>
        /// The MAPI object of the folder. Read-only.
        /// </summary>
        public object MAPIOBJECT
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Moves the folder into the destination folder.
        /// </summary>
        public void MoveTo(IMAPIFolder DestinationFolder)
        {
            MAPIFolder destinationMapiFolder = DestinationFolder as MAPIFolder;

            // As in CopyTo, both folders need a live object; otherwise nothing is moved, and the stored
            // paths of this instance are not changed either way.
            if (ComInstance != null && destinationMapiFolder != null && destinationMapiFolder.ComInstance != null)
                ComInstance.InvokeComObjectMethod("MoveTo", destinationMapiFolder.ComInstance.Instance);
        }

        /// <summary>
        /// A string corresponding to the display name of the folder.
        /// </summary>
        public string Name
        {
            get { return this.folderName; }
            set { this.folderName = value; }
        }
    
        /// <summary>
        /// The immediate parent of the object, which can be a folder.
        /// </summary>
        public object Parent
        {
            get { return this.parentObject; }
            internal set { this.parentObject = value; }
        }
    
        /// <summary>
        /// The property accessor of the folder. Read-only.
        /// </summary>
        public IPropertyAccessor PropertyAccessor
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Returns an NameSpace object for the current session of Microsoft Outlook.
        /// </summary>
        public INameSpace Session
        {
            get 
            {
                INameSpace nameSpace = null; 
                // Returns null when no application has been set, so callers must check the result
                // before use.
                if (this.Application != null)
                    nameSpace = this.Application.Session;
                return nameSpace;
            }
        }

        /// <summary>
        /// Sets the custom icon of the folder.
        /// </summary>
        public void SetCustomIcon(StdPicture Picture)
        {
            if (ComInstance != null)
                ComInstance.InvokeComObjectMethod("SetCustomIcon", Picture);
        }

        /// <summary>
        /// Shows the Outlook AB
        /// </summary>
        public bool ShowAsOutlookAB
        {
            get { return this.showAsOutlookAB; }
            set { this.showAsOutlookAB = value; }
        }

        /// <summary>
        /// Information for the UnRead Message.
        /// </summary>
        public OlShowItemCount ShowItemCount
        {
            get { return this.showItemCount; }
            set { this.showItemCount = value; }
        }

        /// <summary>
        /// The store that holds the folder. Read-only.
        /// </summary>
        public IStore Store
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Specifies the Store of the Folder Under Consideration.
        /// </summary>
        public string StoreID
        {
            get { return this.storeID; }
            internal set { this.storeID = value; }
        }

        /// <summary>
        /// Retuns the Number of Unread Mail Items in the Folder.
        /// </summary>
        public int UnReadItemCount
        {
            get { return this.unReadItemCount; }
            internal set { this.unReadItemCount = value; }
        }

        /// <summary>
        /// The user-defined properties of the folder. Read-only.
        /// </summary>
        public IUserDefinedProperties UserDefinedProperties
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// The permissions of the users on the folder. Read-only.
        /// </summary>
        public object UserPermissions
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// The views defined for the folder. Read-only.
        /// </summary>
        public IViews Views
        {
            get { throw new System.NotImplementedException(); }
        }

        /// <summary>
        /// Whether navigation is allowed in the folder's web view.
        /// </summary>
        public bool WebViewAllowNavigation
        {
            get { return this.webViewAllowNavigation; }
            set { this.webViewAllowNavigation = value; }
        }

        /// <summary>
        /// Whether the folder's web view is shown.
        /// </summary>
        public bool WebViewOn
        {
            get { return this.webViewOn; }
            set { this.webViewOn = value; }
        }

        /// <summary>
        /// The URL shown in the folder's web view.
        /// </summary>
        public string WebViewURL
        {
            get { return this.webViewURL; }
            set { this.webViewURL = value; }
        }
        #endregion

        #region Internal Properties

        internal ComObject ComInstance
        {
            get
            {
                return comInstance;
            }
            set
            {
                // Only a null assignment disposes the old wrapper; assigning a different non-null
                // wrapper replaces the old one without disposing it.
                if (value == null && comInstance != null)
                {
                    comInstance.Dispose();
                }

                // The field is assigned before the transfer so that code run during
                // TransferPropertyValues already sees the new wrapper through ComInstance.
                comInstance = value;

                if (comInstance != null)
                {
                    // Copies property values from the live object into this instance on attach, so
                    // the stored name, paths and counts reflect the attached object rather than
                    // the defaults.
                    comInstance.TransferPropertyValues(this);
                }
            }
        }

        #endregion
    }
}
