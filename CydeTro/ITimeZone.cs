/*
 * Read-only description of one time zone. The overall bias and the daylight and standard offsets
 * are ints, and each transition is a DateTime with its own designation string.
 */
using System;

namespace CydeTro
{
    public interface ITimeZone 
    {
        IApplication Application { get; }

        int Bias { get; }

        OlObjectClass Class { get; }

        int DaylightBias { get; }

        DateTime DaylightDate { get; }

        string DaylightDesignation { get; }

        string ID { get; }

        string Name { get; }

        object Parent { get; }

        INameSpace Session { get; }

        int StandardBias { get; }

        DateTime StandardDate { get; }

        string StandardDesignation { get; }
    }
}
