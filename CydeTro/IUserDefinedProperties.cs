/*
 * Collection of user-defined property definitions. Add creates one and Find looks one up by name.
 * Remove takes an int index, while the indexer takes an object key.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface IUserDefinedProperties 
    {
        /// <summary>
        /// DisplayFormat and Formula are marked Optional and typed object, so a caller may leave
        /// them out.
        /// </summary>
        IUserDefinedProperty Add(string Name, OlUserPropertyType Type, [System.Runtime.InteropServices.Optional] object DisplayFormat, [System.Runtime.InteropServices.Optional] object Formula);

        IApplication Application { get; }

        OlObjectClass Class { get; }

        int Count { get; }

        IUserDefinedProperty Find(string Name);

        object Parent { get; }

        void Refresh();

        void Remove(int Index);

        INameSpace Session { get; }

        IUserDefinedProperty this[object Index] { get; }

        System.Collections.IEnumerator GetEnumerator();
    }

}
