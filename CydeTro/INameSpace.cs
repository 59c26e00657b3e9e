/*
 * Declares the session-level entry point of the object model. It reaches accounts, stores,
 * folders, address lists, categories and recipients, and it resolves entry IDs into folders,
 * items, stores, address entries and recipients. It also declares logon and logoff, store
 * management and send/receive control. Most lookups return typed interfaces, but GetItemFromID and
 * OpenSharedItem return object, so callers must cast those results.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface INameSpace

    {
        IAccounts Accounts { get; }
        void AddStore(object Store);
        void AddStoreEx(object Store, OlStoreType Type);
        IAddressLists AddressLists { get; }
        IApplication Application { get; }
        OlAutoDiscoverConnectionMode AutoDiscoverConnectionMode { get; }
        string AutoDiscoverXml { get; }
          ICategories Categories { get; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Entry IDs are plain strings, so this method, rather than string equality, is what the
        /// interface offers for deciding whether two IDs refer to the same object.
        /// </summary>
        bool CompareEntryIDs(string FirstEntryID, string SecondEntryID);
        IContactCard CreateContactCard(IAddressEntry AddressEntry);
        IRecipient CreateRecipient(string RecipientName);
      ISharingItem CreateSharingItem(object Context, [Optional] object Provider);
        string CurrentProfileName { get; }
        IRecipient CurrentUser { get; }
        IStore DefaultStore { get; }
        void Dial([Optional] object ContactItem);
        OlExchangeConnectionMode ExchangeConnectionMode { get; }
        string ExchangeMailboxServerName { get; }
        string ExchangeMailboxServerVersion { get; }
        IFolders Folders { get; }
        IAddressEntry GetAddressEntryFromID(string ID);
        IMAPIFolder GetDefaultFolder(OlDefaultFolders FolderType);
        /// <summary>
        /// EntryIDStore is optional, so a caller can look a folder up by its own ID alone.
        /// </summary>
        IMAPIFolder GetFolderFromID(string EntryIDFolder, [Optional] object EntryIDStore);
        IAddressList GetGlobalAddressList();
      /// <summary>
      /// The result is untyped because an entry ID may name an item of any kind, and callers cast
      /// it to the item interface they expect.
      /// </summary>
      object GetItemFromID(string EntryIDItem, [Optional] object EntryIDStore);
        IRecipient GetRecipientFromID(string EntryID);
        ISelectNamesDialog GetSelectNamesDialog();
        IMAPIFolder GetSharedDefaultFolder(IRecipient Recipient, OlDefaultFolders FolderType);
        IStore GetStoreFromID(string ID);
        void Logoff();
      /// <summary>
      /// All four Logon parameters are [Optional] object, so Logon() with no arguments compiles.
      /// </summary>
      void Logon([Optional] object Profile, [Optional] object Password, [Optional] object ShowDialog, [Optional] object NewSession);
        object MAPIOBJECT { get; }
        bool Offline { get; }
        IMAPIFolder OpenSharedFolder(string Path, [Optional] object Name, [Optional] object DownloadAttachments, [Optional] object UseTTL);
        object OpenSharedItem(string Path);
        object Parent { get; }
        IMAPIFolder PickFolder();
        void RefreshRemoteHeaders();
        void RemoveStore(IMAPIFolder Folder);
      void SendAndReceive(bool showProgressDialog);
        /// <summary>
        /// The namespace exposes Session of its own type, matching the Session property on every
        /// other interface in this model.
        /// </summary>
        INameSpace Session { get; }
        IStores Stores { get; }
        ISyncObjects SyncObjects { get; }
        string Type { get; }
    }
}
