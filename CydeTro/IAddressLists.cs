/*
 * Declares a read-only collection of address lists with an object-keyed indexer. foreach works
 * over it through its GetEnumerator method, and the items come back as object.
 */
using System.Collections;

namespace CydeTro
{
    public interface IAddressLists
    {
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
        INameSpace Session
        {
            get;
        }
        IAddressList this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }
}
