/*
 * Declares the editable category collection. Add needs a name and takes an optional color and
 * shortcut key, Remove and the indexer accept an object key, and foreach works through
 * GetEnumerator.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface ICategories
    {
        ICategory Add(string Name, [Optional] object Color, [Optional] object ShortcutKey);
        IApplication Application
        {
            get;
        }
        OlObjectClass Class
        {
            get;
        }
        int Count
        {
            get;
        }
        object Parent
        {
            get;
        }
        void Remove( object Index);
        INameSpace Session
        {
            get;
        }
        ICategory this[ object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }
}
