/*
 * Declares a conversation: a tree of items that can be walked from GetRootItems through
 * GetChildren and GetParent, or read as a table. It also has per-store settings that assign
 * categories, delete or move items.
 */
namespace CydeTro
{
    public interface IConversation
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        /// <summary>
        /// Each of the Always... settings is scoped to one IStore, so the same conversation can
        /// have different settings in different stores.
        /// </summary>
        void ClearAlwaysAssignCategories(IStore Store);
        string ConversationID { get; }
        string GetAlwaysAssignCategories(IStore Store);
        OlAlwaysDeleteConversation GetAlwaysDelete(IStore Store);
        IMAPIFolder GetAlwaysMoveToFolder(IStore Store);
        /// <summary>
        /// GetChildren and GetParent take the item as object, so callers can pass any item kind.
        /// </summary>
        ISimpleItems GetChildren(object Item);
        object GetParent(object Item);
        ISimpleItems GetRootItems();
        ITable GetTable();
        void MarkAsRead();
        void MarkAsUnread();
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// Categories is passed as one string, the same form that GetAlwaysAssignCategories
        /// returns.
        /// </summary>
        void SetAlwaysAssignCategories(string Categories, IStore Store);
        void SetAlwaysDelete(OlAlwaysDeleteConversation AlwaysDelete, IStore Store);
        void SetAlwaysMoveToFolder(IMAPIFolder MoveToFolder, IStore Store);
        /// <summary>
        /// The Stop... calls undo SetAlwaysDelete and SetAlwaysMoveToFolder, and
        /// ClearAlwaysAssignCategories undoes SetAlwaysAssignCategories.
        /// </summary>
        void StopAlwaysDelete(IStore Store);
        void StopAlwaysMoveToFolder(IStore Store);
    }
}
