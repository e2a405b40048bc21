using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using AppWindows;
using Resources;

namespace fenbeTix
{
    /// <summary>
    /// The state that the rest of the program reads from the main window as fenbeTix.fenbeTix.X.
    /// </summary>
    public partial class fenbeTix
    {
        // The main window itself.
        public static fenbeTix UiStyle;
        // The settings object, which is also the options dialog.
        public static MainForm ExtensionRegistry;
        // The current catalog.
        public static NodeHelper ItemCatalog;
        // The catalogs that are open.
        public static List<NodeHelper> treePages = new List<NodeHelper>();
        // The file list that has the focus, and the file lists that are open (index 0 is the
        // docked main list).
        public static ExplorerView TreeController;
        public static List<ExplorerView> dockWindows = new List<ExplorerView>();
        // The three viewer panes.
        public static BrowserForm ViewDefaults;
        public static BrowserForm ListViewWriter;
        public static BrowserForm ViewerLauncher;
        // Standalone viewer windows.
        public static List<BrowserForm> browsers = new List<BrowserForm>();
        // The seven docked node lists, and the standalone node-list windows with their source nodes.
        public static NodeListForm[] TreeRoot = new NodeListForm[7];
        public static Dictionary<NodeListForm, TreeNode> nodeLists = new Dictionary<NodeListForm, TreeNode>();
        // The window that holds the catalog trees, the search panel and the class panel.
        public static HostForm documentHost;
        public static SearchForm SearchWindow;
        public static NodeOptionsDialog NodeOptionsPanel;
        // The dock form that was active last.
        public static object LastActiveDock;
        public static NodeHelper LastSavedCatalog;
        // The dialog font, when the preferred font is installed.
        public static Font DialogFont;
        public static float[] FontSizes = new float[] { 9f, 10f, 11f, 12f, 14f };
        public static int[] IconSizes = new int[] { 16, 16, 20, 24, 32 };
        public static int[] cox = new int[] { 0, 0, 0, 0, 0, 0, 0, 0 };
        // Small and large icon caches.
        public static IconCache IconLookup;
        public static IconCache LargeIconLookup;
        public static List<string> OwnerIconKeys = new List<string>();
        // Thumbnails shared by the lists and viewers.
        public static OrderedDictionary thumbnailCache = new OrderedDictionary();
        // Popups: the preview of an item and the text tip.
        public static PreviewPopup PreviewTip;
        public static PreviewPopup TextTip;
        // Dialogs shown from other windows.
        public static FileCheckDialog FileCheckWindow;
        public static NodeOptionsDialog NodeOptionsWindow;
        // Clipboard and drag state shared by the trees and lists.
        public static NodeDragDrop ClipboardSelection = new NodeDragDrop();
        public static NodeDragDrop DragSelection = new NodeDragDrop();
        public static PathRegistry CreationStamps = new PathRegistry();
        // The same registry of creation stamps, as the catalogs (MetadataStore) and the import
        // (HashCache) reach it.
        public static PathRegistry MetadataStore
        {
            get { return CreationStamps; }
        }
        public static PathRegistry HashCache
        {
            get { return CreationStamps; }
        }
        // The paths of the built-in entries (labels, sources and settings records), by index.
        public static string[] RecordKeys = new string[0];
        // Where menus are shown once, off screen, to build their windows.
        public static int OffscreenPosition = -32000;
        // Dialogs show in the taskbar when the main window does.
        public static bool DialogsInTaskbar
        {
            get { return UiStyle == null || UiStyle.ShowInTaskbar; }
        }
        // The batch number given to the nodes that one import or paste adds.
        public static int BatchNumber = 1;
        // The key pressed while a long job runs (Escape cancels).
        public static Keys JobKeyPressed = Keys.None;
        // Load error messages of the image loaders, by error code.
        public static string[] LoadErrorMessages = { StringTable.LoadErrorMessage0(), StringTable.LoadErrorMessage1(), StringTable.LoadErrorMessage2(), StringTable.LoadErrorMessage3(), StringTable.LoadErrorMessage4(), StringTable.LoadErrorMessage5(), StringTable.LoadErrorMessage6(), StringTable.LoadErrorMessage7(), StringTable.LoadErrorMessage8(), StringTable.LoadErrorMessage9(), StringTable.LoadErrorMessage10() };
        public static string DateFormat = "yyyy/MM/dd HH:mm:ss";
        public static List<string> TempFiles = new List<string>();
        // Image loader plug-ins (Susie).
        public static SUSIE_CONTOL.SusieMain SusiePlugins;
        // The store that the history option of the settings dialog needs; nothing in this
        // version provides one, so the option stays disabled.
        public static object HistoryStore;
        // Nodes that the trees, lists and dialogs hand on to each other.
        public static TreeNode SelectedNode;
        public static TreeNode LastOpenedNode;
        public static TreeNode HoverNode;
        public static TreeNode CurrentFolder;
        public static TreeNode PendingNode;
        public static TreeNode EditingNode;
        public static TreeNode FocusedNode;
        public static TreeNode ActiveNode;
        public static TreeNode DragStartSelection;
        public static TreeNode TipNode;
        public static TreeNode LabelHoverNode;
        public static TreeNode LastAppliedNode;
        public static TreeNode RenameCandidate;
        public static object ContextMenuSource;
        public static ListViewItem LastItem;
        public static ListViewItem HighlightedItem;
        // Drag and drop over the trees: the node under the pointer and where a drop would insert.
        public static TreeNode DragOverNode;
        public static int DropInsertMode;
        public static int LastClickX;
        public static int LastClickY;
        public static MouseButtons LastClickButton;
        public static bool NodeDragActive;
        public static bool LeftDragRefused;
        public static Cursor FileDropCursor;
        public static Cursor DropCursor;
        public static Cursor NoDropCursor;
        public static ListViewItem DropTargetItem;
        public static TreeNode DropTargetNode;
        public static TreeNode DropParentNode;
        public static TreeNode DropInsertNode;
        public static TreeNode DragSourceNode;
        public static int DropIndex;
        public static int DropMenuMode;
        public static bool IsInternalDrag;
        public static bool AllowLink;
        public static bool AllowMove;
        public static bool AllowCopy;
        public static bool CheckDropOptions;
        public static bool DropIsPending;
        public static bool DropRefreshList;
        public static bool DropIsCut;
        public static bool DropIsLink;
        public static IDataObject DropData;
        public static object PendingDrop;
        public static bool MenuClosed;
        public static List<string> CollectedPaths = new List<string>();
        public static List<string> ClipboardPaths = new List<string>();
        // Flags of the trees and lists.
        public static bool IsEditing;
        public static bool FileJobRunning;
        public static bool IsRenaming;
        public static bool NestAllDirectly;
        public static bool coh;
        public static bool coe;
        public static bool cof;
        public static bool crd;
        public static bool IsExtractingToStream;
        public static bool ProgressActive;
        public static bool FlatTree;
        public static bool ShowAllNodes;
        public static bool HideLinkedNodes;
        public static bool SkipFileNodes;
        public static bool DebugHighlight;
        public static bool DimDisabledItems = true;
        public static bool KeepAuthorText;
        // Progress of a catalog read: nodes read so far and nodes in the file.
        public static int NodesRead;
        public static int NodesInFile;
        // The path of the node being read, and its folder part.
        public static string ReadNodePath = "";
        public static string ReadFolderPath = "";
        // Catalog file format: header, version, date code.
        public static string CatalogHeader = "";
        public static string CatalogVersionText = "";
        public static string HeaderText = "";
        // The version of the program, which is also the version of the catalogs it writes (a
        // date code): the catalog reader reads the newest fields only from 31900 on, refuses a
        // catalog newer than byq, and settings at or below 21700 count as old.
        public static int byq = 31900;
        public static int bys = byq;
        public static int FileVersion = byq;
        public static int AppVersion = byq;
        // The marks that NodeHelper.DescribeFlags appends: one for each set flag bit, and one each
        // for a node with a current name, with hashes and with item ids.
        public static string[] FlagMarks = new string[64];
        public static string NameMark = "";
        public static string HashMark = "";
        public static string ItemIdMark = "";
        // The keys of the node filters, with the names that the path box of the node options
        // dialog lists for them, their group ids and their flag values.
        public static string[] FilterKeys = new string[0];
        public static string[] FilterKeyNames = new string[0];
        public static int[] FilterKeyGroups = new int[0];
        public static long[] FilterKeyFlags = new long[0];
        // The link class list (list 4) that a new catalog starts with, and that the class
        // dialog's import fills again: its root, named by its kind label, and the entry with an
        // empty path that ends a list, as secondaryEntries holds them for list 3.
        public static List<ClassDataControl.NodeEntry> LinkEntries = new List<ClassDataControl.NodeEntry>() { new ClassDataControl.NodeEntry(4, ClassDataControl.KindLabels[4], true, 0, 0, false, StringTable.GetString0()), new ClassDataControl.NodeEntry(0, StringTable.GetString0(), false, 0, 0, false, StringTable.GetString0()) };
        // Icon indices in the icon caches.
        public static int CD;
        public static int[] FolderOpenIcons = new int[4];
        public static int[] FolderClosedIcons = new int[4];
        public static int MatchIconIndex;
        public static int AltMatchIconIndex;
        public static int LinkIconIndex;
        public static int CombinedIconIndex;
        public static int VolumeIconIndex;
        public static int MetaIconIndex;
        public static int TagIconIndex;
        public static int VolumeErrorIconIndex;
        public static int NoSourceIconIndex;
        public static int OtherIconIndex;
        public static int MissingIconIndex;
        public static int DefaultImageIndex;
        public static int ArchiveIcon;
        public static int ArchiveRootIcon;
        public static int AltArchiveFolderIcon;
        public static int AltMissingArchiveIcon;
        public static int MissingArchiveIcon;
        public static int MissingFolderIcon;
        public static int FolderIcon;
        public static int RootItemIcon;
        public static int PlaceholderIcon;
        public static int LockedRootIcon;
        public static int LockedItemIcon;
        public static int LinkIcon;
        public static int ArchiveLinkIcon;
        public static int MarkedLinkIcon;
        public static int MarkedArchiveLinkIcon;
        public static int MissingLinkIcon;
        public static int MissingArchiveLinkIcon;
        public static int MissingMarkedLinkIcon;
        public static int MissingMarkedArchiveLinkIcon;
        public static int GroupIcon;
        public static int FolderGroupIcon;
        public static int MissingGroupIcon;
        public static int MissingFolderGroupIcon;
        // Help topic ids.
        public static int co;
        public static int NodeOptionsHelpTopic;
        public static int DirectoryPickerHelpTopic;
        public static int FileListHelpTopic;
        public static int CollectionPropertiesHelpTopic;
        public static int FileSelectionHelpTopic;
        public static int NodePropertiesHelpTopic;
        public static int PathRenameHelpTopic;
        public static int HelpTopic;
        public static int OptionsHelpTopic;
        public static int ImportHelpTopic;
        public static int RescanHelpTopic;
        public static int CompareHelpTopic;
        public static int ExportOptionsHelpTopic;
        public static int HelpTopicFolderSettings;
        public static int PasswordHelpTopic;
        // Other shared values.
        public static DialogResult LastDialogResult;
        public static int ScalePercent = 100;
        public static int UiThreadId;
        public static string RootPath = "";
        public static string InstanceTag = "";
        // The external tool that pulls frames out of a video (imageToolPath reads its size).
        public static string FrameToolPath;
        public static int ActiveFontProfile;
        public static int LargeFontProfile = 1;
        public static BrowserForm ActiveBrowser;
        // Cleared while a handler of a viewer, a list or a tree runs: one guard, which the
        // viewers, the lists, the trees and the main window (IsBusy) read under their own names.
        public static bool HandlersEnabled = true;
        public static bool EventsEnabled
        {
            get { return HandlersEnabled; }
            set { HandlersEnabled = value; }
        }
    }
}
