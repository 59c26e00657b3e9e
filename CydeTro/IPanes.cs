/*
 * Declares a read-only pane collection whose indexer returns untyped objects that callers must
 * cast.
 */
using System;
using System.Collections;

namespace CydeTro
{
    public interface IPanes

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
      object Parent { get; }
        INameSpace Session { get; }
        object this[object Index] { get; }

      IEnumerator GetEnumerator();
    }
}
