/*
 * Declares a collection of address entries that can be walked in two ways. One is foreach through
 * GetEnumerator; the other is the cursor-style calls GetFirst, GetNext, GetPrevious and GetLast.
 */
namespace CydeTro
{
    using System.Collections;
    using System.Runtime.InteropServices;
    public interface IAddressEntries
    {
        IAddressEntry Add(string Type, [Optional] object Name, [Optional] object Address);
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
        IAddressEntry GetFirst();
        IAddressEntry GetLast();
        /// <summary>
        /// GetNext and GetPrevious take no argument, so the position they step from has to be kept
        /// by the collection between calls.
        /// </summary>
        IAddressEntry GetNext();
        IAddressEntry GetPrevious();
        object Parent
        {
            get;
        }
        object RawTable
        {
            get;
        }
        INameSpace Session
        {
            get;
        }
        void Sort([Optional] object Property, [Optional] object Order);
        IAddressEntry this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }

}
