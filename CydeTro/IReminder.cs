/*
 * Declares a single reminder, with its caption, target item, visibility and dates, which can be
 * dismissed or snoozed.
 */
using System;
using System.Runtime.InteropServices;

namespace CydeTro
{
    public interface IReminder

    {
        IApplication Application { get; }
        string Caption { get; }
        OlObjectClass Class { get; }
        void Dismiss();
        bool IsVisible { get; }
        object Item { get; }
        DateTime NextReminderDate { get; }
        DateTime OriginalReminderDate { get; }
        object Parent { get; }
        INameSpace Session { get; }
      /// <summary>
      /// SnoozeTime is optional and untyped, so Snooze() with no argument compiles.
      /// </summary>
      void Snooze([Optional] object SnoozeTime);
    }
}
