/*
 * Declares the editable attachment collection of an item.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IAttachments
    {
        /// <summary>
        /// Only Source is required, and because it is typed object the contract does not fix its
        /// kind. Type, Position and DisplayName are optional. Remove takes an int position, while
        /// the indexer takes an object key.
        /// </summary>
        IAttachment Add(object Source, [Optional] object Type, [Optional] object Position, [Optional] object DisplayName);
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
        IAttachment this[object Index]
        {
            get;
        }
        IEnumerator GetEnumerator();
    }

}
