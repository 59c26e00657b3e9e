/*
 * Holds the options of a file search as a plain .NET interface with no COM attributes. It covers a
 * file pattern and its regular-expression form, lists of patterns to leave out, and date and size
 * ranges that are each paired with a Use flag. Further flags choose where to look.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public interface ISearchParameters
    {
        bool Abortable { get; set; }

        string FileSearchPattern { get; set; }
        string FileSearchPatternRegEx { get; set; }
        List<string> LeaveOutFilePattern { get; set; }
        List<string> LeaveOutFilePatternRegEx { get; set; }

        bool UseDateTimeLimitation { get; set; }
        DateTime DateTimeLimitationStartValue { get; set; }
        DateTime DateTimeLimitationEndValue { get; set; }

        bool UseFilesizeLimitation { get; set; }
        long FilesizeLimitationStartValue { get; set; }
        long FilesizeLimitationEndValue { get; set; }


        bool SearchContent { get; set; }
        bool SearchInSubfolders { get; set; }
        bool SearchInFileProperties { get; set; }
        bool SearchInArchiveContent { get; set; }


        bool SearchInAttachments { get; set; }
    }
}
