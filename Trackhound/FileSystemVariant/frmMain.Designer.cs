namespace Trackhound
{
  partial class frmMain
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.btnAbortSearch = new System.Windows.Forms.Button();
      this.tabSearchOptions = new System.Windows.Forms.TabControl();
      this.tabPageSearchIn = new System.Windows.Forms.TabPage();
      this.panSearchPath = new System.Windows.Forms.Panel();
      this.chkLimitationFilesize = new System.Windows.Forms.CheckBox();
      this.cmbLimitationFilesize = new System.Windows.Forms.ComboBox();
      this.btnAddFavorite = new System.Windows.Forms.Button();
      this.chkLimitationDateTime = new System.Windows.Forms.CheckBox();
      this.cmbLimitationDateTime = new System.Windows.Forms.ComboBox();
      this.chkLeaveOutPattern = new System.Windows.Forms.CheckBox();
      this.lvwLeaveOutFilePattern = new System.Windows.Forms.ListView();
      this.contextMenuLeaveOutPattern = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuAddPattern = new System.Windows.Forms.ToolStripMenuItem();
      this.txtAddLeaveOutPattern = new System.Windows.Forms.ToolStripTextBox();
      this.mnuRemovePattern = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLeaveoutPatternSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.mnuSelectAllLeaveoutPattern = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuUnselectAllLeaveoutPattern = new System.Windows.Forms.ToolStripMenuItem();
      this.imgListFiles = new System.Windows.Forms.ImageList(this.components);
      this.lvwPathFavorites = new System.Windows.Forms.ListView();
      this.contextMenuFavorites = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuAddFavorite = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuRemoveFavorite = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFavoritesSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.mnuSelectAllFavorites = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuUnselectAllFavorites = new System.Windows.Forms.ToolStripMenuItem();
      this.chkSearchInSubfolders = new System.Windows.Forms.CheckBox();
      this.optPathFavorites = new System.Windows.Forms.RadioButton();
      this.optPathAllLocalDrives = new System.Windows.Forms.RadioButton();
      this.cmbDriveList = new System.Windows.Forms.ComboBox();
      this.optPathDrive = new System.Windows.Forms.RadioButton();
      this.txtPattern = new System.Windows.Forms.TextBox();
      this.lblPattern = new System.Windows.Forms.Label();
      this.tabPageSearchExpressions = new System.Windows.Forms.TabPage();
      this.panSearchExpressions = new System.Windows.Forms.Panel();
      this.lblExclusionExpressions = new System.Windows.Forms.Label();
      this.txtExclusionExpressions = new System.Windows.Forms.TextBox();
      this.chkSearchAllExpressions = new System.Windows.Forms.CheckBox();
      this.chkUseExclusionExpressions = new System.Windows.Forms.CheckBox();
      this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
      this.cmbClassification = new DalnoZo.PrideRio();
      this.contextMenuClassification = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuAddClassification = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuRemoveClassification = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuClassificationSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.mnuSelectAllClassifcations = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuUnselectAllClassifcations = new System.Windows.Forms.ToolStripMenuItem();
      this.lblClassification = new System.Windows.Forms.Label();
      this.chkSearchInContent = new System.Windows.Forms.CheckBox();
      this.lblSearchExpressions = new System.Windows.Forms.Label();
      this.txtSearchExpressions = new System.Windows.Forms.TextBox();
      this.btnStart = new System.Windows.Forms.Button();
      this.mnuStrip = new System.Windows.Forms.MenuStrip();
      this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuReportSep = new System.Windows.Forms.ToolStripSeparator();
      this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuPrinterConfiguration = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuStartSearch = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuFileSep = new System.Windows.Forms.ToolStripSeparator();
      this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLanguages = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLanguageGerman = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuResultlist = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuWriteResultListInFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuShowFileSizeInKBytes = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuGetMD5Checksum = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSearchInArchiveContent = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuOptionsSep = new System.Windows.Forms.ToolStripSeparator();
      this.mnuTopMost = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSaveConfiguration = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuInfos = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuDocumentation = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
      this.picListviewBackground = new System.Windows.Forms.PictureBox();
      this.lvwResult = new System.Windows.Forms.ListView();
      this.contextMenuResultList = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.mnuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuCopyFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuRenameFile = new System.Windows.Forms.ToolStripMenuItem();
      this.txtRenameFile = new System.Windows.Forms.ToolStripTextBox();
      this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuRemoveListEntry = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.mnuShowFileProperties = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusStrip = new System.Windows.Forms.StatusStrip();
      this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.tabSearchOptions.SuspendLayout();
      this.tabPageSearchIn.SuspendLayout();
      this.panSearchPath.SuspendLayout();
      this.contextMenuLeaveOutPattern.SuspendLayout();
      this.contextMenuFavorites.SuspendLayout();
      this.tabPageSearchExpressions.SuspendLayout();
      this.panSearchExpressions.SuspendLayout();
      this.contextMenuClassification.SuspendLayout();
      this.mnuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picListviewBackground)).BeginInit();
      this.contextMenuResultList.SuspendLayout();
      this.StatusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer
      // 
      resources.ApplyResources(this.splitContainer, "splitContainer");
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
      this.splitContainer.Panel1.Controls.Add(this.btnAbortSearch);
      this.splitContainer.Panel1.Controls.Add(this.tabSearchOptions);
      this.splitContainer.Panel1.Controls.Add(this.btnStart);
      this.splitContainer.Panel1.Controls.Add(this.mnuStrip);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.picListviewBackground);
      this.splitContainer.Panel2.Controls.Add(this.lvwResult);
      // 
      // btnAbortSearch
      // 
      resources.ApplyResources(this.btnAbortSearch, "btnAbortSearch");
      this.btnAbortSearch.Name = "btnAbortSearch";
      this.btnAbortSearch.TabStop = false;
      this.btnAbortSearch.UseVisualStyleBackColor = true;
      this.btnAbortSearch.Click += new System.EventHandler(this.btnAbortSearch_Click);
      // 
      // tabSearchOptions
      // 
      resources.ApplyResources(this.tabSearchOptions, "tabSearchOptions");
      this.tabSearchOptions.Controls.Add(this.tabPageSearchIn);
      this.tabSearchOptions.Controls.Add(this.tabPageSearchExpressions);
      this.tabSearchOptions.Multiline = true;
      this.tabSearchOptions.Name = "tabSearchOptions";
      this.tabSearchOptions.SelectedIndex = 0;
      // 
      // tabPageSearchIn
      // 
      this.tabPageSearchIn.Controls.Add(this.panSearchPath);
      resources.ApplyResources(this.tabPageSearchIn, "tabPageSearchIn");
      this.tabPageSearchIn.Name = "tabPageSearchIn";
      this.tabPageSearchIn.UseVisualStyleBackColor = true;
      // 
      // panSearchPath
      // 
      resources.ApplyResources(this.panSearchPath, "panSearchPath");
      this.panSearchPath.Controls.Add(this.chkLimitationFilesize);
      this.panSearchPath.Controls.Add(this.cmbLimitationFilesize);
      this.panSearchPath.Controls.Add(this.btnAddFavorite);
      this.panSearchPath.Controls.Add(this.chkLimitationDateTime);
      this.panSearchPath.Controls.Add(this.cmbLimitationDateTime);
      this.panSearchPath.Controls.Add(this.chkLeaveOutPattern);
      this.panSearchPath.Controls.Add(this.lvwLeaveOutFilePattern);
      this.panSearchPath.Controls.Add(this.lvwPathFavorites);
      this.panSearchPath.Controls.Add(this.chkSearchInSubfolders);
      this.panSearchPath.Controls.Add(this.optPathFavorites);
      this.panSearchPath.Controls.Add(this.optPathAllLocalDrives);
      this.panSearchPath.Controls.Add(this.cmbDriveList);
      this.panSearchPath.Controls.Add(this.optPathDrive);
      this.panSearchPath.Controls.Add(this.txtPattern);
      this.panSearchPath.Controls.Add(this.lblPattern);
      this.panSearchPath.Name = "panSearchPath";
      // 
      // chkLimitationFilesize
      // 
      resources.ApplyResources(this.chkLimitationFilesize, "chkLimitationFilesize");
      this.chkLimitationFilesize.Name = "chkLimitationFilesize";
      this.chkLimitationFilesize.UseVisualStyleBackColor = true;
      // 
      // cmbLimitationFilesize
      // 
      resources.ApplyResources(this.cmbLimitationFilesize, "cmbLimitationFilesize");
      this.cmbLimitationFilesize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLimitationFilesize.FormattingEnabled = true;
      this.cmbLimitationFilesize.Name = "cmbLimitationFilesize";
      // 
      // btnAddFavorite
      // 
      resources.ApplyResources(this.btnAddFavorite, "btnAddFavorite");
      this.btnAddFavorite.FlatAppearance.BorderSize = 0;
      this.btnAddFavorite.Name = "btnAddFavorite";
      this.btnAddFavorite.UseVisualStyleBackColor = true;
      this.btnAddFavorite.Click += new System.EventHandler(this.btnAddFavorite_Click);
      // 
      // chkLimitationDateTime
      // 
      resources.ApplyResources(this.chkLimitationDateTime, "chkLimitationDateTime");
      this.chkLimitationDateTime.Name = "chkLimitationDateTime";
      this.chkLimitationDateTime.UseVisualStyleBackColor = true;
      // 
      // cmbLimitationDateTime
      // 
      resources.ApplyResources(this.cmbLimitationDateTime, "cmbLimitationDateTime");
      this.cmbLimitationDateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbLimitationDateTime.FormattingEnabled = true;
      this.cmbLimitationDateTime.Name = "cmbLimitationDateTime";
      // 
      // chkLeaveOutPattern
      // 
      resources.ApplyResources(this.chkLeaveOutPattern, "chkLeaveOutPattern");
      this.chkLeaveOutPattern.Checked = true;
      this.chkLeaveOutPattern.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkLeaveOutPattern.Name = "chkLeaveOutPattern";
      this.chkLeaveOutPattern.UseVisualStyleBackColor = true;
      // 
      // lvwLeaveOutFilePattern
      // 
      resources.ApplyResources(this.lvwLeaveOutFilePattern, "lvwLeaveOutFilePattern");
      this.lvwLeaveOutFilePattern.CheckBoxes = true;
      this.lvwLeaveOutFilePattern.ContextMenuStrip = this.contextMenuLeaveOutPattern;
      this.lvwLeaveOutFilePattern.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwLeaveOutFilePattern.MultiSelect = false;
      this.lvwLeaveOutFilePattern.Name = "lvwLeaveOutFilePattern";
      this.lvwLeaveOutFilePattern.SmallImageList = this.imgListFiles;
      this.lvwLeaveOutFilePattern.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvwLeaveOutFilePattern.UseCompatibleStateImageBehavior = false;
      this.lvwLeaveOutFilePattern.View = System.Windows.Forms.View.Details;
      // 
      // contextMenuLeaveOutPattern
      // 
      this.contextMenuLeaveOutPattern.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddPattern,
            this.mnuRemovePattern,
            this.mnuLeaveoutPatternSeparator,
            this.mnuSelectAllLeaveoutPattern,
            this.mnuUnselectAllLeaveoutPattern});
      this.contextMenuLeaveOutPattern.Name = "contextMenuLeaveOutPattern";
      resources.ApplyResources(this.contextMenuLeaveOutPattern, "contextMenuLeaveOutPattern");
      this.contextMenuLeaveOutPattern.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuLeaveOutPattern_Opening);
      this.contextMenuLeaveOutPattern.Paint += new System.Windows.Forms.PaintEventHandler(this.contextMenuLeaveOutPattern_Paint);
      // 
      // mnuAddPattern
      // 
      this.mnuAddPattern.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtAddLeaveOutPattern});
      this.mnuAddPattern.Name = "mnuAddPattern";
      resources.ApplyResources(this.mnuAddPattern, "mnuAddPattern");
      // 
      // txtAddLeaveOutPattern
      // 
      this.txtAddLeaveOutPattern.AcceptsReturn = true;
      this.txtAddLeaveOutPattern.HideSelection = false;
      resources.ApplyResources(this.txtAddLeaveOutPattern, "txtAddLeaveOutPattern");
      this.txtAddLeaveOutPattern.Name = "txtAddLeaveOutPattern";
      this.txtAddLeaveOutPattern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddLeaveOutPattern_KeyPress);
      // 
      // mnuRemovePattern
      // 
      this.mnuRemovePattern.Image = global::Trackhound.Properties.Resources.FileContextmenu_Delete_yellow;
      resources.ApplyResources(this.mnuRemovePattern, "mnuRemovePattern");
      this.mnuRemovePattern.Name = "mnuRemovePattern";
      this.mnuRemovePattern.Click += new System.EventHandler(this.mnuRemovePattern_Click);
      // 
      // mnuLeaveoutPatternSeparator
      // 
      this.mnuLeaveoutPatternSeparator.Name = "mnuLeaveoutPatternSeparator";
      resources.ApplyResources(this.mnuLeaveoutPatternSeparator, "mnuLeaveoutPatternSeparator");
      // 
      // mnuSelectAllLeaveoutPattern
      // 
      this.mnuSelectAllLeaveoutPattern.Image = global::Trackhound.Properties.Resources.FileContextmenu_SelectAll_yellow;
      resources.ApplyResources(this.mnuSelectAllLeaveoutPattern, "mnuSelectAllLeaveoutPattern");
      this.mnuSelectAllLeaveoutPattern.Name = "mnuSelectAllLeaveoutPattern";
      this.mnuSelectAllLeaveoutPattern.Click += new System.EventHandler(this.mnuSelectAllLeaveoutPattern_Click);
      // 
      // mnuUnselectAllLeaveoutPattern
      // 
      this.mnuUnselectAllLeaveoutPattern.Name = "mnuUnselectAllLeaveoutPattern";
      resources.ApplyResources(this.mnuUnselectAllLeaveoutPattern, "mnuUnselectAllLeaveoutPattern");
      this.mnuUnselectAllLeaveoutPattern.Click += new System.EventHandler(this.mnuUnselectAllLeaveoutPattern_Click);
      // 
      // imgListFiles
      // 
      this.imgListFiles.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListFiles.ImageStream")));
      this.imgListFiles.TransparentColor = System.Drawing.Color.Yellow;
      this.imgListFiles.Images.SetKeyName(0, "Folder_grey2.bmp");
      this.imgListFiles.Images.SetKeyName(1, "File2_grey.bmp");
      this.imgListFiles.Images.SetKeyName(2, "ZipFile_grey_2.bmp");
      // 
      // lvwPathFavorites
      // 
      resources.ApplyResources(this.lvwPathFavorites, "lvwPathFavorites");
      this.lvwPathFavorites.CheckBoxes = true;
      this.lvwPathFavorites.ContextMenuStrip = this.contextMenuFavorites;
      this.lvwPathFavorites.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
      this.lvwPathFavorites.MultiSelect = false;
      this.lvwPathFavorites.Name = "lvwPathFavorites";
      this.lvwPathFavorites.SmallImageList = this.imgListFiles;
      this.lvwPathFavorites.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvwPathFavorites.UseCompatibleStateImageBehavior = false;
      this.lvwPathFavorites.View = System.Windows.Forms.View.Details;
      this.lvwPathFavorites.Resize += new System.EventHandler(this.lvwPathFavorites_Resize);
      // 
      // contextMenuFavorites
      // 
      this.contextMenuFavorites.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddFavorite,
            this.mnuRemoveFavorite,
            this.mnuFavoritesSeparator,
            this.mnuSelectAllFavorites,
            this.mnuUnselectAllFavorites});
      this.contextMenuFavorites.Name = "contextMenuFavorites";
      resources.ApplyResources(this.contextMenuFavorites, "contextMenuFavorites");
      this.contextMenuFavorites.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuFavorites_Opening);
      // 
      // mnuAddFavorite
      // 
      this.mnuAddFavorite.Image = global::Trackhound.Properties.Resources.AddFolder_yellow;
      resources.ApplyResources(this.mnuAddFavorite, "mnuAddFavorite");
      this.mnuAddFavorite.Name = "mnuAddFavorite";
      this.mnuAddFavorite.Click += new System.EventHandler(this.mnuAddFavorite_Click);
      // 
      // mnuRemoveFavorite
      // 
      this.mnuRemoveFavorite.Image = global::Trackhound.Properties.Resources.FileContextmenu_Delete_yellow;
      resources.ApplyResources(this.mnuRemoveFavorite, "mnuRemoveFavorite");
      this.mnuRemoveFavorite.Name = "mnuRemoveFavorite";
      this.mnuRemoveFavorite.Click += new System.EventHandler(this.mnuRemoveFavorite_Click);
      // 
      // mnuFavoritesSeparator
      // 
      this.mnuFavoritesSeparator.Name = "mnuFavoritesSeparator";
      resources.ApplyResources(this.mnuFavoritesSeparator, "mnuFavoritesSeparator");
      // 
      // mnuSelectAllFavorites
      // 
      this.mnuSelectAllFavorites.Image = global::Trackhound.Properties.Resources.FileContextmenu_SelectAll_yellow;
      resources.ApplyResources(this.mnuSelectAllFavorites, "mnuSelectAllFavorites");
      this.mnuSelectAllFavorites.Name = "mnuSelectAllFavorites";
      this.mnuSelectAllFavorites.Click += new System.EventHandler(this.mnuSelectAllFavorites_Click);
      // 
      // mnuUnselectAllFavorites
      // 
      this.mnuUnselectAllFavorites.Name = "mnuUnselectAllFavorites";
      resources.ApplyResources(this.mnuUnselectAllFavorites, "mnuUnselectAllFavorites");
      this.mnuUnselectAllFavorites.Click += new System.EventHandler(this.mnuUnselectAllFavorites_Click);
      // 
      // chkSearchInSubfolders
      // 
      resources.ApplyResources(this.chkSearchInSubfolders, "chkSearchInSubfolders");
      this.chkSearchInSubfolders.Checked = true;
      this.chkSearchInSubfolders.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSearchInSubfolders.Name = "chkSearchInSubfolders";
      this.chkSearchInSubfolders.UseVisualStyleBackColor = true;
      // 
      // optPathFavorites
      // 
      resources.ApplyResources(this.optPathFavorites, "optPathFavorites");
      this.optPathFavorites.Name = "optPathFavorites";
      this.optPathFavorites.UseVisualStyleBackColor = true;
      // 
      // optPathAllLocalDrives
      // 
      resources.ApplyResources(this.optPathAllLocalDrives, "optPathAllLocalDrives");
      this.optPathAllLocalDrives.Name = "optPathAllLocalDrives";
      this.optPathAllLocalDrives.UseVisualStyleBackColor = true;
      // 
      // cmbDriveList
      // 
      resources.ApplyResources(this.cmbDriveList, "cmbDriveList");
      this.cmbDriveList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDriveList.FormattingEnabled = true;
      this.cmbDriveList.Name = "cmbDriveList";
      // 
      // optPathDrive
      // 
      resources.ApplyResources(this.optPathDrive, "optPathDrive");
      this.optPathDrive.Checked = true;
      this.optPathDrive.Name = "optPathDrive";
      this.optPathDrive.TabStop = true;
      this.optPathDrive.UseVisualStyleBackColor = true;
      // 
      // txtPattern
      // 
      resources.ApplyResources(this.txtPattern, "txtPattern");
      this.txtPattern.Name = "txtPattern";
      this.txtPattern.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPattern_KeyPress);
      // 
      // lblPattern
      // 
      resources.ApplyResources(this.lblPattern, "lblPattern");
      this.lblPattern.Name = "lblPattern";
      // 
      // tabPageSearchExpressions
      // 
      this.tabPageSearchExpressions.Controls.Add(this.panSearchExpressions);
      resources.ApplyResources(this.tabPageSearchExpressions, "tabPageSearchExpressions");
      this.tabPageSearchExpressions.Name = "tabPageSearchExpressions";
      this.tabPageSearchExpressions.UseVisualStyleBackColor = true;
      // 
      // panSearchExpressions
      // 
      resources.ApplyResources(this.panSearchExpressions, "panSearchExpressions");
      this.panSearchExpressions.Controls.Add(this.lblExclusionExpressions);
      this.panSearchExpressions.Controls.Add(this.txtExclusionExpressions);
      this.panSearchExpressions.Controls.Add(this.chkSearchAllExpressions);
      this.panSearchExpressions.Controls.Add(this.chkUseExclusionExpressions);
      this.panSearchExpressions.Controls.Add(this.chkCaseSensitive);
      this.panSearchExpressions.Controls.Add(this.cmbClassification);
      this.panSearchExpressions.Controls.Add(this.lblClassification);
      this.panSearchExpressions.Controls.Add(this.chkSearchInContent);
      this.panSearchExpressions.Controls.Add(this.lblSearchExpressions);
      this.panSearchExpressions.Controls.Add(this.txtSearchExpressions);
      this.panSearchExpressions.Name = "panSearchExpressions";
      // 
      // lblExclusionExpressions
      // 
      resources.ApplyResources(this.lblExclusionExpressions, "lblExclusionExpressions");
      this.lblExclusionExpressions.Name = "lblExclusionExpressions";
      // 
      // txtExclusionExpressions
      // 
      resources.ApplyResources(this.txtExclusionExpressions, "txtExclusionExpressions");
      this.txtExclusionExpressions.Name = "txtExclusionExpressions";
      // 
      // chkSearchAllExpressions
      // 
      resources.ApplyResources(this.chkSearchAllExpressions, "chkSearchAllExpressions");
      this.chkSearchAllExpressions.Name = "chkSearchAllExpressions";
      this.chkSearchAllExpressions.UseVisualStyleBackColor = true;
      // 
      // chkUseExclusionExpressions
      // 
      resources.ApplyResources(this.chkUseExclusionExpressions, "chkUseExclusionExpressions");
      this.chkUseExclusionExpressions.Name = "chkUseExclusionExpressions";
      this.chkUseExclusionExpressions.UseVisualStyleBackColor = true;
      // 
      // chkCaseSensitive
      // 
      resources.ApplyResources(this.chkCaseSensitive, "chkCaseSensitive");
      this.chkCaseSensitive.Name = "chkCaseSensitive";
      this.chkCaseSensitive.UseVisualStyleBackColor = true;
      // 
      // cmbClassification
      // 
      resources.ApplyResources(this.cmbClassification, "cmbClassification");
      this.cmbClassification.CheckOnClick = true;
      this.cmbClassification.ContextMenuStrip = this.contextMenuClassification;
      this.cmbClassification.DisplayMember = "Name";
      this.cmbClassification.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
      this.cmbClassification.DropDownHeight = 1;
      this.cmbClassification.FormattingEnabled = true;
      this.cmbClassification.Name = "cmbClassification";
      this.cmbClassification.ValueSeparator = ", ";
      this.cmbClassification.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.cmbClassification_ItemCheck);
      this.cmbClassification.SelectedIndexChanged += new System.EventHandler(this.cmbClassification_SelectedIndexChanged);
      this.cmbClassification.DropDown += new System.EventHandler(this.cmbClassification_DropDown);
      this.cmbClassification.DropDownClosed += new System.EventHandler(this.cmbClassification_DropDownClosed);
      // 
      // contextMenuClassification
      // 
      this.contextMenuClassification.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddClassification,
            this.mnuRemoveClassification,
            this.mnuClassificationSeparator,
            this.mnuSelectAllClassifcations,
            this.mnuUnselectAllClassifcations});
      this.contextMenuClassification.Name = "contextMenuClassification";
      resources.ApplyResources(this.contextMenuClassification, "contextMenuClassification");
      this.contextMenuClassification.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuClassification_Opening);
      // 
      // mnuAddClassification
      // 
      this.mnuAddClassification.Name = "mnuAddClassification";
      resources.ApplyResources(this.mnuAddClassification, "mnuAddClassification");
      this.mnuAddClassification.Click += new System.EventHandler(this.mnuAddClassification_Click);
      // 
      // mnuRemoveClassification
      // 
      this.mnuRemoveClassification.Image = global::Trackhound.Properties.Resources.FileContextmenu_Delete_yellow;
      resources.ApplyResources(this.mnuRemoveClassification, "mnuRemoveClassification");
      this.mnuRemoveClassification.Name = "mnuRemoveClassification";
      this.mnuRemoveClassification.Click += new System.EventHandler(this.mnuRemoveClassification_Click);
      // 
      // mnuClassificationSeparator
      // 
      this.mnuClassificationSeparator.Name = "mnuClassificationSeparator";
      resources.ApplyResources(this.mnuClassificationSeparator, "mnuClassificationSeparator");
      // 
      // mnuSelectAllClassifcations
      // 
      this.mnuSelectAllClassifcations.Image = global::Trackhound.Properties.Resources.FileContextmenu_SelectAll_yellow;
      resources.ApplyResources(this.mnuSelectAllClassifcations, "mnuSelectAllClassifcations");
      this.mnuSelectAllClassifcations.Name = "mnuSelectAllClassifcations";
      this.mnuSelectAllClassifcations.Click += new System.EventHandler(this.mnuSelectAllClassifcations_Click);
      // 
      // mnuUnselectAllClassifcations
      // 
      this.mnuUnselectAllClassifcations.Name = "mnuUnselectAllClassifcations";
      resources.ApplyResources(this.mnuUnselectAllClassifcations, "mnuUnselectAllClassifcations");
      this.mnuUnselectAllClassifcations.Click += new System.EventHandler(this.mnuUnselectAllClassifcations_Click);
      // 
      // lblClassification
      // 
      resources.ApplyResources(this.lblClassification, "lblClassification");
      this.lblClassification.Name = "lblClassification";
      // 
      // chkSearchInContent
      // 
      resources.ApplyResources(this.chkSearchInContent, "chkSearchInContent");
      this.chkSearchInContent.Checked = true;
      this.chkSearchInContent.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkSearchInContent.Name = "chkSearchInContent";
      this.chkSearchInContent.UseVisualStyleBackColor = true;
      // 
      // lblSearchExpressions
      // 
      resources.ApplyResources(this.lblSearchExpressions, "lblSearchExpressions");
      this.lblSearchExpressions.Name = "lblSearchExpressions";
      // 
      // txtSearchExpressions
      // 
      resources.ApplyResources(this.txtSearchExpressions, "txtSearchExpressions");
      this.txtSearchExpressions.Name = "txtSearchExpressions";
      // 
      // btnStart
      // 
      this.btnStart.BackColor = System.Drawing.SystemColors.Control;
      resources.ApplyResources(this.btnStart, "btnStart");
      this.btnStart.Name = "btnStart";
      this.btnStart.UseVisualStyleBackColor = false;
      this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
      // 
      // mnuStrip
      // 
      this.mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuOptions,
            this.mnuInfos});
      resources.ApplyResources(this.mnuStrip, "mnuStrip");
      this.mnuStrip.Name = "mnuStrip";
      // 
      // mnuFile
      // 
      this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReport,
            this.mnuStartSearch,
            this.mnuFileSep,
            this.mnuClose});
      this.mnuFile.Name = "mnuFile";
      resources.ApplyResources(this.mnuFile, "mnuFile");
      // 
      // mnuReport
      // 
      this.mnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaveAs,
            this.mnuReportSep,
            this.mnuPrint,
            this.mnuPrinterConfiguration});
      this.mnuReport.Name = "mnuReport";
      resources.ApplyResources(this.mnuReport, "mnuReport");
      // 
      // mnuSaveAs
      // 
      this.mnuSaveAs.Image = global::Trackhound.Properties.Resources.FileContextmenu_Save_yellow;
      resources.ApplyResources(this.mnuSaveAs, "mnuSaveAs");
      this.mnuSaveAs.Name = "mnuSaveAs";
      this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
      // 
      // mnuReportSep
      // 
      this.mnuReportSep.Name = "mnuReportSep";
      resources.ApplyResources(this.mnuReportSep, "mnuReportSep");
      // 
      // mnuPrint
      // 
      resources.ApplyResources(this.mnuPrint, "mnuPrint");
      this.mnuPrint.Name = "mnuPrint";
      // 
      // mnuPrinterConfiguration
      // 
      resources.ApplyResources(this.mnuPrinterConfiguration, "mnuPrinterConfiguration");
      this.mnuPrinterConfiguration.Name = "mnuPrinterConfiguration";
      // 
      // mnuStartSearch
      // 
      this.mnuStartSearch.Image = global::Trackhound.Properties.Resources.Filemenu_Start_yellow;
      resources.ApplyResources(this.mnuStartSearch, "mnuStartSearch");
      this.mnuStartSearch.Name = "mnuStartSearch";
      this.mnuStartSearch.Click += new System.EventHandler(this.mnuStartSearch_Click);
      // 
      // mnuFileSep
      // 
      this.mnuFileSep.Name = "mnuFileSep";
      resources.ApplyResources(this.mnuFileSep, "mnuFileSep");
      // 
      // mnuClose
      // 
      this.mnuClose.Image = global::Trackhound.Properties.Resources.FileContextmenu_Close_yellow;
      resources.ApplyResources(this.mnuClose, "mnuClose");
      this.mnuClose.Name = "mnuClose";
      this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
      // 
      // mnuOptions
      // 
      this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguages,
            this.mnuResultlist,
            this.mnuSearchInArchiveContent,
            this.mnuOptionsSep,
            this.mnuTopMost,
            this.mnuSaveConfiguration});
      this.mnuOptions.Name = "mnuOptions";
      resources.ApplyResources(this.mnuOptions, "mnuOptions");
      // 
      // mnuLanguages
      // 
      this.mnuLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguageGerman,
            this.mnuLanguageEnglish});
      this.mnuLanguages.Name = "mnuLanguages";
      resources.ApplyResources(this.mnuLanguages, "mnuLanguages");
      // 
      // mnuLanguageGerman
      // 
      this.mnuLanguageGerman.Checked = true;
      this.mnuLanguageGerman.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mnuLanguageGerman.Name = "mnuLanguageGerman";
      resources.ApplyResources(this.mnuLanguageGerman, "mnuLanguageGerman");
      this.mnuLanguageGerman.Tag = "de";
      this.mnuLanguageGerman.Click += new System.EventHandler(this.mnuLanguageGerman_Click);
      // 
      // mnuLanguageEnglish
      // 
      this.mnuLanguageEnglish.Name = "mnuLanguageEnglish";
      resources.ApplyResources(this.mnuLanguageEnglish, "mnuLanguageEnglish");
      this.mnuLanguageEnglish.Tag = "en";
      this.mnuLanguageEnglish.Click += new System.EventHandler(this.mnuLanguageEnglish_Click);
      // 
      // mnuResultlist
      // 
      this.mnuResultlist.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWriteResultListInFile,
            this.mnuShowFileSizeInKBytes,
            this.mnuGetMD5Checksum});
      this.mnuResultlist.Name = "mnuResultlist";
      resources.ApplyResources(this.mnuResultlist, "mnuResultlist");
      // 
      // mnuWriteResultListInFile
      // 
      this.mnuWriteResultListInFile.CheckOnClick = true;
      this.mnuWriteResultListInFile.Name = "mnuWriteResultListInFile";
      resources.ApplyResources(this.mnuWriteResultListInFile, "mnuWriteResultListInFile");
      // 
      // mnuShowFileSizeInKBytes
      // 
      this.mnuShowFileSizeInKBytes.Checked = true;
      this.mnuShowFileSizeInKBytes.CheckOnClick = true;
      this.mnuShowFileSizeInKBytes.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mnuShowFileSizeInKBytes.Name = "mnuShowFileSizeInKBytes";
      resources.ApplyResources(this.mnuShowFileSizeInKBytes, "mnuShowFileSizeInKBytes");
      // 
      // mnuGetMD5Checksum
      // 
      this.mnuGetMD5Checksum.CheckOnClick = true;
      this.mnuGetMD5Checksum.Name = "mnuGetMD5Checksum";
      resources.ApplyResources(this.mnuGetMD5Checksum, "mnuGetMD5Checksum");
      // 
      // mnuSearchInArchiveContent
      // 
      this.mnuSearchInArchiveContent.CheckOnClick = true;
      this.mnuSearchInArchiveContent.Name = "mnuSearchInArchiveContent";
      resources.ApplyResources(this.mnuSearchInArchiveContent, "mnuSearchInArchiveContent");
      // 
      // mnuOptionsSep
      // 
      this.mnuOptionsSep.Name = "mnuOptionsSep";
      resources.ApplyResources(this.mnuOptionsSep, "mnuOptionsSep");
      // 
      // mnuTopMost
      // 
      this.mnuTopMost.CheckOnClick = true;
      this.mnuTopMost.Name = "mnuTopMost";
      resources.ApplyResources(this.mnuTopMost, "mnuTopMost");
      this.mnuTopMost.Click += new System.EventHandler(this.mnuTopMost_Click);
      // 
      // mnuSaveConfiguration
      // 
      this.mnuSaveConfiguration.Checked = true;
      this.mnuSaveConfiguration.CheckOnClick = true;
      this.mnuSaveConfiguration.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mnuSaveConfiguration.Name = "mnuSaveConfiguration";
      resources.ApplyResources(this.mnuSaveConfiguration, "mnuSaveConfiguration");
      // 
      // mnuInfos
      // 
      this.mnuInfos.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDocumentation,
            this.mnuAbout});
      this.mnuInfos.Name = "mnuInfos";
      resources.ApplyResources(this.mnuInfos, "mnuInfos");
      // 
      // mnuDocumentation
      // 
      this.mnuDocumentation.Name = "mnuDocumentation";
      resources.ApplyResources(this.mnuDocumentation, "mnuDocumentation");
      this.mnuDocumentation.Click += new System.EventHandler(this.mnuDocumentation_Click);
      // 
      // mnuAbout
      // 
      this.mnuAbout.Name = "mnuAbout";
      resources.ApplyResources(this.mnuAbout, "mnuAbout");
      this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
      // 
      // picListviewBackground
      // 
      this.picListviewBackground.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(this.picListviewBackground, "picListviewBackground");
      this.picListviewBackground.Name = "picListviewBackground";
      this.picListviewBackground.TabStop = false;
      // 
      // lvwResult
      // 
      this.lvwResult.AllowColumnReorder = true;
      this.lvwResult.BackColor = System.Drawing.SystemColors.Window;
      this.lvwResult.ContextMenuStrip = this.contextMenuResultList;
      resources.ApplyResources(this.lvwResult, "lvwResult");
      this.lvwResult.FullRowSelect = true;
      this.lvwResult.MultiSelect = false;
      this.lvwResult.Name = "lvwResult";
      this.lvwResult.ShowGroups = false;
      this.lvwResult.SmallImageList = this.imgListFiles;
      this.lvwResult.Sorting = System.Windows.Forms.SortOrder.Ascending;
      this.lvwResult.UseCompatibleStateImageBehavior = false;
      this.lvwResult.View = System.Windows.Forms.View.Details;
      this.lvwResult.SelectedIndexChanged += new System.EventHandler(this.lvwResult_SelectedIndexChanged);
      this.lvwResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwResult_MouseDoubleClick);
      this.lvwResult.Resize += new System.EventHandler(this.lvwResult_Resize);
      // 
      // contextMenuResultList
      // 
      this.contextMenuResultList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenFile,
            this.mnuCopyFile,
            this.mnuDeleteFile,
            this.mnuRenameFile,
            this.mnuSeparator1,
            this.mnuRemoveListEntry,
            this.mnuSeparator2,
            this.mnuShowFileProperties});
      this.contextMenuResultList.Name = "contextMenuResultList";
      resources.ApplyResources(this.contextMenuResultList, "contextMenuResultList");
      this.contextMenuResultList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuResultList_Opening);
      // 
      // mnuOpenFile
      // 
      this.mnuOpenFile.Image = global::Trackhound.Properties.Resources.FileContextmenu_Open_yellow;
      resources.ApplyResources(this.mnuOpenFile, "mnuOpenFile");
      this.mnuOpenFile.Name = "mnuOpenFile";
      this.mnuOpenFile.Click += new System.EventHandler(this.mnuOpenFile_Click);
      // 
      // mnuCopyFile
      // 
      this.mnuCopyFile.Image = global::Trackhound.Properties.Resources.FileContextmenu_Copy_yellow;
      resources.ApplyResources(this.mnuCopyFile, "mnuCopyFile");
      this.mnuCopyFile.Name = "mnuCopyFile";
      this.mnuCopyFile.Click += new System.EventHandler(this.mnuCopyFile_Click);
      // 
      // mnuDeleteFile
      // 
      this.mnuDeleteFile.Image = global::Trackhound.Properties.Resources.FileContextmenu_Delete_yellow;
      resources.ApplyResources(this.mnuDeleteFile, "mnuDeleteFile");
      this.mnuDeleteFile.Name = "mnuDeleteFile";
      this.mnuDeleteFile.Click += new System.EventHandler(this.mnuDeleteFile_Click);
      // 
      // mnuRenameFile
      // 
      this.mnuRenameFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtRenameFile});
      resources.ApplyResources(this.mnuRenameFile, "mnuRenameFile");
      this.mnuRenameFile.Image = global::Trackhound.Properties.Resources.FileContextmenu_Rename_yellow;
      this.mnuRenameFile.Name = "mnuRenameFile";
      // 
      // txtRenameFile
      // 
      this.txtRenameFile.AcceptsReturn = true;
      resources.ApplyResources(this.txtRenameFile, "txtRenameFile");
      this.txtRenameFile.Name = "txtRenameFile";
      // 
      // mnuSeparator1
      // 
      this.mnuSeparator1.Name = "mnuSeparator1";
      resources.ApplyResources(this.mnuSeparator1, "mnuSeparator1");
      // 
      // mnuRemoveListEntry
      // 
      this.mnuRemoveListEntry.Name = "mnuRemoveListEntry";
      resources.ApplyResources(this.mnuRemoveListEntry, "mnuRemoveListEntry");
      this.mnuRemoveListEntry.Click += new System.EventHandler(this.mnuRemoveListEntry_Click);
      // 
      // mnuSeparator2
      // 
      this.mnuSeparator2.Name = "mnuSeparator2";
      resources.ApplyResources(this.mnuSeparator2, "mnuSeparator2");
      // 
      // mnuShowFileProperties
      // 
      this.mnuShowFileProperties.Image = global::Trackhound.Properties.Resources.FileContextmenu_Properties_yellow;
      resources.ApplyResources(this.mnuShowFileProperties, "mnuShowFileProperties");
      this.mnuShowFileProperties.Name = "mnuShowFileProperties";
      this.mnuShowFileProperties.Click += new System.EventHandler(this.mnuShowFileProperties_Click);
      // 
      // StatusStrip
      // 
      this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatusProgressBar});
      resources.ApplyResources(this.StatusStrip, "StatusStrip");
      this.StatusStrip.Name = "StatusStrip";
      // 
      // StatusLabel
      // 
      this.StatusLabel.Name = "StatusLabel";
      resources.ApplyResources(this.StatusLabel, "StatusLabel");
      // 
      // StatusProgressBar
      // 
      this.StatusProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.StatusProgressBar.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.StatusProgressBar.Name = "StatusProgressBar";
      resources.ApplyResources(this.StatusProgressBar, "StatusProgressBar");
      // 
      // frmMain
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.StatusStrip);
      this.MainMenuStrip = this.mnuStrip;
      this.Name = "frmMain";
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel1.PerformLayout();
      this.splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      this.tabSearchOptions.ResumeLayout(false);
      this.tabPageSearchIn.ResumeLayout(false);
      this.panSearchPath.ResumeLayout(false);
      this.panSearchPath.PerformLayout();
      this.contextMenuLeaveOutPattern.ResumeLayout(false);
      this.contextMenuFavorites.ResumeLayout(false);
      this.tabPageSearchExpressions.ResumeLayout(false);
      this.panSearchExpressions.ResumeLayout(false);
      this.panSearchExpressions.PerformLayout();
      this.contextMenuClassification.ResumeLayout(false);
      this.mnuStrip.ResumeLayout(false);
      this.mnuStrip.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picListviewBackground)).EndInit();
      this.contextMenuResultList.ResumeLayout(false);
      this.StatusStrip.ResumeLayout(false);
      this.StatusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.ListView lvwResult;
    private System.Windows.Forms.Button btnStart;
    private System.Windows.Forms.MenuStrip mnuStrip;
    private System.Windows.Forms.ToolStripMenuItem mnuFile;
    private System.Windows.Forms.ToolStripMenuItem mnuReport;
    private System.Windows.Forms.ToolStripMenuItem mnuStartSearch;
    private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
    private System.Windows.Forms.ToolStripSeparator mnuReportSep;
    private System.Windows.Forms.ToolStripMenuItem mnuPrint;
    private System.Windows.Forms.ToolStripMenuItem mnuPrinterConfiguration;
    private System.Windows.Forms.ToolStripMenuItem mnuClose;
    private System.Windows.Forms.ToolStripMenuItem mnuOptions;
    private System.Windows.Forms.ToolStripMenuItem mnuLanguages;
    private System.Windows.Forms.ToolStripMenuItem mnuLanguageGerman;
    private System.Windows.Forms.ToolStripMenuItem mnuLanguageEnglish;
    private System.Windows.Forms.ToolStripSeparator mnuOptionsSep;
    private System.Windows.Forms.ToolStripSeparator mnuFileSep;
    private System.Windows.Forms.StatusStrip StatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
    private System.Windows.Forms.TabControl tabSearchOptions;
    private System.Windows.Forms.TabPage tabPageSearchIn;
    private System.Windows.Forms.TabPage tabPageSearchExpressions;
    private System.Windows.Forms.Panel panSearchExpressions;
    private System.Windows.Forms.Label lblSearchExpressions;
    private System.Windows.Forms.TextBox txtSearchExpressions;
    private System.Windows.Forms.Panel panSearchPath;
    private System.Windows.Forms.TextBox txtPattern;
    private System.Windows.Forms.Label lblPattern;
    private System.Windows.Forms.RadioButton optPathDrive;
    private System.Windows.Forms.ComboBox cmbDriveList;
    private System.Windows.Forms.RadioButton optPathAllLocalDrives;
    private System.Windows.Forms.RadioButton optPathFavorites;
    private System.Windows.Forms.CheckBox chkSearchInSubfolders;
    private System.Windows.Forms.ImageList imgListFiles;
    private System.Windows.Forms.ListView lvwPathFavorites;
    private System.Windows.Forms.ContextMenuStrip contextMenuFavorites;
    private System.Windows.Forms.ToolStripMenuItem mnuAddFavorite;
    private System.Windows.Forms.ToolStripMenuItem mnuRemoveFavorite;
    private System.Windows.Forms.ContextMenuStrip contextMenuLeaveOutPattern;
    private System.Windows.Forms.ToolStripMenuItem mnuAddPattern;
    private System.Windows.Forms.ToolStripMenuItem mnuRemovePattern;
    private System.Windows.Forms.ToolStripTextBox txtAddLeaveOutPattern;
    private System.Windows.Forms.Button btnAbortSearch;
    private System.Windows.Forms.CheckBox chkLeaveOutPattern;
    private System.Windows.Forms.ListView lvwLeaveOutFilePattern;
    private System.Windows.Forms.CheckBox chkLimitationDateTime;
    private System.Windows.Forms.ComboBox cmbLimitationDateTime;
    private System.Windows.Forms.Button btnAddFavorite;
    private System.Windows.Forms.CheckBox chkLimitationFilesize;
    private System.Windows.Forms.ComboBox cmbLimitationFilesize;
    private System.Windows.Forms.ContextMenuStrip contextMenuResultList;
    private System.Windows.Forms.ToolStripMenuItem mnuOpenFile;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
    private System.Windows.Forms.ToolStripMenuItem mnuShowFileProperties;
    private System.Windows.Forms.PictureBox picListviewBackground;
    private System.Windows.Forms.ToolStripMenuItem mnuCopyFile;
    private System.Windows.Forms.ToolStripMenuItem mnuRenameFile;
    private System.Windows.Forms.ToolStripMenuItem mnuDeleteFile;
    private System.Windows.Forms.ToolStripMenuItem mnuRemoveListEntry;
    private System.Windows.Forms.ToolStripSeparator mnuSeparator2;
    private System.Windows.Forms.ToolStripSeparator mnuFavoritesSeparator;
    private System.Windows.Forms.ToolStripMenuItem mnuSelectAllFavorites;
    private System.Windows.Forms.ToolStripMenuItem mnuUnselectAllFavorites;
    private System.Windows.Forms.ToolStripSeparator mnuLeaveoutPatternSeparator;
    private System.Windows.Forms.ToolStripMenuItem mnuSelectAllLeaveoutPattern;
    private System.Windows.Forms.ToolStripMenuItem mnuUnselectAllLeaveoutPattern;
    private System.Windows.Forms.ToolStripMenuItem mnuSaveConfiguration;
    private System.Windows.Forms.CheckBox chkSearchInContent;
    private System.Windows.Forms.ToolStripMenuItem mnuTopMost;
    private System.Windows.Forms.ToolStripMenuItem mnuInfos;
    private System.Windows.Forms.ToolStripMenuItem mnuDocumentation;
    private System.Windows.Forms.ToolStripMenuItem mnuAbout;
    private System.Windows.Forms.ToolStripTextBox txtRenameFile;
    private System.Windows.Forms.Label lblClassification;
    private DalnoZo.PrideRio cmbClassification;
    private System.Windows.Forms.ContextMenuStrip contextMenuClassification;
    private System.Windows.Forms.ToolStripMenuItem mnuAddClassification;
    private System.Windows.Forms.ToolStripMenuItem mnuRemoveClassification;
    private System.Windows.Forms.ToolStripSeparator mnuClassificationSeparator;
    private System.Windows.Forms.ToolStripMenuItem mnuSelectAllClassifcations;
    private System.Windows.Forms.ToolStripMenuItem mnuUnselectAllClassifcations;
    private System.Windows.Forms.Label lblExclusionExpressions;
    private System.Windows.Forms.TextBox txtExclusionExpressions;
    private System.Windows.Forms.CheckBox chkSearchAllExpressions;
    private System.Windows.Forms.CheckBox chkUseExclusionExpressions;
    private System.Windows.Forms.CheckBox chkCaseSensitive;
    private System.Windows.Forms.ToolStripMenuItem mnuResultlist;
    private System.Windows.Forms.ToolStripMenuItem mnuShowFileSizeInKBytes;
    private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
    private System.Windows.Forms.ToolStripMenuItem mnuSearchInArchiveContent;
    private System.Windows.Forms.ToolStripMenuItem mnuWriteResultListInFile;
    private System.Windows.Forms.ToolStripMenuItem mnuGetMD5Checksum;
  }
}
