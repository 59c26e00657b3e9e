/*
 * Collection of a folder's views. Add creates one of a given OlViewType, and Remove and the
 * indexer take an object key.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface IViews 
    {
        /// <summary>
        /// Leaving out SaveOption gives olViewSaveOptionThisFolderEveryone, the same default as
        /// IView.Copy.
        /// </summary>
        IView Add(string Name, OlViewType ViewType, OlViewSaveOption SaveOption = OlViewSaveOption.olViewSaveOptionThisFolderEveryone);

        IApplication Application { get; }

        OlObjectClass Class { get; }

        int Count { get; }

        System.Collections.IEnumerator GetEnumerator();
        object Parent { get; }

        void Remove(object Index);

        INameSpace Session { get; }

        IView this[object Index] { get; }
    }

}
