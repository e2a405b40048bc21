using System.Collections.Generic;
using System.Windows.Forms;
using Resources;

namespace App.Ui {
    public partial class MainForm : Form {
        /// <summary>
        /// Builds every control; layout is suspended until all children are added.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            PreviewMenuA = new ContextMenuStrip(components);
            menuItemBookmarkUp = new App.FileTree.MenuItem();
            menuItemBookmarkDown = new App.FileTree.MenuItem();
            separatorMain = new ToolStripSeparator();
            menuItemBookmarkOpen = new App.FileTree.MenuItem();
            fontDialog = new FontDialog();
            PreviewMenuB = new ContextMenuStrip(components);
            ItemLimitMenu = new App.FileTree.MenuItem();
            menuItemFileEdit = new App.FileTree.MenuItem();
            menuItemFileRemove = new App.FileTree.MenuItem();
            menuItemFileCopy = new App.FileTree.MenuItem();
            separatorFile = new ToolStripSeparator();
            menuItemFileUp = new App.FileTree.MenuItem();
            menuItemFileDown = new App.FileTree.MenuItem();
            saveFileDialog = new SaveFileDialog();
            openFileDialog = new OpenFileDialog();
            folderBrowserDialog = new FolderBrowserDialog();
            colorDialog = new ColorDialog();
            PreviewMenuC = new ContextMenuStrip(components);
            menuItemSourceEdit = new App.FileTree.MenuItem();
            menuItemSourceRemove = new App.FileTree.MenuItem();
            menuItemSourceCopy = new App.FileTree.MenuItem();
            separatorSource = new ToolStripSeparator();
            menuItemSourceUp = new App.FileTree.MenuItem();
            menuItemSourceDown = new App.FileTree.MenuItem();
            toolTip = new ToolTip(components);
            ResetButton = new Button();
            RemoveRecentButton = new Button();
            buttonReset = new Button();
            CheckBoxAutoStart = new CheckBox();
            CheckBoxTray = new CheckBox();
            CheckBoxAlertSound = new CheckBox();
            labelDepth = new Label();
            RecentCountSpinner = new NumericUpDown();
            CheckBoxBookmarks = new CheckBox();
            CheckBoxCheckUpdates = new CheckBox();
            CheckBoxSidebar = new CheckBox();
            RecentSizeSpinner = new NumericUpDown();
            labelLimitUnit = new Label();
            labelLimitHint = new Label();
            CheckBoxRecentA = new CheckBox();
            buttonExcludeAdd = new Button();
            CheckBoxRecentB = new CheckBox();
            SourceListView = new ListView();
            columnResultName = new ColumnHeader();
            columnResultSize = new ColumnHeader();
            buttonOpenResult = new Button();
            buttonRevealResult = new Button();
            TargetListView = new ListView();
            columnRightName = new ColumnHeader();
            columnRightSize = new ColumnHeader();
            PreviewMenuD = new ContextMenuStrip(components);
            menuItemTargetAdd = new App.FileTree.MenuItem();
            menuItemTargetEdit = new App.FileTree.MenuItem();
            menuItemTargetCopy = new App.FileTree.MenuItem();
            separatorTarget = new ToolStripSeparator();
            menuItemTargetUp = new App.FileTree.MenuItem();
            menuItemTargetDown = new App.FileTree.MenuItem();
            buttonCopyPath = new Button();
            buttonDeleteResult = new Button();
            buttonMoveResult = new Button();
            buttonRenameResult = new Button();
            buttonSelectAll = new Button();
            buttonSelectNone = new Button();
            buttonHistoryBack = new Button();
            buttonHistoryForward = new Button();
            buttonHistoryClear = new Button();
            AddItemButton = new Button();
            buttonHistoryImport = new Button();
            FileListView = new ListView();
            columnHistoryPath = new ColumnHeader();
            columnHistoryTime = new ColumnHeader();
            FolderListView = new ListView();
            columnBookmarkName = new ColumnHeader();
            columnBookmarkPath = new ColumnHeader();
            columnBookmarkDate = new ColumnHeader();
            buttonAddBookmark = new Button();
            buttonRemoveBookmark = new Button();
            buttonEditBookmark = new Button();
            buttonLogClear = new Button();
            buttonLogSave = new Button();
            CancelButton = new Button();
            OkButton = new Button();
            CheckBoxOptionB = new CheckBox();
            CheckBoxOptionC = new CheckBox();
            CheckBoxOptionA = new CheckBox();
            CheckBoxOptionD = new CheckBox();
            CheckBoxOptionE = new CheckBox();
            CheckBoxOptionF = new CheckBox();
            CheckBoxOptionG = new CheckBox();
            labelProgressText = new Label();
            buttonAboutLink = new Button();
            CheckBoxOptionH = new CheckBox();
            FontSizeSpinnerB = new NumericUpDown();
            labelTimeoutUnit = new Label();
            ColorButtonS = new Button();
            ColorButtonT = new Button();
            FontPickerButtonB = new Button();
            FontPickerButtonC = new Button();
            CheckBoxOptionK = new CheckBox();
            CheckBoxOptionL = new CheckBox();
            CheckBoxOptionM = new CheckBox();
            CheckBoxOptionN = new CheckBox();
            FontSizeSpinnerA = new NumericUpDown();
            labelRetryCount = new Label();
            ColorButtonQ = new Button();
            ColorButtonR = new Button();
            FontPickerButtonA = new Button();
            ColorButtonA = new Button();
            CheckBoxOptionJ = new CheckBox();
            CheckBoxOptionI = new CheckBox();
            ColorButtonP = new Button();
            ColorButtonO = new Button();
            radioFontItalic = new RadioButton();
            radioFontBold = new RadioButton();
            radioFontAuto = new RadioButton();
            ColorButtonN = new Button();
            radioFontSystem = new RadioButton();
            ColorButtonM = new Button();
            radioFontCustom = new RadioButton();
            ColorButtonL = new Button();
            ColorButtonK = new Button();
            radioFontLarge = new RadioButton();
            radioFontMedium = new RadioButton();
            ColorButtonJ = new Button();
            radioFontSmall = new RadioButton();
            ColorButtonI = new Button();
            ColorButtonH = new Button();
            ColorButtonG = new Button();
            ColorButtonF = new Button();
            ColorButtonE = new Button();
            ColorButtonD = new Button();
            ColorButtonC = new Button();
            ColorButtonB = new Button();
            FontSizeSpinnerC = new NumericUpDown();
            labelBufferUnit = new Label();
            ColorButtonU = new Button();
            FontPickerButtonD = new Button();
            ColorButtonV = new Button();
            CheckBoxOptionQ = new CheckBox();
            CheckBoxOptionR = new CheckBox();
            CheckBoxOptionP = new CheckBox();
            CheckBoxOptionO = new CheckBox();
            checkBoxNetLog = new CheckBox();
            CheckBoxOptionS = new CheckBox();
            checkBoxNetSecure = new CheckBox();
            checkBoxNetCompress = new CheckBox();
            FontSizeSpinnerD = new NumericUpDown();
            labelNetPort = new Label();
            CheckBoxOptionT = new CheckBox();
            CheckBoxOptionV = new CheckBox();
            CheckBoxOptionU = new CheckBox();
            CheckBoxOptionW = new CheckBox();
            CheckBoxOptionY = new CheckBox();
            CheckBoxOptionZ = new CheckBox();
            ColorButtonW = new Button();
            CheckBoxOptionAA = new CheckBox();
            groupUpdates = new GroupBox();
            CheckBoxOptionAB = new CheckBox();
            CheckBoxOptionAC = new CheckBox();
            CheckBoxOptionAD = new CheckBox();
            CheckBoxOptionAE = new CheckBox();
            CheckBoxOptionAF = new CheckBox();
            FontSizeSpinnerE = new NumericUpDown();
            labelInfoUnit = new Label();
            FontPickerButtonE = new Button();
            PathButtonA = new Button();
            PathButtonB = new Button();
            PathButtonC = new Button();
            PathButtonD = new Button();
            groupInfoActions = new GroupBox();
            PathComboBox = new App.FileTree.ComboBoxEx();
            PathTextBox = new TextBox();
            CheckBoxOptionAG = new CheckBox();
            CheckBoxOptionAH = new CheckBox();
            labelInfoHint = new Label();
            OpacitySpinner = new NumericUpDown();
            labelInfoExtra = new Label();
            CheckBoxOptionAI = new CheckBox();
            buttonInfoReset = new Button();
            ColorButtonX = new Button();
            radioInfoCompact = new RadioButton();
            ColorButtonY = new Button();
            CheckBoxOptionAJ = new CheckBox();
            pathTextBox = new TextBox();
            CheckBoxOptionAK = new CheckBox();
            CheckBoxOptionAL = new CheckBox();
            CheckBoxOptionAM = new CheckBox();
            labelInfoFooter = new Label();
            CheckBoxOptionX = new CheckBox();
            ModeComboBox = new App.FileTree.ComboBoxEx();
            ThemeComboBox = new App.FileTree.ComboBoxEx();
            RecentPathBox = new TextBox();
            RecentNameBox = new TextBox();
            contextMenuExtra = new ContextMenuStrip(components);
            menuItemExtraA = new App.FileTree.MenuItem();
            menuItemExtraB = new App.FileTree.MenuItem();
            menuItemExtraC = new App.FileTree.MenuItem();
            imageList = new ImageList(components);
            tabControl = new TabControl();
            tabScan = new TabPage();
            groupScanOptions = new GroupBox();
            groupSettingsTheme = new GroupBox();
            groupSettingsColors = new GroupBox();
            groupSettingsFonts = new GroupBox();
            tabFilters = new TabPage();
            groupNetwork = new GroupBox();
            groupProgress = new GroupBox();
            groupFilterKind = new GroupBox();
            groupAdvanced = new GroupBox();
            groupSortOrder = new GroupBox();
            RadioViewListA = new RadioButton();
            RadioViewListB = new RadioButton();
            RadioViewListC = new RadioButton();
            groupLimits = new GroupBox();
            groupExclusions = new GroupBox();
            tabSettings = new TabPage();
            groupInfoLimits = new GroupBox();
            labelInfoLimit = new Label();
            groupBuffer = new GroupBox();
            labelBufferHint = new Label();
            labelBufferNote = new Label();
            groupRetry = new GroupBox();
            labelRetryHint = new Label();
            labelRetryUnit = new Label();
            groupTimeout = new GroupBox();
            labelTimeoutHint = new Label();
            labelTimeoutNote = new Label();
            labelTimeoutWarn = new Label();
            tabAbout = new TabPage();
            groupAbout = new GroupBox();
            ColorSchemeEditor = new CommandListEditor();
            tabInfo = new TabPage();
            ExtraListEditor = new App.Dialogs.PathSettingsControl();
            tabResults = new TabPage();
            splitResults = new SplitContainer();
            SourceCountLabel = new Label();
            labelResultTotal = new Label();
            labelSelection = new Label();
            tabHistory = new TabPage();
            labelHistoryCount = new Label();
            StatusLabel = new Label();
            tabPathInput = new TabPage();
            labelBookmarkHint = new Label();
            tabLog = new TabPage();
            MainTreePanel = new App.FileTree.ClassDataControl();
            statusBarMain = new StatusBar();
            labelStatus = new Label();
            PreviewMenuA.SuspendLayout();
            PreviewMenuB.SuspendLayout();
            PreviewMenuC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)RecentCountSpinner).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RecentSizeSpinner).BeginInit();
            PreviewMenuD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerB).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerC).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerD).BeginInit();
            groupUpdates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerE).BeginInit();
            groupInfoActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OpacitySpinner).BeginInit();
            contextMenuExtra.SuspendLayout();
            tabControl.SuspendLayout();
            tabScan.SuspendLayout();
            groupScanOptions.SuspendLayout();
            groupSettingsTheme.SuspendLayout();
            groupSettingsColors.SuspendLayout();
            groupSettingsFonts.SuspendLayout();
            tabFilters.SuspendLayout();
            groupNetwork.SuspendLayout();
            groupProgress.SuspendLayout();
            groupFilterKind.SuspendLayout();
            groupAdvanced.SuspendLayout();
            groupSortOrder.SuspendLayout();
            groupLimits.SuspendLayout();
            groupExclusions.SuspendLayout();
            tabSettings.SuspendLayout();
            groupInfoLimits.SuspendLayout();
            groupBuffer.SuspendLayout();
            groupRetry.SuspendLayout();
            groupTimeout.SuspendLayout();
            tabAbout.SuspendLayout();
            groupAbout.SuspendLayout();
            tabInfo.SuspendLayout();
            tabResults.SuspendLayout();
            splitResults.Panel1.SuspendLayout();
            splitResults.Panel2.SuspendLayout();
            splitResults.SuspendLayout();
            tabHistory.SuspendLayout();
            tabPathInput.SuspendLayout();
            tabLog.SuspendLayout();
            SuspendLayout();
            // 
            // PreviewMenuA
            // 
            PreviewMenuA.Items.AddRange(new ToolStripItem[] { menuItemBookmarkUp, menuItemBookmarkDown, separatorMain, menuItemBookmarkOpen });
            PreviewMenuA.Name = StringTable.GetString3278();
            PreviewMenuA.RenderMode = ToolStripRenderMode.Professional;
            PreviewMenuA.Size = new System.Drawing.Size(180, 76);
            // 
            // menuItemBookmarkUp
            // 
            menuItemBookmarkUp.Enabled = false;
            menuItemBookmarkUp.Name = StringTable.GetString3279();
            menuItemBookmarkUp.Size = new System.Drawing.Size(179, 22);
            menuItemBookmarkUp.Text = StringTable.GetString2523();
            menuItemBookmarkUp.Click += this.MoveBookmarkUp;
            // 
            // menuItemBookmarkDown
            // 
            menuItemBookmarkDown.Enabled = false;
            menuItemBookmarkDown.Name = StringTable.GetString3280();
            menuItemBookmarkDown.Size = new System.Drawing.Size(179, 22);
            menuItemBookmarkDown.Text = StringTable.GetString2525();
            menuItemBookmarkDown.Click += this.MoveBookmarkDown;
            // 
            // separatorMain
            // 
            separatorMain.Name = StringTable.GetString1697();
            separatorMain.Size = new System.Drawing.Size(176, 6);
            // 
            // menuItemBookmarkOpen
            // 
            menuItemBookmarkOpen.Enabled = false;
            menuItemBookmarkOpen.Image = (System.Drawing.Image)App.FileTree.IconResources.GetImage();
            menuItemBookmarkOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            menuItemBookmarkOpen.Name = StringTable.GetString3281();
            menuItemBookmarkOpen.Size = new System.Drawing.Size(179, 22);
            menuItemBookmarkOpen.Text = StringTable.GetString3282();
            menuItemBookmarkOpen.Click += this.OpenSelectedBookmark;
            // 
            // PreviewMenuB
            // 
            PreviewMenuB.Items.AddRange(new ToolStripItem[] { ItemLimitMenu, menuItemFileEdit, menuItemFileRemove, menuItemFileCopy, separatorFile, menuItemFileUp, menuItemFileDown });
            PreviewMenuB.Name = StringTable.GetString2514();
            PreviewMenuB.RenderMode = ToolStripRenderMode.Professional;
            PreviewMenuB.Size = new System.Drawing.Size(148, 142);
            // 
            // ItemLimitMenu
            // 
            ItemLimitMenu.Name = StringTable.GetString3283();
            ItemLimitMenu.Size = new System.Drawing.Size(147, 22);
            ItemLimitMenu.Text = StringTable.GetString2516();
            ItemLimitMenu.Click += this.AddFileEntry;
            // 
            // menuItemFileEdit
            // 
            menuItemFileEdit.Enabled = false;
            menuItemFileEdit.Name = StringTable.GetString3284();
            menuItemFileEdit.Size = new System.Drawing.Size(147, 22);
            menuItemFileEdit.Text = StringTable.GetString2520();
            menuItemFileEdit.Click += this.EditFileEntry;
            // 
            // menuItemFileRemove
            // 
            menuItemFileRemove.Enabled = false;
            menuItemFileRemove.Name = StringTable.GetString3285();
            menuItemFileRemove.Size = new System.Drawing.Size(147, 22);
            menuItemFileRemove.Text = StringTable.GetString1393();
            menuItemFileRemove.Click += this.RemoveFileEntry;
            // 
            // menuItemFileCopy
            // 
            menuItemFileCopy.Enabled = false;
            menuItemFileCopy.Name = StringTable.GetString3286();
            menuItemFileCopy.Size = new System.Drawing.Size(147, 22);
            menuItemFileCopy.Text = StringTable.GetString2521();
            menuItemFileCopy.Click += this.CopyFileEntry;
            // 
            // separatorFile
            // 
            separatorFile.Name = StringTable.GetString1711();
            separatorFile.Size = new System.Drawing.Size(144, 6);
            // 
            // menuItemFileUp
            // 
            menuItemFileUp.Enabled = false;
            menuItemFileUp.Name = StringTable.GetString3287();
            menuItemFileUp.Size = new System.Drawing.Size(147, 22);
            menuItemFileUp.Text = StringTable.GetString2523();
            menuItemFileUp.Click += this.MoveFileEntryUp;
            // 
            // menuItemFileDown
            // 
            menuItemFileDown.Enabled = false;
            menuItemFileDown.Name = StringTable.GetString3288();
            menuItemFileDown.Size = new System.Drawing.Size(147, 22);
            menuItemFileDown.Text = StringTable.GetString2525();
            menuItemFileDown.Click += this.MoveFileEntryDown;
            // 
            // openFileDialog
            // 
            openFileDialog.FileName = StringTable.GetString2297();
            // 
            // PreviewMenuC
            // 
            PreviewMenuC.Items.AddRange(new ToolStripItem[] { menuItemSourceEdit, menuItemSourceRemove, menuItemSourceCopy, separatorSource, menuItemSourceUp, menuItemSourceDown });
            PreviewMenuC.Name = StringTable.GetString2514();
            PreviewMenuC.RenderMode = ToolStripRenderMode.Professional;
            PreviewMenuC.Size = new System.Drawing.Size(204, 120);
            // 
            // menuItemSourceEdit
            // 
            menuItemSourceEdit.Enabled = false;
            menuItemSourceEdit.Name = StringTable.GetString3289();
            menuItemSourceEdit.Size = new System.Drawing.Size(203, 22);
            menuItemSourceEdit.Text = StringTable.GetString3290();
            menuItemSourceEdit.Click += this.EditSelectedItem;
            // 
            // menuItemSourceRemove
            // 
            menuItemSourceRemove.Enabled = false;
            menuItemSourceRemove.Name = StringTable.GetString3291();
            menuItemSourceRemove.Size = new System.Drawing.Size(203, 22);
            menuItemSourceRemove.Text = StringTable.GetString3292();
            menuItemSourceRemove.Click += this.RemoveSourceItem;
            // 
            // menuItemSourceCopy
            // 
            menuItemSourceCopy.Enabled = false;
            menuItemSourceCopy.Name = StringTable.GetString3293();
            menuItemSourceCopy.Size = new System.Drawing.Size(203, 22);
            menuItemSourceCopy.Text = StringTable.GetString2521();
            menuItemSourceCopy.Click += this.CopySourceItem;
            // 
            // separatorSource
            // 
            separatorSource.Name = StringTable.GetString1730();
            separatorSource.Size = new System.Drawing.Size(200, 6);
            // 
            // menuItemSourceUp
            // 
            menuItemSourceUp.Enabled = false;
            menuItemSourceUp.Name = StringTable.GetString3294();
            menuItemSourceUp.Size = new System.Drawing.Size(203, 22);
            menuItemSourceUp.Text = StringTable.GetString2523();
            menuItemSourceUp.Click += this.MoveListItemUp;
            // 
            // menuItemSourceDown
            // 
            menuItemSourceDown.Enabled = false;
            menuItemSourceDown.Name = StringTable.GetString3295();
            menuItemSourceDown.Size = new System.Drawing.Size(203, 22);
            menuItemSourceDown.Text = StringTable.GetString2525();
            menuItemSourceDown.Click += this.MoveListItemDown;
            // 
            // ResetButton
            // 
            ResetButton.Location = new System.Drawing.Point(6, 299);
            ResetButton.Name = StringTable.GetString3296();
            ResetButton.Size = new System.Drawing.Size(148, 24);
            ResetButton.TabIndex = 21;
            ResetButton.Text = StringTable.GetString3297();
            toolTip.SetToolTip(ResetButton, StringTable.GetString3298());
            ResetButton.UseVisualStyleBackColor = true;
            ResetButton.Click += this.OnResetButtonClick;
            // 
            // RemoveRecentButton
            // 
            RemoveRecentButton.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            RemoveRecentButton.Location = new System.Drawing.Point(200, 276);
            RemoveRecentButton.Name = StringTable.GetString3299();
            RemoveRecentButton.Size = new System.Drawing.Size(103, 24);
            RemoveRecentButton.TabIndex = 20;
            RemoveRecentButton.Text = StringTable.GetString3300();
            toolTip.SetToolTip(RemoveRecentButton, StringTable.GetString3301());
            RemoveRecentButton.Click += this.RemoveRecentEntry;
            // 
            // buttonReset
            // 
            buttonReset.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            buttonReset.Location = new System.Drawing.Point(153, 299);
            buttonReset.Name = StringTable.GetString3302();
            buttonReset.Size = new System.Drawing.Size(150, 24);
            buttonReset.TabIndex = 22;
            buttonReset.Text = StringTable.GetString3303();
            toolTip.SetToolTip(buttonReset, StringTable.GetString3304());
            buttonReset.Click += this.RestoreDefaults;
            // 
            // CheckBoxAutoStart
            // 
            CheckBoxAutoStart.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxAutoStart.Location = new System.Drawing.Point(8, 71);
            CheckBoxAutoStart.Name = StringTable.GetString3305();
            CheckBoxAutoStart.Size = new System.Drawing.Size(295, 19);
            CheckBoxAutoStart.TabIndex = 5;
            CheckBoxAutoStart.Text = StringTable.GetString3306();
            toolTip.SetToolTip(CheckBoxAutoStart, StringTable.GetString3307());
            // 
            // CheckBoxTray
            // 
            CheckBoxTray.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxTray.Location = new System.Drawing.Point(8, 53);
            CheckBoxTray.Name = StringTable.GetString2230();
            CheckBoxTray.Size = new System.Drawing.Size(295, 19);
            CheckBoxTray.TabIndex = 4;
            CheckBoxTray.Text = StringTable.GetString3308();
            toolTip.SetToolTip(CheckBoxTray, StringTable.GetString3309());
            // 
            // CheckBoxAlertSound
            // 
            CheckBoxAlertSound.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxAlertSound.Location = new System.Drawing.Point(8, 17);
            CheckBoxAlertSound.Name = StringTable.GetString3310();
            CheckBoxAlertSound.Size = new System.Drawing.Size(295, 19);
            CheckBoxAlertSound.TabIndex = 0;
            CheckBoxAlertSound.Text = StringTable.GetString3311();
            toolTip.SetToolTip(CheckBoxAlertSound, StringTable.GetString3312());
            // 
            // labelDepth
            // 
            labelDepth.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelDepth.AutoSize = true;
            labelDepth.Location = new System.Drawing.Point(8, 281);
            labelDepth.Name = StringTable.String434();
            labelDepth.Size = new System.Drawing.Size(141, 12);
            labelDepth.TabIndex = 18;
            labelDepth.Text = StringTable.GetString3313();
            toolTip.SetToolTip(labelDepth, StringTable.GetString3314());
            // 
            // RecentCountSpinner
            // 
            RecentCountSpinner.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            RecentCountSpinner.ForeColor = System.Drawing.SystemColors.WindowText;
            RecentCountSpinner.Location = new System.Drawing.Point(154, 278);
            RecentCountSpinner.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            RecentCountSpinner.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            RecentCountSpinner.Name = StringTable.GetString3315();
            RecentCountSpinner.Size = new System.Drawing.Size(44, 19);
            RecentCountSpinner.TabIndex = 19;
            RecentCountSpinner.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(RecentCountSpinner, StringTable.GetString3314());
            RecentCountSpinner.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // CheckBoxBookmarks
            // 
            CheckBoxBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxBookmarks.Location = new System.Drawing.Point(8, 89);
            CheckBoxBookmarks.Name = StringTable.GetString3316();
            CheckBoxBookmarks.Size = new System.Drawing.Size(295, 19);
            CheckBoxBookmarks.TabIndex = 6;
            CheckBoxBookmarks.Text = StringTable.GetString3317();
            toolTip.SetToolTip(CheckBoxBookmarks, StringTable.GetString3318());
            // 
            // CheckBoxCheckUpdates
            // 
            CheckBoxCheckUpdates.AutoSize = true;
            CheckBoxCheckUpdates.Location = new System.Drawing.Point(13, 18);
            CheckBoxCheckUpdates.Name = StringTable.GetString3319();
            CheckBoxCheckUpdates.Size = new System.Drawing.Size(63, 16);
            CheckBoxCheckUpdates.TabIndex = 0;
            CheckBoxCheckUpdates.Text = StringTable.GetString3320();
            toolTip.SetToolTip(CheckBoxCheckUpdates, StringTable.GetString3321());
            CheckBoxCheckUpdates.UseVisualStyleBackColor = true;
            // 
            // CheckBoxSidebar
            // 
            CheckBoxSidebar.AutoSize = true;
            CheckBoxSidebar.Location = new System.Drawing.Point(195, 37);
            CheckBoxSidebar.Name = StringTable.GetString3322();
            CheckBoxSidebar.Size = new System.Drawing.Size(124, 16);
            CheckBoxSidebar.TabIndex = 3;
            CheckBoxSidebar.Text = StringTable.GetString3323();
            toolTip.SetToolTip(CheckBoxSidebar, StringTable.GetString3324());
            CheckBoxSidebar.Visible = false;
            // 
            // RecentSizeSpinner
            // 
            RecentSizeSpinner.Location = new System.Drawing.Point(280, 18);
            RecentSizeSpinner.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            RecentSizeSpinner.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            RecentSizeSpinner.Name = StringTable.GetString3325();
            RecentSizeSpinner.Size = new System.Drawing.Size(45, 19);
            RecentSizeSpinner.TabIndex = 3;
            RecentSizeSpinner.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(RecentSizeSpinner, StringTable.GetString3326());
            RecentSizeSpinner.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelLimitUnit
            // 
            labelLimitUnit.AutoSize = true;
            labelLimitUnit.Location = new System.Drawing.Point(16, 21);
            labelLimitUnit.Name = StringTable.GetString2413();
            labelLimitUnit.Size = new System.Drawing.Size(76, 12);
            labelLimitUnit.TabIndex = 0;
            labelLimitUnit.Text = StringTable.GetString3327();
            labelLimitUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(labelLimitUnit, StringTable.GetString3328());
            // 
            // labelLimitHint
            // 
            labelLimitHint.AutoSize = true;
            labelLimitHint.Location = new System.Drawing.Point(204, 21);
            labelLimitHint.Name = StringTable.GetString3329();
            labelLimitHint.Size = new System.Drawing.Size(57, 12);
            labelLimitHint.TabIndex = 2;
            labelLimitHint.Text = StringTable.GetString3330();
            labelLimitHint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(labelLimitHint, StringTable.GetString3331());
            // 
            // CheckBoxRecentA
            // 
            CheckBoxRecentA.AutoSize = true;
            CheckBoxRecentA.Location = new System.Drawing.Point(283, 40);
            CheckBoxRecentA.Name = StringTable.GetString3332();
            CheckBoxRecentA.Size = new System.Drawing.Size(198, 16);
            CheckBoxRecentA.TabIndex = 3;
            CheckBoxRecentA.Text = StringTable.GetString3333();
            toolTip.SetToolTip(CheckBoxRecentA, StringTable.GetString3334());
            // 
            // buttonExcludeAdd
            // 
            buttonExcludeAdd.Location = new System.Drawing.Point(16, 15);
            buttonExcludeAdd.Name = StringTable.GetString3335();
            buttonExcludeAdd.Size = new System.Drawing.Size(64, 21);
            buttonExcludeAdd.TabIndex = 0;
            buttonExcludeAdd.Text = StringTable.GetString2429();
            toolTip.SetToolTip(buttonExcludeAdd, StringTable.GetString3336());
            buttonExcludeAdd.Click += this.BrowseExcludedFolder;
            // 
            // CheckBoxRecentB
            // 
            CheckBoxRecentB.AutoSize = true;
            CheckBoxRecentB.Location = new System.Drawing.Point(18, 40);
            CheckBoxRecentB.Name = StringTable.GetString3337();
            CheckBoxRecentB.Size = new System.Drawing.Size(214, 16);
            CheckBoxRecentB.TabIndex = 2;
            CheckBoxRecentB.Text = StringTable.GetString3338();
            toolTip.SetToolTip(CheckBoxRecentB, StringTable.GetString3339());
            // 
            // SourceListView
            // 
            SourceListView.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            SourceListView.Columns.AddRange(new ColumnHeader[] { columnResultName, columnResultSize });
            SourceListView.ContextMenuStrip = PreviewMenuC;
            SourceListView.FullRowSelect = true;
            SourceListView.GridLines = true;
            SourceListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            SourceListView.HideSelection = false;
            SourceListView.LabelEdit = true;
            SourceListView.LabelWrap = false;
            SourceListView.Location = new System.Drawing.Point(0, 0);
            SourceListView.MultiSelect = false;
            SourceListView.Name = StringTable.GetString3340();
            SourceListView.Size = new System.Drawing.Size(587, 169);
            SourceListView.TabIndex = 0;
            toolTip.SetToolTip(SourceListView, StringTable.GetString3341());
            SourceListView.UseCompatibleStateImageBehavior = false;
            SourceListView.View = System.Windows.Forms.View.Details;
            SourceListView.AfterLabelEdit += this.OnListAfterLabelEdit;
            SourceListView.BeforeLabelEdit += this.OnListBeforeLabelEdit;
            SourceListView.SelectedIndexChanged += this.OnListSelectionChanged;
            SourceListView.DragDrop += this.OnFilesDropped;
            SourceListView.DragEnter += this.OnFilesDragEnter;
            SourceListView.Enter += this.OnPlaceholderClick;
            // 
            // columnResultName
            // 
            columnResultName.Text = StringTable.GetString3342();
            columnResultName.Width = 193;
            // 
            // columnResultSize
            // 
            columnResultSize.Text = StringTable.GetString2358();
            columnResultSize.Width = 371;
            // 
            // buttonOpenResult
            // 
            buttonOpenResult.Enabled = false;
            buttonOpenResult.Location = new System.Drawing.Point(511, 4);
            buttonOpenResult.Name = StringTable.GetString2526();
            buttonOpenResult.Size = new System.Drawing.Size(76, 23);
            buttonOpenResult.TabIndex = 5;
            buttonOpenResult.Text = StringTable.GetString3343();
            toolTip.SetToolTip(buttonOpenResult, StringTable.GetString3344());
            buttonOpenResult.UseVisualStyleBackColor = true;
            buttonOpenResult.Click += this.MoveListItemDown;
            // 
            // buttonRevealResult
            // 
            buttonRevealResult.Enabled = false;
            buttonRevealResult.Location = new System.Drawing.Point(436, 4);
            buttonRevealResult.Name = StringTable.GetString2529();
            buttonRevealResult.Size = new System.Drawing.Size(76, 23);
            buttonRevealResult.TabIndex = 4;
            buttonRevealResult.Text = StringTable.GetString3345();
            toolTip.SetToolTip(buttonRevealResult, StringTable.GetString3346());
            buttonRevealResult.UseVisualStyleBackColor = true;
            buttonRevealResult.Click += this.MoveListItemUp;
            // 
            // TargetListView
            // 
            TargetListView.AllowDrop = true;
            TargetListView.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            TargetListView.Columns.AddRange(new ColumnHeader[] { columnRightName, columnRightSize });
            TargetListView.ContextMenuStrip = PreviewMenuD;
            TargetListView.FullRowSelect = true;
            TargetListView.GridLines = true;
            TargetListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            TargetListView.HideSelection = false;
            TargetListView.LabelEdit = true;
            TargetListView.LabelWrap = false;
            TargetListView.Location = new System.Drawing.Point(0, 28);
            TargetListView.MultiSelect = false;
            TargetListView.Name = StringTable.GetString2511();
            TargetListView.Size = new System.Drawing.Size(587, 100);
            TargetListView.TabIndex = 6;
            toolTip.SetToolTip(TargetListView, StringTable.GetString3347());
            TargetListView.UseCompatibleStateImageBehavior = false;
            TargetListView.View = System.Windows.Forms.View.Details;
            TargetListView.AfterLabelEdit += this.OnListAfterLabelEdit;
            TargetListView.BeforeLabelEdit += this.OnListBeforeLabelEdit;
            TargetListView.SelectedIndexChanged += this.OnListSelectionChanged;
            TargetListView.DragDrop += this.OnFilesDropped;
            TargetListView.DragEnter += this.OnFilesDragEnter;
            TargetListView.Enter += this.OnPlaceholderClick;
            // 
            // columnRightName
            // 
            columnRightName.Text = StringTable.GetString3342();
            columnRightName.Width = 193;
            // 
            // columnRightSize
            // 
            columnRightSize.Text = StringTable.GetString2358();
            columnRightSize.Width = 371;
            // 
            // PreviewMenuD
            // 
            PreviewMenuD.Items.AddRange(new ToolStripItem[] { menuItemTargetAdd, menuItemTargetEdit, menuItemTargetCopy, separatorTarget, menuItemTargetUp, menuItemTargetDown });
            PreviewMenuD.Name = StringTable.GetString2514();
            PreviewMenuD.RenderMode = ToolStripRenderMode.Professional;
            PreviewMenuD.Size = new System.Drawing.Size(149, 120);
            // 
            // menuItemTargetAdd
            // 
            menuItemTargetAdd.Name = StringTable.GetString2515();
            menuItemTargetAdd.Size = new System.Drawing.Size(148, 22);
            menuItemTargetAdd.Text = StringTable.GetString2516();
            menuItemTargetAdd.Click += this.AddTargetItem;
            // 
            // menuItemTargetEdit
            // 
            menuItemTargetEdit.Enabled = false;
            menuItemTargetEdit.Name = StringTable.GetString2519();
            menuItemTargetEdit.Size = new System.Drawing.Size(148, 22);
            menuItemTargetEdit.Text = StringTable.GetString2520();
            menuItemTargetEdit.Click += this.EditTargetItem;
            // 
            // menuItemTargetCopy
            // 
            menuItemTargetCopy.Enabled = false;
            menuItemTargetCopy.Name = StringTable.GetString3348();
            menuItemTargetCopy.Size = new System.Drawing.Size(148, 22);
            menuItemTargetCopy.Text = StringTable.GetString2521();
            menuItemTargetCopy.Click += this.CopyTargetItem;
            // 
            // separatorTarget
            // 
            separatorTarget.Name = StringTable.CachedString1044();
            separatorTarget.Size = new System.Drawing.Size(145, 6);
            // 
            // menuItemTargetUp
            // 
            menuItemTargetUp.Enabled = false;
            menuItemTargetUp.Name = StringTable.GetString2522();
            menuItemTargetUp.Size = new System.Drawing.Size(148, 22);
            menuItemTargetUp.Text = StringTable.GetString3349();
            menuItemTargetUp.Click += this.MoveListItemUp;
            // 
            // menuItemTargetDown
            // 
            menuItemTargetDown.Enabled = false;
            menuItemTargetDown.Name = StringTable.GetString2524();
            menuItemTargetDown.Size = new System.Drawing.Size(148, 22);
            menuItemTargetDown.Text = StringTable.GetString3350();
            menuItemTargetDown.Click += this.MoveListItemDown;
            // 
            // buttonCopyPath
            // 
            buttonCopyPath.Enabled = false;
            buttonCopyPath.Location = new System.Drawing.Point(361, 4);
            buttonCopyPath.Name = StringTable.GetString2532();
            buttonCopyPath.Size = new System.Drawing.Size(76, 23);
            buttonCopyPath.TabIndex = 3;
            buttonCopyPath.Text = StringTable.GetString2533();
            toolTip.SetToolTip(buttonCopyPath, StringTable.GetString3351());
            buttonCopyPath.UseVisualStyleBackColor = true;
            buttonCopyPath.Click += this.EditTargetItem;
            // 
            // buttonDeleteResult
            // 
            buttonDeleteResult.Location = new System.Drawing.Point(286, 4);
            buttonDeleteResult.Name = StringTable.GetString2535();
            buttonDeleteResult.Size = new System.Drawing.Size(76, 23);
            buttonDeleteResult.TabIndex = 2;
            buttonDeleteResult.Text = StringTable.GetString2516();
            toolTip.SetToolTip(buttonDeleteResult, StringTable.GetString3352());
            buttonDeleteResult.UseVisualStyleBackColor = true;
            buttonDeleteResult.Click += this.AddTargetItem;
            // 
            // buttonMoveResult
            // 
            buttonMoveResult.Enabled = false;
            buttonMoveResult.Location = new System.Drawing.Point(294, 6);
            buttonMoveResult.Name = StringTable.GetString3353();
            buttonMoveResult.Size = new System.Drawing.Size(76, 23);
            buttonMoveResult.TabIndex = 1;
            buttonMoveResult.Text = StringTable.GetString3354();
            toolTip.SetToolTip(buttonMoveResult, StringTable.GetString3355());
            buttonMoveResult.UseVisualStyleBackColor = true;
            buttonMoveResult.Click += this.EditSelectedItem;
            // 
            // buttonRenameResult
            // 
            buttonRenameResult.Enabled = false;
            buttonRenameResult.Location = new System.Drawing.Point(369, 6);
            buttonRenameResult.Name = StringTable.GetString3356();
            buttonRenameResult.Size = new System.Drawing.Size(76, 23);
            buttonRenameResult.TabIndex = 2;
            buttonRenameResult.Text = StringTable.GetString3292();
            toolTip.SetToolTip(buttonRenameResult, StringTable.GetString3357());
            buttonRenameResult.UseVisualStyleBackColor = true;
            buttonRenameResult.Click += this.RemoveSourceItem;
            // 
            // buttonSelectAll
            // 
            buttonSelectAll.Enabled = false;
            buttonSelectAll.Location = new System.Drawing.Point(519, 6);
            buttonSelectAll.Name = StringTable.GetString3358();
            buttonSelectAll.Size = new System.Drawing.Size(76, 23);
            buttonSelectAll.TabIndex = 4;
            buttonSelectAll.Text = StringTable.GetString2527();
            toolTip.SetToolTip(buttonSelectAll, StringTable.GetString3344());
            buttonSelectAll.UseVisualStyleBackColor = true;
            buttonSelectAll.Click += this.MoveListItemDown;
            // 
            // buttonSelectNone
            // 
            buttonSelectNone.Enabled = false;
            buttonSelectNone.Location = new System.Drawing.Point(444, 6);
            buttonSelectNone.Name = StringTable.GetString3359();
            buttonSelectNone.Size = new System.Drawing.Size(76, 23);
            buttonSelectNone.TabIndex = 3;
            buttonSelectNone.Text = StringTable.GetString2530();
            toolTip.SetToolTip(buttonSelectNone, StringTable.GetString3346());
            buttonSelectNone.UseVisualStyleBackColor = true;
            buttonSelectNone.Click += this.MoveListItemUp;
            // 
            // buttonHistoryBack
            // 
            buttonHistoryBack.Enabled = false;
            buttonHistoryBack.Location = new System.Drawing.Point(369, 6);
            buttonHistoryBack.Name = StringTable.GetString3360();
            buttonHistoryBack.Size = new System.Drawing.Size(76, 23);
            buttonHistoryBack.TabIndex = 5;
            buttonHistoryBack.Text = StringTable.GetString3292();
            toolTip.SetToolTip(buttonHistoryBack, StringTable.GetString3361());
            buttonHistoryBack.UseVisualStyleBackColor = true;
            buttonHistoryBack.Click += this.RemoveFileEntry;
            // 
            // buttonHistoryForward
            // 
            buttonHistoryForward.Enabled = false;
            buttonHistoryForward.Location = new System.Drawing.Point(519, 6);
            buttonHistoryForward.Name = StringTable.GetString3362();
            buttonHistoryForward.Size = new System.Drawing.Size(76, 23);
            buttonHistoryForward.TabIndex = 7;
            buttonHistoryForward.Text = StringTable.GetString2527();
            toolTip.SetToolTip(buttonHistoryForward, StringTable.GetString3344());
            buttonHistoryForward.UseVisualStyleBackColor = true;
            buttonHistoryForward.Click += this.MoveFileEntryDown;
            // 
            // buttonHistoryClear
            // 
            buttonHistoryClear.Enabled = false;
            buttonHistoryClear.Location = new System.Drawing.Point(444, 6);
            buttonHistoryClear.Name = StringTable.GetString3363();
            buttonHistoryClear.Size = new System.Drawing.Size(76, 23);
            buttonHistoryClear.TabIndex = 6;
            buttonHistoryClear.Text = StringTable.GetString2530();
            toolTip.SetToolTip(buttonHistoryClear, StringTable.GetString3346());
            buttonHistoryClear.UseVisualStyleBackColor = true;
            buttonHistoryClear.Click += this.MoveFileEntryUp;
            // 
            // AddItemButton
            // 
            AddItemButton.Location = new System.Drawing.Point(219, 6);
            AddItemButton.Name = StringTable.GetString3364();
            AddItemButton.Size = new System.Drawing.Size(76, 23);
            AddItemButton.TabIndex = 3;
            AddItemButton.Text = StringTable.GetString2516();
            toolTip.SetToolTip(AddItemButton, StringTable.GetString3365());
            AddItemButton.UseVisualStyleBackColor = true;
            AddItemButton.Click += this.AddFileEntry;
            // 
            // buttonHistoryImport
            // 
            buttonHistoryImport.Enabled = false;
            buttonHistoryImport.Location = new System.Drawing.Point(294, 6);
            buttonHistoryImport.Name = StringTable.GetString3366();
            buttonHistoryImport.Size = new System.Drawing.Size(76, 23);
            buttonHistoryImport.TabIndex = 4;
            buttonHistoryImport.Text = StringTable.GetString2533();
            toolTip.SetToolTip(buttonHistoryImport, StringTable.GetString3367());
            buttonHistoryImport.UseVisualStyleBackColor = true;
            buttonHistoryImport.Click += this.EditFileEntry;
            // 
            // FileListView
            // 
            FileListView.AllowDrop = true;
            FileListView.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            FileListView.Columns.AddRange(new ColumnHeader[] { columnHistoryPath, columnHistoryTime });
            FileListView.ContextMenuStrip = PreviewMenuB;
            FileListView.FullRowSelect = true;
            FileListView.GridLines = true;
            FileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            FileListView.HideSelection = false;
            FileListView.LabelEdit = true;
            FileListView.LabelWrap = false;
            FileListView.Location = new System.Drawing.Point(8, 30);
            FileListView.MultiSelect = false;
            FileListView.Name = StringTable.GetString3368();
            FileListView.Size = new System.Drawing.Size(587, 303);
            FileListView.TabIndex = 0;
            toolTip.SetToolTip(FileListView, StringTable.GetString3369());
            FileListView.UseCompatibleStateImageBehavior = false;
            FileListView.View = System.Windows.Forms.View.Details;
            FileListView.AfterLabelEdit += this.OnFileAfterLabelEdit;
            FileListView.BeforeLabelEdit += this.OnFileBeforeLabelEdit;
            FileListView.SelectedIndexChanged += this.OnFileSelectionChanged;
            FileListView.DragDrop += this.OnFileDropped;
            FileListView.DragEnter += this.OnFileDragEnter;
            // 
            // columnHistoryPath
            // 
            columnHistoryPath.Text = StringTable.GetString3342();
            columnHistoryPath.Width = 193;
            // 
            // columnHistoryTime
            // 
            columnHistoryTime.Text = StringTable.GetString2358();
            columnHistoryTime.Width = 371;
            // 
            // FolderListView
            // 
            FolderListView.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            FolderListView.CheckBoxes = true;
            FolderListView.Columns.AddRange(new ColumnHeader[] { columnBookmarkName, columnBookmarkPath, columnBookmarkDate });
            FolderListView.ContextMenuStrip = PreviewMenuA;
            FolderListView.FullRowSelect = true;
            FolderListView.GridLines = true;
            FolderListView.HideSelection = false;
            FolderListView.LabelWrap = false;
            FolderListView.Location = new System.Drawing.Point(8, 30);
            FolderListView.MultiSelect = false;
            FolderListView.Name = StringTable.GetString3370();
            FolderListView.Size = new System.Drawing.Size(587, 304);
            FolderListView.TabIndex = 4;
            toolTip.SetToolTip(FolderListView, StringTable.GetString3371());
            FolderListView.UseCompatibleStateImageBehavior = false;
            FolderListView.View = System.Windows.Forms.View.Details;
            FolderListView.SelectedIndexChanged += this.OnBookmarkSelectionChanged;
            // 
            // columnBookmarkName
            // 
            columnBookmarkName.Text = StringTable.GetString3372();
            columnBookmarkName.Width = 107;
            // 
            // columnBookmarkPath
            // 
            columnBookmarkPath.Text = StringTable.GetString3373();
            columnBookmarkPath.Width = 155;
            // 
            // columnBookmarkDate
            // 
            columnBookmarkDate.Text = StringTable.GetString3374();
            columnBookmarkDate.Width = 299;
            // 
            // buttonAddBookmark
            // 
            buttonAddBookmark.Location = new System.Drawing.Point(117, 7);
            buttonAddBookmark.Name = StringTable.GetString3375();
            buttonAddBookmark.Size = new System.Drawing.Size(67, 21);
            buttonAddBookmark.TabIndex = 0;
            buttonAddBookmark.Text = StringTable.GetString2429();
            toolTip.SetToolTip(buttonAddBookmark, StringTable.GetString3376());
            buttonAddBookmark.Click += this.BrowseBookmarkFolder;
            // 
            // buttonRemoveBookmark
            // 
            buttonRemoveBookmark.Enabled = false;
            buttonRemoveBookmark.Location = new System.Drawing.Point(519, 6);
            buttonRemoveBookmark.Name = StringTable.GetString3377();
            buttonRemoveBookmark.Size = new System.Drawing.Size(76, 23);
            buttonRemoveBookmark.TabIndex = 3;
            buttonRemoveBookmark.Text = StringTable.GetString2527();
            toolTip.SetToolTip(buttonRemoveBookmark, StringTable.GetString3378());
            buttonRemoveBookmark.UseVisualStyleBackColor = true;
            buttonRemoveBookmark.Click += this.MoveBookmarkDown;
            // 
            // buttonEditBookmark
            // 
            buttonEditBookmark.Enabled = false;
            buttonEditBookmark.Location = new System.Drawing.Point(444, 6);
            buttonEditBookmark.Name = StringTable.GetString3379();
            buttonEditBookmark.Size = new System.Drawing.Size(76, 23);
            buttonEditBookmark.TabIndex = 2;
            buttonEditBookmark.Text = StringTable.GetString2530();
            toolTip.SetToolTip(buttonEditBookmark, StringTable.GetString3380());
            buttonEditBookmark.UseVisualStyleBackColor = true;
            buttonEditBookmark.Click += this.MoveBookmarkUp;
            // 
            // buttonLogClear
            // 
            buttonLogClear.Location = new System.Drawing.Point(6, 7);
            buttonLogClear.Name = StringTable.GetString3381();
            buttonLogClear.Size = new System.Drawing.Size(106, 26);
            buttonLogClear.TabIndex = 0;
            buttonLogClear.Text = StringTable.GetString3382();
            toolTip.SetToolTip(buttonLogClear, StringTable.GetString3383());
            buttonLogClear.UseVisualStyleBackColor = true;
            buttonLogClear.Click += this.ClearLog;
            // 
            // buttonLogSave
            // 
            buttonLogSave.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            buttonLogSave.Location = new System.Drawing.Point(380, 364);
            buttonLogSave.Name = StringTable.GetString2157();
            buttonLogSave.Size = new System.Drawing.Size(75, 25);
            buttonLogSave.TabIndex = 11;
            buttonLogSave.Text = StringTable.GetString1660();
            toolTip.SetToolTip(buttonLogSave, StringTable.GetString2540());
            buttonLogSave.UseVisualStyleBackColor = true;
            buttonLogSave.Click += this.OnApplyClick;
            // 
            // CancelButton
            // 
            CancelButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            CancelButton.Location = new System.Drawing.Point(455, 364);
            CancelButton.Name = StringTable.GetString2159();
            CancelButton.Size = new System.Drawing.Size(75, 25);
            CancelButton.TabIndex = 10;
            CancelButton.Text = StringTable.CachedString962();
            toolTip.SetToolTip(CancelButton, StringTable.GetString2541());
            CancelButton.Click += this.OnCancelClick;
            // 
            // OkButton
            // 
            OkButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            OkButton.Location = new System.Drawing.Point(530, 364);
            OkButton.Name = StringTable.GetString2139();
            OkButton.Size = new System.Drawing.Size(75, 25);
            OkButton.TabIndex = 9;
            OkButton.Text = StringTable.GetString2140();
            toolTip.SetToolTip(OkButton, StringTable.GetString2542());
            OkButton.Click += this.OnOkClick;
            // 
            // CheckBoxOptionB
            // 
            CheckBoxOptionB.AutoSize = true;
            CheckBoxOptionB.Location = new System.Drawing.Point(18, 37);
            CheckBoxOptionB.Name = StringTable.GetString2242();
            CheckBoxOptionB.Size = new System.Drawing.Size(143, 16);
            CheckBoxOptionB.TabIndex = 1;
            CheckBoxOptionB.Text = StringTable.GetString3384();
            toolTip.SetToolTip(CheckBoxOptionB, StringTable.GetString3385());
            // 
            // CheckBoxOptionC
            // 
            CheckBoxOptionC.AutoSize = true;
            CheckBoxOptionC.Location = new System.Drawing.Point(18, 18);
            CheckBoxOptionC.Name = StringTable.GetString3386();
            CheckBoxOptionC.Size = new System.Drawing.Size(161, 16);
            CheckBoxOptionC.TabIndex = 0;
            CheckBoxOptionC.Text = StringTable.GetString3387();
            toolTip.SetToolTip(CheckBoxOptionC, StringTable.GetString3388());
            // 
            // CheckBoxOptionA
            // 
            CheckBoxOptionA.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionA.Location = new System.Drawing.Point(139, 35);
            CheckBoxOptionA.Name = StringTable.GetString3389();
            CheckBoxOptionA.Size = new System.Drawing.Size(92, 19);
            CheckBoxOptionA.TabIndex = 2;
            CheckBoxOptionA.Text = StringTable.GetString3390();
            toolTip.SetToolTip(CheckBoxOptionA, StringTable.GetString3391());
            // 
            // CheckBoxOptionD
            // 
            CheckBoxOptionD.AutoSize = true;
            CheckBoxOptionD.Location = new System.Drawing.Point(13, 56);
            CheckBoxOptionD.Name = StringTable.GetString3392();
            CheckBoxOptionD.Size = new System.Drawing.Size(68, 16);
            CheckBoxOptionD.TabIndex = 2;
            CheckBoxOptionD.Text = StringTable.GetString3393();
            toolTip.SetToolTip(CheckBoxOptionD, StringTable.GetString3394());
            CheckBoxOptionD.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionE
            // 
            CheckBoxOptionE.AutoSize = true;
            CheckBoxOptionE.Location = new System.Drawing.Point(13, 37);
            CheckBoxOptionE.Name = StringTable.GetString3395();
            CheckBoxOptionE.Size = new System.Drawing.Size(73, 16);
            CheckBoxOptionE.TabIndex = 1;
            CheckBoxOptionE.Text = StringTable.GetString3396();
            toolTip.SetToolTip(CheckBoxOptionE, StringTable.GetString3397());
            CheckBoxOptionE.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionF
            // 
            CheckBoxOptionF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionF.Location = new System.Drawing.Point(8, 107);
            CheckBoxOptionF.Name = StringTable.GetString3398();
            CheckBoxOptionF.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionF.TabIndex = 7;
            CheckBoxOptionF.Text = StringTable.GetString3399();
            toolTip.SetToolTip(CheckBoxOptionF, StringTable.GetString3400());
            CheckBoxOptionF.Click += this.ConfirmToggled;
            // 
            // CheckBoxOptionG
            // 
            CheckBoxOptionG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionG.Location = new System.Drawing.Point(8, 125);
            CheckBoxOptionG.Name = StringTable.GetString3401();
            CheckBoxOptionG.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionG.TabIndex = 8;
            CheckBoxOptionG.Text = StringTable.GetString3402();
            toolTip.SetToolTip(CheckBoxOptionG, StringTable.GetString3403());
            // 
            // labelProgressText
            // 
            labelProgressText.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelProgressText.AutoSize = true;
            labelProgressText.Location = new System.Drawing.Point(8, 259);
            labelProgressText.Name = StringTable.GetString2411();
            labelProgressText.Size = new System.Drawing.Size(179, 12);
            labelProgressText.TabIndex = 16;
            labelProgressText.Text = StringTable.GetString3404();
            toolTip.SetToolTip(labelProgressText, resources.GetString(StringTable.GetString3405()));
            // 
            // buttonAboutLink
            // 
            buttonAboutLink.Location = new System.Drawing.Point(6, 297);
            buttonAboutLink.Name = StringTable.GetString2152();
            buttonAboutLink.Size = new System.Drawing.Size(75, 23);
            buttonAboutLink.TabIndex = 1;
            buttonAboutLink.Text = StringTable.GetString2149();
            toolTip.SetToolTip(buttonAboutLink, StringTable.GetString3273());
            buttonAboutLink.UseVisualStyleBackColor = true;
            buttonAboutLink.Click += this.ResetProfiles;
            // 
            // CheckBoxOptionH
            // 
            CheckBoxOptionH.AutoSize = true;
            CheckBoxOptionH.Location = new System.Drawing.Point(368, 154);
            CheckBoxOptionH.Name = StringTable.GetString3406();
            CheckBoxOptionH.Size = new System.Drawing.Size(95, 16);
            CheckBoxOptionH.TabIndex = 4;
            CheckBoxOptionH.Text = StringTable.GetString3407();
            toolTip.SetToolTip(CheckBoxOptionH, StringTable.GetString3408());
            CheckBoxOptionH.CheckedChanged += this.SyncGroupEnabled;
            // 
            // FontSizeSpinnerB
            // 
            FontSizeSpinnerB.Location = new System.Drawing.Point(200, 16);
            FontSizeSpinnerB.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            FontSizeSpinnerB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            FontSizeSpinnerB.Name = StringTable.GetString3409();
            FontSizeSpinnerB.Size = new System.Drawing.Size(40, 19);
            FontSizeSpinnerB.TabIndex = 1;
            FontSizeSpinnerB.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(FontSizeSpinnerB, StringTable.GetString3410());
            FontSizeSpinnerB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelTimeoutUnit
            // 
            labelTimeoutUnit.Location = new System.Drawing.Point(17, 19);
            labelTimeoutUnit.Name = StringTable.String414();
            labelTimeoutUnit.Size = new System.Drawing.Size(178, 16);
            labelTimeoutUnit.TabIndex = 0;
            labelTimeoutUnit.Text = StringTable.GetString3411();
            toolTip.SetToolTip(labelTimeoutUnit, StringTable.GetString3412());
            // 
            // ColorButtonS
            // 
            ColorButtonS.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonS.Location = new System.Drawing.Point(455, 45);
            ColorButtonS.Name = StringTable.GetString3413();
            ColorButtonS.Size = new System.Drawing.Size(115, 24);
            ColorButtonS.TabIndex = 12;
            ColorButtonS.Text = StringTable.GetString3414();
            toolTip.SetToolTip(ColorButtonS, StringTable.GetString3415());
            ColorButtonS.UseMnemonic = false;
            ColorButtonS.UseVisualStyleBackColor = false;
            ColorButtonS.Click += this.ChooseSecondaryColorA;
            // 
            // ColorButtonT
            // 
            ColorButtonT.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonT.Location = new System.Drawing.Point(340, 45);
            ColorButtonT.Name = StringTable.GetString3416();
            ColorButtonT.Size = new System.Drawing.Size(115, 24);
            ColorButtonT.TabIndex = 11;
            ColorButtonT.Text = StringTable.GetString3417();
            toolTip.SetToolTip(ColorButtonT, StringTable.GetString3418());
            ColorButtonT.UseMnemonic = false;
            ColorButtonT.UseVisualStyleBackColor = false;
            ColorButtonT.Click += this.ChoosePrimaryColorA;
            // 
            // FontPickerButtonB
            // 
            FontPickerButtonB.Location = new System.Drawing.Point(340, 69);
            FontPickerButtonB.Name = StringTable.GetString3419();
            FontPickerButtonB.Size = new System.Drawing.Size(230, 32);
            FontPickerButtonB.TabIndex = 14;
            toolTip.SetToolTip(FontPickerButtonB, StringTable.GetString3420());
            FontPickerButtonB.UseMnemonic = false;
            FontPickerButtonB.Click += this.ChooseExtraFont;
            // 
            // FontPickerButtonC
            // 
            FontPickerButtonC.Location = new System.Drawing.Point(340, 12);
            FontPickerButtonC.Name = StringTable.GetString3421();
            FontPickerButtonC.Size = new System.Drawing.Size(230, 32);
            FontPickerButtonC.TabIndex = 9;
            toolTip.SetToolTip(FontPickerButtonC, StringTable.GetString3422());
            FontPickerButtonC.UseMnemonic = false;
            FontPickerButtonC.Click += this.ChooseFontA;
            // 
            // CheckBoxOptionK
            // 
            CheckBoxOptionK.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionK.Location = new System.Drawing.Point(16, 39);
            CheckBoxOptionK.Name = StringTable.GetString3423();
            CheckBoxOptionK.Size = new System.Drawing.Size(224, 19);
            CheckBoxOptionK.TabIndex = 2;
            CheckBoxOptionK.Text = StringTable.GetString3424();
            toolTip.SetToolTip(CheckBoxOptionK, StringTable.GetString3425());
            // 
            // CheckBoxOptionL
            // 
            CheckBoxOptionL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionL.Location = new System.Drawing.Point(16, 59);
            CheckBoxOptionL.Name = StringTable.GetString3426();
            CheckBoxOptionL.Size = new System.Drawing.Size(224, 19);
            CheckBoxOptionL.TabIndex = 3;
            CheckBoxOptionL.Text = StringTable.GetString3427();
            toolTip.SetToolTip(CheckBoxOptionL, StringTable.GetString3428());
            // 
            // CheckBoxOptionM
            // 
            CheckBoxOptionM.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionM.Location = new System.Drawing.Point(16, 80);
            CheckBoxOptionM.Name = StringTable.GetString3429();
            CheckBoxOptionM.Size = new System.Drawing.Size(224, 19);
            CheckBoxOptionM.TabIndex = 4;
            CheckBoxOptionM.Text = StringTable.GetString3430();
            toolTip.SetToolTip(CheckBoxOptionM, StringTable.GetString3431());
            // 
            // CheckBoxOptionN
            // 
            CheckBoxOptionN.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionN.Location = new System.Drawing.Point(19, 47);
            CheckBoxOptionN.Name = StringTable.GetString3432();
            CheckBoxOptionN.Size = new System.Drawing.Size(221, 19);
            CheckBoxOptionN.TabIndex = 7;
            CheckBoxOptionN.Text = StringTable.GetString3433();
            toolTip.SetToolTip(CheckBoxOptionN, StringTable.GetString3434());
            CheckBoxOptionN.Visible = false;
            // 
            // FontSizeSpinnerA
            // 
            FontSizeSpinnerA.Location = new System.Drawing.Point(197, 22);
            FontSizeSpinnerA.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            FontSizeSpinnerA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            FontSizeSpinnerA.Name = StringTable.GetString3435();
            FontSizeSpinnerA.Size = new System.Drawing.Size(40, 19);
            FontSizeSpinnerA.TabIndex = 1;
            FontSizeSpinnerA.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(FontSizeSpinnerA, StringTable.GetString3436());
            FontSizeSpinnerA.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelRetryCount
            // 
            labelRetryCount.Location = new System.Drawing.Point(17, 24);
            labelRetryCount.Name = StringTable.GetString3437();
            labelRetryCount.Size = new System.Drawing.Size(178, 16);
            labelRetryCount.TabIndex = 0;
            labelRetryCount.Text = StringTable.GetString3438();
            toolTip.SetToolTip(labelRetryCount, StringTable.GetString3412());
            // 
            // ColorButtonQ
            // 
            ColorButtonQ.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonQ.Location = new System.Drawing.Point(455, 45);
            ColorButtonQ.Name = StringTable.GetString3439();
            ColorButtonQ.Size = new System.Drawing.Size(115, 24);
            ColorButtonQ.TabIndex = 12;
            ColorButtonQ.Text = StringTable.GetString3414();
            toolTip.SetToolTip(ColorButtonQ, StringTable.GetString3415());
            ColorButtonQ.UseMnemonic = false;
            ColorButtonQ.UseVisualStyleBackColor = false;
            ColorButtonQ.Click += this.ChooseSecondaryColorB;
            // 
            // ColorButtonR
            // 
            ColorButtonR.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonR.Location = new System.Drawing.Point(340, 45);
            ColorButtonR.Name = StringTable.GetString3440();
            ColorButtonR.Size = new System.Drawing.Size(115, 24);
            ColorButtonR.TabIndex = 11;
            ColorButtonR.Text = StringTable.GetString3417();
            toolTip.SetToolTip(ColorButtonR, StringTable.GetString3418());
            ColorButtonR.UseMnemonic = false;
            ColorButtonR.UseVisualStyleBackColor = false;
            ColorButtonR.Click += this.ChoosePrimaryColorB;
            // 
            // FontPickerButtonA
            // 
            FontPickerButtonA.Location = new System.Drawing.Point(340, 12);
            FontPickerButtonA.Name = StringTable.GetString3441();
            FontPickerButtonA.Size = new System.Drawing.Size(230, 32);
            FontPickerButtonA.TabIndex = 9;
            toolTip.SetToolTip(FontPickerButtonA, StringTable.GetString3422());
            FontPickerButtonA.UseMnemonic = false;
            FontPickerButtonA.Click += this.ChooseFontB;
            // 
            // ColorButtonA
            // 
            ColorButtonA.BackColor = System.Drawing.Color.White;
            ColorButtonA.Enabled = false;
            ColorButtonA.Location = new System.Drawing.Point(10, 18);
            ColorButtonA.Name = StringTable.GetString3442();
            ColorButtonA.Size = new System.Drawing.Size(111, 24);
            ColorButtonA.TabIndex = 0;
            ColorButtonA.Text = StringTable.GetString1919();
            toolTip.SetToolTip(ColorButtonA, StringTable.GetString3443());
            ColorButtonA.UseVisualStyleBackColor = false;
            ColorButtonA.Click += this.PickColorA;
            // 
            // CheckBoxOptionJ
            // 
            CheckBoxOptionJ.AutoSize = true;
            CheckBoxOptionJ.Location = new System.Drawing.Point(127, 23);
            CheckBoxOptionJ.Name = StringTable.GetString3444();
            CheckBoxOptionJ.Size = new System.Drawing.Size(66, 16);
            CheckBoxOptionJ.TabIndex = 1;
            CheckBoxOptionJ.Text = StringTable.GetString3445();
            toolTip.SetToolTip(CheckBoxOptionJ, StringTable.GetString3446());
            CheckBoxOptionJ.UseVisualStyleBackColor = true;
            CheckBoxOptionJ.CheckedChanged += this.SyncButtonEnabled;
            // 
            // CheckBoxOptionI
            // 
            CheckBoxOptionI.AutoSize = true;
            CheckBoxOptionI.Location = new System.Drawing.Point(198, 23);
            CheckBoxOptionI.Name = StringTable.GetString3447();
            CheckBoxOptionI.Size = new System.Drawing.Size(64, 16);
            CheckBoxOptionI.TabIndex = 2;
            CheckBoxOptionI.Text = StringTable.GetString3448();
            toolTip.SetToolTip(CheckBoxOptionI, StringTable.GetString3449());
            CheckBoxOptionI.UseVisualStyleBackColor = true;
            // 
            // ColorButtonP
            // 
            ColorButtonP.BackColor = System.Drawing.Color.LightCyan;
            ColorButtonP.Location = new System.Drawing.Point(158, 18);
            ColorButtonP.Name = StringTable.GetString3450();
            ColorButtonP.Size = new System.Drawing.Size(104, 24);
            ColorButtonP.TabIndex = 9;
            ColorButtonP.Text = StringTable.GetString3451();
            toolTip.SetToolTip(ColorButtonP, StringTable.GetString3452());
            ColorButtonP.UseVisualStyleBackColor = false;
            ColorButtonP.Click += this.PickColorP;
            // 
            // ColorButtonO
            // 
            ColorButtonO.BackColor = System.Drawing.Color.LightYellow;
            ColorButtonO.Location = new System.Drawing.Point(28, 18);
            ColorButtonO.Name = StringTable.GetString3453();
            ColorButtonO.Size = new System.Drawing.Size(104, 24);
            ColorButtonO.TabIndex = 8;
            ColorButtonO.Text = StringTable.String725();
            toolTip.SetToolTip(ColorButtonO, StringTable.GetString3454());
            ColorButtonO.UseVisualStyleBackColor = false;
            ColorButtonO.Click += this.PickColorO;
            // 
            // radioFontItalic
            // 
            radioFontItalic.AutoSize = true;
            radioFontItalic.Checked = true;
            radioFontItalic.Location = new System.Drawing.Point(8, 24);
            radioFontItalic.Name = StringTable.GetString3455();
            radioFontItalic.Size = new System.Drawing.Size(14, 13);
            radioFontItalic.TabIndex = 0;
            radioFontItalic.TabStop = true;
            toolTip.SetToolTip(radioFontItalic, StringTable.GetString3456());
            radioFontItalic.UseVisualStyleBackColor = true;
            radioFontItalic.CheckedChanged += this.OnColorRadioChanged;
            // 
            // radioFontBold
            // 
            radioFontBold.AutoSize = true;
            radioFontBold.Location = new System.Drawing.Point(138, 24);
            radioFontBold.Name = StringTable.GetString3457();
            radioFontBold.Size = new System.Drawing.Size(14, 13);
            radioFontBold.TabIndex = 1;
            toolTip.SetToolTip(radioFontBold, StringTable.GetString3458());
            radioFontBold.UseVisualStyleBackColor = true;
            radioFontBold.CheckedChanged += this.OnColorRadioChanged;
            // 
            // radioFontAuto
            // 
            radioFontAuto.AutoSize = true;
            radioFontAuto.Location = new System.Drawing.Point(8, 47);
            radioFontAuto.Name = StringTable.GetString3459();
            radioFontAuto.Size = new System.Drawing.Size(14, 13);
            radioFontAuto.TabIndex = 2;
            toolTip.SetToolTip(radioFontAuto, StringTable.GetString3460());
            radioFontAuto.UseVisualStyleBackColor = true;
            radioFontAuto.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonN
            // 
            ColorButtonN.BackColor = System.Drawing.Color.White;
            ColorButtonN.Location = new System.Drawing.Point(28, 41);
            ColorButtonN.Name = StringTable.GetString3461();
            ColorButtonN.Size = new System.Drawing.Size(104, 24);
            ColorButtonN.TabIndex = 10;
            ColorButtonN.Text = StringTable.GetString3462();
            toolTip.SetToolTip(ColorButtonN, StringTable.GetString3463());
            ColorButtonN.UseVisualStyleBackColor = false;
            ColorButtonN.Click += this.PickColorN;
            // 
            // radioFontSystem
            // 
            radioFontSystem.AutoSize = true;
            radioFontSystem.Location = new System.Drawing.Point(8, 70);
            radioFontSystem.Name = StringTable.GetString3464();
            radioFontSystem.Size = new System.Drawing.Size(14, 13);
            radioFontSystem.TabIndex = 4;
            toolTip.SetToolTip(radioFontSystem, StringTable.GetString3465());
            radioFontSystem.UseVisualStyleBackColor = true;
            radioFontSystem.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonM
            // 
            ColorButtonM.BackColor = System.Drawing.Color.White;
            ColorButtonM.Location = new System.Drawing.Point(28, 64);
            ColorButtonM.Name = StringTable.GetString3466();
            ColorButtonM.Size = new System.Drawing.Size(104, 24);
            ColorButtonM.TabIndex = 12;
            ColorButtonM.Text = StringTable.String457();
            toolTip.SetToolTip(ColorButtonM, StringTable.GetString3467());
            ColorButtonM.UseVisualStyleBackColor = false;
            ColorButtonM.Click += this.PickColorM;
            // 
            // radioFontCustom
            // 
            radioFontCustom.AutoSize = true;
            radioFontCustom.Location = new System.Drawing.Point(138, 47);
            radioFontCustom.Name = StringTable.GetString3468();
            radioFontCustom.Size = new System.Drawing.Size(14, 13);
            radioFontCustom.TabIndex = 3;
            toolTip.SetToolTip(radioFontCustom, StringTable.GetString3469());
            radioFontCustom.UseVisualStyleBackColor = true;
            radioFontCustom.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonL
            // 
            ColorButtonL.BackColor = System.Drawing.Color.White;
            ColorButtonL.Location = new System.Drawing.Point(158, 41);
            ColorButtonL.Name = StringTable.GetString3470();
            ColorButtonL.Size = new System.Drawing.Size(104, 24);
            ColorButtonL.TabIndex = 11;
            ColorButtonL.Text = StringTable.String458();
            toolTip.SetToolTip(ColorButtonL, StringTable.GetString3471());
            ColorButtonL.UseVisualStyleBackColor = false;
            ColorButtonL.Click += this.PickColorL;
            // 
            // ColorButtonK
            // 
            ColorButtonK.BackColor = System.Drawing.Color.White;
            ColorButtonK.Location = new System.Drawing.Point(158, 64);
            ColorButtonK.Name = StringTable.GetString3472();
            ColorButtonK.Size = new System.Drawing.Size(104, 24);
            ColorButtonK.TabIndex = 13;
            ColorButtonK.Text = StringTable.String459();
            toolTip.SetToolTip(ColorButtonK, StringTable.GetString3473());
            ColorButtonK.UseVisualStyleBackColor = false;
            ColorButtonK.Click += this.PickColorK;
            // 
            // radioFontLarge
            // 
            radioFontLarge.AutoSize = true;
            radioFontLarge.Location = new System.Drawing.Point(138, 70);
            radioFontLarge.Name = StringTable.GetString3474();
            radioFontLarge.Size = new System.Drawing.Size(14, 13);
            radioFontLarge.TabIndex = 5;
            toolTip.SetToolTip(radioFontLarge, StringTable.GetString3475());
            radioFontLarge.UseVisualStyleBackColor = true;
            radioFontLarge.CheckedChanged += this.OnColorRadioChanged;
            // 
            // radioFontMedium
            // 
            radioFontMedium.AutoSize = true;
            radioFontMedium.Location = new System.Drawing.Point(8, 93);
            radioFontMedium.Name = StringTable.GetString3476();
            radioFontMedium.Size = new System.Drawing.Size(14, 13);
            radioFontMedium.TabIndex = 6;
            toolTip.SetToolTip(radioFontMedium, StringTable.GetString3477());
            radioFontMedium.UseVisualStyleBackColor = true;
            radioFontMedium.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonJ
            // 
            ColorButtonJ.BackColor = System.Drawing.Color.White;
            ColorButtonJ.Location = new System.Drawing.Point(28, 87);
            ColorButtonJ.Name = StringTable.GetString3478();
            ColorButtonJ.Size = new System.Drawing.Size(104, 24);
            ColorButtonJ.TabIndex = 14;
            ColorButtonJ.Text = StringTable.String462();
            toolTip.SetToolTip(ColorButtonJ, StringTable.GetString3479());
            ColorButtonJ.UseVisualStyleBackColor = false;
            ColorButtonJ.Click += this.PickColorJ;
            // 
            // radioFontSmall
            // 
            radioFontSmall.AutoSize = true;
            radioFontSmall.Location = new System.Drawing.Point(138, 93);
            radioFontSmall.Name = StringTable.GetString3480();
            radioFontSmall.Size = new System.Drawing.Size(14, 13);
            radioFontSmall.TabIndex = 7;
            toolTip.SetToolTip(radioFontSmall, StringTable.GetString3481());
            radioFontSmall.UseVisualStyleBackColor = true;
            radioFontSmall.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonI
            // 
            ColorButtonI.BackColor = System.Drawing.Color.White;
            ColorButtonI.Location = new System.Drawing.Point(158, 87);
            ColorButtonI.Name = StringTable.GetString3482();
            ColorButtonI.Size = new System.Drawing.Size(104, 24);
            ColorButtonI.TabIndex = 15;
            ColorButtonI.Text = StringTable.String465();
            toolTip.SetToolTip(ColorButtonI, StringTable.GetString3483());
            ColorButtonI.UseVisualStyleBackColor = false;
            ColorButtonI.Click += this.PickColorI;
            // 
            // ColorButtonH
            // 
            ColorButtonH.BackColor = System.Drawing.Color.White;
            ColorButtonH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonH.Location = new System.Drawing.Point(133, 64);
            ColorButtonH.Name = StringTable.GetString3484();
            ColorButtonH.Size = new System.Drawing.Size(128, 24);
            ColorButtonH.TabIndex = 6;
            ColorButtonH.Text = StringTable.GetString3485();
            toolTip.SetToolTip(ColorButtonH, StringTable.GetString3486());
            ColorButtonH.UseVisualStyleBackColor = false;
            ColorButtonH.Click += this.PickColorH;
            // 
            // ColorButtonG
            // 
            ColorButtonG.BackColor = System.Drawing.Color.White;
            ColorButtonG.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonG.Location = new System.Drawing.Point(133, 41);
            ColorButtonG.Name = StringTable.GetString3487();
            ColorButtonG.Size = new System.Drawing.Size(128, 24);
            ColorButtonG.TabIndex = 2;
            ColorButtonG.Text = StringTable.GetString2320();
            toolTip.SetToolTip(ColorButtonG, StringTable.GetString3488());
            ColorButtonG.UseVisualStyleBackColor = false;
            ColorButtonG.Click += this.PickColorG;
            // 
            // ColorButtonF
            // 
            ColorButtonF.BackColor = System.Drawing.Color.White;
            ColorButtonF.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonF.Location = new System.Drawing.Point(133, 18);
            ColorButtonF.Name = StringTable.GetString3489();
            ColorButtonF.Size = new System.Drawing.Size(128, 24);
            ColorButtonF.TabIndex = 1;
            ColorButtonF.Text = StringTable.GetString2316();
            toolTip.SetToolTip(ColorButtonF, StringTable.GetString3490());
            ColorButtonF.UseVisualStyleBackColor = false;
            ColorButtonF.Click += this.PickColorF;
            // 
            // ColorButtonE
            // 
            ColorButtonE.BackColor = System.Drawing.Color.White;
            ColorButtonE.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonE.Location = new System.Drawing.Point(6, 64);
            ColorButtonE.Name = StringTable.GetString3491();
            ColorButtonE.Size = new System.Drawing.Size(128, 24);
            ColorButtonE.TabIndex = 5;
            ColorButtonE.Text = StringTable.GetString2315();
            toolTip.SetToolTip(ColorButtonE, StringTable.GetString3492());
            ColorButtonE.UseVisualStyleBackColor = false;
            ColorButtonE.Click += this.PickColorE;
            // 
            // ColorButtonD
            // 
            ColorButtonD.BackColor = System.Drawing.Color.White;
            ColorButtonD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonD.Location = new System.Drawing.Point(6, 41);
            ColorButtonD.Name = StringTable.GetString3493();
            ColorButtonD.Size = new System.Drawing.Size(128, 24);
            ColorButtonD.TabIndex = 3;
            ColorButtonD.Text = StringTable.GetString2314();
            toolTip.SetToolTip(ColorButtonD, StringTable.GetString3494());
            ColorButtonD.UseVisualStyleBackColor = false;
            ColorButtonD.Click += this.PickColorD;
            // 
            // ColorButtonC
            // 
            ColorButtonC.BackColor = System.Drawing.Color.White;
            ColorButtonC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ColorButtonC.Location = new System.Drawing.Point(6, 18);
            ColorButtonC.Name = StringTable.GetString3495();
            ColorButtonC.Size = new System.Drawing.Size(128, 24);
            ColorButtonC.TabIndex = 0;
            ColorButtonC.Text = StringTable.GetString3496();
            toolTip.SetToolTip(ColorButtonC, StringTable.GetString3497());
            ColorButtonC.UseVisualStyleBackColor = false;
            ColorButtonC.Click += this.PickColorC;
            // 
            // ColorButtonB
            // 
            ColorButtonB.BackColor = System.Drawing.Color.White;
            ColorButtonB.Location = new System.Drawing.Point(6, 87);
            ColorButtonB.Name = StringTable.GetString3498();
            ColorButtonB.Size = new System.Drawing.Size(128, 24);
            ColorButtonB.TabIndex = 4;
            ColorButtonB.Text = StringTable.GetString1916();
            toolTip.SetToolTip(ColorButtonB, StringTable.GetString3499());
            ColorButtonB.UseVisualStyleBackColor = false;
            ColorButtonB.Click += this.PickColorB;
            // 
            // FontSizeSpinnerC
            // 
            FontSizeSpinnerC.Location = new System.Drawing.Point(197, 22);
            FontSizeSpinnerC.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            FontSizeSpinnerC.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            FontSizeSpinnerC.Name = StringTable.GetString3500();
            FontSizeSpinnerC.Size = new System.Drawing.Size(40, 19);
            FontSizeSpinnerC.TabIndex = 1;
            FontSizeSpinnerC.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(FontSizeSpinnerC, StringTable.GetString3436());
            FontSizeSpinnerC.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelBufferUnit
            // 
            labelBufferUnit.Location = new System.Drawing.Point(17, 24);
            labelBufferUnit.Name = StringTable.GetString3501();
            labelBufferUnit.Size = new System.Drawing.Size(178, 16);
            labelBufferUnit.TabIndex = 0;
            labelBufferUnit.Text = StringTable.GetString3502();
            toolTip.SetToolTip(labelBufferUnit, StringTable.GetString3412());
            // 
            // ColorButtonU
            // 
            ColorButtonU.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonU.Location = new System.Drawing.Point(340, 44);
            ColorButtonU.Name = StringTable.GetString3503();
            ColorButtonU.Size = new System.Drawing.Size(115, 24);
            ColorButtonU.TabIndex = 11;
            ColorButtonU.Text = StringTable.GetString3417();
            toolTip.SetToolTip(ColorButtonU, StringTable.GetString3418());
            ColorButtonU.UseMnemonic = false;
            ColorButtonU.UseVisualStyleBackColor = false;
            ColorButtonU.Click += this.ChoosePrimaryColorC;
            // 
            // FontPickerButtonD
            // 
            FontPickerButtonD.Location = new System.Drawing.Point(340, 11);
            FontPickerButtonD.Name = StringTable.GetString3504();
            FontPickerButtonD.Size = new System.Drawing.Size(230, 32);
            FontPickerButtonD.TabIndex = 9;
            toolTip.SetToolTip(FontPickerButtonD, StringTable.GetString3422());
            FontPickerButtonD.UseMnemonic = false;
            FontPickerButtonD.Click += this.ChooseFontC;
            // 
            // ColorButtonV
            // 
            ColorButtonV.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            ColorButtonV.Location = new System.Drawing.Point(455, 44);
            ColorButtonV.Name = StringTable.GetString3505();
            ColorButtonV.Size = new System.Drawing.Size(115, 24);
            ColorButtonV.TabIndex = 12;
            ColorButtonV.Text = StringTable.GetString3414();
            toolTip.SetToolTip(ColorButtonV, StringTable.GetString3415());
            ColorButtonV.UseMnemonic = false;
            ColorButtonV.UseVisualStyleBackColor = false;
            ColorButtonV.Click += this.ChooseSecondaryColorC;
            // 
            // CheckBoxOptionQ
            // 
            CheckBoxOptionQ.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            CheckBoxOptionQ.AutoSize = true;
            CheckBoxOptionQ.Location = new System.Drawing.Point(188, 367);
            CheckBoxOptionQ.Name = StringTable.GetString3506();
            CheckBoxOptionQ.Size = new System.Drawing.Size(186, 16);
            CheckBoxOptionQ.TabIndex = 1;
            CheckBoxOptionQ.Text = StringTable.GetString3507();
            toolTip.SetToolTip(CheckBoxOptionQ, StringTable.GetString3508());
            CheckBoxOptionQ.Visible = false;
            // 
            // CheckBoxOptionR
            // 
            CheckBoxOptionR.AutoSize = true;
            CheckBoxOptionR.Location = new System.Drawing.Point(18, 18);
            CheckBoxOptionR.Name = StringTable.GetString3509();
            CheckBoxOptionR.Size = new System.Drawing.Size(186, 16);
            CheckBoxOptionR.TabIndex = 0;
            CheckBoxOptionR.Text = StringTable.GetString3510();
            toolTip.SetToolTip(CheckBoxOptionR, StringTable.GetString3511());
            // 
            // CheckBoxOptionP
            // 
            CheckBoxOptionP.AutoSize = true;
            CheckBoxOptionP.Location = new System.Drawing.Point(18, 37);
            CheckBoxOptionP.Name = StringTable.GetString3512();
            CheckBoxOptionP.Size = new System.Drawing.Size(254, 16);
            CheckBoxOptionP.TabIndex = 2;
            CheckBoxOptionP.Text = StringTable.GetString3513();
            toolTip.SetToolTip(CheckBoxOptionP, StringTable.GetString3514());
            // 
            // CheckBoxOptionO
            // 
            CheckBoxOptionO.AutoSize = true;
            CheckBoxOptionO.Location = new System.Drawing.Point(283, 18);
            CheckBoxOptionO.Name = StringTable.GetString3515();
            CheckBoxOptionO.Size = new System.Drawing.Size(203, 16);
            CheckBoxOptionO.TabIndex = 3;
            CheckBoxOptionO.Text = StringTable.GetString3516();
            toolTip.SetToolTip(CheckBoxOptionO, StringTable.GetString3517());
            // 
            // checkBoxNetLog
            // 
            checkBoxNetLog.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxNetLog.Location = new System.Drawing.Point(117, -5);
            checkBoxNetLog.Name = StringTable.GetString3518();
            checkBoxNetLog.Size = new System.Drawing.Size(264, 16);
            checkBoxNetLog.TabIndex = 21;
            checkBoxNetLog.Text = StringTable.GetString3519();
            toolTip.SetToolTip(checkBoxNetLog, StringTable.GetString3520());
            checkBoxNetLog.Visible = false;
            // 
            // CheckBoxOptionS
            // 
            CheckBoxOptionS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionS.Location = new System.Drawing.Point(445, -2);
            CheckBoxOptionS.Name = StringTable.GetString3521();
            CheckBoxOptionS.Size = new System.Drawing.Size(248, 16);
            CheckBoxOptionS.TabIndex = 0;
            CheckBoxOptionS.Text = StringTable.GetString3522();
            toolTip.SetToolTip(CheckBoxOptionS, StringTable.GetString3523());
            CheckBoxOptionS.Visible = false;
            // 
            // checkBoxNetSecure
            // 
            checkBoxNetSecure.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxNetSecure.Location = new System.Drawing.Point(421, 271);
            checkBoxNetSecure.Name = StringTable.GetString3524();
            checkBoxNetSecure.Size = new System.Drawing.Size(266, 16);
            checkBoxNetSecure.TabIndex = 2;
            checkBoxNetSecure.Text = StringTable.GetString3525();
            toolTip.SetToolTip(checkBoxNetSecure, StringTable.GetString3526());
            checkBoxNetSecure.Visible = false;
            // 
            // checkBoxNetCompress
            // 
            checkBoxNetCompress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            checkBoxNetCompress.Location = new System.Drawing.Point(421, 142);
            checkBoxNetCompress.Name = StringTable.GetString3527();
            checkBoxNetCompress.Size = new System.Drawing.Size(272, 16);
            checkBoxNetCompress.TabIndex = 1;
            checkBoxNetCompress.Text = StringTable.GetString3528();
            toolTip.SetToolTip(checkBoxNetCompress, StringTable.GetString3529());
            checkBoxNetCompress.Visible = false;
            // 
            // FontSizeSpinnerD
            // 
            FontSizeSpinnerD.Location = new System.Drawing.Point(524, 53);
            FontSizeSpinnerD.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            FontSizeSpinnerD.Name = StringTable.GetString3530();
            FontSizeSpinnerD.Size = new System.Drawing.Size(53, 19);
            FontSizeSpinnerD.TabIndex = 0;
            FontSizeSpinnerD.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(FontSizeSpinnerD, StringTable.GetString3531());
            FontSizeSpinnerD.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // labelNetPort
            // 
            labelNetPort.Location = new System.Drawing.Point(280, 56);
            labelNetPort.Name = StringTable.GetString3532();
            labelNetPort.Size = new System.Drawing.Size(228, 16);
            labelNetPort.TabIndex = 7;
            labelNetPort.Text = StringTable.GetString3533();
            toolTip.SetToolTip(labelNetPort, StringTable.GetString3534());
            // 
            // CheckBoxOptionT
            // 
            CheckBoxOptionT.BackColor = System.Drawing.SystemColors.Control;
            CheckBoxOptionT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionT.Location = new System.Drawing.Point(8, 143);
            CheckBoxOptionT.Name = StringTable.GetString3535();
            CheckBoxOptionT.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionT.TabIndex = 9;
            CheckBoxOptionT.Text = StringTable.GetString3536();
            toolTip.SetToolTip(CheckBoxOptionT, StringTable.GetString3537());
            CheckBoxOptionT.UseVisualStyleBackColor = false;
            // 
            // CheckBoxOptionV
            // 
            CheckBoxOptionV.AutoSize = true;
            CheckBoxOptionV.Location = new System.Drawing.Point(21, 18);
            CheckBoxOptionV.Name = StringTable.GetString3538();
            CheckBoxOptionV.Size = new System.Drawing.Size(98, 16);
            CheckBoxOptionV.TabIndex = 0;
            CheckBoxOptionV.Text = StringTable.GetString3539();
            toolTip.SetToolTip(CheckBoxOptionV, StringTable.GetString3540());
            CheckBoxOptionV.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionU
            // 
            CheckBoxOptionU.AutoSize = true;
            CheckBoxOptionU.Location = new System.Drawing.Point(21, 37);
            CheckBoxOptionU.Name = StringTable.GetString3541();
            CheckBoxOptionU.Size = new System.Drawing.Size(94, 16);
            CheckBoxOptionU.TabIndex = 1;
            CheckBoxOptionU.Text = StringTable.GetString3542();
            toolTip.SetToolTip(CheckBoxOptionU, StringTable.GetString3543());
            CheckBoxOptionU.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionW
            // 
            CheckBoxOptionW.AutoSize = true;
            CheckBoxOptionW.Location = new System.Drawing.Point(18, 56);
            CheckBoxOptionW.Name = StringTable.GetString3544();
            CheckBoxOptionW.Size = new System.Drawing.Size(175, 16);
            CheckBoxOptionW.TabIndex = 2;
            CheckBoxOptionW.Text = StringTable.GetString3545();
            toolTip.SetToolTip(CheckBoxOptionW, StringTable.GetString3546());
            CheckBoxOptionW.UseVisualStyleBackColor = true;
            CheckBoxOptionW.CheckedChanged += this.SyncSecondaryEnabled;
            // 
            // CheckBoxOptionY
            // 
            CheckBoxOptionY.AutoSize = true;
            CheckBoxOptionY.Location = new System.Drawing.Point(283, 37);
            CheckBoxOptionY.Name = StringTable.GetString3547();
            CheckBoxOptionY.Size = new System.Drawing.Size(237, 16);
            CheckBoxOptionY.TabIndex = 4;
            CheckBoxOptionY.Text = StringTable.GetString3548();
            toolTip.SetToolTip(CheckBoxOptionY, StringTable.GetString3549());
            // 
            // CheckBoxOptionZ
            // 
            CheckBoxOptionZ.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionZ.Location = new System.Drawing.Point(8, 161);
            CheckBoxOptionZ.Name = StringTable.GetString3550();
            CheckBoxOptionZ.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionZ.TabIndex = 10;
            CheckBoxOptionZ.Text = StringTable.GetString3551();
            toolTip.SetToolTip(CheckBoxOptionZ, StringTable.GetString3552());
            CheckBoxOptionZ.CheckedChanged += this.SyncPanelEnabled;
            // 
            // ColorButtonW
            // 
            ColorButtonW.BackColor = System.Drawing.Color.White;
            ColorButtonW.Location = new System.Drawing.Point(133, 87);
            ColorButtonW.Name = StringTable.GetString3553();
            ColorButtonW.Size = new System.Drawing.Size(128, 24);
            ColorButtonW.TabIndex = 7;
            ColorButtonW.Text = StringTable.GetString3554();
            toolTip.SetToolTip(ColorButtonW, StringTable.GetString3555());
            ColorButtonW.UseVisualStyleBackColor = false;
            ColorButtonW.Click += this.PickColorW;
            // 
            // CheckBoxOptionAA
            // 
            CheckBoxOptionAA.AutoSize = true;
            CheckBoxOptionAA.Location = new System.Drawing.Point(195, 18);
            CheckBoxOptionAA.Name = StringTable.GetString3556();
            CheckBoxOptionAA.Size = new System.Drawing.Size(142, 16);
            CheckBoxOptionAA.TabIndex = 5;
            CheckBoxOptionAA.Text = StringTable.GetString3557();
            toolTip.SetToolTip(CheckBoxOptionAA, StringTable.GetString3558());
            // 
            // groupUpdates
            // 
            groupUpdates.Controls.Add(this.CheckBoxOptionAB);
            groupUpdates.Controls.Add(this.CheckBoxOptionAC);
            groupUpdates.Controls.Add(this.CheckBoxOptionAD);
            groupUpdates.Controls.Add(this.CheckBoxOptionAE);
            groupUpdates.Controls.Add(this.CheckBoxOptionAF);
            groupUpdates.Location = new System.Drawing.Point(505, 40);
            groupUpdates.Name = StringTable.GetString3559();
            groupUpdates.Size = new System.Drawing.Size(587, 45);
            groupUpdates.TabIndex = 8;
            groupUpdates.TabStop = false;
            groupUpdates.Text = StringTable.GetString3560();
            toolTip.SetToolTip(groupUpdates, StringTable.GetString3561());
            groupUpdates.Visible = false;
            // 
            // CheckBoxOptionAB
            // 
            CheckBoxOptionAB.AutoSize = true;
            CheckBoxOptionAB.Location = new System.Drawing.Point(398, 18);
            CheckBoxOptionAB.Name = StringTable.GetString3562();
            CheckBoxOptionAB.Size = new System.Drawing.Size(75, 16);
            CheckBoxOptionAB.TabIndex = 4;
            CheckBoxOptionAB.Text = StringTable.GetString3563();
            toolTip.SetToolTip(CheckBoxOptionAB, StringTable.GetString3564());
            CheckBoxOptionAB.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionAC
            // 
            CheckBoxOptionAC.AutoSize = true;
            CheckBoxOptionAC.Location = new System.Drawing.Point(318, 18);
            CheckBoxOptionAC.Name = StringTable.GetString3565();
            CheckBoxOptionAC.Size = new System.Drawing.Size(74, 16);
            CheckBoxOptionAC.TabIndex = 3;
            CheckBoxOptionAC.Text = StringTable.GetString3566();
            toolTip.SetToolTip(CheckBoxOptionAC, StringTable.GetString3567());
            CheckBoxOptionAC.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionAD
            // 
            CheckBoxOptionAD.AutoSize = true;
            CheckBoxOptionAD.Location = new System.Drawing.Point(230, 18);
            CheckBoxOptionAD.Name = StringTable.GetString3568();
            CheckBoxOptionAD.Size = new System.Drawing.Size(82, 16);
            CheckBoxOptionAD.TabIndex = 2;
            CheckBoxOptionAD.Text = StringTable.GetString3569();
            toolTip.SetToolTip(CheckBoxOptionAD, StringTable.GetString3570());
            CheckBoxOptionAD.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionAE
            // 
            CheckBoxOptionAE.AutoSize = true;
            CheckBoxOptionAE.Location = new System.Drawing.Point(124, 18);
            CheckBoxOptionAE.Name = StringTable.GetString3571();
            CheckBoxOptionAE.Size = new System.Drawing.Size(100, 16);
            CheckBoxOptionAE.TabIndex = 1;
            CheckBoxOptionAE.Text = StringTable.GetString3572();
            toolTip.SetToolTip(CheckBoxOptionAE, StringTable.GetString3573());
            CheckBoxOptionAE.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionAF
            // 
            CheckBoxOptionAF.AutoSize = true;
            CheckBoxOptionAF.Location = new System.Drawing.Point(18, 18);
            CheckBoxOptionAF.Name = StringTable.GetString3574();
            CheckBoxOptionAF.Size = new System.Drawing.Size(100, 16);
            CheckBoxOptionAF.TabIndex = 0;
            CheckBoxOptionAF.Text = StringTable.GetString3575();
            toolTip.SetToolTip(CheckBoxOptionAF, StringTable.GetString3576());
            CheckBoxOptionAF.UseVisualStyleBackColor = true;
            // 
            // FontSizeSpinnerE
            // 
            FontSizeSpinnerE.Location = new System.Drawing.Point(197, 17);
            FontSizeSpinnerE.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            FontSizeSpinnerE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            FontSizeSpinnerE.Name = StringTable.GetString3577();
            FontSizeSpinnerE.Size = new System.Drawing.Size(40, 19);
            FontSizeSpinnerE.TabIndex = 11;
            FontSizeSpinnerE.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(FontSizeSpinnerE, StringTable.GetString3436());
            FontSizeSpinnerE.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelInfoUnit
            // 
            labelInfoUnit.Location = new System.Drawing.Point(17, 19);
            labelInfoUnit.Name = StringTable.GetString3578();
            labelInfoUnit.Size = new System.Drawing.Size(178, 16);
            labelInfoUnit.TabIndex = 10;
            labelInfoUnit.Text = StringTable.GetString3579();
            toolTip.SetToolTip(labelInfoUnit, StringTable.GetString3412());
            // 
            // FontPickerButtonE
            // 
            FontPickerButtonE.Location = new System.Drawing.Point(340, 11);
            FontPickerButtonE.Name = StringTable.GetString3580();
            FontPickerButtonE.Size = new System.Drawing.Size(230, 32);
            FontPickerButtonE.TabIndex = 12;
            toolTip.SetToolTip(FontPickerButtonE, StringTable.GetString3422());
            FontPickerButtonE.UseMnemonic = false;
            FontPickerButtonE.Click += this.ChooseFontD;
            // 
            // PathButtonA
            // 
            PathButtonA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            PathButtonA.Enabled = false;
            PathButtonA.Location = new System.Drawing.Point(547, 15);
            PathButtonA.Name = StringTable.GetString3581();
            PathButtonA.Size = new System.Drawing.Size(30, 22);
            PathButtonA.TabIndex = 43;
            PathButtonA.Text = StringTable.GetString3582();
            toolTip.SetToolTip(PathButtonA, StringTable.GetString3583());
            PathButtonA.UseVisualStyleBackColor = true;
            PathButtonA.Click += this.RemoveComboItem;
            // 
            // PathButtonB
            // 
            PathButtonB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            PathButtonB.Enabled = false;
            PathButtonB.Location = new System.Drawing.Point(375, 15);
            PathButtonB.Name = StringTable.GetString3584();
            PathButtonB.Size = new System.Drawing.Size(30, 22);
            PathButtonB.TabIndex = 39;
            PathButtonB.Text = StringTable.GetString3585();
            toolTip.SetToolTip(PathButtonB, StringTable.GetString3586());
            PathButtonB.UseVisualStyleBackColor = true;
            PathButtonB.Click += this.AddComboItem;
            // 
            // PathButtonC
            // 
            PathButtonC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            PathButtonC.Enabled = false;
            PathButtonC.Location = new System.Drawing.Point(404, 15);
            PathButtonC.Name = StringTable.GetString3587();
            PathButtonC.Size = new System.Drawing.Size(30, 22);
            PathButtonC.TabIndex = 40;
            PathButtonC.Text = StringTable.GetString3588();
            toolTip.SetToolTip(PathButtonC, StringTable.GetString3589());
            PathButtonC.UseVisualStyleBackColor = true;
            PathButtonC.Click += this.MoveComboItemDown;
            // 
            // PathButtonD
            // 
            PathButtonD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            PathButtonD.Enabled = false;
            PathButtonD.Location = new System.Drawing.Point(518, 15);
            PathButtonD.Name = StringTable.GetString3590();
            PathButtonD.Size = new System.Drawing.Size(30, 22);
            PathButtonD.TabIndex = 42;
            PathButtonD.Text = StringTable.GetString3591();
            toolTip.SetToolTip(PathButtonD, StringTable.GetString3592());
            PathButtonD.UseVisualStyleBackColor = true;
            PathButtonD.Click += this.MoveComboItemUp;
            // 
            // groupInfoActions
            // 
            groupInfoActions.Controls.Add(this.PathButtonA);
            groupInfoActions.Controls.Add(this.PathButtonB);
            groupInfoActions.Controls.Add(this.PathComboBox);
            groupInfoActions.Controls.Add(this.PathButtonC);
            groupInfoActions.Controls.Add(this.PathButtonD);
            groupInfoActions.Controls.Add(this.PathTextBox);
            groupInfoActions.Location = new System.Drawing.Point(8, 286);
            groupInfoActions.Name = StringTable.GetString3593();
            groupInfoActions.Size = new System.Drawing.Size(587, 46);
            groupInfoActions.TabIndex = 8;
            groupInfoActions.TabStop = false;
            groupInfoActions.Text = StringTable.GetString3594();
            toolTip.SetToolTip(groupInfoActions, StringTable.GetString3595());
            // 
            // PathComboBox
            // 
            PathComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            PathComboBox.HighlightColor = System.Drawing.Color.SteelBlue;
            PathComboBox.HighlightMode = App.FileTree.ComboBoxEx.HighlightStyle.Standard;
            PathComboBox.FormattingEnabled = true;
            PathComboBox.Location = new System.Drawing.Point(434, 16);
            PathComboBox.Name = StringTable.GetString3596();
            PathComboBox.Size = new System.Drawing.Size(84, 20);
            PathComboBox.TabIndex = 41;
            toolTip.SetToolTip(PathComboBox, StringTable.GetString3597());
            PathComboBox.SelectedIndexChanged += this.OnIdleTick;
            PathComboBox.TextChanged += this.RefreshComboBox;
            // 
            // PathTextBox
            // 
            PathTextBox.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            PathTextBox.Location = new System.Drawing.Point(18, 16);
            PathTextBox.Name = StringTable.GetString3598();
            PathTextBox.Size = new System.Drawing.Size(357, 19);
            PathTextBox.TabIndex = 38;
            PathTextBox.Text = StringTable.GetString3599();
            PathTextBox.TextChanged += this.SelectMatchingComboItem;
            // 
            // CheckBoxOptionAG
            // 
            CheckBoxOptionAG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAG.Location = new System.Drawing.Point(79, 367);
            CheckBoxOptionAG.Name = StringTable.GetString3600();
            CheckBoxOptionAG.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionAG.TabIndex = 0;
            CheckBoxOptionAG.Text = StringTable.GetString3601();
            toolTip.SetToolTip(CheckBoxOptionAG, StringTable.GetString3602());
            CheckBoxOptionAG.Visible = false;
            // 
            // CheckBoxOptionAH
            // 
            CheckBoxOptionAH.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAH.Location = new System.Drawing.Point(8, 179);
            CheckBoxOptionAH.Name = StringTable.GetString3603();
            CheckBoxOptionAH.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionAH.TabIndex = 11;
            CheckBoxOptionAH.Text = StringTable.GetString3604();
            toolTip.SetToolTip(CheckBoxOptionAH, StringTable.GetString3605());
            // 
            // labelInfoHint
            // 
            labelInfoHint.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelInfoHint.AutoSize = true;
            labelInfoHint.Location = new System.Drawing.Point(8, 239);
            labelInfoHint.Name = StringTable.GetString3606();
            labelInfoHint.Size = new System.Drawing.Size(217, 12);
            labelInfoHint.TabIndex = 14;
            labelInfoHint.Text = StringTable.GetString3607();
            toolTip.SetToolTip(labelInfoHint, StringTable.GetString3608());
            // 
            // OpacitySpinner
            // 
            OpacitySpinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            OpacitySpinner.ForeColor = System.Drawing.SystemColors.WindowText;
            OpacitySpinner.Location = new System.Drawing.Point(249, 236);
            OpacitySpinner.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            OpacitySpinner.Name = StringTable.GetString3609();
            OpacitySpinner.Size = new System.Drawing.Size(53, 19);
            OpacitySpinner.TabIndex = 15;
            OpacitySpinner.TextAlign = HorizontalAlignment.Center;
            toolTip.SetToolTip(OpacitySpinner, StringTable.GetString3608());
            OpacitySpinner.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // labelInfoExtra
            // 
            labelInfoExtra.AutoSize = true;
            labelInfoExtra.Location = new System.Drawing.Point(16, 57);
            labelInfoExtra.Name = StringTable.GetString3610();
            labelInfoExtra.Size = new System.Drawing.Size(183, 12);
            labelInfoExtra.TabIndex = 5;
            labelInfoExtra.Text = StringTable.GetString3611();
            labelInfoExtra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            toolTip.SetToolTip(labelInfoExtra, StringTable.GetString3612());
            // 
            // CheckBoxOptionAI
            // 
            CheckBoxOptionAI.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAI.Location = new System.Drawing.Point(8, 197);
            CheckBoxOptionAI.Name = StringTable.GetString3613();
            CheckBoxOptionAI.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionAI.TabIndex = 12;
            CheckBoxOptionAI.Text = StringTable.GetString3614();
            toolTip.SetToolTip(CheckBoxOptionAI, StringTable.GetString3615());
            // 
            // buttonInfoReset
            // 
            buttonInfoReset.Location = new System.Drawing.Point(268, 0);
            buttonInfoReset.Name = StringTable.GetString3616();
            buttonInfoReset.Size = new System.Drawing.Size(230, 22);
            buttonInfoReset.TabIndex = 17;
            toolTip.SetToolTip(buttonInfoReset, StringTable.GetString3617());
            buttonInfoReset.UseMnemonic = false;
            buttonInfoReset.Visible = false;
            // 
            // ColorButtonX
            // 
            ColorButtonX.BackColor = System.Drawing.Color.White;
            ColorButtonX.Location = new System.Drawing.Point(28, 110);
            ColorButtonX.Name = StringTable.GetString3618();
            ColorButtonX.Size = new System.Drawing.Size(104, 24);
            ColorButtonX.TabIndex = 16;
            ColorButtonX.Text = StringTable.String740();
            toolTip.SetToolTip(ColorButtonX, StringTable.GetString3619());
            ColorButtonX.UseVisualStyleBackColor = false;
            ColorButtonX.Click += this.PickColorX;
            // 
            // radioInfoCompact
            // 
            radioInfoCompact.AutoSize = true;
            radioInfoCompact.Location = new System.Drawing.Point(8, 116);
            radioInfoCompact.Name = StringTable.GetString3620();
            radioInfoCompact.Size = new System.Drawing.Size(14, 13);
            radioInfoCompact.TabIndex = 8;
            toolTip.SetToolTip(radioInfoCompact, StringTable.GetString3621());
            radioInfoCompact.UseVisualStyleBackColor = true;
            radioInfoCompact.CheckedChanged += this.OnColorRadioChanged;
            // 
            // ColorButtonY
            // 
            ColorButtonY.BackColor = System.Drawing.Color.White;
            ColorButtonY.Location = new System.Drawing.Point(158, 110);
            ColorButtonY.Name = StringTable.GetString3622();
            ColorButtonY.Size = new System.Drawing.Size(104, 24);
            ColorButtonY.TabIndex = 17;
            ColorButtonY.Text = StringTable.String455();
            toolTip.SetToolTip(ColorButtonY, StringTable.GetString3623());
            ColorButtonY.UseVisualStyleBackColor = false;
            ColorButtonY.Click += this.PickColorY;
            // 
            // CheckBoxOptionAJ
            // 
            CheckBoxOptionAJ.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAJ.Location = new System.Drawing.Point(8, 215);
            CheckBoxOptionAJ.Name = StringTable.GetString3624();
            CheckBoxOptionAJ.Size = new System.Drawing.Size(295, 19);
            CheckBoxOptionAJ.TabIndex = 13;
            CheckBoxOptionAJ.Text = StringTable.GetString3625();
            toolTip.SetToolTip(CheckBoxOptionAJ, StringTable.GetString3626());
            CheckBoxOptionAJ.CheckedChanged += this.UpdateReplaceFlag;
            // 
            // pathTextBox
            // 
            pathTextBox.AllowDrop = true;
            pathTextBox.Location = new System.Drawing.Point(183, 8);
            pathTextBox.Name = StringTable.GetString3627();
            pathTextBox.ReadOnly = true;
            pathTextBox.Size = new System.Drawing.Size(258, 19);
            pathTextBox.TabIndex = 1;
            toolTip.SetToolTip(pathTextBox, StringTable.GetString3376());
            pathTextBox.DragDrop += this.OnPathDropped;
            pathTextBox.DragEnter += this.OnPathDragEnter;
            // 
            // CheckBoxOptionAK
            // 
            CheckBoxOptionAK.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            CheckBoxOptionAK.AutoSize = true;
            CheckBoxOptionAK.Location = new System.Drawing.Point(12, 368);
            CheckBoxOptionAK.Name = StringTable.GetString3628();
            CheckBoxOptionAK.Size = new System.Drawing.Size(121, 16);
            CheckBoxOptionAK.TabIndex = 8;
            CheckBoxOptionAK.Text = StringTable.GetString3629();
            toolTip.SetToolTip(CheckBoxOptionAK, StringTable.GetString3630());
            CheckBoxOptionAK.UseVisualStyleBackColor = true;
            CheckBoxOptionAK.Visible = false;
            // 
            // CheckBoxOptionAL
            // 
            CheckBoxOptionAL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAL.Location = new System.Drawing.Point(16, 45);
            CheckBoxOptionAL.Name = StringTable.GetString3631();
            CheckBoxOptionAL.Size = new System.Drawing.Size(224, 19);
            CheckBoxOptionAL.TabIndex = 2;
            CheckBoxOptionAL.Text = StringTable.GetString3632();
            toolTip.SetToolTip(CheckBoxOptionAL, StringTable.GetString3633());
            CheckBoxOptionAL.UseVisualStyleBackColor = true;
            // 
            // CheckBoxOptionAM
            // 
            CheckBoxOptionAM.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheckBoxOptionAM.Location = new System.Drawing.Point(231, 35);
            CheckBoxOptionAM.Name = StringTable.GetString3634();
            CheckBoxOptionAM.Size = new System.Drawing.Size(72, 19);
            CheckBoxOptionAM.TabIndex = 3;
            CheckBoxOptionAM.Text = StringTable.GetString3635();
            toolTip.SetToolTip(CheckBoxOptionAM, StringTable.GetString3636());
            // 
            // labelInfoFooter
            // 
            labelInfoFooter.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelInfoFooter.AutoSize = true;
            labelInfoFooter.Location = new System.Drawing.Point(8, 38);
            labelInfoFooter.Name = StringTable.GetString3637();
            labelInfoFooter.Size = new System.Drawing.Size(130, 12);
            labelInfoFooter.TabIndex = 1;
            labelInfoFooter.Text = StringTable.GetString3638();
            toolTip.SetToolTip(labelInfoFooter, StringTable.GetString3639());
            // 
            // CheckBoxOptionX
            // 
            CheckBoxOptionX.AutoSize = true;
            CheckBoxOptionX.Location = new System.Drawing.Point(195, 56);
            CheckBoxOptionX.Name = StringTable.GetString3640();
            CheckBoxOptionX.Size = new System.Drawing.Size(150, 16);
            CheckBoxOptionX.TabIndex = 4;
            CheckBoxOptionX.Text = StringTable.GetString3641();
            toolTip.SetToolTip(CheckBoxOptionX, StringTable.GetString3642());
            CheckBoxOptionX.UseVisualStyleBackColor = true;
            // 
            // ModeComboBox
            // 
            ModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            ModeComboBox.HighlightColor = System.Drawing.Color.SteelBlue;
            ModeComboBox.HighlightMode = App.FileTree.ComboBoxEx.HighlightStyle.Standard;
            ModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ModeComboBox.DropDownWidth = 220;
            ModeComboBox.FormattingEnabled = true;
            ModeComboBox.Items.AddRange(new object[] {
            StringTable.GetString3643(),
            StringTable.GetString3644(),
            StringTable.GetString3645(),
            StringTable.GetString3646()});
            ModeComboBox.Location = new System.Drawing.Point(249, 256);
            ModeComboBox.Name = StringTable.GetString3647();
            ModeComboBox.Size = new System.Drawing.Size(53, 20);
            ModeComboBox.TabIndex = 17;
            toolTip.SetToolTip(ModeComboBox, StringTable.GetString3648());
            // 
            // ThemeComboBox
            // 
            ThemeComboBox.HighlightColor = System.Drawing.Color.SteelBlue;
            ThemeComboBox.HighlightMode = App.FileTree.ComboBoxEx.HighlightStyle.Standard;
            ThemeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ThemeComboBox.FormattingEnabled = true;
            ThemeComboBox.Items.AddRange(new object[] {
            StringTable.GetString3649(),
            StringTable.GetString3650(),
            StringTable.GetString3651(),
            StringTable.GetString3652(),
            StringTable.GetString3653()});
            ThemeComboBox.Location = new System.Drawing.Point(219, 52);
            ThemeComboBox.Name = StringTable.GetString3654();
            ThemeComboBox.Size = new System.Drawing.Size(53, 20);
            ThemeComboBox.TabIndex = 6;
            toolTip.SetToolTip(ThemeComboBox, StringTable.GetString3612());
            // 
            // RecentPathBox
            // 
            RecentPathBox.Location = new System.Drawing.Point(103, 18);
            RecentPathBox.Name = StringTable.GetString3655();
            RecentPathBox.Size = new System.Drawing.Size(87, 19);
            RecentPathBox.TabIndex = 1;
            RecentPathBox.Text = StringTable.String591();
            toolTip.SetToolTip(RecentPathBox, StringTable.GetString3656());
            // 
            // RecentNameBox
            // 
            RecentNameBox.AllowDrop = true;
            RecentNameBox.Location = new System.Drawing.Point(79, 16);
            RecentNameBox.Name = StringTable.GetString3657();
            RecentNameBox.ReadOnly = true;
            RecentNameBox.Size = new System.Drawing.Size(492, 19);
            RecentNameBox.TabIndex = 1;
            toolTip.SetToolTip(RecentNameBox, StringTable.GetString3658());
            RecentNameBox.DragDrop += this.OnFolderDropped;
            RecentNameBox.DragEnter += this.OnFolderDragEnter;
            // 
            // contextMenuExtra
            // 
            contextMenuExtra.Items.AddRange(new ToolStripItem[] { menuItemExtraA, menuItemExtraB, menuItemExtraC });
            contextMenuExtra.Name = StringTable.GetString3659();
            contextMenuExtra.RenderMode = ToolStripRenderMode.Professional;
            contextMenuExtra.Size = new System.Drawing.Size(182, 70);
            // 
            // menuItemExtraA
            // 
            menuItemExtraA.Name = StringTable.GetString3660();
            menuItemExtraA.Size = new System.Drawing.Size(181, 22);
            menuItemExtraA.Text = StringTable.GetString3661();
            menuItemExtraA.Click += this.OnExtraItemAClick;
            // 
            // menuItemExtraB
            // 
            menuItemExtraB.Name = StringTable.GetString3662();
            menuItemExtraB.Size = new System.Drawing.Size(181, 22);
            menuItemExtraB.Text = StringTable.GetString3663();
            menuItemExtraB.Click += this.OnExtraItemBClick;
            // 
            // menuItemExtraC
            // 
            menuItemExtraC.Name = StringTable.GetString3664();
            menuItemExtraC.Size = new System.Drawing.Size(181, 22);
            menuItemExtraC.Text = StringTable.GetString3665();
            menuItemExtraC.Click += this.OnExtraItemCClick;
            // 
            // imageList
            // 
            imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.GetString3666());
            imageList.TransparentColor = System.Drawing.Color.Silver;
            imageList.Images.SetKeyName(0, StringTable.GetString3667());
            imageList.Images.SetKeyName(1, StringTable.GetString3668());
            imageList.Images.SetKeyName(2, StringTable.GetString3669());
            // 
            // tabControl
            // 
            tabControl.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            tabControl.Appearance = TabAppearance.FlatButtons;
            tabControl.Controls.Add(tabScan);
            tabControl.Controls.Add(tabFilters);
            tabControl.Controls.Add(tabSettings);
            tabControl.Controls.Add(tabAbout);
            tabControl.Controls.Add(tabInfo);
            tabControl.Controls.Add(tabResults);
            tabControl.Controls.Add(tabHistory);
            tabControl.Controls.Add(tabPathInput);
            tabControl.Controls.Add(tabLog);
            tabControl.Location = new System.Drawing.Point(0, 0);
            tabControl.Name = StringTable.GetString3670();
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(610, 365);
            tabControl.TabIndex = 7;
            tabControl.SelectedIndexChanged += this.OnTabChanged;
            // 
            // tabScan
            // 
            tabScan.Controls.Add(groupScanOptions);
            tabScan.Controls.Add(groupSettingsTheme);
            tabScan.Controls.Add(groupSettingsColors);
            tabScan.Controls.Add(groupSettingsFonts);
            tabScan.Controls.Add(checkBoxNetSecure);
            tabScan.Controls.Add(checkBoxNetCompress);
            tabScan.Controls.Add(CheckBoxOptionS);
            tabScan.Location = new System.Drawing.Point(4, 25);
            tabScan.Name = StringTable.GetString3671();
            tabScan.Size = new System.Drawing.Size(602, 336);
            tabScan.TabIndex = 0;
            tabScan.Text = StringTable.GetString3672();
            tabScan.UseVisualStyleBackColor = true;
            // 
            // groupScanOptions
            // 
            groupScanOptions.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupScanOptions.Controls.Add(CheckBoxOptionAM);
            groupScanOptions.Controls.Add(CheckBoxOptionA);
            groupScanOptions.Controls.Add(labelInfoFooter);
            groupScanOptions.Controls.Add(RecentCountSpinner);
            groupScanOptions.Controls.Add(CheckBoxOptionAJ);
            groupScanOptions.Controls.Add(CheckBoxOptionAI);
            groupScanOptions.Controls.Add(labelInfoHint);
            groupScanOptions.Controls.Add(OpacitySpinner);
            groupScanOptions.Controls.Add(CheckBoxOptionAH);
            groupScanOptions.Controls.Add(labelProgressText);
            groupScanOptions.Controls.Add(ModeComboBox);
            groupScanOptions.Controls.Add(CheckBoxOptionZ);
            groupScanOptions.Controls.Add(CheckBoxOptionT);
            groupScanOptions.Controls.Add(checkBoxNetLog);
            groupScanOptions.Controls.Add(ResetButton);
            groupScanOptions.Controls.Add(RemoveRecentButton);
            groupScanOptions.Controls.Add(buttonReset);
            groupScanOptions.Controls.Add(CheckBoxOptionG);
            groupScanOptions.Controls.Add(CheckBoxOptionF);
            groupScanOptions.Controls.Add(CheckBoxAutoStart);
            groupScanOptions.Controls.Add(CheckBoxTray);
            groupScanOptions.Controls.Add(CheckBoxAlertSound);
            groupScanOptions.Controls.Add(labelDepth);
            groupScanOptions.Controls.Add(CheckBoxBookmarks);
            groupScanOptions.Location = new System.Drawing.Point(8, 8);
            groupScanOptions.Name = StringTable.GetString3673();
            groupScanOptions.Size = new System.Drawing.Size(310, 329);
            groupScanOptions.TabIndex = 0;
            groupScanOptions.TabStop = false;
            groupScanOptions.Text = StringTable.GetString3674();
            // 
            // groupSettingsTheme
            // 
            groupSettingsTheme.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupSettingsTheme.Controls.Add(CheckBoxOptionI);
            groupSettingsTheme.Controls.Add(CheckBoxOptionJ);
            groupSettingsTheme.Controls.Add(ColorButtonA);
            groupSettingsTheme.Location = new System.Drawing.Point(324, 281);
            groupSettingsTheme.Name = StringTable.GetString3675();
            groupSettingsTheme.Size = new System.Drawing.Size(271, 52);
            groupSettingsTheme.TabIndex = 3;
            groupSettingsTheme.TabStop = false;
            groupSettingsTheme.Text = StringTable.GetString3676();
            // 
            // groupSettingsColors
            // 
            groupSettingsColors.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupSettingsColors.Controls.Add(ColorButtonW);
            groupSettingsColors.Controls.Add(ColorButtonB);
            groupSettingsColors.Controls.Add(ColorButtonC);
            groupSettingsColors.Controls.Add(ColorButtonD);
            groupSettingsColors.Controls.Add(ColorButtonE);
            groupSettingsColors.Controls.Add(ColorButtonF);
            groupSettingsColors.Controls.Add(ColorButtonG);
            groupSettingsColors.Controls.Add(ColorButtonH);
            groupSettingsColors.Location = new System.Drawing.Point(324, 154);
            groupSettingsColors.Name = StringTable.GetString3677();
            groupSettingsColors.Size = new System.Drawing.Size(271, 118);
            groupSettingsColors.TabIndex = 2;
            groupSettingsColors.TabStop = false;
            groupSettingsColors.Text = StringTable.GetString3678();
            // 
            // groupSettingsFonts
            // 
            groupSettingsFonts.Controls.Add(ColorButtonY);
            groupSettingsFonts.Controls.Add(ColorButtonX);
            groupSettingsFonts.Controls.Add(radioInfoCompact);
            groupSettingsFonts.Controls.Add(ColorButtonI);
            groupSettingsFonts.Controls.Add(radioFontSmall);
            groupSettingsFonts.Controls.Add(ColorButtonJ);
            groupSettingsFonts.Controls.Add(radioFontMedium);
            groupSettingsFonts.Controls.Add(radioFontLarge);
            groupSettingsFonts.Controls.Add(ColorButtonK);
            groupSettingsFonts.Controls.Add(ColorButtonL);
            groupSettingsFonts.Controls.Add(radioFontCustom);
            groupSettingsFonts.Controls.Add(ColorButtonM);
            groupSettingsFonts.Controls.Add(radioFontSystem);
            groupSettingsFonts.Controls.Add(ColorButtonN);
            groupSettingsFonts.Controls.Add(radioFontAuto);
            groupSettingsFonts.Controls.Add(radioFontBold);
            groupSettingsFonts.Controls.Add(radioFontItalic);
            groupSettingsFonts.Controls.Add(ColorButtonO);
            groupSettingsFonts.Controls.Add(ColorButtonP);
            groupSettingsFonts.Location = new System.Drawing.Point(324, 8);
            groupSettingsFonts.Name = StringTable.GetString3679();
            groupSettingsFonts.Size = new System.Drawing.Size(271, 140);
            groupSettingsFonts.TabIndex = 1;
            groupSettingsFonts.TabStop = false;
            groupSettingsFonts.Text = StringTable.GetString3680();
            // 
            // tabFilters
            // 
            tabFilters.BackColor = System.Drawing.Color.Transparent;
            tabFilters.Controls.Add(groupInfoActions);
            tabFilters.Controls.Add(CheckBoxOptionH);
            tabFilters.Controls.Add(groupNetwork);
            tabFilters.Controls.Add(groupProgress);
            tabFilters.Controls.Add(groupFilterKind);
            tabFilters.Controls.Add(groupAdvanced);
            tabFilters.Controls.Add(groupSortOrder);
            tabFilters.Controls.Add(groupLimits);
            tabFilters.Controls.Add(groupExclusions);
            tabFilters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            tabFilters.Location = new System.Drawing.Point(4, 25);
            tabFilters.Name = StringTable.GetString3681();
            tabFilters.Size = new System.Drawing.Size(602, 336);
            tabFilters.TabIndex = 2;
            tabFilters.Text = StringTable.GetString3682();
            tabFilters.ToolTipText = StringTable.GetString3683();
            tabFilters.UseVisualStyleBackColor = true;
            // 
            // groupNetwork
            // 
            groupNetwork.Controls.Add(ThemeComboBox);
            groupNetwork.Controls.Add(labelInfoExtra);
            groupNetwork.Controls.Add(FontSizeSpinnerD);
            groupNetwork.Controls.Add(CheckBoxOptionY);
            groupNetwork.Controls.Add(labelNetPort);
            groupNetwork.Controls.Add(CheckBoxOptionO);
            groupNetwork.Controls.Add(CheckBoxOptionP);
            groupNetwork.Controls.Add(CheckBoxOptionR);
            groupNetwork.Location = new System.Drawing.Point(8, 72);
            groupNetwork.Name = StringTable.GetString3684();
            groupNetwork.Size = new System.Drawing.Size(587, 78);
            groupNetwork.TabIndex = 1;
            groupNetwork.TabStop = false;
            groupNetwork.Text = StringTable.GetString3685();
            // 
            // groupProgress
            // 
            groupProgress.Controls.Add(CheckBoxOptionAA);
            groupProgress.Controls.Add(CheckBoxOptionX);
            groupProgress.Controls.Add(CheckBoxOptionW);
            groupProgress.Controls.Add(CheckBoxOptionB);
            groupProgress.Controls.Add(CheckBoxSidebar);
            groupProgress.Controls.Add(CheckBoxOptionC);
            groupProgress.Location = new System.Drawing.Point(8, 154);
            groupProgress.Name = StringTable.GetString3686();
            groupProgress.Size = new System.Drawing.Size(345, 78);
            groupProgress.TabIndex = 2;
            groupProgress.TabStop = false;
            groupProgress.Text = StringTable.GetString3687();
            // 
            // groupFilterKind
            // 
            groupFilterKind.Controls.Add(CheckBoxOptionE);
            groupFilterKind.Controls.Add(CheckBoxOptionD);
            groupFilterKind.Controls.Add(CheckBoxCheckUpdates);
            groupFilterKind.Location = new System.Drawing.Point(490, 154);
            groupFilterKind.Name = StringTable.GetString3688();
            groupFilterKind.Size = new System.Drawing.Size(105, 78);
            groupFilterKind.TabIndex = 5;
            groupFilterKind.TabStop = false;
            groupFilterKind.Text = StringTable.GetString3689();
            // 
            // groupAdvanced
            // 
            groupAdvanced.Controls.Add(CheckBoxOptionU);
            groupAdvanced.Controls.Add(CheckBoxOptionV);
            groupAdvanced.Location = new System.Drawing.Point(359, 154);
            groupAdvanced.Name = StringTable.GetString3690();
            groupAdvanced.Size = new System.Drawing.Size(125, 78);
            groupAdvanced.TabIndex = 3;
            groupAdvanced.TabStop = false;
            // 
            // groupSortOrder
            // 
            groupSortOrder.Controls.Add(RadioViewListA);
            groupSortOrder.Controls.Add(RadioViewListB);
            groupSortOrder.Controls.Add(RadioViewListC);
            groupSortOrder.Location = new System.Drawing.Point(386, 236);
            groupSortOrder.Name = StringTable.GetString2354();
            groupSortOrder.Size = new System.Drawing.Size(209, 45);
            groupSortOrder.TabIndex = 7;
            groupSortOrder.TabStop = false;
            groupSortOrder.Text = StringTable.GetString3691();
            // 
            // RadioViewListA
            // 
            RadioViewListA.ImageIndex = 1;
            RadioViewListA.ImageList = imageList;
            RadioViewListA.Location = new System.Drawing.Point(62, 14);
            RadioViewListA.Name = StringTable.GetString3692();
            RadioViewListA.Size = new System.Drawing.Size(40, 26);
            RadioViewListA.TabIndex = 1;
            RadioViewListA.Tag = StringTable.GetString1540();
            RadioViewListA.UseVisualStyleBackColor = true;
            // 
            // RadioViewListB
            // 
            RadioViewListB.ImageIndex = 2;
            RadioViewListB.ImageList = imageList;
            RadioViewListB.Location = new System.Drawing.Point(112, 14);
            RadioViewListB.Name = StringTable.GetString3693();
            RadioViewListB.Size = new System.Drawing.Size(40, 26);
            RadioViewListB.TabIndex = 2;
            RadioViewListB.Tag = StringTable.GetString1649();
            RadioViewListB.UseVisualStyleBackColor = true;
            // 
            // RadioViewListC
            // 
            RadioViewListC.BackColor = System.Drawing.Color.Transparent;
            RadioViewListC.Checked = true;
            RadioViewListC.ImageIndex = 0;
            RadioViewListC.ImageList = imageList;
            RadioViewListC.Location = new System.Drawing.Point(12, 14);
            RadioViewListC.Name = StringTable.GetString3694();
            RadioViewListC.Size = new System.Drawing.Size(40, 26);
            RadioViewListC.TabIndex = 0;
            RadioViewListC.TabStop = true;
            RadioViewListC.Tag = StringTable.String428();
            RadioViewListC.UseVisualStyleBackColor = false;
            // 
            // groupLimits
            // 
            groupLimits.Controls.Add(RecentPathBox);
            groupLimits.Controls.Add(RecentSizeSpinner);
            groupLimits.Controls.Add(labelLimitUnit);
            groupLimits.Controls.Add(labelLimitHint);
            groupLimits.Location = new System.Drawing.Point(8, 236);
            groupLimits.Name = StringTable.GetString3695();
            groupLimits.Size = new System.Drawing.Size(372, 45);
            groupLimits.TabIndex = 6;
            groupLimits.TabStop = false;
            groupLimits.Text = StringTable.GetString3696();
            // 
            // groupExclusions
            // 
            groupExclusions.Controls.Add(CheckBoxRecentA);
            groupExclusions.Controls.Add(groupUpdates);
            groupExclusions.Controls.Add(RecentNameBox);
            groupExclusions.Controls.Add(buttonExcludeAdd);
            groupExclusions.Controls.Add(CheckBoxRecentB);
            groupExclusions.Location = new System.Drawing.Point(8, 7);
            groupExclusions.Name = StringTable.GetString3697();
            groupExclusions.Size = new System.Drawing.Size(587, 62);
            groupExclusions.TabIndex = 0;
            groupExclusions.TabStop = false;
            groupExclusions.Text = StringTable.GetString3698();
            // 
            // tabSettings
            // 
            tabSettings.Controls.Add(buttonInfoReset);
            tabSettings.Controls.Add(groupInfoLimits);
            tabSettings.Controls.Add(groupBuffer);
            tabSettings.Controls.Add(groupRetry);
            tabSettings.Controls.Add(groupTimeout);
            tabSettings.Location = new System.Drawing.Point(4, 25);
            tabSettings.Name = StringTable.GetString3699();
            tabSettings.Size = new System.Drawing.Size(602, 336);
            tabSettings.TabIndex = 8;
            tabSettings.Text = StringTable.String456();
            tabSettings.UseVisualStyleBackColor = true;
            // 
            // groupInfoLimits
            // 
            groupInfoLimits.Controls.Add(labelInfoLimit);
            groupInfoLimits.Controls.Add(FontSizeSpinnerE);
            groupInfoLimits.Controls.Add(labelInfoUnit);
            groupInfoLimits.Controls.Add(FontPickerButtonE);
            groupInfoLimits.Location = new System.Drawing.Point(8, 285);
            groupInfoLimits.Name = StringTable.GetString3700();
            groupInfoLimits.Size = new System.Drawing.Size(587, 49);
            groupInfoLimits.TabIndex = 9;
            groupInfoLimits.TabStop = false;
            groupInfoLimits.Text = StringTable.GetString3701();
            // 
            // labelInfoLimit
            // 
            labelInfoLimit.AutoSize = true;
            labelInfoLimit.Location = new System.Drawing.Point(258, 21);
            labelInfoLimit.Name = StringTable.GetString3702();
            labelInfoLimit.Size = new System.Drawing.Size(74, 12);
            labelInfoLimit.TabIndex = 13;
            labelInfoLimit.Text = StringTable.GetString3703();
            // 
            // groupBuffer
            // 
            groupBuffer.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupBuffer.Controls.Add(CheckBoxOptionAL);
            groupBuffer.Controls.Add(FontSizeSpinnerC);
            groupBuffer.Controls.Add(labelBufferUnit);
            groupBuffer.Controls.Add(ColorButtonV);
            groupBuffer.Controls.Add(ColorButtonU);
            groupBuffer.Controls.Add(FontPickerButtonD);
            groupBuffer.Controls.Add(labelBufferHint);
            groupBuffer.Controls.Add(labelBufferNote);
            groupBuffer.Location = new System.Drawing.Point(8, 204);
            groupBuffer.Name = StringTable.GetString3704();
            groupBuffer.Size = new System.Drawing.Size(587, 76);
            groupBuffer.TabIndex = 8;
            groupBuffer.TabStop = false;
            groupBuffer.Text = StringTable.GetString3705();
            // 
            // labelBufferHint
            // 
            labelBufferHint.AutoSize = true;
            labelBufferHint.Location = new System.Drawing.Point(258, 50);
            labelBufferHint.Name = StringTable.GetString3706();
            labelBufferHint.Size = new System.Drawing.Size(68, 12);
            labelBufferHint.TabIndex = 10;
            labelBufferHint.Text = StringTable.GetString3417();
            // 
            // labelBufferNote
            // 
            labelBufferNote.AutoSize = true;
            labelBufferNote.Location = new System.Drawing.Point(258, 24);
            labelBufferNote.Name = StringTable.GetString3707();
            labelBufferNote.Size = new System.Drawing.Size(74, 12);
            labelBufferNote.TabIndex = 8;
            labelBufferNote.Text = StringTable.GetString3703();
            // 
            // groupRetry
            // 
            groupRetry.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupRetry.Controls.Add(FontSizeSpinnerA);
            groupRetry.Controls.Add(labelRetryCount);
            groupRetry.Controls.Add(ColorButtonQ);
            groupRetry.Controls.Add(CheckBoxOptionN);
            groupRetry.Controls.Add(ColorButtonR);
            groupRetry.Controls.Add(FontPickerButtonA);
            groupRetry.Controls.Add(labelRetryHint);
            groupRetry.Controls.Add(labelRetryUnit);
            groupRetry.Location = new System.Drawing.Point(8, 122);
            groupRetry.Name = StringTable.GetString3708();
            groupRetry.Size = new System.Drawing.Size(587, 76);
            groupRetry.TabIndex = 7;
            groupRetry.TabStop = false;
            groupRetry.Text = StringTable.GetString3709();
            // 
            // labelRetryHint
            // 
            labelRetryHint.AutoSize = true;
            labelRetryHint.Location = new System.Drawing.Point(258, 50);
            labelRetryHint.Name = StringTable.GetString3710();
            labelRetryHint.Size = new System.Drawing.Size(68, 12);
            labelRetryHint.TabIndex = 10;
            labelRetryHint.Text = StringTable.GetString3417();
            // 
            // labelRetryUnit
            // 
            labelRetryUnit.AutoSize = true;
            labelRetryUnit.Location = new System.Drawing.Point(258, 24);
            labelRetryUnit.Name = StringTable.GetString3711();
            labelRetryUnit.Size = new System.Drawing.Size(74, 12);
            labelRetryUnit.TabIndex = 8;
            labelRetryUnit.Text = StringTable.GetString3703();
            // 
            // groupTimeout
            // 
            groupTimeout.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            groupTimeout.Controls.Add(FontSizeSpinnerB);
            groupTimeout.Controls.Add(labelTimeoutUnit);
            groupTimeout.Controls.Add(ColorButtonS);
            groupTimeout.Controls.Add(ColorButtonT);
            groupTimeout.Controls.Add(FontPickerButtonB);
            groupTimeout.Controls.Add(FontPickerButtonC);
            groupTimeout.Controls.Add(labelTimeoutHint);
            groupTimeout.Controls.Add(labelTimeoutNote);
            groupTimeout.Controls.Add(labelTimeoutWarn);
            groupTimeout.Controls.Add(CheckBoxOptionK);
            groupTimeout.Controls.Add(CheckBoxOptionL);
            groupTimeout.Controls.Add(CheckBoxOptionM);
            groupTimeout.Location = new System.Drawing.Point(8, 8);
            groupTimeout.Name = StringTable.GetString2129();
            groupTimeout.Size = new System.Drawing.Size(587, 108);
            groupTimeout.TabIndex = 6;
            groupTimeout.TabStop = false;
            groupTimeout.Text = StringTable.GetString3712();
            // 
            // labelTimeoutHint
            // 
            labelTimeoutHint.AutoSize = true;
            labelTimeoutHint.Location = new System.Drawing.Point(260, 79);
            labelTimeoutHint.Name = StringTable.GetString3713();
            labelTimeoutHint.Size = new System.Drawing.Size(62, 12);
            labelTimeoutHint.TabIndex = 13;
            labelTimeoutHint.Text = StringTable.GetString3714();
            // 
            // labelTimeoutNote
            // 
            labelTimeoutNote.AutoSize = true;
            labelTimeoutNote.Location = new System.Drawing.Point(258, 51);
            labelTimeoutNote.Name = StringTable.GetString3715();
            labelTimeoutNote.Size = new System.Drawing.Size(68, 12);
            labelTimeoutNote.TabIndex = 10;
            labelTimeoutNote.Text = StringTable.GetString3417();
            // 
            // labelTimeoutWarn
            // 
            labelTimeoutWarn.AutoSize = true;
            labelTimeoutWarn.Location = new System.Drawing.Point(260, 24);
            labelTimeoutWarn.Name = StringTable.GetString3716();
            labelTimeoutWarn.Size = new System.Drawing.Size(74, 12);
            labelTimeoutWarn.TabIndex = 8;
            labelTimeoutWarn.Text = StringTable.GetString3703();
            // 
            // tabAbout
            // 
            tabAbout.Controls.Add(groupAbout);
            tabAbout.Location = new System.Drawing.Point(4, 25);
            tabAbout.Name = StringTable.GetString3717();
            tabAbout.Size = new System.Drawing.Size(602, 336);
            tabAbout.TabIndex = 7;
            tabAbout.Text = StringTable.GetString3718();
            tabAbout.UseVisualStyleBackColor = true;
            // 
            // groupAbout
            // 
            groupAbout.Controls.Add(buttonAboutLink);
            groupAbout.Controls.Add(ColorSchemeEditor);
            groupAbout.Location = new System.Drawing.Point(8, 7);
            groupAbout.Name = StringTable.GetString3719();
            groupAbout.Size = new System.Drawing.Size(587, 326);
            groupAbout.TabIndex = 1;
            groupAbout.TabStop = false;
            groupAbout.Text = StringTable.GetString3720();
            // 
            // ColorSchemeEditor
            // 
            ColorSchemeEditor.Location = new System.Drawing.Point(15, 18);
            ColorSchemeEditor.Name = StringTable.GetString2165();
            ColorSchemeEditor.Size = new System.Drawing.Size(566, 273);
            ColorSchemeEditor.TabIndex = 0;
            // 
            // tabInfo
            // 
            tabInfo.Controls.Add(ExtraListEditor);
            tabInfo.Location = new System.Drawing.Point(4, 25);
            tabInfo.Name = StringTable.GetString3721();
            tabInfo.Size = new System.Drawing.Size(602, 336);
            tabInfo.TabIndex = 9;
            tabInfo.Text = StringTable.String743();
            tabInfo.UseVisualStyleBackColor = true;
            // 
            // ExtraListEditor
            // 
            ExtraListEditor.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ExtraListEditor.Location = new System.Drawing.Point(3, 3);
            ExtraListEditor.Name = StringTable.GetString2560();
            ExtraListEditor.Size = new System.Drawing.Size(596, 334);
            ExtraListEditor.TabIndex = 0;
            // 
            // tabResults
            // 
            tabResults.Controls.Add(splitResults);
            tabResults.Controls.Add(buttonMoveResult);
            tabResults.Controls.Add(buttonRenameResult);
            tabResults.Controls.Add(labelSelection);
            tabResults.Controls.Add(buttonSelectAll);
            tabResults.Controls.Add(buttonSelectNone);
            tabResults.Location = new System.Drawing.Point(4, 25);
            tabResults.Name = StringTable.GetString3722();
            tabResults.Padding = new System.Windows.Forms.Padding(3);
            tabResults.Size = new System.Drawing.Size(602, 336);
            tabResults.TabIndex = 6;
            tabResults.Text = StringTable.GetString3723();
            tabResults.UseVisualStyleBackColor = true;
            // 
            // splitResults
            // 
            splitResults.Location = new System.Drawing.Point(8, 30);
            splitResults.Name = StringTable.GetString3724();
            splitResults.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitResults.Panel1
            // 
            splitResults.Panel1.Controls.Add(SourceListView);
            // 
            // splitResults.Panel2
            // 
            splitResults.Panel2.Controls.Add(buttonOpenResult);
            splitResults.Panel2.Controls.Add(buttonRevealResult);
            splitResults.Panel2.Controls.Add(SourceCountLabel);
            splitResults.Panel2.Controls.Add(labelResultTotal);
            splitResults.Panel2.Controls.Add(TargetListView);
            splitResults.Panel2.Controls.Add(buttonCopyPath);
            splitResults.Panel2.Controls.Add(buttonDeleteResult);
            splitResults.Size = new System.Drawing.Size(587, 301);
            splitResults.SplitterDistance = 169;
            splitResults.TabIndex = 9;
            // 
            // SourceCountLabel
            // 
            SourceCountLabel.AutoSize = true;
            SourceCountLabel.Location = new System.Drawing.Point(170, 9);
            SourceCountLabel.Name = StringTable.GetString2537();
            SourceCountLabel.Size = new System.Drawing.Size(23, 12);
            SourceCountLabel.TabIndex = 1;
            SourceCountLabel.Text = StringTable.GetString3725();
            // 
            // labelResultTotal
            // 
            labelResultTotal.AutoSize = true;
            labelResultTotal.Location = new System.Drawing.Point(3, 9);
            labelResultTotal.Name = StringTable.GetString2538();
            labelResultTotal.Size = new System.Drawing.Size(161, 12);
            labelResultTotal.TabIndex = 0;
            labelResultTotal.Text = StringTable.GetString3726();
            // 
            // labelSelection
            // 
            labelSelection.AutoSize = true;
            labelSelection.Location = new System.Drawing.Point(8, 11);
            labelSelection.Name = StringTable.GetString3727();
            labelSelection.Size = new System.Drawing.Size(113, 12);
            labelSelection.TabIndex = 0;
            labelSelection.Text = StringTable.GetString3728();
            // 
            // tabHistory
            // 
            tabHistory.Controls.Add(buttonHistoryBack);
            tabHistory.Controls.Add(labelHistoryCount);
            tabHistory.Controls.Add(buttonHistoryForward);
            tabHistory.Controls.Add(buttonHistoryClear);
            tabHistory.Controls.Add(AddItemButton);
            tabHistory.Controls.Add(buttonHistoryImport);
            tabHistory.Controls.Add(StatusLabel);
            tabHistory.Controls.Add(FileListView);
            tabHistory.Location = new System.Drawing.Point(4, 25);
            tabHistory.Name = StringTable.GetString3729();
            tabHistory.Size = new System.Drawing.Size(602, 336);
            tabHistory.TabIndex = 4;
            tabHistory.Text = StringTable.GetString3730();
            tabHistory.UseVisualStyleBackColor = true;
            // 
            // labelHistoryCount
            // 
            labelHistoryCount.AutoSize = true;
            labelHistoryCount.Location = new System.Drawing.Point(8, 11);
            labelHistoryCount.Name = StringTable.GetString2131();
            labelHistoryCount.Size = new System.Drawing.Size(168, 12);
            labelHistoryCount.TabIndex = 1;
            labelHistoryCount.Text = StringTable.GetString3731();
            // 
            // StatusLabel
            // 
            StatusLabel.AutoSize = true;
            StatusLabel.Location = new System.Drawing.Point(182, 11);
            StatusLabel.Name = StringTable.GetString3732();
            StatusLabel.Size = new System.Drawing.Size(23, 12);
            StatusLabel.TabIndex = 2;
            StatusLabel.Text = StringTable.GetString3725();
            // 
            // tabPathInput
            // 
            tabPathInput.Controls.Add(pathTextBox);
            tabPathInput.Controls.Add(FolderListView);
            tabPathInput.Controls.Add(buttonAddBookmark);
            tabPathInput.Controls.Add(buttonRemoveBookmark);
            tabPathInput.Controls.Add(buttonEditBookmark);
            tabPathInput.Controls.Add(labelBookmarkHint);
            tabPathInput.Location = new System.Drawing.Point(4, 25);
            tabPathInput.Name = StringTable.GetString3733();
            tabPathInput.Size = new System.Drawing.Size(602, 336);
            tabPathInput.TabIndex = 4;
            tabPathInput.Text = StringTable.GetString3734();
            tabPathInput.UseVisualStyleBackColor = true;
            // 
            // labelBookmarkHint
            // 
            labelBookmarkHint.AutoSize = true;
            labelBookmarkHint.Location = new System.Drawing.Point(8, 11);
            labelBookmarkHint.Name = StringTable.GetString3735();
            labelBookmarkHint.Size = new System.Drawing.Size(103, 12);
            labelBookmarkHint.TabIndex = 1;
            labelBookmarkHint.Text = StringTable.GetString3736();
            // 
            // tabLog
            // 
            tabLog.Controls.Add(buttonLogClear);
            tabLog.Controls.Add(MainTreePanel);
            tabLog.Location = new System.Drawing.Point(4, 25);
            tabLog.Name = StringTable.GetString3737();
            tabLog.Padding = new System.Windows.Forms.Padding(3);
            tabLog.Size = new System.Drawing.Size(602, 336);
            tabLog.TabIndex = 5;
            tabLog.Text = StringTable.GetString3738();
            tabLog.UseVisualStyleBackColor = true;
            // 
            // MainTreePanel
            // 
            MainTreePanel.Anchor = (System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            MainTreePanel.Location = new System.Drawing.Point(8, 11);
            MainTreePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MainTreePanel.Name = StringTable.GetString3739();
            MainTreePanel.Size = new System.Drawing.Size(587, 440);
            MainTreePanel.TabIndex = 1;
            // 
            // statusBarMain
            // 
            statusBarMain.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            statusBarMain.Dock = DockStyle.None;
            statusBarMain.Location = new System.Drawing.Point(0, 365);
            statusBarMain.Name = StringTable.GetString3740();
            statusBarMain.Size = new System.Drawing.Size(384, 24);
            statusBarMain.SizingGrip = false;
            statusBarMain.TabIndex = 8;
            // 
            // labelStatus
            // 
            labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            labelStatus.BackColor = System.Drawing.SystemColors.InfoText;
            labelStatus.ForeColor = System.Drawing.SystemColors.Control;
            labelStatus.Location = new System.Drawing.Point(526, 0);
            labelStatus.Name = StringTable.GetString2426();
            labelStatus.Size = new System.Drawing.Size(88, 20);
            labelStatus.TabIndex = 12;
            labelStatus.Text = StringTable.GetString3741();
            labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelStatus.Visible = false;
            // 
            // MainForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(611, 389);
            Controls.Add(CheckBoxOptionAK);
            Controls.Add(CheckBoxOptionQ);
            Controls.Add(CheckBoxOptionAG);
            Controls.Add(labelStatus);
            Controls.Add(buttonLogSave);
            Controls.Add(CancelButton);
            Controls.Add(OkButton);
            Controls.Add(statusBarMain);
            Controls.Add(tabControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject(StringTable.GetString1839());
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.GetString3742();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetString3743();
            FormClosing += this.HandleFormClosing;
            base.Load += this.HandleLoad;
            PreviewMenuA.ResumeLayout(false);
            PreviewMenuB.ResumeLayout(false);
            PreviewMenuC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)RecentCountSpinner).EndInit();
            ((System.ComponentModel.ISupportInitialize)RecentSizeSpinner).EndInit();
            PreviewMenuD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerB).EndInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerA).EndInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerC).EndInit();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerD).EndInit();
            groupUpdates.ResumeLayout(false);
            groupUpdates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)FontSizeSpinnerE).EndInit();
            groupInfoActions.ResumeLayout(false);
            groupInfoActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OpacitySpinner).EndInit();
            contextMenuExtra.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabScan.ResumeLayout(false);
            groupScanOptions.ResumeLayout(false);
            groupScanOptions.PerformLayout();
            groupSettingsTheme.ResumeLayout(false);
            groupSettingsTheme.PerformLayout();
            groupSettingsColors.ResumeLayout(false);
            groupSettingsFonts.ResumeLayout(false);
            groupSettingsFonts.PerformLayout();
            tabFilters.ResumeLayout(false);
            tabFilters.PerformLayout();
            groupNetwork.ResumeLayout(false);
            groupNetwork.PerformLayout();
            groupProgress.ResumeLayout(false);
            groupProgress.PerformLayout();
            groupFilterKind.ResumeLayout(false);
            groupFilterKind.PerformLayout();
            groupAdvanced.ResumeLayout(false);
            groupAdvanced.PerformLayout();
            groupSortOrder.ResumeLayout(false);
            groupLimits.ResumeLayout(false);
            groupLimits.PerformLayout();
            groupExclusions.ResumeLayout(false);
            groupExclusions.PerformLayout();
            tabSettings.ResumeLayout(false);
            groupInfoLimits.ResumeLayout(false);
            groupInfoLimits.PerformLayout();
            groupBuffer.ResumeLayout(false);
            groupBuffer.PerformLayout();
            groupRetry.ResumeLayout(false);
            groupRetry.PerformLayout();
            groupTimeout.ResumeLayout(false);
            groupTimeout.PerformLayout();
            tabAbout.ResumeLayout(false);
            groupAbout.ResumeLayout(false);
            tabInfo.ResumeLayout(false);
            tabResults.ResumeLayout(false);
            tabResults.PerformLayout();
            splitResults.Panel1.ResumeLayout(false);
            splitResults.Panel2.ResumeLayout(false);
            splitResults.Panel2.PerformLayout();
            splitResults.ResumeLayout(false);
            tabHistory.ResumeLayout(false);
            tabHistory.PerformLayout();
            tabPathInput.ResumeLayout(false);
            tabPathInput.PerformLayout();
            tabLog.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
