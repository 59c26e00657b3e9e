/*
 * Drives the main window of a file and content search tool. The constructor loads settings through
 * Common's configuration helpers, which calls SetLanguage to rebuild every control, and subscribes
 * to MelteVan's static search events. StartSearch turns the controls into SearchConfiguration,
 * lays out columns in InitializeHitList and runs MelteVan.FileSearch.SearchFiles on the UI thread.
 * While it runs, the event handlers add rows to lvwResult or, in write-to-file mode, to the
 * resultList table. Static flags such as searchProcessIsActive block conflicting commands, and
 * every cell array a handler builds must match the columns InitializeHitList kept.
 */
using System.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using MelteVan;
using WelneVex;
using DalnoZo;

namespace Trackhound
{
  public partial class frmMain : Form
  {

    #region Constants

    /// <summary>
    /// Separates a drive root from its appended volume label in the drive combo. StartSearch cuts
    /// each entry at the first occurrence of this string, so the root part of an entry must not
    /// contain it.
    /// </summary>
    private const string driveListSeparator = " ";

    /// <summary>
    /// Serves as the fallback search pattern whenever the stored or typed pattern is empty. It is
    /// also the one pattern AddItemToLeaveOutFilePatternList refuses to add.
    /// </summary>
    private const string defaultSearchPattern = "*.*";
    /// <summary>
    /// Joins lines in message boxes and in the expression text boxes.
    /// SaveLastContentSearchConfiguration splits those text boxes again through their Lines
    /// property.
    /// </summary>
    private const string newTextLine = "\r\n";
    /// <summary>
    /// Joins a group name and a section name into one configuration path, for example
    /// "FileSearch/Options" or "ContentSearch1/SearchExpressions".
    /// </summary>
    private const string configPathSeparator = "/";

    /// <summary>
    /// Prefix of the numbered keys under which expressions are written, giving "Row1", "Row2" and
    /// so on. ReadConfiguration ignores these keys and uses only the values.
    /// </summary>
    private const string configKeyPrefix = "Row";

    private const string configSectionMain = "Main";

    /// <summary>
    /// The Main section keys hold booleans written with bool.ToString, that is "True" or "False",
    /// and read back through Common.GetBooleanConfigEntry. Language holds a two-letter code
    /// instead.
    /// </summary>
    private const string configKeySaveConfiguration = "SaveConfiguration";
    private const string configKeyLanguage = "Language";
    private const string configKeyTopMost = "TopMost";

    private const string configKeySearchInArchiveContent = "SearchInArchiveContent";
    private const string configKeySearchInContent = "SearchInContent";
    private const string configKeyWriteResultListInFile = "WriteResultListInFile";
    private const string configKeyShowFileSizeInKBytes = "ShowFileSizeInKBytes";
    private const string configKeyGetMD5Checksum = "GetMD5Checksum";

    private const string configSectionOptions = "Options";

    /// <summary>
    /// Group that carries the Options, PathFavorites and LeaveOutFilePattern sections. Each section
    /// path is built as this name, the separator and the section name.
    /// </summary>
    private const string configGroupFileSearch = "FileSearch";
    private const string configKeySearchPattern = "SearchPattern";
    private const string configKeyPathSelection = "PathSelection";
    private const string configKeySearchInSubfolders = "SearchInSubfolders";
    private const string configKeyLeaveOutPattern = "LeaveOutPattern";
    /// <summary>
    /// The two "Type" keys below store combo indices. Those indices equal the DateTimePeriods and
    /// FileSizeLimitation values, so the stored numbers depend on the enum order staying the same.
    /// </summary>
    private const string configKeyLimitationDateTime = "LimitationDateTime";
    private const string configKeyLimitationDateTimeType = "LimitationDateTimeType";
    private const string configKeyLimitationFilesize = "LimitationFilesize";
    private const string configKeyLimitationFilesizeType = "LimitationFilesizeType";

    /// <summary>
    /// In these two sections each key is the path or pattern itself, and the value is "x" for a
    /// checked row or empty for an unchecked one.
    /// </summary>
    private const string configSectionPathFavorites = "PathFavorites";
    private const string configSectionLeaveOutFilePattern = "LeaveOutFilePattern";

    /// <summary>
    /// Prefix of the content search groups. SaveConfiguration appends a running number, giving
    /// ContentSearch1, ContentSearch2 and so on, each with Options, SearchExpressions and
    /// ExclusionExpressions sections.
    /// </summary>
    private const string configGroupContentSearch = "ContentSearch";
    private const string configSectionSearchExpressions = "SearchExpressions";
    private const string configSectionExclusionExpressions = "ExclusionExpressions";

    /// <summary>
    /// Keys inside each ContentSearchN/Options section. Name holds the classification caption and
    /// Active its check state in cmbClassification.
    /// </summary>
    private const string configKeySearchInContentActive = "Active";
    private const string configKeySearchInContentName = "Name";

    private const string configKeyUseExclusionExpressions = "UseExclusionExpressions";
    private const string configKeySearchAllExpressions = "SearchAllExpressions";
    private const string configKeyCaseSensitive = "CaseSensitive";
    #endregion
    #region Local enumerations

    /// <summary>
    /// Values are used directly as indices into imgListFiles in DisplayStatus and as ImageIndex on
    /// rows and headers, so their order must follow the images in that list.
    /// </summary>
    private enum ImageListitem : int
    {
      Folder,
      File,
      ZipFile
    }

    /// <summary>
    /// Fixes the initial column order built by InitializeHitList and the order of the header
    /// resource keys. Handlers index row cells by these values until columns are removed, after
    /// which fixed numbers such as 4 are used instead.
    /// </summary>
    private enum ResultListColumns : int
    {
      Pathname,
      Filename,
      Date,
      Size,
      Classification,
      Expression,
      Content,
      HashCode
    }

    /// <summary>
    /// Each value equals the position of its caption in cmbLimitationFilesize. StartSearch casts
    /// the selected index back to this type and GetFileSizeLimitation maps it to a byte range.
    /// </summary>
    private enum FileSizeLimitation : int
    {
      IsEmpty,
      MaxSize100KB,
      MaxSize1MB,
      MaxSize16MB,
      GreaterThan16MB,
      GreaterThan128MB,
      GreaterThan1GB
    }

    #endregion

    /// <summary>
    /// Holds the two-letter code of the current UI language. ReadConfiguration and SetLanguage set
    /// it, and SaveConfiguration persists it.
    /// </summary>
    private static string selectedLanguage = string.Empty;
    /// <summary>
    /// Column index under the cursor when the result context menu opened. The value 0 makes open,
    /// copy, delete and properties act on the containing folder instead of the file.
    /// </summary>
    private static int selectedHitlistColumn = 0;
    /// <summary>
    /// Index in cmbClassification of the classification whose settings are currently in the edit
    /// controls. -1 means none, and SaveLastContentSearchConfiguration then writes nothing back.
    /// </summary>
    private static int lastClassificationSelectedIndex = -1;

    /// <summary>
    /// Set for the duration of StartSearch. Menu handlers, context menus, column sorting and
    /// SetLanguage check it, because DoEvents during the search lets their events run in the middle
    /// of it.
    /// </summary>
    private static bool searchProcessIsActive = false;
    /// <summary>
    /// Set while ExportListviewIntoFile writes a file. The start-search and close commands are
    /// refused while it is true.
    /// </summary>
    private static bool exportProcessIsActive = false;
    /// <summary>
    /// Written by InitializeHitList and read by ContentWasFound_Event to decide whether rows
    /// include a Classification cell.
    /// </summary>
    private static bool displayClassificationColumn = true;
    /// <summary>
    /// Snapshot of the write-to-file menu option taken when a search starts. The handlers read it
    /// to route rows to resultList instead of the ListView, and StartSearch reads it to trigger the
    /// export afterwards.
    /// </summary>
    private static bool writeResultListInFile = false;

    /// <summary>
    /// DataTable that collects rows in write-to-file mode. InitializeHitList creates it from the
    /// current columns, and it is disposed before the next search and on closing.
    /// </summary>
    private static System.Data.DataTable resultList = null;

    /// <summary>
    /// Counters shown in the summary after each search. They are held in a struct field, not behind
    /// a property, so the handlers' increments change the stored value directly.
    /// </summary>
    private struct SearchResultInfo
    {
      public bool SearchAborted;
      public long NumberOfFoundFiles;
      public long NumberOfHits;

    }

    private SearchResultInfo searchResultInfo;
    /// <summary>
    /// Backing field shared across the class. StartSearch fills it and hands the same object to
    /// MelteVan.Common.SearchConfiguration before each search.
    /// </summary>
    private static MelteVan.ISearchConfiguration searchConfiguration;
    private static MelteVan.ISearchConfiguration SearchConfiguration
    {
      get { return searchConfiguration; }
      set { searchConfiguration = value; }
    }
    /// <summary>
    /// Created on the first column click and then kept, so it remembers the last sort column and
    /// direction between clicks.
    /// </summary>
    private static ListViewColumnSorter lvwColumnSorter;

    #region Initialize & start program & finalize

    /// <summary>
    /// Initializes the instance method.
    /// </summary>
    public frmMain()
    {
      // The splash screen stays up while configuration and temporary-folder setup run. It is
      // disposed at the end of the constructor.
      SplashScreen splashScreen = new SplashScreen();
      // The splash screen is shown before InitializeComponent, so it is visible during the whole
      // constructor.
      splashScreen.Show();

      InitializeComponent();

      // The configuration object is created once per form. Each search overwrites its properties
      // rather than replacing the object.
      SearchConfiguration = new MelteVan.SearchConfiguration();

      searchResultInfo = new SearchResultInfo();

      // ReadConfiguration calls SetLanguage, which clears the controls and runs
      // InitializeComponent again. The controls created a few lines above are therefore replaced
      // before the form is shown.
      ReadConfiguration();
      // Archive and container entries are extracted under this folder by MelteVan.
      // frmMain_FormClosing deletes it again.
      Common.CreateAppTemporaryFolder();
      MelteVan.Common.MainExtractPath = Common.AppTemporaryFolder;

      // The current width of the options panel becomes its minimum, so the splitter can only widen
      // it.
      splitContainer.Panel1MinSize = splitContainer.Panel1.Size.Width;
      // The right-hand panel with the result list can shrink to 20 pixels.
      splitContainer.Panel2MinSize = 20;

      // Draws the idle hint picture into the empty result list. lvwResult_Resize redraws it until
      // the first search removes it.
      ShowHitlistImage();
      InitializeFormAppearance();

      // These static events outlive any form instance. Handlers are attached once here, not in
      // InitializeComponent, so they survive SetLanguage.
      MelteVan.Common.DirectoryScanStarted += new System.EventHandler<DirectoryScanArgs>(this.DirectoryScanStarted_Event);
      MelteVan.Common.DirectoryScanNotPossible += new System.EventHandler<DirectoryScanArgs>(this.DirectoryScanNotPossible_Event);
      MelteVan.Common.FileScanInfo += new System.EventHandler<FileScanArgs>(this.FileScanInfo_Event);
      MelteVan.Common.FileWasFound += new System.EventHandler<FileWasFoundArgs>(this.FileWasFound_Event);
      MelteVan.Common.FileWasFoundInContainer += new System.EventHandler<FileWasFoundInContainerArgs>(this.FileWasFoundInContainer_Event);
      MelteVan.ArchiveFileSearch.FileWasFoundInArchive += new System.EventHandler<FileWasFoundInArchiveArgs>(this.FileWasFoundInArchive_Event);
      MelteVan.Common.ContentWasFound += new System.EventHandler<ContentWasFoundArgs>(this.ContentWasFound_Event);
      MelteVan.Common.FileCouldNotRead += new System.EventHandler<FileCouldNotReadArgs>(this.FileCouldNotRead_Event);

      // Attached here and again at the end of SetLanguage, because the form rebuild drops it.
      this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);

      splashScreen.Dispose();
    }
    /// <summary>
    /// Runs from the constructor and from SetLanguage, because InitializeComponent resets the tab
    /// control's draw mode and the form colors.
    /// </summary>
    private void InitializeFormAppearance()
    {
      tabSearchOptions.DrawMode = TabDrawMode.OwnerDrawFixed;
      tabSearchOptions.DrawItem += new DrawItemEventHandler(Appearance.TabControl_DrawItem);

      Appearance.ChangeFormColor(this, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
    }
    /// <summary>
    /// Volume labels are appended after a space. StartSearch relies on this separator to strip them
    /// again.
    /// </summary>
    private void InitializeDriveList()
    {
      // Called from SetLanguage, which ReadConfiguration runs at startup, so the drive list is
      // filled on every language rebuild.
      string itemName = string.Empty;

      if (cmbDriveList.Items != null) { cmbDriveList.Items.Clear(); }

      DriveInfo[] allDrives = DriveInfo.GetDrives();
      foreach (DriveInfo entry in allDrives)
      {
        itemName = entry.Name;
        // VolumeLabel is read only for ready drives, since reading it on a drive that is not
        // ready, such as an empty optical drive, raises an IOException. An example entry is "C:\
        // [System]".
        if (entry.IsReady && !string.IsNullOrEmpty(entry.VolumeLabel)) { itemName += " [" + entry.VolumeLabel + "]"; }
        cmbDriveList.Items.Add(itemName);
      }
      // Selects the first drive so the combo shows a choice before any saved index is applied.
      if (cmbDriveList.Items != null) { cmbDriveList.SelectedIndex = 0; }
    }


    /// <summary>
    /// Called only right after InitializeComponent in SetLanguage, while the combo is still empty,
    /// so inserting at each enum value fills positions 0 to 6 in order.
    /// </summary>
    private void InitializeFileSizeLimitationList()
    {
      string caption = string.Empty;
      string i18n_Key = string.Empty;

      // Items are inserted at the enum value, so the combo index equals the FileSizeLimitation
      // value cast in StartSearch.
      foreach (int id in Enum.GetValues(typeof(FileSizeLimitation)))
      {
        i18n_Key = Enum.GetName(typeof(FileSizeLimitation), id);
        // The enum name is both the resource key and the fallback caption. A missing translation
        // of MaxSize1MB therefore shows the text "MaxSize1MB".
        caption = ResourceManager.GetListEntry(i18n_Key, i18n_Key);
        this.cmbLimitationFilesize.Items.Insert(id, caption);
      }

      this.cmbLimitationFilesize.SelectedIndex = 0;
    }

    /// <summary>
    /// Like the file size list, this runs only on a freshly created combo inside SetLanguage.
    /// </summary>
    private void InitializeDateTimeLimitationList()
    {
      string caption = string.Empty;
      string i18n_Key = string.Empty;

      DateTime startDateTime = DateTime.Now;
      DateTime endDateTime = DateTime.Now;

      // The combo index is later cast straight back to DateTimePeriods, so the items must follow
      // the enum order.
      foreach (int id in Enum.GetValues(typeof(CommonFunctions.DateTimePeriods)))
      {
        CommonFunctions.GetDateTimePeriodValue((CommonFunctions.DateTimePeriods)id, ref startDateTime, ref endDateTime);

        i18n_Key = Enum.GetName(typeof(CommonFunctions.DateTimePeriods), id);
        caption = ResourceManager.GetListEntry(i18n_Key, i18n_Key);
        this.cmbLimitationDateTime.Items.Insert(id, caption);

      }
      this.cmbLimitationDateTime.SelectedIndex = 0;
    }
    #endregion
    
    /// <summary>
    /// Loads all persisted settings into the controls. The group and section names built from the
    /// constants here must match those written by SaveConfiguration. Missing entries fall back to
    /// the defaults shown.
    /// </summary>
    private void ReadConfiguration()
    {
      bool germanLanguage = false;
      bool englishLanguage = false;
      int selectedIndex = 0;
      int selectedValue = 0;
      int classificationId = 0;
      string groupName = string.Empty;
      string configItem = string.Empty;
      string classification = string.Empty;

      System.Collections.Specialized.NameValueCollection groupList = null;
      System.Collections.Specialized.NameValueCollection entries = null;
      System.Collections.Specialized.NameValueCollection sectionList = null;
      IContentSearchConfiguration contentSearchConfiguration = null;
      CCBoxItem cbItem = null;

      // The configuration file must be set up before any of the reads below.
      Common.InitializeAppConfigurationFile();

      // SectionMain
      configItem = Common.GetConfigEntry(configSectionMain, configKeyLanguage);
      if (!string.IsNullOrEmpty(configItem))
      {
        selectedLanguage = configItem;
      }
      else
      {
        // Without a stored choice, the system language is used, and anything other than German
        // becomes English.
        selectedLanguage = ResourceFunctions.GetTwoLetterISOLanguageName;

        if (selectedLanguage != Resources.Language.de.ToString())
          selectedLanguage = Resources.Language.en.ToString();
      }

      if (selectedLanguage == Resources.Language.de.ToString())
      {
        germanLanguage = true;
        englishLanguage = false;
      }
      else
      {
        germanLanguage = false;
        englishLanguage = true;
      }
      mnuLanguageGerman.Checked = germanLanguage;
      mnuLanguageEnglish.Checked = englishLanguage;

      // From here on the form has been rebuilt. Everything written below lands on the new
      // controls, and the two language menu checks set above are carried over by SetLanguage's
      // backup and restore.
      SetLanguage(selectedLanguage);

      // These menu options are read after SetLanguage because SetLanguage does not back them up.
      // They are set directly on the rebuilt controls.
      mnuWriteResultListInFile.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeyWriteResultListInFile);
      mnuShowFileSizeInKBytes.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeyShowFileSizeInKBytes);
      mnuGetMD5Checksum.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeyGetMD5Checksum);
      mnuSearchInArchiveContent.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeySearchInArchiveContent);

      // The documentation menu is enabled only when a user guide file exists for the chosen
      // language.
      mnuDocumentation.Enabled = File.Exists(WelneVex.ResourceFunctions.GetUserGuideFilename(selectedLanguage));
      mnuSaveConfiguration.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeySaveConfiguration);

      mnuTopMost.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeyTopMost);
      // The window's TopMost follows the stored menu state immediately. mnuTopMost_Click keeps
      // them in step later.
      TopMost = mnuTopMost.Checked;

      chkSearchInContent.Checked = Common.GetBooleanConfigEntry(configSectionMain, configKeySearchInContent);

      // SectionOptions
      groupName = configGroupFileSearch + configPathSeparator + configSectionOptions;

      configItem = Common.GetConfigEntry(groupName, configKeySearchPattern);
      if (!string.IsNullOrEmpty(configItem))
      {
        // A stored pattern is cleaned through FileFunctions.CleanFilePattern before use. An empty
        // stored value becomes "*.*".
        configItem = WelneVex.FileFunctions.CleanFilePattern(configItem);
      }
      else
      {
        configItem = defaultSearchPattern;
      }
      txtPattern.Text = configItem;
      // Seeds the autocomplete suggestions for the pattern box, including the pattern just loaded.
      InitializeSearchPatternTextBox(configItem);

      // A missing or unknown value leaves the radio buttons as InitializeComponent set them.
      selectedIndex = Common.GetIntConfigEntry(groupName, configKeyPathSelection);

      // 1 = selected drive, 2 = all local drives, 3 = favorites, matching SaveConfiguration. Any
      // other value keeps the designer default.
      switch (selectedIndex)
      {
        case 1:
          this.optPathDrive.Checked = true;
          break;
        case 2:
          this.optPathAllLocalDrives.Checked = true;
          break;
        case 3:
          this.optPathFavorites.Checked = true;
          break;
      }

      this.chkSearchInSubfolders.Checked = Common.GetBooleanConfigEntry(groupName, configKeySearchInSubfolders);

      this.chkLeaveOutPattern.Checked = Common.GetBooleanConfigEntry(groupName, configKeyLeaveOutPattern);

      this.chkLimitationDateTime.Checked = Common.GetBooleanConfigEntry(groupName, configKeyLimitationDateTime);
      // SetLanguage has already filled both limitation combos, so the stored index is applied to
      // an existing list of items.
      this.cmbLimitationDateTime.SelectedIndex = Common.GetIntConfigEntry(groupName, configKeyLimitationDateTimeType);

      this.chkLimitationFilesize.Checked = Common.GetBooleanConfigEntry(groupName, configKeyLimitationFilesize);
      this.cmbLimitationFilesize.SelectedIndex = Common.GetIntConfigEntry(groupName, configKeyLimitationFilesizeType);

      // PathFavorites
      InitializePathFavoritesList();
      groupName = configGroupFileSearch + configPathSeparator + configSectionPathFavorites;
      entries = Common.GetConfigEntries(groupName);
      if (entries != null)
      {
        // A section that is present but empty yields the documents folder as the single checked
        // favorite. A null collection adds nothing.
        if (entries.Count == 0)
        {
          AddItemToPathFavoritesList(CommonFunctions.GetDocumentFolderPath(), true);
        }
        else
        { 
          foreach (string key in entries.AllKeys)
          {
            // Keys are trimmed. A key that is empty after trimming is skipped.
            configItem = key.Trim();
            if (!string.IsNullOrEmpty(configItem))
            {
              germanLanguage = false;
              // Entries are stored as key = text. A non-empty value, which is "x" when written,
              // means the item is checked. The local flag is reused here for that purpose only.
              if (!string.IsNullOrEmpty(entries[key])) { germanLanguage = true; }
              AddItemToPathFavoritesList(configItem, germanLanguage);
            }
          }
        }
      }

      // LeaveOutFilePattern
      InitializeLeaveOutFilePatternList();
      groupName = configGroupFileSearch + configPathSeparator + configSectionLeaveOutFilePattern;
      sectionList = Common.GetConfigEntries(groupName);
      entries = sectionList;
      if (entries != null)
      {
        foreach (string key in entries.AllKeys)
        {
          configItem = key.Trim();
          if (!string.IsNullOrEmpty(configItem))
          {
            germanLanguage = false;
            if (!string.IsNullOrEmpty(entries[key])) { germanLanguage = true; }
            AddItemToLeaveOutFilePatternList(configItem, germanLanguage);
          }
        }
        sectionList = null;
      }

      // ContentSearch
      groupList = Common.GetGroups(configGroupContentSearch);

      if (groupList != null)
      {
        // Each group becomes one classification. An unnamed group is labeled with its 1-based
        // position, for example "Classification 2".
        foreach (string group in groupList)
        {
          classificationId++;
          groupName = group + configPathSeparator + configSectionOptions;
          classification = Common.GetConfigEntry(groupName, configKeySearchInContentName);
          if (string.IsNullOrEmpty(classification))
          {
            classification = ResourceManager.GetString(Resources.Key.StrClassification, "Classification") + " " + classificationId.ToString();
          }

          // A new configuration is built per group. The keys read below default to whatever
          // GetBooleanConfigEntry returns for a missing entry.
          contentSearchConfiguration = new ContentSearchConfiguration();
          contentSearchConfiguration.Classification = classification;
          contentSearchConfiguration.IsActive = Common.GetBooleanConfigEntry(groupName, configKeySearchInContentActive); ;
          contentSearchConfiguration.UseExclusionExpression = Common.GetBooleanConfigEntry(groupName, configKeyUseExclusionExpressions);
          contentSearchConfiguration.SearchAllExpressions = Common.GetBooleanConfigEntry(groupName, configKeySearchAllExpressions);
          contentSearchConfiguration.UseCaseSensitivity = Common.GetBooleanConfigEntry(groupName, configKeyCaseSensitive);

          // Search expressions
          groupName = group + configPathSeparator + configSectionSearchExpressions;
          sectionList = Common.GetConfigEntries(groupName);
          if (sectionList != null)
            foreach (string key in sectionList.AllKeys)
            {
              // Only the values matter here. The "RowN" keys serve to keep entries distinct, and
              // expressions are added in AllKeys order.
              configItem = sectionList[key];
              if (!string.IsNullOrEmpty(configItem))
              {
                contentSearchConfiguration.SearchExpressionList.Add(configItem);
              }
            }

          // Exclusion expressions
          groupName = group + configPathSeparator + configSectionExclusionExpressions;
          sectionList = Common.GetConfigEntries(groupName);
          if (sectionList != null)
            foreach (string key in sectionList.AllKeys)
            {
              configItem = sectionList[key];
              if (!string.IsNullOrEmpty(configItem))
              {
                contentSearchConfiguration.ExclusionExpressionList.Add(configItem);
              }
            }

          // The combo item carries the configuration as its Value. Items.Add returns the new
          // index, which is used right away to set the check box from IsActive.
          cbItem = new CCBoxItem(classification, contentSearchConfiguration);
          selectedValue = cmbClassification.Items.Add(cbItem);
          this.cmbClassification.SetItemChecked(selectedValue, contentSearchConfiguration.IsActive);
          cbItem = null;
        }

      }
      // This needs at least one item. With no stored groups the combo would be empty.
      cmbClassification.SelectedIndex = 0;
    }

    /// <summary>
    /// Saves the current user configuration
    /// </summary>
    private void SaveConfiguration()
    {
      int recordCount = 0;
      int itemCount = 0;

      string caption = string.Empty;
      string configItem = string.Empty;
      string groupName = string.Empty;
      string contentSearchGroup = string.Empty;
      System.Collections.Specialized.NameValueCollection entries = null;
      IContentSearchConfiguration currentItem = null;

      // SaveConfiguration is called from frmMain_FormClosing after the window is hidden. The wait
      // cursor covers the time the writes take.
      this.UseWaitCursor = true;

      // One collection is reused for every section. It is cleared before each section so no keys
      // leak between them.
      entries = new System.Collections.Specialized.NameValueCollection();

      // Section Main
      Common.WriteConfigEntry(configSectionMain, configKeySaveConfiguration, mnuSaveConfiguration.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeyLanguage, selectedLanguage);
      Common.WriteConfigEntry(configSectionMain, configKeyWriteResultListInFile, mnuWriteResultListInFile.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeyShowFileSizeInKBytes, mnuShowFileSizeInKBytes.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeyGetMD5Checksum, mnuGetMD5Checksum.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeySearchInArchiveContent, mnuSearchInArchiveContent.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeyTopMost, mnuTopMost.Checked.ToString());
      Common.WriteConfigEntry(configSectionMain, configKeySearchInContent, chkSearchInContent.Checked.ToString());

      // FileSearch --> Options
      groupName = configGroupFileSearch + configPathSeparator + configSectionOptions;
      entries.Clear();

      // The pattern is saved in cleaned form, and an empty result is stored as "*.*", matching
      // what ReadConfiguration expects.
      configItem = WelneVex.FileFunctions.CleanFilePattern(txtPattern.Text);
      if (string.IsNullOrEmpty(configItem))
        configItem = defaultSearchPattern;
      entries.Add(configKeySearchPattern, configItem);

      if (optPathFavorites.Checked)
      {
        // Same codes as the switch in ReadConfiguration. The drive option is the default written
        // when neither of the others is checked.
        itemCount = 3;
      }
      else if (optPathAllLocalDrives.Checked)
      {
        itemCount = 2;
      }
      else
      {
        itemCount = 1;
      }
      entries.Add(configKeyPathSelection, itemCount.ToString());

      entries.Add(configKeySearchInSubfolders, this.chkSearchInSubfolders.Checked.ToString());

      entries.Add(configKeyLeaveOutPattern, this.chkLeaveOutPattern.Checked.ToString());

      entries.Add(configKeyLimitationDateTime, this.chkLimitationDateTime.Checked.ToString());
      entries.Add(configKeyLimitationDateTimeType, this.cmbLimitationDateTime.SelectedIndex.ToString());

      entries.Add(configKeyLimitationFilesize, this.chkLimitationFilesize.Checked.ToString());
      entries.Add(configKeyLimitationFilesizeType, this.cmbLimitationFilesize.SelectedIndex.ToString());

      // The whole Options section is written in one call from the collected keys.
      Common.WriteConfigSection(groupName, entries);

      // FileSearch --> PathFavorites
      groupName = configGroupFileSearch + configPathSeparator + configSectionPathFavorites;
      // The section is emptied first so favorites removed in the UI do not remain in the file.
      Common.ClearCustomSection(groupName);
      entries.Clear();

      foreach (ListViewItem entry in this.lvwPathFavorites.Items)
      {
        configItem = entry.Text;
        if (!string.IsNullOrEmpty(configItem))
        {
          // A checked row is stored with "x". ReadConfiguration treats any non-empty value as
          // checked.
          caption = "";
          if (entry.Checked) { caption = "x"; }
          // NameValueCollection.Add keeps one key per distinct text. A second row with the same
          // text would be merged under that key with comma-joined values.
          entries.Add(configItem, caption);
        }
      }

      Common.WriteConfigSection(groupName, entries);

      // FileSearch --> LeaveOutFilePattern
      groupName = configGroupFileSearch + configPathSeparator + configSectionLeaveOutFilePattern;
      Common.ClearCustomSection(groupName);
      entries.Clear();

      foreach (ListViewItem entry in this.lvwLeaveOutFilePattern.Items)
      {
        configItem = entry.Text;
        if (!string.IsNullOrEmpty(configItem))
        {
          caption = string.Empty;
          if (entry.Checked) { caption = "x"; }
          entries.Add(configItem, caption);
        }
      }
      Common.WriteConfigSection(groupName, entries);


      // ContentSearch
      itemCount = 0;
      // All groups are rebuilt. They are numbered ContentSearch1..n and their expressions are
      // keyed Row1..n, skipping empty entries, so the numbering stays contiguous.
      Common.ClearGroups(configGroupContentSearch);
      // Only items whose Value is not null produce a group, and itemCount counts just those items,
      // so group numbers have no gaps.
      foreach (CCBoxItem cmbItem in this.cmbClassification.Items)
      {
        currentItem = cmbItem.Value;
        if (currentItem != null)
        {
          itemCount++;
          // Section  --> Options

          contentSearchGroup = configGroupContentSearch + itemCount.ToString();

          // The group and each of its sections are created before their entries are written.
          Common.AddGroup(contentSearchGroup);
          Common.AddSectionToGroup(contentSearchGroup, configSectionOptions);

          groupName = contentSearchGroup + configPathSeparator + configSectionOptions;
          entries.Clear();
          entries.Add(configKeySearchInContentName, currentItem.Classification);
          entries.Add(configKeySearchInContentActive, currentItem.IsActive.ToString());

          entries.Add(configKeyUseExclusionExpressions, currentItem.UseExclusionExpression.ToString());
          entries.Add(configKeySearchAllExpressions, currentItem.SearchAllExpressions.ToString());
          entries.Add(configKeyCaseSensitive, currentItem.UseCaseSensitivity.ToString());

          Common.WriteConfigSection(groupName, entries);

          // Section --> SearchExpressions
          Common.AddSectionToGroup(contentSearchGroup, configSectionSearchExpressions);

          groupName = contentSearchGroup + configPathSeparator + configSectionSearchExpressions;
          entries.Clear();

          recordCount = 0;
          foreach (string entry in currentItem.SearchExpressionList)
          {
            if (!string.IsNullOrEmpty(entry))
            {
              recordCount++;
              // Example: expressions "alpha", "", "beta" are written as Row1 = alpha and Row2 =
              // beta.
              entries.Add(configKeyPrefix + recordCount.ToString(), entry);
            }
          }
          Common.WriteConfigSection(groupName, entries);

          // Section --> ExclusionExpressions
          Common.AddSectionToGroup(contentSearchGroup, configSectionExclusionExpressions);

          groupName = contentSearchGroup + configPathSeparator + configSectionExclusionExpressions;
          entries.Clear();

          recordCount = 0;
          foreach (string entry in currentItem.ExclusionExpressionList)
          {
            if (!string.IsNullOrEmpty(entry))
            {
              recordCount++;
              entries.Add(configKeyPrefix + recordCount.ToString(), entry);
            }
          }
          Common.WriteConfigSection(groupName, entries);
        }
      }

      entries = null;

      // The collection is released and the wait cursor cleared once all sections are written.
      this.UseWaitCursor = false;
    }

    /// <summary>
    /// Switches the UI language by rebuilding the whole form. It backs up every user-visible
    /// setting, clears the controls, runs InitializeComponent again with the new resources, and
    /// then restores the backed-up state. Any new control whose state must survive a language
    /// change needs a backup and a restore line here. The rebuild is skipped while a search is
    /// running.
    /// </summary>
    private void SetLanguage(string languageId)
    {
      #region Variables definition

      int selectedTabIndex = 0;
      int classificationCount = 0;
      int x = 0;
      int splitterPos = 0;

      bool referenceMenuOptionValueGermanLanguage = false;
      bool referenceMenuOptionValueEnglishLanguage = false;
      bool referenceMenuOptionValueTopMost = false;
      bool referenceMenuOptionValueGetMD5Checksum = false;
      bool referenceMenuOptionValueSaveConfiguration = false;

      // FileSearch
      string referenceTextPattern = string.Empty;
      System.Windows.Forms.AutoCompleteStringCollection referenceAutoCompleteCustomSource;

      bool referenceRadioButtonPathDrive = false;
      bool referenceRadioButtonPathAllLocalDrives = false;
      bool referenceRadioButtonPathFavorites = false;

      int referenceDriveListIndex = 0;
      bool referenceCheckBoxSearchInSubfolders = false;
      bool referenceCheckBoxLeaveOutPattern = false;

      bool referenceCheckBoxLimitationDateTime = false;
      int referenceComboIndexLimitationDateTime = 0;

      bool referenceCheckBoxLimitationFilesize = false;
      int referenceComboIndexLimitationFilesize = 0;

      System.Windows.Forms.ListView referencePathFavoriteList = null;
      System.Windows.Forms.ListView referenceLeaveOutPatternList = null;

      // ContentSearch
      string referenceComboClassification = string.Empty;
      int referenceComboIndexClassification = -1;

      Dictionary<int, IContentSearchConfiguration> referenceClassificationList = null;
      IContentSearchConfiguration referenceContentSearchConfiguration = null;
      CCBoxItem cbItem = null;

      bool referenceCheckBoxSearchInContent = false;

      bool referenceCheckBoxUseExclusionExpressions = false;
      bool referenceCheckBoxSearchAllExpressions = false;
      bool referenceCheckBoxUseCaseSensitivity = false;

      string referenceTextSearchExpressions = string.Empty;
      string referenceTextExclusionExpressions = string.Empty;

      // Result list
      System.Windows.Forms.ListView referenceResultList = null;

      // Form
      System.Drawing.Point referenceLocation;
      System.Drawing.Size referenceSize;
      #endregion


      // Called from ReadConfiguration and the two language menu handlers. While a search runs, the
      // call returns without changing anything, including selectedLanguage.
      if (!searchProcessIsActive)
      {
        this.UseWaitCursor = true;

        // The new code is stored before the rebuild so SaveConfiguration writes the language
        // actually shown.
        selectedLanguage = languageId;

        #region Backup settings

        referenceMenuOptionValueGermanLanguage = mnuLanguageGerman.Checked;
        referenceMenuOptionValueEnglishLanguage = mnuLanguageEnglish.Checked;
        referenceMenuOptionValueTopMost = mnuTopMost.Checked;
        referenceMenuOptionValueGetMD5Checksum = mnuGetMD5Checksum.Checked;
        referenceMenuOptionValueSaveConfiguration = mnuSaveConfiguration.Checked;

        // FileSearch
        referenceTextPattern = txtPattern.Text;
        // The autocomplete collection object itself is kept and reassigned after the rebuild, so
        // earlier patterns stay available as suggestions.
        referenceAutoCompleteCustomSource = txtPattern.AutoCompleteCustomSource;

        referenceRadioButtonPathDrive = optPathDrive.Checked;
        referenceRadioButtonPathAllLocalDrives = optPathAllLocalDrives.Checked;
        referenceRadioButtonPathFavorites = optPathFavorites.Checked;

        referenceDriveListIndex = cmbDriveList.SelectedIndex;
        // The three combo indices are clamped from -1 to 0, so restoring them later always selects
        // an item.
        if (referenceDriveListIndex < 0) { referenceDriveListIndex = 0; }

        referenceCheckBoxSearchInSubfolders = chkSearchInSubfolders.Checked;
        referenceCheckBoxLeaveOutPattern = chkLeaveOutPattern.Checked;

        referenceCheckBoxLimitationDateTime = chkLimitationDateTime.Checked;
        referenceCheckBoxLimitationFilesize = chkLimitationFilesize.Checked;

        referenceComboIndexLimitationDateTime = cmbLimitationDateTime.SelectedIndex;
        if (referenceComboIndexLimitationDateTime < 0) { referenceComboIndexLimitationDateTime = 0; }

        referenceComboIndexLimitationFilesize = cmbLimitationFilesize.SelectedIndex;
        if (referenceComboIndexLimitationFilesize < 0) { referenceComboIndexLimitationFilesize = 0; }

        // The favorites and leave-out lists are cloned into detached ListViews, because the
        // originals are discarded by the rebuild below.
        referencePathFavoriteList = new System.Windows.Forms.ListView();
        ListViewExtensions.CreateClone(lvwPathFavorites, ref referencePathFavoriteList);

        referenceLeaveOutPatternList = new System.Windows.Forms.ListView();
        ListViewExtensions.CreateClone(lvwLeaveOutFilePattern, ref referenceLeaveOutPatternList);

        // ContentSearch
        SaveLastContentSearchConfiguration();
        referenceComboClassification = cmbClassification.Text;
        referenceComboIndexClassification = cmbClassification.SelectedIndex;

        // Keys start at 1 and are contiguous. The restore loop below reads them back as x + 1.
        referenceClassificationList = new Dictionary<int, IContentSearchConfiguration>();
        foreach (CCBoxItem cmbItem in cmbClassification.Items)
        {
          // Items whose Value is not a ContentSearchConfiguration are left out of the backup and
          // therefore do not reappear after the rebuild.
          referenceContentSearchConfiguration = cmbItem.Value as ContentSearchConfiguration;
          if (referenceContentSearchConfiguration != null)
          {
            classificationCount++;
            referenceClassificationList.Add(classificationCount, referenceContentSearchConfiguration);
          }
        }

        referenceCheckBoxSearchInContent = chkSearchInContent.Checked;
        referenceCheckBoxUseExclusionExpressions = chkUseExclusionExpressions.Checked;
        referenceCheckBoxSearchAllExpressions = chkSearchAllExpressions.Checked;
        referenceCheckBoxUseCaseSensitivity = chkCaseSensitive.Checked;

        referenceTextSearchExpressions = txtSearchExpressions.Text;
        referenceTextExclusionExpressions = txtExclusionExpressions.Text;

        // Result list
        if (lvwResult.Items != null && lvwResult.Items.Count > 0)
        {
          referenceResultList = new System.Windows.Forms.ListView();
          ListViewExtensions.CreateClone(lvwResult, ref referenceResultList);
        }

        selectedTabIndex = tabSearchOptions.SelectedIndex;
        // This keeps the panel's minimum width, which the constructor set to the panel's width at
        // startup, rather than the splitter position.
        splitterPos = splitContainer.Panel1MinSize;

        referenceLocation = Location;
        // InitializeComponent resets size and location from the designer, so both are captured
        // here and reapplied right after it.
        referenceSize = Size;
        #endregion

        // Resources must be switched before InitializeComponent runs, because the designer code
        // applies localized texts from them.
        ResourceManager.InitializeResources(this, languageId, false);

        // Clearing the controls and running InitializeComponent again creates fresh control
        // instances. Every field read in the backup section above now refers to a new control,
        // which is why values were copied into locals first.
        this.Controls.Clear();
        // Disposing the form's Events list releases handlers stored in it, including the
        // FormClosing handler, which is why that handler is attached again at the end.
        this.Events.Dispose();
        InitializeComponent();

        Size = referenceSize;
        Location = referenceLocation;

        InitializeFormAppearance();

        mnuDocumentation.Enabled = File.Exists(WelneVex.ResourceFunctions.GetUserGuideFilename(languageId));

        // Tooltips are set again because the rebuilt controls carry none of the old ones.
        ResourceManager.SetToolTips(this);

        #region Restore settings

        // The MD5 option is restored before the result list is rebuilt below, because
        // InitializeHitList reads it to decide whether to keep the hash column.
        mnuGetMD5Checksum.Checked = referenceMenuOptionValueGetMD5Checksum;
        
        // FileSearch
        txtPattern.Text = referenceTextPattern;
        txtPattern.AutoCompleteCustomSource = referenceAutoCompleteCustomSource;
        // The autocomplete mode and source are set again, since InitializeComponent created the
        // text box without the custom source.
        txtPattern.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
        txtPattern.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;

        // All three radio states are reassigned, so the one checked last wins if more than one was
        // saved as checked.
        optPathDrive.Checked = referenceRadioButtonPathDrive;
        optPathAllLocalDrives.Checked = referenceRadioButtonPathAllLocalDrives;
        optPathFavorites.Checked = referenceRadioButtonPathFavorites;

        // The drive list is rebuilt from DriveInfo. The old index is reapplied only if it is still
        // in range, because drives may have changed since the list was filled.
        InitializeDriveList();

        if (cmbDriveList.Items != null && referenceDriveListIndex < cmbDriveList.Items.Count)
        {
          cmbDriveList.SelectedIndex = referenceDriveListIndex;
        }

        // Both limitation combos are refilled first so their captions come from the new language.
        // The saved indices are reapplied afterwards.
        InitializeFileSizeLimitationList();
        cmbLimitationFilesize.SelectedIndex = referenceComboIndexLimitationFilesize;

        InitializeDateTimeLimitationList();
        cmbLimitationDateTime.SelectedIndex = referenceComboIndexLimitationDateTime;

        // The column header is recreated before the backed-up items are cloned back into the new
        // list.
        InitializeLeaveOutFilePatternList();
        // The cloned rows are copied into the new control through the ref field, replacing the
        // empty list InitializeComponent created.
        ListViewExtensions.CreateClone(referenceLeaveOutPatternList, ref lvwLeaveOutFilePattern);
        referenceLeaveOutPatternList = null;

        InitializePathFavoritesList();
        ListViewExtensions.CreateClone(referencePathFavoriteList, ref lvwPathFavorites);
        referencePathFavoriteList = null;

        this.chkSearchInSubfolders.Checked = referenceCheckBoxSearchInSubfolders;
        this.chkLeaveOutPattern.Checked = referenceCheckBoxLeaveOutPattern;
        this.chkLimitationDateTime.Checked = referenceCheckBoxLimitationDateTime;
        this.chkLimitationFilesize.Checked = referenceCheckBoxLimitationFilesize;

        // ContentSearch
        this.chkSearchInContent.Checked = referenceCheckBoxSearchInContent;

        if (referenceClassificationList != null)
        {
          // Keys run 1 to the count, so x + 1 walks them in the order the classifications appeared
          // before the rebuild.
          for (x = 0; x < referenceClassificationList.Count; x++)
          {
            referenceContentSearchConfiguration = referenceClassificationList[x + 1] as ContentSearchConfiguration;
            if (referenceContentSearchConfiguration != null)
            {
              cbItem = new CCBoxItem(referenceContentSearchConfiguration.Classification, referenceContentSearchConfiguration);
              classificationCount = cmbClassification.Items.Add(cbItem);
              // The check state follows IsActive, which SaveLastContentSearchConfiguration
              // refreshed from the check boxes before the backup.
              this.cmbClassification.SetItemChecked(classificationCount, referenceContentSearchConfiguration.IsActive);
              cbItem = null;
            }
          }
        }
        referenceClassificationList = null;

        // The text and then the index are restored. Setting SelectedIndex can raise
        // SelectedIndexChanged, which reloads the check boxes and text boxes. For that reason
        // those controls are restored again right after.
        cmbClassification.Text = referenceComboClassification;
        cmbClassification.SelectedIndex = referenceComboIndexClassification;

        this.chkUseExclusionExpressions.Checked = referenceCheckBoxUseExclusionExpressions;
        this.chkSearchAllExpressions.Checked = referenceCheckBoxSearchAllExpressions;
        this.chkCaseSensitive.Checked = referenceCheckBoxUseCaseSensitivity;

        this.txtExclusionExpressions.Text = referenceTextExclusionExpressions;
        this.txtSearchExpressions.Text = referenceTextSearchExpressions;

        // Result list
        if (referenceResultList != null)
        {
          // The column layout is rebuilt for the current search settings before the saved rows are
          // cloned back, so the row cells line up with the headers again.
          InitializeHitList();
          ListViewExtensions.CreateClone(referenceResultList, ref lvwResult);
          referenceResultList = null;
        }

        // Restores the minimum width captured above, so the left panel keeps its limit across
        // language changes.
        this.splitContainer.Panel1MinSize = splitterPos;
        this.tabSearchOptions.SelectedIndex = selectedTabIndex;

        // The language checks are restored last, after the handlers of the rebuilt controls have
        // had their chance to run during the restore.
        this.mnuLanguageGerman.Checked = referenceMenuOptionValueGermanLanguage;
        this.mnuLanguageEnglish.Checked = referenceMenuOptionValueEnglishLanguage;
        this.mnuTopMost.Checked = referenceMenuOptionValueTopMost;

        this.mnuSaveConfiguration.Checked = referenceMenuOptionValueSaveConfiguration;
        #endregion

        // InitializeComponent does not attach FormClosing, so the handler is reattached here, as
        // in the constructor. Without it, a language change would stop the configuration from
        // being saved on close.
        this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
        this.UseWaitCursor = false;
      }
    }
    #region Search & export
    /// <summary>
    /// Runs one complete search synchronously on the UI thread. Hits arrive through the
    /// MelteVan events subscribed in the constructor while SearchFiles runs.
    /// searchProcessIsActive guards against re-entry from the DoEvents calls made during the
    /// search. The summary message and the optional file export run only after SearchFiles returns.
    /// </summary>
    private void StartSearch()
    {
      int classificationSelectIndex = 0;
      long fileSizeMinValue = 0;
      long fileSizeMaxValue = 0;
      string searchResultMessage = string.Empty;
      string praefix = string.Empty;
      string searchPattern = string.Empty;
      DateTime limitationStartDateTime = DateTime.Now;
      DateTime limitationEndDateTime = DateTime.Now;

      IContentSearchConfiguration selectedConfiguration = null;

      // A call made while a search is already active skips the whole setup and search.
      if (!searchProcessIsActive)
      {
        // The flag is set before anything else, so DoEvents during setup cannot start a second
        // search.
        searchProcessIsActive = true;
        this.UseWaitCursor = true;

        btnStart.Enabled = false;
        btnStart.Visible = false;

        btnAbortSearch.Enabled = true;
        btnAbortSearch.Visible = true;
        btnAbortSearch.Cursor = System.Windows.Forms.Cursors.Arrow;

        // Menus and option panels are disabled while the start and abort buttons are swapped.
        // DoEvents then repaints the disabled state before the long synchronous call.
        ActivateControls(false);
        Application.DoEvents();

        // The counters are reset here, so the summary reflects only this run.
        searchResultInfo.NumberOfFoundFiles = 0;
        searchResultInfo.NumberOfHits = 0;
        searchResultInfo.SearchAborted = false;

        SearchConfiguration.Abortable = true;
        SearchConfiguration.SearchInSubfolders = chkSearchInSubfolders.Checked;
        SearchConfiguration.SearchInFileProperties = true;
        SearchConfiguration.SearchInArchiveContent = mnuSearchInArchiveContent.Checked;
        SearchConfiguration.SearchInAttachments = true;

        // The typed pattern is trimmed, defaulted to "*.*" when empty and otherwise cleaned, then
        // stored for the search and added to the autocomplete suggestions.
        searchPattern = txtPattern.Text.Trim();
        if (string.IsNullOrEmpty(searchPattern))
        {
          searchPattern = defaultSearchPattern;
        }
        else
        {
          searchPattern = WelneVex.FileFunctions.CleanFilePattern(searchPattern);
        }
        SearchConfiguration.FileSearchPattern = searchPattern;
        AddSearchPatternToAutoCompleteCustomSource(searchPattern);

        // Null means no leave-out filtering. A list is created only when the option is checked,
        // and only checked, non-empty patterns go into it.
        SearchConfiguration.LeaveOutFilePattern = null;
        if (chkLeaveOutPattern.Checked)
        {
          SearchConfiguration.LeaveOutFilePattern = new System.Collections.Generic.List<String>();
          foreach (ListViewItem entry in this.lvwLeaveOutFilePattern.Items)
          {
            if (entry.Checked)
            {
              searchPattern = entry.Text.Trim();
              if (!string.IsNullOrEmpty(searchPattern))
              {
                SearchConfiguration.LeaveOutFilePattern.Add(searchPattern);
              }
            }
          }
          // If no checked pattern remains, the option is unchecked in the UI, though an empty list
          // is still passed to the search.
          if (SearchConfiguration.LeaveOutFilePattern.Count == 0)
          {
            chkLeaveOutPattern.Checked = false;
          }
        }

        // Both period bounds are cut to midnight. Whether the end is inclusive depends on the
        // search engine.
        if (cmbLimitationDateTime.SelectedIndex >= 0)
        {
          SearchConfiguration.UseDateTimeLimitation = chkLimitationDateTime.Checked;
          // The combo index is cast straight to DateTimePeriods, which works because
          // InitializeDateTimeLimitationList inserted the captions in enum order.
          WelneVex.CommonFunctions.GetDateTimePeriodValue((WelneVex.CommonFunctions.DateTimePeriods)cmbLimitationDateTime.SelectedIndex, ref limitationStartDateTime, ref limitationEndDateTime);
          SearchConfiguration.DateTimeLimitationStartValue = limitationStartDateTime.Date; ;
          SearchConfiguration.DateTimeLimitationEndValue = limitationEndDateTime.Date;
        }
        else 
        { 
          SearchConfiguration.UseDateTimeLimitation = false;
        }

        // With the option unchecked, the size bounds are left as they were from any earlier
        // search, but the engine is told not to use them.
        SearchConfiguration.UseFilesizeLimitation = chkLimitationFilesize.Checked;
        if (SearchConfiguration.UseFilesizeLimitation)
        {
          FileSizeLimitation fileSizeLimitation = FileSizeLimitation.IsEmpty;

          // The selected combo index is cast to the enum. Example: index 2 is MaxSize1MB, giving
          // the range 0 to 1048576 bytes.
          fileSizeLimitation = (FileSizeLimitation)cmbLimitationFilesize.SelectedIndex;
          GetFileSizeLimitation(fileSizeLimitation, out fileSizeMinValue, out fileSizeMaxValue);
          SearchConfiguration.FilesizeLimitationStartValue = fileSizeMinValue;
          SearchConfiguration.FilesizeLimitationEndValue = fileSizeMaxValue;
          // Empty files have no content to scan, so content search is switched off for this run
          // and for the UI.
          if (fileSizeLimitation == FileSizeLimitation.IsEmpty)
          {
            chkSearchInContent.Checked = false;
          }
        }

        // A new list is built for every search, so paths from the previous run are dropped.
        SearchConfiguration.SearchPathList = null;
        SearchConfiguration.SearchPathList = new List<string>();

        if (optPathFavorites.Checked)
        {
          foreach (ListViewItem pathFavoriteItem in this.lvwPathFavorites.Items)
          {
            if (pathFavoriteItem.Checked)
            {
              praefix = pathFavoriteItem.Text;
              // Checked favorites that no longer exist on disk are skipped rather than passed to
              // the engine.
              if (Directory.Exists(praefix))
              {
                SearchConfiguration.SearchPathList.Add(praefix);
              }
            }
          }
          // Falls back to the drive option when no checked favorite exists on disk. The next block
          // then adds the selected drive.
          if (SearchConfiguration.SearchPathList.Count == 0) { optPathDrive.Checked = true; }
        }
        if (optPathDrive.Checked)
        {
          // Without a selection, the first drive is taken.
          if (cmbDriveList.SelectedItem == null)
          { cmbDriveList.SelectedItem = cmbDriveList.Items[0]; }
          // Drive list entries look like "C:\ [Label]". The text is cut at the first space, and
          // GetPathRoot then reduces it to the root.
          praefix = cmbDriveList.SelectedItem.ToString();
          if (praefix.Contains(driveListSeparator))
          {
            praefix = praefix.Substring(0, praefix.IndexOf(driveListSeparator));
          }
          // Example: "C:\ [System]" is cut to "C:\", and GetPathRoot leaves "C:\" unchanged.
          praefix = Path.GetPathRoot(praefix);
          if (System.IO.Directory.Exists(praefix))
          {
            SearchConfiguration.SearchPathList.Add(praefix);
          }
        }
        else if (optPathAllLocalDrives.Checked)
        {
          // Drives that are not ready are skipped, and each ready drive contributes its root, such
          // as "D:\".
          foreach (DriveInfo drive in DriveInfo.GetDrives())
          {
            if (drive.IsReady)
            {
              praefix = Path.GetPathRoot(drive.RootDirectory.Name);
              if (Directory.Exists(praefix))
              {
                SearchConfiguration.SearchPathList.Add(praefix);
              }
            }
          }
        }

        // The content search flag is read after the size check above, which may have cleared it
        // for empty files.
        SearchConfiguration.SearchContent = chkSearchInContent.Checked;
        if (SearchConfiguration.SearchContent)
        {
          // At least one classification must be checked for a content search. The last shown one
          // is checked in that case, which requires lastClassificationSelectedIndex to be 0 or
          // above.
          if (this.cmbClassification.CheckedItems.Count == 0)
          {
            cmbClassification.SetItemChecked(lastClassificationSelectedIndex, true);
          }
          // The editor contents are flushed into the shown classification first, so the
          // configurations handed to the engine include unsaved edits.
          SaveLastContentSearchConfiguration();
          SearchConfiguration.ContentSearchConfigurations.Clear();
          // Keys run 1..n over the checked items, as InitializeHitList expects.
          foreach (CCBoxItem cmbItem in this.cmbClassification.CheckedItems)
          {
            selectedConfiguration = cmbItem.Value as ContentSearchConfiguration;
            if (selectedConfiguration != null)
            {
              classificationSelectIndex++;
              SearchConfiguration.ContentSearchConfigurations.Add(classificationSelectIndex, selectedConfiguration);
            }
          }
        }

        // The engine reads its settings from this static property during SearchFiles.
        MelteVan.Common.SearchConfiguration = SearchConfiguration;
        writeResultListInFile = mnuWriteResultListInFile.Checked;

        // InitializeHitList reads the content configurations and writeResultListInFile set above.
        // It must therefore run after both, and before SearchFiles produces rows.
        InitializeHitList();
        // Blocks until the search ends or is aborted. All rows arrive through the subscribed event
        // handlers during this call.
        MelteVan.FileSearch.SearchFiles();

        btnAbortSearch.Cursor = System.Windows.Forms.Cursors.Default;
        btnAbortSearch.Enabled = false;
        btnAbortSearch.Visible = false;

        btnStart.Enabled = true;
        btnStart.Visible = true;

        ActivateControls(true);
        this.UseWaitCursor = false;

        // An empty message clears the status text and image.
        DisplayStatus(string.Empty, ImageListitem.Folder);
      }
      
      // The flag is reset outside the if as well, so it is always cleared once StartSearch
      // returns.
      searchProcessIsActive = false;

      // The summary is assembled from the counters. Content searches report scanned files and
      // hits, while name searches report found files only.
      if (searchResultInfo.SearchAborted)
      {
        searchResultMessage = ResourceManager.GetString(Resources.Key.MessageSearchAborted, "The search was canceled!") + newTextLine;
      }

      if (SearchConfiguration.SearchContent)
      {
        // The count is passed as a placeholder argument to the localized text. The literal is the
        // fallback when no resource exists.
        searchResultMessage += ResourceManager.GetString(Resources.Key.MessageScannedFiles, "Scanned files:", searchResultInfo.NumberOfFoundFiles.ToString()) + newTextLine;
        searchResultMessage += ResourceManager.GetString(Resources.Key.MessageNumberOfSearchResults, "Number of search results:", searchResultInfo.NumberOfHits.ToString());
      }
      else
      {
        searchResultMessage += ResourceManager.GetString(Resources.Key.MessageNumberOfFilesFound, "Number of files found:", searchResultInfo.NumberOfFoundFiles.ToString());
      }

      System.Windows.Forms.MessageBox.Show(searchResultMessage, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

      // In write-to-file mode the export dialog opens after the summary has been closed.
      if (writeResultListInFile)
      {
        ExportListviewIntoFile();
      }
    }

    /// <summary>
    /// Formats a byte count for the Size column. Without the KB option the raw number is shown, so
    /// 2048 bytes appear as "2048". With it, the value comes from Common.ConvertFileSizeToKBytes
    /// followed by " KB".
    /// </summary>
    private string ConvertFileSizeToString(long fileSizeValue, bool showFileSizeInKBytes)
    {
      string result = string.Empty;

      if (showFileSizeInKBytes == true)
      { 
        result = Common.ConvertFileSizeToKBytes(fileSizeValue).ToString() + " KB"; 
      }
      else
      { 
        result = fileSizeValue.ToString();
      }
      return result;
    }


    /// <summary>
    /// Returns an empty string when the name is empty or no file exists at that path. Names built
    /// for entries inside containers, such as "[a.zip] b.txt", therefore get an empty hash.
    /// </summary>
    private string GetMd5Checksum(string fileName)
    {
      string md5Sum = string.Empty;
      
      if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
      {
        md5Sum = Common.CalculateMD5String(fileName);
      }
      return md5Sum;
    }
    #endregion

    #region Helpers

    /// <summary>
    /// Start and abort buttons and the result list are left alone, so the abort button stays usable
    /// while everything else is disabled.
    /// </summary>
    private void ActivateControls(bool enabled)
    {
      // File
      mnuFile.Enabled = enabled;

      // Options
      mnuOptions.Enabled = enabled;

      // Info
      mnuInfos.Enabled = enabled;

      // Search path
      panSearchPath.Enabled = enabled;

      // panSearchExpressions
      panSearchExpressions.Enabled = enabled;
    }

    /// <summary>
    /// DoEvents keeps the window painting during the synchronous search. It also lets the abort
    /// button's click be processed.
    /// </summary>
    private void DisplayStatus(string message, ImageListitem imageType)
    {
      // An empty message also clears the image. Otherwise the image at the enum's index in
      // imgListFiles is copied into a new Bitmap for the status label.
      int imageKey = 0;
      StatusLabel.Text = message;
      if (!string.IsNullOrEmpty(message))
      {
        imageKey = (int)imageType;
        StatusLabel.Image = new System.Drawing.Bitmap(imgListFiles.Images[imageKey]);
      }
      else
      {
        StatusLabel.Image = null;
      }
      StatusStrip.Refresh();
      Application.DoEvents();
    }

    private void DirectoryScanStarted_Event(object sender, DirectoryScanArgs e)
    {
      string name = string.Empty;
      // The full name of the directory info is preferred, and the plain directory name is used
      // when no info object is supplied.
      if (e.Info != null)
      {
        name = e.Info.FullName;
      }
      else
      {
        name = e.DirectoryName;
      }
      DisplayStatus(name, ImageListitem.Folder);
    }
    private void DirectoryScanNotPossible_Event(object sender, DirectoryScanArgs e)
    {
      string name = string.Empty;
      string result = string.Empty;
      IFoundItem foundItem = null;
      ListViewItem item = null;
      
      if (e.Info != null)
      { name = e.Info.FullName; }
      else
      { name = e.DirectoryName; }

      // A FoundItem is created just to carry the name, so this row has an IFoundItem in its Tag
      // like the rows from the content handlers.
      foundItem = new MelteVan.FoundItem();
      foundItem.Info.FullName = name;

      result = "[" + ResourceManager.GetString(Resources.Key.MessageFolderCouldNotOpen, "Folder could not open") + "]";

      item = new ListViewItem(name);
      item.Tag = foundItem;
      foundItem = null;

      // In content mode the four empty cells move the message into the Classification position.
      // Otherwise it lands in the Filename cell, after the path.
      if (SearchConfiguration.SearchContent)
      {
        item.SubItems.Add(string.Empty);
        item.SubItems.Add(string.Empty);
        item.SubItems.Add(string.Empty);
        item.SubItems.Add(string.Empty);
      }
      // The message is drawn in dark red on the list's own background and font.
      item.SubItems.Add(result, Color.DarkRed, lvwResult.BackColor, lvwResult.Font);

      item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

      // This row always goes to the ListView, also in write-to-file mode.
      item = lvwResult.Items.Add(item);
      RefreshHitlist(item);
      item = null;
    }
    private void FileScanInfo_Event(object sender, FileScanArgs e)
    {
      ImageListitem imageType = ImageListitem.File;
      string name = string.Empty;
      string fileName = string.Empty;
      string praefix = string.Empty;
      string archiveFileName = string.Empty;

      if (e.Info != null)
      {
        // IsStarted marks the start of a file scan and shows the item with a file or archive icon.
        // Other notifications show the parent directory with a folder icon.
        if (e.IsStarted == true)
        {
          // Archive types get the zip icon. Every other type keeps the file icon set as the
          // default above.
          switch (e.Info.Type)
          {
            case FileType.SevenZip:
            case FileType.ZipArchiveFile:
            case FileType.Jar:
            case FileType.RarArchiveFile:
              imageType = ImageListitem.ZipFile;
              break;

            case FileType.Pdf:
            case FileType.MicrosoftOpenXmlContentItem:
            case FileType.MicrosoftOpenXmlContentItemContainer:
            case FileType.OpenDocumentContainer:
              imageType = ImageListitem.File;
              break;
          }

          praefix = e.Info.GetParentDirectory();

          System.Collections.Generic.List<string> parentFilenames = e.Info.GetParentFilenames();

          // For nested items, the first parent is shown plain and deeper ones in brackets,
          // followed by the item name. Example: "a.zip [b.docx] [item]".
          if (parentFilenames.Count > 0)
          {
            for (int x = 0; x < parentFilenames.Count; x++)
            {
              archiveFileName = parentFilenames[x] as string;
              if (x > 0) { archiveFileName = " [" + archiveFileName + "]"; }
              fileName += archiveFileName;
            }
            fileName += " [" + e.Info.Name + "]";
          }
          else
          {
            fileName = e.Info.Name;
          }
          // The display name is joined to the parent directory. An event without info leaves the
          // name empty, which clears the status bar.
          name = Path.Combine(praefix, fileName);
        }
        else
        {
          imageType = ImageListitem.Folder;
          name = e.Info.GetParentDirectory();
        }
      }

      DisplayStatus(name, imageType);
    }
    private void FileWasFound_Event(object sender, FileWasFoundArgs e)
    {
      string fileSize = string.Empty;
      string praefix = string.Empty;
      string filename = string.Empty;
      string filetime = string.Empty;
      string md5Sum = string.Empty;

      ListViewItem item = null;

      // Every reported file is counted, also in content mode, where the count is shown as scanned
      // files.
      searchResultInfo.NumberOfFoundFiles++;

      // In content mode a file only counts as scanned. A row is added later by
      // ContentWasFound_Event, if at all.
      if (SearchConfiguration.SearchContent)
      {
        // The file is handed to the content search. Hits come back as separate ContentWasFound
        // events, and unreadable files as FileCouldNotRead events.
        MelteVan.Common.SearchContentInFile(e.Info);
        return;
      }

      if (e.Info != null)
      {
        // A hash the engine has already computed is kept.
        md5Sum = e.Info.HashValue;

        // When the engine supplies a FileInfo, path, name, time and size come from it. Otherwise
        // they are taken from the item's own properties.
        if (e.Info.File != null)
        {
          praefix = e.Info.File.DirectoryName;
          filename = e.Info.File.Name;
          filetime = Common.ConvertDateTime(e.Info.File.LastWriteTime);

          fileSize = ConvertFileSizeToString(e.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
        }
        else
        {
          filename = e.Info.FullName;
          if (!string.IsNullOrEmpty(filename))
          {
            praefix = Path.GetDirectoryName(filename);
          }
          filename = e.Info.Name;
          filetime = Common.ConvertDateTime(e.Info.LastWriteTime);

          fileSize = ConvertFileSizeToString(e.Info.Size, mnuShowFileSizeInKBytes.Checked);
        }

        // With MD5 on, five cells are built. Without it, four cells fill Pathname, Filename, Date
        // and Size.
        if (mnuGetMD5Checksum.Checked)
        {
          // The hash from the search engine is reused if present. Otherwise it is computed once
          // and stored back on the item.
          if (string.IsNullOrEmpty(md5Sum)) { md5Sum = GetMd5Checksum(Path.Combine(praefix, filename)); e.Info.HashValue = md5Sum; }
          // Name-only search keeps four columns, plus HashCode, which has shifted to index 4 after
          // InitializeHitList removed the content columns.
          string[] columValues = new string[5];
          columValues[(int)ResultListColumns.Pathname] = praefix;
          columValues[(int)ResultListColumns.Filename] = filename;
          columValues[(int)ResultListColumns.Date] = filetime;
          columValues[(int)ResultListColumns.Size] = fileSize;
          columValues[4] = md5Sum;

          item = new ListViewItem(columValues);
        }
        else
        {
          string[] columValues = new string[4];
          columValues[(int)ResultListColumns.Pathname] = praefix;
          columValues[(int)ResultListColumns.Filename] = filename;
          columValues[(int)ResultListColumns.Date] = filetime;
          columValues[(int)ResultListColumns.Size] = fileSize;

          item = new ListViewItem(columValues);
        }

        item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
        // The found item is kept on the Filename cell here. Rows from the other handlers keep it
        // on ListViewItem.Tag instead. GetFilenameFromResultlist checks item.Tag first and falls
        // back to the Pathname and Filename cell texts.
        item.SubItems[(int)ResultListColumns.Filename].Tag = e.Info;

        // In write-to-file mode the row is only inserted into resultList, and the ListView stays
        // empty.
        if (!writeResultListInFile)
        {
          item = lvwResult.Items.Add(item);
          RefreshHitlist(item);
        }
        else
        {
          ExportResultList.InsertListItemIntoDataTable(item, resultList);
        }

        // Name-only search still descends into archives and PDFs when archive content search is
        // enabled. Entries found inside are reported through FileWasFoundInArchive_Event.
        if (SearchConfiguration.SearchInArchiveContent)
        {
          switch (e.Info.Type)
          {
            case FileType.MicrosoftCompoundDocument:
            case FileType.SevenZip:
            case FileType.ZipArchiveFile:
            case FileType.RarArchiveFile:
            case FileType.Jar:
            case FileType.Pdf:
              MelteVan.ArchiveFileSearch.SearchFiles(e.Info);
              break;
          }
        }
      }
    }

    /// <summary>
    /// Entries flagged as count-only raise the found-file counter without producing a row. Others
    /// are handled as archive entries.
    /// </summary>
    private void FileWasFoundInArchive_Event(object sender, FileWasFoundInArchiveArgs e)
    {
      // Some archive entries are only counted, not listed.
      if (e.CountOnlyItem)
        searchResultInfo.NumberOfFoundFiles++;
      else
        this.SearchInContainerFile(e.FoundItem, true);

      Application.DoEvents();
    }

    /// <summary>
    /// Entries found inside non-archive containers take the same path, with the archive flag set to
    /// false.
    /// </summary>
    private void FileWasFoundInContainer_Event(object sender, FileWasFoundInContainerArgs e)
    {
      this.SearchInContainerFile(e.FoundItem, false);
      Application.DoEvents();
    }

    private void ContentWasFound_Event(object sender, ContentWasFoundArgs e)
    {
      string fileSize = string.Empty;
      string praefix = string.Empty;
      string filename = string.Empty;
      string filetime = string.Empty;
      string md5Sum = string.Empty;
      string expression = string.Empty;
      string classification = string.Empty;
      string content = string.Empty;

      ListViewItem item = null;

      // Each event is counted as one hit, so a file matching in several places or classifications
      // adds several hits.
      searchResultInfo.NumberOfHits++;

      if (e.FoundItem != null)
      {
        expression = e.FoundItem.Expression;
        // For classifications that require all terms, the expression cell shows a fixed localized
        // note instead of one expression.
        if (e.FoundItem.AllExpressionsHaveBeenFound)
        {
          expression = "[" + ResourceManager.GetString(Resources.Key.MessageContainingAllOfTheSearchTerms, "Containing all search terms") + "]";
        }
        classification = e.FoundItem.Classification;
        content = e.FoundItem.ContentExcerpt;

        if (e.FoundItem.Info != null)
        {
          // The display is built differently for entries inside a container and for files on disk.
          // Only top-level files without a parent take their hash from the engine.
          if (e.FoundItem.Info.ParentItem != null)
          {
            // For these parent types the row shows the enclosing files as bracketed names in front
            // of the entry name, with the path of the outermost file.
            switch (e.FoundItem.Info.ParentItem.Type)
            {
              case FileType.SevenZip:
              case FileType.ZipArchiveFile:
              case FileType.RarArchiveFile:
              case FileType.Jar:
              case FileType.MicrosoftOpenXmlContentItem:
              case FileType.MicrosoftOpenXmlContentItemContainer:
              case FileType.OpenDocumentContainer:
              case FileType.Pdf:
                {
                  praefix = e.FoundItem.Info.GetParentDirectory();

                  System.Collections.Generic.List<string> parentFilenames = e.FoundItem.Info.GetParentFilenames();

                  // Each enclosing container name is prefixed in brackets. Example: a hit inside
                  // b.docx within a.zip shows as "[a.zip] [b.docx] name".
                  foreach (string params1 in parentFilenames)
                    filename += "[" + params1 + "] ";

                  // A display name supplied by the engine is preferred over the raw entry name.
                  if (!string.IsNullOrEmpty(e.FoundItem.Info.DisplayName))
                  {
                    filename += e.FoundItem.Info.DisplayName;
                  }
                  else
                  {
                    filename += e.FoundItem.Info.Name;
                  }

                  // A sub-object name, when present, is appended in brackets, for example
                  // "report.docx [Sheet1]".
                  if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                  {
                    filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                  }

                  // Entries inside containers may have no timestamp of their own. In that case the
                  // date of the enclosing file is shown instead.
                  if (e.FoundItem.Info.LastWriteTime == DateTime.MinValue)
                  {
                    if (e.FoundItem.Info.ParentItem.File != null)
                    {
                      filetime = Common.ConvertDateTime(e.FoundItem.Info.ParentItem.File.LastWriteTime);
                    }
                    else
                    {
                      filetime = Common.ConvertDateTime(e.FoundItem.Info.ParentItem.LastWriteTime);
                    }
                  }
                  else
                  {
                    filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);
                  }

                  // Entry sizes come from the item's Size, because entries inside containers have
                  // no FileInfo of their own.
                  fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                }
                break;

              // Parents of any other type are shown like plain files, from the FileInfo when one
              // exists.
              default:
                {
                  if (e.FoundItem.Info.File != null)
                  {
                    praefix = e.FoundItem.Info.File.DirectoryName;
                    filename = e.FoundItem.Info.File.Name;
                    filetime = Common.ConvertDateTime(e.FoundItem.Info.File.LastWriteTime);

                    fileSize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                  }
                  else
                  {
                    if (!string.IsNullOrEmpty(e.FoundItem.Info.FullName))
                    {
                      praefix = Path.GetDirectoryName(e.FoundItem.Info.FullName);
                    }
                    filename = e.FoundItem.Info.Name;
                    filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);

                    fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                  }

                  if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                  {
                    filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                  }
                }
                break;
            }
          }
          else
          {
            if (e.FoundItem.Info.File != null)
            {
              praefix = e.FoundItem.Info.File.DirectoryName;
              filename = e.FoundItem.Info.File.Name;
              filetime = Common.ConvertDateTime(e.FoundItem.Info.File.LastWriteTime);

              fileSize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
              md5Sum = e.FoundItem.Info.HashValue;
            }
            else
            {
              praefix = Path.GetDirectoryName(e.FoundItem.Info.FullName);
              filename = e.FoundItem.Info.Name;
              filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);

              fileSize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
              md5Sum = e.FoundItem.Info.HashValue;
            }
            if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
            {
              filename = filename + " [" + e.FoundItem.SubObjectName + "]";
            }
          }
        }

        // A missing hash is computed from the displayed path. The computed value, possibly empty,
        // is then stored back on the item.
        if (mnuGetMD5Checksum.Checked)
        {
          if (string.IsNullOrEmpty(md5Sum))
          {
            md5Sum = GetMd5Checksum(Path.Combine(praefix, filename));
          }
          e.FoundItem.Info.HashValue = md5Sum;
        }

        // The cell count must match the columns left by InitializeHitList. With classification and
        // MD5 there are 8 cells. Without MD5 there are 7, Content being last. Without the
        // classification column, Expression, Content and Hash move down to indices 4, 5 and 6.
        if (displayClassificationColumn)
        {
          if (mnuGetMD5Checksum.Checked)
          {
            string[] columValues = new string[8];
            columValues[(int)ResultListColumns.Pathname] = praefix;
            columValues[(int)ResultListColumns.Filename] = filename;
            columValues[(int)ResultListColumns.Date] = filetime;
            columValues[(int)ResultListColumns.Size] = fileSize;
            columValues[(int)ResultListColumns.Classification] = classification;
            columValues[(int)ResultListColumns.Expression] = expression;
            columValues[(int)ResultListColumns.Content] = content;
            columValues[(int)ResultListColumns.HashCode] = md5Sum;

            item = new ListViewItem(columValues);
          }
          else
          {
            string[] columValues = new string[7];
            columValues[(int)ResultListColumns.Pathname] = praefix;
            columValues[(int)ResultListColumns.Filename] = filename;
            columValues[(int)ResultListColumns.Date] = filetime;
            columValues[(int)ResultListColumns.Size] = fileSize;
            columValues[(int)ResultListColumns.Classification] = classification;
            columValues[(int)ResultListColumns.Expression] = expression;
            columValues[(int)ResultListColumns.Content] = content;

            item = new ListViewItem(columValues);
          }
        }
        else
        {
          if (mnuGetMD5Checksum.Checked)
          {
            string[] columValues = new string[7];
            columValues[(int)ResultListColumns.Pathname] = praefix;
            columValues[(int)ResultListColumns.Filename] = filename;
            columValues[(int)ResultListColumns.Date] = filetime;
            columValues[(int)ResultListColumns.Size] = fileSize;
            columValues[4] = expression;
            columValues[5] = content;
            columValues[6] = md5Sum;

            item = new ListViewItem(columValues);
          }
          else
          {
            string[] columValues = new string[6];
            columValues[(int)ResultListColumns.Pathname] = praefix;
            columValues[(int)ResultListColumns.Filename] = filename;
            columValues[(int)ResultListColumns.Date] = filetime;
            columValues[(int)ResultListColumns.Size] = fileSize;
            columValues[4] = expression;
            columValues[5] = content;

            item = new ListViewItem(columValues);
          }
        }
        // The found item is stored on the row, so GetFilenameFromResultlist can resolve the file
        // through the Tag.
        item.Tag = e.FoundItem;
        item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

        if (!writeResultListInFile)
        {
          item = lvwResult.Items.Add(item);
          RefreshHitlist(item);
        }
        else
        {
          ExportResultList.InsertListItemIntoDataTable(item, resultList);
        }

        item = null;
      }
      // Lets the window repaint and the abort button respond between hits.
      System.Windows.Forms.Application.DoEvents();
    }
    private void FileCouldNotRead_Event(object sender, FileCouldNotReadArgs e)
    {
      string result = string.Empty;
      string praefix = string.Empty;
      string filename = string.Empty;
      string filetime = string.Empty;
      string filesize = string.Empty;

      ListViewItem item = null;

      // Without a found item or info, the row keeps empty path, name, time and size cells and
      // shows only the message.
      if (e.FoundItem != null && e.FoundItem.Info != null)
      {

        if (e.FoundItem.Info.ParentItem != null)
        {
          switch (e.FoundItem.Info.ParentItem.Type)
          {
            case FileType.SevenZip:
            case FileType.ZipArchiveFile:
            case FileType.RarArchiveFile:
            case FileType.Jar:
            case FileType.MicrosoftOpenXmlContentItem:
            case FileType.MicrosoftOpenXmlContentItemContainer:
            case FileType.OpenDocumentContainer:
            case FileType.Pdf:
              {
                // As in ContentWasFound_Event, container entries show their enclosing files in
                // brackets. Here the entry name is always used, never a display name.
                praefix = e.FoundItem.Info.GetParentDirectory();

                System.Collections.Generic.List<string> parentFilenames = e.FoundItem.Info.GetParentFilenames();

                foreach (string params1 in parentFilenames)
                  filename += "[" + params1 + "] ";

                  filename += e.FoundItem.Info.Name;


                if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                {
                  filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                }

                // DateTime.MinValue marks an entry without its own timestamp. The enclosing file's
                // date is used instead, from its FileInfo when available.
                if (e.FoundItem.Info.LastWriteTime == DateTime.MinValue)
                {
                  if (e.FoundItem.Info.ParentItem.File != null)
                  {
                    filetime = Common.ConvertDateTime(e.FoundItem.Info.ParentItem.File.LastWriteTime);
                  }
                  else
                  {
                    filetime = Common.ConvertDateTime(e.FoundItem.Info.ParentItem.LastWriteTime);
                  }
                }
                else
                {
                  filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);
                }

                filesize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
              }
              break;

            default:
              {
                if (e.FoundItem.Info.File != null)
                {
                  praefix = e.FoundItem.Info.File.DirectoryName;
                  filename = e.FoundItem.Info.File.Name;
                  filetime = Common.ConvertDateTime(e.FoundItem.Info.File.LastWriteTime);

                  filesize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
                }
                else
                {
                  praefix = Path.GetDirectoryName(e.FoundItem.Info.FullName);
                  filename = e.FoundItem.Info.Name;
                  filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);

                  filesize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
                }

                if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
                {
                  filename = filename + " [" + e.FoundItem.SubObjectName + "]";
                }
              }
              break;
          }
        }
        else
        {
          if (e.FoundItem.Info.File != null)
          {
            praefix = e.FoundItem.Info.File.DirectoryName;
            filename = e.FoundItem.Info.File.Name;
            filetime = Common.ConvertDateTime(e.FoundItem.Info.File.LastWriteTime);

            filesize = ConvertFileSizeToString(e.FoundItem.Info.File.Length, mnuShowFileSizeInKBytes.Checked);
          }
          else
          {
            praefix = Path.GetDirectoryName(e.FoundItem.Info.FullName);
            filename = e.FoundItem.Info.Name;
            filetime = Common.ConvertDateTime(e.FoundItem.Info.LastWriteTime);

            filesize = ConvertFileSizeToString(e.FoundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);
          }

          if (!string.IsNullOrEmpty(e.FoundItem.SubObjectName))
          {
            filename = filename + " [" + e.FoundItem.SubObjectName + "]";
          }
        }
      }

      // Signed or encrypted data gets its own message. Every other error code shares the generic
      // "could not read" text.
      switch (e.ErrorInfo)
      {
        case FileCouldNotReadError.SignedOrEncrypted:
          result = ResourceManager.GetString(Resources.Key.MessageFileSignedOrEncrypted, "Signed or encrypted data");
          break;

        default:
          result = ResourceManager.GetString(Resources.Key.MessageFileCouldNotRead, "File could not read");
          break;
      }

      item = new ListViewItem(praefix);
      item.Tag = e.FoundItem;
      item.SubItems.Add(filename);
      item.SubItems.Add(filetime);
      item.SubItems.Add(filesize);
      // The message always goes in the fifth cell, which is the Classification column when content
      // search is on.
      item.SubItems.Add("[" + result + "]", Color.DarkRed, lvwResult.BackColor, lvwResult.Font);

      item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

      // The row is routed like a found file, either to the ListView or to resultList.
      if (!writeResultListInFile)
      {
        item = lvwResult.Items.Add(item);
        RefreshHitlist(item);
      }
      else
      {
        ExportResultList.InsertListItemIntoDataTable(item, resultList);
      }
      item = null;
    }

    /// <summary>
    /// Handles one entry found inside an archive or other container. The flag chooses which
    /// MelteVan content search call is used in content mode.
    /// </summary>
    private void SearchInContainerFile(IFoundItem foundItem, bool containerIsArchiveFile)
    {
      string fileSize = string.Empty;
      string praefix = string.Empty;
      string filetime = string.Empty;
      string filename = string.Empty;

      if (foundItem != null)
      {
        // Counted whenever an item is passed in, whether or not it produces a row.
        searchResultInfo.NumberOfFoundFiles++;

        // In content mode no row is added here. Rows come from ContentWasFound_Event if the entry
        // matches.
        if (SearchConfiguration.SearchContent)
        {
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
          // In name-only mode, rows are added only for entries whose parent is one of the listed
          // container types. Entries with any other parent produce no row.
          if (foundItem.Info != null && foundItem.Info.ParentItem != null)
          {
            switch (foundItem.Info.ParentItem.Type)
            {
              case FileType.SevenZip:
              case FileType.ZipArchiveFile:
              case FileType.RarArchiveFile:
              case FileType.Jar:
              case FileType.MicrosoftOpenXmlContentItem:
              case FileType.MicrosoftOpenXmlContentItemContainer:
              case FileType.OpenDocumentContainer:
              case FileType.Pdf:
                praefix = foundItem.Info.GetParentDirectory();

                System.Collections.Generic.List<string> parentFilenames = foundItem.Info.GetParentFilenames();

                foreach (string params1 in parentFilenames)
                  filename += "[" + params1 + "] ";

                if (!string.IsNullOrEmpty(foundItem.Info.DisplayName))
                {
                  filename += foundItem.Info.DisplayName;
                }
                else
                {
                  filename += foundItem.Info.Name;
                }

                if (!string.IsNullOrEmpty(foundItem.SubObjectName))
                {
                  filename = filename + " [" + foundItem.SubObjectName + "]";
                }

                if (foundItem.Info.LastWriteTime == DateTime.MinValue)
                {
                  if (foundItem.Info.ParentItem.File != null)
                  {
                    filetime = Common.ConvertDateTime(foundItem.Info.ParentItem.File.LastWriteTime);
                  }
                  else
                  {
                    filetime = Common.ConvertDateTime(foundItem.Info.ParentItem.LastWriteTime);
                  }
                }
                else
                {
                  filetime = Common.ConvertDateTime(foundItem.Info.LastWriteTime);
                }

                fileSize = ConvertFileSizeToString(foundItem.Info.Size, mnuShowFileSizeInKBytes.Checked);

                // Four cells are built, so when the MD5 column is present its cell stays empty for
                // these rows.
                string[] columValues = new string[4];
                columValues[(int)ResultListColumns.Pathname] = praefix;
                columValues[(int)ResultListColumns.Filename] = filename;
                columValues[(int)ResultListColumns.Date] = filetime;
                columValues[(int)ResultListColumns.Size] = fileSize;

                ListViewItem item = new ListViewItem(columValues);
                item.Tag = foundItem;
                item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);
                // These rows are added to the ListView directly, also in write-to-file mode.
                item = lvwResult.Items.Add(item);
                RefreshHitlist(item);
                item = null;

                // An entry that is itself an archive or PDF is passed on to
                // MelteVan.Common.SearchContentInArchiveFile for a further pass.
                if (SearchConfiguration.SearchInArchiveContent)
                {
                  switch (foundItem.Info.Type)
                  {
                    case FileType.SevenZip:
                    case FileType.ZipArchiveFile:
                    case FileType.RarArchiveFile:
                    case FileType.Jar:
                    case FileType.Pdf:
                      MelteVan.Common.SearchContentInArchiveFile(ref foundItem);
                      break;
                  }
                }
                break;
            }
          }
        }
      }
    }

    #endregion
    #region Results

    /// <summary>
    /// Builds the result columns in ResultListColumns order and then removes the ones not needed.
    /// Removal always goes from the highest index down, so the earlier hard-coded indices still
    /// point at the intended columns. Example: no MD5 and no content search removes 7, then 6, 5
    /// and 4, leaving Pathname, Filename, Date and Size.
    /// </summary>
    private void InitializeHitList()
    {
      // Stays false when no active classification is inspected, so the Content column is kept in
      // that case.
      bool allExpressionsMustBeFound = false;
      int columnCount = 0;

      System.Windows.Forms.ColumnHeader[] itemsList = null;
      ResultListColumns resultListColumn;

      // BeginUpdate and EndUpdate bracket the rebuild, so the list is redrawn once at the end.
      lvwResult.BeginUpdate();
      if (lvwResult.BackgroundImage != null)
      {
        lvwResult.BackgroundImage.Dispose();
        lvwResult.BackgroundImage = null;
        // The background image only shows the idle hint. Once results are displayed, the resize
        // handler that redraws the image is detached.
        lvwResult.Resize -= new System.EventHandler(this.lvwResult_Resize);
      }
      // Clear removes both the rows and the columns of the previous search.
      lvwResult.Clear();

      lvwResult.View = View.Details;
      lvwResult.GridLines = true;

      // All eight columns are created first, one per ResultListColumns value, and the unused ones
      // are removed afterwards.
      columnCount = Enum.GetNames(typeof(ResultListColumns)).Length;
      itemsList = new System.Windows.Forms.ColumnHeader[columnCount];

      for (int i = 0; i < columnCount; i++)
      {
        itemsList[i] = new System.Windows.Forms.ColumnHeader();

        resultListColumn = (ResultListColumns)i;
        itemsList[i].Name = resultListColumn.ToString();
        // The header text key is cast from the column position, so Resources.ColumnHeader must
        // list its entries in the same order as ResultListColumns.
        itemsList[i].Text = ResourceManager.GetString((Resources.ColumnHeader)i, resultListColumn.ToString());
        // DisplayIndex matches the creation position, so the visible order follows the enum.
        itemsList[i].DisplayIndex = i;

        switch (resultListColumn)
        {
          // Fixed widths in pixels. Size is right-aligned so the numbers line up.
          case ResultListColumns.Pathname:
            itemsList[i].Width = 300;
            itemsList[i].ImageIndex = Convert.ToInt32(ImageListitem.Folder);
            break;
          case ResultListColumns.Filename:
            itemsList[i].Width = 200;
            itemsList[i].ImageIndex = Convert.ToInt32(ImageListitem.File);
            break;
          case ResultListColumns.Date:
            itemsList[i].Width = 100;
            break;
          case ResultListColumns.Size:
            itemsList[i].Width = 70;
            itemsList[i].TextAlign = HorizontalAlignment.Right;
            break;
          case ResultListColumns.Classification:
            itemsList[i].Width = 100;
            break;
          case ResultListColumns.Expression:
            itemsList[i].Width = 100;
            break;
          case ResultListColumns.Content:
            itemsList[i].Width = 150;
            break;
          case ResultListColumns.HashCode:
            itemsList[i].Width = 70;
            break;
        }
      }
      // All headers are added in one call.
      lvwResult.Columns.AddRange(itemsList);
      itemsList = null;

      // Index 7 is HashCode. It is removed first so that indices 4 to 6 stay unchanged for the
      // removals below.
      if (!mnuGetMD5Checksum.Checked) { lvwResult.Columns.RemoveAt(7); }

      // Without content search, Content, Expression and Classification are removed in that order,
      // so each removal leaves the lower indices in place.
      if (!SearchConfiguration.SearchContent)
      {
        lvwResult.Columns.RemoveAt(6);
        lvwResult.Columns.RemoveAt(5);
        lvwResult.Columns.RemoveAt(4);
      }
      else
      {
        // ContentSearchConfigurations is keyed from 1, as filled in StartSearch. The loop ends at
        // the first active classification that does not require all expressions. The Content
        // column (index 6) is dropped only if every active classification it inspected requires
        // all of them and no hash column follows it.
        for (int i = 0; i < SearchConfiguration.ContentSearchConfigurations.Count; i++)
        {
          if (SearchConfiguration.ContentSearchConfigurations[i + 1].IsActive)
          {
            allExpressionsMustBeFound = SearchConfiguration.ContentSearchConfigurations[i + 1].SearchAllExpressions;
            if (!allExpressionsMustBeFound) { break; }
          }
        }

        // Example with content search, no MD5 and one classification: removing 7 and then 4 leaves
        // Pathname, Filename, Date, Size, Expression and Content, which matches the six cells
        // ContentWasFound_Event builds without the classification column.
        if (allExpressionsMustBeFound && !mnuGetMD5Checksum.Checked)
        {
          lvwResult.Columns.RemoveAt(6);
        }
        displayClassificationColumn = true;
        // With a single classification every hit has the same one, so its column (index 4) is
        // dropped. displayClassificationColumn tells ContentWasFound_Event to build rows without
        // that cell.
        if (SearchConfiguration.ContentSearchConfigurations.Count == 1)
        {
          displayClassificationColumn = false;
          lvwResult.Columns.RemoveAt(4);
        }
      }

      // Any earlier attachment is removed first, so repeated searches keep a single handler.
      lvwResult.ColumnClick -= new ColumnClickEventHandler(lvwResult_ColumnClick);
      // The handler is attached here, so column sorting becomes possible once the first search has
      // set up the columns.
      lvwResult.ColumnClick += new ColumnClickEventHandler(lvwResult_ColumnClick);

      lvwResult.EndUpdate();

      if (resultList != null)
      {
        // The table of the previous search is disposed before a new one may be created.
        resultList.Dispose();
        resultList = null;
      }

      // In write-to-file mode, hits go into this DataTable instead of the ListView. Its schema is
      // taken from the columns just configured, so it has to be created after them.
      if (writeResultListInFile)
      {
        // The table is named after the window title, an underscore and the current date in
        // yyyyMMdd form.
        resultList = ExportResultList.CreateTableFromListView(lvwResult, this.Text + "_" + DateTime.Now.ToString("yyyyMMdd"));
      }

    }

    /// <summary>
    /// Selecting and then deselecting lets EnsureVisible scroll the newest row into view without
    /// leaving it highlighted.
    /// </summary>
    private void RefreshHitlist(ListViewItem lastItem)
    {
      // A null row skips the scrolling but still refreshes the list.
      if (lastItem != null)
      {
        lastItem.Selected = true;
        lastItem.EnsureVisible();
        lastItem.Selected = false;
      }

      // The list is refreshed after every added row, so results appear while the search is still
      // running.
      lvwResult.HideSelection = true;
      lvwResult.Refresh();
    }

    /// <summary>
    /// Draws the hint picture at the bottom-left of an otherwise blank list. Failures, for example
    /// a zero-sized list while minimized, are ignored.
    /// </summary>
    private void ShowHitlistImage()
    {
      Bitmap helpImage;
      SolidBrush backgroundColor;

      lvwResult.BeginUpdate();
      try
      {
        // The bitmap has the list's current size. A zero width or height makes the constructor
        // throw, which the empty catch absorbs.
        helpImage = new Bitmap(lvwResult.Width, lvwResult.Height);
        using (Graphics g = Graphics.FromImage(helpImage))
        {
          backgroundColor = new SolidBrush(lvwResult.BackColor);

          g.FillRectangle(backgroundColor, 0, 0, lvwResult.Width, lvwResult.Height);
          backgroundColor.Dispose();

          // The hint picture is drawn flush with the bottom-left corner over a fill of the list's
          // background color.
          g.DrawImage(picListviewBackground.Image, 0, lvwResult.Height - picListviewBackground.Image.Height);
        }

        // The list takes over the bitmap. InitializeHitList disposes it when the first results are
        // shown.
        lvwResult.BackgroundImage = helpImage;
        helpImage = null;
      }
      catch
      {
      }

      lvwResult.EndUpdate();
    }

    /// <summary>
    /// Returns the column under the cursor as reported by ListViewExtensions.
    /// contextMenuResultList_Opening stores it in selectedHitlistColumn.
    /// </summary>
    private int GetSelectedHitlistColumn()
    {
      int result = 0;
      result = ListViewExtensions.GetSelectedListColumn(this.lvwResult);
      return result;
    }
    #endregion

    #region EditSearchPath

    /// <summary>
    /// Adds the single column of the favorites list, sized a little narrower than the control.
    /// lvwPathFavorites_Resize keeps it in step with the control.
    /// </summary>
    private void InitializePathFavoritesList()
    {
      ColumnHeader item = new ColumnHeader();
      item.Name = "Pathname";
      item.Width = lvwPathFavorites.Size.Width - 5;
      item.ImageIndex = Convert.ToInt32(ImageListitem.Folder);

      this.lvwPathFavorites.Columns.AddRange(new ColumnHeader[] { item });
    }

    /// <summary>
    /// Adds a folder path with the folder icon and the given check state through
    /// ListViewExtensions.AddItem.
    /// </summary>
    private void AddItemToPathFavoritesList(string pathName, bool checkedValue)
    {
      int imageIndex = 0;
      imageIndex = Convert.ToInt32(ImageListitem.Folder);

      ListViewExtensions.AddItem(lvwPathFavorites, pathName, imageIndex, checkedValue);
    }

    /// <summary>
    /// The folder dialog starts in the documents folder. A cancelled dialog returns an empty string
    /// and nothing is added.
    /// </summary>
    private void SelectSearchPathFavorite()
    {
      string message = string.Empty;
      string selectedFolder = string.Empty;

      message = ResourceManager.GetString(Resources.Key.MessageSelectAFolderAsAFavorite, "Select a folder for an entry as a favorite, please.");
      selectedFolder = WelneVex.CommonDialogs.ShowFolderBrowserDialog(message, WelneVex.CommonFunctions.GetDocumentFolderPath());
      if (!string.IsNullOrEmpty(selectedFolder))
      {
        AddItemToPathFavoritesList(selectedFolder, true);
      }
    }

    /// <summary>
    /// Removes the favorite whose item key equals the given path.
    /// </summary>
    private void RemoveItemFromPathFavoritesList(string pathName)
    {
      ListViewExtensions.RemoveItemByKey(lvwPathFavorites, pathName);
    }

    private void InitializeSearchPatternTextBox(string searchPattern)
    {
      this.txtPattern.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
      this.txtPattern.AutoCompleteSource = AutoCompleteSource.CustomSource;
      // Known file types are offered as "*.ext" suggestions once, the first time the collection is
      // empty. The box is disabled while they are added.
      if (this.txtPattern.AutoCompleteCustomSource.Count == 0)
      {
        this.txtPattern.Enabled = false;
        foreach (string fileType in MelteVan.FileTypeAnalyzer.FileTypes.Keys)
        {
          AddSearchPatternToAutoCompleteCustomSource("*" + fileType);
        }
        AddSearchPatternToAutoCompleteCustomSource(searchPattern);
        this.txtPattern.Enabled = true;
      }
    }
    private void AddSearchPatternToAutoCompleteCustomSource(string searchPattern)
    {
      // The text box's own collection is used when present. A new one is created only if it is
      // null.
      System.Windows.Forms.AutoCompleteStringCollection autoCompleteList = null;
      autoCompleteList = txtPattern.AutoCompleteCustomSource;
      if (autoCompleteList == null) { autoCompleteList = new System.Windows.Forms.AutoCompleteStringCollection(); }

      try
      {
        // Empty patterns are not added. Exceptions from adding are ignored, and the collection is
        // assigned back in any case.
        if (!string.IsNullOrEmpty(searchPattern))
        {
          autoCompleteList.Add(searchPattern);
        }
      }
      catch { }

      this.txtPattern.AutoCompleteCustomSource = autoCompleteList;
    }

    /// <summary>
    /// Creates the single column of the leave-out list. Its name is the configuration key string.
    /// </summary>
    private void InitializeLeaveOutFilePatternList()
    {
      ColumnHeader item = new ColumnHeader();
      item.Name = configKeyLeaveOutPattern;
      item.Width = lvwLeaveOutFilePattern.Size.Width - 5;
      item.ImageIndex = Convert.ToInt32(ImageListitem.File);

      this.lvwLeaveOutFilePattern.Columns.AddRange(new ColumnHeader[] { item });
    }

    private void AddItemToLeaveOutFilePatternList(string pattern, bool checkedValue)
    {
      ListViewItem item = null;

      if (!string.IsNullOrEmpty(pattern))
      {
        // Cleaning comes first so the "*.*" test and the duplicate check both see the normalized
        // pattern.
        pattern = WelneVex.FileFunctions.CleanFilePattern(pattern);
        // "*.*" would exclude every file, so it is never accepted. Duplicates are rejected through
        // the item Name key.
        if (pattern != defaultSearchPattern)
        {
          if (!lvwLeaveOutFilePattern.Items.ContainsKey(pattern))
          {
            item = new ListViewItem(new string[] { pattern });
            // The item Name is set to the pattern, which is what ContainsKey compares, so a second
            // identical pattern is rejected.
            item.Name = pattern;
            item.ImageIndex = Convert.ToInt32(ImageListitem.File);
            item.Checked = checkedValue;

            item = lvwLeaveOutFilePattern.Items.Add(item);
            lvwLeaveOutFilePattern.Refresh();
            item = null;
          }
        }
      }
    }

    /// <summary>
    /// Maps a size choice to an inclusive byte range. An entry of 0..0 matches only empty files.
    /// 102400 = 100 × 1024, 1048576 = 1024², and 16777216 = 16 × 1024². The "greater than" entries
    /// start one byte above their limit: 16777217 and 134217729 = 128 × 1024² + 1. The 1 GB entry
    /// starts at 1073741824 = 1024³.
    /// </summary>
    private void GetFileSizeLimitation(FileSizeLimitation selectedType, out long fileSizeMinValue, out long fileSizeMaxValue)
    {
      // Both bounds start at 0. A value outside the enum, such as a combo index of -1 cast in
      // StartSearch, therefore yields the 0..0 range.
      fileSizeMinValue = 0;
      fileSizeMaxValue = 0;

      switch (selectedType)
      {
        case FileSizeLimitation.IsEmpty:
          fileSizeMinValue = 0;
          fileSizeMaxValue = 0;
          break;

        case FileSizeLimitation.MaxSize100KB:
          fileSizeMinValue = 0;
          fileSizeMaxValue = 102400;
          break;

        case FileSizeLimitation.MaxSize1MB:
          fileSizeMinValue = 0;
          fileSizeMaxValue = 1048576;
          break;

        case FileSizeLimitation.MaxSize16MB:
          fileSizeMinValue = 0;
          fileSizeMaxValue = 16777216;
          break;

        case FileSizeLimitation.GreaterThan16MB:
          fileSizeMinValue = 16777217;
          fileSizeMaxValue = Int64.MaxValue;
          break;

        case FileSizeLimitation.GreaterThan128MB:
          fileSizeMinValue = 134217729;
          fileSizeMaxValue = Int64.MaxValue;
          break;

        case FileSizeLimitation.GreaterThan1GB:
          fileSizeMinValue = 1073741824;
          fileSizeMaxValue = Int64.MaxValue;
          break;
      }
    }
    #endregion

    #region Context menu result list, file operations
    /// <summary>
    /// Resolves a result row to a path on disk. For items inside archives or containers, the outer
    /// file's path is returned, since inner entries have no path of their own. An empty string
    /// means nothing could be resolved.
    /// </summary>
    private string GetFilenameFromResultlist(ListViewItem selectedItem)
    {
      string result = string.Empty;
      string praefix = string.Empty;
      IFoundItem foundItem = null;

      if (selectedItem != null)
      {
        // Rows from FileWasFound_Event carry no Tag and take the cell-text branch below.
        if (selectedItem.Tag != null)
        {
          try
          {
            // The cast throws for tags that do not implement IFoundItem. The empty catch then
            // leaves result empty and praefix unset.
            foundItem = (IFoundItem)selectedItem.Tag;
            if (foundItem != null && foundItem.Info != null)
            {
              if (foundItem.Info.ParentItem != null)
              {
                // For these parent types the outer container is returned. OpenDocumentContainer
                // parents are not listed here and take the default branch.
                switch (foundItem.Info.ParentItem.Type)
                {
                  case FileType.SevenZip:
                  case FileType.ZipArchiveFile:
                  case FileType.RarArchiveFile:
                  case FileType.Jar:
                  case FileType.Pdf:
                  case FileType.MicrosoftOpenXmlContentItem:
                  case FileType.MicrosoftOpenXmlContentItemContainer:
                    praefix = foundItem.Info.GetParentDirectory();
                    result = foundItem.Info.GetParentFilename();
                    break;
                  default:
                    if (foundItem.Info.File != null)
                    {
                      praefix = foundItem.Info.File.DirectoryName;
                      result = foundItem.Info.File.Name;
                    }
                    else
                    {
                      // Without a FileInfo the full name is returned as is, and praefix stays
                      // empty, so no path is combined.
                      result = foundItem.Info.FullName;
                    }

                    break;
                }
              }
              else
              {
                if (foundItem.Info.File != null)
                {
                  praefix = foundItem.Info.File.DirectoryName;
                  result = foundItem.Info.File.Name;
                }
                else
                {
                  result = foundItem.Info.FullName;
                }
              }
            }
          }
          catch { }
        }
        else
        {
          // Example: cell texts "C:\Docs" and "a.txt" become "C:\Docs\a.txt" after the combine
          // below.
          praefix = selectedItem.SubItems[Convert.ToInt32(ResultListColumns.Pathname)].Text;
          result = selectedItem.SubItems[Convert.ToInt32(ResultListColumns.Filename)].Text;
        }

        // The directory part is combined only when one was found.
        if (!string.IsNullOrEmpty(praefix)) { result = Path.Combine(praefix, result); }
      }
      return result;
    }

    private void CopyFileObject(string fileName, bool copyDirectory)
    {
      bool done = false;
      bool overwriteFiles = false;
      int selectIndex = 0;
      string errorMessage = string.Empty;
      string sourceDirectory = string.Empty;
      string extension = string.Empty;
      string message = string.Empty;
      string caption = string.Empty;
      string destinationDirectory = string.Empty;
      string destinationFile = string.Empty;

      DialogResult dialogResult;
      MessageBoxIcon messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Information;

      // Copy requires the file to exist. Copying the folder uses its parent directory, and saving
      // the file onto itself is ignored.
      if (File.Exists(fileName))
      {
        // When copying a folder, the destination is picked with a folder dialog. When copying a
        // file, a save dialog suggests the same name in the same folder.
        if (copyDirectory == true)
        {
          sourceDirectory = Path.GetDirectoryName(fileName);
          caption = ResourceManager.GetString(Resources.Key.MessageSelectADestinationToCopyAFolder, "Select a destination folder to copy the folder '{PLACEHOLDER}', please.:", sourceDirectory);
          destinationDirectory = WelneVex.CommonDialogs.ShowFolderBrowserDialog(caption, WelneVex.CommonFunctions.GetDocumentFolderPath());
        }
        else
        {
          sourceDirectory = fileName;
          // The save dialog filter shows the file name and allows only its extension, for example
          // "a.txt | *.txt".
          extension = Path.GetFileName(fileName) + " | *" + Path.GetExtension(fileName);
          caption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionSaveAs, "Save as...");

          destinationFile = WelneVex.CommonDialogs.ShowSaveFileDialog(caption, Path.GetDirectoryName(fileName), Path.GetFileName(fileName), extension, ref selectIndex, false, true, true);
          // The comparison ignores case. Choosing the source file itself leaves the destination
          // empty, so no copy runs and no message appears.
          if (!string.IsNullOrEmpty(destinationFile) && fileName.ToLower() != destinationFile.ToLower())
          {
            destinationDirectory = Path.GetDirectoryName(destinationFile);
          }
        }

        if (!string.IsNullOrEmpty(destinationDirectory))
        {
          try
          {
            if (copyDirectory == true)
            {
              // Copying starts only if the destination has room for the source folder. Otherwise a
              // not-enough-space message is prepared.
              if (WelneVex.FileFunctions.CheckEnoughFreeDirectorySpace(sourceDirectory, destinationDirectory, true))
              {
                message = ResourceManager.GetString(Resources.Key.QuestionAllowOverwritingFiles, "Do you allow overwriting of existing files without confirmation?");
                // Yes allows overwriting, No copies without overwriting, and Cancel skips the
                // copy.
                dialogResult = System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                if (dialogResult != System.Windows.Forms.DialogResult.Cancel)
                {
                  if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                  {
                    overwriteFiles = true;
                  }

                  errorMessage = string.Empty;
                  this.UseWaitCursor = true;
                  WelneVex.FileFunctions.CopyDirectoryResult copyDirectoryResult = 0;
                  copyDirectoryResult = WelneVex.FileFunctions.CopyDirectory(sourceDirectory, destinationDirectory, true, overwriteFiles);
                  this.UseWaitCursor = false;

                  done = false;
                  // Each CopyDirectoryResult value maps to a localized message. Unknown values
                  // show the enum name.
                  switch (copyDirectoryResult)
                  {
                    case WelneVex.FileFunctions.CopyDirectoryResult.Successful:
                      done = true;
                      break;

                    case WelneVex.FileFunctions.CopyDirectoryResult.ErrorDirectoriesAreEqual:
                      errorMessage = ResourceManager.GetString(Resources.Key.MessageDirectoriesAreEqual, "Source and destination directories are equal!");
                      break;

                    case WelneVex.FileFunctions.CopyDirectoryResult.ErrorSourceDirectoryNotExists:
                      messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Error;
                      errorMessage = ResourceManager.GetString(Resources.Key.MessageSourceDirectoryNotExists, "Source directory not exists!");
                      break;

                    case WelneVex.FileFunctions.CopyDirectoryResult.ErrorCreateDestinationDirectory:
                      messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Error;
                      errorMessage = ResourceManager.GetString(Resources.Key.MessageDestinationDirectoryCouldNotCreated, "Couldn'nt create destination directory!");
                      break;

                    case WelneVex.FileFunctions.CopyDirectoryResult.ErrorDestinationDirectoryContainsSource:
                      errorMessage = ResourceManager.GetString(Resources.Key.MessageDestinationDirectoryContainsSource, "Destination directory contains the source directory!");
                      break;

                    case WelneVex.FileFunctions.CopyDirectoryResult.ErrorCopyFile:
                      messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Error;
                      errorMessage = ResourceManager.GetString(Resources.Key.MessageErrorByCopyingFile, "Error by copying a file!");
                      break;

                    default:
                      errorMessage = copyDirectoryResult.ToString();
                      break;
                  }
                }
              }
              else
              {
                errorMessage = ResourceManager.GetString(Resources.Key.MessageNotEnoughFreeSpaceForCopyProcess, "Not enough free space to copy '{PLACEHOLDER}' to selected destination!", sourceDirectory);
              }
            }
            else
            {
              // The file is copied only if the free-space check passes.
              if (WelneVex.FileFunctions.CheckEnoughFreeDiskSpace(sourceDirectory, destinationDirectory))
              {
                this.UseWaitCursor = true;
                done = WelneVex.FileFunctions.CopyFile(sourceDirectory, destinationFile, false);
                errorMessage = string.Empty;
                this.UseWaitCursor = false;
              }
            }
          }
          catch (System.Exception ex)
          {
            messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Error;
            errorMessage = ex.Message;
          }
          
          // A successful copy replaces the error text with the success message. Otherwise the
          // failure text is shown followed by any detail gathered above.
          if (done)
          {
            errorMessage = ResourceManager.GetString(Resources.Key.MessageCopyProcessSuccessful, "'{PLACEHOLDER}' could be successfully copied!", sourceDirectory);
          }
          else
          {
            errorMessage = ResourceManager.GetString(Resources.Key.MessageCopyProcessNotSuccessful, "An error occurred while copying of '{PLACEHOLDER}' to '" + destinationDirectory + "'!", sourceDirectory) + newTextLine + errorMessage;
          }

          System.Windows.Forms.MessageBox.Show(errorMessage, this.Text, System.Windows.Forms.MessageBoxButtons.OK, messageBoxIcon);
        }
      }
    }

    /// <summary>
    /// Moves a file, or its folder when the flag is set, to the Recycle Bin after a Yes/No/Cancel
    /// prompt. Returns true only when the move succeeded, so the caller can prune the result list.
    /// </summary>
    private bool DeleteFileObject(string fileName, bool deleteDirectory)
    {
      bool successful = false;
      string errorString = string.Empty;
      string sourceDirectory = string.Empty;
      string message = string.Empty;
      string caption = string.Empty;
      DialogResult dialogResult = DialogResult.None;
      MessageBoxIcon messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Information;

      // Nothing happens and false is returned when the file does not exist.
      if (File.Exists(fileName))
      {
        if (deleteDirectory == true)
        {
          sourceDirectory = Path.GetDirectoryName(fileName);
          caption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionDeleteFolder, "Delete folder");
        }
        else
        {
          sourceDirectory = fileName;
          caption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionDeleteFile, "Delete file");
        }

        message = ResourceManager.GetString(Resources.Key.QuestionMoveObjectIntoRecycleBin, "Are you sure to move '{PLACEHOLDER}' to the Recycle Bin?", sourceDirectory);
        dialogResult = System.Windows.Forms.MessageBox.Show(message,
                           caption,
                           System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                           System.Windows.Forms.MessageBoxIcon.Question);

        // Only Yes proceeds. No and Cancel return false without a message.
        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
        {
          this.UseWaitCursor = true;
          try
          {
            successful = WelneVex.FileFunctions.MoveFileToRecycleBin(sourceDirectory);
          }
          catch (System.Exception ex)
          {
            // The exception text is kept and appended to the failure message.
            errorString = ex.Message;
          }
          if (successful)
          {
            messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Information;
            errorString = ResourceManager.GetString(Resources.Key.MessageMoveFileToRecycleBinSuccessful, "'{PLACEHOLDER}' could be successfully moved into the Recycle Bin.", sourceDirectory);
          }
          else
          {
            messageBoxIcon = System.Windows.Forms.MessageBoxIcon.Error;
            errorString = ResourceManager.GetString(Resources.Key.MessageMoveFileToRecycleBinNotSuccessful, "An error occurred while moving '{PLACEHOLDER}' into the Recycle Bin!", sourceDirectory) + newTextLine + errorString;
          }
          this.UseWaitCursor = false;

          System.Windows.Forms.MessageBox.Show(errorString, this.Text, System.Windows.Forms.MessageBoxButtons.OK, messageBoxIcon);
        }

      }
      return successful;
    }
    #endregion

    /// <summary>
    /// Saves the hits to xlsx, xls, txt or csv. It runs after a search in write-to-file mode, where
    /// the prebuilt resultList is exported. Otherwise it is called from the menu and exports a
    /// table built from the ListView.
    /// </summary>
    private void ExportListviewIntoFile()
    {
      int selectedIndex = 0;
      string errorMessage = string.Empty;
      string saveFileName = string.Empty;
      string excelFileName = string.Empty;
      string fileFilter = string.Empty;
      string textFile = string.Empty;
      string caption = string.Empty;
      string csvFile = string.Empty;

      FileType fileType = FileType.UnknownFileType;
      DataSet resultDataSet = null;
      DataTable resultDataTable = null;

      // Runs when the list has rows, or in write-to-file mode, where rows sit in resultList and
      // the ListView stays empty.
      if (lvwResult.Items.Count > 0 | writeResultListInFile)
      {
        excelFileName = ResourceManager.GetString(Resources.Key.StrExcelFile, "Excel file");
        textFile = ResourceManager.GetString(Resources.Key.StrTextFile, "Text file");
        csvFile = ResourceManager.GetString(Resources.Key.StrCsvFile, "Csv file");
        // The filter order fixes the 1-based index the dialog returns: 1 xlsx, 2 xls, 3 txt, 4
        // csv.
        fileFilter = excelFileName + " (*.xlsx)|*.xlsx|" + excelFileName + " (*.xls)|*.xls";
        fileFilter += "|" + textFile + " (*.txt)|*.txt";
        fileFilter += "|" + csvFile + " (*.csv)|*.csv";

        caption = ResourceManager.GetString(Resources.Key.MessageBoxCaptionSaveAs, "Save as...");
        // The window title is offered as the default file name.
        saveFileName = WelneVex.CommonDialogs.ShowSaveFileDialog(caption, "", this.Text, fileFilter, ref selectedIndex, false, true, true);
        if (!string.IsNullOrEmpty(saveFileName))
        {
          // The index returned is 1-based and follows the order of the filter string above: xlsx,
          // xls, txt, csv.
          switch (selectedIndex)
          {
            case 1:
              fileType = FileType.Xlsx;
              break;
            case 2:
              fileType = FileType.Xls;
              break;
            case 3:
              fileType = FileType.Txt;
              break;
            case 4:
              fileType = FileType.Csv;
              break;
          }
          // An index outside 1 to 4 leaves the file type unknown, and the method ends without
          // exporting.
          if (fileType != FileType.UnknownFileType)
          {
            exportProcessIsActive = true;
            this.UseWaitCursor = true;
            ActivateControls(false);

            lvwResult.Enabled = false;
            // The progress handler is attached only for this export and detached again after the
            // finally block.
            ExportResultList.ExportStatus += new EventHandler<ExportStatusArgs>(this.ExportStatus_Event);
            try
            {
              if (File.Exists(saveFileName))
              {
                // The attribute is reset before deleting, because File.Delete fails on read-only
                // files.
                File.SetAttributes(saveFileName, System.IO.FileAttributes.Normal);
                File.Delete(saveFileName);
              }

              if (!writeResultListInFile)
              {
                // Outside write-to-file mode the table is built from the ListView's current rows
                // and columns, including any sorting or removals done by the user.
                resultDataTable = ExportResultList.CreateTableFromListView(this.lvwResult, this.Text + "_" + DateTime.Now.ToString("yyyyMMdd"));
              }
              else
              {
                resultDataTable = resultList;
              }

              if (resultDataTable != null)
              {
                errorMessage = ResourceManager.GetString(Resources.Key.MessageExportResultlist, "Export of {PLACEHOLDER} entries...", resultDataTable.Rows.Count.ToString());
                DisplayStatus(errorMessage, ImageListitem.File);

                resultDataSet = new DataSet();
                // The export helpers take a DataSet, so the table is wrapped in one.
                resultDataSet.Tables.Add(resultDataTable);

                switch (fileType)
                {
                  // Text and CSV go through the text exporter. The Excel formats go through
                  // ExportDataSet with the chosen file type.
                  case FileType.Txt:
                  case FileType.Csv:
                    ExportResultList.ExportDataSetAsText(resultDataSet, saveFileName, fileType);
                    break;

                  default:
                    ExportResultList.ExportDataSet(resultDataSet, saveFileName, fileType);
                    break;
                }


              }
            }
            catch (Exception exp)
            {
              errorMessage = ResourceManager.GetString(Resources.Key.MessageErrorByCreatingFile, "Error by creating a file!");
              System.Windows.Forms.MessageBox.Show(errorMessage + newTextLine + exp.Source + ": " + exp.Message);
            }
            finally
            {
              // The table is detached from the DataSet before both are disposed. In write-to-file
              // mode this also disposes resultList, which then still refers to a disposed table.
              if (resultDataTable != null)
              {
                if (resultDataSet != null) { resultDataSet.Tables.Remove(resultDataTable); }
                resultDataTable.Dispose();
                resultDataTable = null;
              }
              if (resultDataSet != null)
              {
                resultDataSet.Dispose();
                resultDataSet = null;
              }
            }

            ExportResultList.ExportStatus -= new EventHandler<ExportStatusArgs>(this.ExportStatus_Event);
            // The status bar is cleared and the controls enabled again whether or not the export
            // succeeded.
            this.DisplayStatus(string.Empty, ImageListitem.File);

            lvwResult.Enabled = true;
            ActivateControls(true);
            this.UseWaitCursor = false;
            exportProcessIsActive = false;
          }
        }
      }
    }

    /// <summary>
    /// Mirrors export progress in the status bar. A null argument hides the bar.
    /// </summary>
    private void ExportStatus_Event(object sender, ExportStatusArgs e)
    {
      int itemCount = 0;
      int currentItem = 0;

      if (e != null)
      {
        itemCount = e.ItemCount;
        currentItem = e.CurrentItem;
        // The bar shows CurrentItem out of ItemCount, both taken from the event.
        this.StatusProgressBar.Value = currentItem;
        this.StatusProgressBar.Maximum = itemCount;
        this.StatusProgressBar.Visible = true;
      }
      else
      {
        this.StatusProgressBar.Visible = false;
      }

      StatusStrip.Refresh();
      // DoEvents lets the status strip repaint while the export loop is still running.
      Application.DoEvents();
    }

    #region Eventhandler
    private void mnuSaveAs_Click(object sender, EventArgs e)
    {
      ExportListviewIntoFile();
    }

    private void mnuStartSearch_Click(object sender, EventArgs e)
    {
      // Searching is refused while a search or an export is running.
      if (!searchProcessIsActive && !exportProcessIsActive)
      {
        StartSearch();
      }
    }

    private void mnuClose_Click(object sender, EventArgs e)
    {
      // Closing is refused while a search or an export is running. Close raises FormClosing, which
      // saves the settings.
      if (!searchProcessIsActive && !exportProcessIsActive)
      {
        this.Close();
        Application.Exit();
      }
    }
    
    private void mnuLanguageGerman_Click(object sender, EventArgs e)
    {
      bool selectedItem = false;

      selectedItem = mnuLanguageGerman.Checked;
      // Clicking the already checked language does nothing. Otherwise the menu item's Tag supplies
      // the language code passed to SetLanguage.
      if (!selectedItem)
      {
        // selectedItem is false here, so this checks the clicked item and unchecks the other.
        mnuLanguageGerman.Checked = !Convert.ToBoolean(Convert.ToInt32(selectedItem));
        mnuLanguageEnglish.Checked = selectedItem;
        SetLanguage(mnuLanguageGerman.Tag.ToString());
      }
    }

    private void mnuLanguageEnglish_Click(object sender, EventArgs e)
    {
      bool selectedItem = false;

      selectedItem = mnuLanguageEnglish.Checked;
      // Mirrors the German handler: an unchecked English item becomes checked, German is unchecked
      // and the Tag code is applied.
      if (!selectedItem)
      {
        mnuLanguageEnglish.Checked = !Convert.ToBoolean(Convert.ToInt32(selectedItem));
        mnuLanguageGerman.Checked = selectedItem;
        SetLanguage(mnuLanguageEnglish.Tag.ToString());
      }
    }

    private void mnuTopMost_Click(object sender, EventArgs e)
    {
      // Applies the menu item's current check state to the window.
      this.TopMost = this.mnuTopMost.Checked;
    }

    private void mnuDocumentation_Click(object sender, EventArgs e)
    {
      string errorMessage = string.Empty;
      // This local hides the static selectedLanguage field. The guide opened here follows
      // ResourceManager's current language code.
      string selectedLanguage = string.Empty;
      string filePath = string.Empty;

      this.UseWaitCursor = true;
      selectedLanguage = ResourceManager.GetTwoLetterISOLanguageName;
      filePath = ResourceFunctions.GetUserGuideFilename(selectedLanguage);
      // The guide is opened through its file extension. A false result shows a message naming the
      // file path.
      if (!CommonFunctions.ExecuteFileByExtension(filePath))
      {
        errorMessage = ResourceManager.GetString(Resources.Key.MessageFileDoesNotExist, "The file '" + ResourceFunctions.GetPlaceHolder() + "' couldn't be found or does'nt exist!", filePath);
        System.Windows.Forms.MessageBox.Show(errorMessage, ResourceManager.GetString(Resources.Key.MessageBoxCaptionInformation, "Information"), System.Windows.Forms.MessageBoxButtons.OK);
      }
      this.UseWaitCursor = false;
    }

    private void mnuAbout_Click(object sender, EventArgs e)
    {
      string message = string.Empty;
      string btnOkey = string.Empty;
      

      message = Environment.NewLine + Application.ProductName + " " + Application.ProductVersion + Environment.NewLine + CommonFunctions.GetAppCopyright();
      btnOkey = ResourceManager.GetString(Resources.Key.MessageBoxOkButtonText, "OK");
      WelneVex.CommonDialogs.ShowDialog(this, this.mnuAbout.Text, message, btnOkey);
    }

    private void txtPattern_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter cleans the pattern, suppresses the key and moves focus to the next control. Any
      // other key is suppressed if FilePatternContainsInvalidChar reports it.
      if (e.KeyChar == Convert.ToChar(Keys.Return))
      {
        this.txtPattern.Text = WelneVex.FileFunctions.CleanFilePattern(this.txtPattern.Text.Trim());
        e.Handled = true;
        SendKeys.Send("{TAB}");
      }
      else
      {
        e.Handled = WelneVex.FileFunctions.FilePatternContainsInvalidChar(e.KeyChar);
      }
    }

    /// <summary>
    /// No flag check here: StartSearch itself skips the setup and search while one is already
    /// running.
    /// </summary>
    private void btnStart_Click(object sender, EventArgs e)
    {
      StartSearch();
    }

    /// <summary>
    /// Abort only sets flags. The search ends when the engine checks them.
    /// </summary>
    private void btnAbortSearch_Click(object sender, EventArgs e)
    {
      // Clicks outside a search are ignored.
      if (searchProcessIsActive)
      {
        searchResultInfo.SearchAborted = true;
        MelteVan.Common.AbortSearch = true;
      }
    }

    private void lvwResult_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      // Sorting is refused during a search. Example: clicking Size twice sorts it ascending and
      // then descending, and clicking Date next starts Date ascending.
      if (!searchProcessIsActive)
      {
        if (lvwColumnSorter == null)
        {
          lvwColumnSorter = new ListViewColumnSorter();
        }

        System.Windows.Forms.ListView receivedObject = (System.Windows.Forms.ListView)sender;
        // The same sorter instance is assigned on each click, and Sort is bracketed by BeginUpdate
        // and EndUpdate to redraw once.
        receivedObject.ListViewItemSorter = (System.Collections.IComparer)lvwColumnSorter;

        if (e.Column == lvwColumnSorter.SortColumn)
        {
          if (lvwColumnSorter.Order == SortOrder.Ascending)
          {
            lvwColumnSorter.Order = SortOrder.Descending;
          }
          else
          {
            lvwColumnSorter.Order = SortOrder.Ascending;
          }
        }
        else
        {
          lvwColumnSorter.SortColumn = e.Column;
          lvwColumnSorter.Order = SortOrder.Ascending;
        }

        receivedObject.BeginUpdate();
        receivedObject.Sort();
        receivedObject.EndUpdate();
      }
    }

    private void lvwResult_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void lvwResult_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      string fullname = string.Empty;

      if (!searchProcessIsActive)
      {
        // A click outside any row gives a null item, which resolves to an empty name, so nothing
        // is opened.
        System.Windows.Forms.ListViewItem hitItem = lvwResult.HitTest(e.Location).Item;
        fullname = GetFilenameFromResultlist(hitItem);

        if (File.Exists(fullname))
        {
          WelneVex.CommonFunctions.ExecuteFileByExtension(fullname);
        }
      }
    }

    /// <summary>
    /// Redraws the hint picture at the new size. InitializeHitList detaches this handler once
    /// results are shown.
    /// </summary>
    private void lvwResult_Resize(object sender, EventArgs e)
    {
      ShowHitlistImage();
    }

    private void lvwPathFavorites_Resize(object sender, EventArgs e)
    {
      // Keeps the single column just inside the control's width after a resize.
      if (lvwPathFavorites.Columns.Count > 0)
      {
        lvwPathFavorites.Columns[0].Width = lvwPathFavorites.Size.Width - 3;
      }
    }

    private void contextMenuFavorites_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The menu does not open during a search. Remove is enabled only when a row is selected.
      if (!searchProcessIsActive)
      {
        if (lvwPathFavorites.SelectedItems.Count > 0)
        {
          mnuRemoveFavorite.Enabled = true;
        }
        else
        {
          mnuRemoveFavorite.Enabled = false;
        }
      }
      else
      {
        e.Cancel = true;
      }
    }

    private void btnAddFavorite_Click(object sender, EventArgs e)
    {
      SelectSearchPathFavorite();
    }

    private void mnuAddFavorite_Click(object sender, EventArgs e)
    {
      SelectSearchPathFavorite();
    }

    private void mnuRemoveFavorite_Click(object sender, EventArgs e)
    {
      // Removes every selected favorite.
      ListViewExtensions.RemoveSelectedItems(lvwPathFavorites);
    }

    private void mnuSelectAllFavorites_Click(object sender, EventArgs e)
    {
      // Checks or unchecks all favorites through ListViewExtensions.SelectAllItems.
      ListViewExtensions.SelectAllItems(lvwPathFavorites, true);
    }

    private void mnuUnselectAllFavorites_Click(object sender, EventArgs e)
    {
      ListViewExtensions.SelectAllItems(lvwPathFavorites, false);
    }

    private void contextMenuLeaveOutPattern_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      bool enabled = false;
      // As with favorites, the menu is blocked during a search and Remove needs a selection.
      if (!searchProcessIsActive)
      {
        if (lvwLeaveOutFilePattern.SelectedItems.Count > 0)
        {
          enabled = true;
        }

        mnuRemovePattern.Enabled = enabled;
      }
      else
      {
        e.Cancel = true;
      }
    }
    private void contextMenuLeaveOutPattern_Paint(object sender, PaintEventArgs e)
    {
    }

    private void txtAddLeaveOutPattern_KeyPress(object sender, KeyPressEventArgs e)
    {
      string leaveOutPattern = string.Empty;
      // Enter adds the trimmed, lowercased pattern as a checked entry and closes the context menu.
      // Other keys are filtered like the search pattern box.
      if (e.KeyChar == Convert.ToChar(Keys.Return))
      {
        leaveOutPattern = this.txtAddLeaveOutPattern.Text.Trim().ToLower();
        e.Handled = true;
        contextMenuLeaveOutPattern.Hide();

        if (!string.IsNullOrEmpty(leaveOutPattern))
        {
          this.txtAddLeaveOutPattern.Text = string.Empty;
          this.AddItemToLeaveOutFilePatternList(leaveOutPattern, true);
        }
      }
      else
      {
        e.Handled = WelneVex.FileFunctions.FilePatternContainsInvalidChar(e.KeyChar);
      }
    }

    private void mnuRemovePattern_Click(object sender, EventArgs e)
    {
      // Removes every selected leave-out pattern.
      ListViewExtensions.RemoveSelectedItems(lvwLeaveOutFilePattern);
    }

    private void mnuSelectAllLeaveoutPattern_Click(object sender, EventArgs e)
    {
      ListViewExtensions.SelectAllItems(lvwLeaveOutFilePattern, true);
    }

    private void mnuUnselectAllLeaveoutPattern_Click(object sender, EventArgs e)
    {
      ListViewExtensions.SelectAllItems(lvwLeaveOutFilePattern, false);
    }

    


    private void contextMenuResultList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      bool enabled = false;
      int selectedItemCount = 0;

      // The context menu is cancelled during a search. Otherwise the clicked column is recorded
      // and all actions are enabled only when exactly one row is selected.
      if (!searchProcessIsActive)
      {
        selectedHitlistColumn = GetSelectedHitlistColumn();
        selectedItemCount = lvwResult.SelectedItems.Count;
        if (selectedItemCount == 1) { enabled = true; }
        this.mnuOpenFile.Enabled = enabled;
        this.mnuCopyFile.Enabled = enabled;
        this.mnuDeleteFile.Enabled = enabled;
        this.mnuRemoveListEntry.Enabled = enabled;
        this.mnuShowFileProperties.Enabled = enabled;
      }
      else
      {
        e.Cancel = true;
      }
    }

    private void mnuOpenFile_Click(object sender, EventArgs e)
    {
      string filename = string.Empty;
      System.Windows.Forms.ListViewItem selectedItem = null;

      // The menu enables this only for exactly one selected row, so index 0 exists here.
      selectedItem = lvwResult.SelectedItems[0];
      if (selectedItem != null)
      {
        filename = GetFilenameFromResultlist(selectedItem);

        if (File.Exists(filename))
        {
          // Column 0 is the path column. Acting on it targets the containing folder instead of the
          // file.
          if (selectedHitlistColumn == 0)
          {
            filename = Path.GetDirectoryName(filename);
          }

          WelneVex.CommonFunctions.ExecuteFileByExtension(filename);
        }
      }
    }

    private void mnuCopyFile_Click(object sender, EventArgs e)
    {
      bool copyDirectory = false;
      string filename = string.Empty;
      System.Windows.Forms.ListViewItem selectedItem = null;

      selectedItem = lvwResult.SelectedItems[0];
      if (selectedItem != null)
      {
        filename = GetFilenameFromResultlist(selectedItem);

        // A click on the path column copies the whole folder instead of the file.
        if (selectedHitlistColumn == 0) { copyDirectory = true; }
        CopyFileObject(filename, copyDirectory);
      }
    }

    /// <summary>
    /// After a move to the Recycle Bin, all rows resolving to the same file, or to the same folder
    /// when the path column was clicked, are dropped. Paths are compared case-insensitively.
    /// </summary>
    private void mnuDeleteFile_Click(object sender, EventArgs e)
    {
      bool deleteDirectory = false;
      string itemCompareName = string.Empty;
      string filename = string.Empty;
      System.Windows.Forms.ListViewItem selectedItem = null;

      selectedItem = lvwResult.SelectedItems[0];
      if (selectedItem != null)
      {
        filename = GetFilenameFromResultlist(selectedItem);
        if (selectedHitlistColumn == 0) { deleteDirectory = true; }
        
        if (DeleteFileObject(filename, deleteDirectory))
        {
          this.UseWaitCursor = true;
          
          // With a folder deletion, both sides of the comparison are reduced to their directory,
          // so every row under that folder matches.
          if (deleteDirectory) { filename = Path.GetDirectoryName(filename); }
          foreach (System.Windows.Forms.ListViewItem item in lvwResult.Items)
          {
            itemCompareName = GetFilenameFromResultlist(item);
            if (!string.IsNullOrEmpty(itemCompareName))
            {
              if (deleteDirectory) { itemCompareName = Path.GetDirectoryName(itemCompareName); }
              // Example: after deleting "C:\Docs\a.txt", a row resolving to "c:\docs\A.TXT" is
              // removed too.
              if (itemCompareName.ToLower() == filename.ToLower())
              {
                lvwResult.Items.Remove(item);
              }
            }
          }
          lvwResult.Refresh();
          this.UseWaitCursor = false;
        }
      }
    }

    private void mnuRemoveListEntry_Click(object sender, EventArgs e)
    {
      // Removes every selected row from the list only. Files on disk are not touched.
      if (lvwResult.SelectedItems.Count > 0)
      {
        foreach (System.Windows.Forms.ListViewItem item in lvwResult.SelectedItems)
        {
          item.Remove();
        }
        lvwResult.Refresh();
      }
    }

    private void mnuShowFileProperties_Click(object sender, EventArgs e)
    {
      string filename = string.Empty;
      filename = GetFilenameFromResultlist(lvwResult.SelectedItems[0]);
      // With the path column selected, the folder's properties are shown. A path that is not a
      // file but an existing folder is also accepted in that case.
      if (File.Exists(filename))
      {
        if (selectedHitlistColumn == 0)
        {
          filename = Path.GetDirectoryName(filename);
        }
        WelneVex.CommonDialogs.ShowFileProperties(filename);
      }
      else
      {
        if (selectedHitlistColumn == 0 && Directory.Exists(filename))
        {
          WelneVex.CommonDialogs.ShowFileProperties(filename);
        }
      }
    }

    /// <summary>
    /// Switching the selected item first saves the previous classification, then shows the new one.
    /// Reselecting the same index does nothing.
    /// </summary>
    private void cmbClassification_SelectedIndexChanged(object sender, EventArgs e)
    {
      IContentSearchConfiguration contentSearchConfiguration = null;

      // Reselecting the index already shown does nothing.
      if (lastClassificationSelectedIndex != cmbClassification.SelectedIndex)
      {
        if (cmbClassification.SelectedItems != null && cmbClassification.SelectedItems.Count > 0)
        {
          CCBoxItem cbItem = cmbClassification.SelectedItems[0] as CCBoxItem;
          if (cbItem != null)
          {
            // The previous classification is saved while lastClassificationSelectedIndex still
            // points at it, and only then is the index moved to the new item.
            SaveLastContentSearchConfiguration();

            lastClassificationSelectedIndex = cmbClassification.SelectedIndex;

            try
            {
              contentSearchConfiguration = cbItem.Value as ContentSearchConfiguration;
              // Errors while showing the configuration are ignored, leaving the controls as they
              // were.
              DisplayContentSearchConfiguration(contentSearchConfiguration);
            }
            catch { }
          }
        }
      }
    }
    private void cmbClassification_DropDown(object sender, EventArgs e)
    {
    }
    private void cmbClassification_DropDownClosed(object sender, EventArgs e)
    {
    }
    private void cmbClassification_ItemCheck(object sender, ItemCheckEventArgs e)
    {
    }

    private void DisplayContentSearchConfiguration(IContentSearchConfiguration contentSearchConfiguration)
    {
      StringBuilder searchLine = null;
      List<string> list = null;

      if (contentSearchConfiguration != null)
      {
        // The combo's text shows the classification name, which SaveLastContentSearchConfiguration
        // reads back as the possibly edited name.
        cmbClassification.Text = contentSearchConfiguration.Classification;

        chkUseExclusionExpressions.Checked = contentSearchConfiguration.UseExclusionExpression;
        chkSearchAllExpressions.Checked = contentSearchConfiguration.SearchAllExpressions;
        chkCaseSensitive.Checked = contentSearchConfiguration.UseCaseSensitivity;

        txtSearchExpressions.Text = string.Empty;
        list = contentSearchConfiguration.SearchExpressionList;
        if (list != null)
        {
          searchLine = new StringBuilder();
          foreach (var searchExpression in list)
          {
            if (!string.IsNullOrEmpty(searchExpression))
            {
              // Each non-empty expression ends with CR LF, so "a" and "b" become "a\r\nb\r\n". The
              // empty last line is skipped again when saved.
              searchLine.Insert(searchLine.Length, searchExpression + newTextLine);
            }
          }
          txtSearchExpressions.Text = searchLine.ToString();
          searchLine = null;
        }

        txtExclusionExpressions.Text = string.Empty;
        list = contentSearchConfiguration.ExclusionExpressionList;
        if (list != null)
        {
          searchLine = new StringBuilder();
          foreach (var searchExpression in list)
          {
            if (!string.IsNullOrEmpty(searchExpression))
            {
              searchLine.Insert(searchLine.Length, searchExpression + newTextLine);
            }
          }
          txtExclusionExpressions.Text = searchLine.ToString();
          searchLine = null;
        }
      }
    }


    /// <summary>
    /// Copies the edit controls back into the classification last shown. This must run before
    /// another classification is displayed, or the edits are lost. -1 means none is shown.
    /// </summary>
    private void SaveLastContentSearchConfiguration()
    {
      CCBoxItem comboBoxItem = null;
      IContentSearchConfiguration contentSearchConfiguration = null;

      if (lastClassificationSelectedIndex >= 0)
      {
        try
        {
          comboBoxItem = cmbClassification.Items[lastClassificationSelectedIndex] as CCBoxItem;
          if (comboBoxItem != null)
          {
            contentSearchConfiguration = comboBoxItem.Value;
            // The combo text becomes the name, so editing the text renames the classification last
            // shown.
            contentSearchConfiguration.Classification = cmbClassification.Text;
            // IsActive is taken from the check box of that item in the combo.
            contentSearchConfiguration.IsActive = cmbClassification.GetItemChecked(lastClassificationSelectedIndex);

            contentSearchConfiguration.UseExclusionExpression = this.chkUseExclusionExpressions.Checked;
            contentSearchConfiguration.SearchAllExpressions = this.chkSearchAllExpressions.Checked;
            contentSearchConfiguration.UseCaseSensitivity = this.chkCaseSensitive.Checked;

            // Both expression lists are rebuilt from the text boxes, one expression per non-empty
            // line.
            contentSearchConfiguration.SearchExpressionList.Clear();
            // Lines splits on line breaks, so blank lines are skipped rather than stored as empty
            // expressions.
            foreach (string searchExpression in txtSearchExpressions.Lines)
            {
              if (!string.IsNullOrEmpty(searchExpression))
              {
                contentSearchConfiguration.SearchExpressionList.Add(searchExpression);
              }
            }

            contentSearchConfiguration.ExclusionExpressionList.Clear();
            foreach (string searchExpression in txtExclusionExpressions.Lines)
            {
              if (!string.IsNullOrEmpty(searchExpression))
              {
                contentSearchConfiguration.ExclusionExpressionList.Add(searchExpression);
              }
            }
            // The edited configuration is assigned back to the item. Any exception in this block
            // is ignored.
            comboBoxItem.Value = contentSearchConfiguration;
          }
        }
        catch { }
      }
    }

    /// <summary>
    /// Saves the current item and clears the index first, so the SelectedIndexChanged raised below
    /// does not write the old editor contents into the new item.
    /// </summary>
    private void AddClassificationItem()
    {
      int selectIndex = 0;
      string newClassification = string.Empty;

      CCBoxItem comboBoxItem = null;
      IContentSearchConfiguration contentSearchConfiguration = null;

      // New classifications get the localized word in braces, for example "{Classification}".
      newClassification = "{" + ResourceManager.GetString(Resources.Key.StrClassification, "Classification") + "}";

      if (cmbClassification.Items != null)
      {
        SaveLastContentSearchConfiguration();
        lastClassificationSelectedIndex = -1;

        contentSearchConfiguration = new ContentSearchConfiguration();
        contentSearchConfiguration.Classification = newClassification;
        contentSearchConfiguration.IsActive = true;

        comboBoxItem = new CCBoxItem(newClassification, contentSearchConfiguration);
        selectIndex = cmbClassification.Items.Add(comboBoxItem);
        comboBoxItem = null;
        // New classifications start checked and active.
        cmbClassification.SetItemChecked(selectIndex, true);

        cmbClassification.Text = newClassification;
        cmbClassification.SelectAll();
        cmbClassification.Refresh();
        cmbClassification.Focus();

        // Setting the index raises SelectedIndexChanged, which shows the new item. The index and
        // display are then set again explicitly.
        cmbClassification.SelectedIndex = selectIndex;
        lastClassificationSelectedIndex = selectIndex;

        DisplayContentSearchConfiguration(contentSearchConfiguration);
      }
    }

    /// <summary>
    /// At least one classification always remains. Removal is offered only when there are two or
    /// more.
    /// </summary>
    private void RemoveClassificationItem()
    {
      int selectedIndex = -1;
      string message = string.Empty;

      // With only one item the method returns without asking.
      if (cmbClassification.Items.Count > 1)
      {
        message = ResourceManager.GetString(Resources.Key.QuestionBeforeRemoveClassificationItem, "Do you really want to delete the entry from the list of classifications?");

        DialogResult dialogResult;
        dialogResult = System.Windows.Forms.MessageBox.Show(message, this.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
        {
          selectedIndex = cmbClassification.SelectedIndex;
          if (selectedIndex >= 0)
          {
            try
            {
              // The index is cleared before removal so the pending save does not target a shifted
              // or missing item.
              lastClassificationSelectedIndex = -1;
              cmbClassification.Items.RemoveAt(selectedIndex);
              cmbClassification.Refresh();
              // After removal the first item is selected and shown. Errors during removal are
              // ignored.
              cmbClassification.SelectedIndex = 0;
            }
            catch { }
          }
        }
      }
    }

    private void contextMenuClassification_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Remove is enabled only when there are at least two classifications.
      if (cmbClassification.Items.Count > 1)
      {
        mnuRemoveClassification.Enabled = true;
      }
      else
      {
        mnuRemoveClassification.Enabled = false;
      }
    }

    private void mnuAddClassification_Click(object sender, EventArgs e)
    {
      this.contextMenuClassification.Hide();
      AddClassificationItem();
    }

    private void mnuRemoveClassification_Click(object sender, EventArgs e)
    {
      this.contextMenuClassification.Hide();
      RemoveClassificationItem();
    }

    private void mnuSelectAllClassifcations_Click(object sender, EventArgs e)
    {
      // Checks or unchecks every classification at once.
      if (cmbClassification.Items != null)
      {
        cmbClassification.SetAllItemsChecked(true);
      }
    }

    private void mnuUnselectAllClassifcations_Click(object sender, EventArgs e)
    {
      if (cmbClassification.Items != null)
      {
        cmbClassification.SetAllItemsChecked(false);
      }
    }

    /// <summary>
    /// Hides the window first so saving and cleanup are not visible. Clearing the save flag
    /// afterwards keeps a second FormClosing, raised through Application.Exit, from writing again.
    /// </summary>
    private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
    {
      this.Visible = false;

      // Settings are written only when the save option is checked. The editor is flushed first, so
      // the last classification's edits are included.
      if (mnuSaveConfiguration.Checked)
      {
        this.SaveLastContentSearchConfiguration();
        this.SaveConfiguration();
        mnuSaveConfiguration.Checked = false;
      }

      // The export table, if any, is disposed before the temporary folder is deleted.
      if (resultList != null)
      {
        resultList.Dispose();
        resultList = null;
      }

      Common.DeleteAppTemporaryFolder();

      // Application.Exit ends the message loop once the cleanup is done.
      Application.Exit();
    }

    #endregion
  }
}
