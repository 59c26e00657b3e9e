/*
 * Declares the folder list of a navigation group, with methods that add a folder, wrapping it as a
 * navigation entry, and remove one, plus indexed lookup.
 */
using System.Collections;

namespace CydeTro
{
    public interface INavigationFolders

    {
        INavigationFolder Add(IMAPIFolder Folder);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        object Parent { get; }
      void Remove(INavigationFolder RemovableFolder);
        INameSpace Session { get; }
        INavigationFolder this[object Index] { get; }

      /// <summary>
      /// There is no IEnumerable here, but foreach still works through this GetEnumerator method;
      /// the elements arrive as object.
      /// </summary>
      IEnumerator GetEnumerator();
    }
}
