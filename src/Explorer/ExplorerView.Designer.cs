namespace Explorer
{
    public partial class ExplorerView : App.Dialogs.DockForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerView));
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.ViewDropDown = new App.FileTree.AddressBox();
            this.contextMenuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NameMenuItem = new App.FileTree.MenuItem();
            this.PrimaryMenuItem = new App.FileTree.MenuItem();
            this.NinthMenuItem = new App.FileTree.MenuItem();
            this.SixthMenuItem = new App.FileTree.MenuItem();
            this.SecondaryMenuItem = new App.FileTree.MenuItem();
            this.EighthMenuItem = new App.FileTree.MenuItem();
            this.ThirdMenuItem = new App.FileTree.MenuItem();
            this.SeventhMenuItem = new App.FileTree.MenuItem();
            this.FourthMenuItem = new App.FileTree.MenuItem();
            this.FifthMenuItem = new App.FileTree.MenuItem();
            this.viewListItem = new App.FileTree.ToggleItem();
            this.smallIconsItem = new App.FileTree.ToggleItem();
            this.viewLargeButton = new App.FileTree.DropDownButton();
            this.contextMenuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemVerify = new App.FileTree.MenuItem();
            this.menuListCut = new App.FileTree.MenuItem();
            this.menuListCopy = new App.FileTree.MenuItem();
            this.menuListPaste = new App.FileTree.MenuItem();
            this.menuListDelete = new App.FileTree.MenuItem();
            this.menuItemBackup = new App.FileTree.MenuItem();
            this.menuItemRestore = new App.FileTree.MenuItem();
            this.GroupSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.FilterCheckItem = new App.FileTree.ToggleItem();
            this.GroupCheckItem = new App.FileTree.ToggleItem();
            this.HideCheckItem = new App.FileTree.ToggleItem();
            this.filterSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AddressBox = new App.FileTree.AddressBox();
            this.ContextMenuBackground = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewFolderItem = new App.FileTree.MenuItem();
            this.NewFileItem = new App.FileTree.MenuItem();
            this.NewLinkItem = new App.FileTree.MenuItem();
            this.renameItem = new App.FileTree.MenuItem();
            this.ZoomInItem = new App.FileTree.MenuItem();
            this.ZoomOutItem = new App.FileTree.MenuItem();
            this.DropDownButton = new App.FileTree.DropDownButton();
            this.viewCheckItem = new App.FileTree.ToggleItem();
            this.ViewButton = new App.FileTree.DropDownButton();
            this.ShowFoldersItem = new App.FileTree.ToggleItem();
            this.ToolbarToggle = new App.FileTree.ToggleItem();
            this.LayoutButton = new App.FileTree.DropDownButton();
            this.contextMenuFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuFolderOpen = new App.FileTree.MenuItem();
            this.ExpandMenuItem = new App.FileTree.MenuItem();
            this.SearchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pinItem = new App.FileTree.ToggleItem();
            this.ShowFilesItem = new App.FileTree.ToggleItem();
            this.ShowHiddenItem = new App.FileTree.ToggleItem();
            this.ExpandAllItem = new App.FileTree.ToggleItem();
            this.CollapseAllItem = new App.FileTree.ToggleItem();
            this.RefreshItem = new App.FileTree.ToggleItem();
            this.mainSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.FocusMenuItem = new App.FileTree.ToggleItem();
            this.CopyItem = new App.FileTree.ToggleItem();
            this.ShowLinesItem = new App.FileTree.ToggleItem();
            this.detailsMenu = new App.FileTree.AddressBox();
            this.ContextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GridMenuItem = new App.FileTree.ToggleItem();
            this.sortButton = new App.FileTree.DropDownButton();
            this.contextMenuSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSearchFind = new App.FileTree.MenuItem();
            this.menuSearchNext = new App.FileTree.MenuItem();
            this.menuSearchPrev = new App.FileTree.MenuItem();
            this.menuSearchClear = new App.FileTree.MenuItem();
            this.menuSearchCase = new App.FileTree.MenuItem();
            this.menuSearchRegex = new App.FileTree.MenuItem();
            this.ContextMenuDrop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DropCopyItem = new App.FileTree.MenuItem();
            this.DropMoveItem = new App.FileTree.MenuItem();
            this.ExportItem = new App.FileTree.MenuItem();
            this.PrintItem = new App.FileTree.MenuItem();
            this.dropSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.DropLinkItem = new App.FileTree.MenuItem();
            this.DropCancelItem = new App.FileTree.MenuItem();
            this.ImportItem = new App.FileTree.MenuItem();
            this.ShareItem = new App.FileTree.MenuItem();
            this.headerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.Format = new App.FileTree.MenuItem();
            this.ExportButton = new App.FileTree.MenuItem();
            this.ViewFilterItem = new App.FileTree.MenuItem();
            this.ViewSortItem = new App.FileTree.MenuItem();
            this.spacerSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.homeButton = new App.FileTree.MenuItem();
            this.ViewHiddenItem = new App.FileTree.MenuItem();
            this.contextMenuExtra = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenButton = new App.FileTree.MenuItem();
            this.pasteButton = new App.FileTree.MenuItem();
            this.MoveButton = new App.FileTree.MenuItem();
            this.trailingSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.BackButton = new App.FileTree.MenuItem();
            this.ForwardButton = new App.FileTree.MenuItem();
            this.PropertiesButton = new App.FileTree.MenuItem();
            this.ShareButton = new App.FileTree.MenuItem();
            this.ItemMenu = new App.FileTree.MenuItem();
            this.refreshButton = new App.FileTree.MenuItem();
            this.ItemList = new App.FileTree.ItemListView();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.PrimaryColumn = new System.Windows.Forms.ColumnHeader();
            this.NinthColumn = new System.Windows.Forms.ColumnHeader();
            this.ModifiedColumn = new System.Windows.Forms.ColumnHeader();
            this.DateColumn = new System.Windows.Forms.ColumnHeader();
            this.EighthColumn = new System.Windows.Forms.ColumnHeader();
            this.ThirdColumn = new System.Windows.Forms.ColumnHeader();
            this.CountColumn = new System.Windows.Forms.ColumnHeader();
            this.FourthColumn = new System.Windows.Forms.ColumnHeader();
            this.AuthorColumn = new System.Windows.Forms.ColumnHeader();
            this.AnchorColumn = new System.Windows.Forms.ColumnHeader();
            this.HelpTip = new System.Windows.Forms.ToolTip(this.components);
            this.DelayTimer = new System.Windows.Forms.Timer(this.components);
            this.hoverTimer = new System.Windows.Forms.Timer(this.components);
            this.ContextMenuSelection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SelectAllItem = new App.FileTree.MenuItem();
            this.InvertSelectionItem = new App.FileTree.MenuItem();
            this.deselectItem = new App.FileTree.MenuItem();
            this.StatusPanel = new App.FileTree.ProgressSlider();
            this.ProgressView = new App.FileTree.LabelControl();
            this.MainToolStrip.SuspendLayout();
            this.contextMenuMain.SuspendLayout();
            this.contextMenuList.SuspendLayout();
            this.ContextMenuBackground.SuspendLayout();
            this.contextMenuFolder.SuspendLayout();
            this.contextMenuSearch.SuspendLayout();
            this.ContextMenuDrop.SuspendLayout();
            this.contextMenuExtra.SuspendLayout();
            this.ContextMenuSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewDropDown,
            this.viewListItem,
            this.smallIconsItem,
            this.viewLargeButton,
            this.GroupSeparator,
            this.FilterCheckItem,
            this.GroupCheckItem,
            this.HideCheckItem,
            this.filterSeparator,
            this.AddressBox,
            this.DropDownButton,
            this.viewCheckItem,
            this.ViewButton,
            this.ShowFoldersItem,
            this.ToolbarToggle,
            this.LayoutButton,
            this.SearchSeparator,
            this.pinItem,
            this.ShowFilesItem,
            this.ShowHiddenItem,
            this.ExpandAllItem,
            this.CollapseAllItem,
            this.RefreshItem,
            this.mainSeparator,
            this.FocusMenuItem,
            this.CopyItem,
            this.ShowLinesItem,
            this.detailsMenu,
            this.GridMenuItem,
            this.sortButton});
            this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MainToolStrip.Name = "egm";
            this.MainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.MainToolStrip.Size = new System.Drawing.Size(754, 25);
            this.MainToolStrip.Stretch = true;
            this.MainToolStrip.TabIndex = 0;
            this.MainToolStrip.Text = "ToolStrip";
            this.MainToolStrip.Click += new System.EventHandler(this.OnEnterFocus);
            // 
            // ViewDropDown
            // 
            this.ViewDropDown.AutoToolTip = false;
            this.ViewDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ViewDropDown.DropDown = this.contextMenuMain;
            this.ViewDropDown.ForeColor = System.Drawing.SystemColors.InfoText;
            this.ViewDropDown.Image = ((System.Drawing.Image)(resources.GetObject("eja.Image")));
            this.ViewDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewDropDown.Name = "eja";
            this.ViewDropDown.Size = new System.Drawing.Size(44, 22);
            this.ViewDropDown.Text = "View";
            this.ViewDropDown.DropDownOpening += new System.EventHandler(this.SyncColumnMenuChecks);
            // 
            // contextMenuMain
            // 
            this.contextMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NameMenuItem,
            this.PrimaryMenuItem,
            this.NinthMenuItem,
            this.SixthMenuItem,
            this.SecondaryMenuItem,
            this.EighthMenuItem,
            this.ThirdMenuItem,
            this.SeventhMenuItem,
            this.FourthMenuItem,
            this.FifthMenuItem});
            this.contextMenuMain.Name = "vi";
            this.contextMenuMain.OwnerItem = this.ViewDropDown;
            this.contextMenuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuMain.Size = new System.Drawing.Size(123, 224);
            // 
            // NameMenuItem
            // 
            this.NameMenuItem.Checked = true;
            this.NameMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NameMenuItem.Enabled = false;
            this.NameMenuItem.Name = "ti";
            this.NameMenuItem.Size = new System.Drawing.Size(122, 22);
            this.NameMenuItem.Text = "Title";
            // 
            // PrimaryMenuItem
            // 
            this.PrimaryMenuItem.Checked = true;
            this.PrimaryMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PrimaryMenuItem.Name = "ar";
            this.PrimaryMenuItem.Size = new System.Drawing.Size(122, 22);
            this.PrimaryMenuItem.Text = "Artist";
            this.PrimaryMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // NinthMenuItem
            // 
            this.NinthMenuItem.Checked = true;
            this.NinthMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NinthMenuItem.Name = "ha";
            this.NinthMenuItem.Size = new System.Drawing.Size(122, 22);
            this.NinthMenuItem.Text = "Half Album";
            this.NinthMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // SixthMenuItem
            // 
            this.SixthMenuItem.Checked = true;
            this.SixthMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SixthMenuItem.Name = "rd";
            this.SixthMenuItem.Size = new System.Drawing.Size(122, 22);
            this.SixthMenuItem.Text = "Release Date";
            this.SixthMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // SecondaryMenuItem
            // 
            this.SecondaryMenuItem.Checked = true;
            this.SecondaryMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SecondaryMenuItem.Name = "ge";
            this.SecondaryMenuItem.Size = new System.Drawing.Size(122, 22);
            this.SecondaryMenuItem.Text = "Genre";
            this.SecondaryMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // EighthMenuItem
            // 
            this.EighthMenuItem.Checked = true;
            this.EighthMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EighthMenuItem.Name = "aa";
            this.EighthMenuItem.Size = new System.Drawing.Size(122, 22);
            this.EighthMenuItem.Text = "Album Artist";
            this.EighthMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // ThirdMenuItem
            // 
            this.ThirdMenuItem.Checked = true;
            this.ThirdMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ThirdMenuItem.Name = "al";
            this.ThirdMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ThirdMenuItem.Text = "Album";
            this.ThirdMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // SeventhMenuItem
            // 
            this.SeventhMenuItem.Checked = true;
            this.SeventhMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SeventhMenuItem.Name = "co";
            this.SeventhMenuItem.Size = new System.Drawing.Size(122, 22);
            this.SeventhMenuItem.Text = "Comment";
            this.SeventhMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // FourthMenuItem
            // 
            this.FourthMenuItem.Checked = true;
            this.FourthMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FourthMenuItem.Name = "du";
            this.FourthMenuItem.Size = new System.Drawing.Size(122, 22);
            this.FourthMenuItem.Text = "Duration";
            this.FourthMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // FifthMenuItem
            // 
            this.FifthMenuItem.Checked = true;
            this.FifthMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FifthMenuItem.Name = "lo";
            this.FifthMenuItem.Size = new System.Drawing.Size(122, 22);
            this.FifthMenuItem.Text = "Location";
            this.FifthMenuItem.Click += new System.EventHandler(this.OnColumnToggleClick);
            // 
            // viewListItem
            // 
            this.viewListItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewListItem.Image = global::App.FileTree.IconResources.CV();
            this.viewListItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.viewListItem.Name = "R";
            this.viewListItem.Size = new System.Drawing.Size(23, 22);
            this.viewListItem.Tag = "rm";
            this.viewListItem.Text = "Collapse All";
            this.viewListItem.ToolTipText = "Collapse All";
            this.viewListItem.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // smallIconsItem
            // 
            this.smallIconsItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.smallIconsItem.Image = global::App.FileTree.IconResources.bh();
            this.smallIconsItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.smallIconsItem.Name = "exp";
            this.smallIconsItem.Size = new System.Drawing.Size(23, 22);
            this.smallIconsItem.Tag = "ALBUMKEY";
            this.smallIconsItem.Text = "Expand All";
            this.smallIconsItem.ToolTipText = "Expand All";
            this.smallIconsItem.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // viewLargeButton
            // 
            this.viewLargeButton.AutoSize = false;
            this.viewLargeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.viewLargeButton.DropDown = this.contextMenuList;
            this.viewLargeButton.Image = global::App.FileTree.IconResources.DY();
            this.viewLargeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewLargeButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.viewLargeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.viewLargeButton.Margin = new System.Windows.Forms.Padding(0);
            this.viewLargeButton.Name = "V";
            this.viewLargeButton.Size = new System.Drawing.Size(60, 22);
            this.viewLargeButton.Tag = "artist";
            this.viewLargeButton.Text = "&Artist";
            this.viewLargeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.viewLargeButton.ToolTipText = "Group by";
            this.viewLargeButton.ButtonClick += new System.EventHandler(this.OnViewModeClick);
            // 
            // contextMenuList
            // 
            this.contextMenuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemVerify,
            this.menuListCut,
            this.menuListCopy,
            this.menuListPaste,
            this.menuListDelete,
            this.menuItemBackup,
            this.menuItemRestore});
            this.contextMenuList.Name = "grp";
            this.contextMenuList.OwnerItem = this.viewLargeButton;
            this.contextMenuList.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuList.Size = new System.Drawing.Size(93, 158);
            this.contextMenuList.Opening += new System.ComponentModel.CancelEventHandler(this.OnViewModeMenuOpening);
            // 
            // menuItemVerify
            // 
            this.menuItemVerify.Name = "RT";
            this.menuItemVerify.Size = new System.Drawing.Size(92, 22);
            this.menuItemVerify.Tag = "none";
            this.menuItemVerify.Text = "None";
            this.menuItemVerify.Visible = false;
            // 
            // menuListCut
            // 
            this.menuListCut.Name = "dir";
            this.menuListCut.Size = new System.Drawing.Size(92, 22);
            this.menuListCut.Tag = "directory";
            this.menuListCut.Text = "Directory";
            this.menuListCut.Visible = false;
            this.menuListCut.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // menuListCopy
            // 
            this.menuListCopy.Name = "Lp";
            this.menuListCopy.Size = new System.Drawing.Size(92, 22);
            this.menuListCopy.Tag = "artist";
            this.menuListCopy.Text = "Artist";
            this.menuListCopy.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // menuListPaste
            // 
            this.menuListPaste.Name = "alar";
            this.menuListPaste.Size = new System.Drawing.Size(92, 22);
            this.menuListPaste.Tag = "alartist";
            this.menuListPaste.Text = "Album Artist";
            this.menuListPaste.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // menuListDelete
            // 
            this.menuListDelete.Name = "V";
            this.menuListDelete.Size = new System.Drawing.Size(92, 22);
            this.menuListDelete.Tag = "ALBUMKEY";
            this.menuListDelete.Text = "&Artist";
            this.menuListDelete.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // menuItemBackup
            // 
            this.menuItemBackup.Name = "Alb";
            this.menuItemBackup.Size = new System.Drawing.Size(92, 22);
            this.menuItemBackup.Tag = "al";
            this.menuItemBackup.Text = "Album";
            this.menuItemBackup.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // menuItemRestore
            // 
            this.menuItemRestore.Name = "gen";
            this.menuItemRestore.Size = new System.Drawing.Size(92, 22);
            this.menuItemRestore.Tag = "ge";
            this.menuItemRestore.Text = "Genre";
            this.menuItemRestore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuItemRestore.Click += new System.EventHandler(this.OnViewModeClick);
            // 
            // GroupSeparator
            // 
            this.GroupSeparator.Name = "tbs1";
            this.GroupSeparator.Size = new System.Drawing.Size(6, 25);
            this.GroupSeparator.Visible = false;
            // 
            // FilterCheckItem
            // 
            this.FilterCheckItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FilterCheckItem.Image = global::App.FileTree.IconResources.cd();
            this.FilterCheckItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.FilterCheckItem.Name = "tsc";
            this.FilterCheckItem.Size = new System.Drawing.Size(23, 22);
            this.FilterCheckItem.Text = "Cut";
            this.FilterCheckItem.ToolTipText = "Cut";
            this.FilterCheckItem.Click += new System.EventHandler(this.OnCutCopyClick);
            // 
            // GroupCheckItem
            // 
            this.GroupCheckItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GroupCheckItem.Image = global::App.FileTree.IconResources.ar();
            this.GroupCheckItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.GroupCheckItem.Name = "tct";
            this.GroupCheckItem.Size = new System.Drawing.Size(23, 22);
            this.GroupCheckItem.Text = "Copy";
            this.GroupCheckItem.ToolTipText = "Copy";
            this.GroupCheckItem.Click += new System.EventHandler(this.OnCutCopyClick);
            // 
            // HideCheckItem
            // 
            this.HideCheckItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.HideCheckItem.Enabled = false;
            this.HideCheckItem.Image = global::App.FileTree.IconResources.DT();
            this.HideCheckItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.HideCheckItem.Name = "tpt";
            this.HideCheckItem.Size = new System.Drawing.Size(23, 22);
            this.HideCheckItem.Text = "Paste";
            this.HideCheckItem.ToolTipText = "Paste";
            this.HideCheckItem.Visible = false;
            this.HideCheckItem.Click += new System.EventHandler(this.OnPasteIntoClick);
            // 
            // filterSeparator
            // 
            this.filterSeparator.Name = "tbs2";
            this.filterSeparator.Size = new System.Drawing.Size(6, 25);
            this.filterSeparator.Visible = false;
            // 
            // AddressBox
            // 
            this.AddressBox.AutoSize = false;
            this.AddressBox.AutoToolTip = false;
            this.AddressBox.DropDown = this.ContextMenuBackground;
            this.AddressBox.Image = global::App.FileTree.IconResources.dm();
            this.AddressBox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AddressBox.ImageTransparentColor = System.Drawing.Color.Silver;
            this.AddressBox.Name = "columns";
            this.AddressBox.Size = new System.Drawing.Size(96, 22);
            // 
            // ContextMenuBackground
            // 
            this.ContextMenuBackground.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewFolderItem,
            this.NewFileItem,
            this.NewLinkItem,
            this.renameItem,
            this.ZoomInItem,
            this.ZoomOutItem});
            this.ContextMenuBackground.Name = "mi";
            this.ContextMenuBackground.OwnerItem = this.AddressBox;
            this.ContextMenuBackground.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ContextMenuBackground.Size = new System.Drawing.Size(128, 136);
            this.ContextMenuBackground.Opening += new System.ComponentModel.CancelEventHandler(this.OnScaleMenuOpening);
            // 
            // NewFolderItem
            // 
            this.NewFolderItem.Name = "LT";
            this.NewFolderItem.Size = new System.Drawing.Size(127, 22);
            this.NewFolderItem.Tag = "directory";
            this.NewFolderItem.Text = "Directory";
            this.NewFolderItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // NewFileItem
            // 
            this.NewFileItem.Name = "ALT";
            this.NewFileItem.Size = new System.Drawing.Size(127, 22);
            this.NewFileItem.Tag = "ALBUMKEY";
            this.NewFileItem.Text = "Album Artist";
            this.NewFileItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // NewLinkItem
            // 
            this.NewLinkItem.Name = "TRa";
            this.NewLinkItem.Size = new System.Drawing.Size(127, 22);
            this.NewLinkItem.Tag = "artist";
            this.NewLinkItem.Text = "Track Artist";
            this.NewLinkItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // renameItem
            // 
            this.renameItem.Name = "Alb";
            this.renameItem.Size = new System.Drawing.Size(127, 22);
            this.renameItem.Tag = "al";
            this.renameItem.Text = "Album";
            this.renameItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // ZoomInItem
            // 
            this.ZoomInItem.Name = "Gen";
            this.ZoomInItem.Size = new System.Drawing.Size(127, 22);
            this.ZoomInItem.Tag = "ge";
            this.ZoomInItem.Text = "Genre";
            this.ZoomInItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // ZoomOutItem
            // 
            this.ZoomOutItem.Name = "CM";
            this.ZoomOutItem.Size = new System.Drawing.Size(127, 22);
            this.ZoomOutItem.Tag = "co";
            this.ZoomOutItem.Text = "Comment";
            this.ZoomOutItem.Click += new System.EventHandler(this.OnScaleClick);
            // 
            // DropDownButton
            // 
            this.DropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DropDownButton.Image = global::App.FileTree.IconResources.Bt();
            this.DropDownButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.DropDownButton.Name = "settings";
            this.DropDownButton.Size = new System.Drawing.Size(32, 22);
            this.DropDownButton.Text = "&View";
            this.DropDownButton.ToolTipText = "Customize View";
            this.DropDownButton.ButtonClick += new System.EventHandler(this.ApplyFileAction);
            // 
            // viewCheckItem
            // 
            this.viewCheckItem.Image = global::App.FileTree.IconResources.Dx();
            this.viewCheckItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.viewCheckItem.Name = "eb";
            this.viewCheckItem.Size = new System.Drawing.Size(76, 22);
            this.viewCheckItem.Text = "Edit Box";
            this.viewCheckItem.ToolTipText = "Edit Box";
            this.viewCheckItem.Visible = false;
            this.viewCheckItem.Click += new System.EventHandler(this.OnEditBoxClick);
            // 
            // ViewButton
            // 
            this.ViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewButton.Image = global::App.FileTree.IconResources.bH();
            this.ViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewButton.Name = "DIR";
            this.ViewButton.Size = new System.Drawing.Size(32, 22);
            this.ViewButton.Text = "&Folder";
            this.ViewButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ViewButton.ToolTipText = "Select Directory...";
            this.ViewButton.ButtonClick += new System.EventHandler(this.HandleClickDelay);
            // 
            // ShowFoldersItem
            // 
            this.ShowFoldersItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowFoldersItem.Image = global::App.FileTree.IconResources.bm();
            this.ShowFoldersItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShowFoldersItem.Name = "REF";
            this.ShowFoldersItem.Size = new System.Drawing.Size(23, 22);
            this.ShowFoldersItem.Text = "&Refresh";
            this.ShowFoldersItem.Click += new System.EventHandler(this.OpenItem);
            // 
            // ToolbarToggle
            // 
            this.ToolbarToggle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarToggle.Image = global::App.FileTree.IconResources.cc();
            this.ToolbarToggle.ImageTransparentColor = System.Drawing.Color.Black;
            this.ToolbarToggle.Name = "cl";
            this.ToolbarToggle.Size = new System.Drawing.Size(23, 22);
            this.ToolbarToggle.Text = "Clear";
            this.ToolbarToggle.ToolTipText = "Clear Settings";
            this.ToolbarToggle.Click += new System.EventHandler(this.RefreshSelection);
            // 
            // LayoutButton
            // 
            this.LayoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LayoutButton.DropDown = this.contextMenuFolder;
            this.LayoutButton.Image = global::App.FileTree.IconResources.b();
            this.LayoutButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.LayoutButton.Name = "final";
            this.LayoutButton.Size = new System.Drawing.Size(32, 22);
            this.LayoutButton.Text = "&View";
            this.LayoutButton.ToolTipText = "Include subfolders";
            this.LayoutButton.ButtonClick += new System.EventHandler(this.ToggleExpand);
            // 
            // contextMenuFolder
            // 
            this.contextMenuFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFolderOpen,
            this.ExpandMenuItem});
            this.contextMenuFolder.Name = "fn";
            this.contextMenuFolder.OwnerItem = this.LayoutButton;
            this.contextMenuFolder.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuFolder.Size = new System.Drawing.Size(126, 48);
            // 
            // menuFolderOpen
            // 
            this.menuFolderOpen.Image = global::App.FileTree.IconResources.b();
            this.menuFolderOpen.ImageTransparentColor = System.Drawing.Color.Silver;
            this.menuFolderOpen.Name = "i";
            this.menuFolderOpen.Size = new System.Drawing.Size(125, 22);
            this.menuFolderOpen.Text = "Subfolders";
            this.menuFolderOpen.Click += new System.EventHandler(this.ToggleExpand);
            // 
            // ExpandMenuItem
            // 
            this.ExpandMenuItem.Image = global::App.FileTree.IconResources.Dg();
            this.ExpandMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ExpandMenuItem.Name = "ni";
            this.ExpandMenuItem.Size = new System.Drawing.Size(125, 22);
            this.ExpandMenuItem.Text = "No subfolders";
            this.ExpandMenuItem.Click += new System.EventHandler(this.ToggleExpand);
            // 
            // SearchSeparator
            // 
            this.SearchSeparator.Name = "tbs3";
            this.SearchSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // pinItem
            // 
            this.pinItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pinItem.Image = global::App.FileTree.IconResources.cU();
            this.pinItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pinItem.Name = "MR";
            this.pinItem.Size = new System.Drawing.Size(23, 22);
            this.pinItem.Text = "Remove";
            this.pinItem.Visible = false;
            // 
            // ShowFilesItem
            // 
            this.ShowFilesItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowFilesItem.Image = global::App.FileTree.IconResources.DM();
            this.ShowFilesItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShowFilesItem.Name = "All";
            this.ShowFilesItem.Size = new System.Drawing.Size(23, 22);
            this.ShowFilesItem.Text = "Label";
            this.ShowFilesItem.ToolTipText = "Label";
            this.ShowFilesItem.Click += new System.EventHandler(this.OnNavigateBack);
            // 
            // ShowHiddenItem
            // 
            this.ShowHiddenItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowHiddenItem.Image = global::App.FileTree.IconResources.aR();
            this.ShowHiddenItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ShowHiddenItem.Name = "cp";
            this.ShowHiddenItem.Size = new System.Drawing.Size(23, 22);
            this.ShowHiddenItem.Text = "Country";
            this.ShowHiddenItem.ToolTipText = "Country";
            this.ShowHiddenItem.Click += new System.EventHandler(this.OnNavigateForward);
            // 
            // ExpandAllItem
            // 
            this.ExpandAllItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExpandAllItem.Image = global::App.FileTree.IconResources.aq();
            this.ExpandAllItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.ExpandAllItem.Name = "DD";
            this.ExpandAllItem.Size = new System.Drawing.Size(23, 22);
            this.ExpandAllItem.Text = "Release Date";
            this.ExpandAllItem.ToolTipText = "Release Date";
            this.ExpandAllItem.Click += new System.EventHandler(this.OnNavigateUp);
            // 
            // CollapseAllItem
            // 
            this.CollapseAllItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CollapseAllItem.Image = global::App.FileTree.IconResources.ap();
            this.CollapseAllItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.CollapseAllItem.Name = "gni";
            this.CollapseAllItem.Size = new System.Drawing.Size(23, 22);
            this.CollapseAllItem.Text = "Genre";
            this.CollapseAllItem.ToolTipText = "Genre";
            this.CollapseAllItem.Click += new System.EventHandler(this.OnRefreshCommand);
            // 
            // RefreshItem
            // 
            this.RefreshItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefreshItem.Image = global::App.FileTree.IconResources.aQ();
            this.RefreshItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.RefreshItem.Name = "CD";
            this.RefreshItem.Size = new System.Drawing.Size(23, 22);
            this.RefreshItem.Text = "Checked";
            this.RefreshItem.ToolTipText = "Checked";
            this.RefreshItem.Click += new System.EventHandler(this.OnHomeCommand);
            // 
            // mainSeparator
            // 
            this.mainSeparator.Name = "tbs4";
            this.mainSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // FocusMenuItem
            // 
            this.FocusMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FocusMenuItem.Image = global::App.FileTree.IconResources.z();
            this.FocusMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.FocusMenuItem.Name = "PM";
            this.FocusMenuItem.Size = new System.Drawing.Size(23, 22);
            this.FocusMenuItem.Text = "Play";
            this.FocusMenuItem.ToolTipText = "Play";
            this.FocusMenuItem.Click += new System.EventHandler(this.SelectNextItem);
            // 
            // CopyItem
            // 
            this.CopyItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CopyItem.Image = global::App.FileTree.IconResources.x();
            this.CopyItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.CopyItem.Name = "stop";
            this.CopyItem.Size = new System.Drawing.Size(23, 20);
            this.CopyItem.Text = "Stop";
            this.CopyItem.ToolTipText = "Stop";
            this.CopyItem.Click += new System.EventHandler(this.SelectNextItem);
            // 
            // ShowLinesItem
            // 
            this.ShowLinesItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ShowLinesItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ShowLinesItem.Image = global::App.FileTree.IconResources.bR();
            this.ShowLinesItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ShowLinesItem.Name = "iter";
            this.ShowLinesItem.Size = new System.Drawing.Size(23, 20);
            this.ShowLinesItem.Text = "Info";
            this.ShowLinesItem.Click += new System.EventHandler(this.OnRootChanged);
            // 
            // detailsMenu
            // 
            this.detailsMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.detailsMenu.AutoToolTip = false;
            this.detailsMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.detailsMenu.DropDown = this.ContextMenuTree;
            this.detailsMenu.Image = global::App.FileTree.IconResources.Di();
            this.detailsMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            this.detailsMenu.Name = "Tmb";
            this.detailsMenu.ShowDropDownArrow = false;
            this.detailsMenu.Size = new System.Drawing.Size(20, 20);
            this.detailsMenu.Text = "Thumbnail";
            this.detailsMenu.ToolTipText = "Thumbnail";
            // 
            // ContextMenuTree
            // 
            this.ContextMenuTree.Name = "ten";
            this.ContextMenuTree.OwnerItem = this.detailsMenu;
            this.ContextMenuTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ContextMenuTree.Size = new System.Drawing.Size(61, 4);
            this.ContextMenuTree.Opening += new System.ComponentModel.CancelEventHandler(this.BuildHeaderMenu);
            // 
            // GridMenuItem
            // 
            this.GridMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.GridMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GridMenuItem.Image = global::App.FileTree.IconResources.bp();
            this.GridMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.GridMenuItem.Name = "BT";
            this.GridMenuItem.Size = new System.Drawing.Size(23, 20);
            this.GridMenuItem.Text = "Find";
            this.GridMenuItem.ToolTipText = "Find";
            this.GridMenuItem.Click += new System.EventHandler(this.OnGridModeChanged);
            // 
            // sortButton
            // 
            this.sortButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.sortButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sortButton.DropDown = this.contextMenuSearch;
            this.sortButton.Image = global::App.FileTree.IconResources.bg();
            this.sortButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.sortButton.Name = "hotg";
            this.sortButton.Size = new System.Drawing.Size(32, 20);
            this.sortButton.Text = "&View";
            this.sortButton.ToolTipText = "Select list";
            this.sortButton.ButtonClick += new System.EventHandler(this.OnNextFontSizeClick);
            // 
            // contextMenuSearch
            // 
            this.contextMenuSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSearchFind,
            this.menuSearchNext,
            this.menuSearchPrev,
            this.menuSearchClear,
            this.menuSearchCase,
            this.menuSearchRegex});
            this.contextMenuSearch.Name = "hot";
            this.contextMenuSearch.OwnerItem = this.sortButton;
            this.contextMenuSearch.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuSearch.Size = new System.Drawing.Size(96, 136);
            this.contextMenuSearch.Opening += new System.ComponentModel.CancelEventHandler(this.OnFontSizeMenuOpening);
            // 
            // menuSearchFind
            // 
            this.menuSearchFind.Name = "ohk";
            this.menuSearchFind.Size = new System.Drawing.Size(95, 22);
            this.menuSearchFind.Tag = "artist";
            this.menuSearchFind.Text = "Artist";
            this.menuSearchFind.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // menuSearchNext
            // 
            this.menuSearchNext.Name = "oaa";
            this.menuSearchNext.Size = new System.Drawing.Size(95, 22);
            this.menuSearchNext.Tag = "alartist";
            this.menuSearchNext.Text = "Album Artist";
            this.menuSearchNext.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // menuSearchPrev
            // 
            this.menuSearchPrev.Name = "odr";
            this.menuSearchPrev.Size = new System.Drawing.Size(95, 22);
            this.menuSearchPrev.Tag = "directory";
            this.menuSearchPrev.Text = "Directory";
            this.menuSearchPrev.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // menuSearchClear
            // 
            this.menuSearchClear.Name = "ohf";
            this.menuSearchClear.Size = new System.Drawing.Size(95, 22);
            this.menuSearchClear.Tag = "ALBUMKEY";
            this.menuSearchClear.Text = "Artist";
            this.menuSearchClear.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // menuSearchCase
            // 
            this.menuSearchCase.Name = "ogen";
            this.menuSearchCase.Size = new System.Drawing.Size(95, 22);
            this.menuSearchCase.Tag = "ge";
            this.menuSearchCase.Text = "Genre";
            this.menuSearchCase.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // menuSearchRegex
            // 
            this.menuSearchRegex.Name = "oori";
            this.menuSearchRegex.Size = new System.Drawing.Size(95, 22);
            this.menuSearchRegex.Tag = "al";
            this.menuSearchRegex.Text = "Album";
            this.menuSearchRegex.Click += new System.EventHandler(this.OnFontSizeClick);
            // 
            // ContextMenuDrop
            // 
            this.ContextMenuDrop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DropCopyItem,
            this.DropMoveItem,
            this.ExportItem,
            this.PrintItem,
            this.dropSeparator,
            this.DropLinkItem,
            this.DropCancelItem,
            this.ImportItem,
            this.ShareItem,
            this.headerSeparator,
            this.Format,
            this.ExportButton,
            this.ViewFilterItem,
            this.ViewSortItem,
            this.spacerSeparator,
            this.homeButton,
            this.ViewHiddenItem,
            this.MoveButton,
            this.trailingSeparator,
            this.BackButton,
            this.ForwardButton,
            this.PropertiesButton,
            this.ShareButton,
            this.ItemMenu,
            this.refreshButton});
            this.ContextMenuDrop.Name = "ct";
            this.ContextMenuDrop.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ContextMenuDrop.Size = new System.Drawing.Size(314, 490);
            this.ContextMenuDrop.Opening += new System.ComponentModel.CancelEventHandler(this.OnItemMenuOpening);
            // 
            // DropCopyItem
            // 
            this.DropCopyItem.Image = global::App.FileTree.IconResources.DV();
            this.DropCopyItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.DropCopyItem.Name = "cm";
            this.DropCopyItem.Size = new System.Drawing.Size(313, 22);
            this.DropCopyItem.Tag = "fd";
            this.DropCopyItem.Text = "Cut";
            this.DropCopyItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // DropMoveItem
            // 
            this.DropMoveItem.Name = "cp";
            this.DropMoveItem.Size = new System.Drawing.Size(313, 22);
            this.DropMoveItem.Tag = "fc";
            this.DropMoveItem.Text = "Copy";
            this.DropMoveItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ExportItem
            // 
            this.ExportItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ExportItem.Name = "ps";
            this.ExportItem.Size = new System.Drawing.Size(313, 22);
            this.ExportItem.Tag = "pf";
            this.ExportItem.Text = "Paste";
            this.ExportItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // PrintItem
            // 
            this.PrintItem.Name = "pc";
            this.PrintItem.Size = new System.Drawing.Size(313, 22);
            this.PrintItem.Tag = "pc";
            this.PrintItem.Text = "Paste Cells";
            this.PrintItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // dropSeparator
            // 
            this.dropSeparator.Name = "cbs1";
            this.dropSeparator.Size = new System.Drawing.Size(310, 6);
            // 
            // DropLinkItem
            // 
            this.DropLinkItem.Image = global::App.FileTree.IconResources.DX();
            this.DropLinkItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.DropLinkItem.Name = "fd";
            this.DropLinkItem.Size = new System.Drawing.Size(313, 22);
            this.DropLinkItem.Tag = "av";
            this.DropLinkItem.Text = "Open Folder";
            this.DropLinkItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // DropCancelItem
            // 
            this.DropCancelItem.Name = "au";
            this.DropCancelItem.Size = new System.Drawing.Size(313, 22);
            this.DropCancelItem.Tag = "po";
            this.DropCancelItem.Text = "Show in Folder";
            this.DropCancelItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ImportItem
            // 
            this.ImportItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ImportItem.Name = "wu";
            this.ImportItem.Size = new System.Drawing.Size(313, 22);
            this.ImportItem.Tag = "pq";
            this.ImportItem.Text = "Show in Windows";
            this.ImportItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ShareItem
            // 
            this.ShareItem.Name = "iwt";
            this.ShareItem.Size = new System.Drawing.Size(313, 22);
            this.ShareItem.Tag = "external";
            this.ShareItem.Text = "Show in Windows Explorer";
            this.ShareItem.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // headerSeparator
            // 
            this.headerSeparator.Name = "cbs2";
            this.headerSeparator.Size = new System.Drawing.Size(310, 6);
            // 
            // Format
            // 
            this.Format.ImageTransparentColor = System.Drawing.Color.Silver;
            this.Format.Name = "pn";
            this.Format.Size = new System.Drawing.Size(313, 22);
            this.Format.Tag = "wx";
            this.Format.Text = "Play";
            this.Format.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ExportButton
            // 
            this.ExportButton.Image = global::App.FileTree.IconResources.@as();
            this.ExportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportButton.Name = "tpl";
            this.ExportButton.Size = new System.Drawing.Size(313, 22);
            this.ExportButton.Tag = "bd";
            this.ExportButton.Text = "Add to Playback";
            this.ExportButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ViewFilterItem
            // 
            this.ViewFilterItem.Image = global::App.FileTree.IconResources.CB();
            this.ViewFilterItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ViewFilterItem.Name = "qi";
            this.ViewFilterItem.Size = new System.Drawing.Size(313, 22);
            this.ViewFilterItem.Tag = "gb";
            this.ViewFilterItem.Text = "Play with";
            this.ViewFilterItem.Click += new System.EventHandler(this.OnPasteIntoClick);
            // 
            // ViewSortItem
            // 
            this.ViewSortItem.Image = global::App.FileTree.IconResources.CC();
            this.ViewSortItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ViewSortItem.Name = "q";
            this.ViewSortItem.Size = new System.Drawing.Size(313, 22);
            this.ViewSortItem.Tag = "bi";
            this.ViewSortItem.Text = "Playback Control";
            this.ViewSortItem.Click += new System.EventHandler(this.OnUnlinkClick);
            // 
            // spacerSeparator
            // 
            this.spacerSeparator.Name = "cbs3";
            this.spacerSeparator.Size = new System.Drawing.Size(310, 6);
            // 
            // homeButton
            // 
            this.homeButton.Image = global::App.FileTree.IconResources.cP();
            this.homeButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.homeButton.Name = "ccb";
            this.homeButton.Size = new System.Drawing.Size(313, 22);
            this.homeButton.Tag = "name";
            this.homeButton.Text = "Copy Title";
            this.homeButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ViewHiddenItem
            // 
            this.ViewHiddenItem.DropDown = this.contextMenuExtra;
            this.ViewHiddenItem.Image = global::App.FileTree.IconResources.Cg();
            this.ViewHiddenItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ViewHiddenItem.Name = "cc";
            this.ViewHiddenItem.Size = new System.Drawing.Size(313, 22);
            this.ViewHiddenItem.Tag = "copy";
            this.ViewHiddenItem.Text = "Copy";
            // 
            // contextMenuExtra
            // 
            this.contextMenuExtra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenButton,
            this.pasteButton});
            this.contextMenuExtra.Name = "copyTo";
            this.contextMenuExtra.OwnerItem = this.ViewHiddenItem;
            this.contextMenuExtra.Size = new System.Drawing.Size(128, 48);
            // 
            // OpenButton
            // 
            this.OpenButton.Image = global::App.FileTree.IconResources.Cg();
            this.OpenButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.OpenButton.Name = "cct";
            this.OpenButton.Size = new System.Drawing.Size(127, 22);
            this.OpenButton.Tag = "copy panel";
            this.OpenButton.Text = "Copy Panel";
            this.OpenButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // pasteButton
            // 
            this.pasteButton.Name = "cct2";
            this.pasteButton.Size = new System.Drawing.Size(127, 22);
            this.pasteButton.Tag = "copy all panel";
            this.pasteButton.Text = "Copy All Panel";
            this.pasteButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // MoveButton
            // 
            this.MoveButton.Image = global::App.FileTree.IconResources.Cg();
            this.MoveButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.MoveButton.Name = "cc2";
            this.MoveButton.Size = new System.Drawing.Size(313, 22);
            this.MoveButton.Tag = "copy";
            this.MoveButton.Text = "Copy";
            this.MoveButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // trailingSeparator
            // 
            this.trailingSeparator.Name = "cbs4";
            this.trailingSeparator.Size = new System.Drawing.Size(310, 6);
            // 
            // BackButton
            // 
            this.BackButton.Image = global::App.FileTree.IconResources.N();
            this.BackButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.BackButton.Name = "dp";
            this.BackButton.Size = new System.Drawing.Size(313, 22);
            this.BackButton.Tag = "del panel";
            this.BackButton.Text = "Delete Panel";
            this.BackButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ForwardButton
            // 
            this.ForwardButton.Image = global::App.FileTree.IconResources.q();
            this.ForwardButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ForwardButton.Name = "db";
            this.ForwardButton.Size = new System.Drawing.Size(313, 22);
            this.ForwardButton.Tag = "del";
            this.ForwardButton.Text = "Delete";
            this.ForwardButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // PropertiesButton
            // 
            this.PropertiesButton.Image = global::App.FileTree.IconResources.o();
            this.PropertiesButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.PropertiesButton.Name = "sb";
            this.PropertiesButton.Size = new System.Drawing.Size(313, 22);
            this.PropertiesButton.Tag = "del panel";
            this.PropertiesButton.Text = "Send to Recycle Bin";
            this.PropertiesButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ShareButton
            // 
            this.ShareButton.Image = global::App.FileTree.IconResources.r();
            this.ShareButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ShareButton.Name = "R";
            this.ShareButton.Size = new System.Drawing.Size(313, 22);
            this.ShareButton.Tag = "rn";
            this.ShareButton.Text = "Rename";
            this.ShareButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ItemMenu
            // 
            this.ItemMenu.Image = global::App.FileTree.IconResources.Dp();
            this.ItemMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            this.ItemMenu.Name = "db2";
            this.ItemMenu.Size = new System.Drawing.Size(313, 22);
            this.ItemMenu.Tag = "prop panel";
            this.ItemMenu.Text = "Edit";
            this.ItemMenu.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // refreshButton
            // 
            this.refreshButton.Name = "pr";
            this.refreshButton.Size = new System.Drawing.Size(313, 22);
            this.refreshButton.Tag = "properties";
            this.refreshButton.Text = "Properties Panel";
            this.refreshButton.Click += new System.EventHandler(this.ApplyFileAction);
            // 
            // ItemList
            // 
            this.ItemList.AllowDrop = true;
            this.ItemList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameColumn,
            this.PrimaryColumn,
            this.NinthColumn,
            this.ModifiedColumn,
            this.DateColumn,
            this.EighthColumn,
            this.ThirdColumn,
            this.CountColumn,
            this.FourthColumn,
            this.AuthorColumn,
            this.AnchorColumn});
            this.ItemList.GridLines = true;
            this.ItemList.HideSelection = false;
            this.ItemList.LabelWrap = false;
            this.ItemList.Location = new System.Drawing.Point(0, 25);
            this.ItemList.Margin = new System.Windows.Forms.Padding(0);
            this.ItemList.Name = "ol";
            this.ItemList.OwnerDraw = true;
            this.ItemList.Size = new System.Drawing.Size(754, 226);
            this.ItemList.TabIndex = 1;
            this.ItemList.UseCompatibleStateImageBehavior = false;
            this.ItemList.View = System.Windows.Forms.View.Details;
            this.ItemList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.EndLabelEdit);
            this.ItemList.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.BeginLabelEdit);
            this.ItemList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleColumnClick);
            this.ItemList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnColumnWidthChanged);
            this.ItemList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OnColumnWidthChanging);
            this.ItemList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.DrawColumnHeader);
            this.ItemList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.DrawItem);
            this.ItemList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.DrawSubItem);
            this.ItemList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.BeginItemDrag);
            this.ItemList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.HandleSelectionChanged);
            this.ItemList.ClientSizeChanged += new System.EventHandler(this.OnViewModeChanged);
            this.ItemList.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDragDrop);
            this.ItemList.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragOver2);
            this.ItemList.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
            this.ItemList.DragLeave += new System.EventHandler(this.HandleDragLeave);
            this.ItemList.DoubleClick += new System.EventHandler(this.HandleClickDelay);
            this.ItemList.Enter += new System.EventHandler(this.OnFormActivated);
            this.ItemList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownDelete);
            this.ItemList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPressIgnored);
            this.ItemList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownNavigate);
            this.ItemList.Leave += new System.EventHandler(this.OnViewRefreshed);
            this.ItemList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleMouseHold);
            this.ItemList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleMouseDown);
            this.ItemList.MouseLeave += new System.EventHandler(this.HandleHideTooltip);
            this.ItemList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
            this.ItemList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HandleMouseUp);
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Title";
            this.NameColumn.Width = 128;
            // 
            // PrimaryColumn
            // 
            this.PrimaryColumn.Text = "Artist";
            this.PrimaryColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PrimaryColumn.Width = 66;
            // 
            // NinthColumn
            // 
            this.NinthColumn.Text = "Half Album";
            this.NinthColumn.Width = 66;
            // 
            // ModifiedColumn
            // 
            this.ModifiedColumn.Text = "Release Date";
            this.ModifiedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ModifiedColumn.Width = 66;
            // 
            // DateColumn
            // 
            this.DateColumn.Text = "Genre";
            this.DateColumn.Width = 66;
            // 
            // EighthColumn
            // 
            this.EighthColumn.Text = "Album Artist";
            this.EighthColumn.Width = 66;
            // 
            // ThirdColumn
            // 
            this.ThirdColumn.Text = "Album";
            this.ThirdColumn.Width = 66;
            // 
            // CountColumn
            // 
            this.CountColumn.Text = "Comment";
            this.CountColumn.Width = 77;
            // 
            // FourthColumn
            // 
            this.FourthColumn.Text = "Duration";
            this.FourthColumn.Width = 66;
            // 
            // AuthorColumn
            // 
            this.AuthorColumn.Text = "Location";
            this.AuthorColumn.Width = 66;
            // 
            // AnchorColumn
            // 
            this.AnchorColumn.Tag = "dir";
            this.AnchorColumn.Text = "Dir";
            this.AnchorColumn.Width = 0;
            // 
            // HelpTip
            // 
            this.HelpTip.AutoPopDelay = 5000;
            this.HelpTip.InitialDelay = 0;
            this.HelpTip.ReshowDelay = 10;
            // 
            // DelayTimer
            // 
            this.DelayTimer.Tick += new System.EventHandler(this.OnSelectionTimerTick);
            // 
            // hoverTimer
            // 
            this.hoverTimer.Tick += new System.EventHandler(this.OnHoverTimerTick);
            // 
            // ContextMenuSelection
            // 
            this.ContextMenuSelection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SelectAllItem,
            this.InvertSelectionItem,
            this.deselectItem});
            this.ContextMenuSelection.Name = "HS";
            this.ContextMenuSelection.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.ContextMenuSelection.Size = new System.Drawing.Size(201, 70);
            this.ContextMenuSelection.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.HandleMenuClosed);
            this.ContextMenuSelection.Opened += new System.EventHandler(this.MarkMenuClosed);
            // 
            // SelectAllItem
            // 
            this.SelectAllItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectAllItem.Name = "shh";
            this.SelectAllItem.Size = new System.Drawing.Size(200, 22);
            this.SelectAllItem.Text = "Album Panel";
            this.SelectAllItem.Click += new System.EventHandler(this.ClearCurrentNode);
            // 
            // InvertSelectionItem
            // 
            this.InvertSelectionItem.Name = "HSt";
            this.InvertSelectionItem.Size = new System.Drawing.Size(200, 22);
            this.InvertSelectionItem.Text = "Theme Preview";
            this.InvertSelectionItem.Click += new System.EventHandler(this.OnToggleTreeClick);
            // 
            // deselectItem
            // 
            this.deselectItem.Image = global::App.FileTree.IconResources.Cm();
            this.deselectItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.deselectItem.Name = "rfct";
            this.deselectItem.Size = new System.Drawing.Size(200, 22);
            this.deselectItem.Text = "Refresh Playback";
            // 
            // StatusPanel
            // 
            this.StatusPanel.BackColor = System.Drawing.Color.Transparent;
            this.StatusPanel.SetDoubleBuffered(false);
            this.StatusPanel.Location = new System.Drawing.Point(703, 25);
            this.StatusPanel.Name = "BaA";
            this.StatusPanel.Size = new System.Drawing.Size(22, 218);
            this.StatusPanel.TabIndex = 7;
            this.StatusPanel.TabStop = false;
            this.StatusPanel.Visible = false;
            // 
            // ProgressView
            // 
            this.ProgressView.BackColor = System.Drawing.Color.Transparent;
            this.ProgressView.Location = new System.Drawing.Point(731, 25);
            this.ProgressView.Name = "Baa";
            this.ProgressView.Size = new System.Drawing.Size(23, 218);
            this.ProgressView.TabIndex = 8;
            this.ProgressView.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.ProgressView.Visible = false;
            // 
            // ExplorerView
            // 
            this.AllowClose = false;
            this.AllowDocking = false;
            this.AllowDrag = false;
            this.NeverDock = false;
            // 
            // AutoScaleMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // 
            // ClientSize
            // 
            this.ClientSize = new System.Drawing.Size(754, 249);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.ItemList);
            this.Controls.Add(this.ProgressView);
            this.Controls.Add(this.StatusPanel);
            this.WindowType = global::App.Dialogs.DisplayMode.Docked;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpen = true;
            this.Name = "dl";
            this.TabText = "fenbeTix";
            this.Text = "fenbeTix";
            this.Activated += new System.EventHandler(this.OnEnterFocus);
            this.Deactivate += new System.EventHandler(this.OnFocusIdle);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HandleFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HandleFormClosed);
            this.Load += new System.EventHandler(this.OnRefreshRequested);
            this.Enter += new System.EventHandler(this.OnEnterFocus);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.contextMenuMain.ResumeLayout(false);
            this.contextMenuList.ResumeLayout(false);
            this.ContextMenuBackground.ResumeLayout(false);
            this.contextMenuFolder.ResumeLayout(false);
            this.contextMenuSearch.ResumeLayout(false);
            this.ContextMenuDrop.ResumeLayout(false);
            this.contextMenuExtra.ResumeLayout(false);
            this.ContextMenuSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolStrip MainToolStrip;
        private App.FileTree.AddressBox ViewDropDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuMain;
        private App.FileTree.MenuItem NameMenuItem;
        private App.FileTree.MenuItem PrimaryMenuItem;
        private App.FileTree.MenuItem NinthMenuItem;
        private App.FileTree.MenuItem SixthMenuItem;
        private App.FileTree.MenuItem SecondaryMenuItem;
        private App.FileTree.MenuItem EighthMenuItem;
        private App.FileTree.MenuItem ThirdMenuItem;
        private App.FileTree.MenuItem SeventhMenuItem;
        private App.FileTree.MenuItem FourthMenuItem;
        private App.FileTree.MenuItem FifthMenuItem;
        private App.FileTree.ToggleItem viewListItem;
        private App.FileTree.ToggleItem smallIconsItem;
        private App.FileTree.DropDownButton viewLargeButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuList;
        private App.FileTree.MenuItem menuItemVerify;
        private App.FileTree.MenuItem menuListCut;
        private App.FileTree.MenuItem menuListCopy;
        private App.FileTree.MenuItem menuListPaste;
        private App.FileTree.MenuItem menuListDelete;
        private App.FileTree.MenuItem menuItemBackup;
        private App.FileTree.MenuItem menuItemRestore;
        private System.Windows.Forms.ToolStripSeparator GroupSeparator;
        private App.FileTree.ToggleItem FilterCheckItem;
        private App.FileTree.ToggleItem GroupCheckItem;
        private App.FileTree.ToggleItem HideCheckItem;
        private System.Windows.Forms.ToolStripSeparator filterSeparator;
        private System.Windows.Forms.ContextMenuStrip ContextMenuBackground;
        private App.FileTree.MenuItem NewFolderItem;
        private App.FileTree.MenuItem NewFileItem;
        private App.FileTree.MenuItem NewLinkItem;
        private App.FileTree.MenuItem renameItem;
        private App.FileTree.MenuItem ZoomInItem;
        private App.FileTree.MenuItem ZoomOutItem;
        private App.FileTree.DropDownButton DropDownButton;
        private App.FileTree.ToggleItem viewCheckItem;
        private App.FileTree.DropDownButton ViewButton;
        private App.FileTree.ToggleItem ShowFoldersItem;
        private App.FileTree.ToggleItem ToolbarToggle;
        private App.FileTree.DropDownButton LayoutButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuFolder;
        private App.FileTree.MenuItem menuFolderOpen;
        private App.FileTree.MenuItem ExpandMenuItem;
        private System.Windows.Forms.ToolStripSeparator SearchSeparator;
        private App.FileTree.ToggleItem pinItem;
        private App.FileTree.ToggleItem ShowFilesItem;
        private App.FileTree.ToggleItem ShowHiddenItem;
        private App.FileTree.ToggleItem ExpandAllItem;
        private App.FileTree.ToggleItem CollapseAllItem;
        private App.FileTree.ToggleItem RefreshItem;
        private System.Windows.Forms.ToolStripSeparator mainSeparator;
        private App.FileTree.ToggleItem FocusMenuItem;
        private App.FileTree.ToggleItem CopyItem;
        private App.FileTree.ToggleItem ShowLinesItem;
        private App.FileTree.AddressBox detailsMenu;
        private System.Windows.Forms.ContextMenuStrip ContextMenuTree;
        private App.FileTree.ToggleItem GridMenuItem;
        private App.FileTree.DropDownButton sortButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuSearch;
        private App.FileTree.MenuItem menuSearchFind;
        private App.FileTree.MenuItem menuSearchNext;
        private App.FileTree.MenuItem menuSearchPrev;
        private App.FileTree.MenuItem menuSearchClear;
        private App.FileTree.MenuItem menuSearchCase;
        private App.FileTree.MenuItem menuSearchRegex;
        private System.Windows.Forms.ContextMenuStrip ContextMenuDrop;
        private App.FileTree.MenuItem DropCopyItem;
        private App.FileTree.MenuItem DropMoveItem;
        private App.FileTree.MenuItem ExportItem;
        private App.FileTree.MenuItem PrintItem;
        private System.Windows.Forms.ToolStripSeparator dropSeparator;
        private App.FileTree.MenuItem DropLinkItem;
        private App.FileTree.MenuItem DropCancelItem;
        private App.FileTree.MenuItem ImportItem;
        private App.FileTree.MenuItem ShareItem;
        private System.Windows.Forms.ToolStripSeparator headerSeparator;
        private App.FileTree.MenuItem ExportButton;
        private App.FileTree.MenuItem ViewFilterItem;
        private App.FileTree.MenuItem ViewSortItem;
        private System.Windows.Forms.ToolStripSeparator spacerSeparator;
        private App.FileTree.MenuItem ViewHiddenItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuExtra;
        private App.FileTree.MenuItem OpenButton;
        private App.FileTree.MenuItem pasteButton;
        private App.FileTree.MenuItem MoveButton;
        private System.Windows.Forms.ToolStripSeparator trailingSeparator;
        private App.FileTree.MenuItem BackButton;
        private App.FileTree.MenuItem ForwardButton;
        private App.FileTree.MenuItem PropertiesButton;
        private App.FileTree.MenuItem ShareButton;
        private App.FileTree.MenuItem ItemMenu;
        private App.FileTree.MenuItem refreshButton;
        private System.Windows.Forms.ColumnHeader NameColumn;
        public System.Windows.Forms.ColumnHeader PrimaryColumn;
        public System.Windows.Forms.ColumnHeader NinthColumn;
        public System.Windows.Forms.ColumnHeader ModifiedColumn;
        public System.Windows.Forms.ColumnHeader DateColumn;
        public System.Windows.Forms.ColumnHeader EighthColumn;
        public System.Windows.Forms.ColumnHeader ThirdColumn;
        public System.Windows.Forms.ColumnHeader CountColumn;
        public System.Windows.Forms.ColumnHeader FourthColumn;
        public System.Windows.Forms.ColumnHeader AuthorColumn;
        private System.Windows.Forms.ColumnHeader AnchorColumn;
        public System.Windows.Forms.ToolTip HelpTip;
        public System.Windows.Forms.Timer DelayTimer;
        private System.Windows.Forms.Timer hoverTimer;
        private System.Windows.Forms.ContextMenuStrip ContextMenuSelection;
        private App.FileTree.MenuItem SelectAllItem;
        private App.FileTree.MenuItem InvertSelectionItem;
        private App.FileTree.MenuItem deselectItem;
        private App.FileTree.ProgressSlider StatusPanel;
        private App.FileTree.LabelControl ProgressView;
    }
}
