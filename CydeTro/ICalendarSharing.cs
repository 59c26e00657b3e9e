/*
 * Declares settings for sharing a calendar: a date range, a detail level and several include or
 * restrict flags, all settable. ForwardAsICal turns them into an IMailItem in the chosen mail
 * format, and SaveAsICal writes the result to a path.
 */
using System;

namespace CydeTro
{
    public interface ICalendarSharing
    {
        IApplication Application
        {
            get;
        }
        OlCalendarDetail CalendarDetail
        {
            get;
            set;
        }
        OlObjectClass Class
        {
            get;
        }
        /// <summary>
        /// StartDate and EndDate are set separately, and nothing in the contract requires the start
        /// to come before the end.
        /// </summary>
        DateTime EndDate
        {
            get;
            set;
        }
        IMAPIFolder Folder
        {
            get;
        }
        IMailItem ForwardAsICal(OlCalendarMailFormat MailFormat);
        bool IncludeAttachments
        {
            get;
            set;
        }
        bool IncludePrivateDetails
        {
            get;
            set;
        }
        bool IncludeWholeCalendar
        {
            get;
            set;
        }
        object Parent
        {
            get;
        }
        bool RestrictToWorkingHours
        {
            get;
            set;
        }
        void SaveAsICal(string Path);
        INameSpace Session
        {
            get;
        }
        DateTime StartDate
        {
            get;
            set;
        }
    }
}
