/*
 * Implements a dockable tree-view form that browses folders and nested archives, opens each
 * archive level on demand and extracts single entries to disk. LoadFolder walks a path one marker
 * at a time and caches each opened Archive2 in FoldersByPath under the lower-cased path prefix.
 * OpenArchive, GetEntry, GetDirectoryEntry and ExtractFileWithPrompt all find their entries
 * through it. OnExtractProgress is attached to each archive LoadFolder opens and drives either the
 * progress window or the status bar, using TotalBytes and CopyPhase across start, progress and
 * other events. A history list is kept through ResetHistory, TrimForwardHistory and PushHistory,
 * and InitializeComponent, run from OnFormLoad, applies icon, font, menu, tooltip and theme
 * settings to the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Resources;
using Definitions;
using AppWindows;
using App.Dialogs;
using App.FileTree;
using App.Ui;

namespace Explorer {
    public partial class NodeHelper : DockForm {
        /// <summary>
        /// Plain numeric option groups; each group restarts its count at 0, so IntOption03 and
        /// IntOption06 are both 0 and the same value can mean different things in different groups.
        /// </summary>
        public const Int32 IntOption01 = 0x0;
        public const Int32 IntOption02 = 0x1;
        public const Int32 IntOption03 = 0x0;
        public const Int32 IntOption04 = 0x1;
        public const Int32 IntOption05 = 0x2;
        public const Int32 IntOption06 = 0x0;
        public const Int32 IntOption07 = 0x1;
        public const Int32 IntOption08 = 0x2;
        public const Int32 IntOption09 = 0x0;
        public const Int32 IntOption10 = 0x1;
        public const Int32 IntOption11 = 0x2;
        public const Int32 IntOption12 = 0x3;
        /// <summary>
        /// Int64 single-bit flags, except LongFlag01, which is 0 and so is never set when tested
        /// with a bitwise and.
        /// </summary>
        public const Int64 LongFlag01 = 0x0;
        public const Int64 LongFlag02 = 0x1;
        public const Int64 LongFlag03 = 0x2;
        public const Int64 LongFlag04 = 0x4;
        public const Int64 LongFlag05 = 0x8;
        public const Int64 LongFlag06 = 0x10;
        public const Int64 LongFlag07 = 0x20;
        public const Int64 LongFlag08 = 0x40;
        public const Int64 LongFlag09 = 0x100;
        public const Int64 LongFlag10 = 0x200;
        public const Int64 LongFlag11 = 0x400;
        public const Int64 LongFlag12 = 0x1000;
        public const Int64 LongFlag13 = 0x2000;
        public const Int64 LongFlag14 = 0x10000;
        public const Int64 LongFlag15 = 0x20000;
        public const Int64 LongFlag16 = 0x40000;
        public const Int64 LongFlag17 = 0x80000;
        public const Int64 LongFlag18 = 0x100000;
        public const Int64 LongFlag19 = 0x200000;
        public const Int64 LongFlag20 = 0x800000;
        public const Int64 LongFlag21 = 0x1000000;
        public const Int64 LongFlag22 = 0x2000000;
        public const Int64 LongFlag23 = 0x4000000;
        public const Int64 LongFlag24 = 0x8000000;
        public const Int64 LongFlag25 = 0x10000000;
        public const Int64 LongFlag26 = 0x20000000;
        public const Int64 LongFlag27 = 0x40000000;
        public const Int64 LongFlag28 = 0x80000000;
        public const Int64 LongFlag29 = 0x100000000;
        public const Int64 LongFlag30 = 0x200000000;
        public const Int64 LongFlag31 = 0x400000000;
        public const Int64 LongFlag32 = 0x800000000;
        public const Int64 LongFlag33 = 0x1000000000;
        public const Int64 LongFlag34 = 0x2000000000;
        public const Int64 LongFlag35 = 0x4000000000;
        public const Int64 LongFlag36 = 0x8000000000;
        public const Int64 LongFlag37 = 0x10000000000;
        public const Int64 LongFlag38 = 0x20000000000;
        public const Int64 LongFlag39 = 0x100000000000000;
        public const Int64 LongFlag40 = 0x200000000000000;
        public const Int64 LongFlag41 = 0x400000000000000;
        public const Int64 LongFlag42 = 0x1000000000000000;
        public const Int64 LongFlag43 = 0x4000000000000000;
        /// <summary>
        /// Combined masks written as decimal literals rather than single bits; editing one of the
        /// flags above does not change them.
        /// </summary>
        public const Int64 KindMask = 2130706432;
        public const Int64 AllFlagsMask = 2097159;
        public const Int64 ExpandedStateMask = 0xe0000;
        public const Int64 DialogStyleFlags = 917504;
        public const Int64 LongFlag48 = 1090921693184;
        public const Int64 ChangeMask = 1030792151040;
        /// <summary>
        /// A second, separately named flag set whose values repeat ones above; CheckableFlag and
        /// LongFlag03 are both 0x2, so the two sets overlap.
        /// </summary>
        public const Int64 LongFlag50 = 0x0;
        public const Int64 LongFlag51 = 0x1;
        public const Int64 CheckableFlag = 0x2;
        public const Int64 LongFlag53 = 0x4;
        public const Int64 LongFlag54 = 0x8;
        public const Int64 Flag16 = 0x10;
        public const Int64 ExpandFlag = 0x20;
        public const Int64 Flag64 = 0x40;
        public const Int64 DirtyFlag = 0x80;
        public const Int64 CheckedFlag = 0x100;
        public const Int64 Flag1024 = 0x400;
        public const Int64 Flag2048 = 0x800;
        public const Int64 EditedFlag = 0x1000;
        public const Int64 Flag16384 = 0x4000;
        public const Int64 Flag32768 = 0x8000;
        public const Int64 BoldFlag = 0x10000;
        public const Int64 Flag131072 = 0x20000;
        public const Int64 Flag262144 = 0x40000;
        public const Int64 Flag524288 = 0x80000;
        public const Int64 Flag1048576 = 0x100000;
        public const Int64 ArchivedFlag = 0x200000;
        public const Int64 Flag4194304 = 0x400000;
        public const Int64 Flag8388608 = 0x800000;
        public const Int64 ChildrenChangedFlag = 0x1000000;
        public const Int64 Flag33554432 = 0x2000000;
        public const Int64 Flag4294967296 = 0x100000000;
        public const Int64 ExpandableFlag = 0x200000000;
        public const Int64 ArchiveFlag = 0x400000000;
        public const Int64 Flag34359738368 = 0x800000000;
        public const Int64 Flag1099511627776 = 0x10000000000;
        public const Int64 Flag2199023255552 = 0x20000000000;
        public const Int64 Flag4398046511104 = 0x40000000000;
        public const Int64 Flag17592186044416 = 0x100000000000;
        public const Int64 AutoExpandFlag = 0x200000000000;
        public const Int64 Flag70368744177664 = 0x400000000000;
        public const Int64 Flag140737488355328 = 0x800000000000;
        public const Int64 FlagEncrypted = 0x1000000000000;
        public const Int64 FlagPinned = 0x1000000000000000;
        /// <summary>
        /// More decimal composites; like the masks above they are fixed literals and do not follow
        /// changes to the named single-bit flags.
        /// </summary>
        public const Int64 FlagArchived = 35218757730304;
        public const Int64 FlagSynced = 52806664097852;
        public const Int64 AllTrackedFlags = 142936511610880;
        public const Int64 ActiveStateMask = 75866302320067;
        /// <summary>
        /// Literal separator strings; the path helpers below take their separators and markers from
        /// StringTable lookups instead.
        /// </summary>
        public const string SeparatorBackslash = "\\";
        public const string SeparatorBangColon = "!:";
        public const string SeparatorBangUnderscore = "!_";
        /// <summary>
        /// Boolean option constants, all set to true.
        /// </summary>
        public const Boolean BoolFlag01 = true;
        public const Int32 IntOption13 = 0x0;
        public const Int32 IntOption14 = 0x1;
        public const Int32 IntOption15 = 0x2;
        public const Boolean BoolFlag02 = true;
        public const Boolean BoolFlag03 = true;
        public const Boolean BoolFlag04 = true;
        public const Boolean BoolFlag05 = true;
        public const Boolean BoolFlag06 = true;
        public const Boolean BoolFlag07 = true;
        public const Boolean BoolFlag08 = true;
        public const Boolean BoolFlag09 = true;
        public const Boolean BoolFlag10 = true;
        public const Boolean BoolFlag11 = true;
        public const Boolean BoolFlag12 = true;
        public const Boolean BoolFlag13 = true;
        public const Boolean BoolFlag14 = true;
        public const Boolean BoolFlag15 = true;
        public const Boolean BoolFlag16 = true;
        /// <summary>
        /// Further option groups; IntOption26 through IntOption35 run from 0 to 9 in steps of one.
        /// </summary>
        public const Int32 IntOption16 = 0x0;
        public const Int32 IntOption17 = 0x1;
        public const Int32 IntOption18 = 0x2;
        public const Int32 IntOption19 = 0x3;
        public const Int32 IntOption20 = 0x7;
        public const Int32 IntOption21 = 0x0;
        public const Int32 IntOption22 = 0x1;
        public const Int32 IntOption23 = 0x8;
        public const Int32 IntOption24 = 0xf0;
        public const Int32 IntOption25 = 0x4;
        public const Int32 IntOption26 = 0x0;
        public const Int32 IntOption27 = 0x1;
        public const Int32 IntOption28 = 0x2;
        public const Int32 IntOption29 = 0x3;
        public const Int32 IntOption30 = 0x4;
        public const Int32 IntOption31 = 0x5;
        public const Int32 IntOption32 = 0x6;
        public const Int32 IntOption33 = 0x7;
        public const Int32 IntOption34 = 0x8;
        public const Int32 IntOption35 = 0x9;

        /// <summary>
        /// Win32 imports used to change the tree view's window style and to send a raw message to
        /// the tooltip window through their handles.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern uint GetWindowLong(IntPtr hWnd, Int32 nIndex);
        [DllImport("user32.dll")]
        internal static extern uint SetWindowLong(IntPtr hWnd, Int32 nIndex, uint dwNewLong);
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        public ContextMenuStrip ItemContextMenu;
        /// <summary>
        /// Seeded from the millisecond part of the current time, so it starts somewhere between 0
        /// and 999.
        /// </summary>
        public UInt64 NextId = (UInt64)DateTime.Now.Millisecond;
        public int ChangeCount;
        public Boolean CanNavigate = true;
        public Boolean IsLoaded;
        public Boolean IsCancelled;
        public Boolean IsUpdating;
        /// <summary>
        /// Placeholder node whose text comes from StringTable.LoadingText(); one instance is
        /// created per form.
        /// </summary>
        public TreeNode PlaceholderNode = new TreeNode(StringTable.LoadingText());
        public TreeNode SourceNode = new TreeNode();
        public TreeNode ScratchNode = new TreeNode();
        public Boolean IsLoading;
        public Boolean NeedsRefresh;
        public Boolean AutoExpand;
        public Boolean IsFirstRun = true;
        public int SavedFlags;
        public int SavedVersion;
        public int Depth;
        /// <summary>
        /// Cleared again in the constructor right after designer setup, so each form starts with no
        /// finders.
        /// </summary>
        public Dictionary<string, ItemFinder> FindersByKey = new Dictionary<string, ItemFinder>();
        public List<ClassDataControl.NodeEntry> PrimaryEntries = null;
        public List<ClassDataControl.NodeEntry> LoadedEntries = null;
        public List<ClassDataControl.NodeEntry> SecondaryItems = null;
        public List<ClassDataControl.NodeEntry> Entries = null;
        public const int SortByName = 0;
        public const int SortBySize = 1;
        public const int SortByDate = 2;
        public Dictionary<UInt64, List<ClassDataControl.NodeEntry>> EntriesByKey;
        public Dictionary<string, List<UInt64>> KeysByPath;
        public CommandMenuItem Progress = new CommandMenuItem();
        public Dictionary<UInt64, List<TreeNode>> NodesByKey = new Dictionary<ulong, List<TreeNode>>();
        public int NodeCounter;
        public List<TreeNode> ChildNodes = new List<TreeNode>();
        public List<TreeNode> ExpandedNodes = new List<TreeNode>();
        public List<TreeNode> TopNodes = new List<TreeNode>();
        public List<TreeNode> MatchedNodes = new List<TreeNode>();
        public List<TreeNode> PendingNodes = new List<TreeNode>();
        public TreeNode RootNode = null;
        public TreeNode SelectedNode = null;
        public Boolean IsArchiveOpen;
        public ShellUtils.ImeAwareTextBox CurrentState = null;
        FolderCache folderCache = null;
        public Dictionary<Int32, TreeNode> NodesById = new Dictionary<int, TreeNode>();
        public Dictionary<string, string> DisplayNames = new Dictionary<string, string>();
        /// <summary>
        /// Cache of opened archive levels, keyed by the lower-cased path up to each archive marker.
        /// LoadFolder locks this dictionary while reading or adding, and ContainsFolder lower-cases
        /// its key to match.
        /// </summary>
        public Dictionary<string, ItemInfo> FoldersByPath = new Dictionary<string, ItemInfo>();
        /// <summary>
        /// Size of the entry being extracted. The start event in OnExtractProgress sets it unless
        /// IsProgressFixed keeps an earlier total.
        /// </summary>
        public long TotalBytes = 0;
        /// <summary>
        /// Progress value reached before the current entry. Byte counts of the running entry are
        /// added to it, so a job with several entries keeps one rising bar.
        /// </summary>
        public int CopyPhase = 0;
        public bool IsProgressFixed = false;
        /// <summary>
        /// A fixed limit of 50; PushHistory trims against ExtensionRegistry.HistoryMax rather than
        /// this constant.
        /// </summary>
        public const int HistoryLimit = 50;
        public List<NodeLink> History = new List<NodeLink>();
        public Dictionary<string, long> ArchiveTimestamps = new Dictionary<string, long>();
        public Dictionary<string, long> DirectoryTimes = new Dictionary<string, long>();
        public int ExtractCount = 0;
        public UpdateSettings ActiveHeader;
        public UpdateSettings DefaultView = new UpdateSettings();
        /// <summary>
        /// EntryCount is the number of live history items and CurrentIndex the position just after
        /// the current one. Items at or beyond CurrentIndex form the forward part that
        /// TrimForwardHistory drops.
        /// </summary>
        public int EntryCount = 0;
        public int CurrentIndex = 0;
        public List<ActionContext> HistoryItems = new List<ActionContext>();
        public int HistoryHead = 0;
        /// <summary>
        /// Context being built for the next PushHistory; each push replaces it with a fresh one,
        /// even when the pushed context was empty.
        /// </summary>
        public ActionContext ActiveEntry = new ActionContext();
        public bool IsExtracting = false;
        private IContainer components2;
        public NodeTreeView TreeView;
        private ToolTip toolTip;

        /// <summary>
        /// Runs only the designer setup through InitializeComponent2; the TreeView configuration in
        /// InitializeComponent waits until OnFormLoad.
        /// </summary>
        public NodeHelper() {
            InitializeComponent2();
            this.FindersByKey.Clear();
            // A new catalog has no scan settings of its own yet, so it follows the global ones (as a loaded one does).
            ActiveHeader = DefaultView.ScanEnabled ? DefaultView : fenbeTix.fenbeTix.ExtensionRegistry.DefaultSettings;
        }
        /// <summary>
        /// Applies the runtime settings once the form loads; this InitializeComponent is the
        /// hand-written setup, not the designer's InitializeComponent2.
        /// </summary>
        private void OnFormLoad(Object sender, EventArgs e) {
            this.InitializeComponent();
        }
        /// <summary>
        /// Applies registry display settings to the tree. When UseIconSize is on, icon size and
        /// font size come from the same IconSizeIndex, so with index 2 the image list becomes
        /// IconSizes[2] square and the font size FontSizes[2], and both arrays need an entry there.
        /// Otherwise FontSizes[0] is used. Theme application is bracketed by AdjustLock(1) and
        /// AdjustLock(-1); the null-conditional calls skip both when Content is null, so the pair
        /// stays balanced.
        /// </summary>
        public void InitializeComponent() {
            if (fenbeTix.fenbeTix.ExtensionRegistry.UseIconSize) {
                Int32 size = fenbeTix.fenbeTix.IconSizes[fenbeTix.fenbeTix.ExtensionRegistry.IconSizeIndex];
                this.TreeView.ImageList.ImageSize = new System.Drawing.Size(size, size);
                this.ApplyFontSize(fenbeTix.fenbeTix.FontSizes[fenbeTix.fenbeTix.ExtensionRegistry.IconSizeIndex]);
            }
            else
                this.ApplyFontSize(fenbeTix.fenbeTix.FontSizes[0]);
            this.TreeView.ContextMenuStrip = (ContextMenuStrip)fenbeTix.fenbeTix.UiStyle.TreeMenu;
            this.DisableNodeTooltips();
            this.SetTooltipDelay();
            this.ResetHistory();
            base.Content?.AdjustLock(1);
            if (fenbeTix.fenbeTix.ExtensionRegistry.ApplyExplorerTheme)
                ShowNativeMenu();
            base.Content?.AdjustLock(-1);
        }
        /// <summary>
        /// Passes the tree handle to SetWindowTheme with a theme name from StringTable and no
        /// sub-list; InitializeComponent calls it only when ApplyExplorerTheme is set.
        /// </summary>
        public void ShowNativeMenu() {
            DockForm.SetWindowTheme(this.TreeView.Handle, StringTable.CachedString976(), (string)null);
        }
        /// <summary>
        /// Does nothing unless a dialog font exists. The form takes that font unchanged, while the
        /// tree gets a new regular font of the same family at the requested size.
        /// </summary>
        public void ApplyFontSize(float value) {
            if (fenbeTix.fenbeTix.DialogFont != null) {
                this.Font = fenbeTix.fenbeTix.DialogFont;
                this.TreeView.Font = new Font(fenbeTix.fenbeTix.DialogFont.FontFamily, value, FontStyle.Regular);
            }
        }
        /// <summary>
        /// Gets the tooltip's native handle by reading a non-public ToolTip property through
        /// reflection. It then sends message 1048 with wParam 0 and ToolTipDelay as lParam, or 9999
        /// when that setting is 0.
        /// </summary>
        public void SetTooltipDelay() {
            // The member is named by a hidden string; it is absent under the string stand-in and under Mono, so nothing is sent then.
            if (typeof(ToolTip).GetProperty(StringTable.ToolTipHandleName(), BindingFlags.Instance | BindingFlags.NonPublic) == null) return;
            SendMessage((IntPtr)typeof(ToolTip).InvokeMember(StringTable.ToolTipHandleName(), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty, null, this.toolTip, null),
                1048U, 0, fenbeTix.fenbeTix.ExtensionRegistry.ToolTipDelay != 0 ? fenbeTix.fenbeTix.ExtensionRegistry.ToolTipDelay : 9999);
        }
        /// <summary>
        /// Reads the tree's window style (index -16), ORs in bit 0x80 and writes the style back,
        /// then also turns off the WinForms node tooltips.
        /// </summary>
        public void DisableNodeTooltips() {
            uint style = GetWindowLong(this.TreeView.Handle, -16);
            style |= (uint)0x80;
            SetWindowLong(this.TreeView.Handle, -16, style);
            this.TreeView.ShowNodeToolTips = false;
        }
        private void OnFormShown(Object sender, EventArgs e) {
        }
        /// <summary>
        /// Always sets IsUpdating, but suspends tree painting only when UseIconSize is off.
        /// EndTreeUpdate must follow under the same setting, or the BeginUpdate and EndUpdate calls
        /// will not pair.
        /// </summary>
        public void BeginTreeUpdate() {
            this.IsUpdating = true;
            if (!fenbeTix.fenbeTix.ExtensionRegistry.UseIconSize)
                this.TreeView.BeginUpdate();
        }
        /// <summary>
        /// Clears IsUpdating and resumes painting under the same UseIconSize condition as
        /// BeginTreeUpdate.
        /// </summary>
        public void EndTreeUpdate() {
            this.IsUpdating = false;
            if (!fenbeTix.fenbeTix.ExtensionRegistry.UseIconSize)
                this.TreeView.EndUpdate();
        }
        /// <summary>
        /// Replaces the history list instead of clearing it, resets all counters and the pending
        /// ActiveEntry, and clears IsExtracting.
        /// </summary>
        public void ResetHistory() {
            this.HistoryItems = new List<ActionContext>();
            this.CurrentIndex = 0;
            this.EntryCount = 0;
            this.HistoryHead = 0;
            this.ActiveEntry = new ActionContext();
            this.IsExtracting = false;
        }
        /// <summary>
        /// Drops the forward part of history after the user has stepped back. Example: EntryCount 5
        /// and CurrentIndex 3 remove two items starting at index 3 and leave EntryCount at 3. When
        /// CurrentIndex equals EntryCount, nothing changes.
        /// </summary>
        public void TrimForwardHistory() {
            if (this.CurrentIndex < this.EntryCount) {
                this.HistoryItems.RemoveRange(this.CurrentIndex, this.EntryCount - this.CurrentIndex);
                this.EntryCount = this.CurrentIndex;
            }
        }
        /// <summary>
        /// Trims forward entries first, so a non-empty context lands right after the current one.
        /// If the list then exceeds ExtensionRegistry.HistoryMax, the oldest item is removed and
        /// EntryCount stays the same. For example, with HistoryMax 3 and three items, a push
        /// removes item 0 and leaves EntryCount and CurrentIndex at 3. Contexts whose GetCount() is
        /// 0 are not stored, but ActiveEntry is still renewed.
        /// </summary>
        public void PushHistory(ActionContext sentenceA) {
            if (sentenceA.GetCount() != 0) {
                TrimForwardHistory();
                this.HistoryItems.Add(sentenceA);
                if (this.HistoryItems.Count > fenbeTix.fenbeTix.ExtensionRegistry.HistoryMax)
                    this.HistoryItems.RemoveAt(0);
                else
                    this.EntryCount += 1;
                this.CurrentIndex = this.EntryCount;
            }
            this.ActiveEntry = new ActionContext();
        }
        /// <summary>
        /// Lower-cases the key because LoadFolder fills FoldersByPath with lower-cased prefixes.
        /// </summary>
        public bool ContainsFolder(string key) {
            key = key.ToLower();
            return this.FoldersByPath.ContainsKey(key);
        }
        /// <summary>
        /// Builds a lower-cased copy with StringTable.GetString20() appended and separators
        /// rewritten, and returns that copy when the lower-cased original holds no archive marker.
        /// When a marker is found, it returns the original-case text up to four characters past the
        /// match, so the casing of the result depends on which branch runs.
        /// </summary>
        public static string NormalizeArchivePath(string str) {
            int num;
            string str1 = (str + StringTable.GetString20()).ToLower().Replace(StringTable.SeparatorText(), StringTable.MarkerText());
            if ((num = str.ToLower().IndexOf(StringTable.ArchiveMarker())) != -1)
                str1 = str.Substring(0, num + 4);
            return str1;
        }
        /// <summary>
        /// Finds the first archive marker in the rewritten, lower-cased copy with GetString20()
        /// appended, then cuts that many characters plus four from str in its original case. The
        /// index only lines up with str while the rewrite leaves earlier characters in place. With
        /// no marker, StringTable.GetString0() is returned.
        /// </summary>
        public static string GetArchiveRoot(string str) {
            int num;
            if ((num = (str + StringTable.GetString20()).ToLower().Replace(StringTable.SeparatorText(), StringTable.MarkerText()).IndexOf(StringTable.ArchiveMarker())) != -1)
                return str.Substring(0, num + 4);
            return StringTable.GetString0();
        }
        /// <summary>
        /// Works like GetArchiveRoot but looks for the last occurrence of MarkerText, the rewrite
        /// target, in the rewritten copy, so the cut ends four characters past that occurrence
        /// rather than past an archive marker.
        /// </summary>
        public static string GetLastArchiveRoot(string str) {
            int num;
            if ((num = (str + StringTable.GetString20()).ToLower().Replace(StringTable.SeparatorText(), StringTable.MarkerText()).LastIndexOf(StringTable.MarkerText())) != -1)
                return str.Substring(0, num + 4);
            return StringTable.GetString0();
        }
        /// <summary>
        /// Returns the part of str that follows the last archive marker in its directory path,
        /// starting five characters after the match. The check num + 5 &lt;= length keeps Substring
        /// from starting past the end. No marker, or nothing after it, yields
        /// StringTable.GetString0(), which GetDirectoryEntry treats as the archive root.
        /// </summary>
        public static string GetInnerPath(string str) {
            int num;
            string str1 = (fenbeTix.fenbeTix.GetDirectoryPath(str, false) + StringTable.GetString20()).ToLower().Replace(StringTable.SeparatorText(), StringTable.MarkerText());
            if ((num = str1.LastIndexOf(StringTable.ArchiveMarker())) != -1 && num + 5 <= str1.Length)
                return str.Substring(num + 5, str.Length - num - 5);
            return StringTable.GetString0();
        }
        /// <summary>
        /// Opens each archive level named in str and returns the ItemInfo of the last level
        /// reached. It returns null on failure, on a declined password prompt or on an exception.
        /// </summary>
        public ItemInfo LoadFolder(string str, bool flagShowMessage, bool showWaitDia) {
            try {
                Int32 num2 = 0;
                Int32 num1 = 0;
                bool flag1 = true;
                string lower = StringTable.GetString0();
                string str1 = StringTable.GetString0();
                string str2 = StringTable.GetString0();
                // Saves the status bar text and progress range so the finally block can restore
                // them after the status updates made while opening.
                string text = fenbeTix.fenbeTix.UiStyle.StatusLabel.Text;
                int minimum = fenbeTix.fenbeTix.UiStyle.StatusProgress.Minimum;
                int maximum = fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum;
                int val = fenbeTix.fenbeTix.UiStyle.StatusProgress.Value;
                bool flag2 = fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible;
                string key1 = str;
                ItemInfo bct = (ItemInfo)null;
                Archive2 c = (Archive2)null;
                try {
                    key1 = key1.ToLower();
                    // Builds the search copy: lower-cased, with GetString20() appended and
                    // separators rewritten, so a marker at the very end can still be found.
                    // Indexes found in it are applied to key1 and str.
                    string str3 = (key1 + StringTable.GetString20()).Replace(StringTable.SeparatorText(), StringTable.MarkerText());
                    var sr = new ArchiveSettings();
                    sr.SetLog((TextWriter)null);
                    // Sets up the options used by every Archive2.Open in this call: no log writer
                    // and code page 932 text encoding.
                    sr.SetEncoding(Encoding.GetEncoding(932));
                    var sr1 = sr;
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null & showWaitDia)
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = true;
                    // Handles one nesting level per pass: num2 is where the level's own name
                    // starts and num1 is where its marker is found. With two markers, pass one
                    // opens the outer archive from disk and pass two pulls the inner archive out
                    // of the outer one; after each pass num2 moves five characters past the
                    // marker.
                    while ((num1 = str3.IndexOf(StringTable.ArchiveMarker(), num2)) != -1) {
                        // Sets three names for this level: lower is its name relative to the
                        // parent archive, str1 the lower-cased cache key for the whole prefix, and
                        // str2 the same prefix in original case for messages.
                        lower = key1.Substring(num2, num1 - num2 + 4);
                        str1 = key1.Substring(0, num1 + 4);
                        str2 = str.Substring(0, num1 + 4);
                        // Reads and fills the cache under a lock on the dictionary itself. An
                        // ItemInfo is added before opening, so a failed open leaves an entry whose
                        // Folder is still null, and a later call tries again.
                        lock (this.FoldersByPath) {
                            if (this.FoldersByPath.ContainsKey(str1)) bct = this.FoldersByPath[str1];
                            else this.FoldersByPath.Add(str1, bct = new ItemInfo());
                            if (bct.Folder == null) {
                                if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null)
                                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = (StringTable.StatusPrefix() + str2 + StringTable.OpeningSuffix()).Replace(StringTable.ReplaceSource(), StringTable.ReplaceTarget());
                                // Opens the outermost archive by path from disk; flag1 is true
                                // only on the first pass. Deeper levels are read out of the parent
                                // archive held in c.
                                if (flag1) {
                                    if (Archive2.IsArchive(str1, false) && (c = Archive2.Open(str1, sr1)) != null) {
                                        bct.Folder = c;
                                        c.AddProgressHandler(new EventHandler<ArchiveEventArgs>(this.OnExtractProgress));
                                    } else
                                        c = (Archive2)null;
                                } else {
                                    ArchiveEntry f;
                                    // Extracts the nested archive whole into memory and reopens it
                                    // from the stream. If there is no parent or it has no such
                                    // entry, c becomes null.
                                    if ((f = c?.GetEntry(lower)) != null) {
                                        MemoryStream memoryStream = new MemoryStream();
                                        if (f.IsEncrypted()) {
                                            // Prompts for a password only when bct.Description
                                            // equals StringTable.GetString0() and messages are
                                            // allowed.
                                            if (bct.Description == StringTable.GetString0() && flagShowMessage) {
                                                string a_Py = StringTable.GetString0();
                                                c = (Archive2)null;
                                                // Repeats until a password both extracts and reopens
                                                // the entry. A wrong password shows an error and
                                                // continue jumps to the loop test; c was set to null
                                                // before the loop, so the dialog appears again.
                                                // Closing the dialog without OK, or bytes that do
                                                // not open as an archive, return null for the whole
                                                // load.
                                                do {
                                                    PasswordDialog q = new PasswordDialog(true, StringTable.PasswordFilter(), str2, StringTable.GetString0(), 0, true, true, false, this.Font) {
                                                        ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                                                    };
                                                    q.SetCallback(new DialogHost(fenbeTix.fenbeTix.ShowHelpTopic), fenbeTix.fenbeTix.PasswordHelpTopic);
                                                    DialogResult dialogResult = q.ShowDialog();
                                                    q.Dispose();
                                                    if (dialogResult == DialogResult.OK) {
                                                        a_Py = q.Password;
                                                        try {
                                                            f.Extract((Stream)memoryStream, a_Py);
                                                        } catch (Exception ex) {
                                                            fenbeTix.fenbeTix.LogMessage(0, true, StringTable.PasswordErrorPrefix() + ex.Message);
                                                            fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                                            MessageDialog p = new MessageDialog(ex.Message, StringTable.GetString0(), StringTable.ErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) {
                                                                ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                                                            };
                                                            p.ShowDialog();
                                                            p.Dispose();
                                                            continue;
                                                        }
                                                        // Rewinds the stream so Archive2.Open reads from the
                                                        // start of the extracted bytes.
                                                        memoryStream.Position = 0L;
                                                        if ((c = Archive2.Open((Stream)memoryStream, sr1)) != null) {
                                                            bct.Folder = c;
                                                            c.AddProgressHandler(new EventHandler<ArchiveEventArgs>(this.OnExtractProgress));
                                                            break;
                                                        } else { return (ItemInfo)null; }
                                                    } else { return (ItemInfo)null; }
                                                } while (c == null);
                                            }
                                        } else {
                                            // Marks the global IsExtractingToStream flag for the
                                            // duration of the ExtractTo call.
                                            fenbeTix.fenbeTix.IsExtractingToStream = true;
                                            f.ExtractTo((Stream)memoryStream);
                                            fenbeTix.fenbeTix.IsExtractingToStream = false;
                                            memoryStream.Position = 0L;
                                            if ((c = Archive2.Open((Stream)memoryStream, sr1)) != null) {
                                                bct.Folder = c;
                                                c.AddProgressHandler(new EventHandler<ArchiveEventArgs>(this.OnExtractProgress));
                                            } else
                                                c = (Archive2)null;
                                        }
                                    } else { c = (Archive2)null; }
                                }
                            }
                            else
                                c = this.FoldersByPath[str1].Folder;
                        }
                        // Cached levels skip opening and only become the parent for the next pass;
                        // each level reached, new or cached, is marked not dirty.
                        c?.SetDirty(false);
                        // Stops once the next start would lie past the lowered path, which means
                        // the last marker ended the path.
                        if ((num2 = num1 + 5) > key1.Length)
                            break;
                        flag1 = false;
                        // With messages enabled, a level that could not be opened ends the load
                        // with null. Without them the loop goes on and may return an ItemInfo
                        // whose Folder is null.
                        if (flagShowMessage && c == null)
                            return (ItemInfo)null;
                    }
                } catch (Exception ex) {
                    // Logs any exception in the walk with its stack trace and turns it into a null
                    // result.
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.LoadErrorPrefix() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    return (ItemInfo)null;
                } finally {
                    // Restores the bar only in the case where it was shown at the start; with a
                    // progress window open, the status bar is left alone.
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null & showWaitDia) {
                        fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = text;
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Minimum = minimum;
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum = maximum;
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = val;
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = flag2;
                    }
                }
                // Returns the ItemInfo of the last level processed; a path with no archive marker
                // never enters the loop, so null is returned.
                return bct;
            } catch (Exception ex) {
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.LoadFolderErrorPrefix() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
            return (ItemInfo)null;
        }
        private void OnArchiveNotice(object sender, ArchiveNotice e) {
        }
        /// <summary>
        /// Handles progress for each archive LoadFolder opens. It returns at once unless called on
        /// the UI thread, so controls are only touched from that thread. A start event sizes the
        /// bar, progress events move it, and any other kind stores the bar's value in CopyPhase so
        /// the next entry continues from there.
        /// </summary>
        void OnExtractProgress(object sender, ArchiveEventArgs fa) {
            if ((IntPtr)fenbeTix.fenbeTix.UiThreadId != ShellUtils.NativeMethods.GetCurrentThreadId())
                return;
            Cursor current = Cursor.Current;
            if (fa.GetKind() == Symbol.Option18) {
                if (!this.IsProgressFixed) {
                    this.TotalBytes = ((ExtractProgress)fa).GetEntry().GetSize();
                    this.CopyPhase = 0;
                }
                // Progress bars hold int values, so totals above int.MaxValue are counted in
                // 65536-byte units; a 6,442,450,944-byte entry gives a maximum of 98,304.
                Int32 num1;
                if (int.MaxValue < this.TotalBytes)
                    num1 = (int)(this.TotalBytes / 65536L);
                else
                    num1 = (int)this.TotalBytes;
                // Updates the progress window when one exists; otherwise the status bar is updated
                // only when UiStyle.ShowProgress is set.
                if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                    fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = this.CopyPhase;
                    fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Minimum = 0;
                    fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum = num1;
                    fenbeTix.fenbeTix.UiStyle.ProgressWindow.Show();
                    fenbeTix.fenbeTix.UiStyle.ProgressWindow.Focus();
                } else if (fenbeTix.fenbeTix.UiStyle.ShowProgress) {
                    fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = this.CopyPhase;
                    fenbeTix.fenbeTix.UiStyle.StatusProgress.Minimum = 0;
                    fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum = num1;
                }
            } else if (fa.GetKind() == Symbol.Option21) {
                // Sets progress to the current entry's byte count added to CopyPhase, scaled the
                // same way as the maximum and capped at Maximum. Example: CopyPhase 100 and 3,000
                // bytes of a 10,000-byte total give 3,100.
                if (int.MaxValue < this.TotalBytes) {
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum > this.CopyPhase + (int)(fa.GetBytes() / 65536))
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = this.CopyPhase + (int)(fa.GetBytes() / 65536);
                        else
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum;
                    } else if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible) {
                        if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum > this.CopyPhase + (int)(fa.GetBytes() / 65536))
                            fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = this.CopyPhase + (int)(fa.GetBytes() / 65536);
                        else
                            fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum;
                    }
                } else if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum > this.CopyPhase + (int)fa.GetBytes())
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = this.CopyPhase + (int)fa.GetBytes();
                    else
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Maximum;
                } else if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible) {
                    if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum > this.CopyPhase + (int)fa.GetBytes())
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = this.CopyPhase + (int)fa.GetBytes();
                    else
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Value = fenbeTix.fenbeTix.UiStyle.StatusProgress.Maximum;
                }
                // Calls DoEvents on values divisible by 9, so the window can repaint and take
                // input without pumping messages on every event. When the progress window's
                // KeepOpen is false, the extraction is asked to cancel.
                if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value % 9 == 0)
                        Application.DoEvents();
                    if (!fenbeTix.fenbeTix.UiStyle.ProgressWindow.KeepOpen)
                        fa.SetCancel(true);
                } else if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible && fenbeTix.fenbeTix.UiStyle.StatusProgress.Value % 9 == 0)
                    Application.DoEvents();
            } else if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                this.CopyPhase = fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value;
            else if (fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible)
                this.CopyPhase = fenbeTix.fenbeTix.UiStyle.StatusProgress.Value;
            // Restores the cursor saved on entry, in case the handler or DoEvents changed it.
            Cursor.Current = current;
        }
        /// <summary>
        /// Returns null for a StringTable.GetString0() input or any failure; otherwise returns the
        /// archive of the deepest level LoadFolder opened.
        /// </summary>
        public Archive2 OpenArchive(string str, bool flagShowMessage, bool showWaitDia) {
            if (str != StringTable.GetString0()) {
                try {
                    ItemInfo bct;
                    if ((bct = this.LoadFolder(str, flagShowMessage, showWaitDia)) != null)
                        return bct.Folder;
                } catch (Exception ex) {
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.OpenArchiveErrorPrefix() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                }
            }
            return (Archive2)null;
        }
        /// <summary>
        /// Lower-cases the whole path, opens the archive chain it names, then looks up the text
        /// after the last marker in that archive. LoadFolder stops at the last marker, so the
        /// trailing entry name does not change which archive is opened.
        /// </summary>
        public ArchiveEntry GetEntry(string str, bool flagShowMessage, bool showWaitDia) {
            if (str != StringTable.GetString0()) {
                str = str.ToLower();
                Archive2 c;
                if ((c = this.OpenArchive(str, flagShowMessage, showWaitDia)) != null)
                    return c.GetEntry(NodeHelper.GetInnerPath(str));
            }
            return (ArchiveEntry)null;
        }
        /// <summary>
        /// Opens the archive chain of the parent directory, so str may name an entry inside the
        /// innermost archive. When no inner path is left, the first entry (index 0) is returned.
        /// </summary>
        public ArchiveEntry GetDirectoryEntry(string str, bool flagShowMessage, bool showWaitDia) {
            if (str != StringTable.GetString0()) {
                str = str.ToLower();
                Archive2 c;
                if ((c = this.OpenArchive(Path.GetDirectoryName(str), flagShowMessage, showWaitDia)) != null) {
                    string str1;
                    if ((str1 = NodeHelper.GetInnerPath(str)) == StringTable.GetString0())
                        return c.GetEntryAt(0);
                    else
                        return c.GetEntry(str1);
                }
            }
            return (ArchiveEntry)null;
        }
        /// <summary>
        /// Returns true as soon as any entry reports IsEncrypted(); a null archive or one with no
        /// encrypted entries gives false.
        /// </summary>
        public Boolean HasPendingChanges(Archive2 ct) {
            if (ct != null) {
                foreach (ArchiveEntry f in ct) {
                    if (f.IsEncrypted())
                        return true;
                    else
                        continue;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the entry to strIo inside that path's directory: encrypted entries go through
        /// Extract with file_enc, others through ExtractTo. It returns true on every path, so
        /// callers see failures only as exceptions.
        /// </summary>
        public Boolean ExtractEntry(ArchiveEntry a_F, string strIo, string file_enc) {
            if (a_F.IsEncrypted()) {
                a_F.Extract(Path.GetDirectoryName(strIo), strIo, file_enc);
                return true;
            } else {
                a_F.ExtractTo(Path.GetDirectoryName(strIo), strIo);
                return true;
            }
        }
        /// <summary>
        /// Extracts one archive entry named by strIo to disk, with user prompts. The target is
        /// strRGrep itself when flg4Occurrence is set, otherwise the entry's file name inside
        /// strRGrep. The ref parameters carry choices between calls in a batch: strYse_encoding the
        /// password, methodDecodec the overwrite mode and flagAddhist whether that mode applies to
        /// all; jobNo and rDirMax only feed the progress text. Returns false when the user cancels
        /// or extraction fails.
        /// </summary>
        public Boolean ExtractFileWithPrompt(string strIo, string strRGrep, Boolean flg4Occurrence, Boolean flgUpPath, Int32 jobNo, Int32 rDirMax, ref String strYse_encoding, ref Int32 methodDecodec, ref Boolean flagAddhist, Boolean disregard_conf) {
            Boolean flag = true;
            ArchiveEntry f = this.GetDirectoryEntry(strIo, true, true);
            string str;
            if (flg4Occurrence) {
                str = strRGrep;
            } else {
                str = strRGrep + StringTable.GetString20() + Path.GetFileName(strIo);
            }
            if (f != null) {
                // Starts conflict handling when the target file already exists; directory entries
                // skip it.
                if (!f.IsDirectory() && File.Exists(str)) {
                    f.SetMode(Direction.Option2);
                    string file_enc = StringTable.GetString0();
                    // Asks the user only while apply-to-all is off; once it is on, the saved
                    // methodDecodec is reused without a dialog.
                    if (!flagAddhist) {
                        OverwriteDialog aq = new OverwriteDialog(StringTable.ExistingFileCaption(),
                                       StringTable.ExtractedFileCaption(),
                                       Path.GetFileName(f.GetFullName()) + StringTable.AlreadyExistsSuffix(),
                                       f.GetFullName(),
                                       StringTable.DatePrefix() + f.GetLastWriteTime().ToString() + StringTable.SizePrefix() + fenbeTix.fenbeTix.FormatFileSize((float)f.GetSize(), 1024, StringTable.SizeUnit(), 1),
                                       str,
                                       StringTable.DatePrefix() + File.GetLastWriteTime(str).ToString() + StringTable.SizePrefix() + fenbeTix.fenbeTix.FormatFileSize((float)new FileInfo(str).Length, 1024, StringTable.SizeUnit(), 1),
                                       methodDecodec, flgUpPath, disregard_conf) {
                            ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                        };
                        // Disables the progress window behind the modal dialog, which it owns, and
                        // re-enables it after the dialog closes, so the window cannot be used
                        // while the choice is pending.
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                            aq.Owner = (Form)fenbeTix.fenbeTix.UiStyle.ProgressWindow;
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.Enabled = false;
                        }
                        if (aq.ShowDialog() == DialogResult.OK) {
                            file_enc = aq.NewName;
                            methodDecodec = aq.Mode;
                            flagAddhist = aq.ApplyToAll;
                        } else {
                            flag = false;
                        }
                        aq.Dispose();
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.Enabled = true;
                        // Treats an Ignore result as skipping this file and reports success.
                        if (aq.DialogResult == DialogResult.Ignore)
                            return true;
                    }
                    if (flag) {
                        Boolean fZ = false;
                        // Applies the overwrite mode. Mode 1 skips when the existing file is at
                        // least as new as the entry, mode 2 always skips, mode 3 redirects to the
                        // new name in the same folder, and any other value overwrites. Example:
                        // with mode 1 and an existing file dated after the entry, the method
                        // returns true without extracting.
                        switch (methodDecodec) {
                            case 1:
                                if (File.GetLastWriteTime(str) >= f.GetLastWriteTime())
                                    fZ = true;
                                break;
                            case 2:
                                fZ = true;
                                break;
                            case 3:
                                str = Path.GetDirectoryName(str) + StringTable.GetString20() + file_enc;
                                break;
                        }
                        if (fZ)
                            return true;
                    }
                }
                if (flag) {
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null) {
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.SetTitle(StringTable.ExtractTitle());
                        // Builds the status text from rDirMax, the StringTable.GetString19() text,
                        // jobNo and the count suffix.
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.SetStatus(rDirMax.ToString() + StringTable.GetString19() + jobNo.ToString() + StringTable.CountSuffix());
                        fenbeTix.fenbeTix.UiStyle.ProgressWindow.SetDetail(strIo);
                    } else {
                        fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = true;
                        fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = (StringTable.StatusPrefix() + strIo + StringTable.ExtractingSuffix()).Replace(StringTable.ReplaceSource(), StringTable.ReplaceTarget());
                    }
                    // Lets the new status text paint before extraction blocks the thread.
                    Application.DoEvents();
                    try {
                        // Retries encrypted files, first with a password known from an earlier
                        // call, without asking. OK stores a new password, Ignore leaves the loop
                        // without extracting while keeping success, and Cancel ends with false. A
                        // failed extraction shows the error and clears the password, so the next
                        // pass asks again.
                        if (!f.IsDirectory() && f.IsEncrypted()) {
                            do {
                                flag = true;
                                if (strYse_encoding == StringTable.GetString0()) {
                                    PasswordDialog q = new PasswordDialog(true, StringTable.PasswordFilter(), strIo, StringTable.GetString0(), 0, true, true, (jobNo > 1), this.Font) {
                                        ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                                    };
                                    q.SetCallback(new DialogHost(fenbeTix.fenbeTix.ShowHelpTopic), fenbeTix.fenbeTix.PasswordHelpTopic);
                                    DialogResult dialogResult = q.ShowDialog();
                                    if (dialogResult == DialogResult.OK)
                                        strYse_encoding = q.Password;
                                    else {
                                        if (dialogResult == DialogResult.Ignore)
                                            break;
                                        else if (dialogResult == DialogResult.Cancel) { flag = false; break; }
                                    }
                                    q.Dispose();
                                }
                                Cursor current;
                                current = Cursor.Current;
                                // Leaves the retry loop with break only after a successful
                                // extraction.
                                try { this.ExtractEntry(f, str, strYse_encoding); break; } catch (Exception ex) {
                                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ExtractErrorPrefix() + ex.Message);
                                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                    MessageDialog p = new MessageDialog(ex.Message, StringTable.GetString0(), StringTable.ErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) {
                                        ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                                    };
                                    p.ShowDialog();
                                    p.Dispose();
                                    strYse_encoding = StringTable.GetString0();
                                }
                                Cursor.Current = current;
                            } while (flag);
                        } else {
                            Cursor current = Cursor.Current;
                            flag = this.ExtractEntry(f, str, StringTable.GetString0());
                            Cursor.Current = current;
                        }
                        fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix();
                    } catch (Exception ex) {
                        // Logs and shows errors raised outside the retry loop, such as from an
                        // unencrypted entry, and sets the result to false.
                        fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ExtractErrorPrefix() + ex.Message);
                        fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                        MessageDialog p = new MessageDialog(ex.Message, StringTable.GetString0(), StringTable.ErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) {
                            ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                        };
                        p.ShowDialog();
                        p.Dispose();
                        flag = false;
                    } finally {
                        // Hides the status progress bar whenever no progress window is used,
                        // because it was made visible before extraction.
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null)
                            fenbeTix.fenbeTix.UiStyle.StatusProgress.Visible = false;
                    }
                }
            }
            return flag;
        }
    }
}
