/*
 * Declares C# interfaces that describe an object model of window collections, folders, item
 * collections, mail, meeting and journal items, address-book users, form descriptions, navigation
 * modules and rule conditions and actions, with no implementation and no state of its own. The
 * types refer to one another, so a caller can move from a collection to its elements, from an
 * element to its folder or session, and back up through the Application, Session and Parent
 * members that most of them carry. Collections expose an object-typed indexer, Count and a
 * non-generic GetEnumerator. Behaviour such as index bases, filter syntax and traversal order
 * belongs entirely to whatever class implements these interfaces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace CydeTro
{
    #region Outlook Application

    /// <summary>
    /// Collection of explorer windows. It supports foreach through the pattern-based GetEnumerator,
    /// and because that method returns the non-generic IEnumerator, each loop variable comes back
    /// as object and must be cast to IExplorer.
    /// </summary>
    public interface IExplorers
    {
        /// <summary>
        /// The index is typed object, so the interface itself does not say whether a position, a
        /// name or some other key is expected; an implementation decides what it accepts and what
        /// happens on an unknown key.
        /// </summary>
        IExplorer this[object Index] { get; }
        IApplication Application { get; }
        /// <summary>
        /// Unlike the [Optional] object parameters used elsewhere in this file, DisplayMode carries
        /// a real C# default, so a call that omits it passes olFolderDisplayNormal explicitly
        /// rather than leaving the choice to the implementation.
        /// </summary>
        IExplorer Add(object Folder, OlFolderDisplayMode DisplayMode = OlFolderDisplayMode.olFolderDisplayNormal);
        int Count { get; }
        OlObjectClass Class { get; }
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// Non-generic enumerator; Current is object, so no element type is checked at compile
        /// time.
        /// </summary>
        IEnumerator GetEnumerator();
    }
    #endregion

    #region Utility Stuff

    /// <summary>
    /// Language settings exposed through read-only members. Its Application is typed object rather
    /// than IApplication, so code that walks from here to the application must cast.
    /// </summary>
    public interface ILanguageSettings
    {
        object Application { get; }
        int Creator { get; }
        /// <summary>
        /// Written as a get_ method because C# cannot declare a named property that takes an
        /// argument. A caller passes the settings category and gets back an int language
        /// identifier.
        /// </summary>
        int get_LanguageID(MsoAppLanguageID Id);
        /// <summary>
        /// Same get_ accessor form as get_LanguageID, keyed by a language identifier and returning
        /// whether that language is preferred for editing.
        /// </summary>
        bool get_LanguagePreferredForEditing(MsoLanguageID lid);
        object Parent { get; }
    }
    #endregion

    #region AddressBook

    /// <summary>
    /// Directory user entry with identity fields, contact-style address fields and navigation to
    /// related entries such as the manager, direct reports, lists and group membership. Several
    /// text fields are settable, while Alias, ID and PrimarySmtpAddress are read-only, so writes
    /// only ever go through the settable members.
    /// </summary>
    public interface IExchangeUser
    {
        /// <summary>
        /// Address is settable, but PrimarySmtpAddress below is get-only, so changing this value
        /// does not give the caller a way to assign the primary address directly.
        /// </summary>
        string Address { get; set; }
        OlAddressEntryUserType AddressEntryUserType { get; }
        string Alias { get; }
        IApplication Application { get; }
        string AssistantName { get; set; }
        string BusinessTelephoneNumber { get; set; }
        string City { get; set; }
        OlObjectClass Class { get; }
        string Comments { get; set; }
        string CompanyName { get; set; }
        void Delete();
        string Department { get; set; }
        /// <summary>
        /// HWnd is an optional object, so callers may omit the window handle entirely; what is used
        /// in that case is up to the implementation.
        /// </summary>
        void Details([Optional] object HWnd);
        OlDisplayType DisplayType { get; }
        string FirstName { get; set; }
        IContactItem GetContact();
        IAddressEntries GetDirectReports();
        IExchangeDistributionList GetExchangeDistributionList();
        IExchangeUser GetExchangeUser();
        /// <summary>
        /// Two routes lead to the manager: this method returns an IExchangeUser, while the Manager
        /// property returns the more general IAddressEntry. Code that needs user-specific fields
        /// should take this route and avoid a cast.
        /// </summary>
        IExchangeUser GetExchangeUserManager();
        /// <summary>
        /// Returns free/busy data as a string starting at Start, where MinPerChar sets how many
        /// minutes each character of the result covers. For example, 30 minutes per character over
        /// one day gives 48 characters. CompleteFormat is optional.
        /// </summary>
        string GetFreeBusy(DateTime Start, int MinPerChar, [Optional] object CompleteFormat);
        IAddressEntries GetMemberOfList();
        /// <summary>
        /// Returns a stdole.StdPicture, the COM picture type from the stdole interop assembly, so
        /// callers need that assembly referenced to use the result.
        /// </summary>
        stdole.StdPicture GetPicture();
        string ID { get; }
        string JobTitle { get; set; }
        string LastName { get; set; }
        /// <summary>
        /// MAPIOBJECT is typed object and is settable here, unlike the get-only MAPIOBJECT on
        /// folders and items in this file.
        /// </summary>
        object MAPIOBJECT { get; set; }
        IAddressEntry Manager { get; }
        IAddressEntries Members { get; }
        string MobileTelephoneNumber { get; set; }
        string Name { get; set; }
        string OfficeLocation { get; set; }
        object Parent { get; }
        string PostalCode { get; set; }
        string PrimarySmtpAddress { get; }
        IPropertyAccessor PropertyAccessor { get; }
        INameSpace Session { get; }
        string StateOrProvince { get; set; }
        string StreetAddress { get; set; }
        string Type { get; set; }
        /// <summary>
        /// Both arguments are optional objects. Setters on this interface may only take effect once
        /// Update is called, depending on how the implementation stores changes.
        /// </summary>
        void Update([Optional] object MakePermanent, [Optional] object Refresh);
        void UpdateFreeBusy();
        string YomiCompanyName { get; set; }
        string YomiDepartment { get; set; }
        string YomiDisplayName { get; set; }
        string YomiFirstName { get; set; }
        string YomiLastName { get; set; }
    }
    #endregion

    #region Outlook

    #region Inspector

    /// <summary>
    /// Collection of item windows with the same indexer and non-generic enumeration shape as the
    /// explorer collection.
    /// </summary>
    public interface IInspectors
    {
        /// <summary>
        /// Takes the item as object, so any item type compiles here; which item kinds an inspector
        /// can actually show is up to the implementation.
        /// </summary>
        IInspector Add(object Item);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// Object-typed key as in IExplorers; the implementing class defines the accepted values.
        /// </summary>
        IInspector this[object Index] { get; }
        IEnumerator GetEnumerator();
    }
    #endregion

    #region Explorer
    /// <summary>
    /// Folder-browsing window. It combines window geometry (Left, Top, Width, Height, WindowState),
    /// the current folder and view, pane visibility, search and item selection.
    /// </summary>
    public interface IExplorer
    {
        IAccountSelector AccountSelector { get; }
        void Activate();
        object ActiveInlineResponse { get; }
        object ActiveInlineResponseWordEditor { get; }
        void AddToSelection(object Item);
        IApplication Application { get; }
        IAttachmentSelection AttachmentSelection { get; }
        string Caption { get; }
        OlObjectClass Class { get; }
        void ClearSearch();
        void ClearSelection();
        void Close();
        ICommandBars CommandBars { get; }
        /// <summary>
        /// CurrentFolder is settable, so assigning a folder here is a second way to change what the
        /// window shows besides SelectFolder and DeselectFolder.
        /// </summary>
        IMAPIFolder CurrentFolder { get; set; }
        object CurrentView { get; set; }
        void DeselectFolder(IMAPIFolder Folder);
        void Display();
        object HTMLDocument { get; }
        int Height { get; set; }
        bool IsFolderSelected(IMAPIFolder Folder);
        bool IsItemSelectableInView(object Item);
        /// <summary>
        /// Paired with ShowPane: IsPaneVisible reads the state and ShowPane(pane, true or false)
        /// sets it for the same OlPane value.
        /// </summary>
        bool IsPaneVisible(OlPane Pane);
        int Left { get; set; }
        INavigationPane NavigationPane { get; }
        IPanes Panes { get; }
        object Parent { get; }
        void RemoveFromSelection(object Item);
        /// <summary>
        /// Search takes a query string and a scope. ClearSearch has no arguments, so whatever
        /// search is active lives in the implementing window, not in the caller.
        /// </summary>
        void Search(string Query, OlSearchScope SearchScope);
        void SelectAllItems();
        void SelectFolder(IMAPIFolder Folder);
        ISelection Selection { get; }
        INameSpace Session { get; }
        void ShowPane(OlPane Pane, bool Visible);
        int Top { get; set; }
        object Views { get; }
        int Width { get; set; }
        OlWindowState WindowState { get; set; }
    }
    #endregion

    #region Folders

    /// <summary>
    /// Folder abstraction whose member list matches IMAPIFolder line for line. The two interfaces
    /// are unrelated types, though, so a value typed as one cannot be passed where the other is
    /// expected without an implementation that provides both.
    /// </summary>
    public interface IFolder
    {
        void AddToFavorites([Optional] object fNoUI, [Optional] object Name);
        void AddToPFFavorites();
        string AddressBookName { get; set; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        /// <summary>
        /// CopyTo takes and returns IMAPIFolder, not IFolder, so the copy comes back typed as the
        /// other folder interface.
        /// </summary>
        IMAPIFolder CopyTo(IMAPIFolder DestinationFolder);
        IView CurrentView { get; }
        bool CustomViewsOnly { get; set; }
        OlItemType DefaultItemType { get; }
        string DefaultMessageClass { get; }
        void Delete();
        string Description { get; set; }
        void Display();
        string EntryID { get; }
        string FolderPath { get; }
        /// <summary>
        /// Subfolders come through IFolders, whose elements are IMAPIFolder, so walking down the
        /// tree from an IFolder yields IMAPIFolder values.
        /// </summary>
        IFolders Folders { get; }
        string FullFolderPath { get; }
        ICalendarSharing GetCalendarExporter();
        stdole.StdPicture GetCustomIcon();
        IExplorer GetExplorer([Optional] object DisplayMode);
        IStorageItem GetStorage(string StorageIdentifier, OlStorageIdentifierType StorageIdentifierType);
        /// <summary>
        /// Both arguments are optional objects. Filter syntax and the columns or contents of the
        /// returned ITable are defined by the implementation.
        /// </summary>
        ITable GetTable([Optional] object Filter, [Optional] object TableContents);
        bool InAppFolderSyncObject { get; set; }
        bool IsSharePointFolder { get; }
        IItems Items { get; }
        object MAPIOBJECT { get; }
        void MoveTo(IMAPIFolder DestinationFolder);
        string Name { get; set; }
        object Parent { get; }
        IPropertyAccessor PropertyAccessor { get; }
        INameSpace Session { get; }
        void SetCustomIcon(stdole.StdPicture Picture);
        bool ShowAsOutlookAB { get; set; }
        OlShowItemCount ShowItemCount { get; set; }
        IStore Store { get; }
        string StoreID { get; }
        int UnReadItemCount { get; }
        IUserDefinedProperties UserDefinedProperties { get; }
        object UserPermissions { get; }
        IViews Views { get; }
        bool WebViewAllowNavigation { get; set; }
        bool WebViewOn { get; set; }
        string WebViewURL { get; set; }
    }

    /// <summary>
    /// Child-folder collection offering indexed access, foreach enumeration and cursor-style
    /// traversal. All of them hand back IMAPIFolder.
    /// </summary>
    public interface IFolders
    {
        /// <summary>
        /// Type is an optional object; omitting it leaves the kind of the new folder to the
        /// implementation.
        /// </summary>
        IMAPIFolder Add(string Name, [Optional] object Type);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        /// <summary>
        /// GetFirst, GetLast, GetNext and GetPrevious take no position argument, so the traversal
        /// position lives inside the collection object. GetNext therefore only makes sense after an
        /// earlier GetFirst or GetNext on the same instance.
        /// </summary>
        IMAPIFolder GetFirst();
        IMAPIFolder GetLast();
        IMAPIFolder GetNext();
        IMAPIFolder GetPrevious();
        object Parent { get; }
        object RawTable { get; }
        /// <summary>
        /// Remove takes an int position, while the indexer takes an object key, so removal is by
        /// position only.
        /// </summary>
        void Remove(int Index);
        INameSpace Session { get; }
        IMAPIFolder this[object Index] { get; }
        IEnumerator GetEnumerator();
    }
    #endregion

    #region Items

    /// <summary>
    /// Item collection with indexing, cursor traversal, search, restriction, sorting and column
    /// selection. Its elements are typed object, so callers must cast each one to the concrete item
    /// interface, such as IMailItem or IJournalItem.
    /// </summary>
    public interface IItems
    {
        object Add([Optional] object Type);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        /// <summary>
        /// Find starts a search with a filter string and FindNext continues it without taking the
        /// filter again, so the pending search is state held by this collection instance.
        /// </summary>
        object Find(string Filter);
        object FindNext();
        object GetFirst();
        object GetLast();
        object GetNext();
        object GetPrevious();
        /// <summary>
        /// IncludeRecurrences is a settable flag on the collection. Whether it affects Sort,
        /// Restrict or enumeration, and in what order it must be set relative to them, is decided
        /// by the implementation.
        /// </summary>
        bool IncludeRecurrences { get; set; }
        object Parent { get; }
        object RawTable { get; }
        void Remove(int Index);
        void ResetColumns();
        /// <summary>
        /// Restrict returns another IItems, so filters can be narrowed by calling Restrict again on
        /// the result.
        /// </summary>
        IItems Restrict(string Filter);
        INameSpace Session { get; }
        /// <summary>
        /// SetColumns and ResetColumns change collection-wide state. Columns passes the column
        /// names as a single string, not a list.
        /// </summary>
        void SetColumns(string Columns);
        void Sort(string Property, [Optional] object Descending);
        /// <summary>
        /// Elements are object; an index that does not exist is handled however the implementation
        /// chooses.
        /// </summary>
        object this[object Index] { get; }
        IEnumerator GetEnumerator();
    }
    #endregion

    #region ItemProperty

    /// <summary>
    /// Collection of an item's properties, where Add defines a new property by name and
    /// OlUserPropertyType.
    /// </summary>
    public interface IItemProperties
    {
        /// <summary>
        /// AddToFolderFields and DisplayFormat are optional objects that callers may omit.
        /// </summary>
        IItemProperty Add(string Name, OlUserPropertyType Type, [Optional] object AddToFolderFields, [Optional] object DisplayFormat);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        IEnumerator GetEnumerator();
        object Parent { get; }
        void Remove(int Index);
        INameSpace Session { get; }
        IItemProperty this[object Index] { get; }
    }

    /// <summary>
    /// Single property of an item. Name, Type and IsUserProperty are read-only, so a property's
    /// identity cannot be changed after creation, only its Value and formulas.
    /// </summary>
    public interface IItemProperty
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        void Delete();
        string Formula { get; set; }
        bool IsUserProperty { get; }
        string Name { get; }
        object Parent { get; }
        INameSpace Session { get; }
        OlUserPropertyType Type { get; }
        string ValidationFormula { get; set; }
        string ValidationText { get; set; }
        /// <summary>
        /// Value is typed object, so no check against Type happens at compile time; a mismatch
        /// surfaces only at run time in the implementation.
        /// </summary>
        object Value { get; set; }
    }
    #endregion

    #region FormDescription

    /// <summary>
    /// Form metadata record. Most text fields are settable, while MessageClass and ScriptText are
    /// read-only, and PublishForm writes the description to the registry named by OlFormRegistry.
    /// </summary>
    public interface IFormDescription
    {
        IApplication Application { get; }
        string Category { get; set; }
        string CategorySub { get; set; }
        OlObjectClass Class { get; }
        string Comment { get; set; }
        string ContactName { get; set; }
        string DisplayName { get; set; }
        bool Hidden { get; set; }
        string Icon { get; set; }
        bool Locked { get; set; }
        /// <summary>
        /// MessageClass is get-only here even though item interfaces such as IMailItem allow
        /// setting theirs.
        /// </summary>
        string MessageClass { get; }
        string MiniIcon { get; set; }
        string Name { get; set; }
        string Number { get; set; }
        bool OneOff { get; set; }
        object Parent { get; }
        string Password { get; set; }
        /// <summary>
        /// Folder is optional; the Registry value decides where the form is published.
        /// </summary>
        void PublishForm(OlFormRegistry Registry, [Optional] object Folder);
        string ScriptText { get; }
        INameSpace Session { get; }
        string Template { get; set; }
        bool UseWordMail { get; set; }
        string Version { get; set; }
    }
    #endregion

    #region Journal

    /// <summary>
    /// Journal entry: common item members (body, categories, attachments, recipients, save and
    /// move) plus a timed span given by Start, End and Duration and a StartTimer/StopTimer pair.
    /// </summary>
    public interface IJournalItem
    {
        IActions Actions { get; }
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoResolvedWinner { get; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        string Categories { get; set; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Close requires an OlInspectorClose value, so the caller must always state how unsaved
        /// changes are handled; there is no default.
        /// </summary>
        void Close(OlInspectorClose SaveMode);
        string Companies { get; set; }
        IConflicts Conflicts { get; }
        string ContactNames { get; set; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        object Copy();
        DateTime CreationTime { get; }
        void Delete();
        void Display([Optional] object Modal);
        bool DocPosted { get; set; }
        bool DocPrinted { get; set; }
        bool DocRouted { get; set; }
        bool DocSaved { get; set; }
        OlDownloadState DownloadState { get; }
        /// <summary>
        /// Duration is an int alongside Start and End. The interface does not tie the three
        /// together, so whether setting one updates the others is left to the implementation.
        /// </summary>
        int Duration { get; set; }
        DateTime End { get; set; }
        string EntryID { get; }
        IFormDescription FormDescription { get; }
        IConversation GetConversation();
        /// <summary>
        /// GetInspector is declared as a property despite its method-like name, so it is read
        /// without parentheses.
        /// </summary>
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
        IRecipients Recipients { get; }
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        bool Saved { get; }
        OlSensitivity Sensitivity { get; set; }
        INameSpace Session { get; }
        void ShowCategoriesDialog();
        int Size { get; }
        DateTime Start { get; set; }
        /// <summary>
        /// StartTimer and StopTimer take no arguments, so the running timer is state held by the
        /// journal item itself.
        /// </summary>
        void StartTimer();
        void StopTimer();
        string Subject { get; set; }
        string Type { get; set; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
    }
    #endregion

    #region Links

    /// <summary>
    /// Single link from an item to another object. Item is typed object, and Type reports the
    /// linked object's kind using the same OlObjectClass enum as Class.
    /// </summary>
    public interface ILink
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        object Item { get; }
        string Name { get; }
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// Type and Class share OlObjectClass, but Type describes the linked target while Class
        /// describes this link object.
        /// </summary>
        OlObjectClass Type { get; }
    }
    #endregion

    #region Links

    /// <summary>
    /// Link collection. Unlike IFolders and IItems, its Remove takes an object key rather than an
    /// int position.
    /// </summary>
    public interface ILinks
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// Takes the target as object and returns the ILink that wraps it.
        /// </summary>
        ILink Add(object Item);
        IEnumerator GetEnumerator();
        /// <summary>
        /// Object-typed key, so removal can use whatever kind of key the implementation's indexer
        /// accepts.
        /// </summary>
        void Remove(object Index);
        ILink this[object Index] { get; }
    }
    #endregion

    #region Modules

    /// <summary>
    /// Navigation module with a name, module type, navigation groups and settable Position and
    /// Visible. Its member list is identical to IJournalModule, but the two are separate types.
    /// </summary>
    public interface IMailModule
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string Name { get; }
        INavigationGroups NavigationGroups { get; }
        OlNavigationModuleType NavigationModuleType { get; }
        object Parent { get; }
        int Position { get; set; }
        INameSpace Session { get; }
        bool Visible { get; set; }
    }
    #endregion

    #region Modules

    /// <summary>
    /// Same shape as IMailModule; code that handles both must treat them separately or go through
    /// an implementation that exposes both.
    /// </summary>
    public interface IJournalModule
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        string Name { get; }
        INavigationGroups NavigationGroups { get; }
        OlNavigationModuleType NavigationModuleType { get; }
        object Parent { get; }
        int Position { get; set; }
        INameSpace Session { get; }
        bool Visible { get; set; }
    }
    #endregion

    #region MAPIFolder

    /// <summary>
    /// Folder interface that most other types in this file use when they refer to a folder, for
    /// example Explorer.CurrentFolder, item Move and IFolders elements. Its members mirror IFolder
    /// exactly.
    /// </summary>
    public interface IMAPIFolder
    {
        void AddToFavorites([Optional] object fNoUI, [Optional] object Name);
        void AddToPFFavorites();
        string AddressBookName { get; set; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        IMAPIFolder CopyTo(IMAPIFolder DestinationFolder);
        IView CurrentView { get; }
        bool CustomViewsOnly { get; set; }
        OlItemType DefaultItemType { get; }
        string DefaultMessageClass { get; }
        void Delete();
        string Description { get; set; }
        void Display();
        string EntryID { get; }
        string FolderPath { get; }
        IFolders Folders { get; }
        string FullFolderPath { get; }
        ICalendarSharing GetCalendarExporter();
        stdole.StdPicture GetCustomIcon();
        IExplorer GetExplorer([Optional] object DisplayMode);
        IStorageItem GetStorage(string StorageIdentifier, OlStorageIdentifierType StorageIdentifierType);
        ITable GetTable([Optional] object Filter, [Optional] object TableContents);
        bool InAppFolderSyncObject { get; set; }
        bool IsSharePointFolder { get; }
        IItems Items { get; }
        object MAPIOBJECT { get; }
        void MoveTo(IMAPIFolder DestinationFolder);
        string Name { get; set; }
        object Parent { get; }
        IPropertyAccessor PropertyAccessor { get; }
        INameSpace Session { get; }
        void SetCustomIcon(stdole.StdPicture Picture);
        bool ShowAsOutlookAB { get; set; }
        OlShowItemCount ShowItemCount { get; set; }
        IStore Store { get; }
        string StoreID { get; }
        int UnReadItemCount { get; }
        IUserDefinedProperties UserDefinedProperties { get; }
        object UserPermissions { get; }
        IViews Views { get; }
        bool WebViewAllowNavigation { get; set; }
        bool WebViewOn { get; set; }
        string WebViewURL { get; set; }
    }
    #endregion

    #region MailItem

    /// <summary>
    /// Mail message with addressing, body formats, flags and reminders, task marking, voting,
    /// permissions, receipt and send state, and reply and forward operations.
    /// </summary>
    public interface IMailItem
    {
        IActions Actions { get; }
        void AddBusinessCard(IContactItem contact);
        bool AlternateRecipientAllowed { get; set; }
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoForwarded { get; set; }
        bool AutoResolvedWinner { get; }
        /// <summary>
        /// To, CC and BCC are plain strings alongside the Recipients collection. How the two
        /// representations stay in step is up to the implementation.
        /// </summary>
        string BCC { get; set; }
        string BillingInformation { get; set; }
        string Body { get; set; }
        OlBodyFormat BodyFormat { get; set; }
        string CC { get; set; }
        string Categories { get; set; }
        OlObjectClass Class { get; }
        void ClearConversationIndex();
        void ClearTaskFlag();
        void Close(OlInspectorClose SaveMode);
        string Companies { get; set; }
        IConflicts Conflicts { get; }
        string ConversationID { get; }
        string ConversationIndex { get; }
        string ConversationTopic { get; }
        object Copy();
        DateTime CreationTime { get; }
        DateTime DeferredDeliveryTime { get; set; }
        void Delete();
        bool DeleteAfterSubmit { get; set; }
        void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        bool EnableSharedAttachments { get; set; }
        string EntryID { get; }
        DateTime ExpiryTime { get; set; }
        DateTime FlagDueBy { get; set; }
        OlFlagIcon FlagIcon { get; set; }
        string FlagRequest { get; set; }
        OlFlagStatus FlagStatus { get; set; }
        IFormDescription FormDescription { get; }
        /// <summary>
        /// Forward, Reply and ReplyAll each return a new IMailItem, so the response can be edited
        /// and sent through the same interface.
        /// </summary>
        IMailItem Forward();
        IConversation GetConversation();
        IInspector GetInspector { get; }
        string HTMLBody { get; set; }
        bool HasCoverSheet { get; set; }
        OlImportance Importance { get; set; }
        int InternetCodepage { get; set; }
        bool IsConflict { get; }
        bool IsIPFax { get; set; }
        bool IsMarkedAsTask { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
        ILinks Links { get; }
        object MAPIOBJECT { get; }
        void MarkAsTask(OlMarkInterval MarkInterval);
        OlRemoteStatus MarkForDownload { get; set; }
        string MessageClass { get; set; }
        string Mileage { get; set; }
        object Move(IMAPIFolder DestFldr);
        bool NoAging { get; set; }
        bool OriginatorDeliveryReportRequested { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        OlPermission Permission { get; set; }
        OlPermissionService PermissionService { get; set; }
        string PermissionTemplateGuid { get; set; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        /// <summary>
        /// RTFBody is typed object, while Body and HTMLBody are strings; the caller must know the
        /// concrete type the implementation returns.
        /// </summary>
        object RTFBody { get; set; }
        bool ReadReceiptRequested { get; set; }
        string ReceivedByEntryID { get; }
        string ReceivedByName { get; }
        string ReceivedOnBehalfOfEntryID { get; }
        string ReceivedOnBehalfOfName { get; }
        DateTime ReceivedTime { get; }
        bool RecipientReassignmentProhibited { get; set; }
        IRecipients Recipients { get; }
        bool ReminderOverrideDefault { get; set; }
        bool ReminderPlaySound { get; set; }
        bool ReminderSet { get; set; }
        string ReminderSoundFile { get; set; }
        DateTime ReminderTime { get; set; }
        OlRemoteStatus RemoteStatus { get; set; }
        IMailItem Reply();
        IMailItem ReplyAll();
        string ReplyRecipientNames { get; }
        IRecipients ReplyRecipients { get; }
        DateTime RetentionExpirationDate { get; }
        string RetentionPolicyName { get; }
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        IMAPIFolder SaveSentMessageFolder { get; set; }
        bool Saved { get; }
        /// <summary>
        /// Send returns nothing. The outcome is read afterwards through the get-only Sent and
        /// Submitted flags.
        /// </summary>
        void Send();
        IAccount SendUsingAccount { get; set; }
        IAddressEntry Sender { get; set; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
        OlSensitivity Sensitivity { get; set; }
        bool Sent { get; }
        DateTime SentOn { get; }
        string SentOnBehalfOfName { get; set; }
        INameSpace Session { get; }
        void ShowCategoriesDialog();
        int Size { get; }
        string Subject { get; set; }
        bool Submitted { get; }
        DateTime TaskCompletedDate { get; set; }
        DateTime TaskDueDate { get; set; }
        DateTime TaskStartDate { get; set; }
        string TaskSubject { get; set; }
        string To { get; set; }
        DateTime ToDoTaskOrdinal { get; set; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
        string VotingOptions { get; set; }
        string VotingResponse { get; set; }
    }
    #endregion

    #region MeetingItem

    /// <summary>
    /// Meeting message. It shares most members with IMailItem and adds a link to its appointment,
    /// the workspace URL and a latest-version flag.
    /// </summary>
    public interface IMeetingItem
    {
        IActions Actions { get; }
        IApplication Application { get; }
        IAttachments Attachments { get; }
        bool AutoForwarded { get; set; }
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
        DateTime DeferredDeliveryTime { get; set; }
        void Delete();
        bool DeleteAfterSubmit { get; set; }
        void Display([Optional] object Modal);
        OlDownloadState DownloadState { get; }
        string EntryID { get; }
        DateTime ExpiryTime { get; set; }
        DateTime FlagDueBy { get; set; }
        OlFlagIcon FlagIcon { get; set; }
        string FlagRequest { get; set; }
        OlFlagStatus FlagStatus { get; set; }
        IFormDescription FormDescription { get; }
        /// <summary>
        /// AddToCalendar is required. The caller passes true or false to say whether the associated
        /// appointment should be placed on the calendar as part of the call.
        /// </summary>
        IAppointmentItem GetAssociatedAppointment(bool AddToCalendar);
        IConversation GetConversation();
        IInspector GetInspector { get; }
        OlImportance Importance { get; set; }
        bool IsConflict { get; }
        bool IsLatestVersion { get; }
        IItemProperties ItemProperties { get; }
        DateTime LastModificationTime { get; }
        ILinks Links { get; }
        object MAPIOBJECT { get; }
        OlRemoteStatus MarkForDownload { get; set; }
        string MeetingWorkspaceURL { get; }
        string MessageClass { get; set; }
        string Mileage { get; set; }
        object Move(IMAPIFolder DestFldr);
        bool NoAging { get; set; }
        bool OriginatorDeliveryReportRequested { get; set; }
        int OutlookInternalVersion { get; }
        string OutlookVersion { get; }
        object Parent { get; }
        void PrintOut();
        IPropertyAccessor PropertyAccessor { get; }
        object RTFBody { get; set; }
        /// <summary>
        /// ReceivedTime is settable on this interface, whereas IMailItem declares it get-only.
        /// </summary>
        DateTime ReceivedTime { get; set; }
        IRecipients Recipients { get; }
        bool ReminderSet { get; set; }
        DateTime ReminderTime { get; set; }
        IRecipients ReplyRecipients { get; }
        DateTime RetentionExpirationDate { get; }
        string RetentionPolicyName { get; }
        void Save();
        void SaveAs(string Path, [Optional] object Type);
        IMAPIFolder SaveSentMessageFolder { get; set; }
        bool Saved { get; }
        void Send();
        IAccount SendUsingAccount { get; set; }
        string SenderEmailAddress { get; }
        string SenderEmailType { get; }
        string SenderName { get; }
        OlSensitivity Sensitivity { get; set; }
        bool Sent { get; }
        DateTime SentOn { get; }
        INameSpace Session { get; }
        void ShowCategoriesDialog();
        int Size { get; }
        string Subject { get; set; }
        bool Submitted { get; }
        bool UnRead { get; set; }
        IUserProperties UserProperties { get; }
    }
    #endregion

    #region RulePropertyCondition

    /// <summary>
    /// Rule condition keyed by form name. FormName is typed object, so its expected shape, single
    /// name or list, is defined by the implementation.
    /// </summary>
    public interface IFormNameRuleCondition
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        OlRuleConditionType ConditionType { get; }
        bool Enabled { get; set; }
        /// <summary>
        /// Setting FormName does not change Enabled; the two are independent settable members.
        /// </summary>
        object FormName { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
    #endregion

    #region RulePropertyCondition

    /// <summary>
    /// Rule condition on the RSS source, shaped like IFormNameRuleCondition with an object-typed
    /// FromRssFeed value.
    /// </summary>
    public interface IFromRssFeedRuleCondition
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        OlRuleConditionType ConditionType { get; }
        bool Enabled { get; set; }
        object FromRssFeed { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
    #endregion

    #region RulePropertyCondition

    /// <summary>
    /// Rule condition on importance. Unlike the other two conditions, its value is the strongly
    /// typed OlImportance enum instead of object.
    /// </summary>
    public interface IImportanceRuleCondition
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        OlRuleConditionType ConditionType { get; }
        bool Enabled { get; set; }
        OlImportance Importance { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
    #endregion

    #region Actions

    /// <summary>
    /// Rule action that flags matching items: FlagTo is the flag text and MarkInterval the due
    /// interval, with Enabled toggling the action.
    /// </summary>
    public interface IMarkAsTaskRuleAction
    {
        /// <summary>
        /// ActionType is get-only, so an action's kind is fixed by the implementation and only its
        /// settings can change.
        /// </summary>
        OlRuleActionType ActionType { get; }
        IApplication Application { get; }
        OlObjectClass Class { get; }
        bool Enabled { get; set; }
        string FlagTo { get; set; }
        OlMarkInterval MarkInterval { get; set; }
        object Parent { get; }
        INameSpace Session { get; }
    }
    #endregion
    #endregion

}
