/*
 * Columns of a view. Add takes a property name, and Insert places a column at a position.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface IViewFields 
    {
        IViewField Add(string PropertyName);

        IApplication Application { get; }

        OlObjectClass Class { get; }

        int Count { get; }

        /// <summary>
        /// Index is typed object, as are the keys of Remove and the indexer.
        /// </summary>
        IViewField Insert(string PropertyName, object Index);

        object Parent { get; }

        void Remove(object Index);

        INameSpace Session { get; }

        IViewField this[object Index] { get; }

        System.Collections.IEnumerator GetEnumerator();
    }

}
