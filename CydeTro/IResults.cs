/*
 * Declares a sortable result set. It supports cursor-style navigation through GetFirst, GetLast,
 * GetNext and GetPrevious, indexed access, column selection and enumeration.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IResults

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
        OlItemType DefaultItemType { get; set; }
      /// <summary>
      /// The navigation methods return object, so callers cast each result to the item type they
      /// expect.
      /// </summary>
      object GetFirst();
      object GetLast();
      object GetNext();
      object GetPrevious();
        object Parent { get; }
        object RawTable { get; }
      void ResetColumns();
        INameSpace Session { get; }
        /// <summary>
        /// SetColumns takes all columns as one string; ResetColumns undoes the selection.
        /// </summary>
        void SetColumns(string Columns);
        void Sort(string Property, [Optional] object Descending);
      object this[object Index] { get; }
      IEnumerator GetEnumerator();
    }
}
