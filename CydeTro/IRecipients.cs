/*
 * Declares the recipient list of an item, with add by name, remove by position, resolve-all and
 * indexed access.
 */
using System;
using System.Collections;

namespace CydeTro
{
    public interface IRecipients

    {
        IRecipient Add(string Name);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        object Parent { get; }
        /// <summary>
        /// Removal uses an int position, while lookup uses an object index.
        /// </summary>
        void Remove(int Index);
        bool ResolveAll();
        INameSpace Session { get; }
        IRecipient this[object Index] { get; }
      IEnumerator GetEnumerator();
    }
}
