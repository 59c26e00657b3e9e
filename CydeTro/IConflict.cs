/*
 * Declares a conflict and the collection of conflicts for an item. Items return this collection
 * from their Conflicts property. The collection can be walked by enumeration, by index, or by
 * cursor calls such as GetFirst and GetNext.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface IConflict
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        object Item { get; }
        string Name { get; }
        object Parent { get; }
        INameSpace Session { get; }
        OlObjectClass Type { get; }
    }

    public interface IConflicts
    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        /// <summary>
        /// The cursor methods take no position argument, so GetNext and GetPrevious depend on a
        /// position the implementing object keeps between calls.
        /// </summary>
        IConflict GetFirst();
        IConflict GetLast();
        IConflict GetNext();
        IConflict GetPrevious();
        object Parent { get; }
        INameSpace Session { get; }
        System.Collections.IEnumerator GetEnumerator();
        IConflict this[object Index] {get;}
    }

}
