using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using AppWindows;
using Explorer;
using Resources;

namespace fenbeTix
{
    public partial class fenbeTix : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the window, its controls and the docked windows, and registers the window as
        /// the one the rest of the program reads as fenbeTix.UiStyle.
        /// </summary>
        public fenbeTix()
        {
            UiStyle = this;
            UiThreadId = (int)ShellUtils.NativeMethods.GetCurrentThreadId();
            ExtensionRegistry = new MainForm();
            InitializeComponent();
            IconLookup = new IconCache(this.components, NativeMethods.FileInfoFlags.SmallIcon);
            LargeIconLookup = new IconCache(this.components, NativeMethods.FileInfoFlags.LargeIcon);
            PreviewTip = new PreviewPopup();
            TextTip = new PreviewPopup();
            FileCheckWindow = new FileCheckDialog(this.Font);
            // The class dialog, shown modally with its apply and close buttons.
            NodeOptionsWindow = new NodeOptionsDialog() { WindowType = DisplayMode.Standalone };
            SusiePlugins = new SUSIE_CONTOL.SusieMain(Application.StartupPath);
            headerControl = mainToolStrip;
            footerControl = statusStrip;
            RedrawLock = new RedrawSwitch();
            documentHost = new HostForm();
            ItemCatalog = new NodeHelper();
            treePages.Add(ItemCatalog);
            TreeController = new ExplorerView();
            // The views of a window closed before this one (one process, one window after
            // another) are gone with it.
            dockWindows.Clear();
            dockWindows.Add(TreeController);
            ViewDefaults = new BrowserForm(StringTable.CachedString771());
            ListViewWriter = new BrowserForm(StringTable.CachedString771());
            ViewerLauncher = new BrowserForm(StringTable.CachedString771());
            for (int index = 0; index < TreeRoot.Length; index++)
            {
                TreeRoot[index] = new NodeListForm(StringTable.CachedString774(), index);
                TreeRoot[index].StateKeyAlt = StringTable.aTs() + index;
            }
            SearchWindow = new SearchForm();
            NodeOptionsPanel = new NodeOptionsDialog();
            // The saved layout finds each docked window by its pair of state keys: every window
            // but the catalogs (which share one pair) gets its own.
            documentHost.StateKeyAlt = StringTable.aTs() + 1;
            TreeController.StateKeyAlt = StringTable.aTs() + 2;
            ViewDefaults.StateKeyAlt = StringTable.aTs() + 3;
            ListViewWriter.StateKeyAlt = StringTable.aTs() + 4;
            ViewerLauncher.StateKeyAlt = StringTable.aTs() + 5;
            NodeOptionsPanel.StateKeyAlt = StringTable.aTs() + 6;
            SearchWindow.StateKeyAlt = StringTable.aTs() + 7;
        }

        /// <summary>
        /// Releases the components of the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menus, the toolbar, the status strip, the context menus, the timers and
        /// the dialogs, and wires each to the handler that does its job.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenu1 = new App.FileTree.ContextMenu();
            this.contextMenu2 = new App.FileTree.ContextMenu();
            this.DropMenu = new App.FileTree.ContextMenu();
            this.contextMenu3 = new App.FileTree.ContextMenu();
            this.contextMenu4 = new App.FileTree.ContextMenu();
            this.contextMenu5 = new App.FileTree.ContextMenu();
            this.contextMenu6 = new App.FileTree.ContextMenu();
            this.contextMenu7 = new App.FileTree.ContextMenu();
            this.contextMenu8 = new App.FileTree.ContextMenu();
            this.contextMenu9 = new App.FileTree.ContextMenu();
            this.contextMenu10 = new App.FileTree.ContextMenu();
            this.contextMenu11 = new App.FileTree.ContextMenu();
            this.contextMenu12 = new App.FileTree.ContextMenu();
            this.contextMenu13 = new App.FileTree.ContextMenu();
            this.contextMenu14 = new App.FileTree.ContextMenu();
            this.contextMenu15 = new App.FileTree.ContextMenu();
            this.contextMenu16 = new App.FileTree.ContextMenu();
            this.contextMenu17 = new App.FileTree.ContextMenu();
            this.contextMenu18 = new App.FileTree.ContextMenu();
            this.contextMenu19 = new App.FileTree.ContextMenu();
            this.contextMenu20 = new App.FileTree.ContextMenu();
            this.contextMenu21 = new App.FileTree.ContextMenu();
            this.contextMenu22 = new App.FileTree.ContextMenu();
            this.contextMenu23 = new App.FileTree.ContextMenu();
            this.contextMenu24 = new App.FileTree.ContextMenu();
            this.contextMenu25 = new App.FileTree.ContextMenu();
            this.contextMenu26 = new App.FileTree.ContextMenu();
            this.contextMenu27 = new App.FileTree.ContextMenu();
            this.contextMenu28 = new App.FileTree.ContextMenu();
            this.contextMenu29 = new App.FileTree.ContextMenu();
            this.contextMenu30 = new App.FileTree.ContextMenu();
            this.ratingMenu = new App.FileTree.ContextMenu();
            this.fineRatingMenu = new App.FileTree.ContextMenu();
            this.LabelMenu = new App.FileTree.ContextMenu();
            this.SourceMenu = new App.FileTree.ContextMenu();
            this.RecentMenu = new App.FileTree.ContextMenu();
            this.orderMenu = new App.FileTree.ContextMenu();
            this.cmbViewSubmenu = new App.FileTree.ContextMenu();
            this.cmbView = new App.FileTree.ContextMenu();
            this.contextMenuStrip1 = new ContextMenuStrip();
            this.contextMenuStrip2 = new ContextMenuStrip();
            this.contextMenuStrip3 = new ContextMenuStrip();
            this.contextMenuStrip4 = new ContextMenuStrip();
            this.contextMenuStrip5 = new ContextMenuStrip();
            this.contextMenuStrip6 = new ContextMenuStrip();
            this.contextMenuStrip7 = new ContextMenuStrip();
            this.contextMenuStrip8 = new ContextMenuStrip();
            this.contextMenuStrip9 = new ContextMenuStrip();
            this.contextMenuStrip10 = new ContextMenuStrip();
            this.contextMenuStrip11 = new ContextMenuStrip();
            this.contextMenuStrip12 = new ContextMenuStrip();
            this.contextMenuStrip13 = new ContextMenuStrip();
            this.customMenu1 = new ContextMenuStrip();
            this.customMenu2 = new ContextMenuStrip();
            this.mainMenu = new MenuStrip();
            this.fileMenu = new App.FileTree.MenuItem();
            this.newMenuItem = new App.FileTree.MenuItem();
            this.openMenuItem = new App.FileTree.MenuItem();
            this.saveMenuItem = new App.FileTree.MenuItem();
            this.saveAsMenuItem = new App.FileTree.MenuItem();
            this.closeCatalogMenuItem = new App.FileTree.MenuItem();
            this.fileSeparator1 = new ToolStripSeparator();
            this.saveBranchMenuItem = new App.FileTree.MenuItem();
            this.readCatalogMenuItem = new App.FileTree.MenuItem();
            this.exportMenuItem = new App.FileTree.MenuItem();
            this.fileSeparator2 = new ToolStripSeparator();
            this.recentItem0 = new App.FileTree.MenuItem();
            this.recentItem1 = new App.FileTree.MenuItem();
            this.recentItem2 = new App.FileTree.MenuItem();
            this.recentItem3 = new App.FileTree.MenuItem();
            this.recentItem4 = new App.FileTree.MenuItem();
            this.recentItem5 = new App.FileTree.MenuItem();
            this.recentItem6 = new App.FileTree.MenuItem();
            this.recentItem7 = new App.FileTree.MenuItem();
            this.recentItem8 = new App.FileTree.MenuItem();
            this.recentItem9 = new App.FileTree.MenuItem();
            this.recentItem10 = new App.FileTree.MenuItem();
            this.recentItem11 = new App.FileTree.MenuItem();
            this.recentItem12 = new App.FileTree.MenuItem();
            this.recentItem13 = new App.FileTree.MenuItem();
            this.recentItem14 = new App.FileTree.MenuItem();
            this.recentItem15 = new App.FileTree.MenuItem();
            this.recentSeparator = new ToolStripSeparator();
            this.exitMenuItem = new App.FileTree.MenuItem();
            this.editMenu = new App.FileTree.MenuItem();
            this.undoHistoryMenuItem = new App.FileTree.MenuItem();
            this.editSeparator1 = new ToolStripSeparator();
            this.cutMenuItem = new App.FileTree.MenuItem();
            this.copyPathMenuItem = new App.FileTree.MenuItem();
            this.dkg = new App.FileTree.MenuItem();
            this.dkh = new App.FileTree.MenuItem();
            this.dki = new App.FileTree.MenuItem();
            this.dkj = new App.FileTree.MenuItem();
            this.deleteMenuItem = new App.FileTree.MenuItem();
            this.removeMenuItem = new App.FileTree.MenuItem();
            this.showInListMenuItem = new App.FileTree.MenuItem();
            this.editSeparator2 = new ToolStripSeparator();
            this.newNodeMenuItem = new App.FileTree.MenuItem();
            this.addFilesMenuItem = new App.FileTree.MenuItem();
            this.addFolderMenuItem = new App.FileTree.MenuItem();
            this.rescanMenuItem = new App.FileTree.MenuItem();
            this.importFolderMenuItem = new App.FileTree.MenuItem();
            this.folderSettingsMenuItem = new App.FileTree.MenuItem();
            this.syncNamesMenuItem = new App.FileTree.MenuItem();
            this.editSeparator3 = new ToolStripSeparator();
            this.propertiesMenuItem = new App.FileTree.MenuItem();
            this.flagsMenuItem = new App.FileTree.MenuItem();
            this.colorMenuItem = new App.FileTree.MenuItem();
            this.resetFormatMenuItem = new App.FileTree.MenuItem();
            this.pictureMenuItem = new App.FileTree.MenuItem();
            this.relinkMenuItem = new App.FileTree.MenuItem();
            this.bulkEditMenuItem = new App.FileTree.MenuItem();
            this.regradeMenuItem = new App.FileTree.MenuItem();
            this.resetTitleMenuItem = new App.FileTree.MenuItem();
            this.hiddenMenuItem = new App.FileTree.MenuItem();
            this.ratingMenuItem = new App.FileTree.MenuItem();
            this.viewMenu = new App.FileTree.MenuItem();
            this.viewMode0Item = new App.FileTree.MenuItem();
            this.viewMode1Item = new App.FileTree.MenuItem();
            this.viewMode3Item = new App.FileTree.MenuItem();
            this.viewMode5Item = new App.FileTree.MenuItem();
            this.viewMode7Item = new App.FileTree.MenuItem();
            this.viewMode14Item = new App.FileTree.MenuItem();
            this.viewMode28Item = new App.FileTree.MenuItem();
            this.viewSeparator1 = new ToolStripSeparator();
            this.viewOptionItem1 = new App.FileTree.MenuItem();
            this.viewOptionItem2 = new App.FileTree.MenuItem();
            this.viewOptionItem3 = new App.FileTree.MenuItem();
            this.viewOptionItem4 = new App.FileTree.MenuItem();
            this.viewIconMenuItem = new App.FileTree.MenuItem();
            this.detailsMenuItem = new App.FileTree.MenuItem();
            this.viewOption0 = new App.FileTree.MenuItem();
            this.viewOption1 = new App.FileTree.MenuItem();
            this.viewOption2 = new App.FileTree.MenuItem();
            this.keepPositionMenuItem2 = new App.FileTree.MenuItem();
            this.viewSeparator2 = new ToolStripSeparator();
            this.sortMenu = new App.FileTree.MenuItem();
            this.sortAscendingMenuItem = new App.FileTree.MenuItem();
            this.sortDescendingMenuItem = new App.FileTree.MenuItem();
            this.sortNoneMenuItem = new App.FileTree.MenuItem();
            this.foldersFirstMenuItem = new App.FileTree.MenuItem();
            this.goMenu = new App.FileTree.MenuItem();
            this.backMenuItem = new App.FileTree.MenuItem();
            this.forwardMenuItem = new App.FileTree.MenuItem();
            this.upMenuItem = new App.FileTree.MenuItem();
            this.historyMenuItem = new App.FileTree.MenuItem();
            this.goSeparator1 = new ToolStripSeparator();
            this.cxb = new App.FileTree.MenuItem();
            this.cxc = new App.FileTree.MenuItem();
            this.cwy = new App.FileTree.MenuItem();
            this.cwl = new App.FileTree.MenuItem();
            this.dky = new App.FileTree.MenuItem();
            this.dkz = new App.FileTree.MenuItem();
            this.dla = new App.FileTree.MenuItem();
            this.dlb = new App.FileTree.MenuItem();
            this.nextMarkMenuItem = new App.FileTree.MenuItem();
            this.openLocationMenuItem = new App.FileTree.MenuItem();
            this.activateMenuItem = new App.FileTree.MenuItem();
            this.windowMenu = new App.FileTree.MenuItem();
            this.documentHostMenuItem = new App.FileTree.MenuItem();
            this.fileListMenuItem = new App.FileTree.MenuItem();
            this.viewer1MenuItem = new App.FileTree.MenuItem();
            this.viewer2MenuItem = new App.FileTree.MenuItem();
            this.viewer3MenuItem = new App.FileTree.MenuItem();
            this.nodeList0MenuItem = new App.FileTree.MenuItem();
            this.nodeList1MenuItem = new App.FileTree.MenuItem();
            this.nodeList2MenuItem = new App.FileTree.MenuItem();
            this.nodeList3MenuItem = new App.FileTree.MenuItem();
            this.nodeList4MenuItem = new App.FileTree.MenuItem();
            this.nodeList5MenuItem = new App.FileTree.MenuItem();
            this.nodeList6MenuItem = new App.FileTree.MenuItem();
            this.searchWindowMenuItem = new App.FileTree.MenuItem();
            this.nodeOptionsPanelMenuItem = new App.FileTree.MenuItem();
            this.toolsMenu = new App.FileTree.MenuItem();
            this.optionsMenuItem = new App.FileTree.MenuItem();
            this.catalogViewMenuItem = new App.FileTree.MenuItem();
            this.catalogClassesMenuItem = new App.FileTree.MenuItem();
            this.ratingSymbolsMenuItem = new App.FileTree.MenuItem();
            this.catalogPropertiesMenuItem = new App.FileTree.MenuItem();
            this.toolsSeparator1 = new ToolStripSeparator();
            this.option1Item = new App.FileTree.MenuItem();
            this.option2Item = new App.FileTree.MenuItem();
            this.option3Item = new App.FileTree.MenuItem();
            this.option4Item = new App.FileTree.MenuItem();
            this.option5Item = new App.FileTree.MenuItem();
            this.option6Item = new App.FileTree.MenuItem();
            this.option7Item = new App.FileTree.MenuItem();
            this.option8Item = new App.FileTree.MenuItem();
            this.option9Item = new App.FileTree.MenuItem();
            this.option10Item = new App.FileTree.MenuItem();
            this.option11Item = new App.FileTree.MenuItem();
            this.option12Item = new App.FileTree.MenuItem();
            this.option13Item = new App.FileTree.MenuItem();
            this.option14Item = new App.FileTree.MenuItem();
            this.option15Item = new App.FileTree.MenuItem();
            this.ddt = new App.FileTree.MenuItem();
            this.ddl = new App.FileTree.MenuItem();
            this.dfi = new App.FileTree.MenuItem();
            this.dfj = new App.FileTree.MenuItem();
            this.treeOption1Item = new App.FileTree.MenuItem();
            this.treeOption2Item = new App.FileTree.MenuItem();
            this.toolsSeparator2 = new ToolStripSeparator();
            this.jumpToFoldersMenuItem = new App.FileTree.MenuItem();
            this.keepPositionMenuItem = new App.FileTree.MenuItem();
            this.minimizeToTrayMenuItem = new App.FileTree.MenuItem();
            this.confirmOnCloseMenuItem = new App.FileTree.MenuItem();
            this.alternateLayoutMenuItem = new App.FileTree.MenuItem();
            this.showPanelMenuItem = new App.FileTree.MenuItem();
            this.previewScaleMenuItem = new App.FileTree.MenuItem();
            this.previewSizeMenuItem = new App.FileTree.MenuItem();
            this.useCurrentFolderMenuItem = new App.FileTree.MenuItem();
            this.useTempFolderMenuItem = new App.FileTree.MenuItem();
            this.helpMenu = new App.FileTree.MenuItem();
            this.helpMenuItem = new App.FileTree.MenuItem();
            this.updateMenuItem = new App.FileTree.MenuItem();
            this.alternateSourceMenuItem = new App.FileTree.MenuItem();
            this.registerMenuItem = new App.FileTree.MenuItem();
            this.aboutMenuItem = new App.FileTree.MenuItem();
            this.openItemMenuItem = new App.FileTree.MenuItem();
            this.openLocationMenuItem2 = new App.FileTree.MenuItem();
            this.ctxSeparator1 = new ToolStripSeparator();
            this.labelMenuItem = new App.FileTree.MenuItem();
            this.SourceMenuItem = new App.FileTree.MenuItem();
            this.RecentMenuItem = new App.FileTree.MenuItem();
            this.presetsMenuItem = new App.FileTree.MenuItem();
            this.ratingMenuItem2 = new App.FileTree.MenuItem();
            this.marksMenuItem = new App.FileTree.MenuItem();
            this.toggleMarkMenuItem = new App.FileTree.MenuItem();
            this.dkd = new App.FileTree.MenuItem();
            this.dlc = new App.FileTree.MenuItem();
            this.clearMarkMenuItem = new App.FileTree.MenuItem();
            this.djp = new App.FileTree.MenuItem();
            this.groupsMenuItem = new App.FileTree.MenuItem();
            this.group1MenuItem = new App.FileTree.MenuItem();
            this.group2MenuItem = new App.FileTree.MenuItem();
            this.group3MenuItem = new App.FileTree.MenuItem();
            this.group4MenuItem = new App.FileTree.MenuItem();
            this.group8MenuItem = new App.FileTree.MenuItem();
            this.noGroupMenuItem = new App.FileTree.MenuItem();
            this.flagMenuItem = new App.FileTree.MenuItem();
            this.toggleFlagMenuItem = new App.FileTree.MenuItem();
            this.setFlagMenuItem = new App.FileTree.MenuItem();
            this.excludeMenuItem = new App.FileTree.MenuItem();
            this.includeMenuItem = new App.FileTree.MenuItem();
            this.resetEntriesMenuItem = new App.FileTree.MenuItem();
            this.copyListMenuItem = new App.FileTree.MenuItem();
            this.orderMenuItem = new App.FileTree.MenuItem();
            this.writeTextOrderMenuItem = new App.FileTree.MenuItem();
            this.writeLinkOrderMenuItem = new App.FileTree.MenuItem();
            this.readTextOrderMenuItem = new App.FileTree.MenuItem();
            this.readLinkOrderMenuItem = new App.FileTree.MenuItem();
            this.editTextOrderMenuItem = new App.FileTree.MenuItem();
            this.editLinkOrderMenuItem = new App.FileTree.MenuItem();
            this.gatherTextOrderMenuItem = new App.FileTree.MenuItem();
            this.gatherLinkOrderMenuItem = new App.FileTree.MenuItem();
            this.duplicateCheckMenuItem = new App.FileTree.MenuItem();
            this.ctxSeparator2 = new ToolStripSeparator();
            this.refreshNodeMenuItem = new App.FileTree.MenuItem();
            this.confirmReloadMenuItem = new App.FileTree.MenuItem();
            this.dlx = new App.FileTree.MenuItem();
            this.removeSelectedMenuItem = new App.FileTree.MenuItem();
            this.deleteSelectedMenuItem = new App.FileTree.MenuItem();
            this.PrimaryPresetsItem = new App.FileTree.MenuItem();
            this.SecondaryPresetsItem = new App.FileTree.MenuItem();
            this.reloadListMenuItem = new App.FileTree.MenuItem();
            this.reloadTreeMenuItem = new App.FileTree.MenuItem();
            this.dropSeparator1 = new ToolStripSeparator();
            this.linkHereMenuItem = new App.FileTree.MenuItem();
            this.linkFilesMenuItem = new App.FileTree.MenuItem();
            this.dropSeparator2 = new ToolStripSeparator();
            this.newFolderWithFilesMenuItem = new App.FileTree.MenuItem();
            this.newFolderWithSubfoldersMenuItem = new App.FileTree.MenuItem();
            this.newFolderWithAllMenuItem = new App.FileTree.MenuItem();
            this.newFolderMenuItem = new App.FileTree.MenuItem();
            this.renameMenuItem = new App.FileTree.MenuItem();
            this.moveRenameMenuItem = new App.FileTree.MenuItem();
            this.fileItem0 = new App.FileTree.MenuItem();
            this.fileItem1 = new App.FileTree.MenuItem();
            this.fileItem2 = new App.FileTree.MenuItem();
            this.fileItem3 = new App.FileTree.MenuItem();
            this.fileItem4 = new App.FileTree.MenuItem();
            this.fileItem5 = new App.FileTree.MenuItem();
            this.fileItem6 = new App.FileTree.MenuItem();
            this.fileItem7 = new App.FileTree.MenuItem();
            this.fileItem8 = new App.FileTree.MenuItem();
            this.fileItem9 = new App.FileTree.MenuItem();
            this.fileItem10 = new App.FileTree.MenuItem();
            this.fileItem11 = new App.FileTree.MenuItem();
            this.fileItem12 = new App.FileTree.MenuItem();
            this.fileItem13 = new App.FileTree.MenuItem();
            this.fileItem14 = new App.FileTree.MenuItem();
            this.fileItem15 = new App.FileTree.MenuItem();
            this.fileItem16 = new App.FileTree.MenuItem();
            this.fileItem17 = new App.FileTree.MenuItem();
            this.fileItem18 = new App.FileTree.MenuItem();
            this.fileItem19 = new App.FileTree.MenuItem();
            this.tabItem0 = new App.FileTree.MenuItem();
            this.tabItem1 = new App.FileTree.MenuItem();
            this.tabItem2 = new App.FileTree.MenuItem();
            this.tabItem3 = new App.FileTree.MenuItem();
            this.tabItem4 = new App.FileTree.MenuItem();
            this.tabItem5 = new App.FileTree.MenuItem();
            this.tabItem6 = new App.FileTree.MenuItem();
            this.tabItem7 = new App.FileTree.MenuItem();
            this.tabItem8 = new App.FileTree.MenuItem();
            this.tabItem9 = new App.FileTree.MenuItem();
            this.tabItem10 = new App.FileTree.MenuItem();
            this.tabItem11 = new App.FileTree.MenuItem();
            this.tabItem12 = new App.FileTree.MenuItem();
            this.tabItem13 = new App.FileTree.MenuItem();
            this.tabItem14 = new App.FileTree.MenuItem();
            this.tabItem15 = new App.FileTree.MenuItem();
            this.tabItem16 = new App.FileTree.MenuItem();
            this.tabItem17 = new App.FileTree.MenuItem();
            this.tabItem18 = new App.FileTree.MenuItem();
            this.tabItem19 = new App.FileTree.MenuItem();
            this.historyItem0 = new App.FileTree.MenuItem();
            this.historyItem1 = new App.FileTree.MenuItem();
            this.historyItem2 = new App.FileTree.MenuItem();
            this.historyItem3 = new App.FileTree.MenuItem();
            this.historyItem4 = new App.FileTree.MenuItem();
            this.historyItem5 = new App.FileTree.MenuItem();
            this.historyItem6 = new App.FileTree.MenuItem();
            this.historyItem7 = new App.FileTree.MenuItem();
            this.historyItem8 = new App.FileTree.MenuItem();
            this.historyItem9 = new App.FileTree.MenuItem();
            this.historyItem10 = new App.FileTree.MenuItem();
            this.historyItem11 = new App.FileTree.MenuItem();
            this.historyItem12 = new App.FileTree.MenuItem();
            this.historyItem13 = new App.FileTree.MenuItem();
            this.historyItem14 = new App.FileTree.MenuItem();
            this.historyItem15 = new App.FileTree.MenuItem();
            this.historyItem16 = new App.FileTree.MenuItem();
            this.historyItem17 = new App.FileTree.MenuItem();
            this.historyItem18 = new App.FileTree.MenuItem();
            this.historyItem19 = new App.FileTree.MenuItem();
            this.searchItem0 = new App.FileTree.MenuItem();
            this.searchItem1 = new App.FileTree.MenuItem();
            this.searchItem2 = new App.FileTree.MenuItem();
            this.searchItem3 = new App.FileTree.MenuItem();
            this.searchItem4 = new App.FileTree.MenuItem();
            this.searchItem5 = new App.FileTree.MenuItem();
            this.searchItem6 = new App.FileTree.MenuItem();
            this.searchItem7 = new App.FileTree.MenuItem();
            this.searchItem8 = new App.FileTree.MenuItem();
            this.searchItem9 = new App.FileTree.MenuItem();
            this.searchItem10 = new App.FileTree.MenuItem();
            this.searchItem11 = new App.FileTree.MenuItem();
            this.searchItem12 = new App.FileTree.MenuItem();
            this.searchItem13 = new App.FileTree.MenuItem();
            this.searchItem14 = new App.FileTree.MenuItem();
            this.searchItem15 = new App.FileTree.MenuItem();
            this.mainToolStrip = new ToolStrip();
            this.newButton = new ToolStripButton();
            this.openButton = new ToolStripButton();
            this.saveButton = new ToolStripButton();
            this.toolSeparator1 = new ToolStripSeparator();
            this.backButton = new App.FileTree.DropDownButton();
            this.forwardButton = new App.FileTree.DropDownButton();
            this.historyButton = new App.FileTree.DropDownButton();
            this.undoButton = new App.FileTree.DropDownButton();
            this.redoButton = new App.FileTree.DropDownButton();
            this.toolSeparator2 = new ToolStripSeparator();
            this.dropDownButton1 = new App.FileTree.DropDownButton();
            this.dropDownButton2 = new App.FileTree.DropDownButton();
            this.dropDownButton3 = new App.FileTree.DropDownButton();
            this.dropDownButton4 = new App.FileTree.DropDownButton();
            this.dropDownButton5 = new App.FileTree.DropDownButton();
            this.dropDownButton6 = new App.FileTree.DropDownButton();
            this.dropDownButton7 = new App.FileTree.DropDownButton();
            this.modeButton1 = new ToolStripButton();
            this.modeButton2 = new ToolStripButton();
            this.modeButton3 = new ToolStripButton();
            this.modeButton4 = new ToolStripButton();
            this.detailsButton = new ToolStripButton();
            this.autoRefreshButton = new ToolStripButton();
            this.viewIconButton = new ToolStripButton();
            this.addressBox = new App.FileTree.AddressBox();
            this.searchBox = new App.FileTree.AddressBox();
            this.registerButton = new ToolStripButton();
            this.statusStrip = new StatusStrip();
            this.StatusLabel = new ToolStripStatusLabel();
            this.BusyLabel = new ToolStripStatusLabel();
            this.statusPanel = new StatusPanel();
            this.ProgressBar = new ToolStripProgressBar();
            this.contextMenu1.SuspendLayout();
            this.contextMenu2.SuspendLayout();
            this.DropMenu.SuspendLayout();
            this.contextMenu3.SuspendLayout();
            this.contextMenu4.SuspendLayout();
            this.contextMenu5.SuspendLayout();
            this.contextMenu6.SuspendLayout();
            this.contextMenu7.SuspendLayout();
            this.contextMenu8.SuspendLayout();
            this.contextMenu9.SuspendLayout();
            this.contextMenu10.SuspendLayout();
            this.contextMenu11.SuspendLayout();
            this.contextMenu12.SuspendLayout();
            this.contextMenu13.SuspendLayout();
            this.contextMenu14.SuspendLayout();
            this.contextMenu15.SuspendLayout();
            this.contextMenu16.SuspendLayout();
            this.contextMenu17.SuspendLayout();
            this.contextMenu18.SuspendLayout();
            this.contextMenu19.SuspendLayout();
            this.contextMenu20.SuspendLayout();
            this.contextMenu21.SuspendLayout();
            this.contextMenu22.SuspendLayout();
            this.contextMenu23.SuspendLayout();
            this.contextMenu24.SuspendLayout();
            this.contextMenu25.SuspendLayout();
            this.contextMenu26.SuspendLayout();
            this.contextMenu27.SuspendLayout();
            this.contextMenu28.SuspendLayout();
            this.contextMenu29.SuspendLayout();
            this.contextMenu30.SuspendLayout();
            this.ratingMenu.SuspendLayout();
            this.fineRatingMenu.SuspendLayout();
            this.LabelMenu.SuspendLayout();
            this.SourceMenu.SuspendLayout();
            this.RecentMenu.SuspendLayout();
            this.orderMenu.SuspendLayout();
            this.cmbViewSubmenu.SuspendLayout();
            this.cmbView.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.contextMenuStrip6.SuspendLayout();
            this.contextMenuStrip7.SuspendLayout();
            this.contextMenuStrip8.SuspendLayout();
            this.contextMenuStrip9.SuspendLayout();
            this.contextMenuStrip10.SuspendLayout();
            this.contextMenuStrip11.SuspendLayout();
            this.contextMenuStrip12.SuspendLayout();
            this.contextMenuStrip13.SuspendLayout();
            this.customMenu1.SuspendLayout();
            this.customMenu2.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new ToolStripItem[] {
            this.openItemMenuItem,
            this.openLocationMenuItem2,
            this.ctxSeparator1,
            this.labelMenuItem,
            this.presetsMenuItem,
            this.ratingMenuItem2,
            this.marksMenuItem,
            this.groupsMenuItem,
            this.flagMenuItem,
            this.excludeMenuItem,
            this.includeMenuItem,
            this.resetEntriesMenuItem,
            this.copyListMenuItem,
            this.orderMenuItem,
            this.ctxSeparator2,
            this.refreshNodeMenuItem,
            this.confirmReloadMenuItem,
            this.dlx,
            this.removeSelectedMenuItem,
            this.deleteSelectedMenuItem});
            this.contextMenu1.Name = "contextMenu1";
            this.contextMenu1.Opening += new CancelEventHandler(this.ContextMenuOpening);
            this.contextMenu1.Closing += new ToolStripDropDownClosingEventHandler(this.ContextMenuClosing);
            // 
            // contextMenu2
            // 
            this.contextMenu2.Name = "contextMenu2";
            // 
            // DropMenu
            // 
            this.DropMenu.Items.AddRange(new ToolStripItem[] {
            this.reloadTreeMenuItem,
            this.reloadListMenuItem,
            this.dropSeparator1,
            this.linkHereMenuItem,
            this.linkFilesMenuItem,
            this.dropSeparator2,
            this.newFolderWithFilesMenuItem,
            this.newFolderWithSubfoldersMenuItem,
            this.newFolderWithAllMenuItem,
            this.newFolderMenuItem,
            this.renameMenuItem,
            this.moveRenameMenuItem});
            this.DropMenu.Name = "DropMenu";
            this.DropMenu.Opened += new EventHandler(this.OnContextMenuOpening);
            this.DropMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnContextMenuClosed);
            // 
            // contextMenu3
            // 
            this.contextMenu3.Items.AddRange(new ToolStripItem[] {
            this.PrimaryPresetsItem,
            this.SecondaryPresetsItem});
            this.contextMenu3.Name = "contextMenu3";
            this.contextMenu3.Opening += new CancelEventHandler(this.OnPresetsOpening);
            // 
            // contextMenu4
            // 
            this.contextMenu4.Items.AddRange(new ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.closeCatalogMenuItem,
            this.fileSeparator1,
            this.saveBranchMenuItem,
            this.readCatalogMenuItem,
            this.exportMenuItem,
            this.fileSeparator2,
            this.recentItem0,
            this.recentItem1,
            this.recentItem2,
            this.recentItem3,
            this.recentItem4,
            this.recentItem5,
            this.recentItem6,
            this.recentItem7,
            this.recentItem8,
            this.recentItem9,
            this.recentItem10,
            this.recentItem11,
            this.recentItem12,
            this.recentItem13,
            this.recentItem14,
            this.recentItem15,
            this.recentSeparator,
            this.exitMenuItem});
            this.contextMenu4.Name = "contextMenu4";
            // 
            // contextMenu5
            // 
            this.contextMenu5.Items.AddRange(new ToolStripItem[] {
            this.undoHistoryMenuItem,
            this.editSeparator1,
            this.cutMenuItem,
            this.copyPathMenuItem,
            this.dkg,
            this.dkh,
            this.dki,
            this.dkj,
            this.deleteMenuItem,
            this.removeMenuItem,
            this.showInListMenuItem,
            this.editSeparator2,
            this.newNodeMenuItem,
            this.addFilesMenuItem,
            this.addFolderMenuItem,
            this.rescanMenuItem,
            this.importFolderMenuItem,
            this.folderSettingsMenuItem,
            this.syncNamesMenuItem,
            this.editSeparator3,
            this.propertiesMenuItem,
            this.flagsMenuItem,
            this.colorMenuItem,
            this.resetFormatMenuItem,
            this.pictureMenuItem,
            this.relinkMenuItem,
            this.bulkEditMenuItem,
            this.regradeMenuItem,
            this.resetTitleMenuItem,
            this.hiddenMenuItem,
            this.ratingMenuItem});
            this.contextMenu5.Name = "contextMenu5";
            // 
            // contextMenu6
            // 
            this.contextMenu6.Items.AddRange(new ToolStripItem[] {
            this.viewMode0Item,
            this.viewMode1Item,
            this.viewMode3Item,
            this.viewMode5Item,
            this.viewMode7Item,
            this.viewMode14Item,
            this.viewMode28Item,
            this.viewSeparator1,
            this.viewOptionItem1,
            this.viewOptionItem2,
            this.viewOptionItem3,
            this.viewOptionItem4,
            this.viewIconMenuItem,
            this.detailsMenuItem,
            this.viewOption0,
            this.viewOption1,
            this.viewOption2,
            this.keepPositionMenuItem2,
            this.viewSeparator2,
            this.sortMenu});
            this.contextMenu6.Name = "contextMenu6";
            // 
            // contextMenu7
            // 
            this.contextMenu7.Items.AddRange(new ToolStripItem[] {
            this.sortAscendingMenuItem,
            this.sortDescendingMenuItem,
            this.sortNoneMenuItem,
            this.foldersFirstMenuItem});
            this.contextMenu7.Name = "contextMenu7";
            // 
            // contextMenu8
            // 
            this.contextMenu8.Items.AddRange(new ToolStripItem[] {
            this.backMenuItem,
            this.forwardMenuItem,
            this.upMenuItem,
            this.historyMenuItem,
            this.goSeparator1,
            this.cxb,
            this.cxc,
            this.cwy,
            this.cwl,
            this.dky,
            this.dkz,
            this.dla,
            this.dlb,
            this.nextMarkMenuItem,
            this.openLocationMenuItem,
            this.activateMenuItem});
            this.contextMenu8.Name = "contextMenu8";
            // 
            // contextMenu9
            // 
            this.contextMenu9.Items.AddRange(new ToolStripItem[] {
            this.documentHostMenuItem,
            this.fileListMenuItem,
            this.viewer1MenuItem,
            this.viewer2MenuItem,
            this.viewer3MenuItem,
            this.nodeList0MenuItem,
            this.nodeList1MenuItem,
            this.nodeList2MenuItem,
            this.nodeList3MenuItem,
            this.nodeList4MenuItem,
            this.nodeList5MenuItem,
            this.nodeList6MenuItem,
            this.searchWindowMenuItem,
            this.nodeOptionsPanelMenuItem});
            this.contextMenu9.Name = "contextMenu9";
            // 
            // contextMenu10
            // 
            this.contextMenu10.Items.AddRange(new ToolStripItem[] {
            this.optionsMenuItem,
            this.catalogViewMenuItem,
            this.catalogClassesMenuItem,
            this.ratingSymbolsMenuItem,
            this.catalogPropertiesMenuItem,
            this.toolsSeparator1,
            this.option1Item,
            this.option2Item,
            this.option3Item,
            this.option4Item,
            this.option5Item,
            this.option6Item,
            this.option7Item,
            this.option8Item,
            this.option9Item,
            this.option10Item,
            this.option11Item,
            this.option12Item,
            this.option13Item,
            this.option14Item,
            this.option15Item,
            this.ddt,
            this.ddl,
            this.dfi,
            this.dfj,
            this.treeOption1Item,
            this.treeOption2Item,
            this.toolsSeparator2,
            this.jumpToFoldersMenuItem,
            this.keepPositionMenuItem,
            this.minimizeToTrayMenuItem,
            this.confirmOnCloseMenuItem,
            this.alternateLayoutMenuItem,
            this.showPanelMenuItem,
            this.previewScaleMenuItem,
            this.previewSizeMenuItem,
            this.useCurrentFolderMenuItem,
            this.useTempFolderMenuItem});
            this.contextMenu10.Name = "contextMenu10";
            // 
            // contextMenu11
            // 
            this.contextMenu11.Items.AddRange(new ToolStripItem[] {
            this.helpMenuItem,
            this.updateMenuItem,
            this.alternateSourceMenuItem,
            this.registerMenuItem,
            this.aboutMenuItem});
            this.contextMenu11.Name = "contextMenu11";
            // 
            // contextMenu12
            // 
            this.contextMenu12.Items.AddRange(new ToolStripItem[] {
            this.toggleMarkMenuItem,
            this.dkd,
            this.dlc,
            this.clearMarkMenuItem,
            this.djp});
            this.contextMenu12.Name = "contextMenu12";
            // 
            // contextMenu13
            // 
            this.contextMenu13.Items.AddRange(new ToolStripItem[] {
            this.group1MenuItem,
            this.group2MenuItem,
            this.group3MenuItem,
            this.group4MenuItem,
            this.group8MenuItem,
            this.noGroupMenuItem});
            this.contextMenu13.Name = "contextMenu13";
            // 
            // contextMenu14
            // 
            this.contextMenu14.Items.AddRange(new ToolStripItem[] {
            this.toggleFlagMenuItem,
            this.setFlagMenuItem});
            this.contextMenu14.Name = "contextMenu14";
            // 
            // contextMenu15
            // 
            this.contextMenu15.Name = "contextMenu15";
            // 
            // contextMenu16
            // 
            this.contextMenu16.Name = "contextMenu16";
            // 
            // contextMenu17
            // 
            this.contextMenu17.Name = "contextMenu17";
            // 
            // contextMenu18
            // 
            this.contextMenu18.Name = "contextMenu18";
            // 
            // contextMenu19
            // 
            this.contextMenu19.Name = "contextMenu19";
            // 
            // contextMenu20
            // 
            this.contextMenu20.Name = "contextMenu20";
            // 
            // contextMenu21
            // 
            this.contextMenu21.Name = "contextMenu21";
            // 
            // contextMenu22
            // 
            this.contextMenu22.Name = "contextMenu22";
            // 
            // contextMenu23
            // 
            this.contextMenu23.Name = "contextMenu23";
            // 
            // contextMenu24
            // 
            this.contextMenu24.Name = "contextMenu24";
            // 
            // contextMenu25
            // 
            this.contextMenu25.Name = "contextMenu25";
            // 
            // contextMenu26
            // 
            this.contextMenu26.Name = "contextMenu26";
            // 
            // contextMenu27
            // 
            this.contextMenu27.Name = "contextMenu27";
            // 
            // contextMenu28
            // 
            this.contextMenu28.Name = "contextMenu28";
            // 
            // contextMenu29
            // 
            this.contextMenu29.Name = "contextMenu29";
            // 
            // contextMenu30
            // 
            this.contextMenu30.Name = "contextMenu30";
            // 
            // ratingMenu
            // 
            this.ratingMenu.Name = "ddn";
            // One placeholder lets the menu open; BuildContextMenu replaces it at each opening.
            this.ratingMenu.Items.Add(new ToolStripSeparator());
            this.ratingMenu.Opening += new CancelEventHandler(this.BuildContextMenu);
            // 
            // fineRatingMenu
            // 
            this.fineRatingMenu.Name = "dgw";
            this.fineRatingMenu.Opening += new CancelEventHandler(this.BuildSubmenu);
            // 
            // LabelMenu
            // 
            // The label menu: the file and recent-file submenus, then after the separator the
            // labels of the settings, whose check marks RefreshMenuChecks sets at each opening.
            this.LabelMenu.Items.AddRange(new ToolStripItem[] {
            this.SourceMenuItem,
            this.RecentMenuItem,
            new ToolStripSeparator(),
            this.historyItem0,
            this.historyItem1,
            this.historyItem2,
            this.historyItem3,
            this.historyItem4,
            this.historyItem5,
            this.historyItem6,
            this.historyItem7,
            this.historyItem8,
            this.historyItem9,
            this.historyItem10,
            this.historyItem11,
            this.historyItem12,
            this.historyItem13,
            this.historyItem14,
            this.historyItem15,
            this.historyItem16,
            this.historyItem17,
            this.historyItem18,
            this.historyItem19});
            this.LabelMenu.Name = "LabelMenu";
            this.LabelMenu.Opening += new CancelEventHandler(this.RefreshMenuChecks);
            // 
            // SourceMenu
            // 
            this.SourceMenu.Name = "SourceMenu";
            // 
            // RecentMenu
            // 
            this.RecentMenu.Name = "RecentMenu";
            // 
            // cmbViewSubmenu
            // 
            this.cmbViewSubmenu.Name = "cmbViewSubmenu";
            // 
            // cmbView
            // 
            this.cmbView.Name = "cmbView";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileItem0,
            this.fileItem1,
            this.fileItem2,
            this.fileItem3,
            this.fileItem4,
            this.fileItem5,
            this.fileItem6,
            this.fileItem7,
            this.fileItem8,
            this.fileItem9,
            this.fileItem10,
            this.fileItem11,
            this.fileItem12,
            this.fileItem13,
            this.fileItem14,
            this.fileItem15,
            this.fileItem16,
            this.fileItem17,
            this.fileItem18,
            this.fileItem19});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.tabItem0,
            this.tabItem1,
            this.tabItem2,
            this.tabItem3,
            this.tabItem4,
            this.tabItem5,
            this.tabItem6,
            this.tabItem7,
            this.tabItem8,
            this.tabItem9,
            this.tabItem10,
            this.tabItem11,
            this.tabItem12,
            this.tabItem13,
            this.tabItem14,
            this.tabItem15,
            this.tabItem16,
            this.tabItem17,
            this.tabItem18,
            this.tabItem19});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new ToolStripItem[] {
            this.searchItem0,
            this.searchItem1,
            this.searchItem2,
            this.searchItem3,
            this.searchItem4,
            this.searchItem5,
            this.searchItem6,
            this.searchItem7,
            this.searchItem8,
            this.searchItem9,
            this.searchItem10,
            this.searchItem11,
            this.searchItem12,
            this.searchItem13,
            this.searchItem14,
            this.searchItem15});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            // 
            // contextMenuStrip6
            // 
            this.contextMenuStrip6.Name = "contextMenuStrip6";
            // 
            // contextMenuStrip7
            // 
            this.contextMenuStrip7.Name = "contextMenuStrip7";
            // 
            // contextMenuStrip8
            // 
            this.contextMenuStrip8.Name = "contextMenuStrip8";
            // 
            // contextMenuStrip9
            // 
            this.contextMenuStrip9.Name = "contextMenuStrip9";
            // 
            // contextMenuStrip10
            // 
            this.contextMenuStrip10.Name = "contextMenuStrip10";
            // 
            // contextMenuStrip11
            // 
            this.contextMenuStrip11.Name = "contextMenuStrip11";
            // 
            // contextMenuStrip12
            // 
            this.contextMenuStrip12.Name = "contextMenuStrip12";
            // 
            // contextMenuStrip13
            // 
            this.contextMenuStrip13.Name = "contextMenuStrip13";
            // 
            // customMenu1
            // 
            this.customMenu1.Name = "customMenu1";
            // 
            // customMenu2
            // 
            this.customMenu2.Name = "customMenu2";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.viewMenu,
            this.goMenu,
            this.windowMenu,
            this.toolsMenu,
            this.helpMenu});
            this.mainMenu.Name = "mainMenu";
            // 
            // fileMenu
            // 
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            this.fileMenu.DropDown = this.contextMenu4;
            // 
            // newMenuItem
            // 
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Text = "&New catalog";
            this.newMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newMenuItem.Click += new EventHandler(this.OnPreviousClick);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open catalog...";
            this.openMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openMenuItem.Click += new EventHandler(this.OnNextClick);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveMenuItem.Click += new EventHandler(this.OnRefreshClick);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Text = "Save &as...";
            this.saveAsMenuItem.Click += new EventHandler(this.OnAddClick);
            // 
            // closeCatalogMenuItem
            // 
            this.closeCatalogMenuItem.Name = "closeCatalogMenuItem";
            this.closeCatalogMenuItem.Text = "&Close catalog";
            this.closeCatalogMenuItem.Click += new EventHandler(this.OnExitRequested);
            // 
            // fileSeparator1
            // 
            this.fileSeparator1.Name = "fileSeparator1";
            // 
            // saveBranchMenuItem
            // 
            this.saveBranchMenuItem.Name = "saveBranchMenuItem";
            this.saveBranchMenuItem.Text = "Save &branch as...";
            this.saveBranchMenuItem.Click += new EventHandler(this.ExpandNode);
            // 
            // readCatalogMenuItem
            // 
            this.readCatalogMenuItem.Name = "readCatalogMenuItem";
            this.readCatalogMenuItem.Text = "&Read catalog into node...";
            this.readCatalogMenuItem.Click += new EventHandler(this.RenameItem);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "&Export to folder...";
            this.exportMenuItem.Click += new EventHandler(this.ShowPropertiesDialog);
            // 
            // fileSeparator2
            // 
            this.fileSeparator2.Name = "fileSeparator2";
            // 
            // recentItem0
            // 
            this.recentItem0.Name = "recentItem0";
            this.recentItem0.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem1
            // 
            this.recentItem1.Name = "recentItem1";
            this.recentItem1.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem2
            // 
            this.recentItem2.Name = "recentItem2";
            this.recentItem2.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem3
            // 
            this.recentItem3.Name = "recentItem3";
            this.recentItem3.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem4
            // 
            this.recentItem4.Name = "recentItem4";
            this.recentItem4.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem5
            // 
            this.recentItem5.Name = "recentItem5";
            this.recentItem5.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem6
            // 
            this.recentItem6.Name = "recentItem6";
            this.recentItem6.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem7
            // 
            this.recentItem7.Name = "recentItem7";
            this.recentItem7.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem8
            // 
            this.recentItem8.Name = "recentItem8";
            this.recentItem8.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem9
            // 
            this.recentItem9.Name = "recentItem9";
            this.recentItem9.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem10
            // 
            this.recentItem10.Name = "recentItem10";
            this.recentItem10.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem11
            // 
            this.recentItem11.Name = "recentItem11";
            this.recentItem11.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem12
            // 
            this.recentItem12.Name = "recentItem12";
            this.recentItem12.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem13
            // 
            this.recentItem13.Name = "recentItem13";
            this.recentItem13.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem14
            // 
            this.recentItem14.Name = "recentItem14";
            this.recentItem14.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentItem15
            // 
            this.recentItem15.Name = "recentItem15";
            this.recentItem15.Click += new EventHandler(this.OnOpenItemClick);
            // 
            // recentSeparator
            // 
            this.recentSeparator.Name = "recentSeparator";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new EventHandler(this.OnExitClick);
            // 
            // editMenu
            // 
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "&Edit";
            this.editMenu.DropDown = this.contextMenu5;
            this.contextMenu5.Opening += new CancelEventHandler(this.BuildUndoHistoryMenu);
            // 
            // undoHistoryMenuItem
            // 
            this.undoHistoryMenuItem.Name = "undoHistoryMenuItem";
            this.undoHistoryMenuItem.Text = "&Undo history";
            this.undoHistoryMenuItem.DropDownOpening += new EventHandler(this.BuildNavigationMenu);
            // 
            // editSeparator1
            // 
            this.editSeparator1.Name = "editSeparator1";
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Text = "&Paste";
            this.cutMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.cutMenuItem.Click += new EventHandler(this.OnCutClick);
            // 
            // copyPathMenuItem
            // 
            this.copyPathMenuItem.Name = "copyPathMenuItem";
            this.copyPathMenuItem.Text = "&Copy path";
            this.copyPathMenuItem.Click += new EventHandler(this.OnDeleteClick);
            // 
            // dkg
            // 
            this.dkg.Name = "dkg";
            this.dkg.Text = "Paste &links";
            this.dkg.Click += new EventHandler(this.OnPasteClick);
            // 
            // dkh
            // 
            this.dkh.Name = "dkh";
            this.dkh.Text = "Paste as &link";
            this.dkh.Click += new EventHandler(this.OnPasteClick);
            // 
            // dki
            // 
            this.dki.Name = "dki";
            this.dki.Text = "Paste &into";
            this.dki.Click += new EventHandler(this.OnPasteClick);
            // 
            // dkj
            // 
            this.dkj.Name = "dkj";
            this.dkj.Text = "Paste li&nk into";
            this.dkj.Click += new EventHandler(this.OnPasteClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "Clear &flags...";
            this.deleteMenuItem.Click += new EventHandler(this.OnConfirmDeleteClick);
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.Text = "&Remove";
            this.removeMenuItem.Click += new EventHandler(this.RemoveSelected);
            // 
            // showInListMenuItem
            // 
            this.showInListMenuItem.Name = "showInListMenuItem";
            this.showInListMenuItem.Text = "Show in node &list...";
            this.showInListMenuItem.Click += new EventHandler(this.DeleteItems);
            // 
            // editSeparator2
            // 
            this.editSeparator2.Name = "editSeparator2";
            // 
            // addFilesMenuItem
            // 
            this.addFilesMenuItem.Name = "addFilesMenuItem";
            this.addFilesMenuItem.Text = "Add &files...";
            this.addFilesMenuItem.Click += new EventHandler(this.AddItems);
            // 
            // newNodeMenuItem
            // 
            this.newNodeMenuItem.Name = "newNodeMenuItem";
            this.newNodeMenuItem.Text = "New &node";
            this.newNodeMenuItem.Click += new EventHandler(this.AddItems);
            // 
            // addFolderMenuItem
            // 
            this.addFolderMenuItem.Name = "addFolderMenuItem";
            this.addFolderMenuItem.Text = "Add f&older...";
            this.addFolderMenuItem.Click += new EventHandler(this.AddItems);
            // 
            // rescanMenuItem
            // 
            this.rescanMenuItem.Name = "rescanMenuItem";
            this.rescanMenuItem.Text = "&Update from disk...";
            this.rescanMenuItem.Click += new EventHandler(this.TransferItems);
            // 
            // importFolderMenuItem
            // 
            this.importFolderMenuItem.Name = "importFolderMenuItem";
            this.importFolderMenuItem.Text = "&Import folder...";
            this.importFolderMenuItem.Click += new EventHandler(this.ImportFolder);
            // 
            // folderSettingsMenuItem
            // 
            this.folderSettingsMenuItem.Name = "folderSettingsMenuItem";
            this.folderSettingsMenuItem.Text = "Folder &scan settings...";
            this.folderSettingsMenuItem.Click += new EventHandler(this.OnRenameClick);
            // 
            // syncNamesMenuItem
            // 
            this.syncNamesMenuItem.Name = "syncNamesMenuItem";
            this.syncNamesMenuItem.Text = "Rename nodes after &files...";
            this.syncNamesMenuItem.Click += new EventHandler(this.SyncNodeNames);
            // 
            // editSeparator3
            // 
            this.editSeparator3.Name = "editSeparator3";
            // 
            // propertiesMenuItem
            // 
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            this.propertiesMenuItem.Text = "&Properties...";
            this.propertiesMenuItem.Click += new EventHandler(this.EditItemProperties);
            // 
            // flagsMenuItem
            // 
            this.flagsMenuItem.Name = "flagsMenuItem";
            this.flagsMenuItem.Text = "Fla&gs...";
            this.flagsMenuItem.Click += new EventHandler(this.ConfigureItemFlags);
            // 
            // colorMenuItem
            // 
            this.colorMenuItem.Name = "colorMenuItem";
            this.colorMenuItem.Text = "Text &colour...";
            this.colorMenuItem.Click += new EventHandler(this.ChangeForeColor);
            // 
            // resetFormatMenuItem
            // 
            this.resetFormatMenuItem.Name = "resetFormatMenuItem";
            this.resetFormatMenuItem.Text = "Reset &formatting";
            this.resetFormatMenuItem.Click += new EventHandler(this.ResetItemFormatting);
            // 
            // pictureMenuItem
            // 
            this.pictureMenuItem.Name = "pictureMenuItem";
            this.pictureMenuItem.Text = "Custom &picture...";
            this.pictureMenuItem.Click += new EventHandler(this.BrowseAndAddFile);
            // 
            // relinkMenuItem
            // 
            this.relinkMenuItem.Name = "relinkMenuItem";
            this.relinkMenuItem.Text = "Re&link...";
            this.relinkMenuItem.Click += new EventHandler(this.DeleteEntry);
            // 
            // bulkEditMenuItem
            // 
            this.bulkEditMenuItem.Name = "bulkEditMenuItem";
            this.bulkEditMenuItem.Text = "&Bulk edit...";
            this.bulkEditMenuItem.Click += new EventHandler(this.EditNodes);
            // 
            // regradeMenuItem
            // 
            this.regradeMenuItem.Name = "regradeMenuItem";
            this.regradeMenuItem.Text = "Re-&grade...";
            this.regradeMenuItem.Click += new EventHandler(this.ChangeCategory);
            // 
            // resetTitleMenuItem
            // 
            this.resetTitleMenuItem.Name = "resetTitleMenuItem";
            this.resetTitleMenuItem.Text = "Reset &title";
            this.resetTitleMenuItem.Click += new EventHandler(this.ResetTitle);
            // 
            // hiddenMenuItem
            // 
            this.hiddenMenuItem.Name = "hiddenMenuItem";
            this.hiddenMenuItem.Text = "Toggle &hidden";
            this.hiddenMenuItem.Click += new EventHandler(this.ToggleHidden);
            // 
            // ratingMenuItem
            // 
            this.ratingMenuItem.Name = "ratingMenuItem";
            this.ratingMenuItem.Text = "&Rating";
            this.ratingMenuItem.DropDown = this.ratingMenu;
            // 
            // viewMenu
            // 
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Text = "&View";
            this.viewMenu.DropDown = this.contextMenu6;
            // 
            // viewMode0Item
            // 
            this.viewMode0Item.Name = "viewMode0Item";
            this.viewMode0Item.Text = "Mode 0";
            this.viewMode0Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode1Item
            // 
            this.viewMode1Item.Name = "viewMode1Item";
            this.viewMode1Item.Text = "Mode 1";
            this.viewMode1Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode3Item
            // 
            this.viewMode3Item.Name = "viewMode3Item";
            this.viewMode3Item.Text = "Mode 3";
            this.viewMode3Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode5Item
            // 
            this.viewMode5Item.Name = "viewMode5Item";
            this.viewMode5Item.Text = "Mode 5";
            this.viewMode5Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode7Item
            // 
            this.viewMode7Item.Name = "viewMode7Item";
            this.viewMode7Item.Text = "Mode 7";
            this.viewMode7Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode14Item
            // 
            this.viewMode14Item.Name = "viewMode14Item";
            this.viewMode14Item.Text = "Mode 14";
            this.viewMode14Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewMode28Item
            // 
            this.viewMode28Item.Name = "viewMode28Item";
            this.viewMode28Item.Text = "Mode 28";
            this.viewMode28Item.Click += new EventHandler(this.SetViewMode);
            // 
            // viewSeparator1
            // 
            this.viewSeparator1.Name = "viewSeparator1";
            // 
            // viewOptionItem1
            // 
            this.viewOptionItem1.Name = "viewOptionItem1";
            this.viewOptionItem1.Text = "Show folders";
            this.viewOptionItem1.CheckOnClick = true;
            // 
            // viewOptionItem2
            // 
            this.viewOptionItem2.Name = "viewOptionItem2";
            this.viewOptionItem2.Text = "Show files";
            this.viewOptionItem2.CheckOnClick = true;
            // 
            // viewOptionItem3
            // 
            this.viewOptionItem3.Name = "viewOptionItem3";
            this.viewOptionItem3.Text = "Show links";
            this.viewOptionItem3.CheckOnClick = true;
            // 
            // viewOptionItem4
            // 
            this.viewOptionItem4.Name = "viewOptionItem4";
            this.viewOptionItem4.Text = "Show groups";
            this.viewOptionItem4.CheckOnClick = true;
            // 
            // viewIconMenuItem
            // 
            this.viewIconMenuItem.Name = "viewIconMenuItem";
            this.viewIconMenuItem.Text = "View icon";
            // 
            // detailsMenuItem
            // 
            this.detailsMenuItem.Name = "detailsMenuItem";
            this.detailsMenuItem.Text = "&Details pane";
            this.detailsMenuItem.CheckOnClick = true;
            // 
            // viewOption0
            // 
            this.viewOption0.Name = "viewOption0";
            this.viewOption0.Text = "Layout 1";
            this.viewOption0.Tag = 0;
            // 
            // viewOption1
            // 
            this.viewOption1.Name = "viewOption1";
            this.viewOption1.Text = "Layout 2";
            this.viewOption1.Tag = 1;
            // 
            // viewOption2
            // 
            this.viewOption2.Name = "viewOption2";
            this.viewOption2.Text = "Layout 3";
            this.viewOption2.Tag = 2;
            // 
            // keepPositionMenuItem2
            // 
            this.keepPositionMenuItem2.Name = "keepPositionMenuItem2";
            this.keepPositionMenuItem2.Text = "&Keep window position";
            this.keepPositionMenuItem2.Click += new EventHandler(this.ToggleEspOption);
            // 
            // viewSeparator2
            // 
            this.viewSeparator2.Name = "viewSeparator2";
            // 
            // sortMenu
            // 
            this.sortMenu.Name = "sortMenu";
            this.sortMenu.Text = "&Sort";
            this.sortMenu.DropDown = this.contextMenu7;
            this.contextMenu7.Opening += new CancelEventHandler(this.UpdateSortMenuChecks);
            // 
            // sortAscendingMenuItem
            // 
            this.sortAscendingMenuItem.Name = "sortAscendingMenuItem";
            this.sortAscendingMenuItem.Text = "&Ascending";
            this.sortAscendingMenuItem.Click += new EventHandler(this.SetSortOrder);
            // 
            // sortDescendingMenuItem
            // 
            this.sortDescendingMenuItem.Name = "sortDescendingMenuItem";
            this.sortDescendingMenuItem.Text = "&Descending";
            this.sortDescendingMenuItem.Click += new EventHandler(this.SetSortOrder);
            // 
            // sortNoneMenuItem
            // 
            this.sortNoneMenuItem.Name = "sortNoneMenuItem";
            this.sortNoneMenuItem.Text = "&Unsorted";
            this.sortNoneMenuItem.Click += new EventHandler(this.SetSortOrder);
            // 
            // foldersFirstMenuItem
            // 
            this.foldersFirstMenuItem.Name = "foldersFirstMenuItem";
            this.foldersFirstMenuItem.Text = "&Folders first";
            this.foldersFirstMenuItem.Click += new EventHandler(this.ToggleErnOption);
            // 
            // goMenu
            // 
            this.goMenu.Name = "goMenu";
            this.goMenu.Text = "&Go";
            this.goMenu.DropDown = this.contextMenu8;
            this.contextMenu8.Opening += new CancelEventHandler(this.RebuildDropDownMenu);
            // 
            // backMenuItem
            // 
            this.backMenuItem.Name = "backMenuItem";
            this.backMenuItem.Text = "&Back";
            this.backMenuItem.Click += new EventHandler(this.NavigateBackward);
            // 
            // forwardMenuItem
            // 
            this.forwardMenuItem.Name = "forwardMenuItem";
            this.forwardMenuItem.Text = "&Forward";
            this.forwardMenuItem.Click += new EventHandler(this.NavigateForward);
            // 
            // upMenuItem
            // 
            this.upMenuItem.Name = "upMenuItem";
            this.upMenuItem.Text = "&Up";
            this.upMenuItem.Click += new EventHandler(this.NavigateNode);
            // 
            // historyMenuItem
            // 
            this.historyMenuItem.Name = "historyMenuItem";
            this.historyMenuItem.Text = "&History";
            // 
            // goSeparator1
            // 
            this.goSeparator1.Name = "goSeparator1";
            // 
            // cxb
            // 
            this.cxb.Name = "cxb";
            this.cxb.Text = "Next item";
            this.cxb.Click += new EventHandler(this.OnNavigateClick);
            // 
            // cxc
            // 
            this.cxc.Name = "cxc";
            this.cxc.Text = "Previous item";
            this.cxc.Click += new EventHandler(this.OnNavigateClick);
            // 
            // cwy
            // 
            this.cwy.Name = "cwy";
            this.cwy.Text = "Previous match";
            this.cwy.Click += new EventHandler(this.OnNavigateClick);
            // 
            // cwl
            // 
            this.cwl.Name = "cwl";
            this.cwl.Text = "Previous match in all";
            this.cwl.Click += new EventHandler(this.OnNavigateClick);
            // 
            // dky
            // 
            this.dky.Name = "dky";
            this.dky.Text = "Previous sibling";
            this.dky.Click += new EventHandler(this.OnNavigateClick);
            // 
            // dkz
            // 
            this.dkz.Name = "dkz";
            this.dkz.Text = "Next sibling";
            this.dkz.Click += new EventHandler(this.OnNavigateClick);
            // 
            // dla
            // 
            this.dla.Name = "dla";
            this.dla.Text = "Previous in folder";
            this.dla.Click += new EventHandler(this.OnNavigateClick);
            // 
            // dlb
            // 
            this.dlb.Name = "dlb";
            this.dlb.Text = "Next in folder";
            this.dlb.Click += new EventHandler(this.OnNavigateClick);
            // 
            // nextMarkMenuItem
            // 
            this.nextMarkMenuItem.Name = "nextMarkMenuItem";
            this.nextMarkMenuItem.Text = "Next match";
            this.nextMarkMenuItem.Click += new EventHandler(this.OnNavigateClick);
            // 
            // openLocationMenuItem
            // 
            this.openLocationMenuItem.Name = "openLocationMenuItem";
            this.openLocationMenuItem.Text = "Open &location";
            this.openLocationMenuItem.Click += new EventHandler(this.OpenLocation);
            // 
            // activateMenuItem
            // 
            this.activateMenuItem.Name = "activateMenuItem";
            this.activateMenuItem.Text = "&Open selected";
            this.activateMenuItem.Click += new EventHandler(this.ActivateSelection);
            // 
            // windowMenu
            // 
            this.windowMenu.Name = "windowMenu";
            this.windowMenu.Text = "&Window";
            this.windowMenu.DropDown = this.contextMenu9;
            this.contextMenu9.Opening += new CancelEventHandler(this.UpdateMenuChecks);
            // 
            // documentHostMenuItem
            // 
            this.documentHostMenuItem.Name = "dgv";
            this.documentHostMenuItem.Text = "Catalogs";
            this.documentHostMenuItem.Click += new EventHandler(this.ShowFavorites);
            // 
            // fileListMenuItem
            // 
            this.fileListMenuItem.Name = "dct";
            this.fileListMenuItem.Text = "File list";
            this.fileListMenuItem.Click += new EventHandler(this.FocusListView);
            // 
            // viewer1MenuItem
            // 
            this.viewer1MenuItem.Name = "dcu";
            this.viewer1MenuItem.Text = "Viewer 1";
            this.viewer1MenuItem.Click += new EventHandler(this.ShowSearchPanel);
            // 
            // viewer2MenuItem
            // 
            this.viewer2MenuItem.Name = "ddr";
            this.viewer2MenuItem.Text = "Viewer 2";
            this.viewer2MenuItem.Click += new EventHandler(this.ShowHistoryPanel);
            // 
            // viewer3MenuItem
            // 
            this.viewer3MenuItem.Name = "dds";
            this.viewer3MenuItem.Text = "Viewer 3";
            this.viewer3MenuItem.Click += new EventHandler(this.ShowBookmarksPanel);
            // 
            // nodeList0MenuItem
            // 
            this.nodeList0MenuItem.Name = "dcv";
            this.nodeList0MenuItem.Text = "List 1";
            this.nodeList0MenuItem.Click += new EventHandler(this.ActivateTab0);
            // 
            // nodeList1MenuItem
            // 
            this.nodeList1MenuItem.Name = "dcy";
            this.nodeList1MenuItem.Text = "List 2";
            this.nodeList1MenuItem.Click += new EventHandler(this.ActivateTab1);
            // 
            // nodeList2MenuItem
            // 
            this.nodeList2MenuItem.Name = "dcx";
            this.nodeList2MenuItem.Text = "List 3";
            this.nodeList2MenuItem.Click += new EventHandler(this.ActivateTab2);
            // 
            // nodeList3MenuItem
            // 
            this.nodeList3MenuItem.Name = "dcz";
            this.nodeList3MenuItem.Text = "List 4";
            this.nodeList3MenuItem.Click += new EventHandler(this.ActivateTab3);
            // 
            // nodeList4MenuItem
            // 
            this.nodeList4MenuItem.Name = "dda";
            this.nodeList4MenuItem.Text = "List 5";
            this.nodeList4MenuItem.Click += new EventHandler(this.ActivateTab4);
            // 
            // nodeList5MenuItem
            // 
            this.nodeList5MenuItem.Name = "ddd";
            this.nodeList5MenuItem.Text = "List 6";
            this.nodeList5MenuItem.Click += new EventHandler(this.ActivateTab5);
            // 
            // nodeList6MenuItem
            // 
            this.nodeList6MenuItem.Name = "dgx";
            this.nodeList6MenuItem.Text = "List 7";
            this.nodeList6MenuItem.Click += new EventHandler(this.ActivateTab6);
            // 
            // searchWindowMenuItem
            // 
            this.searchWindowMenuItem.Name = "dcw";
            this.searchWindowMenuItem.Text = "Search";
            this.searchWindowMenuItem.Click += new EventHandler(this.ShowNotes);
            // 
            // nodeOptionsPanelMenuItem
            // 
            this.nodeOptionsPanelMenuItem.Name = "dgo";
            this.nodeOptionsPanelMenuItem.Text = "Classes";
            this.nodeOptionsPanelMenuItem.Click += new EventHandler(this.SelectRootNode);
            // 
            // toolsMenu
            // 
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Text = "&Tools";
            this.toolsMenu.DropDown = this.contextMenu10;
            this.contextMenu10.Opening += new CancelEventHandler(this.UpdateMenuLabels);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            this.optionsMenuItem.Text = "&Options...";
            this.optionsMenuItem.Click += new EventHandler(this.ApplyOptions);
            // 
            // catalogViewMenuItem
            // 
            this.catalogViewMenuItem.Name = "catalogViewMenuItem";
            this.catalogViewMenuItem.Text = "Catalog &view options...";
            this.catalogViewMenuItem.Click += new EventHandler(this.OnSaveAsClick);
            // 
            // catalogClassesMenuItem
            // 
            this.catalogClassesMenuItem.Name = "catalogClassesMenuItem";
            this.catalogClassesMenuItem.Text = "Catalog &classes...";
            this.catalogClassesMenuItem.Click += new EventHandler(this.OnExportClick);
            // 
            // ratingSymbolsMenuItem
            // 
            this.ratingSymbolsMenuItem.Name = "ratingSymbolsMenuItem";
            this.ratingSymbolsMenuItem.Text = "&Rating symbols...";
            this.ratingSymbolsMenuItem.Click += new EventHandler(this.OnPropertiesClick);
            // 
            // catalogPropertiesMenuItem
            // 
            this.catalogPropertiesMenuItem.Name = "catalogPropertiesMenuItem";
            this.catalogPropertiesMenuItem.Text = "Catalog &properties...";
            this.catalogPropertiesMenuItem.Click += new EventHandler(this.OnNewFolderClick);
            // 
            // toolsSeparator1
            // 
            this.toolsSeparator1.Name = "toolsSeparator1";
            // 
            // option1Item
            // 
            this.option1Item.Name = "option1Item";
            this.option1Item.Text = "Option 1";
            this.option1Item.CheckOnClick = true;
            // 
            // option2Item
            // 
            this.option2Item.Name = "option2Item";
            this.option2Item.Text = "Option 2";
            this.option2Item.Click += new EventHandler(this.ToggleOption10);
            // 
            // option3Item
            // 
            this.option3Item.Name = "option3Item";
            this.option3Item.Text = "Option 3";
            this.option3Item.CheckOnClick = true;
            // 
            // option4Item
            // 
            this.option4Item.Name = "option4Item";
            this.option4Item.Text = "Option 4";
            this.option4Item.Click += new EventHandler(this.ToggleOption4);
            // 
            // option5Item
            // 
            this.option5Item.Name = "option5Item";
            this.option5Item.Text = "Option 5";
            this.option5Item.Click += new EventHandler(this.ToggleOption7);
            // 
            // option6Item
            // 
            this.option6Item.Name = "option6Item";
            this.option6Item.Text = "Option 6";
            this.option6Item.CheckOnClick = true;
            // 
            // option7Item
            // 
            this.option7Item.Name = "option7Item";
            this.option7Item.Text = "Option 7";
            this.option7Item.Click += new EventHandler(this.ToggleOption8);
            // 
            // option8Item
            // 
            this.option8Item.Name = "option8Item";
            this.option8Item.Text = "Option 8";
            this.option8Item.CheckOnClick = true;
            // 
            // option9Item
            // 
            this.option9Item.Name = "option9Item";
            this.option9Item.Text = "Option 9";
            this.option9Item.Click += new EventHandler(this.ToggleOption9);
            // 
            // option10Item
            // 
            this.option10Item.Name = "option10Item";
            this.option10Item.Text = "Option 10";
            this.option10Item.CheckOnClick = true;
            // 
            // option11Item
            // 
            this.option11Item.Name = "option11Item";
            this.option11Item.Text = "Option 11";
            this.option11Item.Click += new EventHandler(this.ToggleOption3);
            // 
            // option12Item
            // 
            this.option12Item.Name = "option12Item";
            this.option12Item.Text = "Option 12";
            this.option12Item.CheckOnClick = true;
            // 
            // option13Item
            // 
            this.option13Item.Name = "option13Item";
            this.option13Item.Text = "Option 13";
            this.option13Item.CheckOnClick = true;
            // 
            // option14Item
            // 
            this.option14Item.Name = "option14Item";
            this.option14Item.Text = "Option 14";
            this.option14Item.CheckOnClick = true;
            // 
            // option15Item
            // 
            this.option15Item.Name = "option15Item";
            this.option15Item.Text = "Option 15";
            this.option15Item.CheckOnClick = true;
            // 
            // ddt
            // 
            this.ddt.Name = "ddt";
            this.ddt.Text = "Option A";
            this.ddt.Click += new EventHandler(this.ToggleOption1);
            // 
            // ddl
            // 
            this.ddl.Name = "ddl";
            this.ddl.Text = "Option B";
            this.ddl.Click += new EventHandler(this.ToggleOption2);
            // 
            // dfi
            // 
            this.dfi.Name = "dfi";
            this.dfi.Text = "Option C";
            this.dfi.Click += new EventHandler(this.ToggleOption5);
            // 
            // dfj
            // 
            this.dfj.Name = "dfj";
            this.dfj.Text = "Option D";
            this.dfj.Click += new EventHandler(this.ToggleOption6);
            // 
            // treeOption1Item
            // 
            this.treeOption1Item.Name = "treeOption1Item";
            this.treeOption1Item.Text = "Tree option 1";
            this.treeOption1Item.CheckOnClick = true;
            // 
            // treeOption2Item
            // 
            this.treeOption2Item.Name = "treeOption2Item";
            this.treeOption2Item.Text = "Tree option 2";
            this.treeOption2Item.CheckOnClick = true;
            // 
            // toolsSeparator2
            // 
            this.toolsSeparator2.Name = "toolsSeparator2";
            // 
            // jumpToFoldersMenuItem
            // 
            this.jumpToFoldersMenuItem.Name = "jumpToFoldersMenuItem";
            this.jumpToFoldersMenuItem.Text = "&Jump to folders";
            this.jumpToFoldersMenuItem.Click += new EventHandler(this.ToggleEoiOption);
            // 
            // keepPositionMenuItem
            // 
            this.keepPositionMenuItem.Name = "keepPositionMenuItem";
            this.keepPositionMenuItem.Text = "&Keep window position";
            this.keepPositionMenuItem.Click += new EventHandler(this.ToggleEspOption);
            // 
            // minimizeToTrayMenuItem
            // 
            this.minimizeToTrayMenuItem.Name = "minimizeToTrayMenuItem";
            this.minimizeToTrayMenuItem.Text = "&Minimize to tray";
            this.minimizeToTrayMenuItem.Click += new EventHandler(this.ToggleErrOption);
            // 
            // confirmOnCloseMenuItem
            // 
            this.confirmOnCloseMenuItem.Name = "confirmOnCloseMenuItem";
            this.confirmOnCloseMenuItem.Text = "&Confirm on close";
            this.confirmOnCloseMenuItem.Click += new EventHandler(this.ToggleErsOption);
            // 
            // alternateLayoutMenuItem
            // 
            this.alternateLayoutMenuItem.Name = "alternateLayoutMenuItem";
            this.alternateLayoutMenuItem.Text = "&Alternate layout";
            this.alternateLayoutMenuItem.Click += new EventHandler(this.ToggleEqsOption);
            // 
            // showPanelMenuItem
            // 
            this.showPanelMenuItem.Name = "showPanelMenuItem";
            this.showPanelMenuItem.Text = "Show &panel";
            this.showPanelMenuItem.Click += new EventHandler(this.ToggleErePanel);
            // 
            // previewScaleMenuItem
            // 
            this.previewScaleMenuItem.Name = "previewScaleMenuItem";
            this.previewScaleMenuItem.Text = "Preview scale";
            this.previewScaleMenuItem.Click += new EventHandler(this.ShowPreviewScaleDialog);
            // 
            // previewSizeMenuItem
            // 
            this.previewSizeMenuItem.Name = "previewSizeMenuItem";
            this.previewSizeMenuItem.Text = "Preview size";
            this.previewSizeMenuItem.Click += new EventHandler(this.ShowPreviewSizeDialog);
            // 
            // useCurrentFolderMenuItem
            // 
            this.useCurrentFolderMenuItem.Name = "useCurrentFolderMenuItem";
            this.useCurrentFolderMenuItem.Text = "Use current folder";
            this.useCurrentFolderMenuItem.CheckOnClick = true;
            // 
            // useTempFolderMenuItem
            // 
            this.useTempFolderMenuItem.Name = "useTempFolderMenuItem";
            this.useTempFolderMenuItem.Text = "Use temporary folder";
            this.useTempFolderMenuItem.CheckOnClick = true;
            // 
            // helpMenu
            // 
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            this.helpMenu.DropDown = this.contextMenu11;
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "&Help topics";
            this.helpMenuItem.Click += new EventHandler(this.ResetLayout);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "updateMenuItem";
            this.updateMenuItem.Text = "Check for &updates";
            this.updateMenuItem.Click += new EventHandler(this.ConfirmAndDelete);
            // 
            // alternateSourceMenuItem
            // 
            this.alternateSourceMenuItem.Name = "alternateSourceMenuItem";
            this.alternateSourceMenuItem.Text = "Check for updates (&alternate)";
            this.alternateSourceMenuItem.Click += new EventHandler(this.ConfirmAndDelete);
            // 
            // registerMenuItem
            // 
            this.registerMenuItem.Name = "registerMenuItem";
            this.registerMenuItem.Text = "&Enter licence key...";
            this.registerMenuItem.Click += new EventHandler(this.ChangeStoragePath);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "&About...";
            this.aboutMenuItem.Click += new EventHandler(this.ShowFontDialog);
            // 
            // openItemMenuItem
            // 
            this.openItemMenuItem.Name = "openItemMenuItem";
            this.openItemMenuItem.Text = "&Open";
            this.openItemMenuItem.Click += new EventHandler(this.ActivateSelection);
            // 
            // openLocationMenuItem2
            // 
            this.openLocationMenuItem2.Name = "openLocationMenuItem2";
            this.openLocationMenuItem2.Text = "Open &location";
            this.openLocationMenuItem2.Click += new EventHandler(this.OpenLocation);
            // 
            // ctxSeparator1
            // 
            this.ctxSeparator1.Name = "ctxSeparator1";
            // 
            // labelMenuItem
            // 
            this.labelMenuItem.Name = "labelMenuItem";
            this.labelMenuItem.Text = "&Labels";
            this.labelMenuItem.DropDown = this.LabelMenu;
            // 
            // SourceMenuItem
            // 
            this.SourceMenuItem.Name = "SourceMenuItem";
            this.SourceMenuItem.Text = "&Sources";
            this.SourceMenuItem.DropDown = this.SourceMenu;
            // 
            // RecentMenuItem
            // 
            this.RecentMenuItem.Name = "RecentMenuItem";
            this.RecentMenuItem.Text = "&Recent labels";
            this.RecentMenuItem.DropDown = this.RecentMenu;
            // 
            // presetsMenuItem
            // 
            this.presetsMenuItem.Name = "presetsMenuItem";
            this.presetsMenuItem.Text = "&Presets";
            this.presetsMenuItem.DropDown = this.contextMenu3;
            // 
            // ratingMenuItem2
            // 
            this.ratingMenuItem2.Name = "ratingMenuItem2";
            this.ratingMenuItem2.Text = "&Rating";
            this.ratingMenuItem2.DropDown = this.ratingMenu;
            // 
            // marksMenuItem
            // 
            this.marksMenuItem.Name = "marksMenuItem";
            this.marksMenuItem.Text = "&Mark";
            this.marksMenuItem.DropDown = this.contextMenu12;
            // 
            // toggleMarkMenuItem
            // 
            this.toggleMarkMenuItem.Name = "djq";
            this.toggleMarkMenuItem.Text = "Toggle mark";
            this.toggleMarkMenuItem.Tag = this.toggleMarkMenuItem.Name;
            this.toggleMarkMenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // dkd
            // 
            this.dkd.Name = "dkd";
            this.dkd.Text = "Set mark";
            this.dkd.Tag = this.dkd.Name;
            this.dkd.Click += new EventHandler(this.OnContextItemAction);
            // 
            // dlc
            // 
            this.dlc.Name = "dlc";
            this.dlc.Text = "Set mark on all";
            this.dlc.Tag = this.dlc.Name;
            this.dlc.Click += new EventHandler(this.OnContextItemAction);
            // 
            // clearMarkMenuItem
            // 
            this.clearMarkMenuItem.Name = "dkc";
            this.clearMarkMenuItem.Text = "Clear mark";
            this.clearMarkMenuItem.Tag = this.clearMarkMenuItem.Name;
            this.clearMarkMenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // djp
            // 
            this.djp.Name = "djp";
            this.djp.Text = "Link";
            this.djp.Tag = this.djp.Name;
            this.djp.Click += new EventHandler(this.OnContextItemAction);
            // 
            // groupsMenuItem
            // 
            this.groupsMenuItem.Name = "groupsMenuItem";
            this.groupsMenuItem.Text = "&Group";
            this.groupsMenuItem.DropDown = this.contextMenu13;
            // 
            // group1MenuItem
            // 
            this.group1MenuItem.Name = "djs";
            this.group1MenuItem.Text = "Group 1";
            this.group1MenuItem.Tag = this.group1MenuItem.Name;
            this.group1MenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // group2MenuItem
            // 
            this.group2MenuItem.Name = "djt";
            this.group2MenuItem.Text = "Group 2";
            this.group2MenuItem.Tag = this.group2MenuItem.Name;
            this.group2MenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // group3MenuItem
            // 
            this.group3MenuItem.Name = "dju";
            this.group3MenuItem.Text = "Group 3";
            this.group3MenuItem.Tag = this.group3MenuItem.Name;
            this.group3MenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // group4MenuItem
            // 
            this.group4MenuItem.Name = "djx";
            this.group4MenuItem.Text = "Group 4";
            this.group4MenuItem.Tag = this.group4MenuItem.Name;
            this.group4MenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // group8MenuItem
            // 
            this.group8MenuItem.Name = "djv";
            this.group8MenuItem.Text = "Group 8";
            this.group8MenuItem.Tag = this.group8MenuItem.Name;
            this.group8MenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // noGroupMenuItem
            // 
            this.noGroupMenuItem.Name = "djw";
            this.noGroupMenuItem.Text = "No group";
            this.noGroupMenuItem.Tag = this.noGroupMenuItem.Name;
            this.noGroupMenuItem.Click += new EventHandler(this.OnContextItemAction);
            // 
            // flagMenuItem
            // 
            this.flagMenuItem.Name = "flagMenuItem";
            this.flagMenuItem.Text = "&Flag";
            this.flagMenuItem.DropDown = this.contextMenu14;
            // 
            // toggleFlagMenuItem
            // 
            this.toggleFlagMenuItem.Name = "cwk";
            this.toggleFlagMenuItem.Text = "Toggle flag";
            this.toggleFlagMenuItem.Click += new EventHandler(this.OnSetFlagClick);
            // 
            // setFlagMenuItem
            // 
            this.setFlagMenuItem.Name = "cwv";
            this.setFlagMenuItem.Text = "Set flag";
            this.setFlagMenuItem.Click += new EventHandler(this.OnSetFlagClick);
            // 
            // excludeMenuItem
            // 
            this.excludeMenuItem.Name = "excludeMenuItem";
            this.excludeMenuItem.Text = "E&xclude";
            this.excludeMenuItem.Click += new EventHandler(this.ExcludeItem);
            // 
            // includeMenuItem
            // 
            this.includeMenuItem.Name = "includeMenuItem";
            this.includeMenuItem.Text = "&Include";
            this.includeMenuItem.Click += new EventHandler(this.IncludeItem);
            // 
            // resetEntriesMenuItem
            // 
            this.resetEntriesMenuItem.Name = "resetEntriesMenuItem";
            this.resetEntriesMenuItem.Text = "Reset &entries";
            this.resetEntriesMenuItem.Click += new EventHandler(this.ResetEntries);
            // 
            // copyListMenuItem
            // 
            this.copyListMenuItem.Name = "copyListMenuItem";
            this.copyListMenuItem.Text = "&Copy list as text...";
            this.copyListMenuItem.Click += new EventHandler(this.CopyListAsText);
            // 
            // orderMenuItem
            // 
            this.orderMenuItem.Name = "orderMenuItem";
            this.orderMenuItem.Text = "&Order files";
            this.orderMenuItem.DropDown = this.orderMenu;
            // 
            // orderMenu
            // 
            this.orderMenu.Items.AddRange(new ToolStripItem[] {
            this.writeTextOrderMenuItem,
            this.writeLinkOrderMenuItem,
            this.readTextOrderMenuItem,
            this.readLinkOrderMenuItem,
            this.editTextOrderMenuItem,
            this.editLinkOrderMenuItem,
            this.gatherTextOrderMenuItem,
            this.gatherLinkOrderMenuItem,
            this.duplicateCheckMenuItem});
            this.orderMenu.Name = "orderMenu";
            // 
            // writeTextOrderMenuItem
            // 
            this.writeTextOrderMenuItem.Name = "writeTextOrderMenuItem";
            this.writeTextOrderMenuItem.Text = "Write to folder (text)";
            this.writeTextOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // writeLinkOrderMenuItem
            // 
            this.writeLinkOrderMenuItem.Name = "writeLinkOrderMenuItem";
            this.writeLinkOrderMenuItem.Text = "Write to folder (linked)";
            this.writeLinkOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // readTextOrderMenuItem
            // 
            this.readTextOrderMenuItem.Name = "readTextOrderMenuItem";
            this.readTextOrderMenuItem.Text = "Read from folder (text)";
            this.readTextOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // readLinkOrderMenuItem
            // 
            this.readLinkOrderMenuItem.Name = "readLinkOrderMenuItem";
            this.readLinkOrderMenuItem.Text = "Read from folder (linked)";
            this.readLinkOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // editTextOrderMenuItem
            // 
            this.editTextOrderMenuItem.Name = "editTextOrderMenuItem";
            this.editTextOrderMenuItem.Text = "Edit and write (text)...";
            this.editTextOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // editLinkOrderMenuItem
            // 
            this.editLinkOrderMenuItem.Name = "editLinkOrderMenuItem";
            this.editLinkOrderMenuItem.Text = "Edit and write (linked)...";
            this.editLinkOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // gatherTextOrderMenuItem
            // 
            this.gatherTextOrderMenuItem.Name = "gatherTextOrderMenuItem";
            this.gatherTextOrderMenuItem.Text = "Gather into folder (text)";
            this.gatherTextOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // gatherLinkOrderMenuItem
            // 
            this.gatherLinkOrderMenuItem.Name = "gatherLinkOrderMenuItem";
            this.gatherLinkOrderMenuItem.Text = "Gather into folder (linked)";
            this.gatherLinkOrderMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // duplicateCheckMenuItem
            // 
            this.duplicateCheckMenuItem.Name = "duplicateCheckMenuItem";
            this.duplicateCheckMenuItem.Text = "Check for &duplicates...";
            this.duplicateCheckMenuItem.Click += new EventHandler(this.OnOrderFileClick);
            // 
            // ctxSeparator2
            // 
            this.ctxSeparator2.Name = "ctxSeparator2";
            // 
            // refreshNodeMenuItem
            // 
            this.refreshNodeMenuItem.Name = "refreshNodeMenuItem";
            this.refreshNodeMenuItem.Text = "Re&fresh from disk";
            this.refreshNodeMenuItem.Click += new EventHandler(this.RefreshNode2);
            // 
            // confirmReloadMenuItem
            // 
            this.confirmReloadMenuItem.Name = "confirmReloadMenuItem";
            this.confirmReloadMenuItem.Text = "Re&load from disk...";
            this.confirmReloadMenuItem.Click += new EventHandler(this.ConfirmReload);
            // 
            // dlx
            // 
            this.dlx.Name = "dlx";
            this.dlx.Text = "Re&scan...";
            this.dlx.Click += new EventHandler(this.ReloadTree);
            // 
            // removeSelectedMenuItem
            // 
            this.removeSelectedMenuItem.Name = "removeSelectedMenuItem";
            this.removeSelectedMenuItem.Text = "&Remove";
            this.removeSelectedMenuItem.Click += new EventHandler(this.RemoveSelected);
            // 
            // deleteSelectedMenuItem
            // 
            this.deleteSelectedMenuItem.Name = "deleteSelectedMenuItem";
            this.deleteSelectedMenuItem.Text = "Classes by &extension...";
            this.deleteSelectedMenuItem.Click += new EventHandler(this.DeleteSelectedItems);
            // 
            // PrimaryPresetsItem
            // 
            this.PrimaryPresetsItem.Name = "PrimaryPresetsItem";
            this.PrimaryPresetsItem.Text = "Primary";
            // 
            // SecondaryPresetsItem
            // 
            this.SecondaryPresetsItem.Name = "SecondaryPresetsItem";
            this.SecondaryPresetsItem.Text = "Secondary";
            // 
            // reloadListMenuItem
            // 
            this.reloadListMenuItem.Name = "reloadListMenuItem";
            this.reloadListMenuItem.Text = "&Move here";
            this.reloadListMenuItem.Click += new EventHandler(this.RunWithAlternateFlag);
            // 
            // reloadTreeMenuItem
            // 
            this.reloadTreeMenuItem.Name = "reloadTreeMenuItem";
            this.reloadTreeMenuItem.Text = "&Copy here";
            this.reloadTreeMenuItem.Click += new EventHandler(this.ReloadTreeAndList);
            // 
            // dropSeparator1
            // 
            this.dropSeparator1.Name = "dropSeparator1";
            // 
            // linkHereMenuItem
            // 
            this.linkHereMenuItem.Name = "linkHereMenuItem";
            this.linkHereMenuItem.Text = "&Link here";
            this.linkHereMenuItem.Click += new EventHandler(this.ReloadTreeAndList);
            // 
            // linkFilesMenuItem
            // 
            this.linkFilesMenuItem.Name = "linkFilesMenuItem";
            this.linkFilesMenuItem.Text = "Link &files here";
            this.linkFilesMenuItem.Click += new EventHandler(this.ReloadTreeAndList);
            // 
            // dropSeparator2
            // 
            this.dropSeparator2.Name = "dropSeparator2";
            // 
            // newFolderWithFilesMenuItem
            // 
            this.newFolderWithFilesMenuItem.Name = "newFolderWithFilesMenuItem";
            this.newFolderWithFilesMenuItem.Text = "New folder with &files";
            this.newFolderWithFilesMenuItem.Click += new EventHandler(this.CreateFolderFromMenu);
            // 
            // newFolderWithSubfoldersMenuItem
            // 
            this.newFolderWithSubfoldersMenuItem.Name = "newFolderWithSubfoldersMenuItem";
            this.newFolderWithSubfoldersMenuItem.Text = "New folder with &subfolders";
            this.newFolderWithSubfoldersMenuItem.Click += new EventHandler(this.CreateFolderFromMenu);
            // 
            // newFolderWithAllMenuItem
            // 
            this.newFolderWithAllMenuItem.Name = "newFolderWithAllMenuItem";
            this.newFolderWithAllMenuItem.Text = "New folder with &all";
            this.newFolderWithAllMenuItem.Click += new EventHandler(this.CreateFolderFromMenu);
            // 
            // newFolderMenuItem
            // 
            this.newFolderMenuItem.Name = "newFolderMenuItem";
            this.newFolderMenuItem.Text = "&New folder";
            this.newFolderMenuItem.Click += new EventHandler(this.CreateNewFolder);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Name = "renameMenuItem";
            this.renameMenuItem.Text = "Copy and &rename";
            this.renameMenuItem.Click += new EventHandler(this.RenameSelectedItem);
            // 
            // moveRenameMenuItem
            // 
            this.moveRenameMenuItem.Name = "moveRenameMenuItem";
            this.moveRenameMenuItem.Text = "Move and r&ename";
            this.moveRenameMenuItem.Click += new EventHandler(this.RunWithFlagSet);
            // 
            // fileItem0
            // 
            this.fileItem0.Name = "fileItem0";
            this.fileItem0.Click += new EventHandler(this.SetRating);
            // 
            // fileItem1
            // 
            this.fileItem1.Name = "fileItem1";
            this.fileItem1.Click += new EventHandler(this.SetRating);
            // 
            // fileItem2
            // 
            this.fileItem2.Name = "fileItem2";
            this.fileItem2.Click += new EventHandler(this.SetRating);
            // 
            // fileItem3
            // 
            this.fileItem3.Name = "fileItem3";
            this.fileItem3.Click += new EventHandler(this.SetRating);
            // 
            // fileItem4
            // 
            this.fileItem4.Name = "fileItem4";
            this.fileItem4.Click += new EventHandler(this.SetRating);
            // 
            // fileItem5
            // 
            this.fileItem5.Name = "fileItem5";
            this.fileItem5.Click += new EventHandler(this.SetRating);
            // 
            // fileItem6
            // 
            this.fileItem6.Name = "fileItem6";
            this.fileItem6.Click += new EventHandler(this.SetRating);
            // 
            // fileItem7
            // 
            this.fileItem7.Name = "fileItem7";
            this.fileItem7.Click += new EventHandler(this.SetRating);
            // 
            // fileItem8
            // 
            this.fileItem8.Name = "fileItem8";
            this.fileItem8.Click += new EventHandler(this.SetRating);
            // 
            // fileItem9
            // 
            this.fileItem9.Name = "fileItem9";
            this.fileItem9.Click += new EventHandler(this.SetRating);
            // 
            // fileItem10
            // 
            this.fileItem10.Name = "fileItem10";
            this.fileItem10.Click += new EventHandler(this.SetRating);
            // 
            // fileItem11
            // 
            this.fileItem11.Name = "fileItem11";
            this.fileItem11.Click += new EventHandler(this.SetRating);
            // 
            // fileItem12
            // 
            this.fileItem12.Name = "fileItem12";
            this.fileItem12.Click += new EventHandler(this.SetRating);
            // 
            // fileItem13
            // 
            this.fileItem13.Name = "fileItem13";
            this.fileItem13.Click += new EventHandler(this.SetRating);
            // 
            // fileItem14
            // 
            this.fileItem14.Name = "fileItem14";
            this.fileItem14.Click += new EventHandler(this.SetRating);
            // 
            // fileItem15
            // 
            this.fileItem15.Name = "fileItem15";
            this.fileItem15.Click += new EventHandler(this.SetRating);
            // 
            // fileItem16
            // 
            this.fileItem16.Name = "fileItem16";
            this.fileItem16.Click += new EventHandler(this.SetRating);
            // 
            // fileItem17
            // 
            this.fileItem17.Name = "fileItem17";
            this.fileItem17.Click += new EventHandler(this.SetRating);
            // 
            // fileItem18
            // 
            this.fileItem18.Name = "fileItem18";
            this.fileItem18.Click += new EventHandler(this.SetRating);
            // 
            // fileItem19
            // 
            this.fileItem19.Name = "fileItem19";
            this.fileItem19.Click += new EventHandler(this.SetRating);
            // 
            // tabItem0
            // 
            this.tabItem0.Name = "tabItem0";
            this.tabItem0.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem1
            // 
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem2
            // 
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem3
            // 
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem4
            // 
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem5
            // 
            this.tabItem5.Name = "tabItem5";
            this.tabItem5.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem6
            // 
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem7
            // 
            this.tabItem7.Name = "tabItem7";
            this.tabItem7.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem8
            // 
            this.tabItem8.Name = "tabItem8";
            this.tabItem8.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem9
            // 
            this.tabItem9.Name = "tabItem9";
            this.tabItem9.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem10
            // 
            this.tabItem10.Name = "tabItem10";
            this.tabItem10.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem11
            // 
            this.tabItem11.Name = "tabItem11";
            this.tabItem11.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem12
            // 
            this.tabItem12.Name = "tabItem12";
            this.tabItem12.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem13
            // 
            this.tabItem13.Name = "tabItem13";
            this.tabItem13.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem14
            // 
            this.tabItem14.Name = "tabItem14";
            this.tabItem14.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem15
            // 
            this.tabItem15.Name = "tabItem15";
            this.tabItem15.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem16
            // 
            this.tabItem16.Name = "tabItem16";
            this.tabItem16.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem17
            // 
            this.tabItem17.Name = "tabItem17";
            this.tabItem17.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem18
            // 
            this.tabItem18.Name = "tabItem18";
            this.tabItem18.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // tabItem19
            // 
            this.tabItem19.Name = "tabItem19";
            this.tabItem19.Click += new EventHandler(this.SetLabelFromOptions);
            // 
            // historyItem0
            // 
            this.historyItem0.Name = "historyItem0";
            this.historyItem0.Visible = false;
            this.historyItem0.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem1
            // 
            this.historyItem1.Name = "historyItem1";
            this.historyItem1.Visible = false;
            this.historyItem1.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem2
            // 
            this.historyItem2.Name = "historyItem2";
            this.historyItem2.Visible = false;
            this.historyItem2.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem3
            // 
            this.historyItem3.Name = "historyItem3";
            this.historyItem3.Visible = false;
            this.historyItem3.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem4
            // 
            this.historyItem4.Name = "historyItem4";
            this.historyItem4.Visible = false;
            this.historyItem4.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem5
            // 
            this.historyItem5.Name = "historyItem5";
            this.historyItem5.Visible = false;
            this.historyItem5.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem6
            // 
            this.historyItem6.Name = "historyItem6";
            this.historyItem6.Visible = false;
            this.historyItem6.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem7
            // 
            this.historyItem7.Name = "historyItem7";
            this.historyItem7.Visible = false;
            this.historyItem7.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem8
            // 
            this.historyItem8.Name = "historyItem8";
            this.historyItem8.Visible = false;
            this.historyItem8.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem9
            // 
            this.historyItem9.Name = "historyItem9";
            this.historyItem9.Visible = false;
            this.historyItem9.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem10
            // 
            this.historyItem10.Name = "historyItem10";
            this.historyItem10.Visible = false;
            this.historyItem10.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem11
            // 
            this.historyItem11.Name = "historyItem11";
            this.historyItem11.Visible = false;
            this.historyItem11.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem12
            // 
            this.historyItem12.Name = "historyItem12";
            this.historyItem12.Visible = false;
            this.historyItem12.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem13
            // 
            this.historyItem13.Name = "historyItem13";
            this.historyItem13.Visible = false;
            this.historyItem13.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem14
            // 
            this.historyItem14.Name = "historyItem14";
            this.historyItem14.Visible = false;
            this.historyItem14.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem15
            // 
            this.historyItem15.Name = "historyItem15";
            this.historyItem15.Visible = false;
            this.historyItem15.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem16
            // 
            this.historyItem16.Name = "historyItem16";
            this.historyItem16.Visible = false;
            this.historyItem16.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem17
            // 
            this.historyItem17.Name = "historyItem17";
            this.historyItem17.Visible = false;
            this.historyItem17.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem18
            // 
            this.historyItem18.Name = "historyItem18";
            this.historyItem18.Visible = false;
            this.historyItem18.Click += new EventHandler(this.SetLabel);
            // 
            // historyItem19
            // 
            this.historyItem19.Name = "historyItem19";
            this.historyItem19.Visible = false;
            this.historyItem19.Click += new EventHandler(this.SetLabel);
            // 
            // searchItem0
            // 
            this.searchItem0.Name = "searchItem0";
            // 
            // searchItem1
            // 
            this.searchItem1.Name = "searchItem1";
            // 
            // searchItem2
            // 
            this.searchItem2.Name = "searchItem2";
            // 
            // searchItem3
            // 
            this.searchItem3.Name = "searchItem3";
            // 
            // searchItem4
            // 
            this.searchItem4.Name = "searchItem4";
            // 
            // searchItem5
            // 
            this.searchItem5.Name = "searchItem5";
            // 
            // searchItem6
            // 
            this.searchItem6.Name = "searchItem6";
            // 
            // searchItem7
            // 
            this.searchItem7.Name = "searchItem7";
            // 
            // searchItem8
            // 
            this.searchItem8.Name = "searchItem8";
            // 
            // searchItem9
            // 
            this.searchItem9.Name = "searchItem9";
            // 
            // searchItem10
            // 
            this.searchItem10.Name = "searchItem10";
            // 
            // searchItem11
            // 
            this.searchItem11.Name = "searchItem11";
            // 
            // searchItem12
            // 
            this.searchItem12.Name = "searchItem12";
            // 
            // searchItem13
            // 
            this.searchItem13.Name = "searchItem13";
            // 
            // searchItem14
            // 
            this.searchItem14.Name = "searchItem14";
            // 
            // searchItem15
            // 
            this.searchItem15.Name = "searchItem15";
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
            this.newButton,
            this.openButton,
            this.saveButton,
            this.toolSeparator1,
            this.backButton,
            this.forwardButton,
            this.historyButton,
            this.undoButton,
            this.redoButton,
            this.toolSeparator2,
            this.dropDownButton1,
            this.dropDownButton2,
            this.dropDownButton3,
            this.dropDownButton4,
            this.dropDownButton5,
            this.dropDownButton6,
            this.dropDownButton7,
            this.modeButton1,
            this.modeButton2,
            this.modeButton3,
            this.modeButton4,
            this.detailsButton,
            this.autoRefreshButton,
            this.viewIconButton,
            this.addressBox,
            this.searchBox,
            this.registerButton});
            this.mainToolStrip.Name = "mainToolStrip";
            // 
            // newButton
            // 
            this.newButton.Name = "newButton";
            this.newButton.Text = "New";
            this.newButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.newButton.Click += new EventHandler(this.OnPreviousClick);
            // 
            // openButton
            // 
            this.openButton.Name = "openButton";
            this.openButton.Text = "Open";
            this.openButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.openButton.Click += new EventHandler(this.OnNextClick);
            // 
            // saveButton
            // 
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Save";
            this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.saveButton.Click += new EventHandler(this.OnRefreshClick);
            // 
            // toolSeparator1
            // 
            this.toolSeparator1.Name = "toolSeparator1";
            // 
            // backButton
            // 
            this.backButton.Name = "backButton";
            this.backButton.Text = "Back";
            this.backButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.backButton.ButtonClick += new EventHandler(this.NavigateBackward);
            this.backButton.DropDownOpening += new EventHandler(this.RebuildDropDownMenu);
            // 
            // forwardButton
            // 
            this.forwardButton.Name = "forwardButton";
            this.forwardButton.Text = "Forward";
            this.forwardButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.forwardButton.ButtonClick += new EventHandler(this.NavigateForward);
            // 
            // historyButton
            // 
            this.historyButton.Name = "historyButton";
            this.historyButton.Text = "History";
            this.historyButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.historyButton.DropDownOpening += new EventHandler(this.RebuildDropDownMenu);
            // 
            // undoButton
            // 
            this.undoButton.Name = "undoButton";
            this.undoButton.Text = "Undo";
            this.undoButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.undoButton.DropDownOpening += new EventHandler(this.BuildBackMenu);
            this.undoButton.ButtonClick += new EventHandler(this.UndoLastAction);
            // 
            // redoButton
            // 
            this.redoButton.Name = "redoButton";
            this.redoButton.Text = "Redo";
            this.redoButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.redoButton.DropDownOpening += new EventHandler(this.BuildForwardMenu);
            this.redoButton.ButtonClick += new EventHandler(this.RedoLastAction);
            // 
            // toolSeparator2
            // 
            this.toolSeparator2.Name = "toolSeparator2";
            // 
            // dropDownButton1
            // 
            this.dropDownButton1.Name = "dropDownButton1";
            this.dropDownButton1.Text = "Files";
            this.dropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton1.DropDown = this.contextMenuStrip1;
            // 
            // dropDownButton2
            // 
            this.dropDownButton2.Name = "dropDownButton2";
            this.dropDownButton2.Text = "Records";
            this.dropDownButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton2.DropDown = this.contextMenuStrip2;
            // 
            // dropDownButton3
            // 
            this.dropDownButton3.Name = "dropDownButton3";
            this.dropDownButton3.Text = "Visited";
            this.dropDownButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton3.DropDown = this.contextMenuStrip3;
            // The label slots are in the label menu (the Labels button), so this one has no items.
            this.dropDownButton3.Visible = false;
            // 
            // dropDownButton4
            // 
            this.dropDownButton4.Name = "dropDownButton4";
            this.dropDownButton4.Text = "Searches";
            this.dropDownButton4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton4.DropDown = this.contextMenuStrip4;
            // 
            // dropDownButton5
            // 
            this.dropDownButton5.Name = "dropDownButton5";
            this.dropDownButton5.Text = "Labels";
            this.dropDownButton5.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton5.DropDown = this.LabelMenu;
            // 
            // dropDownButton6
            // 
            this.dropDownButton6.Name = "dropDownButton6";
            this.dropDownButton6.Text = "Sources";
            this.dropDownButton6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton6.DropDown = this.SourceMenu;
            // 
            // dropDownButton7
            // 
            this.dropDownButton7.Name = "dropDownButton7";
            this.dropDownButton7.Text = "Recent";
            this.dropDownButton7.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.dropDownButton7.DropDown = this.RecentMenu;
            // 
            // modeButton1
            // 
            this.modeButton1.Name = "modeButton1";
            this.modeButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // modeButton2
            // 
            this.modeButton2.Name = "modeButton2";
            this.modeButton2.Text = "2";
            this.modeButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // modeButton3
            // 
            this.modeButton3.Name = "modeButton3";
            this.modeButton3.Text = "3";
            this.modeButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // modeButton4
            // 
            this.modeButton4.Name = "modeButton4";
            this.modeButton4.Text = "4";
            this.modeButton4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // detailsButton
            // 
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Text = "Details";
            this.detailsButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.detailsButton.CheckOnClick = true;
            // 
            // autoRefreshButton
            // 
            this.autoRefreshButton.Name = "autoRefreshButton";
            this.autoRefreshButton.Text = "Auto refresh";
            this.autoRefreshButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.autoRefreshButton.CheckOnClick = true;
            // 
            // viewIconButton
            // 
            this.viewIconButton.Name = "viewIconButton";
            this.viewIconButton.Text = "View";
            this.viewIconButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // 
            // addressBox
            // 
            this.addressBox.Name = "addressBox";
            // 
            // searchBox
            // 
            this.searchBox.Name = "searchBox";
            // 
            // registerButton
            // 
            this.registerButton.Name = "registerButton";
            this.registerButton.Text = "Register";
            this.registerButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.registerButton.Alignment = ToolStripItemAlignment.Right;
            this.registerButton.Click += new EventHandler(this.ChangeStoragePath);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.StatusLabel,
            this.BusyLabel,
            this.statusPanel,
            this.ProgressBar});
            this.statusStrip.Name = "statusStrip";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Spring = true;
            this.StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BusyLabel
            // 
            this.BusyLabel.Name = "BusyLabel";
            // 
            // statusPanel
            // 
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.BorderSides = ToolStripStatusLabelBorderSides.All;
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Visible = false;
            // 
            // dockHost
            // 
            this.dockHost = new DockingHost(this.components);
            this.dockHost.Dock = DockStyle.Fill;
            this.dockHost.AllowDrop = true;
            this.dockHost.Name = "dockHost";
            // 
            // timers
            // 
            this.openQueueTimer = new Timer(this.components);
            this.openQueueTimer.Interval = 100;
            this.openQueueTimer.Tick += new EventHandler(this.OnOpenQueueTick);
            this.delayedTimer = new Timer(this.components);
            this.delayedTimer.Interval = 500;
            this.delayedTimer.Tick += new EventHandler(this.OnDelayedTick);
            this.focusTimer = new Timer(this.components);
            this.focusTimer.Interval = 100;
            this.focusTimer.Tick += new EventHandler(this.OnFocusTimerTick);
            this.statusTimer = new Timer(this.components);
            this.statusTimer.Interval = 1000;
            this.statusTimer.Tick += new EventHandler(this.RunPeriodicRefresh);
            this.folderScanner = new ScanTimer(this.components);
            this.folderScanner.Interval = 1000;
            this.folderScanner.Tick += new EventHandler(this.StartFolderWatch);
            // 
            // dialogs
            // 
            this.OpenDialog = new OpenFileDialog();
            this.SaveDialog = new SaveFileDialog();
            this.FolderDialog = new FolderBrowserDialog();
            this.FileDialog = new OpenFileDialog();
            this.ColorPicker = new ColorDialog();
            // 
            // fenbeTix
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(998, 692);
            this.Controls.Add(this.dockHost);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.KeyPreview = true;
            this.Name = "fenbeTix";
            this.Load += new EventHandler(this.HandleLoad);
            this.Activated += new EventHandler(this.HandleActivated);
            this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            this.MouseDown += new MouseEventHandler(this.ActivateOnMouseDown);
            this.mainMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.ToolItemClicked);
            this.statusStrip.Paint += new PaintEventHandler(this.PaintStatus);
            Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(this.HandleSessionEnding);
            this.contextMenu1.ResumeLayout(false);
            this.contextMenu2.ResumeLayout(false);
            this.DropMenu.ResumeLayout(false);
            this.contextMenu3.ResumeLayout(false);
            this.contextMenu4.ResumeLayout(false);
            this.contextMenu5.ResumeLayout(false);
            this.contextMenu6.ResumeLayout(false);
            this.contextMenu7.ResumeLayout(false);
            this.contextMenu8.ResumeLayout(false);
            this.contextMenu9.ResumeLayout(false);
            this.contextMenu10.ResumeLayout(false);
            this.contextMenu11.ResumeLayout(false);
            this.contextMenu12.ResumeLayout(false);
            this.contextMenu13.ResumeLayout(false);
            this.contextMenu14.ResumeLayout(false);
            this.contextMenu15.ResumeLayout(false);
            this.contextMenu16.ResumeLayout(false);
            this.contextMenu17.ResumeLayout(false);
            this.contextMenu18.ResumeLayout(false);
            this.contextMenu19.ResumeLayout(false);
            this.contextMenu20.ResumeLayout(false);
            this.contextMenu21.ResumeLayout(false);
            this.contextMenu22.ResumeLayout(false);
            this.contextMenu23.ResumeLayout(false);
            this.contextMenu24.ResumeLayout(false);
            this.contextMenu25.ResumeLayout(false);
            this.contextMenu26.ResumeLayout(false);
            this.contextMenu27.ResumeLayout(false);
            this.contextMenu28.ResumeLayout(false);
            this.contextMenu29.ResumeLayout(false);
            this.contextMenu30.ResumeLayout(false);
            this.ratingMenu.ResumeLayout(false);
            this.fineRatingMenu.ResumeLayout(false);
            this.LabelMenu.ResumeLayout(false);
            this.SourceMenu.ResumeLayout(false);
            this.RecentMenu.ResumeLayout(false);
            this.orderMenu.ResumeLayout(false);
            this.cmbViewSubmenu.ResumeLayout(false);
            this.cmbView.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.contextMenuStrip6.ResumeLayout(false);
            this.contextMenuStrip7.ResumeLayout(false);
            this.contextMenuStrip8.ResumeLayout(false);
            this.contextMenuStrip9.ResumeLayout(false);
            this.contextMenuStrip10.ResumeLayout(false);
            this.contextMenuStrip11.ResumeLayout(false);
            this.contextMenuStrip12.ResumeLayout(false);
            this.contextMenuStrip13.ResumeLayout(false);
            this.customMenu1.ResumeLayout(false);
            this.customMenu2.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DockingHost dockHost;
        private Timer openQueueTimer;
        private Timer delayedTimer;
        private Timer focusTimer;
        private Timer statusTimer;
        private ScanTimer folderScanner;
        private Timer responseTimer;
        private OpenFileDialog OpenDialog;
        private SaveFileDialog SaveDialog;
        private FolderBrowserDialog FolderDialog;
        private OpenFileDialog FileDialog;
        private ColorDialog ColorPicker;
        private App.FileTree.ContextMenu contextMenu1;
        private App.FileTree.ContextMenu contextMenu2;
        public App.FileTree.ContextMenu DropMenu;
        private App.FileTree.ContextMenu contextMenu3;
        private App.FileTree.ContextMenu contextMenu4;
        private App.FileTree.ContextMenu contextMenu5;
        private App.FileTree.ContextMenu contextMenu6;
        private App.FileTree.ContextMenu contextMenu7;
        private App.FileTree.ContextMenu contextMenu8;
        private App.FileTree.ContextMenu contextMenu9;
        private App.FileTree.ContextMenu contextMenu10;
        private App.FileTree.ContextMenu contextMenu11;
        private App.FileTree.ContextMenu contextMenu12;
        private App.FileTree.ContextMenu contextMenu13;
        private App.FileTree.ContextMenu contextMenu14;
        private App.FileTree.ContextMenu contextMenu15;
        private App.FileTree.ContextMenu contextMenu16;
        private App.FileTree.ContextMenu contextMenu17;
        private App.FileTree.ContextMenu contextMenu18;
        private App.FileTree.ContextMenu contextMenu19;
        private App.FileTree.ContextMenu contextMenu20;
        private App.FileTree.ContextMenu contextMenu21;
        private App.FileTree.ContextMenu contextMenu22;
        private App.FileTree.ContextMenu contextMenu23;
        private App.FileTree.ContextMenu contextMenu24;
        private App.FileTree.ContextMenu contextMenu25;
        private App.FileTree.ContextMenu contextMenu26;
        private App.FileTree.ContextMenu contextMenu27;
        private App.FileTree.ContextMenu contextMenu28;
        private App.FileTree.ContextMenu contextMenu29;
        private App.FileTree.ContextMenu contextMenu30;
        private App.FileTree.ContextMenu ratingMenu;
        private App.FileTree.ContextMenu fineRatingMenu;
        private App.FileTree.ContextMenu LabelMenu;
        private App.FileTree.ContextMenu SourceMenu;
        private App.FileTree.ContextMenu RecentMenu;
        private App.FileTree.ContextMenu orderMenu;
        private App.FileTree.ContextMenu cmbViewSubmenu;
        private App.FileTree.ContextMenu cmbView;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        private ContextMenuStrip contextMenuStrip3;
        private ContextMenuStrip contextMenuStrip4;
        private ContextMenuStrip contextMenuStrip5;
        private ContextMenuStrip contextMenuStrip6;
        private ContextMenuStrip contextMenuStrip7;
        private ContextMenuStrip contextMenuStrip8;
        private ContextMenuStrip contextMenuStrip9;
        private ContextMenuStrip contextMenuStrip10;
        private ContextMenuStrip contextMenuStrip11;
        private ContextMenuStrip contextMenuStrip12;
        private ContextMenuStrip contextMenuStrip13;
        private ContextMenuStrip customMenu1;
        private ContextMenuStrip customMenu2;
        public MenuStrip mainMenu;
        private App.FileTree.MenuItem fileMenu;
        private App.FileTree.MenuItem newMenuItem;
        private App.FileTree.MenuItem openMenuItem;
        private App.FileTree.MenuItem saveMenuItem;
        private App.FileTree.MenuItem saveAsMenuItem;
        private App.FileTree.MenuItem closeCatalogMenuItem;
        private ToolStripSeparator fileSeparator1;
        private App.FileTree.MenuItem saveBranchMenuItem;
        private App.FileTree.MenuItem readCatalogMenuItem;
        private App.FileTree.MenuItem exportMenuItem;
        private ToolStripSeparator fileSeparator2;
        private App.FileTree.MenuItem recentItem0;
        private App.FileTree.MenuItem recentItem1;
        private App.FileTree.MenuItem recentItem2;
        private App.FileTree.MenuItem recentItem3;
        private App.FileTree.MenuItem recentItem4;
        private App.FileTree.MenuItem recentItem5;
        private App.FileTree.MenuItem recentItem6;
        private App.FileTree.MenuItem recentItem7;
        private App.FileTree.MenuItem recentItem8;
        private App.FileTree.MenuItem recentItem9;
        private App.FileTree.MenuItem recentItem10;
        private App.FileTree.MenuItem recentItem11;
        private App.FileTree.MenuItem recentItem12;
        private App.FileTree.MenuItem recentItem13;
        private App.FileTree.MenuItem recentItem14;
        private App.FileTree.MenuItem recentItem15;
        private ToolStripSeparator recentSeparator;
        private App.FileTree.MenuItem exitMenuItem;
        private App.FileTree.MenuItem editMenu;
        private App.FileTree.MenuItem undoHistoryMenuItem;
        private ToolStripSeparator editSeparator1;
        private App.FileTree.MenuItem cutMenuItem;
        private App.FileTree.MenuItem copyPathMenuItem;
        private App.FileTree.MenuItem dkg;
        private App.FileTree.MenuItem dkh;
        private App.FileTree.MenuItem dki;
        private App.FileTree.MenuItem dkj;
        private App.FileTree.MenuItem deleteMenuItem;
        private App.FileTree.MenuItem removeMenuItem;
        private App.FileTree.MenuItem showInListMenuItem;
        private ToolStripSeparator editSeparator2;
        private App.FileTree.MenuItem newNodeMenuItem;
        private App.FileTree.MenuItem addFilesMenuItem;
        private App.FileTree.MenuItem addFolderMenuItem;
        private App.FileTree.MenuItem rescanMenuItem;
        private App.FileTree.MenuItem importFolderMenuItem;
        private App.FileTree.MenuItem folderSettingsMenuItem;
        private App.FileTree.MenuItem syncNamesMenuItem;
        private ToolStripSeparator editSeparator3;
        private App.FileTree.MenuItem propertiesMenuItem;
        private App.FileTree.MenuItem flagsMenuItem;
        private App.FileTree.MenuItem colorMenuItem;
        private App.FileTree.MenuItem resetFormatMenuItem;
        private App.FileTree.MenuItem pictureMenuItem;
        private App.FileTree.MenuItem relinkMenuItem;
        private App.FileTree.MenuItem bulkEditMenuItem;
        private App.FileTree.MenuItem regradeMenuItem;
        private App.FileTree.MenuItem resetTitleMenuItem;
        private App.FileTree.MenuItem hiddenMenuItem;
        private App.FileTree.MenuItem ratingMenuItem;
        private App.FileTree.MenuItem viewMenu;
        private App.FileTree.MenuItem viewMode0Item;
        private App.FileTree.MenuItem viewMode1Item;
        private App.FileTree.MenuItem viewMode3Item;
        private App.FileTree.MenuItem viewMode5Item;
        private App.FileTree.MenuItem viewMode7Item;
        private App.FileTree.MenuItem viewMode14Item;
        private App.FileTree.MenuItem viewMode28Item;
        private ToolStripSeparator viewSeparator1;
        private App.FileTree.MenuItem viewOptionItem1;
        private App.FileTree.MenuItem viewOptionItem2;
        private App.FileTree.MenuItem viewOptionItem3;
        private App.FileTree.MenuItem viewOptionItem4;
        private App.FileTree.MenuItem viewIconMenuItem;
        private App.FileTree.MenuItem detailsMenuItem;
        private App.FileTree.MenuItem viewOption0;
        private App.FileTree.MenuItem viewOption1;
        private App.FileTree.MenuItem viewOption2;
        private App.FileTree.MenuItem keepPositionMenuItem2;
        private ToolStripSeparator viewSeparator2;
        private App.FileTree.MenuItem sortMenu;
        private App.FileTree.MenuItem sortAscendingMenuItem;
        private App.FileTree.MenuItem sortDescendingMenuItem;
        private App.FileTree.MenuItem sortNoneMenuItem;
        private App.FileTree.MenuItem foldersFirstMenuItem;
        private App.FileTree.MenuItem goMenu;
        private App.FileTree.MenuItem backMenuItem;
        private App.FileTree.MenuItem forwardMenuItem;
        private App.FileTree.MenuItem upMenuItem;
        private App.FileTree.MenuItem historyMenuItem;
        private ToolStripSeparator goSeparator1;
        private App.FileTree.MenuItem cxb;
        private App.FileTree.MenuItem cxc;
        private App.FileTree.MenuItem cwy;
        private App.FileTree.MenuItem cwl;
        private App.FileTree.MenuItem dky;
        private App.FileTree.MenuItem dkz;
        private App.FileTree.MenuItem dla;
        private App.FileTree.MenuItem dlb;
        private App.FileTree.MenuItem nextMarkMenuItem;
        private App.FileTree.MenuItem openLocationMenuItem;
        private App.FileTree.MenuItem activateMenuItem;
        private App.FileTree.MenuItem windowMenu;
        private App.FileTree.MenuItem documentHostMenuItem;
        private App.FileTree.MenuItem fileListMenuItem;
        private App.FileTree.MenuItem viewer1MenuItem;
        private App.FileTree.MenuItem viewer2MenuItem;
        private App.FileTree.MenuItem viewer3MenuItem;
        private App.FileTree.MenuItem nodeList0MenuItem;
        private App.FileTree.MenuItem nodeList1MenuItem;
        private App.FileTree.MenuItem nodeList2MenuItem;
        private App.FileTree.MenuItem nodeList3MenuItem;
        private App.FileTree.MenuItem nodeList4MenuItem;
        private App.FileTree.MenuItem nodeList5MenuItem;
        private App.FileTree.MenuItem nodeList6MenuItem;
        private App.FileTree.MenuItem searchWindowMenuItem;
        private App.FileTree.MenuItem nodeOptionsPanelMenuItem;
        private App.FileTree.MenuItem toolsMenu;
        private App.FileTree.MenuItem optionsMenuItem;
        private App.FileTree.MenuItem catalogViewMenuItem;
        private App.FileTree.MenuItem catalogClassesMenuItem;
        private App.FileTree.MenuItem ratingSymbolsMenuItem;
        private App.FileTree.MenuItem catalogPropertiesMenuItem;
        private ToolStripSeparator toolsSeparator1;
        private App.FileTree.MenuItem option1Item;
        private App.FileTree.MenuItem option2Item;
        private App.FileTree.MenuItem option3Item;
        private App.FileTree.MenuItem option4Item;
        private App.FileTree.MenuItem option5Item;
        private App.FileTree.MenuItem option6Item;
        private App.FileTree.MenuItem option7Item;
        private App.FileTree.MenuItem option8Item;
        private App.FileTree.MenuItem option9Item;
        private App.FileTree.MenuItem option10Item;
        private App.FileTree.MenuItem option11Item;
        private App.FileTree.MenuItem option12Item;
        private App.FileTree.MenuItem option13Item;
        private App.FileTree.MenuItem option14Item;
        private App.FileTree.MenuItem option15Item;
        private App.FileTree.MenuItem ddt;
        private App.FileTree.MenuItem ddl;
        private App.FileTree.MenuItem dfi;
        private App.FileTree.MenuItem dfj;
        private App.FileTree.MenuItem treeOption1Item;
        private App.FileTree.MenuItem treeOption2Item;
        private ToolStripSeparator toolsSeparator2;
        private App.FileTree.MenuItem jumpToFoldersMenuItem;
        private App.FileTree.MenuItem keepPositionMenuItem;
        private App.FileTree.MenuItem minimizeToTrayMenuItem;
        private App.FileTree.MenuItem confirmOnCloseMenuItem;
        private App.FileTree.MenuItem alternateLayoutMenuItem;
        private App.FileTree.MenuItem showPanelMenuItem;
        private App.FileTree.MenuItem previewScaleMenuItem;
        private App.FileTree.MenuItem previewSizeMenuItem;
        private App.FileTree.MenuItem useCurrentFolderMenuItem;
        private App.FileTree.MenuItem useTempFolderMenuItem;
        private App.FileTree.MenuItem helpMenu;
        private App.FileTree.MenuItem helpMenuItem;
        private App.FileTree.MenuItem updateMenuItem;
        private App.FileTree.MenuItem alternateSourceMenuItem;
        private App.FileTree.MenuItem registerMenuItem;
        private App.FileTree.MenuItem aboutMenuItem;
        private App.FileTree.MenuItem openItemMenuItem;
        private App.FileTree.MenuItem openLocationMenuItem2;
        private ToolStripSeparator ctxSeparator1;
        private App.FileTree.MenuItem labelMenuItem;
        private App.FileTree.MenuItem SourceMenuItem;
        private App.FileTree.MenuItem RecentMenuItem;
        private App.FileTree.MenuItem presetsMenuItem;
        private App.FileTree.MenuItem ratingMenuItem2;
        private App.FileTree.MenuItem marksMenuItem;
        private App.FileTree.MenuItem toggleMarkMenuItem;
        private App.FileTree.MenuItem dkd;
        private App.FileTree.MenuItem dlc;
        private App.FileTree.MenuItem clearMarkMenuItem;
        private App.FileTree.MenuItem djp;
        private App.FileTree.MenuItem groupsMenuItem;
        private App.FileTree.MenuItem group1MenuItem;
        private App.FileTree.MenuItem group2MenuItem;
        private App.FileTree.MenuItem group3MenuItem;
        private App.FileTree.MenuItem group4MenuItem;
        private App.FileTree.MenuItem group8MenuItem;
        private App.FileTree.MenuItem noGroupMenuItem;
        private App.FileTree.MenuItem flagMenuItem;
        private App.FileTree.MenuItem toggleFlagMenuItem;
        private App.FileTree.MenuItem setFlagMenuItem;
        private App.FileTree.MenuItem excludeMenuItem;
        private App.FileTree.MenuItem includeMenuItem;
        private App.FileTree.MenuItem resetEntriesMenuItem;
        private App.FileTree.MenuItem copyListMenuItem;
        private App.FileTree.MenuItem orderMenuItem;
        private App.FileTree.MenuItem writeTextOrderMenuItem;
        private App.FileTree.MenuItem writeLinkOrderMenuItem;
        private App.FileTree.MenuItem readTextOrderMenuItem;
        private App.FileTree.MenuItem readLinkOrderMenuItem;
        private App.FileTree.MenuItem editTextOrderMenuItem;
        private App.FileTree.MenuItem editLinkOrderMenuItem;
        private App.FileTree.MenuItem gatherTextOrderMenuItem;
        private App.FileTree.MenuItem gatherLinkOrderMenuItem;
        private App.FileTree.MenuItem duplicateCheckMenuItem;
        private ToolStripSeparator ctxSeparator2;
        private App.FileTree.MenuItem refreshNodeMenuItem;
        private App.FileTree.MenuItem confirmReloadMenuItem;
        private App.FileTree.MenuItem dlx;
        private App.FileTree.MenuItem removeSelectedMenuItem;
        private App.FileTree.MenuItem deleteSelectedMenuItem;
        private App.FileTree.MenuItem PrimaryPresetsItem;
        private App.FileTree.MenuItem SecondaryPresetsItem;
        private App.FileTree.MenuItem reloadListMenuItem;
        private App.FileTree.MenuItem reloadTreeMenuItem;
        private ToolStripSeparator dropSeparator1;
        private App.FileTree.MenuItem linkHereMenuItem;
        private App.FileTree.MenuItem linkFilesMenuItem;
        private ToolStripSeparator dropSeparator2;
        private App.FileTree.MenuItem newFolderWithFilesMenuItem;
        private App.FileTree.MenuItem newFolderWithSubfoldersMenuItem;
        private App.FileTree.MenuItem newFolderWithAllMenuItem;
        private App.FileTree.MenuItem newFolderMenuItem;
        private App.FileTree.MenuItem renameMenuItem;
        private App.FileTree.MenuItem moveRenameMenuItem;
        private App.FileTree.MenuItem fileItem0;
        private App.FileTree.MenuItem fileItem1;
        private App.FileTree.MenuItem fileItem2;
        private App.FileTree.MenuItem fileItem3;
        private App.FileTree.MenuItem fileItem4;
        private App.FileTree.MenuItem fileItem5;
        private App.FileTree.MenuItem fileItem6;
        private App.FileTree.MenuItem fileItem7;
        private App.FileTree.MenuItem fileItem8;
        private App.FileTree.MenuItem fileItem9;
        private App.FileTree.MenuItem fileItem10;
        private App.FileTree.MenuItem fileItem11;
        private App.FileTree.MenuItem fileItem12;
        private App.FileTree.MenuItem fileItem13;
        private App.FileTree.MenuItem fileItem14;
        private App.FileTree.MenuItem fileItem15;
        private App.FileTree.MenuItem fileItem16;
        private App.FileTree.MenuItem fileItem17;
        private App.FileTree.MenuItem fileItem18;
        private App.FileTree.MenuItem fileItem19;
        private App.FileTree.MenuItem tabItem0;
        private App.FileTree.MenuItem tabItem1;
        private App.FileTree.MenuItem tabItem2;
        private App.FileTree.MenuItem tabItem3;
        private App.FileTree.MenuItem tabItem4;
        private App.FileTree.MenuItem tabItem5;
        private App.FileTree.MenuItem tabItem6;
        private App.FileTree.MenuItem tabItem7;
        private App.FileTree.MenuItem tabItem8;
        private App.FileTree.MenuItem tabItem9;
        private App.FileTree.MenuItem tabItem10;
        private App.FileTree.MenuItem tabItem11;
        private App.FileTree.MenuItem tabItem12;
        private App.FileTree.MenuItem tabItem13;
        private App.FileTree.MenuItem tabItem14;
        private App.FileTree.MenuItem tabItem15;
        private App.FileTree.MenuItem tabItem16;
        private App.FileTree.MenuItem tabItem17;
        private App.FileTree.MenuItem tabItem18;
        private App.FileTree.MenuItem tabItem19;
        private App.FileTree.MenuItem historyItem0;
        private App.FileTree.MenuItem historyItem1;
        private App.FileTree.MenuItem historyItem2;
        private App.FileTree.MenuItem historyItem3;
        private App.FileTree.MenuItem historyItem4;
        private App.FileTree.MenuItem historyItem5;
        private App.FileTree.MenuItem historyItem6;
        private App.FileTree.MenuItem historyItem7;
        private App.FileTree.MenuItem historyItem8;
        private App.FileTree.MenuItem historyItem9;
        private App.FileTree.MenuItem historyItem10;
        private App.FileTree.MenuItem historyItem11;
        private App.FileTree.MenuItem historyItem12;
        private App.FileTree.MenuItem historyItem13;
        private App.FileTree.MenuItem historyItem14;
        private App.FileTree.MenuItem historyItem15;
        private App.FileTree.MenuItem historyItem16;
        private App.FileTree.MenuItem historyItem17;
        private App.FileTree.MenuItem historyItem18;
        private App.FileTree.MenuItem historyItem19;
        private App.FileTree.MenuItem searchItem0;
        private App.FileTree.MenuItem searchItem1;
        private App.FileTree.MenuItem searchItem2;
        private App.FileTree.MenuItem searchItem3;
        private App.FileTree.MenuItem searchItem4;
        private App.FileTree.MenuItem searchItem5;
        private App.FileTree.MenuItem searchItem6;
        private App.FileTree.MenuItem searchItem7;
        private App.FileTree.MenuItem searchItem8;
        private App.FileTree.MenuItem searchItem9;
        private App.FileTree.MenuItem searchItem10;
        private App.FileTree.MenuItem searchItem11;
        private App.FileTree.MenuItem searchItem12;
        private App.FileTree.MenuItem searchItem13;
        private App.FileTree.MenuItem searchItem14;
        private App.FileTree.MenuItem searchItem15;
        public ToolStrip mainToolStrip;
        private ToolStripButton newButton;
        private ToolStripButton openButton;
        private ToolStripButton saveButton;
        private ToolStripSeparator toolSeparator1;
        private App.FileTree.DropDownButton backButton;
        private App.FileTree.DropDownButton forwardButton;
        private App.FileTree.DropDownButton historyButton;
        private App.FileTree.DropDownButton undoButton;
        private App.FileTree.DropDownButton redoButton;
        private ToolStripSeparator toolSeparator2;
        private App.FileTree.DropDownButton dropDownButton1;
        private App.FileTree.DropDownButton dropDownButton2;
        private App.FileTree.DropDownButton dropDownButton3;
        private App.FileTree.DropDownButton dropDownButton4;
        private App.FileTree.DropDownButton dropDownButton5;
        private App.FileTree.DropDownButton dropDownButton6;
        private App.FileTree.DropDownButton dropDownButton7;
        private ToolStripButton modeButton1;
        private ToolStripButton modeButton2;
        private ToolStripButton modeButton3;
        private ToolStripButton modeButton4;
        private ToolStripButton detailsButton;
        private ToolStripButton autoRefreshButton;
        private ToolStripButton viewIconButton;
        private App.FileTree.AddressBox addressBox;
        private App.FileTree.AddressBox searchBox;
        private ToolStripButton registerButton;
        public StatusStrip statusStrip;
        public ToolStripStatusLabel StatusLabel;
        public ToolStripStatusLabel BusyLabel;
        private StatusPanel statusPanel;
        public ToolStripProgressBar ProgressBar;
    }
}
