/*
 * Declares the editable collection of IAction objects. Add creates an entry, and Remove drops one
 * by int position, while the indexer takes an object key.
 */
using System.Collections;

namespace CydeTro
{
    public interface IActions
    {
        IAction Add();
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
        void Remove(int Index);
        INameSpace Session
        {
            get;
        }
        IAction this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }
}
