/*
 * Declares the reminder collection, with count, untyped removal, object-indexed lookup and
 * enumeration.
 */
using System;
using System.Collections;

namespace CydeTro
{
    public interface IReminders

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
        int Count { get; }
      IEnumerator GetEnumerator();
      object Parent { get; }
      void Remove(object Index);
        INameSpace Session { get; }
        IReminder this[object Index] { get; }
    }
}
