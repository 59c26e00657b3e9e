/*
 * Holds the options for a file search as a mutable settings object behind ISearchParameters. These
 * cover name patterns, regular-expression patterns, excluded patterns, optional date and size
 * ranges, and flags for which places and kinds of content to search. Each property reads or writes
 * one backing field with no checks or side effects, so callers are responsible for keeping related
 * values consistent.
 */
using System;
using System.Collections.Generic;

namespace CydeTro
{
    public class SearchParameters : ISearchParameters
    {
        /// <summary>
        /// By default a search is abortable, goes into subfolders, and looks in file properties,
        /// archive content and attachments, but not in file contents.
        /// </summary>
        private bool propAbortable = true;
        private string propFileSearchPattern = string.Empty;
        private string propFileSearchPatternRegEx = string.Empty;
        /// <summary>
        /// The two exclusion lists start as null, not empty, so readers must check for null before
        /// enumerating. The getters hand back the stored List itself, so any change a caller makes
        /// to it is seen here.
        /// </summary>
        private List<string> propLeaveOutFilePattern;
        private List<string> propLeaveOutFilePatternRegEx;
        private bool propUseDateTimeLimitation = false;
        /// <summary>
        /// Both dates are read from the clock when an instance is built and cut to midnight, so a
        /// new object's range starts and ends at 00:00 of the current local day. Because the clock
        /// is read twice, the end can land one day after the start if construction straddles
        /// midnight.
        /// </summary>
        private DateTime propDateTimeLimitationStartValue = DateTime.Now.Date;
        private DateTime propDateTimeLimitationEndValue = DateTime.Now.Date;
        private bool propUseFilesizeLimitation = false;
        /// <summary>
        /// The size bounds default to 0 and 0. The setters accept any long, negatives included, and
        /// do not require the start to be at most the end.
        /// </summary>
        private long propFilesizeLimitationStartValue = 0;
        private long propFilesizeLimitationEndtValue = 0;
        private bool propSearchContent = false;
        private bool propSearchInSubfolders = true;
        private bool propSearchInFileProperties = true;
        private bool propSearchInArchiveContent = true;
        private bool propSearchInAttachments = true;

        public SearchParameters()
        {
        }

        ~SearchParameters()
        {
        }

        public bool Abortable
        {
            get { return this.propAbortable; }
            set
            {
                this.propAbortable = value;
            }
        }

        public string FileSearchPattern
        {
            get { return this.propFileSearchPattern; }
            set
            {
                this.propFileSearchPattern = value;
            }
        }

        public string FileSearchPatternRegEx
        {
            get { return this.propFileSearchPatternRegEx; }
            set
            {
                this.propFileSearchPatternRegEx = value;
            }
        }

        public List<string> LeaveOutFilePattern
        {
            get { return this.propLeaveOutFilePattern; }
            set
            {
                this.propLeaveOutFilePattern = value;
            }
        }

        public List<string> LeaveOutFilePatternRegEx
        {
            get { return this.propLeaveOutFilePatternRegEx; }
            set
            {
                this.propLeaveOutFilePatternRegEx = value;
            }
        }

        /// <summary>
        /// Toggling this flag leaves the stored start and end values as they are, so turning it off
        /// and on again brings back the previous range.
        /// </summary>
        public bool UseDateTimeLimitation
        {
            get { return this.propUseDateTimeLimitation; }
            set
            {
                this.propUseDateTimeLimitation = value;
            }
        }

        public DateTime DateTimeLimitationStartValue
        {
            get { return this.propDateTimeLimitationStartValue; }
            set
            {
                this.propDateTimeLimitationStartValue = value;
            }
        }

        public DateTime DateTimeLimitationEndValue
        {
            get { return this.propDateTimeLimitationEndValue; }
            set
            {
                this.propDateTimeLimitationEndValue = value;
            }
        }

        public bool UseFilesizeLimitation
        {
            get { return this.propUseFilesizeLimitation; }
            set
            {
                this.propUseFilesizeLimitation = value;
            }
        }

        public long FilesizeLimitationStartValue
        {
            get { return this.propFilesizeLimitationStartValue; }
            set
            {
                this.propFilesizeLimitationStartValue = value;
            }
        }

        public long FilesizeLimitationEndValue
        {
            // Reads the field spelled propFilesizeLimitationEndtValue, which is the backing store
            // for FilesizeLimitationEndValue.
            get { return this.propFilesizeLimitationEndtValue; }
            set
            {
                this.propFilesizeLimitationEndtValue = value;
            }
        }

        public bool SearchContent
        {
            get { return this.propSearchContent; }
            set
            {
                this.propSearchContent = value;
            }
        }

        public bool SearchInSubfolders
        {
            get { return this.propSearchInSubfolders; }
            set
            {
                this.propSearchInSubfolders = value;
            }
        }

        public bool SearchInFileProperties
        {
            get { return this.propSearchInFileProperties; }
            set
            {
                this.propSearchInFileProperties = value;
            }
        }

        public bool SearchInArchiveContent
        {
            get { return this.propSearchInArchiveContent; }
            set
            {
                this.propSearchInArchiveContent = value;
            }
        }

        public bool SearchInAttachments
        {
            get { return this.propSearchInAttachments; }
            set
            {
                this.propSearchInAttachments = value;
            }
        }
    }
}
