/*
 * Declares a recurrence rule: its type, interval, weekday mask, day and month, start and end
 * times, pattern range, occurrence count and exceptions.
 */
using System;

namespace CydeTro
{
    public interface IRecurrencePattern

    {
        IApplication Application { get; }
        OlObjectClass Class { get; }
          /// <summary>
          /// These numeric fields are plain settable ints with no range enforced by the interface.
          /// </summary>
          int DayOfMonth { get; set; }
          OlDaysOfWeek DayOfWeekMask { get; set; }
          int Duration { get; set; }
          DateTime EndTime { get; set; }
      IExceptions Exceptions { get; }
      /// <summary>
      /// GetOccurrence maps a start date to a single appointment of the series.
      /// </summary>
      IAppointmentItem GetOccurrence(DateTime StartDate);
          int Instance { get; set; }
          int Interval { get; set; }
          int MonthOfYear { get; set; }
          bool NoEndDate { get; set; }
          int Occurrences { get; set; }
      object Parent { get; }
          DateTime PatternEndDate { get; set; }
          DateTime PatternStartDate { get; set; }
      OlRecurrenceType RecurrenceType { get; set; }
          bool Regenerate { get; set; }
        INameSpace Session { get; }
          DateTime StartTime { get; set; }
    }
}
