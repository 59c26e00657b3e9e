/*
 * Declares an ordered list of sort fields that supports appending, inserting at a position,
 * removing one entry or clearing them all, and indexed access.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IOrderFields

    {
        IOrderField Add(string PropertyName, [Optional] object IsDescending);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        /// <summary>
        /// Index is required while IsDescending is optional, so a call names the property and the
        /// position and may omit the direction.
        /// </summary>
        IOrderField Insert(string PropertyName, object Index, [Optional] object IsDescending);
      object Parent { get; }
        void Remove(object Index);
        void RemoveAll();
        INameSpace Session { get; }
        IOrderField this[object Index] { get; }

      IEnumerator GetEnumerator();
    }
}
