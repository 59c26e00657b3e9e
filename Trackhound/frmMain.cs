/*
 * Loads and saves the settings of the main search window and starts the window up. The constructor
 * shows a splash screen and builds the controls. It then creates a new shared search configuration
 * and result holder, restores the stored settings, and sets a temporary folder as the search
 * library's extraction path. Last, it hooks handlers to the static scan and find events of the
 * search and mail libraries. ReadConfiguration and SaveConfiguration use the same section paths
 * (group + "/" + section), the same key names and the same value encodings, so a save followed by
 * a read restores the same control states.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;

using WelneVex;
using MelteVan;
using DalnoZo;
using CydeTro;

namespace Trackhound
{
	public partial class frmMain : Form
	{
		#region Main

		private const int maxWindowsPathLength = 248;
		private const int maxWindowsFilenameLength = 255;
		private const int maxWindowsFullFilenameLength = 255;
		private const string itemIdSeparator = "|";
		private const string driveListSeparator = " ";
		private const string defaultSearchPattern = "*.*";
		private const string defaultDateTime = "1/1/4501";
		private const string newTextLine = "\r\n";

		/// <summary>
		/// Joins a group and a section into one config path, e.g. "FileSearch" + "/" + "Options"
		/// gives "FileSearch/Options".
		/// </summary>
		private const string configPathSeparator = "/";
		private const string configKeyPrefix = "Row";
		private const string configSectionMain = "Main";
		private const string configKeySaveConfiguration = "SaveConfiguration";
		private const string configKeyLanguage = "Language";
		private const string configKeyShowFileSizeInKBytes = "ShowFileSizeInKBytes";
		private const string configKeyTopMost = "TopMost";
		private const string configKeySearchInContent = "SearchInContent";
		private const string configSectionOptions = "Options";
		private const string configGroupFileSearch = "FileSearch";
		private const string configKeyPathSelection = "PathSelection";
		private const string configKeySearchInSubfolders = "SearchInSubfolders";
		private const string configKeyConsiderAttachments = "ConsiderAttachments";
		private const string configKeySearchPattern = "SearchPattern";
		private const string configKeyLeaveOutPattern = "LeaveOutPattern";
		private const string configKeyLimitationDateTime = "LimitationDateTime";
		private const string configKeyLimitationDateTimeType = "LimitationDateTimeType";
		private const string configKeyLimitationFilesize = "LimitationFilesize";
		private const string configKeyLimitationFilesizeType = "LimitationFilesizeType";
		private const string configSectionPathFavorites = "PathFavorites";
		private const string configSectionLeaveOutFilePattern = "LeaveOutFilePattern";
		private const string configGroupContentSearch = "ContentSearch";
		private const string configSectionSearchExpressions = "SearchExpressions";
		private const string configSectionExclusionExpressions = "ExclusionExpressions";
		private const string configKeySearchInContentActive = "Active";
		private const string configKeySearchInContentName = "Name";
		private const string configKeyUseExclusionExpressions = "UseExclusionExpressions";
		private const string configKeySearchAllExpressions = "SearchAllExpressions";
		private const string configKeyCaseSensitive = "CaseSensitive";
		/// <summary>
		/// Splits a stored favorite value into its checked marker and its name, as in "x|Docs".
		/// </summary>
		private const string configValueSeparator = "|";
		/// <summary>
		/// Marks a checked entry: a favorite's value starts with "x|", and a leave-out pattern's
		/// value is just "x".
		/// </summary>
		private const string configEntryCheckedValue = "x";



		/// <summary>
		/// Static, so every frmMain instance reads and writes the same configuration, and each
		/// constructor call replaces it.
		/// </summary>
		private static MelteVan.ISearchConfiguration searchConfiguration;

		private SearchResultInfo searchResultInfo;

		ListViewColumnSorter lvwColumnSorter;
		private CydeTro.Common mapiLibraryInstance;

		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer;
		private ListView lvwResult;
		private Button btnStart;
		private MenuStrip mnuStrip;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuReport;
		private ToolStripMenuItem mnuStartSearch;
		private ToolStripMenuItem mnuSaveAs;
		private ToolStripSeparator mnuReportSep;
		private ToolStripMenuItem mnuPrint;
		private ToolStripMenuItem mnuPrinterConfiguration;
		private ToolStripMenuItem mnuClose;
		private ToolStripMenuItem mnuOptions;
		private ToolStripMenuItem mnuLanguages;
		private ToolStripMenuItem mnuLanguageGerman;
		private ToolStripMenuItem mnuLanguageEnglish;
		private ToolStripSeparator mnuOptionsSep;
		private ToolStripSeparator mnuFileSep;
		private StatusStrip StatusStrip;
		private ToolStripStatusLabel StatusLabel;
		private TabControl tabSearchOptions;
		private TabPage tabPageSearchIn;
		private TabPage tabPageSearchExpressions;
		private Panel panSearchExpressions;
		private Label lblSearchExpressions;
		private TextBox txtSearchExpressions;
		private Panel panSearchPath;
		private TextBox txtPattern;
		private Label lblPattern;
		private RadioButton optPathFolder;
		private ComboBox cmbPathFolder;
		private RadioButton optPathAllFolders;
		private RadioButton optPathFavorites;
		private CheckBox chkSearchInSubfolders;
		private ImageList imgListFiles;
		private ListView lvwPathFavorites;
		private ContextMenuStrip contextMenuFavorites;
		private ToolStripMenuItem mnuAddFavorite;
		private ToolStripMenuItem mnuRemoveFavorite;
		private ContextMenuStrip contextMenuLeaveOutPattern;
		private ToolStripMenuItem mnuAddPattern;
		private ToolStripMenuItem mnuRemovePattern;
		private ToolStripTextBox txtAddLeaveOutPattern;
		private Button btnAbortSearch;
		private CheckBox chkLeaveOutPattern;
		private ListView lvwLeaveOutFilePattern;
		private CheckBox chkLimitationDateTime;
		private ComboBox cmbLimitationDateTime;
		private Button btnAddFavorite;
		private CheckBox chkLimitationFilesize;
		private ComboBox cmbLimitationFilesize;
		private ContextMenuStrip contextMenuResultList;
		private ToolStripMenuItem mnuOpenFile;
		private ToolStripSeparator mnuSeparator1;
		private ToolStripMenuItem mnuShowFileProperties;
		private PictureBox picListviewBackground;
		private ToolStripMenuItem mnuSaveAsFile;
		private ToolStripMenuItem mnuRenameFile;
		private ToolStripMenuItem mnuDeleteFile;
		private ToolStripMenuItem mnuRemoveListEntry;
		private ToolStripSeparator mnuSeparator2;
		private ToolStripSeparator mnuFavoritesSeparator;
		private ToolStripMenuItem mnuSelectAllFavorites;
		private ToolStripMenuItem mnuUnselectAllFavorites;
		private ToolStripSeparator mnuLeaveoutPatternSeparator;
		private ToolStripMenuItem mnuSelectAllLeaveoutPattern;
		private ToolStripMenuItem mnuUnselectAllLeaveoutPattern;
		private ToolStripMenuItem mnuSaveConfiguration;
		private CheckBox chkSearchInContent;
		private ToolStripMenuItem mnuTopMost;
		private ToolStripMenuItem mnuInfos;
		private ToolStripMenuItem mnuDocumentation;
		private ToolStripMenuItem mnuAbout;
		private ToolStripTextBox txtRenameFile;
		private Label lblClassification;
		private DalnoZo.PrideRio cmbClassification;
		private ContextMenuStrip contextMenuClassification;
		private ToolStripMenuItem mnuAddClassification;
		private ToolStripMenuItem mnuRemoveClassification;
		private ToolStripSeparator mnuClassificationSeparator;
		private ToolStripMenuItem mnuSelectAllClassifcations;
		private ToolStripMenuItem mnuUnselectAllClassifcations;
		private Label lblExclusionExpressions;
		private TextBox txtExclusionExpressions;
		private CheckBox chkSearchAllExpressions;
		private CheckBox chkUseExclusionExpressions;
		private CheckBox chkCaseSensitive;
		private CheckBox chkConsiderAttachments;
		private Panel panSeparator;
		private ToolStripMenuItem mnuResultlist;
		private ToolStripMenuItem mnuShowFileSizeInKBytes;
		private ToolStripProgressBar StatusProgressBar;
		private ToolStripMenuItem mnuExport;

		private static MelteVan.ISearchConfiguration SearchConfiguration
		{
			get { return searchConfiguration; }
			set { searchConfiguration = value; }
		}

		/// <summary>
		/// Creates the mail-library instance on the first get. Setting it to null makes the next
		/// get create a new one.
		/// </summary>
		private CydeTro.Common MapiLibraryInstance
		{
			get
			{
				if (mapiLibraryInstance == null) { mapiLibraryInstance = new CydeTro.Common(); }
				return mapiLibraryInstance;
			}
			set { mapiLibraryInstance = value; }
		}

		#endregion

		// ###########################################################
		#region Initialization and setting inital form values
		// ###########################################################

		public frmMain()
		{
			// The splash is shown before the controls are built so it stays visible during the
			// setup below; it is disposed at the end of the constructor.
			var splash = new SplashScreen();
			splash.Show();

			InitializeComponent();

			SearchConfiguration = new MelteVan.SearchConfiguration();
			searchResultInfo = new SearchResultInfo();

			// Must come after InitializeComponent, because it sets checks, texts and selections
			// directly on the controls.
			ReadConfiguration();
			// The folder is created first and then passed to the search library as its main
			// extraction path, so extracted content lands there.
			Common.CreateAppTemporaryFolder();
			MelteVan.Common.MainExtractPath = Common.AppTemporaryFolder;

			// Setting the left panel's minimum to its current width keeps the splitter from
			// shrinking the left panel below its designed width; the right panel may go down to 20
			// pixels.
			splitContainer.Panel1MinSize = splitContainer.Panel1.Size.Width;
			splitContainer.Panel2MinSize = 20;

			ShowHitlistImage();
			InitializeFormAppearance();

			// These are static events. Each subscription holds a reference to this form for as
			// long as it stays subscribed, and each constructed form adds its own set of handlers.
			MelteVan.Common.DirectoryScanStarted += new EventHandler<DirectoryScanArgs>(this.DirectoryScanStarted_Event);
			MelteVan.Common.DirectoryScanNotPossible += new EventHandler<DirectoryScanArgs>(this.DirectoryScanNotPossible_Event);
			MelteVan.Common.FileScanInfo += new EventHandler<FileScanArgs>(this.FileScanInfo_Event);
			MelteVan.Common.FileWasFound += new EventHandler<FileWasFoundArgs>(this.FileWasFound_Event);
			MelteVan.Common.FileWasFoundInContainer += new EventHandler<FileWasFoundInContainerArgs>(this.FileWasFoundInContainer_Event);
			MelteVan.ArchiveFileSearch.FileWasFoundInArchive += new EventHandler<FileWasFoundInArchiveArgs>(this.FileWasFoundInArchive_Event);
			MelteVan.Common.ContentWasFound += new EventHandler<ContentWasFoundArgs>(this.ContentWasFound_Event);
			MelteVan.Common.FileCouldNotRead += new EventHandler<FileCouldNotReadArgs>(this.FileCouldNotRead_Event);

			// Progress events from the mail library for folder, item and attachment scans.
			CydeTro.Common.FolderScanStarted += new EventHandler<FolderScanArgs>(this.FolderScanStarted_Event);
			CydeTro.Common.ItemScanStarted += new EventHandler<ItemScanArgs>(this.ItemScanStarted_Event);
			CydeTro.Common.AttachmentScanStarted += new EventHandler<AttachmentWasFoundArgs>(this.AttachmentScanStarted_Event);

			this.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);

			splash.Dispose();
		}

		private void InitializeFormAppearance()
		{
			// Switching to owner-draw hands all tab header painting to the shared
			// TabControl_DrawItem handler.
			tabSearchOptions.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabSearchOptions.DrawItem += new DrawItemEventHandler(Appearance.TabControl_DrawItem);

			Appearance.ChangeFormColor(this, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
		}

		/// <summary>
		/// Fills the folder combo from the mail library's default-folder enum, not from drives.
		/// </summary>
		private void InitializeDriveList()
		{
			int idx = 0;
			int myIndex = 0;
			string folderName = string.Empty;
			string folderType = string.Empty;
			Dictionary<int, string> myFolderList = new Dictionary<int, string>();

			// Clearing here resets the combo before it is bound again below.
			if (cmbPathFolder.Items != null) { cmbPathFolder.Items.Clear(); }

			foreach (CydeTro.OlDefaultFolders folderValue in Enum.GetValues(typeof(CydeTro.OlDefaultFolders)))
			{
				folderName = folderValue.ToString();
				// Drops the first two characters of the enum name, e.g. "olFolderInbox" becomes
				// "FolderInbox". The result is used as a resource key, and only folders whose key
				// yields a non-empty string are listed, so the resources decide which folders
				// appear.
				folderName = folderName.Substring(2);
				folderName = ResourceFunctions.GetString(folderName);
				if (!string.IsNullOrEmpty(folderName))
				{
					myFolderList.Add((int)folderValue, folderName);
					// idx counts only listed folders, so myIndex is the inbox's position in the
					// combo. If the inbox has no resource text, myIndex stays 0 and the first
					// entry is selected.
					if (folderValue == CydeTro.OlDefaultFolders.olFolderInbox) { myIndex = idx; }
					idx++;
				}
			}

			if (myFolderList.Count > 0)
			{
				// A ComboBox bound to a DataSource cannot be sorted, so Sorted is switched off
				// before binding. The entries keep enum order.
				cmbPathFolder.Sorted = false;
				cmbPathFolder.DataSource = new BindingSource(myFolderList, null);
				// The combo shows the localized name, while SelectedValue returns the folder's
				// integer enum value.
				cmbPathFolder.DisplayMember = "Value";
				cmbPathFolder.ValueMember = "Key";
				cmbPathFolder.SelectedIndex = myIndex;
			}

			myFolderList = null;
		}

		private void InitializeFileSizeLimitationList()
		{
			string entryText = string.Empty;
			string listEntry = string.Empty;

			// Each enum name is both the resource key and the fallback text. Inserting at the
			// enum's integer value needs values 0, 1, 2, … in declaration order; a gap would make
			// Insert throw ArgumentOutOfRangeException.
			foreach (FileSizeLimitation limitationValue in Enum.GetValues(typeof(FileSizeLimitation)))
			{
				listEntry = Enum.GetName(typeof(FileSizeLimitation), limitationValue);
				entryText = ResourceManager.GetListEntry(listEntry, listEntry);
				cmbLimitationFilesize.Items.Insert((int)limitationValue, entryText);
			}

			// IsEmpty, no limit, is the initial selection; ReadConfiguration may overwrite it with the stored
			// index.
			cmbLimitationFilesize.SelectedIndex = (int)FileSizeLimitation.IsEmpty;
		}

		private void InitializeDateTimeLimitationList()
		{
			string entryText = string.Empty;
			string listEntry = string.Empty;
			DateTime myDateBegin = DateTime.Now;
			DateTime myDateEnd = DateTime.Now;

			// Fills the combo the same way as the file-size list: the enum value is the insertion
			// index and the name is the resource key. ToDay is then preselected.
			foreach (WelneVex.CommonFunctions.DateTimePeriods dateTimeValue in Enum.GetValues(typeof(WelneVex.CommonFunctions.DateTimePeriods)))
			{
				CommonFunctions.GetDateTimePeriodValue(dateTimeValue, out myDateBegin, out myDateEnd);

				listEntry = Enum.GetName(typeof(WelneVex.CommonFunctions.DateTimePeriods), dateTimeValue);
				entryText = ResourceManager.GetListEntry(listEntry, listEntry);
				cmbLimitationDateTime.Items.Insert((int)dateTimeValue, entryText);
			}

			cmbLimitationDateTime.SelectedIndex = (int)CommonFunctions.DateTimePeriods.ToDay;
		}

		#endregion

		// ##########################################################
		#region Configuration (Read/Write)
		// ##########################################################
		
		private void ReadConfiguration()
		{
			bool myState = false;
			bool germanState = false;
			bool englishState = false;
			int searchSource = 0;
			int idx = 0;
			int idx2 = 0;
			string configPath = string.Empty;
			string myConfigValue = string.Empty;
			string myClassification = string.Empty;
			string[] valueList = null;
			System.Collections.Specialized.NameValueCollection configValues = null;
			System.Collections.Specialized.NameValueCollection mySearchExpressions = null;
			System.Collections.Specialized.NameValueCollection myExclusionExpressions = null;
			MelteVan.IContentSearchConfiguration myContentSearchConfiguration = null;
			DalnoZo.CCBoxItem myCCBoxItem = null;

			// Prepares the configuration file; every Get…ConfigEntry call below depends on this
			// step.
			Common.InitializeAppConfigurationFile();

			// A stored language wins. Otherwise the system's two-letter language is used, and
			// anything other than "de" becomes "en", e.g. "fr" gives "en".
			myConfigValue = Common.GetConfigEntry(configSectionMain, configKeyLanguage);
			if (!string.IsNullOrEmpty(myConfigValue))
			{
				selectedLanguage = myConfigValue;
			}
			else
			{
				selectedLanguage = ResourceFunctions.GetTwoLetterISOLanguageName;
				if (selectedLanguage != Resources.Language.de.ToString()) { selectedLanguage = Resources.Language.en.ToString(); }
			}

			// Exactly one of the two language menu items ends up checked, matching
			// selectedLanguage.
			if (selectedLanguage == Resources.Language.de.ToString()) { germanState = true; englishState = false; }
			else { germanState = false; englishState = true; }

			mnuLanguageGerman.Checked = germanState;
			mnuLanguageEnglish.Checked = englishState;
			SetLanguage(selectedLanguage);

			myState = Common.GetBooleanConfigEntry(configSectionMain, configKeyShowFileSizeInKBytes);
			mnuShowFileSizeInKBytes.Checked = myState;

			// The documentation item is enabled only if the user guide file for the chosen
			// language exists on disk.
			myState = File.Exists(WelneVex.ResourceFunctions.GetUserGuideFilename(selectedLanguage));
			mnuDocumentation.Enabled = myState;

			myState = Common.GetBooleanConfigEntry(configSectionMain, configKeySaveConfiguration);
			mnuSaveConfiguration.Checked = myState;

			myState = Common.GetBooleanConfigEntry(configSectionMain, configKeyTopMost);
			mnuTopMost.Checked = myState;
			// TopMost is applied to the window at once, not only to the menu check mark.
			this.TopMost = mnuTopMost.Checked;

			myState = Common.GetBooleanConfigEntry(configSectionMain, configKeySearchInContent);
			chkSearchInContent.Checked = myState;

			// -------------------------

			configPath = configGroupFileSearch + configPathSeparator + configSectionOptions;
			// A stored pattern is cleaned first; a missing or empty one falls back to "*.*", the
			// same default SaveConfiguration writes.
			myConfigValue = Common.GetConfigEntry(configPath, configKeySearchPattern);
			if (!string.IsNullOrEmpty(myConfigValue))
			{
				myConfigValue = FileFunctions.CleanFilePattern(myConfigValue);
			}
			else
			{
				myConfigValue = defaultSearchPattern;
			}
			this.txtPattern.Text = myConfigValue;
			InitializeSearchPatternTextBox(myConfigValue);

			// Stored codes are 1 for one folder, 2 for all folders and 3 for favorites, as written
			// by SaveConfiguration. Any other value leaves the radio buttons as they are.
			searchSource = Common.GetIntConfigEntry(configPath, configKeyPathSelection);
			switch (searchSource)
			{
				case 1: this.optPathFolder.Checked = true; break;
				case 2: this.optPathAllFolders.Checked = true; break;
				case 3: this.optPathFavorites.Checked = true; break;
			}

			myState = Common.GetBooleanConfigEntry(configPath, configKeySearchInSubfolders);
			chkSearchInSubfolders.Checked = myState;

			myState = Common.GetBooleanConfigEntry(configPath, configKeyConsiderAttachments);
			chkConsiderAttachments.Checked = myState;

			myState = Common.GetBooleanConfigEntry(configPath, configKeyLeaveOutPattern);
			chkLeaveOutPattern.Checked = myState;

			myState = Common.GetBooleanConfigEntry(configPath, configKeyLimitationDateTime);
			chkLimitationDateTime.Checked = myState;

			idx = Common.GetIntConfigEntry(configPath, configKeyLimitationDateTimeType);
			// The stored index is assigned as is, so the combo must already hold enough entries.
			// Any index other than -1 that is out of range makes the SelectedIndex setter throw
			// ArgumentOutOfRangeException.
			cmbLimitationDateTime.SelectedIndex = idx;

			myState = Common.GetBooleanConfigEntry(configPath, configKeyLimitationFilesize);
			chkLimitationFilesize.Checked = myState;

			idx = Common.GetIntConfigEntry(configPath, configKeyLimitationFilesizeType);
			cmbLimitationFilesize.SelectedIndex = idx;

			// Each favorite is stored with its path as the key and its name as the value, with
			// "x|" in front when it is checked.
			InitializePathFavoritesList();

			configPath = configGroupFileSearch + configPathSeparator + configSectionPathFavorites;
			configValues = Common.GetConfigEntries(configPath);
			if (configValues != null)
			{
				if (configValues.Count > 0)
				{
					foreach (string myEntryName in configValues.AllKeys)
					{
						myClassification = myEntryName.Trim();
						if (!string.IsNullOrEmpty(myClassification))
						{
							myState = false;
							myConfigValue = configValues[myEntryName];
							if (!string.IsNullOrEmpty(myConfigValue))
							{
								// Only a value with "|" after the first character is split.
								// "x|Docs" gives checked = true and name "Docs". A plain "Docs"
								// stays unchecked with the whole value as its name, and an empty
								// value gives an empty name.
								if (myConfigValue.IndexOf(configValueSeparator) > 0)
								{
									valueList = myConfigValue.Split(configValueSeparator.ToCharArray());
									if (valueList.Length > 0)
									{
										if (valueList[0] == configEntryCheckedValue) { myState = true; }
										myConfigValue = valueList[1];
									}
								}
							}

							// The first argument is the display name and the second the path taken
							// from the key; this order mirrors how SaveConfiguration writes the
							// entry.
							AddItemToPathFavoritesList(myConfigValue, myClassification, string.Empty, myState);
						}
					}
				}
			}

			// -------------------------

			InitializeLeaveOutFilePatternList();

			// The key is the pattern itself, and any non-empty value, such as "x", marks it as
			// checked.
			configPath = configGroupFileSearch + configPathSeparator + configSectionLeaveOutFilePattern;
			valueList = null;
			configValues = Common.GetConfigEntries(configPath);
			if (configValues != null)
			{
				if (configValues.Count > 0)
				{
					foreach (string myEntryName in configValues.AllKeys)
					{
						myClassification = myEntryName.Trim();
						if (!string.IsNullOrEmpty(myClassification))
						{
							myState = false;
							myConfigValue = configValues[myEntryName];
							if (!string.IsNullOrEmpty(myConfigValue)) { myState = true; }

							AddItemToLeaveOutFilePatternList(myClassification, myState);
						}
					}
				}
			}

			// -------------------------

			configValues = Common.GetGroups(configGroupContentSearch);
			// Each returned key names one content-search group. idx2 counts the groups so that an
			// unnamed one gets a default such as "Classification 2", using the localized word.
			if (configValues != null)
			{
				if (configValues.Count > 0)
				{
					foreach (string myEntryName in configValues.AllKeys)
					{
						idx2++;
						configPath = myEntryName + configPathSeparator + configSectionOptions;

						myClassification = Common.GetConfigEntry(configPath, configKeySearchInContentName);
						if (string.IsNullOrEmpty(myClassification))
						{
							myClassification = ResourceManager.GetString(Resources.Key.StrClassification, "Classification") + " " + idx2.ToString();
						}

						myContentSearchConfiguration = new ContentSearchConfiguration();
						myContentSearchConfiguration.Classification = myClassification;
						// Each group's Options section supplies the four flags, read with the same
						// keys SaveConfiguration writes.
						myContentSearchConfiguration.IsActive = Common.GetBooleanConfigEntry(configPath, configKeySearchInContentActive);
						myContentSearchConfiguration.UseExclusionExpression = Common.GetBooleanConfigEntry(configPath, configKeyUseExclusionExpressions);
						myContentSearchConfiguration.SearchAllExpressions = Common.GetBooleanConfigEntry(configPath, configKeySearchAllExpressions);
						myContentSearchConfiguration.UseCaseSensitivity = Common.GetBooleanConfigEntry(configPath, configKeyCaseSensitive);

						configPath = myEntryName + configPathSeparator + configSectionSearchExpressions;
						mySearchExpressions = Common.GetConfigEntries(configPath);
						if (mySearchExpressions != null)
						{
							// The keys (Row1, Row2, …) are ignored; only non-empty values become
							// expressions, in the order they are read.
							foreach (string myExpressionName in mySearchExpressions.AllKeys)
							{
								// We don't care about the expression's name
								myConfigValue = mySearchExpressions[myExpressionName];
								if (!string.IsNullOrEmpty(myConfigValue))
								{
									myContentSearchConfiguration.SearchExpressionList.Add(myConfigValue);
								}
							}
						}

						configPath = myEntryName + configPathSeparator + configSectionExclusionExpressions;
						myExclusionExpressions = Common.GetConfigEntries(configPath);
						if (myExclusionExpressions != null)
						{
							foreach (string myExpressionName in myExclusionExpressions.AllKeys)
							{
								// We don't care about the expression's name
								myConfigValue = myExclusionExpressions[myExpressionName];
								if (!string.IsNullOrEmpty(myConfigValue))
								{
									myContentSearchConfiguration.ExclusionExpressionList.Add(myConfigValue);
								}
							}
						}

						// The whole content-search configuration rides along as the item's value.
						// The item's check box mirrors IsActive, and SaveConfiguration later reads
						// the configuration back from this value.
						myCCBoxItem = new DalnoZo.CCBoxItem(myClassification, myContentSearchConfiguration);
						idx = cmbClassification.Items.Add(myCCBoxItem);
						cmbClassification.SetItemChecked(idx, myContentSearchConfiguration.IsActive);

						myCCBoxItem = null;
					}
				}
			}

			// Selecting the first classification, when any exist, gives the editor fields a
			// starting entry.
			if (cmbClassification.Items.Count > 0) { cmbClassification.SelectedIndex = 0; }
		}

		private void SaveConfiguration()
		{
			int exprNo = 0;
			int searchSource = 0;
			int idx = 0;
			string path = string.Empty;
			string pathName = string.Empty;
			string configPath = string.Empty;
			string configGroup = string.Empty;
			System.Collections.Specialized.NameValueCollection configValues = null;
			MelteVan.IContentSearchConfiguration myContentSearchConfiguration = null;

			// The wait cursor is shown while the sections are written and reset at the end of the
			// method.
			this.UseWaitCursor = true;

			// One collection is reused for every section and cleared before each one is filled.
			configValues = new System.Collections.Specialized.NameValueCollection();

			// Persist the main-section's values
			Common.WriteConfigEntry(configSectionMain, configKeySaveConfiguration, mnuSaveConfiguration.Checked.ToString());
			Common.WriteConfigEntry(configSectionMain, configKeyLanguage, selectedLanguage);
			Common.WriteConfigEntry(configSectionMain, configKeyShowFileSizeInKBytes, mnuShowFileSizeInKBytes.Checked.ToString());
			Common.WriteConfigEntry(configSectionMain, configKeyTopMost, mnuTopMost.Checked.ToString());
			Common.WriteConfigEntry(configSectionMain, configKeySearchInContent, chkSearchInContent.Checked.ToString());

			// -------------------------

			configGroup = configGroupFileSearch + configPathSeparator + configSectionOptions;
			// The section is registered in its group before WriteConfigSection writes its values.
			Common.AddSectionToGroup(configGroupFileSearch, configSectionOptions);
			configValues.Clear();
			// Cleaned the same way as on reading; an empty pattern is stored as "*.*".
			path = FileFunctions.CleanFilePattern(txtPattern.Text);
			if (string.IsNullOrEmpty(path))
			{
				path = defaultSearchPattern;
			}
			configValues.Add(configKeySearchPattern, path);

			// Favorites takes priority over all folders, and anything else is stored as 1. These
			// codes match the switch in ReadConfiguration.
			if (optPathFavorites.Checked) { searchSource = 3; }
			else if (optPathAllFolders.Checked) { searchSource = 2; }
			else { searchSource = 1; }

			configValues.Add(configKeyPathSelection, searchSource.ToString());
			configValues.Add(configKeySearchInSubfolders, chkSearchInSubfolders.Checked.ToString());
			configValues.Add(configKeyConsiderAttachments, chkConsiderAttachments.Checked.ToString());
			configValues.Add(configKeyLeaveOutPattern, chkLeaveOutPattern.Checked.ToString());
			configValues.Add(configKeyLimitationDateTime, chkLimitationDateTime.Checked.ToString());
			// Combo indices are stored as raw numbers, so the enum order of both lists must stay
			// stable for stored settings to keep their meaning.
			configValues.Add(configKeyLimitationDateTimeType, cmbLimitationDateTime.SelectedIndex.ToString());
			configValues.Add(configKeyLimitationFilesize, chkLimitationFilesize.Checked.ToString());
			configValues.Add(configKeyLimitationFilesizeType, cmbLimitationFilesize.SelectedIndex.ToString());

			Common.WriteConfigSection(configGroup, configValues);

			// -------------------------

			configGroup = configGroupFileSearch + configPathSeparator + configSectionPathFavorites;
			Common.AddSectionToGroup(configGroupFileSearch, configSectionPathFavorites);
			// The section is cleared first so favorites removed from the list do not remain in the
			// file.
			Common.ClearCustomSection(configGroup);

			configValues.Clear();
			foreach (ListViewItem myListViewItem in this.lvwPathFavorites.Items)
			{
				// The item's Tag holds the path used as the key; items without a Tag are skipped.
				if (myListViewItem.Tag == null) { continue; }
				path = myListViewItem.Tag.ToString();
				if (!string.IsNullOrEmpty(path)) 
				{
					pathName = myListViewItem.Text;
					if (myListViewItem.Checked)
					{
						// A checked favorite named "Docs" is stored as "x|Docs"; an unchecked one
						// as "Docs".
						pathName = configEntryCheckedValue + configValueSeparator + pathName;
					}
					// NameValueCollection.Add joins the values of a repeated key with commas, so
					// two favorites with the same path would be merged into one entry.
					configValues.Add(path, pathName); 
				}
			}

			Common.WriteConfigSection(configGroup, configValues);

			// -------------------------

			configGroup = configGroupFileSearch + configPathSeparator + configSectionLeaveOutFilePattern;
			Common.AddSectionToGroup(configGroupFileSearch, configSectionLeaveOutFilePattern);
			Common.ClearCustomSection(configGroup);

			configValues.Clear();
			foreach (ListViewItem myListViewItem in this.lvwLeaveOutFilePattern.Items)
			{
				// The pattern text is the key, and the value is "x" when checked or empty when
				// not, which ReadConfiguration turns back into the check state.
				path = myListViewItem.Text;
				if (!string.IsNullOrEmpty(path)) 
				{
					pathName = String.Empty;
					if (myListViewItem.Checked)
					{
						pathName = configEntryCheckedValue;
					}
					configValues.Add(path, pathName); 
				}
			}

			Common.WriteConfigSection(configGroup, configValues);

			// -------------------------

			idx = 0;
			// All old content-search groups are removed, so deleted classifications disappear and
			// the remaining ones are renumbered ContentSearch1, ContentSearch2, … in list order.
			Common.ClearGroups(configGroupContentSearch);

			foreach (CCBoxItem myCCBoxItem in this.cmbClassification.Items)
			{
				myContentSearchConfiguration = (IContentSearchConfiguration)myCCBoxItem.Value;
				if (myContentSearchConfiguration != null)
				{
					// idx rises only for items that carry a configuration, so the group numbers
					// have no gaps.
					idx++;
					configGroup = configGroupContentSearch + idx.ToString();
					Common.AddGroup(configGroup);
					Common.AddSectionToGroup(configGroup, configSectionOptions);
					configPath = configGroup + configPathSeparator + configSectionOptions;

					configValues.Clear();
					configValues.Add(configKeySearchInContentName, myContentSearchConfiguration.Classification);
					configValues.Add(configKeySearchInContentActive, myContentSearchConfiguration.IsActive.ToString());
					configValues.Add(configKeyUseExclusionExpressions, myContentSearchConfiguration.UseExclusionExpression.ToString());
					configValues.Add(configKeySearchAllExpressions, myContentSearchConfiguration.SearchAllExpressions.ToString());
					configValues.Add(configKeyCaseSensitive, myContentSearchConfiguration.UseCaseSensitivity.ToString());

					Common.WriteConfigSection(configPath, configValues);

					Common.AddSectionToGroup(configGroup, configSectionSearchExpressions);
					configPath = configGroup + configPathSeparator + configSectionSearchExpressions;

					configValues.Clear();
					exprNo = 0;
					// Only non-empty expressions are numbered, so the list {"a", "", "b"} is
					// written as Row1 = a and Row2 = b. ReadConfiguration ignores these key names.
					foreach (string myExpression in myContentSearchConfiguration.SearchExpressionList)
					{
						if (!string.IsNullOrEmpty(myExpression))
						{
							exprNo++;
							configValues.Add(configKeyPrefix + exprNo.ToString(), myExpression);
						}
					}

					Common.WriteConfigSection(configPath, configValues);

					Common.AddSectionToGroup(configGroup, configSectionExclusionExpressions);
					configPath = configGroup + configPathSeparator + configSectionExclusionExpressions;

					configValues.Clear();
					exprNo = 0;
					foreach (string myExpression in myContentSearchConfiguration.ExclusionExpressionList)
					{
						if (!string.IsNullOrEmpty(myExpression))
						{
							exprNo++;
							configValues.Add(configKeyPrefix + exprNo.ToString(), myExpression);
						}
					}

					Common.WriteConfigSection(configPath, configValues);
				}
			}

			configValues = null;
			this.UseWaitCursor = false;
		}

		#endregion
	}
}
