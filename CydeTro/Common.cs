/*
 * Walks an Outlook store through COM automation, wrapping each folder, item and attachment it
 * reaches in this library's own wrapper objects and reporting progress through three static
 * events. A caller first calls Logon, which starts or reuses the Outlook application and attaches
 * the MAPI namespace to the Session wrapper. The caller then obtains a starting folder from
 * PickFolder, GetDefaultFolder or GetFolderFromID and passes it to ReadFolder. ReadFolder converts
 * the wildcard patterns in SearchParameters to regex, calls ReadItems for the folder and recurses
 * into subfolders. ReadItems filters items by date and attachments by name, size and leave-out
 * patterns, and it can save matches to ExtractPath and delete them again after the attachment
 * event. Setting AbortSearch from any event handler stops the walk at its next check.
 */
using CydeTro;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;

namespace CydeTro
{
    /// <summary>
    /// Traversies through all folders
    /// + Raises event when browsing through folder
    /// + Raises event when reading item-data
    /// + Raises event when attachment was found (and where the file was extracted)
    /// </summary>
	public class Common
	{
        #region Delegates/Events
        /// <summary>
        /// FolderScanEventHandler
        /// Betrifft Ereignis FolderScanStarted
        /// Event is raised prior to read items.
        /// This gives a hint about the current folder (which is scanned).
        /// </summary>
        public delegate void FolderScanEventHandler(object sender, FolderScanArgs args);
        /// <summary>
        /// ItemScanEventHandler
        /// Event is raised prior and after to processing an item.
        /// </summary>
        public delegate void ItemScanEventHandler(object sender, ItemScanArgs args);
        /// <summary>
        /// Betrifft Ereignis AttachmentScanStarted
        /// Event is raised when an attachment was found and (optionally) saved to disk.
        /// </summary>
        public delegate void AttachmentScanEventHandler(object sender, AttachmentWasFoundArgs args);

        /// <summary>
        /// Folder scan event.
        /// </summary>
        public static event EventHandler<FolderScanArgs> FolderScanStarted;
        /// <summary>
        /// Item scan event.
        /// </summary>
        public static event EventHandler<ItemScanArgs> ItemScanStarted;
        /// <summary>
        /// Attachment scan event.
        /// </summary>
        public static event EventHandler<AttachmentWasFoundArgs> AttachmentScanStarted;
#endregion
#region Private Members
        #region Namespace-Types
        /// <summary>
        /// Passed by Logon to GetNamespace, which forwards it as the argument of the COM
        /// GetNamespace call.
        /// </summary>
        private const string nameSpaceTypeMapi = "MAPI";
        #endregion
        #region Vars
        /// <summary>
        /// Stop flag. ReadFolder checks it before a folder and after each subfolder, and ReadItems
        /// checks it before a folder, after each item and after each attachment. Nothing in this
        /// class clears it, so a caller must set it back to false before starting another search on
        /// the same instance.
        /// </summary>
        private bool abortSearch;
        /// <summary>
        /// Target folder for saved attachments. While this is empty, ReadItems turns content search
        /// off for the run and saves nothing to disk.
        /// </summary>
        private string extractPath = String.Empty;
        #endregion
        #region objects
        /// <summary>
        /// Instance of class Application.
        /// </summary>
        private Application appInstance;
        /// <summary>
        /// Instance of class SearchParameters.
        /// </summary>
        private ISearchParameters searchParameters;
        #endregion
        /// <summary>
        /// Names the earlier and later results of DateTime.CompareTo so IsGuiltyDateTime can test
        /// them by name.
        /// </summary>
        private enum DateComparisonResult : int
        {
            Earlier = -1, Later = 1, TheSame = 0
        }

#endregion
#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
		public Common()
		{
			// Each instance gets its own parameter set. The setter is internal, so code outside
			// this assembly can change the values it holds but cannot replace the object.
			this.SearchParameters = new SearchParameters();
		}
#endregion
#region Public Properties
        /// <summary>
        /// Instance of class SearchParameters.
        /// </summary>
        public ISearchParameters SearchParameters
        {
            get { return searchParameters; }
            internal set { searchParameters = value; }
        }
        /// <summary>
        /// true to abort search.
        /// </summary>
        public bool AbortSearch
        {
            get { return abortSearch; }
            // Setting this to true during an event stops ReadFolder and ReadItems at their next
            // check, and it stays true until a caller resets it.
            set { abortSearch = value; }
        }
        /// <summary>
        /// Path where found attachments are saved to.
        /// </summary>
        public string ExtractPath
        {
            get { return extractPath; }
            set
            {
                // A path that does not exist is ignored without error and the previous value,
                // empty at first, is kept, so the folder has to exist before it is assigned.
                if (Directory.Exists(value))
                {
                    this.extractPath = value;
                }
            }
        }
        /// <summary>
        /// Gets Outlook Application instance.
        /// </summary>
        public Application Application
        {
            get
            {
                // Null until Logon with the Outlook connect type creates the application, and null
                // again after Quit.
                return this.appInstance;
            }
        }
#endregion
#region Public Procedures
        #region Logon
        /// <summary>
        /// Logon.
        /// Prior to any search a profiles name must be assigned. If no profile name is assigned you are using your default profile automatically.
        /// </summary>
        /// <param name="profileName">Profile name.</param>
        /// <param name="password">password</param>
        /// <param name="showDialog">true to show logon dialog.</param>
        /// <param name="connectType">Connection type.</param>
        public void Logon(string profileName, string password, bool showDialog, ConnectType connectType)
        {
            NameSpace namesp = null;
            // Only ConnectType.Outlook does anything; any other value returns without creating an
            // application or logging on.
            if (connectType == ConnectType.Outlook)
            {
                if (this.appInstance == null)
                {
                    // The application is created once and reused by later calls until Quit clears
                    // it.
                    this.appInstance = GetApplication();
                }
                if (this.appInstance != null)
                {
                    // GetNamespace fetches the MAPI namespace COM object and attaches it to the
                    // object returned by the application's Session property, which the folder and
                    // item lookups below go through.
                    namesp = GetNamespace(this.appInstance, nameSpaceTypeMapi);
                    if (namesp != null)
                    {
                        // The arguments go straight to the namespace Logon; showDialog decides
                        // whether a logon dialog may appear, and the fourth argument is always
                        // false.
                        namesp.Logon(profileName, password, showDialog, false);
                    }
                }
            }
		}
#endregion
#region Logoff
        /// <summary>
        /// Logoff
        /// </summary>
		public void Logoff()
		{
            // Both the application and its session must exist. COM errors during logoff are
            // swallowed, so Logoff never throws from here, which also holds when the finalizer
            // calls it.
            if (this.appInstance != null && this.appInstance.Session != null)
            {
                try
                {
                    this.appInstance.Session.Logoff();
                }
                catch
                {
                }
            }
		}
#endregion
#region Quit
        /// <summary>
        /// Release Outlook Application
        /// </summary>
        public void Quit()
        {
            if (this.appInstance != null)
            {
                try
                {
                    this.appInstance.Quit();
                }
                catch
                {

                }
                // The reference is cleared even when Quit throws, so the next Logon builds a new
                // application instead of reusing this one.
                this.appInstance = null;
            }
        }
        #endregion
#region Pick- and Default-Folder
        #region GetApplication
        /// <summary>
        /// The Outlook Application instance must be assigned before any search can be executed.
        /// </summary>
        /// <returns>Outlook application instance. Null if Outlook couldn't initialized.</returns>
        public Application GetApplication()
        {
            Application application = null;
            ComObject comInstance = null;

            // Creates the COM object for the Outlook.Application ProgID through the ComObject
            // wrapper.
            comInstance = new ComObject("Outlook.Application");
            if (comInstance != null)
            {
                // A wrapper without an underlying instance means Outlook could not be created. The
                // wrapper is disposed and null is returned, and in that case Logon skips the
                // namespace and logon steps.
                if (comInstance.Instance == null)
                {
                    comInstance.Dispose();
                    comInstance = null;
                }
                else
                {
                    application = new Application();
                    // The new Application wrapper keeps the live COM instance, which GetNamespace
                    // later uses to call GetNamespace.
                    application.ComInstance = comInstance;
                }
            }
            return application;
        }
        #endregion
        #region GetNamespace
        /// <summary>
        /// Get namespace
        /// </summary>
        /// <param name="application">Instance of Application.</param>
        /// <param name="nameSpaceType">Namespace type must be "MAPI".</param>
        /// <returns>Instance of Namespace. Null if no namespace there.</returns>
        private NameSpace GetNamespace(Application application, string nameSpaceType)
        {
            NameSpace namesp = null;
            ComObject comObject = null;
            if (application != null)
            {
                // application.ComInstance must be set, as GetApplication does, or this line
                // throws. It calls GetNamespace on the Outlook COM object and receives the
                // namespace COM object.
                comObject = application.ComInstance.GetComObjectProperty("GetNamespace", nameSpaceType);
                // The application's Session object is used as the namespace wrapper and bound to
                // the COM object fetched above.
                namesp = (NameSpace)application.Session;
                namesp.ComInstance = comObject;
            }
            return namesp;
        }
        #endregion
        #region PickFolder
        /// <summary>
        /// You can use this method to pick a folder at runtime.
        /// </summary>
        /// <returns>Instance of MAPIFolder. null if there is no folder there or when the user has aborted the task.</returns>
        public MAPIFolder PickFolder()
        {
            MAPIFolder folderItem = null;

            if (this.appInstance != null)
            {
                // Without a running application, null is returned. Otherwise the result of the
                // session's folder picker is cast to MAPIFolder.
                folderItem = (MAPIFolder)this.appInstance.Session.PickFolder();
            }
            return folderItem;
        }
        #endregion
        #region GetDefaultFolder
        /// <summary>
        /// Get default folder.
        /// </summary>
        /// <param name="folderType">FolderType</param>
        /// <returns>Instance of MAPIFolder. null if there is no folder there.</returns>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            MAPIFolder folderItem = null;
            if (this.appInstance != null)
            {
                // Without an application, null is returned instead of an exception.
                folderItem = (MAPIFolder)this.appInstance.Session.GetDefaultFolder(folderType);
            }
            return folderItem;
        }
        /// <summary>
        /// Get default shared folder (because the default folders aren't shared folders).
        /// </summary>
        /// <param name="recipient">Recipient, where the default folder should be returned from.</param>
        /// <param name="folderType">FolderType</param>
        /// <returns>Instance of MAPIFolder. null if there is no folder there.</returns>
        public MAPIFolder GetSharedDefaultFolder(IRecipient recipient, OlDefaultFolders folderType)
        {
            MAPIFolder folderItem = null;
            if (this.appInstance != null)
            {
                // A null recipient falls back to the session's current user, so that user's own
                // default folder of the given type is requested through the shared-folder call.
                if (recipient == null)
                {
                    recipient = this.appInstance.Session.CurrentUser;
                }
                folderItem = (MAPIFolder)this.appInstance.Session.GetSharedDefaultFolder(recipient, folderType);
            }
            return folderItem;
        }
        #endregion
        #region GetFolderFromID
        /// <summary>
        /// Read a folder from folder id.
        /// </summary>
        /// <param name="entryIDFolder">FolderID</param>
        /// <param name="entryIDStore">StoreID</param>
        /// <returns>Null, if there is no folder there.</returns>
        public MAPIFolder GetFolderFromID(string entryIDFolder, [Optional] object entryIDStore)
        {
            MAPIFolder folderItem = null;
            if (this.appInstance != null)
            {
                // When a caller omits entryIDStore, C# passes Type.Missing for this [Optional]
                // object parameter, and the value is forwarded unchanged to the session.
                folderItem = (MAPIFolder)this.appInstance.Session.GetFolderFromID(entryIDFolder, entryIDStore);
            }
            return folderItem;
        }
        #endregion
        #region GetItemFromID
        /// <summary>
        /// Read an item from item id.
        /// </summary>
        /// <param name="entryIDItem">EntryIDItem</param>
        /// <param name="entryIDStore">EntryIDStore</param>
        /// <returns>The item. Null if there is no application.</returns>
        public object GetItemFromID(string entryIDItem, [Optional] object entryIDStore)
        {
            object item = null;
            if (this.appInstance != null)
            {
                // The raw result of the session lookup is returned without a cast, so callers must
                // test its type themselves.
                item = this.appInstance.Session.GetItemFromID(entryIDItem, entryIDStore);
            }
            return item;
        }
        /// <summary>
        /// Display an item from item id.
        /// </summary>
        /// <param name="entryIDItem">EntryIDItem</param>
        /// <param name="entryIDStore">EntryIDStore</param>
        /// <param name="modalMode">For mail messages you can use this as modal window.</param>
        public void DisplayItemFromID(string entryIDItem, [Optional] object entryIDStore, [Optional] bool modalMode)
        {
            // dynamic lets InvokeComObjectMethod be called on whatever the lookup returned without
            // knowing its type at compile time.
            dynamic item = null;
            if (this.appInstance != null)
            {
                item = this.appInstance.Session.GetItemFromID(entryIDItem, entryIDStore);
                if (item != null)
                {
                    try
                    {
                        // Display receives modalMode, which is false when omitted. Any failure is
                        // swallowed, including a runtime binder error when the returned object has
                        // no such method, and then nothing is shown.
                        item.InvokeComObjectMethod("Display", modalMode);
                    }
                    catch
                    {
                    }
                }
            }
        }
        #endregion
#endregion
        #region ReadFolder
        /// <summary>
        /// Read all folders an subfolders
        /// </summary>
        /// <param name="parentFolder">Starting folder item (must be initialized as t_MAPIFolder)</param>
        /// <param name="readSubfolder">true to read all subfolders.</param>
        /// <returns>true when Outlook folder object could be read.</returns>
        public bool ReadFolder(ref MAPIFolder parentFolder, bool readSubfolder)
        {
            // True only when the folder has at least one subfolder. A folder whose items were read
            // but that has no subfolders returns false, and so does a search that was already
            // aborted.
            bool folderObjectFound = false;
            int subfolderCount = 0;
            string subfolderName = String.Empty;
            string pattern = string.Empty;
            MAPIFolder subFolderItem = null;
            ComObject subFolderComObject = null;
            ComObject foldersObject = null;

            // parentFolder must not be null, because its Name and FolderPath are read for the
            // folder event before any other check.
            if (!this.AbortSearch)
            {
                //
                // Raise scan event.
                //
                RaiseEventFolderScanStarted(parentFolder, parentFolder.Name, parentFolder.FolderPath);

                //
                // Prepare the attachment patterns.
                //
                if (this.SearchParameters.SearchInAttachments)
                {
                    // Leave-out wildcards become regex anchored at both ends, so each must match
                    // the whole file name: *.tmp becomes ^.*\.tmp$. The list is rebuilt for every
                    // folder, including each recursive call. When there are no leave-out patterns,
                    // whatever list was stored before is left in place.
                    if (this.SearchParameters.LeaveOutFilePattern != null && this.SearchParameters.LeaveOutFilePattern.Count > 0)
                    {
                        // A new list is created each time, so entries from an earlier folder do
                        // not pile up.
                        this.SearchParameters.LeaveOutFilePatternRegEx = new List<string>();
                        foreach (var leaveOutFilePattern in this.SearchParameters.LeaveOutFilePattern)
                        {
                            pattern = "^" + WildcardToRegex(leaveOutFilePattern) + "$";
                            this.SearchParameters.LeaveOutFilePatternRegEx.Add(pattern);
                        }
                    }
                    // The search pattern gets no anchors, so Regex.Match accepts it anywhere in
                    // the name: *.pdf becomes .*\.pdf. ReadItems reads this field, so ReadFolder
                    // must prepare it first. Calling ReadItems directly uses whatever value is
                    // stored there.
                    this.SearchParameters.FileSearchPatternRegEx = WildcardToRegex(this.SearchParameters.FileSearchPattern);
                }

                // A folder's items are processed before its subfolders, so events arrive depth
                // first: folder event, its items, then each subfolder with its own items in turn.
                ReadItems(parentFolder);
                foldersObject = GetFolders(parentFolder.ComInstance);
                if (foldersObject != null)
                {
                    subfolderCount = foldersObject.GetPropertyIntValue(foldersObject.Instance, "Count");

                    if (subfolderCount > 0)
                    {
                        for (int i = 0; i < subfolderCount; i++)
                        {
                            // COM collections are indexed from 1, so loop index 0 fetches the
                            // first subfolder.
                            subFolderComObject = foldersObject.GetComObjectItem(i + 1);
                            if (subFolderComObject != null)
                            {
                                // Subfolders whose name is empty are skipped together with
                                // everything beneath them.
                                subfolderName = subFolderComObject.GetPropertyStringValue("Name");
                                if (!String.IsNullOrEmpty(subfolderName))
                                {
                                    // A wrapper for the subfolder is added to the parent's wrapper
                                    // Folders collection under the subfolder's name and then bound
                                    // to the COM object. This builds a wrapper tree that mirrors
                                    // the store as it is walked.
                                    subFolderItem = (MAPIFolder)parentFolder.Folders.Add(subfolderName, System.Reflection.Missing.Value);
                                    subFolderItem.ComInstance = subFolderComObject;
                                    if (readSubfolder)
                                    {
                                        // The recursive call prepares the patterns and raises its
                                        // own events. Its return value is not used, and an abort
                                        // raised inside it ends this loop at the check just below.
                                        ReadFolder(ref subFolderItem, readSubfolder);
                                    }
                                }
                            }
                            if (this.AbortSearch)
                            {
                                break;
                            }
                        }
                        folderObjectFound = true;
                    }
                    // Releases the COM Folders collection once all subfolders are done or the loop
                    // has stopped on abort.
                    if (foldersObject != null)
                    {
                        foldersObject.Dispose();
                        foldersObject = null;
                    }
                }
            }
            return folderObjectFound;
        }
        #endregion
        #region ReadItems
        /// <summary>
        /// Read all items from a folder.
        /// </summary>
        /// <param name="parentFolder"></param>
        /// <remarks>Event for attachments is inserted here.</remarks>
        public void ReadItems(MAPIFolder parentFolder)
        {
            bool fileSavedToDisk = false;
            // An item passes the date check unless the folder is an appointment or task folder and
            // the date limitation rejects it.
            bool itemDateIsGuilty = true;
            bool itemIsGuilty = false;
            bool fileSizeIsGuilty = false;
            bool itemIsLeftOut = false;
            bool applyLeaveOutCheck = false;
            bool applyItemIsGuiltyCheck = false;
            bool searchContent = false;
            int itemsCounter = 0;
            int attachmentsCounter = 0;
            long attachmentSize = 0;
            string fileName = String.Empty;
            string attachmentDisplayName = String.Empty;
            string filepath = String.Empty;
            string extractedFile = String.Empty;
            string dateTimePropertyName = String.Empty;
            string restrictCriteria = String.Empty;
            DateTime classDate = DateTime.MinValue;
            List<string> datetimePropertyNames = null;
            dynamic item = null;
            ComObject attachmentsObject = null;
            ComObject attachmentItem = null;
            ComObject itemsObject = null;
            ComObject itemObject = null;
            OlItemType defaultItemType = OlItemType.olMailItem;
            OlObjectClass itemClassType = OlObjectClass.olMail;
            Attachment tmpMsgAttachment = null;

            if (!this.AbortSearch)
            {
                if (parentFolder != null)
                {
                    // Local copy of SearchContent, which decides whether matching attachments are
                    // saved to disk. It is switched off below when there is no extract path.
                    searchContent = this.SearchParameters.SearchContent;

                    // A missing search pattern or *.* means every named attachment is a hit, so
                    // the regex test is skipped for this folder.
                    if (!String.IsNullOrEmpty(this.SearchParameters.FileSearchPattern) &&
                        this.SearchParameters.FileSearchPattern != "*.*")
                    {
                        applyItemIsGuiltyCheck = true;
                    }
                    if (this.SearchParameters.LeaveOutFilePattern != null && this.SearchParameters.LeaveOutFilePattern.Count > 0)
                    {
                        applyLeaveOutCheck = true;
                    }
                    // ExtractPath holds either a folder that existed when it was assigned or an
                    // empty string.
                    filepath = ExtractPath;
                    if (String.IsNullOrEmpty(filepath))
                    {
                        searchContent = false;
                    }
                    // parentFolder.ComInstance must already be bound to a COM folder, or reading
                    // Items fails here.
                    itemsObject = parentFolder.ComInstance.GetComObjectProperty("Items");
                    if (itemsObject.Instance != null)
                    {
                        if (this.SearchParameters.UseDateTimeLimitation)
                        {
                            // 
                            // Restriction does not work if recurring items are present in your calendar items
                            // Here is the workaround:
                            // Restrict collection of calendar items by setting the Items.IncludeRecurrences property to true
                            // before calling Items.Restrict.
                            //
                            defaultItemType = parentFolder.DefaultItemType;
                            if (defaultItemType == OlItemType.olAppointmentItem || defaultItemType == OlItemType.olTaskItem)
                            {
                                itemsObject.SetProperty("IncludeRecurrences", true);
                            }
                            // Task folders are not restricted here. Their items are filtered one
                            // at a time by the date check further down instead.
                            if (defaultItemType != OlItemType.olTaskItem)
                            {
                                // For an appointment folder this builds [Start]>="start" AND
                                // [End]<="end".
                                restrictCriteria = CreateRestrictCriteria(defaultItemType);
                                if (!String.IsNullOrEmpty(restrictCriteria))
                                {
                                    // The Restrict result replaces the collection, so Count and
                                    // the item loop below see only the restricted items.
                                    itemsObject = itemsObject.InvokeComObjectMethod("Restrict", restrictCriteria);
                                }
                            }
                        }

                        // Items are visited from last to first with 1-based COM indices: for a
                        // Count of 3, i runs 2, 1, 0 and fetches items 3, 2 and 1.
                        itemsCounter = itemsObject.GetPropertyIntValue(itemsObject.Instance, "Count");
                        if (itemsCounter > 0)
                        {
                            for (int i = itemsCounter - 1; i >= 0; i--)
                            {
                                itemObject = itemsObject.GetComObjectItem(i + 1);
                                if (itemObject != null)
                                {
                                    item = null;
                                    // A Class value without a case below leaves item null. Such
                                    // items are skipped entirely and raise no events.
                                    itemClassType = GetClassType(itemObject);
                                    switch (itemClassType)
                                    {
                                        case CydeTro.OlObjectClass.olMail:
                                            item = new MailItem();
                                            break;
                                        case CydeTro.OlObjectClass.olAppointment:
                                            item = new AppointmentItem();
                                            break;
                                        case CydeTro.OlObjectClass.olContact:
                                            item = new ContactItem();
                                            break;
                                        case CydeTro.OlObjectClass.olDistributionList:
                                            item = new DistListItem();
                                            break;
                                        case CydeTro.OlObjectClass.olMeetingRequest:
                                        case CydeTro.OlObjectClass.olMeetingCancellation:
                                        case CydeTro.OlObjectClass.olMeetingResponseNegative:
                                        case CydeTro.OlObjectClass.olMeetingResponsePositive:
                                        case CydeTro.OlObjectClass.olMeetingResponseTentative:
                                        case CydeTro.OlObjectClass.olMeetingForwardNotification:
                                            item = new MeetingItem();
                                            break;
                                        case CydeTro.OlObjectClass.olMobile:
                                            item = new MobileItem();
                                            break;
                                        case CydeTro.OlObjectClass.olNote:
                                            item = new NoteItem();
                                            break;
                                        case CydeTro.OlObjectClass.olDocument:
                                            item = new DocumentItem();
                                            break;
                                        case CydeTro.OlObjectClass.olJournal:
                                            item = new JournalItem();
                                            break;
                                        case CydeTro.OlObjectClass.olPost:
                                            item = new PostItem();
                                            break;
                                        case CydeTro.OlObjectClass.olReport:
                                            item = new ReportItem();
                                            break;
                                        case CydeTro.OlObjectClass.olRemote:
                                            item = new RemoteItem();
                                            break;
                                        case CydeTro.OlObjectClass.olStorageItem:
                                            item = new StorageItem();
                                            break;
                                        case CydeTro.OlObjectClass.olTask:
                                            item = new TaskItem();
                                            break;
                                        case CydeTro.OlObjectClass.olTaskRequest:
                                        case CydeTro.OlObjectClass.olTaskRequestUpdate:
                                        case CydeTro.OlObjectClass.olTaskRequestAccept:
                                        case CydeTro.OlObjectClass.olTaskRequestDecline:
                                            item = new TaskRequestItem();
                                            break;
                                    }
                                    if (item != null)
                                    {
                                        // The wrapper is bound to its COM object and linked to the
                                        // folder before any event, so handlers can read both.
                                        item.ComInstance = itemObject;
                                        item.Parent = parentFolder;
                                        //
                                        // Check if item satisfies a criteria.
                                        //
                                        itemDateIsGuilty = true;
                                        // This test only takes effect when UseDateTimeLimitation
                                        // is on, because otherwise defaultItemType keeps its
                                        // olMailItem start value.
                                        if (defaultItemType == OlItemType.olAppointmentItem || defaultItemType == OlItemType.olTaskItem)
                                        {
                                            if (this.SearchParameters.UseDateTimeLimitation)
                                            {
                                                // A class with no date property gives an empty list,
                                                // and its items then pass the date check unchanged.
                                                datetimePropertyNames = GetPreferredDateTimePropertyNames(itemClassType);
                                                if (datetimePropertyNames.Count > 0)
                                                {
                                                    // The last preferred property is tested, so an
                                                    // appointment is judged by End and a task by
                                                    // DueDate, while a class with a single name uses
                                                    // that name. Both limits are inclusive: an End equal
                                                    // to the end limit passes.
                                                    dateTimePropertyName = datetimePropertyNames[datetimePropertyNames.Count - 1];
                                                    if (!String.IsNullOrEmpty(dateTimePropertyName))
                                                    {
                                                        classDate = itemObject.GetPropertyDateTimeValue(itemObject.Instance, dateTimePropertyName);
                                                        itemDateIsGuilty = IsGuiltyDateTime(classDate);
                                                    }
                                                }
                                            }

                                        }
                                        if (itemDateIsGuilty)
                                        {
                                            // The start event is raised only for items that passed
                                            // the date check, before their attachments are
                                            // handled.
                                            RaiseEventItemScan(item, itemClassType, true);
                                            //
                                            // Attachments
                                            //
                                            if (this.SearchParameters.SearchInAttachments)
                                            {
                                                switch (itemClassType)
                                                {
                                                    case CydeTro.OlObjectClass.olAppointment:
                                                    case CydeTro.OlObjectClass.olContact:
                                                    case CydeTro.OlObjectClass.olDocument:
                                                    case CydeTro.OlObjectClass.olJournal:
                                                    case CydeTro.OlObjectClass.olMail:
                                                    case CydeTro.OlObjectClass.olPost:
                                                    case CydeTro.OlObjectClass.olReport:
                                                    case CydeTro.OlObjectClass.olRemote:
                                                    case CydeTro.OlObjectClass.olTask:
                                                    case CydeTro.OlObjectClass.olTaskRequest:
                                                    case CydeTro.OlObjectClass.olTaskRequestUpdate:
                                                    case CydeTro.OlObjectClass.olTaskRequestAccept:
                                                    case CydeTro.OlObjectClass.olTaskRequestDecline:
                                                    case CydeTro.OlObjectClass.olMeetingRequest:
                                                    case CydeTro.OlObjectClass.olMeetingCancellation:
                                                    case CydeTro.OlObjectClass.olMeetingResponseNegative:
                                                    case CydeTro.OlObjectClass.olMeetingResponsePositive:
                                                    case CydeTro.OlObjectClass.olMeetingResponseTentative:
                                                    case CydeTro.OlObjectClass.olDistributionList:
                                                    case CydeTro.OlObjectClass.olSharing:
                                                    case CydeTro.OlObjectClass.olStorageItem:
                                                    case CydeTro.OlObjectClass.olMobile:
                                                    case CydeTro.OlObjectClass.olMeetingForwardNotification:
                                                        // Every class that receives a wrapper above reaches
                                                        // this branch except notes, which fall to the
                                                        // default case.
                                                        attachmentsObject = itemObject.GetComObjectProperty("Attachments");
                                                        if (attachmentsObject != null)
                                                        {
                                                            attachmentsCounter = attachmentsObject.GetPropertyIntValue(attachmentsObject.Instance, "Count");
                                                            if (attachmentsCounter > 0)
                                                            {
                                                                for (int j = 0; j < attachmentsCounter; j++)
                                                                {
                                                                    // Each attachment is handled inside its own try, so
                                                                    // a COM or path error on one is swallowed and the
                                                                    // loop moves on to the next.
                                                                    try
                                                                    {
                                                                        attachmentItem = attachmentsObject.GetComObjectItem(j + 1);
                                                                        if (attachmentItem != null)
                                                                        {
                                                                            fileName = attachmentItem.GetPropertyStringValue("FileName");
                                                                            attachmentDisplayName = attachmentItem.GetPropertyStringValue("DisplayName");
                                                                            attachmentSize = attachmentItem.GetPropertyLongValue("Size");

                                                                            // DisplayName is used when FileName is empty; an
                                                                            // attachment with neither is skipped.
                                                                            if (String.IsNullOrEmpty(fileName))
                                                                            {
                                                                                fileName = attachmentDisplayName;
                                                                            }

                                                                            if (!String.IsNullOrEmpty(fileName))
                                                                            {
                                                                                itemIsGuilty = true;
                                                                                if (applyItemIsGuiltyCheck)
                                                                                {
                                                                                    // The match ignores case and, because the search
                                                                                    // pattern has no anchors, can hit part of the name.
                                                                                    itemIsGuilty = FileNameCorrespondsToPattern(fileName, this.SearchParameters.FileSearchPatternRegEx, true);
                                                                                }

                                                                                if (itemIsGuilty)
                                                                                {
                                                                                    fileSizeIsGuilty = true;

                                                                                    if (this.SearchParameters.UseFilesizeLimitation)
                                                                                    {
                                                                                        // Both size limits are inclusive; see
                                                                                        // IsGuiltyFileSize for a worked case.
                                                                                        fileSizeIsGuilty = IsGuiltyFileSize(attachmentSize);
                                                                                    }

                                                                                    itemIsLeftOut = false;
                                                                                    if (applyLeaveOutCheck)
                                                                                    {
                                                                                        // The first leave-out pattern that matches the whole
                                                                                        // name excludes the attachment, and the remaining
                                                                                        // patterns are not tried.
                                                                                        foreach (var leaveOutPattern in this.SearchParameters.LeaveOutFilePatternRegEx)
                                                                                        {
                                                                                            if (FileNameCorrespondsToPattern(fileName, leaveOutPattern, true))
                                                                                            {
                                                                                                itemIsLeftOut = true;
                                                                                                break;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    if (!itemIsLeftOut)
                                                                                    {
                                                                                        if (fileSizeIsGuilty)
                                                                                        {
                                                                                            // Reset for each attachment, so the delete step
                                                                                            // below removes only a file saved for this
                                                                                            // attachment.
                                                                                            extractedFile = String.Empty;
                                                                                            if (searchContent)
                                                                                            {
                                                                                                // Only the last segment of the name is placed in the
                                                                                                // extract folder. A null result, meaning the name
                                                                                                // resolves outside that folder or to the folder
                                                                                                // itself, skips saving and leaves fileName as the
                                                                                                // attachment's own name.
                                                                                                extractedFile = GetExtractFilePath(filepath, fileName);
                                                                                                if (!String.IsNullOrEmpty(extractedFile))
                                                                                                {
                                                                                                    fileName = extractedFile;
                                                                                                    // The COM SaveAsFile writes the attachment. Success
                                                                                                    // is judged afterwards by whether the file exists,
                                                                                                    // not by an exception.
                                                                                                    attachmentItem.InvokeComObjectMethod("SaveAsFile", fileName);
                                                                                                    fileSavedToDisk = File.Exists(fileName);
                                                                                                }
                                                                                            }

                                                                                            // The attachment wrapper is added to the item's
                                                                                            // wrapper Attachments collection. Its source is the
                                                                                            // saved path, or the plain name when nothing was
                                                                                            // saved, and the display name goes in the fourth
                                                                                            // argument.
                                                                                            tmpMsgAttachment = (Attachment)item.Attachments.Add(fileName, Type.Missing, Type.Missing, attachmentDisplayName);
                                                                                            tmpMsgAttachment.ComInstance = attachmentItem;

                                                                                            //
                                                                                            // Link the parent of the attachment to the item.
                                                                                            //
                                                                                            if (tmpMsgAttachment.Parent != null)
                                                                                            {
                                                                                                ((Attachments)tmpMsgAttachment.Parent).Parent = item;
                                                                                            }
                                                                                            if (fileSavedToDisk)
                                                                                            {
                                                                                                // PathName receives the extract folder, not the full
                                                                                                // path of the saved file.
                                                                                                tmpMsgAttachment.PathName = filepath;
                                                                                            }
                                                                                            // Handlers must read or copy an extracted file
                                                                                            // during this event, because with content search on
                                                                                            // it is deleted right after the handlers return.
                                                                                            RaiseEventAttachmentScan(tmpMsgAttachment, fileSavedToDisk);

                                                                                            // The COM attachment is released once the event has
                                                                                            // returned.
                                                                                            attachmentItem.Dispose();
                                                                                            attachmentItem = null;

                                                                                            if (searchContent)
                                                                                            {
                                                                                                //
                                                                                                // Remove all files which were extracted by search query.
                                                                                                // This is necessary because the next subfolders might not have any interested items to extract.
                                                                                                // The task is to extract all hits and to leave no other files.
                                                                                                // 
                                                                                                if (!String.IsNullOrEmpty(extractedFile))
                                                                                                {
                                                                                                    // Deletion errors are swallowed by DeleteFile, so a
                                                                                                    // file that cannot be removed stays in the extract
                                                                                                    // folder.
                                                                                                    DeleteFile(extractedFile);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                    if (this.AbortSearch)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            // The Attachments COM collection is released after
                                                            // all attachments are handled or the loop has
                                                            // stopped on abort.
                                                            attachmentsObject.Dispose();
                                                            attachmentsObject = null;
                                                        }
                                                        break;
                                                    default:
                                                        //
                                                        // To file object Attachements is not initialized.
                                                        // I found no need to deal with it.
                                                        //
                                                        break;
                                                }
                                            }
                                        }
                                        // This runs for every wrapped item, including those the
                                        // date check rejected, so handlers can receive an end
                                        // event without a matching start event. The value returned
                                        // by Add replaces item and is what the end event carries.
                                        item = parentFolder.Items.Add(item);
                                        //
                                        // Event: item scan is done.
                                        //
                                        RaiseEventItemScan(item, itemClassType, false);
                                        item = null;
                                    }
                                }

                                // An abort set by any handler during this item stops the loop
                                // before the next item is fetched.
                                if (this.AbortSearch)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Releases the Items COM object, or the restricted collection that replaced
                    // it.
                    if (itemsObject != null)
                    {
                        itemsObject.Dispose();
                        itemsObject = null;
                    }
                }
            }
        }
        #endregion
        #region GetClassType
        /// <summary>
        /// Get class type from instance object.
        /// </summary>
        /// <param name="itemObject"></param>
        /// <returns></returns>
        OlObjectClass GetClassType(ComObject itemObject)
        {
            int classType = 0;
            OlObjectClass classObject = OlObjectClass.olMail;

            try
            {
                // Reads the COM Class property. Zero, a negative value or an exception leaves the
                // olMail default, so an item whose class cannot be read is wrapped as a mail item.
                classType = itemObject.GetPropertyIntValue(itemObject.Instance, "Class");

                if (classType > 0)
                {
                    // A positive value is cast without checking that OlObjectClass defines it;
                    // such a value matches no case in ReadItems and the item is skipped.
                    classObject = (OlObjectClass)classType;
                }
            }
            catch
            {

            }
            return classObject;
        }
        #endregion
        #region CreateRestrictCriteria
        /// <summary>
        /// Create Restrict-Criteria
        /// </summary>
        /// <param name="defaultItemType">Default item type of the folder.</param>
        /// <returns>restrict criteria. String.Empty if there ist no appointment to restrict.</returns>
        private string CreateRestrictCriteria(OlItemType defaultItemType)
        {
            string restrictCriteria = String.Empty;
            List<string> datePropertyNames = null;
            OlObjectClass itemvalue = OlObjectClass.olMail;

            // The folder's default item type is mapped to an item class, so the same property
            // table as the per-item date check is used.
            itemvalue = MapFolderType2ClassType(defaultItemType);
            datePropertyNames = GetPreferredDateTimePropertyNames(itemvalue);
            if (datePropertyNames.Count > 0)
            {
                if (datePropertyNames.Count == 1)
                {
                    // A single property bounds both ends: a mail folder gives
                    // [ReceivedTime]>="start" AND [ReceivedTime]<="end".
                    datePropertyNames.Add(datePropertyNames[0]);
                }
                // Both limits are formatted with "g", the current culture's short date and short
                // time, so seconds are dropped from the filter: a limit at 10:15:42 is written as
                // 10:15.
                restrictCriteria = "[" + datePropertyNames[0] + "]>=\"" + this.SearchParameters.DateTimeLimitationStartValue.ToString("g")
                                 + "\" AND [" + datePropertyNames[1] + "]<=\"" + this.SearchParameters.DateTimeLimitationEndValue.ToString("g")
                                 + "\"";
            }
            return restrictCriteria;
        }

        /// <summary>
        /// Maps a folder's default item type to the class used for the date-property lookup. Both
        /// mobile types map to olMobile, and any type without a case falls back to olMail.
        /// </summary>
        OlObjectClass MapFolderType2ClassType(OlItemType defaultItemType)
        {
            OlObjectClass itemvalue = OlObjectClass.olMail;
            switch (defaultItemType)
            {
                case OlItemType.olMailItem:
                    itemvalue = OlObjectClass.olMail;
                    break;
                case OlItemType.olAppointmentItem:
                    itemvalue = OlObjectClass.olAppointment;
                    break;
                case OlItemType.olContactItem:
                    itemvalue = OlObjectClass.olContact;
                    break;
                case OlItemType.olDistributionListItem:
                    itemvalue = OlObjectClass.olDistributionList;
                    break;
                case OlItemType.olMobileItemSMS:
                case OlItemType.olMobileItemMMS:
                    itemvalue = OlObjectClass.olMobile;
                    break;
                case OlItemType.olNoteItem:
                    itemvalue = OlObjectClass.olNote;
                    break;
                case OlItemType.olJournalItem:
                    itemvalue = OlObjectClass.olJournal;
                    break;
                case OlItemType.olPostItem:
                    itemvalue = OlObjectClass.olPost;
                    break;
                case OlItemType.olTaskItem:
                    itemvalue = OlObjectClass.olTask;
                    break;
            }
            return itemvalue;
        }
        /// <summary>
        /// Returns the date properties for each class. One name means the same property bounds both
        /// ends, and two names give a start and an end property. A class not listed, such as
        /// olSharing, gets an empty list, which both callers treat as no date restriction.
        /// </summary>
        List<string> GetPreferredDateTimePropertyNames(OlObjectClass classType)
        {
            List<string> datePropertyNames = new List<string>();
            switch (classType)
            {
                case OlObjectClass.olMail:
                case OlObjectClass.olPost:
                    datePropertyNames.Add("ReceivedTime");
                    break;
                case OlObjectClass.olAppointment:
                    datePropertyNames.Add("Start");
                    datePropertyNames.Add("End");
                    break;
                case OlObjectClass.olContact:
                    datePropertyNames.Add("Birthday");
                    break;
                case OlObjectClass.olDistributionList:
                    datePropertyNames.Add("TaskStartDate");
                    datePropertyNames.Add("TaskDueDate");
                    break;
                case OlObjectClass.olMeetingRequest:
                case OlObjectClass.olMeetingCancellation:
                case OlObjectClass.olMeetingResponseNegative:
                case OlObjectClass.olMeetingResponsePositive:
                case OlObjectClass.olMeetingResponseTentative:
                case OlObjectClass.olMobile:
                case OlObjectClass.olMeetingForwardNotification:
                    datePropertyNames.Add("DeferredDeliveryTime");
                    break;
                case OlObjectClass.olTask:
                    datePropertyNames.Add("StartDate");
                    datePropertyNames.Add("DueDate");
                    break;
                case OlObjectClass.olDocument:
                case OlObjectClass.olJournal:
                case OlObjectClass.olNote:
                case OlObjectClass.olReport:
                case OlObjectClass.olRemote:
                case OlObjectClass.olTaskRequest:
                case OlObjectClass.olTaskRequestUpdate:
                case OlObjectClass.olTaskRequestAccept:
                case OlObjectClass.olTaskRequestDecline:
                case OlObjectClass.olStorageItem:
                    datePropertyNames.Add("LastModificationTime");
                    break;
            }
            return datePropertyNames;
        }
        /// <summary>
        /// Returns true for an empty pattern, so a missing pattern accepts every name, and false
        /// when matching throws, for example on malformed regex. A non-regex pattern is converted
        /// with WildcardToRegex first.
        /// </summary>
        bool FileNameCorrespondsToPattern(string fileName, string pattern, bool patternIsRegEx)
        {
            bool checkResult = false;
            Match match = null;
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            if (!String.IsNullOrEmpty(pattern))
            {
                try
                {
                    if (!patternIsRegEx)
                    {
                        pattern = WildcardToRegex(pattern);
                    }
                    // The match ignores case and is not anchored unless the pattern itself carries
                    // ^ and $.
                    match = Regex.Match(fileName, pattern, options);
                    checkResult = match.Success;
                }
                catch
                {
                }
            }
            else
            {
                checkResult = true;
            }
            return checkResult;
        }

        /// <summary>
        /// Converts * to .* and ? to .?, which means zero or one character, escapes regex
        /// metacharacters and lowercases the result without adding anchors. Example: Report?.PDF
        /// becomes report.?\.pdf. Null or empty input gives an empty string, which
        /// FileNameCorrespondsToPattern treats as match-all.
        /// </summary>
        string WildcardToRegex(string wildcard)
        {
            string pattern = String.Empty;

            if (!String.IsNullOrEmpty(wildcard))
            {
                StringBuilder sb = new StringBuilder();
                char[] parts = wildcard.ToCharArray();
                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts[i] == '*')
                    {
                        sb.Append(".*");
                    }
                    else if (parts[i] == '?')
                    {
                        sb.Append(".?");
                    }
                    else if ("+()^$.{}[]|\\".IndexOf(parts[i]) != -1)
                    {
                        sb.Append('\\').Append(parts[i]);
                    }
                    else
                    {
                        sb.Append(parts[i]);
                    }
                }
                pattern = sb.ToString().ToLower();//Gross-/Kleinschreibung spielt keine Rolle
            }
            return pattern;
        }

        /// <summary>
        /// Both limits are inclusive: with limits 0 and 1048576, a 1048576-byte attachment passes
        /// and a 1048577-byte one fails.
        /// </summary>
        bool IsGuiltyFileSize(long fileSize)
        {
            bool checkResult = false;

            if (fileSize >= this.SearchParameters.FilesizeLimitationStartValue &&
                fileSize <= this.SearchParameters.FilesizeLimitationEndValue)
            {
                checkResult = true;
            }
            return checkResult;
        }
        bool IsGuiltyDateTime(DateTime checkDateTimeValue)
        {
            bool checkResult = true;

            // Rejects only values strictly before the start or strictly after the end, so both
            // limits are inclusive. The test compares CompareTo against exactly -1 and 1, which is
            // what DateTime returns for earlier and later.
            if (checkDateTimeValue.CompareTo(this.SearchParameters.DateTimeLimitationStartValue) == (int)DateComparisonResult.Earlier ||
                checkDateTimeValue.CompareTo(this.SearchParameters.DateTimeLimitationEndValue) == (int)DateComparisonResult.Later)
            {
                checkResult = false;
            }
            return checkResult;
        }
        #endregion
#region private Procedures
        #region GetFolders
        /// <summary>
        /// Get all folders.
        /// </summary>
        /// <param name="parentObject">Parent object.</param>
        /// <returns>All folders of parent object.</returns>
        private ComObject GetFolders(ComObject parentObject)
        {
            ComObject foldersObject = null;

            if (parentObject != null)
            {
                try
                {
                    // Returns null for a null parent or when reading Folders throws, and
                    // ReadFolder then treats the folder as having no subfolders.
                    foldersObject = parentObject.GetComObjectProperty("Folders");
                }
                catch
                {
                }
            }
            return foldersObject;
        }
        #endregion
        #region Shared
        /// <summary>
        /// Open Shared Item
        /// </summary>
        /// <param name="nameSpace">namespace</param>
        /// <param name="fileName">File of shared item</param>
        /// <returns>MailItem</returns>
        private ComObject OpenSharedItem(ComObject nameSpace, string fileName)
        {
            ComObject mailItem = null;
            if (nameSpace != null)
            {
                try
                {
                    // Calls OpenSharedItem on the namespace COM object with the file name. A null
                    // namespace or any failure gives null.
                    mailItem = nameSpace.InvokeComObjectMethod("OpenSharedItem", fileName);
                }
                catch
                {
                }
            }
            return mailItem;
        }
        /// <summary>
        /// Remove shared item from memory. You don't need to save it (because search did not change it).
        /// </summary>
        /// <param name="mailItem">Mail item from OpenSharedItem()</param>
        private void CloseSharedItem(ComObject mailItem)
        {
            if (mailItem != null)
            {
                try
                {
                    // The item is closed with olDiscard so no changes are saved; the result is
                    // only assigned to the local parameter.
                    mailItem = mailItem.InvokeComObjectMethod("Close", OlInspectorClose.olDiscard);
                }
                catch
                {
                }
            }
        }
        #endregion
        #region RaiseEvents
        /// <summary>
        /// Raise event: ScanStarted
        /// </summary>
        /// <param name="folderItem">Instance of folder.</param>
        /// <param name="folderName">Folder name.</param>
        /// <param name="folderPath">Folder path.</param>
        /// <remarks>Raise event if subfolder is browsed.</remarks>
        internal void RaiseEventFolderScanStarted(object folderItem, string folderName, string folderPath)
        {
            FolderScanArgs args = null;

            // No event is raised for a null folder. The events are static and shared by every
            // instance, so sender is null and handlers get the folder only from the args.
            if (folderItem != null)
            {
                args = new FolderScanArgs();
                // Throws InvalidCastException if the object passed is not a MAPIFolder.
                args.FolderItem = (MAPIFolder)folderItem;
                args.FolderName = folderName;
                args.FolderPath = folderPath;
                //
                // Raise event: FolderScanStarted
                //
                EventHandler<FolderScanArgs> handler = FolderScanStarted;
                // The delegate was copied to a local first, so an unsubscribe on another thread
                // between the null test and the call cannot leave a null delegate to invoke.
                if (handler != null)
                {
                    handler(null, args);
                }
                args = null;
            }
        }
        /// <summary>
        /// Raise event: ItemScan
        /// </summary>
        /// <param name="item">Instance of item.</param>
        /// <param name="classType">Item type.</param>
        /// <param name="isStarted">False if complete.</param>
        /// <remarks>Raise ItemScanStarted to indicate if the process of extracting an Item has completed.</remarks>
        internal void RaiseEventItemScan(object item, CydeTro.OlObjectClass classType, bool isStarted)
        {
            ItemScanArgs args = null;

            // isStarted is true before an item's attachments are handled and false after the item
            // has been added to its folder. A null item raises nothing.
            if (item != null)
            {
                args = new ItemScanArgs();
                args.Item = item;
                args.ClassType = classType;
                args.IsStarted = isStarted;
                //
                // Raise event: ItemScanStarted
                //
                EventHandler<ItemScanArgs> handler = ItemScanStarted;
                if (handler != null)
                {
                    handler(null, args);
                }
                args = null;
            }
        }
        /// <summary>
        /// Raise event: AttachmentScan
        /// </summary>
        /// <param name="attachmentItem"></param>
        /// <param name="isExtracted">true if the attachment was saved to disk.</param>
        internal void RaiseEventAttachmentScan(Attachment attachmentItem, bool isExtracted)
        {
            AttachmentWasFoundArgs args = null;
            // isExtracted reports whether the file existed after SaveAsFile. With content search
            // on, the file is deleted once the handlers return.
            if (attachmentItem != null)
            {
                args = new AttachmentWasFoundArgs();
                args.Item = attachmentItem;
                args.IsExtracted = isExtracted;
                //
                // Raise event: AttachmentScanStarted
                //
                EventHandler<AttachmentWasFoundArgs> handler = AttachmentScanStarted;
                if (handler != null)
                {
                    handler(null, args);
                }
                args = null;
            }
        }
        #endregion
        #region GetExtractFilePath
        /// <summary>
        /// Build the full path of an attachment file inside the extract folder.
        /// </summary>
        /// <param name="basePath">Extract folder.</param>
        /// <param name="fileName">File name of the attachment.</param>
        /// <returns>Full path inside the extract folder. null if the name does not resolve to a file in that folder.</returns>
        private string GetExtractFilePath(string basePath, string fileName)
        {
            // The base is normalized and given exactly one trailing separator, so the prefix test
            // below cannot match a sibling such as C:\Temp2 for a base of C:\Temp.
            string baseFullPath = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Only the last segment of fileName is kept: ..\x\a.txt gives C:\Temp\a.txt for a base
            // of C:\Temp.
            string fullPath = Path.GetFullPath(Path.Combine(baseFullPath, Path.GetFileName(fileName)));
            // Rejects a result no longer than the base (a name of .. resolves to the parent), one
            // outside the base (compared ignoring case) or one with a separator after the base.
            // Null tells ReadItems not to save, and exceptions from the path calls reach
            // ReadItems' per-attachment catch.
            if (fullPath.Length <= baseFullPath.Length ||
                !fullPath.StartsWith(baseFullPath, StringComparison.OrdinalIgnoreCase) ||
                fullPath.IndexOfAny(new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }, baseFullPath.Length) != -1)
            {
                return null;
            }
            return fullPath;
        }
        #endregion
        #region DeleteFile
        /// <summary>
        /// Delete a file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        private void DeleteFile(string fileName)
        {
            try
            {
                // Missing files and any I/O error are ignored without notice.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
            catch
            {
            }
        }
        #endregion
        #region Destructor
        /// <summary>
        /// Destructor
        /// </summary>
        ~Common()
        {
            // The finalizer logs off the session, with errors swallowed inside Logoff, and drops
            // its references. It does not call Quit, so Outlook itself is not asked to exit here.
            Logoff();
            this.appInstance = null;
            this.SearchParameters = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
#endregion
#endregion
#endregion
	}//Common
}//CydeTro
