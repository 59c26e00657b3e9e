using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace MelteVan
{
    /// <summary>
    /// current file search configuration
    /// </summary>
    public class SearchConfiguration : ISearchConfiguration
    {
        #region Fields (15)

        /// <summary>
        /// Both size limits start at 0, with UseFilesizeLimitation off.
        /// </summary>
        private long propFilesizeLimitationStartValue = 0;
        private long propFilesizeLimitationEndtValue = 0;

        /// <summary>
        /// The path and pattern lists start null and are never created in this class, so callers
        /// must assign them before anything enumerates them.
        /// </summary>
        private List<string> propSearchPathList;
        private List<string> propExclusionPathList;
        private List<string> propLeaveOutFilePattern;

        /// <summary>
        /// All scope switches default to on: abortable, subfolders, file properties, archive
        /// content and attachments.
        /// </summary>
        private bool propAbortable = true;
        private bool propSearchInSubfolders = true;
        private bool propSearchInFileProperties = true;
        private bool propSearchInArchiveContent = true;
        private bool propSearchInAttachments = true;

        private string propFileSearchPattern = string.Empty;
        private bool propUseDateTimeLimitation = false;
        /// <summary>
        /// Evaluated once per instance at construction. Both limits are the local date at midnight,
        /// so an untouched range starts and ends on the same instant. A configuration created just
        /// before midnight keeps the earlier date.
        /// </summary>
        private DateTime propDateTimeLimitationStartValue = DateTime.Now.Date;
        private DateTime propDateTimeLimitationEndValue = DateTime.Now.Date;
        private bool propUseFilesizeLimitation = false;
        private Dictionary<int, IContentSearchConfiguration> propContentSearchConfigurations;
        /// <summary>
        /// Content search is off by default even though ContentSearchConfigurations is always
        /// created.
        /// </summary>
        private bool propSearchContent = false;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchConfiguration" /> class.
        /// </summary>
        public SearchConfiguration()
        {
            // The dictionary is created here so a new configuration never returns null. The setter
            // can still replace it with null.
            propContentSearchConfigurations = new Dictionary<int, IContentSearchConfiguration>();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="SearchConfiguration" /> class.
        /// </summary>
        ~SearchConfiguration()
        {
            // The dictionary is only let go, not cleared: the getter and setter share it with other
            // objects, which may still use it.
            if (propContentSearchConfigurations != null)
            {
                propContentSearchConfigurations = null;
            }
        }

        #endregion Constructors

        #region Properties (14)

        /// <summary>
        /// Gets or sets the abortable.
        /// </summary>
        /// <value>
        public bool Abortable
        {
            get { return propAbortable; }
            set { propAbortable = value; }
        }

        /// <summary>
        /// Gets or sets the search path list.
        /// </summary>
        /// <value>
        /// The search path list.
        /// </value>
        public List<string> SearchPathList
        {
            get { return propSearchPathList; }
            set { propSearchPathList = value; }
        }

        /// <summary>
        /// Gets or sets the exclusion path list.
        /// </summary>
        /// <value>
        /// The exclusion path list.
        /// </value>
        public List<string> ExclusionPathList
        {
            get { return propExclusionPathList; }
            set { propExclusionPathList = value; }
        }

        /// <summary>
        /// Gets or sets the file search pattern.
        /// </summary>
        /// <value>
        /// The file search pattern.
        /// </value>
        public string FileSearchPattern
        {
            get { return propFileSearchPattern; }
            set { propFileSearchPattern = value; }
        }

        /// <summary>
        /// Gets or sets the file patterns to leave out.
        /// </summary>
        /// <value>
        /// The file patterns to leave out.
        /// </value>
        public List<string> LeaveOutFilePattern
        {
            get { return propLeaveOutFilePattern; }
            set { propLeaveOutFilePattern = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use date time limitation].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use date time limitation]; otherwise, <c>false</c>.
        /// </value>
        public bool UseDateTimeLimitation
        {
            get { return propUseDateTimeLimitation; }
            set { propUseDateTimeLimitation = value; }
        }

        /// <summary>
        /// Gets or sets the date time limitation start value.
        /// </summary>
        /// <value>
        /// The date time limitation start value.
        /// </value>
        public DateTime DateTimeLimitationStartValue
        {
            get { return propDateTimeLimitationStartValue; }
            // Start and end dates are stored independently; this class does not order them.
            set { propDateTimeLimitationStartValue = value; }
        }

        /// <summary>
        /// Gets or sets the date time limitation end value.
        /// </summary>
        /// <value>
        /// The date time limitation end value.
        /// </value>
        public DateTime DateTimeLimitationEndValue
        {
            get { return propDateTimeLimitationEndValue; }
            set { propDateTimeLimitationEndValue = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use filesize limitation].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use filesize limitation]; otherwise, <c>false</c>.
        /// </value>
        public bool UseFilesizeLimitation
        {
            get { return propUseFilesizeLimitation; }
            set { propUseFilesizeLimitation = value; }
        }

        /// <summary>
        /// Gets or sets the filesize limitation start value.
        /// </summary>
        /// <value>
        /// The filesize limitation start value.
        /// </value>
        public long FilesizeLimitationStartValue
        {
            get { return propFilesizeLimitationStartValue; }
            // Stored as given. This class does not check that the start is below the end or that
            // the values are non-negative.
            set { propFilesizeLimitationStartValue = value; }
        }

        /// <summary>
        /// Gets or sets the filesize limitation end value.
        /// </summary>
        /// <value>
        /// The filesize limitation end value.
        /// </value>
        public long FilesizeLimitationEndValue
        {
            get { return propFilesizeLimitationEndtValue; }
            set { propFilesizeLimitationEndtValue = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search content].
        /// </summary>
        /// <value>
        /// <c>true</c> if [search content]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchContent
        {
            get { return propSearchContent; }
            set { propSearchContent = value; }
        }

        /// <summary>
        /// Gets or sets the content search configuration word container.
        /// </summary>
        /// <value>
        /// The content search configuration word container.
        /// </value>
        public Dictionary<int, IContentSearchConfiguration> ContentSearchConfigurations
        {
            get { return propContentSearchConfigurations; }
            // The reference is stored as given, so later changes made by the caller to that
            // dictionary are visible here.
            set { propContentSearchConfigurations = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search in subfolders].
        /// </summary>
        /// <value>
        /// <c>true</c> if [search in subfolders]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchInSubfolders
        {
            get { return propSearchInSubfolders; }
            set { propSearchInSubfolders = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search in file properties].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [search in file properties]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchInFileProperties
        {
            get { return propSearchInFileProperties; }
            set { propSearchInFileProperties = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search in archive content].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [search in archive content]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchInArchiveContent
        {
            get { return propSearchInArchiveContent; }
            set { propSearchInArchiveContent = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search in attachments].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [search in attachments]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchInAttachments
        {
            get { return propSearchInAttachments; }
            set { propSearchInAttachments = value; }
        }

        #endregion Properties
    }

    /// <summary>
    /// Content search configuration
    /// </summary>
    public class ContentSearchConfiguration : IContentSearchConfiguration
    {
        #region Fields (8)

        /// <summary>
        /// Content rules start inactive, case-insensitive, without exclusions and with
        /// SearchAllExpressions off. Excerpts are on by default.
        /// </summary>
        private bool propIsActive = false;
        private bool propUseCaseSensitivity = false;
        private bool propUseExclusionExpression = false;
        private bool propSearchAllExpressions = false;
        /// <summary>
        /// Classification defaults to an empty string, not null, until a caller assigns null.
        /// </summary>
        private string propClassification = string.Empty;
        private List<string> propSearchExpressionList;
        private List<string> propExclusionExpressionList;
        private bool propGetContentExcerpt = true;

        #endregion Fields

        #region Constructors (2)
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentSearchConfiguration" /> class.
        /// </summary>
        public ContentSearchConfiguration()
        {
            // Both expression lists start empty so callers can add to them directly. The setters
            // may still replace them with null.
            propSearchExpressionList = new List<string>();
            propExclusionExpressionList = new List<string>();
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="ContentSearchConfiguration" /> class.
        /// </summary>
        ~ContentSearchConfiguration()
        {
            // The finalizer only drops references; lists already handed out through the getters
            // stay usable.
            propSearchExpressionList = null;
            propExclusionExpressionList = null;
        }

        #endregion Constructors

        #region Properties (8)

        /// <summary>
        /// Gets or sets the content is active.
        /// </summary>
        /// <value>
        /// The content is active value.
        /// </value>
        public bool IsActive
        {
            get { return propIsActive; }
            set { propIsActive = value; }
        }

        /// <summary>
        /// Gets or sets the file classification.
        /// </summary>
        /// <value>
        /// The file classification.
        /// </value>
        public string Classification
        {
            get { return propClassification; }
            set { propClassification = value; }
        }

        /// <summary>
        /// Gets or sets the search expression list.
        /// </summary>
        /// <value>
        /// The search expression list.
        /// </value>
        public List<string> SearchExpressionList
        {
            get { return propSearchExpressionList; }
            set { propSearchExpressionList = value; }
        }

        /// <summary>
        /// Gets or sets the exclusion expression list.
        /// </summary>
        /// <value>
        /// The exclusion expression list.
        /// </value>
        public List<string> ExclusionExpressionList
        {
            get { return propExclusionExpressionList; }
            set { propExclusionExpressionList = value; }
        }

        /// <summary>
        /// Gets or sets the get content excerpt.
        /// </summary>
        /// <value>
        /// The get content excerpt.
        /// </value>
        public bool GetContentExcerpt
        {
            get { return propGetContentExcerpt; }
            set { propGetContentExcerpt = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use case sensitivity].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use case sensitivity]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCaseSensitivity
        {
            get { return propUseCaseSensitivity; }
            set { propUseCaseSensitivity = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use exclusion expression].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use exclusion expression]; otherwise, <c>false</c>.
        /// </value>
        public bool UseExclusionExpression
        {
            get { return propUseExclusionExpression; }
            set { propUseExclusionExpression = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [search all expressions].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [search all expressions]; otherwise, <c>false</c>.
        /// </value>
        public bool SearchAllExpressions
        {
            get { return propSearchAllExpressions; }
            set { propSearchAllExpressions = value; }
        }

        #endregion Properties
    }
}
