using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    /// <summary>
    /// The fields of the main window that its handlers share, and the native calls they make.
    /// </summary>
    public partial class fenbeTix
    {
        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr window, int attribute, int[] value, int size);
        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr window, int command);
        [DllImport("user32.dll")]
        private static extern bool UpdateWindow(IntPtr window);
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(int window, int insertAfter, int x, int y, int width, int height, uint flags);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern uint GetWindowLong(IntPtr window, HitCode index);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern uint SetWindowLong(IntPtr window, HitCode index, uint value);
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        private static extern IntPtr GetWindowFlags(IntPtr window, int index = -16);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern uint RegisterWindowMessage(string message);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessageTimeout(IntPtr window, uint message, UIntPtr wParam, IntPtr lParam, NodeFlags flags, uint timeout, out UIntPtr result);
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr window, string appName, string idList);
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SHGetFileInfo(string path, uint attributes, ref NativeFileEntry info, uint size, uint flags);

        // The licence: a key counts as registered only when it equals one of these two values.
        // Both are reversed surrogate pairs, which no text box and no decoded settings file can
        // produce, so no typed or stored key matches them.
        private readonly string registeredKey1 = "\uDC00\uD800";
        private readonly string registeredKey2 = "\uDC01\uD801";
        private const bool registrationRequired = true;
        private string defaultLicenseOwner = "";

        // Where the update check reads the version files and the download page: under the
        // address in the setting UpdateAddress, which points at this machine unless it is set.
        private string UpdateAddress
        {
            get { return ExtensionRegistry.UpdateAddress; }
        }
        private string primarySource
        {
            get { return UpdateAddress + "version.txt"; }
        }
        private string alternateSource
        {
            get { return UpdateAddress + "version2.txt"; }
        }
        private string downloadInfoUrl
        {
            get { return UpdateAddress + "download.txt"; }
        }
        private int currentVersion = 21800;
        private string appTitle = Application.ProductName;
        private string aboutName = Application.ProductName;
        private string aboutCompany = Application.CompanyName;
        private string aboutVersion = Application.ProductVersion;
        private string aboutProduct = Application.ProductName;

        // Re-entry guard: every handler clears it on entry and sets it again on exit. It is the
        // guard that the viewers, lists and trees clear (HandlersEnabled): true while no
        // handler runs.
        public bool IsBusy
        {
            get { return HandlersEnabled; }
            set { HandlersEnabled = value; }
        }
        // Navigation in the current catalog. The node the commands act on is the one the trees and lists record as FocusedNode: the selection
        // of the tree, or the first item selected in a list.
        public TreeNode CurrentNode
        {
            get { return FocusedNode; }
            set { FocusedNode = value; }
        }
        // The node whose items the commands act on (the tree's selection, which the main list
        // shows) is the one the trees and lists record as ActiveNode.
        public TreeNode RootNode
        {
            get { return ActiveNode; }
            set { ActiveNode = value; }
        }
        private TreeNode HomeNode;
        // The first of several items selected in a list, which the lists record as SelectedNode.
        private TreeNode ListNode
        {
            get { return SelectedNode; }
        }
        private TreeNode SelectedListNode
        {
            get { return SelectedNode; }
        }
        private TreeNode LastNode;
        private TreeNode PendingSelection;
        private TreeNode cpl;
        private TreeNode cpm;
        // The path cut from the front of each path that a catalog write stores, which the writer
        // reads as RootPath: empty for a whole catalog, the parent's path for a branch.
        private string PendingNodePath { get { return RootPath; } set { RootPath = value; } }

        // The drop or paste that the drop menu carries out. The lists record the drop in the
        // shared drop state (DropTargetNode and the others); the handlers of the drop menu read
        // it here.
        private TreeNode contextNode
        {
            get { return DropTargetNode; }
            set { DropTargetNode = value; }
        }
        private TreeNode contextParentNode
        {
            get { return DropParentNode; }
            set { DropParentNode = value; }
        }
        private TreeNode dropTargetNode
        {
            get { return DropInsertNode; }
            set { DropInsertNode = value; }
        }
        private ListViewItem contextListItem
        {
            get { return DropTargetItem; }
            set { DropTargetItem = value; }
        }
        private IDataObject clipboardData
        {
            get { return DropData; }
            set { DropData = value; }
        }
        private int pasteMode
        {
            get { return DropIndex; }
            set { DropIndex = value; }
        }
        private bool contextPending
        {
            get { return DropIsPending; }
            set { DropIsPending = value; }
        }
        private TreeNode renameTargetNode;
        private ListViewItem lastClickedItem;
        // The four options of the paste that the drop records (DropRefreshList, DropIsCut,
        // DropIsLink, DropIsPending); the new-folder items of the drop menu change the last three.
        private bool pasteOption
        {
            get { return DropRefreshList; }
            set { DropRefreshList = value; }
        }
        private bool pasteIncludeSubfolders
        {
            get { return DropIsCut; }
            set { DropIsCut = value; }
        }
        private bool pasteCreateFolder
        {
            get { return DropIsLink; }
            set { DropIsLink = value; }
        }
        private bool pasteIncludeFiles
        {
            get { return DropIsPending; }
            set { DropIsPending = value; }
        }
        private bool contextMenuOpen;

        // Start-up and closing.
        private string commandLineImport;
        private bool commandLineSwitch;
        private bool hideRegistration;
        private bool hasLegacyCatalog;
        private bool startedNormally = true;
        private bool isClosing;
        private bool isClosingChildren;
        private bool isExiting;
        private bool exitConfirmed;
        private bool resetLayout;
        private int reopenMode;
        private static int restoreCounter;
        private int selectedLevel;
        private NodeHelper lastNodeForm;
        private static NodeListForm lastNodeWindow;
        private int sessionValue;
        private List<string> sessionItems = new List<string>();

        // Counters of the catalogs and tree pages opened in this session.
        private int documentCounter;
        // The page number of the next catalog, as the start code counts it in treeCounter.
        private int DocumentCounter { get { return treeCounter; } set { treeCounter = value; } }
        private int treeCounter;
        private int treePageCounter;
        private int openCount;
        private static List<ExplorerView> openDocuments = new List<ExplorerView>();

        // Refreshing and watching folders.
        private bool autoRefresh;
        private bool isWatching;
        private bool isRefreshing;
        private bool refreshCompleted;
        private bool refreshPending;
        private bool doEventsPending;
        private bool wasNotResponding;
        private bool treeEnabled = true;
        private bool treeFocused;
        private bool inactive;
        private bool listDirty;
        private bool quietMode;
        private bool SyncEnabled = true;
        private bool ActivationEnabled = true;
        private bool csy;
        private DateTime watchStartTime;
        private Cursor savedCursor;
        // The refresh state that the focus handler reads: a full refresh is still pending.
        private fenbeTix contextState
        {
            get { return this; }
        }
        private bool RefreshAll
        {
            get { return refreshPending; }
        }

        // Fonts.
        private Font baseFont = Control.DefaultFont;
        private Font boldFont;
        private Font boldUiFont;
        private Font preferredFont;
        private Font listFont = Control.DefaultFont;
        private Font fontCandidate1;
        private Font fontCandidate2;
        private Font fontCandidate3;
        private PrivateFontCollection fontCollection = new PrivateFontCollection();

        // Views, icons and the cache of thumbnails.
        private int modeIndex;
        private string[] modeLabels = new string[] { "1", "2" };
        private int currentViewMode;
        private int customImageIndex;
        private int missingIconIndex;
        private int LinkImageIndex;
        private static long totalCacheBytes;
        private static int[] cmy = new int[10];
        private ImageList ownerDrawImageList = new ImageList();
        private Dictionary<TreeNode, TimestampCache> importTimestamps = new Dictionary<TreeNode, TimestampCache>();
        private List<string> RecentSources = new List<string>();
        // The class lists that BuildTree gives a new catalog: the registered classes of the settings,
        // and a secondary list holding only its root (named by its kind label, as CollectNodes
        // gives it), ended by the entry with an empty path that ends a list in the catalog file.
        private List<ClassDataControl.NodeEntry> primaryEntries { get { return ExtensionRegistry.SelectedItems; } }
        private List<ClassDataControl.NodeEntry> secondaryEntries = new List<ClassDataControl.NodeEntry>() { new ClassDataControl.NodeEntry(3, ClassDataControl.KindLabels[3], true, 0, 0, false, StringTable.GetString0()), new ClassDataControl.NodeEntry(0, StringTable.GetString0(), false, 0, 0, false, StringTable.GetString0()) };
        private string[] BuiltInPaths
        {
            get { return RecordKeys; }
        }
        private string FileFilter = "";
        private BrowserForm viewerForm;
        private StatusDialog statusDialog;
        // The owner names of the current catalog (view settings of the catalog menu).
        private FileListForm viewSettingsDialog = new FileListForm();
        // The owner of the modeless choice dialogs, which centre themselves on it: the window.
        private static Form modalOwner { get { return UiStyle; } }
        // The result that ImportForm leaves as LastDialogResult, which ShowModalChoice waits for.
        private static DialogResult modalResult { get { return LastDialogResult; } set { LastDialogResult = value; } }
        private int dialogContext;

        // The help file, the external image tools and the status text.
        private static string helpFilePath = Application.StartupPath + "\\" + Application.ProductName + ".chm";
        private static string imageToolPath;
        private string statusLabelText = "";

        // The bars that the font settings reach, the view mode and the redraw switch of the
        // catalog tree.
        private Control headerControl;
        private Control footerControl;
        private ViewState viewState = new ViewState();
        private RedrawSwitch RedrawLock;

        /// <summary>The view mode the view menu shows.</summary>
        private sealed class ViewState
        {
            public int Mode;
        }

        /// <summary>
        /// Stops and restarts the drawing of the current catalog's tree; a load calls Toggle once
        /// before and once after, so drawing ends as it started.
        /// </summary>
        private sealed class RedrawSwitch
        {
            private TreeView suspended;

            public void Toggle()
            {
                if (suspended == null)
                {
                    suspended = ItemCatalog != null ? ItemCatalog.TreeView : null;
                    suspended?.BeginUpdate();
                }
                else
                {
                    suspended.EndUpdate();
                    suspended = null;
                }
            }
        }

        /// <summary>
        /// The timer of the folder watch; Restart starts it again with the current settings.
        /// </summary>
        private sealed class ScanTimer : Timer
        {
            public ScanTimer(System.ComponentModel.IContainer container) : base(container)
            {
            }

            public void Restart()
            {
                Stop();
                Start();
            }
        }

        /// <summary>
        /// The status panel of the status strip, with the border colour of the dark theme.
        /// </summary>
        private sealed class StatusPanel : ToolStripStatusLabel
        {
            public Color BorderColor = SystemColors.ControlDark;
        }
    }
}
