/*
 * Declares a read-only account collection. foreach works over it through its public GetEnumerator
 * method even though it does not implement IEnumerable, and the items come back typed as object.
 */
using System.Collections;

namespace CydeTro
{
    public interface IAccounts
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
        IAccount this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }
}
