/*
 * Rebuilds the main form in another language while keeping what the user has set, and runs a
 * mail-folder search through MapiLibraryInstance whose results fill lvwResult. SetLanguage and
 * StartSearch both check the shared searchProcessIsActive flag, and StartSearch raises it while it
 * runs, so a language switch does nothing during a search. StartSearch copies the form's controls
 * into SearchConfiguration, mirrors them into MapiLibraryInstance.SearchParameters, logs on, reads
 * each selected folder, logs off and reports the counters kept in searchResultInfo. The *_Event
 * handlers add to those counters and add rows to lvwResult, either directly, through
 * SearchInContainerFile, or by handing items to MelteVan.Common for content search. DisplayStatus
 * and Application.DoEvents keep the status bar and window up to date while these calls run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WelneVex;
using DalnoZo;
using MelteVan;

namespace Trackhound
{
    /// <summary>
    /// Main class
    /// </summary>
    public partial class frmMain : Form
    {
        #region Methods
        #region Language Methods
        /// <summary>
        /// Set the passed language
        /// </summary>
        /// <param name="languageId">Language ID (EN or DE)</param>
        private void SetLanguage(string languageId)
        {            
            // configurationCounter numbers the captured content-search configurations from 1 while
            // they are collected, and is later reused as a zero-based loop index when they are put
            // back.
            int configurationCounter = 0;
            int selectedTabIndex = 0;
            int classificationSelectedIndex = 0;
            int splitMinimum = 0;
            int driveSelectedIndex = 0;
            int gridDateTimeSelectedIndex = 0;
            int gridFilesizeSelectedIndex = 0;

            bool germanMenuChecked = false;
            bool englishMenuChecked = false;
            bool topMostState = false;
            bool showFileSizeInKBytesState = false;
            bool saveConfigurationState = false;
            bool radioBtnFolderChecked = false;
            bool radioBtnAllFoldersChecked = false;
            bool radioBtnPathFavoriteChecked = false;
            bool checkBoxSubfolderState = false;
            bool checkBoxAttachmentState = false;
            bool checkBoxSearchInContentChecked = false;
            bool checkBoxExclusionExpressionsChecked = false;
            bool checkBoxAllExpressionsChecked = false;
            bool checkBoxCaseSensitiveChecked = false;
            bool checkBoxDateTimeLimitationState = false;
            bool checkBoxFilesizeLimitationState = false;
            bool checkBoxLeaveOutPatternChecked = false;

            string patternValue = string.Empty;
            string expressionsValue = string.Empty;
            string exclusionExpressionsValue = string.Empty;
            string classification = string.Empty;

            // Holds the pattern box's own suggestion collection, and that same collection object
            // is assigned to the rebuilt text box, so earlier patterns stay available as
            // suggestions.
            System.Windows.Forms.AutoCompleteStringCollection autocompleteItems = null;
            ContentSearchConfiguration searchConfig = null;

            ListView lvwPathFavoritesClone = null;
            ListView lvwFilepatternToLeaveOutClone = null;            
            ListView lvwHitsClone = null;

            Dictionary<int, IContentSearchConfiguration> contentSearchConfigurationList = null;

            CCBoxItem cmbClassificationItem = null;           
            
            // Runs only when no search is active; otherwise the call leaves the form exactly as it
            // is.
            if (!searchProcessIsActive)
            {                
                // The wait cursor is switched off again only at the end of this branch, after
                // every value has been restored.
                this.UseWaitCursor = true;

                // The language menu states are captured here and written back after the rebuild,
                // so each menu item gets its own state again.
                selectedLanguage = languageId;
                germanMenuChecked = mnuLanguageGerman.Checked;
                englishMenuChecked = mnuLanguageEnglish.Checked;
                topMostState = mnuTopMost.Checked;
                showFileSizeInKBytesState = mnuShowFileSizeInKBytes.Checked;
                saveConfigurationState = mnuSaveConfiguration.Checked;

                // Get configuration: "File"
                patternValue = txtPattern.Text;
                autocompleteItems = txtPattern.AutoCompleteCustomSource;

                // Get configuration: "Drives/Folders"
                radioBtnFolderChecked = optPathFolder.Checked;
                radioBtnAllFoldersChecked = optPathAllFolders.Checked;
                radioBtnPathFavoriteChecked = optPathFavorites.Checked;

                driveSelectedIndex = cmbPathFolder.SelectedIndex;
                if (driveSelectedIndex < 0)
                {
                    driveSelectedIndex = 0;
                }

                checkBoxSubfolderState = chkSearchInSubfolders.Checked;
                checkBoxAttachmentState = chkConsiderAttachments.Checked;
                checkBoxLeaveOutPatternChecked = chkLeaveOutPattern.Checked;

                checkBoxDateTimeLimitationState = chkLimitationDateTime.Checked;
                checkBoxFilesizeLimitationState = chkLimitationFilesize.Checked;

                // A negative index, meaning nothing is selected, is stored as 0, so the restored
                // combo box selects its first entry; the rebuilt list must then hold at least one
                // entry, because setting SelectedIndex to 0 on an empty list throws
                // ArgumentOutOfRangeException.
                gridDateTimeSelectedIndex = cmbLimitationDateTime.SelectedIndex;
                if (gridDateTimeSelectedIndex < 0)
                {
                    gridDateTimeSelectedIndex = 0;
                }

                gridFilesizeSelectedIndex = cmbLimitationFilesize.SelectedIndex;
                if (gridFilesizeSelectedIndex < 0)
                {
                    gridFilesizeSelectedIndex = 0;
                }

                // The favorites are cloned into a ListView that is not on the form, so the entries
                // outlive the disposal of the form's controls further down.
                lvwPathFavoritesClone = new ListView();
                this.lvwPathFavorites.CreateClone(ref lvwPathFavoritesClone);

                lvwFilepatternToLeaveOutClone = new ListView();
                this.lvwLeaveOutFilePattern.CreateClone(ref lvwFilepatternToLeaveOutClone);

                // Get configuration: "Content search"
                SaveLastContentSearchConfiguration();

                classification = cmbClassification.Text;
                classificationSelectedIndex = cmbClassification.SelectedIndex;

                // Only items whose Value is a ContentSearchConfiguration are kept, keyed 1, 2, 3
                // in combo order; any other item is not captured and does not come back after the
                // rebuild.
                contentSearchConfigurationList = new Dictionary<int, IContentSearchConfiguration>();
                foreach (DalnoZo.CCBoxItem item in cmbClassification.Items)
                {
                    searchConfig = item.Value as ContentSearchConfiguration;
                    if (searchConfig != null)
                    {
                        configurationCounter++;
                        contentSearchConfigurationList.Add(configurationCounter, searchConfig);
                    }
                }

                checkBoxSearchInContentChecked = chkSearchInContent.Checked;

                checkBoxExclusionExpressionsChecked = chkUseExclusionExpressions.Checked;
                checkBoxAllExpressionsChecked = chkSearchAllExpressions.Checked;
                checkBoxCaseSensitiveChecked = chkCaseSensitive.Checked;

                expressionsValue = txtSearchExpressions.Text;
                exclusionExpressionsValue = txtExclusionExpressions.Text;

                // Get configuration: "Scan result"
                if ((lvwResult.Items != null) && (lvwResult.Items.Count > 0))
                {                    
                    // The hit list is cloned only when it has rows; an empty result list is left
                    // as the rebuilt control creates it.
                    lvwHitsClone = new ListView();
                    this.lvwResult.CreateClone(ref lvwHitsClone);
                }

                // Get last form configuration
                selectedTabIndex = this.tabSearchOptions.SelectedIndex;
                // The selected tab and the panel minimum are read now so that the rebuilt form
                // opens on the same tab with the same split limit.
                splitMinimum = this.splitContainer.Panel1MinSize;

                // Position and size are copied here and set back right after InitializeComponent.
                Point loc = this.Location;
                Size size1 = new Size(this.Size.Width, this.Size.Height);

                // Re-draw controls
                ResourceManager.InitializeResources(this, languageId, false);

                // Removing all controls and rebuilding them with InitializeComponent is what
                // applies the new language resources; every value the user set must therefore be
                // captured above this line, or it is lost. What the rebuild drops is disposed
                // while its fonts are alive; on Mono the finalizer would lay it out later and fail.
                Control[] oldControls = new Control[this.Controls.Count];
                // The controls are copied to an array first, because Clear empties the collection
                // that the disposal loop would otherwise have to walk.
                this.Controls.CopyTo(oldControls, 0);
                this.Controls.Clear();
                Array.ForEach(oldControls, control => control.Dispose());
                // Disposes the designer's component container and whatever it holds before
                // InitializeComponent fills the form again.
                this.components.Dispose();
                // Mono's context menus are not in the components and do not dispose their drop-downs.
                this.txtAddLeaveOutPattern.Dispose();
                this.txtRenameFile.Dispose();
                // The closing handler is released here, so FormClosing has to be subscribed again
                // at the end of this method. The form's whole event list is kept: on Mono it also
                // holds the handler that ends the program when the main form closes.
                this.FormClosing -= frmMain_FormClosing;

                // From here every control field refers to a new control, and the values captured
                // above are written back into them one by one.
                InitializeComponent();

                this.Size = size1;
                this.Location = loc;

                // Initialize every control separately
                InitializeFormAppearance();

                // The documentation menu is enabled only when the user guide file for the chosen
                // language exists on disk.
                this.mnuDocumentation.Enabled = File.Exists(ResourceFunctions.GetUserGuideFilename(languageId));
                ResourceManager.SetToolTips(this);

                // Configuration: "File"                
                this.txtPattern.Text = patternValue;
                // The mode and source are set after the collection is assigned, so the rebuilt box
                // suggests and appends from the kept pattern history.
                this.txtPattern.AutoCompleteCustomSource = autocompleteItems;
                this.txtPattern.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.txtPattern.AutoCompleteSource = AutoCompleteSource.CustomSource;

                // Configuration: "Drives/Folders"
                this.optPathFolder.Checked = radioBtnFolderChecked;
                this.optPathAllFolders.Checked = radioBtnAllFoldersChecked;
                this.optPathFavorites.Checked = radioBtnPathFavoriteChecked;                

                // Each list is refilled by its Initialize method before its saved index or cloned
                // rows are applied; assigning an index first would point into an empty list.
                InitializeDriveList();
                InitializeFileSizeLimitationList();
                
                this.cmbLimitationFilesize.SelectedIndex = gridFilesizeSelectedIndex;

                InitializeDateTimeLimitationList();

                this.cmbLimitationDateTime.SelectedIndex = gridDateTimeSelectedIndex;
                
                InitializeLeaveOutFilePatternList();
                // The saved leave-out patterns are cloned back into the rebuilt ListView, which is
                // passed by ref, and the temporary list is dropped.
                lvwFilepatternToLeaveOutClone.CreateClone(ref this.lvwLeaveOutFilePattern);
                lvwFilepatternToLeaveOutClone = null;

                InitializePathFavoritesList();
                // Favorites are restored the same way; the Tag values they carry are the folder
                // references that StartSearch reads later.
                lvwPathFavoritesClone.CreateClone(ref this.lvwPathFavorites);
                lvwPathFavoritesClone = null;

                this.chkSearchInSubfolders.Checked = checkBoxSubfolderState;
                this.chkConsiderAttachments.Checked = checkBoxAttachmentState;
                this.chkLeaveOutPattern.Checked = checkBoxLeaveOutPatternChecked;
                this.chkLimitationDateTime.Checked = checkBoxDateTimeLimitationState;
                this.chkLimitationFilesize.Checked = checkBoxFilesizeLimitationState;

                // Configuration: "Content search"
                this.chkSearchInContent.Checked = checkBoxSearchInContentChecked;
                
                // Keys were assigned from 1, so the zero-based loop reads key configurationCounter
                // + 1; with three saved configurations it reads keys 1, 2 and 3 and adds them back
                // in their original order.
                if (contentSearchConfigurationList != null)
                {
                    for (configurationCounter = 0; configurationCounter < contentSearchConfigurationList.Count; configurationCounter++)
                    {
                        searchConfig = contentSearchConfigurationList[configurationCounter + 1] as ContentSearchConfiguration;
                        if (searchConfig != null)
                        {
                            cmbClassificationItem = new CCBoxItem(searchConfig.Classification, searchConfig);

                            // Here driveSelectedIndex holds the index returned by Items.Add, which
                            // is used to restore each item's checked state from IsActive.
                            driveSelectedIndex = this.cmbClassification.Items.Add(cmbClassificationItem);
                            this.cmbClassification.SetItemChecked(driveSelectedIndex, searchConfig.IsActive);

                            cmbClassificationItem = null;
                        }
                    }
                }

                // Text and index are set only after the items exist, so SelectedIndex points at
                // the same position as before the rebuild; a saved -1 clears the selection.
                this.cmbClassification.Text = classification;
                this.cmbClassification.SelectedIndex = classificationSelectedIndex;                

                this.chkUseExclusionExpressions.Checked = checkBoxExclusionExpressionsChecked;
                this.chkSearchAllExpressions.Checked = checkBoxAllExpressionsChecked;
                this.chkCaseSensitive.Checked = checkBoxCaseSensitiveChecked;

                this.txtExclusionExpressions.Text = exclusionExpressionsValue;
                this.txtSearchExpressions.Text = expressionsValue;

                // Configuration: "Scan result"
                if (lvwHitsClone != null)
                {
                    // The rebuilt result list is prepared by InitializeHitList before the saved
                    // rows are cloned into it.
                    this.InitializeHitList();
                    lvwHitsClone.CreateClone(ref this.lvwResult);
                    lvwHitsClone = null;
                }

                // Set back form configuration
                this.splitContainer.Panel1MinSize = splitMinimum;
                // The tab index is set after every list and box is filled, so switching tabs shows
                // restored content.
                this.tabSearchOptions.SelectedIndex = selectedTabIndex;

                this.mnuLanguageGerman.Checked = germanMenuChecked;
                this.mnuLanguageEnglish.Checked = englishMenuChecked;
                this.mnuTopMost.Checked = topMostState;
                this.mnuShowFileSizeInKBytes.Checked = showFileSizeInKBytesState;
                this.mnuSaveConfiguration.Checked = saveConfigurationState;

                // Re-attached because it was released before the rebuild; without this line,
                // closing the form would skip frmMain_FormClosing.
                this.FormClosing += frmMain_FormClosing;

                this.UseWaitCursor = false;
            }
        }
        #endregion Language Methods

        #region MAPI Methods
        /// <summary>
        /// Logon eMail account and init MapiLibraryInstance
        /// </summary>
        private bool Logon()
        {
            // Returns true only when the library holds an application object after Logon; every
            // other path, including a null MapiLibraryInstance, returns false.
            bool retval = false;
            bool showDialog = true;

            string status = string.Empty;
            // No credentials are kept here: Logon receives empty strings for profile and password,
            // with showDialog set to true.
            string profilename = string.Empty;
            string password = string.Empty;

            CydeTro.Application olApp = null;

            status = ResourceManager.GetString(Resources.Key.InformationConnectEMailClient, "Connecting eMail client...");
            // The connecting text is shown before the connection attempt, and DisplayStatus
            // repaints the status bar at once.
            this.DisplayStatus(status, ImageListitem.File);

            // The application object is taken from the Application property, and GetApplication is
            // asked only when that is null; if neither yields one, no logon is tried.
            if (this.MapiLibraryInstance != null)
            {
                olApp = this.MapiLibraryInstance.Application;
                if (olApp == null)
                {
                    olApp = this.MapiLibraryInstance.GetApplication();
                }

                if (olApp != null)
                {
                    this.MapiLibraryInstance.Logon(profilename, password, showDialog, CydeTro.ConnectType.Outlook);

                    // Success is judged by Application being set after Logon, not by any value
                    // returned from Logon.
                    if (this.MapiLibraryInstance.Application != null)
                    {
                        retval = true;
                    }
                }
            }

            // The status text shown at the start is cleared on every path, whether or not the
            // logon succeeded.
            this.DisplayStatus(string.Empty, ImageListitem.File);

            return retval;
        }
        #endregion MAPI methods

        #region Search Methods
        /// <summary>
        /// Start search process
        /// </summary>
        private void StartSearch()
        {
            // pathsAreDefaultFolders decides how each SearchPathList entry is read later: true
            // means the entry is the numeric key of a default folder, false means it is a folder
            // ID taken from a favorite.
            bool pathsAreDefaultFolders = false;

            int foundSearchConfigurationSequence = 0;

            long min = 0;
            long max = 0;

            string selectedPath = string.Empty;
            string resultMessage = string.Empty;
            string searchPattern = string.Empty;

            DateTime dateTimeLimitationStartValue = DateTime.Now;
            DateTime dateTimeLimitationEndValue = DateTime.Now;
            

            IContentSearchConfiguration foundSearchConfiguration = null;

            CydeTro.OlDefaultFolders toplevelFolder = CydeTro.OlDefaultFolders.ToplevelFolder;
            CydeTro.MAPIFolder selectedFolder = null;

            // The guarded block runs only when no other search is active; the flag is raised
            // first, so SetLanguage and a second StartSearch leave the form alone while this run
            // goes on.
            if (!searchProcessIsActive)
            {
                searchProcessIsActive = true;
                this.UseWaitCursor = true;

                // The start and abort buttons swap places, and DoEvents lets the window repaint
                // them before the long search begins.
                btnStart.Enabled = false;
                btnStart.Visible = false;

                btnAbortSearch.Enabled = true;
                btnAbortSearch.Visible = true;
                btnAbortSearch.Cursor = Cursors.Arrow;

                ActivateControls(false);
                System.Windows.Forms.Application.DoEvents();

                // The counters are zeroed here and raised only by the scan event handlers below;
                // the summary at the end reads them.
                searchResultInfo.NumberOfFoundElements = 0L;
                searchResultInfo.NumberOfFoundFiles = 0L;
                searchResultInfo.NumberOfHits = 0L;
                searchResultInfo.SearchAborted = false;

                // Initialize search settings

                // Trackhound
                SearchConfiguration.Abortable = true;                
                // File properties and archive content are always searched; only subfolders and
                // attachments follow the check boxes.
                SearchConfiguration.SearchInSubfolders = chkSearchInSubfolders.Checked;
                SearchConfiguration.SearchInFileProperties = true;
                SearchConfiguration.SearchInArchiveContent = true;
                SearchConfiguration.SearchInAttachments = chkConsiderAttachments.Checked;

                // Search pattern
                searchPattern = txtPattern.Text.Trim();
                // An empty or blank pattern falls back to defaultSearchPattern; otherwise it
                // passes through CleanFilePattern, and either result is used for the search and
                // added to the pattern history.
                if (string.IsNullOrEmpty(searchPattern))
                {
                    searchPattern = defaultSearchPattern;
                }
                else
                {
                    searchPattern = FileFunctions.CleanFilePattern(searchPattern);
                }

                SearchConfiguration.FileSearchPattern = searchPattern;
                this.AddSearchPatternToAutoCompleteCustomSource(searchPattern);

                // Leave out file pattern
                SearchConfiguration.LeaveOutFilePattern = null;
                // LeaveOutFilePattern stays null unless the check box is on; then only checked
                // items with non-blank text are collected.
                if (chkLeaveOutPattern.Checked)
                {
                    SearchConfiguration.LeaveOutFilePattern = new List<string>();

                    foreach (ListViewItem item in lvwLeaveOutFilePattern.Items)
                    {
                        if (item.Checked)
                        {
                            searchPattern = item.Text.Trim();
                            if (!string.IsNullOrEmpty(searchPattern))
                            {
                                SearchConfiguration.LeaveOutFilePattern.Add(searchPattern);
                            }
                        }
                    }

                    // If no pattern survived, the check box is cleared, while the empty list stays
                    // assigned rather than null.
                    if (SearchConfiguration.LeaveOutFilePattern.Count == 0)
                    {
                        chkLeaveOutPattern.Checked = false;
                    }
                }

                // Date/Time limitation
                if (cmbLimitationDateTime.SelectedIndex >= 0)
                {
                    SearchConfiguration.UseDateTimeLimitation = chkLimitationDateTime.Checked;

                    // The combo index is cast straight to CommonFunctions.DateTimePeriods, so the
                    // entries must keep the enum's order, with index 0 mapping to the enum value
                    // 0; with no selection the limitation is turned off regardless of the check
                    // box.
                    CommonFunctions.DateTimePeriods selectedPeriod = (CommonFunctions.DateTimePeriods)this.cmbLimitationDateTime.SelectedIndex;
                    CommonFunctions.GetDateTimePeriodValue(selectedPeriod, out dateTimeLimitationStartValue, out dateTimeLimitationEndValue);

                    SearchConfiguration.DateTimeLimitationStartValue = dateTimeLimitationStartValue;
                    SearchConfiguration.DateTimeLimitationEndValue = dateTimeLimitationEndValue;
                }
                else
                {
                    SearchConfiguration.UseDateTimeLimitation = false;
                }

                // Filesize limitation                
                SearchConfiguration.UseFilesizeLimitation = chkLimitationFilesize.Checked;                
                if (SearchConfiguration.UseFilesizeLimitation)
                {
                    FileSizeLimitation selectedLimit = FileSizeLimitation.IsEmpty;

                    // The index is cast directly to FileSizeLimitation, so list order and enum
                    // order must match; GetFileSizeLimitation then returns the min and max for
                    // that entry.
                    selectedLimit = (FileSizeLimitation)cmbLimitationFilesize.SelectedIndex;

                    this.GetFileSizeLimitation(selectedLimit, out min, out max);

                    SearchConfiguration.FilesizeLimitationStartValue = min;
                    SearchConfiguration.FilesizeLimitationEndValue = max;

                    // Choosing the IsEmpty entry clears the content-search check box, and because
                    // SearchContent is read from that box further down, content search is skipped
                    // for this run.
                    if (selectedLimit == FileSizeLimitation.IsEmpty)
                    {
                        this.chkSearchInContent.Checked = false;
                    }
                }
                              
                // File or directory content entries
                SearchConfiguration.SearchPathList = new List<string>();
                                
                // SearchPathList is new for each run, so no path carries over from an earlier
                // search. Favorites keep their folder reference in each item's Tag, and only
                // checked items with a non-empty Tag string are added.
                if (optPathFavorites.Checked)
                {
                    // Path favorites
                    foreach (ListViewItem item in lvwPathFavorites.Items)
                    {
                        if (item.Checked)
                        {
                            if (item.Tag != null)
                            {
                                selectedPath = item.Tag.ToString();
                            }

                            if (!string.IsNullOrEmpty(selectedPath))
                            {
                                SearchConfiguration.SearchPathList.Add(selectedPath);
                            }
                        }
                    }

                    // With no usable favorite the folder option is checked instead; because the
                    // folder branch below is tested afterwards, it takes over within this same
                    // call.
                    if (SearchConfiguration.SearchPathList.Count == 0)
                    {
                        this.optPathFolder.Checked = true;
                    }
                }

                if (optPathFolder.Checked)
                {
                    // Selected drive/folder entry
                    pathsAreDefaultFolders = true;

                    // With nothing selected the first drive/folder entry is used, which needs at
                    // least one entry in cmbPathFolder.
                    if (cmbPathFolder.SelectedItem == null)
                    {
                        cmbPathFolder.SelectedItem = cmbPathFolder.Items[0];
                    }

                    // Entries are KeyValuePair<int, string>; the int key is stored as text, for
                    // example key 6 becomes "6", and is parsed back into CydeTro.OlDefaultFolders
                    // when the folders are read.
                    KeyValuePair<int, string> item = (KeyValuePair<int, string>)cmbPathFolder.SelectedItem;
                    int folderKey = item.Key;

                    selectedPath = folderKey.ToString();

                    SearchConfiguration.SearchPathList.Add(selectedPath);
                }
                else if (this.optPathAllFolders.Checked)
                {
                    // All drive/folder entries
                    pathsAreDefaultFolders = true;

                    // Adds the key of every entry, so all listed default folders are searched in
                    // list order.
                    foreach (KeyValuePair<int, string> keyvaluePair in this.cmbPathFolder.Items)
                    {
                        selectedPath = keyvaluePair.Key.ToString();
                        SearchConfiguration.SearchPathList.Add(selectedPath);
                    }
                }

                // Content search
                SearchConfiguration.SearchContent = this.chkSearchInContent.Checked;
                // SearchContent is read only after the IsEmpty file-size rule above may have
                // cleared the check box.
                if (SearchConfiguration.SearchContent)
                {
                    // If classifications exist but none is checked, the one at
                    // lastClassificationSelectedIndex is checked, so content search has a
                    // configuration to use.
                    if ((this.cmbClassification.Items.Count > 0) && (this.cmbClassification.CheckedItems.Count == 0))
                    {
                        this.cmbClassification.SetItemChecked(lastClassificationSelectedIndex, true);
                    }

                    // Save last settings
                    SaveLastContentSearchConfiguration();

                    // The dictionary is refilled from scratch and keyed 1, 2, 3 in the order of
                    // the checked items; unchecked items are not passed to the search.
                    SearchConfiguration.ContentSearchConfigurations.Clear();

                    foreach (CCBoxItem item in this.cmbClassification.CheckedItems)
                    {
                        foundSearchConfiguration = item.Value as ContentSearchConfiguration;
                        if (foundSearchConfiguration != null)
                        {
                            foundSearchConfigurationSequence = foundSearchConfigurationSequence + 1;
                            SearchConfiguration.ContentSearchConfigurations.Add(foundSearchConfigurationSequence, foundSearchConfiguration);
                        }
                    }
                }

                // Execute search
                MelteVan.Common.SearchConfiguration = SearchConfiguration;
                                
                // MelteVan.Common now holds the same configuration object that the handlers'
                // content-search calls go through; the hit list is reset and lastItemEntryID is
                // cleared before any result of this run arrives.
                this.InitializeHitList();
                lastItemEntryID = string.Empty;

                // Without a library instance no folder is read, and the summary reports the zeroed
                // counters.
                if (MapiLibraryInstance != null)
                {
                    MapiLibraryInstance.ExtractPath = Common.AppTemporaryFolder;

                    // Assign search settings to MAPI-Library
                    MapiLibraryInstance.SearchParameters.Abortable = true;
                    // The library receives its own copy of each shared setting; subfolders are
                    // passed per call to ReadFolder, and the paths are walked in the loop below.
                    MapiLibraryInstance.SearchParameters.UseDateTimeLimitation = SearchConfiguration.UseDateTimeLimitation;
                    MapiLibraryInstance.SearchParameters.DateTimeLimitationStartValue = SearchConfiguration.DateTimeLimitationStartValue;
                    MapiLibraryInstance.SearchParameters.DateTimeLimitationEndValue = SearchConfiguration.DateTimeLimitationEndValue;
                    MapiLibraryInstance.SearchParameters.SearchContent = SearchConfiguration.SearchContent;
                    MapiLibraryInstance.SearchParameters.SearchInAttachments = SearchConfiguration.SearchInAttachments;
                    MapiLibraryInstance.SearchParameters.FileSearchPattern = SearchConfiguration.FileSearchPattern;
                    MapiLibraryInstance.SearchParameters.LeaveOutFilePattern = SearchConfiguration.LeaveOutFilePattern;
                    MapiLibraryInstance.SearchParameters.UseFilesizeLimitation = SearchConfiguration.UseFilesizeLimitation;
                    MapiLibraryInstance.SearchParameters.FilesizeLimitationStartValue = SearchConfiguration.FilesizeLimitationStartValue;
                    MapiLibraryInstance.SearchParameters.FilesizeLimitationEndValue = SearchConfiguration.FilesizeLimitationEndValue;

                    if (Logon())
                    {
                        // AbortSearch is reset after logon and checked after each path, so an
                        // abort ends the run once the folder being read returns.
                        MapiLibraryInstance.AbortSearch = false;

                        // Search drives/folders
                        foreach (string path in SearchConfiguration.SearchPathList)
                        {
                            if (!string.IsNullOrEmpty(path))
                            {
                                // Favorite entries are folder IDs. When itemIdSeparator occurs,
                                // the text is split on each character of the separator and the
                                // first two parts go to GetFolderFromID: "A" + separator + "B"
                                // gives GetFolderFromID("A", "B"). Otherwise the whole text is
                                // passed with Missing.Value, the COM way of leaving an optional
                                // argument out.
                                if (pathsAreDefaultFolders == false)
                                {
                                    if (path.IndexOf(itemIdSeparator) >= 0)
                                    {
                                        string[] pathsFolders = path.Split(itemIdSeparator.ToCharArray());
                                        selectedFolder = this.MapiLibraryInstance.GetFolderFromID(pathsFolders[0], pathsFolders[1]);
                                    }
                                    else
                                    {
                                        selectedFolder = this.MapiLibraryInstance.GetFolderFromID(path, System.Reflection.Missing.Value);
                                    }
                                }
                                else
                                {
                                    // Default-folder entries hold the enum's integer value as
                                    // text, so Int32.Parse turns them back into the folder to
                                    // open.
                                    toplevelFolder = (CydeTro.OlDefaultFolders)Int32.Parse(path);

                                    selectedFolder = this.MapiLibraryInstance.GetDefaultFolder(toplevelFolder);
                                }

                                // A folder that could not be resolved is skipped; ReadFolder
                                // receives it by ref, together with the SearchInSubfolders
                                // setting.
                                if (selectedFolder != null)
                                {
                                    this.MapiLibraryInstance.ReadFolder(ref selectedFolder, SearchConfiguration.SearchInSubfolders);
                                }
                            }

                            if (this.MapiLibraryInstance.AbortSearch == true)
                            {
                                break;
                            }
                        }

                        // Logoff runs only when Logon succeeded, and it also runs after an abort,
                        // because the loop is left with break.
                        this.MapiLibraryInstance.Logoff();
                    }

                    // The instance is dropped after every search, so a fresh MapiLibraryInstance
                    // has to be assigned before the next StartSearch, or that run reads no folder
                    // at all.
                    this.MapiLibraryInstance = null;
                }

                // The buttons and controls return to their idle state, undoing the changes made at
                // the start.
                btnAbortSearch.Enabled = false;
                btnAbortSearch.Visible = false;
                btnAbortSearch.Cursor = Cursors.Default;

                btnStart.Enabled = true;
                btnStart.Visible = true;

                ActivateControls(true);
                this.UseWaitCursor = false;

                this.DisplayStatus(string.Empty, ImageListitem.Folder);                
            }

            // Lowered after the guarded block, so the flag is already false when the summary
            // dialog appears.
            searchProcessIsActive = false;

            // Build result message
            if (searchResultInfo.SearchAborted == true)
            {
                // An aborted run puts its notice as the first line of the summary.
                resultMessage = ResourceManager.GetString(Resources.Key.MessageSearchAborted, "The search was canceled!") + newTextLine;
            }

            // With content search the summary lists scanned elements, scanned files and results on
            // three lines; without it, elements and files found on two. For example, a run without
            // content search that scanned 120 elements and found 7 files shows just those two
            // counts.
            resultMessage = resultMessage + ResourceManager.GetString(Resources.Key.MessageScannedElements, "Scanned elements:", searchResultInfo.NumberOfFoundElements.ToString()) + newTextLine;
            if (SearchConfiguration.SearchContent)
            {
                resultMessage = resultMessage + ResourceManager.GetString(Resources.Key.MessageScannedFiles, "Scanned files:", searchResultInfo.NumberOfFoundFiles.ToString()) + newTextLine;                
                resultMessage = resultMessage + ResourceManager.GetString(Resources.Key.MessageNumberOfSearchResults, "Number of search results:", searchResultInfo.NumberOfHits.ToString());
            }
            else
            {
                resultMessage = resultMessage + ResourceManager.GetString(Resources.Key.MessageNumberOfFilesFound, "Number of files found:", searchResultInfo.NumberOfFoundFiles.ToString());
            }

            // The dialog is modal, so StartSearch returns only after the user closes it.
            MessageBox.Show(resultMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Convert file size value  to string
        /// </summary>
        /// <param name="fileSizeValue">File size</param>
        /// <param name="showFileSizeInKBytes">Show file size value in KBytes</param>
        /// <returns></returns>
        private string ConvertFileSizeToString(long fileSizeValue, bool showFileSizeInKBytes)
        {
            // Produces the text for the size column: bytes as a plain integer string, or the value
            // from Common.ConvertFileSizeToKBytes followed by " KB". The double is formatted with
            // the current culture, so its decimal separator follows the user's settings.
            string retval = string.Empty;

            if (showFileSizeInKBytes)
            {
                double kbyteValue = Common.ConvertFileSizeToKBytes(fileSizeValue);

                retval = kbyteValue.ToString() + " KB";
            }
            else
            {
                retval = fileSizeValue.ToString();
            }

            return retval;
        }

        /// <summary>
        /// Disable/enable window controls
        /// </summary>
        /// <param name="enabled">Control enabled state</param>
        private void ActivateControls(bool enabled)
        {
            // Toggles only the three top menus and the two option panels; StartSearch handles the
            // start and abort buttons itself.
            mnuFile.Enabled = enabled;
            mnuOptions.Enabled = enabled;
            mnuInfos.Enabled = enabled;

            panSearchPath.Enabled = enabled;
            panSearchExpressions.Enabled = enabled;            
        }

        /// <summary>
        /// Display status text and image in status bar
        /// </summary>
        /// <param name="message">Message text</param>
        /// <param name="imageType">Image type</param>
        private void DisplayStatus(string message, ImageListitem imageType)
        {
            int imageIndex = 0;

            // Every call sets the text and repaints; an empty message also removes the image, so
            // DisplayStatus(string.Empty, ...) clears the status bar.
            this.StatusLabel.Text = message;

            if (!string.IsNullOrEmpty(message))
            {
                imageIndex = (int)imageType;
                // The enum value serves as the index into imgListFiles, so ImageListitem values
                // must match the image list's order; a new Bitmap copy is made for each non-empty
                // message.
                this.StatusLabel.Image = new Bitmap(this.imgListFiles.Images[imageIndex]);
            }
            else
            {
                this.StatusLabel.Image = null;
            }

            // Refresh and DoEvents make the change visible at once and let waiting window
            // messages, such as button clicks, be handled while the search keeps this thread busy.
            this.StatusStrip.Refresh();
            System.Windows.Forms.Application.DoEvents();
        }
        #endregion Status methods

        #region Custom event handling methods
        /// <summary>
        /// Event of scanning a directory
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void DirectoryScanStarted_Event(object sender, DirectoryScanArgs e)
        {
            string path = string.Empty;

            // The path shown comes from e.Info.FullName when Info is set, and otherwise from
            // e.DirectoryName.
            if (e.Info != null)
            {
                path = e.Info.FullName;
            }
            else
            {
                path = e.DirectoryName;
            }

            this.DisplayStatus(path, ImageListitem.Folder);
        }

        /// <summary>
        /// Event of directory scanning failed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void DirectoryScanNotPossible_Event(object sender, DirectoryScanArgs e)
        {
            string path = string.Empty;
            string message = string.Empty;

            IFoundItem selectedFoundItem = null;

            if (e.Info != null)
            {
                path = e.Info.FullName;
            }
            else
            {
                path = e.DirectoryName;
            }
            
            // The row's Tag is a new FoundItem whose Info.FullName is the folder that could not be
            // opened.
            selectedFoundItem = new FoundItem();
            selectedFoundItem.Info.FullName = path;

            // The message text is localized and wrapped in square brackets.
            message = "[" + ResourceManager.GetString(Resources.Key.MessageFolderCouldNotOpen, "Folder could not open") + "]";

            ListViewItem item = new ListViewItem(path);
            item.Tag = selectedFoundItem;
            selectedFoundItem = null;

            // With content search the list has more columns, so six empty subitems push the
            // message into the eighth column; without it the message fills the second column. It
            // is drawn in dark red over the list's own background and font.
            if (SearchConfiguration.SearchContent)
            {
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
                item.SubItems.Add(string.Empty);
            }

            item.SubItems.Add(message, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);
            item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

            // Items.Add returns the item it added, and that item is what RefreshHitlist receives.
            item = lvwResult.Items.Add(item);
            this.RefreshHitlist(item);

            item = null;
        }

        /// <summary>
        /// Event for determining the scanning progress
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void FileScanInfo_Event(object sender, FileScanArgs e)
        {
        }

        /// <summary>
        /// Event of found file
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void FileWasFound_Event(object sender, FileWasFoundArgs e)
        {            
            int itemSize = 0;

            string foldername = string.Empty;            
            string senderName = string.Empty;
            string filesize = string.Empty;
            string filename = string.Empty;
            string subject = string.Empty;           
            string lastWriteTime = string.Empty;

            ListViewItem item = null;
            
            // Every call counts one found file, even when e.Info is null and no row is added.
            this.searchResultInfo.NumberOfFoundFiles += 1;

            // With content search this handler adds no row itself and passes e.Info on to
            // MelteVan.Common.SearchContentInFile.
            if (SearchConfiguration.SearchContent)
            {
                // Search in file content
                MelteVan.Common.SearchContentInFile(e.Info);
            }
            else
            {
                if (e.Info != null)
                {
                    // Name and size come from the file system object when e.Info.File is set, and
                    // otherwise from the item's own Name and Size.
                    if (e.Info.File != null)
                    {                       
                        filename = e.Info.File.Name;
                        filesize = this.ConvertFileSizeToString(e.Info.File.Length, this.mnuShowFileSizeInKBytes.Checked);
                    }
                    else
                    {
                        filename = e.Info.Name;
                        filesize = this.ConvertFileSizeToString(e.Info.Size, this.mnuShowFileSizeInKBytes.Checked);
                    }

                    // Folder, sender, subject and write time come from the item's parent object
                    // through GetParentObjectProperties.
                    this.GetParentObjectProperties(e.Info, out foldername, out senderName, out subject, out lastWriteTime, out itemSize);

                    // The six strings fill the columns in this order; e.Info is stored as the Tag
                    // of the subitem at the ResultListColumns.Filename index.
                    item = new ListViewItem(new string[] { foldername, senderName, subject, filename, lastWriteTime, filesize });
                    item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                    item.SubItems[Convert.ToInt32(ResultListColumns.Filename)].Tag = e.Info;

                    item = lvwResult.Items.Add(item);
                    this.RefreshHitlist(item);
                }
            }
        }

        /// <summary>
        /// Event of found file in a archive file
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void FileWasFoundInArchive_Event(object sender, FileWasFoundInArchiveArgs e)
        {
            // Search in file content
            if (e.CountOnlyItem)
            {
                // A count-only item just raises NumberOfFoundFiles by one and adds no row.
                this.searchResultInfo.NumberOfFoundFiles += 1;
            }
            else
            {
                // Any other item is counted inside SearchInContainerFile when it is not null, so a
                // single event never counts an item twice.
                this.SearchInContainerFile(e.FoundItem, true);
            }

            // DoEvents after each item keeps the window responsive between archive entries.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Event of found file in container file
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void FileWasFoundInContainer_Event(object sender, FileWasFoundInContainerArgs e)
        {
            // Search in file content
            SearchInContainerFile(e.FoundItem, false);
                
            // Works like the archive handler without the count-only case; false selects the
            // container branch of SearchInContainerFile.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Search in container file
        /// </summary>
        /// <param name="foundItem">Found item of file to search within</param>
        /// <param name="containerIsArchiveFile">Container is a archive file</param>
        private void SearchInContainerFile(IFoundItem foundItem, bool containerIsArchiveFile)
        {
            string filesize = string.Empty;
            string parentDirectory = string.Empty;
            string datetime = string.Empty;
            string message = string.Empty;

            List<string> containerFilenames = null;

            ListViewItem item = null;

            // A null item is ignored and not counted.
            if (foundItem != null)
            {
                this.searchResultInfo.NumberOfFoundFiles += 1;

                // With content search the item goes to MelteVan.Common, to the archive or the
                // container method as containerIsArchiveFile says, and no row is built here.
                if (SearchConfiguration.SearchContent)
                {
                    // Search in content of container file
                    if (containerIsArchiveFile)
                    {
                        MelteVan.Common.SearchContentInArchiveFile(ref foundItem);
                    }
                    else
                    {
                        MelteVan.Common.SearchContentInContainerFile(ref foundItem);
                    }
                }
                else
                {
                    // Without content search, rows are built only for items whose parent has one
                    // of the nine mail-folder types listed below; for any other parent type the
                    // method returns after counting, with no row and no further search.
                    if ((foundItem.Info != null) && (foundItem.Info.ParentItem != null))
                    {
                        switch (foundItem.Info.ParentItem.Type)
                        {
                            // Text output
                            case FileType.EmailActiveAppointmentInFolder:
                            case FileType.EmailActiveContactInFolder:
                            case FileType.EmailActiveMessageInFolder:
                            case FileType.EmailActiveTaskInFolder:
                            case FileType.MailItem:
                            case FileType.EmailIconInFolder:
                            case FileType.EmailShortcutInFolder:
                            case FileType.EmailSharingInFolder:
                            case FileType.EmailActivePostInFolder:
                                parentDirectory = foundItem.Info.GetParentDirectory();

                                // The message column joins each parent container name in brackets,
                                // then DisplayName or else Name, then SubObjectName in brackets.
                                // For example, parents a.zip and b.msg with DisplayName Report and
                                // SubObjectName Page1 give "[a.zip] [b.msg] Report [Page1]".
                                containerFilenames = foundItem.Info.GetParentFilenames();
                                foreach (string filename in containerFilenames)
                                {
                                    message = message + "[" + filename + "] ";
                                }

                                if (!string.IsNullOrEmpty(foundItem.Info.DisplayName))
                                {
                                    message = message + foundItem.Info.DisplayName;
                                }
                                else
                                {
                                    message = message + foundItem.Info.Name;
                                }

                                if (!string.IsNullOrEmpty(foundItem.SubObjectName))
                                {
                                    message = message + " [" + foundItem.SubObjectName + "]";
                                }

                                // DateTime.MinValue is taken as no write time of the item's own,
                                // so the parent's time is shown, from its file object when present
                                // and otherwise from the parent item.
                                if (foundItem.Info.LastWriteTime == DateTime.MinValue)
                                {
                                    if (foundItem.Info.ParentItem.File != null)
                                    {
                                        datetime = Common.ConvertDateTime(foundItem.Info.ParentItem.File.LastWriteTime);
                                    }
                                    else
                                    {
                                        datetime = Common.ConvertDateTime(foundItem.Info.ParentItem.LastWriteTime);
                                    }
                                }
                                else
                                {
                                    datetime = Common.ConvertDateTime(foundItem.Info.LastWriteTime);
                                }

                                filesize = this.ConvertFileSizeToString(foundItem.Info.Size, this.mnuShowFileSizeInKBytes.Checked);

                                // These rows have four columns (parent directory, message, date
                                // and size), and the whole FoundItem is the row's Tag.
                                item = new ListViewItem(parentDirectory);
                                item.Tag = foundItem;
                                item.SubItems.Add(message);
                                item.SubItems.Add(datetime);
                                item.SubItems.Add(filesize);
                                item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

                                item = lvwResult.Items.Add(item);
                                this.RefreshHitlist(item);
                                item = null;
                                break;

                            default:
                                return;
                        }

                        // After the row is added, an item that is itself one of the five
                        // message-like types below is passed to SearchContentInArchiveFile even
                        // though content search is off; any other type ends here.
                        switch (foundItem.Info.Type)
                        {
                            // Message file container
                            case FileType.EmailActiveAppointmentInFolder:
                            case FileType.EmailActiveContactInFolder:
                            case FileType.EmailActiveMessageInFolder:
                            case FileType.EmailActiveTaskInFolder:
                            case FileType.MailItem:
                                MelteVan.Common.SearchContentInArchiveFile(ref foundItem);
                                break;
                        }
                    }
                }
            }
        }
        #endregion Custom event handling methods
        #endregion Methods

    }
}
