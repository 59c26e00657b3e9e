/*
 * Declares one table row whose values are reached through an object index, with helpers that
 * convert an indexed value to a string or between local time and UTC.
 */
using System;

namespace CydeTro
{
    public interface IRow

    {
        IApplication Application { get; }
      string BinaryToString(object Index);
        OlObjectClass Class { get; }
      object GetValues();
      DateTime LocalTimeToUTC(object Index);
        object Parent { get; }
        INameSpace Session { get; }
      DateTime UTCToLocalTime(object Index);
      /// <summary>
      /// The indexer and the helper methods take the same untyped index.
      /// </summary>
      object this[object Index] { get; }
    }
}
