/*
 * Collection of user properties shaped like the user-defined property collection. The difference
 * is that Add's optional arguments are AddToFolderFields and DisplayFormat.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface IUserProperties 
    {
        IUserProperty Add(string Name, OlUserPropertyType Type, [System.Runtime.InteropServices.Optional] object AddToFolderFields, [System.Runtime.InteropServices.Optional] object DisplayFormat);

        IApplication Application { get; }

        OlObjectClass Class { get; }

        int Count { get; }

        /// <summary>
        /// Custom is optional and typed object; Name alone is enough for a lookup.
        /// </summary>
        IUserProperty Find(string Name, [System.Runtime.InteropServices.Optional] object Custom);

        object Parent { get; }

        void Remove(int Index);

        INameSpace Session { get; }

        IUserProperty this[object Index] { get; }

        System.Collections.IEnumerator GetEnumerator();
    }

}
