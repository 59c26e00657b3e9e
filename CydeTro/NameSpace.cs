/*
 * Wraps a mail namespace COM object behind INameSpace, keeping cached values in fields and
 * forwarding actions through a ComObject wrapper. Assigning ComInstance hands this object to the
 * wrapper's TransferPropertyValues. After that, cached properties such as CurrentProfileName or
 * ExchangeMailboxServerName are read from fields, not from the COM side. Every member that reaches
 * the COM object first checks for a wrapper, and without one it does nothing or returns null.
 * Folder lookups wrap each returned object in a new MAPIFolder, and CurrentUser wraps its result
 * in a Recipient. Logon works only on an attached wrapper, and Logoff detaches and disposes it, so
 * later COM-forwarding calls become no-ops.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CydeTro {
  public class NameSpace: INameSpace {
    private bool offlineValue;
    private OlAutoDiscoverConnectionMode autoDiscoverConnectionMode;
    private OlExchangeConnectionMode exchangeConnectionModeValue;
    private object parentObject;
    private IApplication applicationInstance;
    private IFolders foldersInstance;
    /// <summary>
    /// Wrapper around the underlying COM namespace. It is null until one is attached, and null
    /// again after Logoff or finalization.
    /// </summary>
    private ComObject comInstance;
    /// <summary>
    /// The cached strings start as empty strings rather than null, so their getters return an empty
    /// string until a transfer or an internal setter assigns them.
    /// </summary>
    private string typeValue = String.Empty;
    private string autoDiscoverXmlValue = String.Empty;
    private string currentProfileName = String.Empty;
    private string exchangeMailboxServerNameValue = String.Empty;
    private string exchangeMailboxServerVersionValue = String.Empty;
    /// <summary>
    /// Only the folders collection is created here, as a local Folders instance; this constructor
    /// does not touch the COM wrapper.
    /// </summary>
    public NameSpace() {
      this.foldersInstance = new Folders();
    }
    /// <summary>
    /// Setting null disposes the current wrapper before clearing the field. Setting a wrapper
    /// stores it and then passes this object to TransferPropertyValues, so the cached fields
    /// reflect that wrapper as of the moment it was assigned.
    /// </summary>
    internal ComObject ComInstance {
      get {
        return this.comInstance;
      }
      set {
        if ((value == null) && (this.comInstance != null)) {
          this.comInstance.Dispose();
        }
        this.comInstance = value;
        if (this.comInstance != null) {
          this.comInstance.TransferPropertyValues(this);
        }
      }
    }
    public IAccounts Accounts {
      get {
        throw new System.NotImplementedException();
      }
    }
    /// <summary>
    /// The store argument is forwarded unchanged, and without a wrapper the call is silently
    /// ignored.
    /// </summary>
    public void AddStore(object Store) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("AddStore", Store);
      }
    }
    /// <summary>
    /// Both arguments travel in one array, store first, so the COM method receives them in that
    /// order.
    /// </summary>
    public void AddStoreEx(object Store, OlStoreType Type) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("AddStoreEx", new object[] {
          Store,
          Type});
      }
    }
    public IAddressLists AddressLists {
      get {
        throw new System.NotImplementedException();
      }
    }
    public IApplication Application {
      get {
        return this.applicationInstance;
      }
      internal set {
        this.applicationInstance = value;
      }
    }
    public OlAutoDiscoverConnectionMode AutoDiscoverConnectionMode {
      get {
        return this.autoDiscoverConnectionMode;
      }
      internal set {
        this.autoDiscoverConnectionMode = value;
      }
    }
    public string AutoDiscoverXml {
      get {
        return this.autoDiscoverXmlValue;
      }
      internal set {
        this.autoDiscoverXmlValue = value;
      }
    }
    public ICategories Categories {
      get {
        throw new System.NotImplementedException();
      }
    }
    public OlObjectClass Class {
      get {
        return OlObjectClass.olNamespace;
      }
    }
    /// <summary>
    /// Returns true only when both IDs are non-empty and equal under ordinal, case-sensitive
    /// comparison. For example, "00AB" and "00ab" give false, and null with null also gives false
    /// because the emptiness check runs first.
    /// </summary>
    public bool CompareEntryIDs(string FirstEntryID, string SecondEntryID) {
      bool returnValue = false;
      if ((!string.IsNullOrEmpty(FirstEntryID) && !string.IsNullOrEmpty(SecondEntryID))) {
        returnValue = FirstEntryID.Equals(SecondEntryID);
      }
      return returnValue;
    }
    public IContactCard CreateContactCard(IAddressEntry AddressEntry) {
      throw new System.NotImplementedException();
    }
    /// <summary>
    /// Builds a detached Recipient that holds only the name. No COM object is involved, so its
    /// Instance stays null.
    /// </summary>
    public IRecipient CreateRecipient(string recipientName) {
      IRecipient recipient = null;
      recipient = new Recipient(recipientName);
      return recipient;
    }
    public ISharingItem CreateSharingItem(object Context, [System.Runtime.InteropServices.Optional()] object Provider) {
      throw new System.NotImplementedException();
    }
    public string CurrentProfileName {
      get {
        return this.currentProfileName;
      }
      internal set {
        this.currentProfileName = value;
      }
    }
    /// <summary>
    /// Reads CurrentUser from the COM object on every access and returns a fresh Recipient each
    /// time. A missing wrapper, a null COM result or any exception all yield null, because
    /// exceptions are swallowed.
    /// </summary>
    public IRecipient CurrentUser {
      get {
        Recipient recipient = null;
        ComObject currentUserComObject = null;
        if ((this.comInstance != null)) {
          try {
            currentUserComObject = this.comInstance.GetComObjectProperty("CurrentUser", ((object)null));
            if ((currentUserComObject != null)) {
              // The Recipient is built without a name, and assigning ComInstance afterwards hands
              // it to TransferPropertyValues.
              recipient = new Recipient();
              recipient.ComInstance = currentUserComObject;
            }
          }catch {
          }
        }
        return recipient;
      }
    }
    public IStore DefaultStore {
      get {
        throw new System.NotImplementedException();
      }
    }
    /// <summary>
    /// ContactItem is passed as given, including Missing.Value when the caller omitted it.
    /// </summary>
    public void Dial([System.Runtime.InteropServices.Optional()] object ContactItem) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("Dial", ContactItem);
      }
    }
    public OlExchangeConnectionMode ExchangeConnectionMode {
      get {
        return this.exchangeConnectionModeValue;
      }
      internal set {
        this.exchangeConnectionModeValue = value;
      }
    }
    public string ExchangeMailboxServerName {
      get {
        return this.exchangeMailboxServerNameValue;
      }
      internal set {
        this.exchangeMailboxServerNameValue = value;
      }
    }
    public string ExchangeMailboxServerVersion {
      get {
        return this.exchangeMailboxServerVersionValue;
      }
      internal set {
        this.exchangeMailboxServerVersionValue = value;
      }
    }
    /// <summary>
    /// Returns the Folders instance made in the constructor, not a collection read from the COM
    /// object.
    /// </summary>
    public IFolders Folders {
      get {
        return this.foldersInstance;
      }
    }
    public IAddressEntry GetAddressEntryFromID(string ID) {
      throw new System.NotImplementedException();
    }
    /// <summary>
    /// Exceptions from the COM call are caught and surface only as a null result, so callers see
    /// the same null for a failure as for a null COM answer or a missing wrapper.
    /// </summary>
    public IMAPIFolder GetDefaultFolder(OlDefaultFolders folderType) {
      MAPIFolder mapiFolder = null;
      ComObject folderComObject = null;
      if ((this.comInstance != null)) {
        try {
          folderComObject = this.comInstance.InvokeComObjectMethod("GetDefaultFolder", ((object)folderType));
          if ((folderComObject != null)) {
            mapiFolder = new MAPIFolder();
            mapiFolder.ComInstance = folderComObject;
          }
        }catch {
        }
      }
      return mapiFolder;
    }
    /// <summary>
    /// The store ID joins the call only when the caller supplied one. A null or Missing.Value store
    /// produces a one-element argument array; otherwise the store is converted with ToString and
    /// sent second. For example, GetFolderFromID("F1") sends ["F1"], while GetFolderFromID("F1",
    /// "S9") sends ["F1", "S9"].
    /// </summary>
    public IMAPIFolder GetFolderFromID(string entryIDFolder, [System.Runtime.InteropServices.Optional()] object entryIDStore) {
      MAPIFolder mapiFolder = null;
      ComObject comObject = null;
      object[] paramsValue = null;
      if ((this.comInstance != null)) {
        try {
          if (((entryIDStore != null) 
                      && (entryIDStore != ((object)(Missing.Value))))) {
            paramsValue = new object[2];
            paramsValue[0] = entryIDFolder;
            paramsValue[1] = entryIDStore.ToString();
          }
          else {
            paramsValue = new object[1];
            paramsValue[0] = entryIDFolder;
          }
          comObject = this.comInstance.InvokeComObjectMethod("GetFolderFromID", paramsValue);
          if ((comObject != null)) {
            mapiFolder = new MAPIFolder();
            mapiFolder.ComInstance = comObject;
          }
        }catch {
        }
      }
      return mapiFolder;
    }
    public IAddressList GetGlobalAddressList() {
      throw new System.NotImplementedException();
    }
    /// <summary>
    /// Uses the same one-or-two argument rule as GetFolderFromID but has no try block, so COM
    /// errors propagate to the caller. The result is returned as received, without wrapping it in
    /// any item class.
    /// </summary>
    public object GetItemFromID(string entryIDItem, [System.Runtime.InteropServices.Optional()] object entryIDStore) {
      object comObject = null;
      object[] paramsValue = null;
      if ((this.comInstance != null)) {
        if (((entryIDStore != null) 
                    && (entryIDStore != ((object)(Missing.Value))))) {
          paramsValue = new object[2];
          paramsValue[0] = entryIDItem;
          paramsValue[1] = entryIDStore.ToString();
        }
        else {
          paramsValue = new object[1];
          paramsValue[0] = entryIDItem;
        }
        comObject = this.comInstance.InvokeComObjectMethod("GetItemFromID", paramsValue);
      }
      return comObject;
    }
    public IRecipient GetRecipientFromID(string EntryID) {
      throw new System.NotImplementedException();
    }
    public ISelectNamesDialog GetSelectNamesDialog() {
      throw new System.NotImplementedException();
    }
    /// <summary>
    /// A recipient reaches COM through its Instance, which is null for a Recipient without a
    /// wrapper, such as one from CreateRecipient. A null recipient falls back to this namespace's
    /// own default folder of the same type, and exceptions from the shared lookup are swallowed
    /// into a null result.
    /// </summary>
    public IMAPIFolder GetSharedDefaultFolder(IRecipient recipient, OlDefaultFolders folderType) {
      MAPIFolder mapiFolder = null;
      ComObject comObject = null;
      object[] parametersValue = null;
      if ((this.comInstance != null)) {
        if ((recipient != null)) {
          parametersValue = new object[] {
            recipient.Instance,
            folderType};
          if ((this.comInstance != null)) {
            try {
              comObject = this.comInstance.InvokeComObjectMethod("GetSharedDefaultFolder", parametersValue);
              if ((comObject != null)) {
                // The new MAPIFolder takes the returned folder as its ComInstance.
                mapiFolder = new MAPIFolder();
                mapiFolder.ComInstance = comObject;
              }
            }catch {
            }
          }
        }
        else {
          // The cast holds because GetDefaultFolder returns either null or a MAPIFolder.
          mapiFolder = ((MAPIFolder)(this.GetDefaultFolder(folderType)));
        }
      }
      return mapiFolder;
    }
    public IStore GetStoreFromID(string ID) {
      throw new System.NotImplementedException();
    }
    /// <summary>
    /// Calls InvokeMethod and then clears ComInstance, which disposes the wrapper. From then on,
    /// every COM-forwarding member here does nothing or returns null until a new wrapper is
    /// attached.
    /// </summary>
    public void Logoff() {
      if ((this.comInstance != null)) {
        this.comInstance.InvokeMethod("Logoff", ((object[])null));
        this.ComInstance = null;
      }
    }
    /// <summary>
    /// Always sends four arguments in the order profile, password, show-dialog, new-session. An
    /// omitted profile or password stays Missing.Value, while omitted flags become false; for
    /// example, Logon("Work") sends ["Work", Missing.Value, false, false]. Supplied values go
    /// through ToString or Convert.ToBoolean, so a flag that cannot convert throws before the COM
    /// call.
    /// </summary>
    public void Logon([System.Runtime.InteropServices.Optional()] object Profile, [System.Runtime.InteropServices.Optional()] object Password, [System.Runtime.InteropServices.Optional()] object ShowDialog, [System.Runtime.InteropServices.Optional()] object NewSession) {
      object[] paramList = new object[4];
      if ((this.comInstance != null)) {
        if (((Profile != null) && (Profile != ((object)(Missing.Value))))) {
          paramList[0] = Profile.ToString();
        }
        else {
          paramList[0] = Missing.Value;
        }
        if (((Password != null) && (Password != ((object)(Missing.Value))))) {
          paramList[1] = Password.ToString();
        }
        else {
          paramList[1] = Missing.Value;
        }
        if (((ShowDialog != null) && (ShowDialog != ((object)(Missing.Value))))) {
          paramList[2] = Convert.ToBoolean(ShowDialog);
        }
        else {
          paramList[2] = false;
        }
        if (((NewSession != null) && (NewSession != ((object)(Missing.Value))))) {
          paramList[3] = Convert.ToBoolean(NewSession);
        }
        else {
          paramList[3] = false;
        }
        this.comInstance.InvokeMethod("Logon", paramList);
      }
    }
    public object MAPIOBJECT {
      get {
        throw new System.NotImplementedException();
      }
    }
    public bool Offline {
      get {
        return this.offlineValue;
      }
      internal set {
        this.offlineValue = value;
      }
    }
    public IMAPIFolder OpenSharedFolder(string Path, [System.Runtime.InteropServices.Optional()] object Name, [System.Runtime.InteropServices.Optional()] object DownloadAttachments, [System.Runtime.InteropServices.Optional()] object UseTTL) {
      throw new System.NotImplementedException();
    }
    public object OpenSharedItem(string Path) {
      throw new System.NotImplementedException();
    }
    public object Parent {
      get {
        return this.parentObject;
      }
      internal set {
        this.parentObject = value;
      }
    }
    /// <summary>
    /// A null COM result and any caught exception both yield null, as does a missing wrapper.
    /// </summary>
    public IMAPIFolder PickFolder() {
      MAPIFolder mapiFolder = null;
      ComObject folderComObject = null;
      if ((this.comInstance != null)) {
        try {
          folderComObject = this.comInstance.InvokeComObjectMethod("PickFolder", ((object[])null));
          if ((folderComObject != null)) {
            mapiFolder = new MAPIFolder();
            mapiFolder.ComInstance = folderComObject;
          }
        }catch {
        }
      }
      return mapiFolder;
    }
    public void RefreshRemoteHeaders() {
      if (this.ComInstance != null) {
        // An empty argument array is sent rather than null.
        this.ComInstance.InvokeComObjectMethod("RefreshRemoteHeaders", new object[0]);
      }
    }
    public void RemoveStore(IMAPIFolder Folder) {
      if (this.ComInstance != null) {
        // The folder is passed as the managed IMAPIFolder object itself, not as its underlying COM
        // object.
        this.ComInstance.InvokeComObjectMethod("RemoveStore", ((object)Folder));
      }
    }
    public void SendAndReceive(bool showProgressDialog) {
      if (this.ComInstance != null) {
        this.ComInstance.InvokeComObjectMethod("SendAndReceive", ((object)showProgressDialog));
      }
    }
    /// <summary>
    /// Delegates to the application's Session, and is null until Application has been assigned.
    /// </summary>
    public INameSpace Session {
      get {
        INameSpace nameSpace = null;
        if ((this.Application != null)) {
          nameSpace = this.Application.Session;
        }
        return nameSpace;
      }
    }
    public IStores Stores {
      get {
        throw new System.NotImplementedException();
      }
    }
    public ISyncObjects SyncObjects {
      get {
        throw new System.NotImplementedException();
      }
    }
    public string Type {
      get {
        return this.typeValue;
      }
      internal set {
        this.typeValue = value;
      }
    }
    /// <summary>
    /// Runs on the finalizer thread. Clearing ComInstance through the property disposes any wrapper
    /// that is still attached.
    /// </summary>
    ~NameSpace() {
      this.foldersInstance = null;
      this.ComInstance = null;
    }
  }
}
