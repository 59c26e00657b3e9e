/*
 * Declares a page collection whose Add returns object and accepts an optional Name.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IPages

    {
      object Add([Optional] object Name);
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
      object Parent { get; }
        /// <summary>
        /// Remove takes an int, while the indexer takes object, so the two members do not share a
        /// key type.
        /// </summary>
        void Remove(int Index);
        INameSpace Session { get; }
        object this[object Index] { get; }

      IEnumerator GetEnumerator();
    }
}
