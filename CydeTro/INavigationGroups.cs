/*
 * Declares the set of navigation groups, where groups are created by display name, deleted, or
 * fetched by group type.
 */
using System.Collections;

namespace CydeTro
{
    public interface INavigationGroups

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        INavigationGroup Create(string GroupDisplayName);
        void Delete(INavigationGroup Group);
        INavigationGroup GetDefaultNavigationGroup(OlGroupType DefaultFolderGroup);
        object Parent { get; }
        INameSpace Session { get; }
        /// <summary>
        /// The indexer takes object, so the interface does not fix which key types are valid; that
        /// is left to the implementing class.
        /// </summary>
        INavigationGroup this[object Index] { get; }
      IEnumerator GetEnumerator();
    }
}
