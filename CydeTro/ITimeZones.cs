/*
 * Collection of time zones, enumerated through a non-generic IEnumerator and indexed by an object
 * key.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface ITimeZones 
    {
        IApplication Application { get; }

        OlObjectClass Class { get; }

        /// <summary>
        /// Takes and returns System.TimeZone rather than ITimeZone, so a variable typed ITimeZone
        /// cannot be passed here without a cast.
        /// </summary>
        DateTime ConvertTime(DateTime SourceDateTime, System.TimeZone SourceTimeZone, System.TimeZone DestinationTimeZone);

        int Count { get; }

        System.TimeZone CurrentTimeZone { get; }

        object Parent { get; }

        INameSpace Session { get; }

        System.TimeZone this[object Index] { get; }

        System.Collections.IEnumerator GetEnumerator();
    }
}
