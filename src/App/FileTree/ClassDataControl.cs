/*
 * Shows entries as three trees, a list of checked or same-Id nodes (itemListView) and a list of
 * the selected node's items (attributeListView). Callers fill each tree from a preorder list of
 * NodeEntry with BuildTree or BuildRootTree and read it back with CollectNodes. Nodes in any tree
 * are matched by the Id in their NodeTag, and that Id drives the checked list, the same-Id chains
 * from FindDepthNode and the merge groups. ApplyDisplayOptions hands over the caller's checkedIds
 * list and mergeGroups dictionary, which the handlers change in place, and HandleLoad runs
 * ResetFormState and then ApplyTheme. Most edits are reported through ChangeNotified, called with
 * true before the change and false after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;

namespace App.FileTree
{
    public class ClassDataControl : UserControl
    {
        #region フィールド
        /// <summary>
        /// Kind values given to BuildTree and CollectNodes: 1 and 2 select primaryTree, 3
        /// secondaryTree and 4 tertiaryTree. The same number is stored in the tree's Tag and in
        /// each NodeTag.Kind, and it indexes KindLabels and nodeColors.
        /// </summary>
        public const int KindNone = 0;
        public const int KindNodesPrimary = 1;
        public const int KindNodesSecondary = 2;
        public const int KindNodesTertiary = 3;
        public const int KindNodesQuaternary = 4;

        /// <summary>
        /// Host callbacks set through the Set methods below. When MergeRequested is set,
        /// MergeNodeInto hands it the merge and skips its own linkRecords and mergeGroups updates.
        /// </summary>
        public LogHandler ActionStarted;
        public const bool ShowsCheckBoxes = true;
        public StatusHandler ChangeNotified;
        public const bool AllowsLabelEdit = true;
        public RangeHandler MergeRequested;
        public SizeHandler SelectRequested;
        public ProgressHandler NodeNotified;
        public CompletionHandler EmptyRequested;

        /// <summary>
        /// Root captions indexed by kind 0 to 4; BuildTree uses KindLabels[kind] as the text of a
        /// tree's root node.
        /// </summary>
        public static string[] KindLabels = new string[] { Resources.StringTable.ajX(), Resources.StringTable.CachedString1099(), Resources.StringTable.fv(), Resources.StringTable.CachedString1102(), Resources.StringTable.UX() };

        public static Color AccentRed = Color.OrangeRed;
        public static Color AccentGreen = Color.Green;
        public static Color AccentBlue = Color.Blue;
        public static Color AccentMagenta = Color.Magenta;
        public static Color TextBlack = Color.Black;

        /// <summary>
        /// Node colours indexed like the kinds. Index 0 is the default text colour that
        /// AddNodeWithTag applies. HandleDrawNode uses the entry at the tree's Tag for a node that
        /// has a merge group, and CopyNodeToSecondary uses index 4. ApplyTheme replaces the whole
        /// array with either the light set or the dark set.
        /// </summary>
        public Color[] nodeColors = { TextBlack, AccentRed, AccentGreen, AccentBlue, AccentMagenta };
        public static Color AccentOrange = Color.Orange;
        public static Color AccentLime = Color.Lime;
        public static Color AccentCyan = Color.Cyan;
        public static Color AccentViolet = Color.Violet;
        public static Color TextWhite = Color.White;

        /// <summary>
        /// ResetFormState shows or hides every editing button and menu item from this flag; the
        /// label-edit, drag and attribute handlers also test it.
        /// </summary>
        public bool isEditable = true;
        public const bool AllowsDragDrop = true;

        public bool isTreeVisible = true;
        public const bool AllowsContextMenu = true;

        /// <summary>
        /// When set, RefreshFromSelection refills itemListView with every node that shares the
        /// selected node's Id. The list's activate and uncheck commands then do nothing.
        /// </summary>
        public bool SingleListMode;
        public bool allowsNodeCreation = true;
        /// <summary>
        /// Cancels user check changes in HandleBeforeCheck and turns off label editing on
        /// primaryTree. It also makes FindDepthNode searches use limit 1, which keeps a search
        /// inside the node's own tree.
        /// </summary>
        public bool IsLocked;
        /// <summary>
        /// Dark-theme colours. HeaderDark and BorderDark are used by HandleDrawColumnHeader;
        /// BackgroundDark and PanelDark are used by ApplyTheme.
        /// </summary>
        public static Color PanelDark = Color.FromArgb(45, 45, 48);
        public static Color BackgroundDark = Color.FromArgb(27, 27, 28);
        public static Color HeaderDark = Color.FromArgb(36, 36, 38);
        public static Color BorderDark = Color.FromArgb(62, 62, 64);

        /// <summary>
        /// Item whose label edit HandleListBeforeLabelEdit last let through, or -1. A second
        /// request for the same item cancels that edit and resets the value to -1.
        /// </summary>
        public int editingItemIndex = -1;

        /// <summary>
        /// Origin for NextStamp: a base Id is the number of milliseconds elapsed since this moment,
        /// times 1,000,000.
        /// </summary>
        public static DateTime EpochStart = new DateTime(2013, 1, 1, 0, 0, 0);

        public const int KindUnused = 0;
        public const int KindUnusedSecondary = 1;
        public const int KindUnusedTertiary = 2;
        public const int KindUnusedQuaternary = 3;
        public const int MaxTreeKind = 3;
        public const int MaxNodeCount = 10000;
        public const string ClassDataKey = "CLASS_DATA";
        /// <summary>
        /// Sent to each list view in ApplyTheme. The reply is passed to SetWindowTheme as a second
        /// window handle to theme.
        /// </summary>
        public static int HeaderMessageCode = 4127;

        /// <summary>
        /// When false and the node is expanded, paste copies the node without its children, and a
        /// cut leaves those children where the original stood. Delete also moves the children of an
        /// expanded node up one level before it removes the node.
        /// </summary>
        public bool keepChildrenOnCopy = true;
        public string[] mappingKeys, mappingValues;
        private ShellUtils.ImeStatusWindow imeStatusWindow;
        /// <summary>
        /// Incremented before each use in HandleAddNodeClick, so new captions end in 1, 2, 3 and so
        /// on for the life of the control.
        /// </summary>
        public int newNodeCounter;// 新規ノード作成用
        /// <summary>
        /// Offset added to every Id that AddNodeWithTag makes. It holds the current millisecond, 0
        /// to 999, and ResetFormState sets it again.
        /// </summary>
        public ulong stampBase = (ulong)DateTime.Now.Millisecond;
        /// <summary>
        /// Last base value NextStamp returned, without its offset. It keeps the base values
        /// strictly rising; ResetFormState sets it back to 0.
        /// </summary>
        public ulong lastStampTicks;
        /// <summary>
        /// Node HandleBeforeLabelEdit accepted last. A second BeforeLabelEdit for the same node is
        /// refused, and HandleTreeEnter and HandleRenameClick set this field to steer that test.
        /// </summary>
        public TreeNode labelEditNode;
        /// <summary>
        /// Set by the copy and cut commands through SetClipboardNodes. Paste and merge read it, and
        /// HandleDragDrop clears it.
        /// </summary>
        public TreeNode dragSourceNode;// 移動対象
        /// <summary>
        /// Non-null only after a cut: paste or merge removes this node afterwards. While it is
        /// still in a tree, HandleDrawNode draws it and its descendants in gray.
        /// </summary>
        public TreeNode dragTargetNode;// 切り貼り場所
        public static string PathSeparator = Resources.StringTable.wM();
        /// <summary>
        /// Look-ahead for BuildChildNodes: the path of the next entry that has not yet become a
        /// node. The recursive calls share it, so only one build can run at a time.
        /// </summary>
        public string currentPathPrefix;

        public bool useNodeTagLevel;
        /// <summary>
        /// Node the toolbar, menus and commands act on. HandleAfterSelect and HandleTreeEnter set
        /// it, and HandleItemDrag sets it to the node being dragged.
        /// </summary>
        public TreeNode selectedNode;
        public ListBox suggestionList = new ListBox();
        /// <summary>
        /// Chain of nodes sharing the selected node's Id, taken from GetSiblingChain.
        /// HandleDrawNode draws the count suffix of these nodes in the tree's ForeColor and of all
        /// other nodes in gray.
        /// </summary>
        public List<TreeNode> currentPathNodes = new List<TreeNode>();

        public List<NodeEntry> primaryEntries, secondaryEntries, tertiaryEntries;

        /// <summary>
        /// Tree selection saved when a drag starts or enters a tree. HandleItemDrag and
        /// HandleDragLeave put it back.
        /// </summary>
        public TreeNode dragRestoreNode;
        public TreeNode lastHoveredNode;
        /// <summary>
        /// Node under the pointer during a drag; HandleDragDrop drops relative to it.
        /// </summary>
        public TreeNode dropHighlightNode;
        public bool hasPendingChanges;
        /// <summary>
        /// True while a drag is under way. HandleAfterSelect then ignores the selection changes
        /// that DrawDropIndicator makes, so selectedNode keeps the dragged node.
        /// </summary>
        public bool isDragging;
        public bool moveAsChild;
        /// <summary>
        /// When set, a drop into a node with children inserts before its first child instead of
        /// after its last child.
        /// </summary>
        public bool dropAtStart;
        public bool darkTheme, hideMergeCommand;
        /// <summary>
        /// 0 drops into the highlighted node as a child, 1 inserts after it and 2 inserts before
        /// it. DrawDropIndicator reads the value to choose which line to draw or erase, so a line
        /// must be erased before this value changes.
        /// </summary>
        public int dropIndicatorMode;

        /// <summary>
        /// The caller's dictionary, received by reference through ApplyDisplayOptions and keyed by
        /// node Id. MergeNodeInto moves a source's list to the target's key. A node whose Id is a
        /// key is drawn in colour with the count of its list.
        /// </summary>
        public Dictionary<ulong, List<TreeNode>> mergeGroups;
        /// <summary>
        /// The caller's list of checked Ids. HandleAfterCheck edits it and FillListFromNode reads
        /// it, so checking one node checks every node with the same Id on the next refresh.
        /// </summary>
        public List<ulong> checkedIds;
        /// <summary>
        /// Pairs of target and source Ids that MergeNodeInto records when no MergeRequested handler
        /// is set. ApplyDisplayOptions starts a new list.
        /// </summary>
        public List<NodeLink> linkRecords;
        /// <summary>
        /// Stops HandleColumnWidthChanged from reacting to the width changes made by its own
        /// ResizeColumn call.
        /// </summary>
        public bool resizingColumns;
        /// <summary>
        /// Set while the user drags a column edge, so HandleListClientSizeChanged does not resize
        /// in the meantime; HandleColumnWidthChanged clears it.
        /// </summary>
        public bool columnWidthChanging;
        /// <summary>
        /// Set while code itself changes Checked or refills lists. HandleAfterCheck,
        /// HandleBeforeCheck and ClearListSelection then ignore the events this raises.
        /// </summary>
        public bool suppressEvents;
        /// <summary>
        /// Set by BeginBulkUpdate and cleared by EndBulkUpdate, and HandleDrawNode draws nothing
        /// while it is set. It is a flag, not a counter, so the first EndBulkUpdate after nested
        /// BeginBulkUpdate calls clears it.
        /// </summary>
        public bool isRebuilding;
        public bool isFilterVisible = true;

        /// <summary>
        /// Comparer behind itemListView; it records the sort column and order that
        /// UpdateColumnHeaders shows.
        /// </summary>
        public ShellUtils.ListViewColumnSorter sorter;
        public ShellUtils.ImeAwareTextBox activeLabelEditor;
        /// <summary>
        /// Attached in ApplyTheme to the edit box inside pathComboBox, in both themes.
        /// </summary>
        public ShellUtils.ContextMenuBlocker treeHookWindow;
        /// <summary>
        /// Header column the pointer was last over in the dark theme, or -1. HandleDrawColumnHeader
        /// uses it to shift the hit rectangle by one pixel.
        /// </summary>
        private int hoverColumnIndex = -1;
        #endregion

        #region コントロール
        public ItemListView itemListView;
        private ColumnHeader pathColumn;
        private Label modeLabel;
        private Label titleLabel;
        private ToolTip toolTip;
        private ColumnHeader attributeColumn;
        private Button addNodeButton;
        private Button deleteNodeButton;
        private MenuItem addNodeMenuItem;
        private MenuItem deleteNodeMenuItem;
        private SplitContainer mainSplit;
        private MenuItem toggleCheckMenuItem;
        private Button checkedListButton;
        public SplitContainer treeSplit;
        private Button removeAttributeButton;
        private Button addAttributeButton;
        private TextBox nodeTextBox;
        private ColumnHeader attributeNameColumn;
        private CheckBox flagCheckBox;
        private SplitContainer lowerTreeSplit;
        private ToolStripSeparator checkSeparator;
        private MenuItem cutMenuItem;
        private MenuItem pasteMenuItem;
        private Label attributeLabel;
        private ContextMenuStrip clearMenu;
        private MenuItem clearTreeChecksMenuItem;
        private MenuItem clearAllChecksMenuItem;
        public MenuItem toggleMenuItem;
        private MenuItem renameMenuItem;
        private MenuItem uncheckMenuItem;
        private IContainer components;
        public NodeTreeView primaryTree;
        public NodeTreeView tertiaryTree;
        public NodeTreeView secondaryTree;
        private MenuItem copyMenuItem;
        private ColumnHeader idColumn;
        public ComboBoxEx pathComboBox;
        public ItemListView attributeListView;
        private ColumnHeader spareColumn;
        private ColumnHeader attributeSpareColumn;
        public LabelControl sizeHintLabel;
        private MenuItem mergeMenuItem;
        private MenuItem selectMergeMenuItem;
        private MenuItem nextLinkedMenuItem;
        private MenuItem nextBranchMenuItem;
        private MenuItem notifyStartMenuItem;
        private MenuItem notifyEndMenuItem;
        public ContextMenuStrip treeMenu;
        public ContextMenuStrip listMenu;
        #endregion

        /// <summary>
        /// Gives the sorter three SortKind entries, each the enum's default value, and makes the
        /// sorter itemListView's comparer.
        /// </summary>
        public ClassDataControl()
        {
            InitializeComponent();
            ShellUtils.ListViewColumnSorter tSorter = new ShellUtils.ListViewColumnSorter();
            tSorter.SetColumnTypes(new ShellUtils.ListViewColumnSorter.SortKind[3]);
            sorter = tSorter;
            itemListView.ListViewItemSorter = (System.Collections.IComparer)sorter;
        }

        /// <summary>
        /// ResetFormState sets nodeTextBox to white and ApplyTheme then overrides that in the dark
        /// theme, so this order decides the final colour. ApplyTheme also needs the window handles
        /// of the child controls.
        /// </summary>
        public void HandleLoad(object sender, EventArgs e)
        {
            // デザイナでの編集を可能とする
            if (DesignMode) { return; }

            ResetFormState();
            ApplyTheme();
        }

        /// <summary>
        /// Reads darkTheme, so SetDarkTheme must be called before this runs. In both themes the
        /// blocker window is attached to the edit box that GetComboBoxInfo finds inside
        /// pathComboBox. The dark branch also sets a theme on each control, its list headers and
        /// nodeTextBox's IME context by handle, and switches nodeColors to the dark set.
        /// </summary>
        public void ApplyTheme()
        {
            treeHookWindow = new ShellUtils.ContextMenuBlocker();

            pathComboBox.ContextMenuStrip = (ContextMenuStrip)new ShellUtils.CustomTextContextMenu(pathComboBox, darkTheme);
            nodeTextBox.ContextMenuStrip = (ContextMenuStrip)new ShellUtils.TextBoxContextMenu(nodeTextBox, darkTheme);
            primaryTree.ShowNodeToolTips = true;
            secondaryTree.ShowNodeToolTips = true;
            tertiaryTree.ShowNodeToolTips = true;
            if (darkTheme == true)
            {
                itemListView.DarkMode = true;
                attributeListView.DarkMode = true;
                BackColor = BackgroundDark;
                mainSplit.BackColor = PanelDark;
                lowerTreeSplit.BackColor = PanelDark;
                treeSplit.BackColor = PanelDark;
                nodeColors = new Color[] { TextWhite, AccentOrange, AccentLime, AccentCyan, AccentViolet };
                SetWindowTheme(Handle, Resources.StringTable.CachedString976(), null);
                checkedListButton.FlatStyle = FlatStyle.Flat;
                checkedListButton.ForeColor = SystemColors.ControlDarkDark;
                addNodeButton.FlatStyle = FlatStyle.Flat;
                addNodeButton.ForeColor = SystemColors.ControlDarkDark;
                deleteNodeButton.FlatStyle = FlatStyle.Flat;
                deleteNodeButton.ForeColor = SystemColors.ControlDarkDark;
                SetWindowTheme(primaryTree.Handle, Resources.StringTable.CachedString976(), null);
                primaryTree.ForeColor = SystemColors.Control;
                primaryTree.BackColor = BackgroundDark;
                primaryTree.LineColor = SystemColors.ControlDarkDark;
                SetWindowTheme(secondaryTree.Handle, Resources.StringTable.CachedString976(), null);
                secondaryTree.ForeColor = SystemColors.Control;
                secondaryTree.BackColor = BackgroundDark;
                secondaryTree.LineColor = SystemColors.ControlDarkDark;
                SetWindowTheme(tertiaryTree.Handle, Resources.StringTable.CachedString976(), null);
                tertiaryTree.ForeColor = SystemColors.Control;
                tertiaryTree.BackColor = BackgroundDark;
                tertiaryTree.LineColor = SystemColors.ControlDarkDark;
                SetWindowTheme(itemListView.Handle, Resources.StringTable.CachedString976(), null);
                itemListView.ForeColor = SystemColors.Control;
                itemListView.BackColor = BackgroundDark;
                // The reply to HeaderMessageCode is passed on as a window handle, so that window
                // gets its own theme call; the same is done for attributeListView below.
                SetWindowTheme((IntPtr)NativeMethods.SendMessage((int)itemListView.Handle, HeaderMessageCode, 0, 0), Resources.StringTable.aQO(), null);
                modeLabel.ForeColor = SystemColors.ControlDark;
                SetWindowTheme(pathComboBox.Handle, Resources.StringTable.aQo(), null);
                pathComboBox.ForeColor = SystemColors.Control;
                pathComboBox.BackColor = BackgroundDark;
                ComboBoxInfo tCmbInfo = new ComboBoxInfo();
                // GetComboBoxInfo needs CbSize to hold the structure's marshalled size before the
                // call; the handles are used only when the call succeeds.
                tCmbInfo.CbSize = Marshal.SizeOf(tCmbInfo);
                if (GetComboBoxInfo(pathComboBox.Handle, tCmbInfo))
                {
                    SetWindowTheme(tCmbInfo.HwndEdit, Resources.StringTable.CachedString976(), null);
                    treeHookWindow.AssignHandle(tCmbInfo.HwndEdit);
                }

                addAttributeButton.FlatStyle = FlatStyle.Flat;
                addAttributeButton.ForeColor = SystemColors.ControlDark;
                removeAttributeButton.FlatStyle = FlatStyle.Flat;
                removeAttributeButton.ForeColor = SystemColors.ControlDark;
                SetWindowTheme(attributeListView.Handle, Resources.StringTable.CachedString976(), null);
                attributeListView.ForeColor = SystemColors.Control;
                attributeListView.BackColor = BackgroundDark;
                SetWindowTheme((IntPtr)NativeMethods.SendMessage((int)attributeListView.Handle, HeaderMessageCode, 0, 0), Resources.StringTable.aQO(), null);
                flagCheckBox.ForeColor = SystemColors.Control;
                SetWindowTheme(nodeTextBox.Handle, Resources.StringTable.yH(), null);
                nodeTextBox.ForeColor = SystemColors.Control;
                nodeTextBox.BackColor = BackgroundDark;
                SetWindowTheme(ImmGetContext(nodeTextBox.Handle), Resources.StringTable.CachedString976(), null);
                List<ContextMenuStrip> tContextMenu = new List<ContextMenuStrip>();
                tContextMenu.Add(treeMenu);
                tContextMenu.Add(listMenu);
                tContextMenu.Add(clearMenu);
                // Every entry of type MenuItem in the three context menus gets ShowCheckMark.
                // Other items, such as the separator, fail the as cast and are skipped.
                foreach (ContextMenuStrip tContexts in tContextMenu)
                {
                    tContexts.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                    foreach (var tContext in tContexts.Items)
                    {
                        MenuItem tItem = tContext as MenuItem;
                        if (tItem != null)
                        {
                            tItem.ShowCheckMark = true;
                        }
                    }
                }
            }
            else
            {
                // Light theme: the default colour set and professional menu rendering, and the
                // blocker still goes on the combo's edit box.
                nodeColors = new Color[] { TextBlack, AccentRed, AccentGreen, AccentBlue, AccentMagenta };
                treeMenu.RenderMode = listMenu.RenderMode = clearMenu.RenderMode = ToolStripRenderMode.Professional;
                ComboBoxInfo tCmbInfo = new ComboBoxInfo();
                tCmbInfo.CbSize = Marshal.SizeOf(tCmbInfo);
                if (GetComboBoxInfo(pathComboBox.Handle, tCmbInfo))
                {
                    treeHookWindow.AssignHandle(tCmbInfo.HwndEdit);
                }
            }

        }
        /// <summary>
        /// Same lookup as in ApplyTheme, for any control. The success result of GetComboBoxInfo is
        /// not checked here.
        /// </summary>
        private static ComboBoxInfo GetComboInfo(Control control)
        {
            ComboBoxInfo tCmbInfo = new ComboBoxInfo();
            tCmbInfo.CbSize = Marshal.SizeOf(tCmbInfo);
            GetComboBoxInfo(control.Handle, tCmbInfo);
            return tCmbInfo;
        }

        /// <summary>
        /// Pushes the option flags to the controls, clears the clipboard nodes and restarts the Id
        /// stamp sequence. The flags come from ApplyDisplayOptions, so that call has to come first.
        /// </summary>
        public void ResetFormState()
        {
            SetClipboardNodes(null, null);
            secondaryTree.Enabled = tertiaryTree.Enabled = allowsNodeCreation;
            checkedListButton.Enabled = !IsLocked;
            checkedListButton.Visible = isTreeVisible;
            // Label editing on primaryTree is off while IsLocked, while the other trees follow
            // isEditable.
            primaryTree.LabelEdit = !IsLocked;
            // Every control property in this chain takes the value of isEditable.
            secondaryTree.LabelEdit = tertiaryTree.LabelEdit = addNodeButton.Visible = deleteNodeButton.Visible = flagCheckBox.Enabled = flagCheckBox.AutoCheck = addNodeMenuItem.Visible = deleteNodeMenuItem.Visible = cutMenuItem.Visible = pasteMenuItem.Visible = primaryTree.AllowDrop = secondaryTree.AllowDrop = addAttributeButton.Visible = removeAttributeButton.Visible = isEditable;
            itemListView.Visible = allowsNodeCreation;
            nodeTextBox.BackColor = Color.White;
            lastStampTicks = 0;
            // Restarts NextStamp: no last value, and a fresh offset from the current millisecond.
            stampBase = (ulong)DateTime.Now.Millisecond;
            nodeTextBox.ReadOnly = !isEditable;
            modeLabel.Text = isEditable ? Resources.StringTable.aQp() : Resources.StringTable.aQP();
            // In single-list mode the first two column captions change and the list is emptied.
            if (SingleListMode)
            {
                itemListView.Columns[0].Text = Resources.StringTable.aQQ();
                itemListView.Columns[1].Text = Resources.StringTable.aQq();
                itemListView.Items.Clear();
            }
            hasPendingChanges = false;
        }

        /// <summary>
        /// ActionStarted is invoked by HandleAfterCheck and the two clear-check commands, with true
        /// before their work and false after it.
        /// </summary>
        public void SetActionStarted(LogHandler handler)
        {
            ActionStarted = handler;
        }

        /// <summary>
        /// ChangeNotified receives a start flag, a label string and a third flag. It is called with
        /// true before an edit and false after it, using the same label.
        /// </summary>
        public void SetChangeNotified(StatusHandler handler)
        {
            ChangeNotified = handler;
        }

        /// <summary>
        /// The handler receives the target Id, the source Id and whether any item was added to the
        /// target's tag text.
        /// </summary>
        public void SetMergeRequested(RangeHandler handler)
        {
            MergeRequested = handler;
        }

        /// <summary>
        /// Called with the selected node's Id by the select-merge command.
        /// </summary>
        public void SetSelectRequested(SizeHandler handler)
        {
            SelectRequested = handler;
        }

        /// <summary>
        /// Called with true or false, the kind in the node's tree Tag, and the node's FullPath.
        /// </summary>
        public void SetNodeNotified(ProgressHandler handler)
        {
            NodeNotified = handler;
        }

        /// <summary>
        /// HandleMergeGroupsCheck calls this when mergeGroups has no keys left.
        /// </summary>
        public void SetEmptyRequested(CompletionHandler handler)
        {
            EmptyRequested = handler;
        }

        /// <summary>
        /// Only stores the value; ApplyTheme and the paint handlers read it later.
        /// </summary>
        public void SetDarkTheme(bool value)
        {
            darkTheme = value;
        }

        /// <summary>
        /// The next ApplyDisplayOptions hides selectMergeMenuItem from this value, and
        /// UpdateMenuStates keeps the item disabled.
        /// </summary>
        public void SetHideMerge(bool value)
        {
            hideMergeCommand = value;
        }

        /// <summary>
        /// Deselects the single selected row unless suppressEvents is set.
        /// </summary>
        private void ClearListSelection()
        {
            if (!suppressEvents && itemListView.SelectedItems.Count == 1)
            {
                itemListView.SelectedItems[0].Selected = false;
            }
        }

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode, ExactSpelling = true, SetLastError = true)]
        public static extern int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList);

        /// <summary>
        /// Takes over the child window whose class name is ayR(), found with FindWindowEx inside a
        /// tree or list, and records its IME mode.
        /// </summary>
        private class ImeHostWindow : NativeWindow
        {
            bool hasSavedMode;
            ImeMode savedMode;

            [DllImport("user32.dll", SetLastError = true)]
            static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string className, string windowName);

            private ImeHostWindow() { }

            /// <summary>
            /// Returns null when the tree has no such child window.
            /// </summary>
            public static ImeHostWindow CreateForTree(TreeView tree)
            {
                IntPtr tWnd = FindWindowEx(tree.Handle, IntPtr.Zero, Resources.StringTable.ayR(), null);

                ImeHostWindow tHost = null;
                if (tWnd != IntPtr.Zero)
                {
                    tHost = new ImeHostWindow();
                    tHost.AssignHandle(tWnd);
                }

                return tHost;
            }

            public static ImeHostWindow CreateForList(ListView list)
            {
                IntPtr tWnd = FindWindowEx(list.Handle, IntPtr.Zero, Resources.StringTable.ayR(), null);

                ImeHostWindow tHost = null;
                if (tWnd != IntPtr.Zero)
                {
                    tHost = new ImeHostWindow();
                    tHost.AssignHandle(tWnd);
                }

                return tHost;
            }

            protected override void WndProc(ref Message m)
            {
                // On message 0x0008 the current IME mode is saved before default handling. After
                // that, GetImeMode returns the saved mode instead of querying the window.
                if (m.Msg.Equals(0x0008))
                {
                    savedMode = ImeContext.GetImeMode(Handle);
                    hasSavedMode = true;
                }
                base.WndProc(ref m);
            }

            public ImeMode GetImeMode()
            {
                return hasSavedMode ? savedMode : ImeContext.GetImeMode(Handle);
            }

            public void SetImeMode(ImeMode mode)
            {
                ImeContext.SetImeStatus(mode, Handle);
            }
        }

        [DllImport("Imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        /// <summary>
        /// Field order follows the structure GetComboBoxInfo fills. CbSize must be Marshal.SizeOf
        /// of the object before the call, which ApplyTheme, GetComboInfo and RefreshSize all set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private class ComboBoxInfo
        {
            public Int32 CbSize;
            public Rectangle EditRect;
            public Rectangle ButtonRect;
            public Int32 ButtonState;
            public IntPtr HwndItem;
            public IntPtr HwndEdit;
            public IntPtr HwndList;
            public void RefreshSize()
            {
                CbSize = Marshal.SizeOf(this);
            }
        }

        [DllImport("user32.dll")]
        static extern bool GetComboBoxInfo(IntPtr hWnd, ComboBoxInfo info);


        #region データクラス
        /// <summary>
        /// ツリー情報を格納する
        /// </summary>
        public class NodeTag
        {
            /// <summary>
            /// Id is the key the control uses to match nodes: checkedIds, mergeGroups and
            /// FindDepthNode all compare it, so nodes with equal Ids count as one entry shown in
            /// several places.
            /// </summary>
            public int Kind;
            public ulong Id;
            public bool IsChecked;
            public string Path;

            public NodeTag(int kind, ulong id, bool isChecked, string path)
            {
                Kind = kind;
                Id = id;
                IsChecked = isChecked;
                Path = path;
            }

            /// <summary>
            /// A new object with the same four values, including Id, so a copied node stays linked
            /// to its original through the Id.
            /// </summary>
            public NodeTag Copy()
            {
                return new NodeTag(Kind, Id, IsChecked, Path);
            }

            // The names under which the callers reach the fields above: hex, hey and hez in the
            // order the catalog file stores them; Path is the tag's text (a comment, or the
            // extensions a class takes), IsChecked marks a shared entry, Kind 0 one in no tree.
            public ulong hex { get { return Id; } }
            public bool hey { get { return IsChecked; } }
            public string hez { get { return Path; } }
            public string Label { get { return Path; } }
            public string Comment { get { return Path; } }
            public string Extensions { get { return Path; } }
            public bool IsShared { get { return IsChecked; } }
            public int Status { get { return Kind; } }
        }

        /// <summary>
        /// 手続記憶を保持する
        /// </summary>
        public class NodeEntry
        {
            #region フィールド
            public string Path; //手続記憶のパス
            public bool IsExpanded;
            /// <summary>
            /// CollectNodeRecursive stores the parent node's Id here, or 0 for the root.
            /// </summary>
            public ulong Stamp;
            public NodeTag Tag;
            #endregion

            #region コンストラクタ
            /// <summary>
            /// ツリーデータを新規に追加する場合
            /// </summary>
            public NodeEntry(int kind, string path, bool isExpanded, ulong stamp, ulong id, bool isChecked, string tagPath)
            {
                this.Path = path; //手続記憶のパス
                IsExpanded = isExpanded;
                Stamp = stamp;
                Tag = new NodeTag(kind, id, isChecked, tagPath);
            }
            /// <summary>
            /// ツリーデータをクローンする場合
            /// </summary>
            public NodeEntry(int kind, NodeEntry source)
            {
                this.Path = source.Path; //手続記憶のパス
                this.IsExpanded = source.IsExpanded;
                this.Stamp = source.Stamp;
                // Only the kind changes; Id, flag and tag text go into a new NodeTag.
                Tag = new NodeTag(kind, source.Tag.Id, source.Tag.IsChecked, source.Tag.Path);
            }
            #endregion
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 手続記憶ツリーからコマンドを特定するためのタグを作る
        /// </summary>
        public ulong NextStamp(ulong offset)
        {
            // Milliseconds since EpochStart times 1,000,000; 5 ms elapsed gives 5,000,000. If that
            // is not above lastStampTicks, as when two calls fall in one millisecond, the value
            // becomes lastStampTicks plus 1000, so the second call gives 5,001,000.
            ulong tag = ((ulong)(DateTime.Now - EpochStart).TotalMilliseconds) * 1000000;
            if (lastStampTicks >= tag)
            {
                tag = lastStampTicks + 1000;
            }
            // The base value is stored without the offset, and offset is added only to the
            // returned Id.
            lastStampTicks = tag;
            return tag + offset;
        }
        /// <summary>
        /// パスを前と後に分解する（前部）
        /// </summary>
        public static string ParentPath(string path)
        {
            // Splits at the last occurrence of the GetString20() text. For parts a, b and c joined
            // by it, ParentPath gives a and b still joined and LeafName gives c. For a path
            // without that text, ParentPath gives the GetString0() value and LeafName gives the
            // whole path.
            int tPos;
            string tDir = Resources.StringTable.GetString0();
            if ((tPos = path.LastIndexOf(Resources.StringTable.GetString20())) != -1)
            {
                tDir = path.Substring(0, tPos);
            }
            return tDir;
        }
        /// <summary>
        /// パスを前と後に分解する（後部）
        /// </summary>
        public static string LeafName(string path)
        {
            int tPos;
            string tDir = path;
            if ((tPos = path.LastIndexOf(Resources.StringTable.GetString20())) != -1)
            {
                // Skips exactly one character after the match, so the GetString20() text is
                // treated as one character long.
                tDir = path.Substring(tPos + 1);
            }
            return tDir;
        }
        /// <summary>
        /// 配列から指定パスと一致する最初のデータを返す
        /// </summary>
        public static NodeEntry FindEntryByPath(string path, List<NodeEntry> entries)
        {
            // Linear scan: the first match is returned, and null means no match.
            foreach (var tInfo in entries)
            {
                if (path.Equals(tInfo.Path))
                {
                    return tInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// 配列からキー値と一致する最初のデータを返す
        /// </summary>
        public static NodeEntry FindEntryById(ulong id, List<NodeEntry> entries)
        {
            // Compares Tag.Id; the first match is returned, and null means none.
            foreach (var tInfo in entries)
            {
                if (id == tInfo.Tag.Id)
                {
                    return tInfo;
                }
            }
            return null;
        }
        /// <summary>
        /// 配列が含有する指定パスの直下にある全てのデータを包含した配列を返す
        /// </summary>
        public static List<NodeEntry> FilterEntriesByPath(string path, List<NodeEntry> entries)
        {
            // Keeps entries whose ParentPath equals path exactly, which means direct children
            // only; deeper entries are left out.
            List<NodeEntry> tList = new List<NodeEntry>();
            foreach (var tInfo in entries)
            {
                if (path.Equals(ParentPath(tInfo.Path))) {
                    tList.Add(tInfo); }
            }
            return tList;
        }

        /// <summary>
        /// Stores the option flags and keeps the caller's checked list and merge dictionary by
        /// reference, not as copies, so later checks and merges change the caller's objects.
        /// ResetFormState, which HandleLoad calls, pushes the remaining flags to the controls.
        /// </summary>
        public void ApplyDisplayOptions(List<ulong> checkedList, Dictionary<ulong, List<TreeNode>> groups, bool editable, bool treeVisible, bool singleList, bool nodeCreation, bool locked)
        {
            isEditable = editable;
            isTreeVisible = treeVisible;
            SingleListMode = singleList;
            allowsNodeCreation = nodeCreation;
            IsLocked = locked;
            itemListView.ContextMenuStrip = listMenu;
            uncheckMenuItem.Visible = !singleList;
            nodeTextBox.Text = Resources.StringTable.GetString0();
            // From here on, HandleAfterCheck adds Ids to this list and removes them from it.
            checkedIds = checkedList;
            mergeGroups = groups;
            linkRecords = new List<NodeLink>();
            checkSeparator.Visible = isTreeVisible;
            selectMergeMenuItem.Visible = !hideMergeCommand;
            // The tree check boxes and the toggle-check command follow treeVisible.
            toggleCheckMenuItem.Visible = primaryTree.CheckBoxes = secondaryTree.CheckBoxes = tertiaryTree.CheckBoxes = treeVisible;
        }

        /// <summary>
        /// Pairs with EndBulkUpdate and stops node painting in between.
        /// </summary>
        public void BeginBulkUpdate()
        {
            isRebuilding = true;
            primaryTree.BeginUpdate();
            secondaryTree.BeginUpdate();
            tertiaryTree.BeginUpdate();
        }

        public void EndBulkUpdate()
        {
            isRebuilding = false;
            primaryTree.EndUpdate();
            secondaryTree.EndUpdate();
            tertiaryTree.EndUpdate();
        }
        /// <summary>
        /// クラス／フィールド／メソッド／パラメータのデータを枝に反映させる
        /// </summary>
        public void BuildTree(int kind, List<NodeEntry> entries, List<ulong> checkedList, Dictionary<ulong, List<TreeNode>> groups, string selectedPath)
        {
            // entries must be in preorder with full paths, the first being the root. For more than
            // one entry, the list must end with an entry whose path is the GetString0() value, as
            // CollectNodes appends. BuildChildNodes reads one entry past each node to find where
            // its children stop.
            suppressEvents = true;
            TreeView tTree = null;
            // Each tree keeps its entries list by reference; kinds 1 and 2 both use primaryTree
            // and primaryEntries.
            if (kind == KindNodesPrimary || kind == KindNodesSecondary)
            {
                tTree = primaryTree;
                primaryEntries = entries;
            }
            else if (kind == KindNodesTertiary)
            {
                tTree = secondaryTree;
                secondaryEntries = entries;
            }
            else if (kind == KindNodesQuaternary)
            {
                tTree = tertiaryTree;
                tertiaryEntries = entries;
            }
            if (tTree != null)
            {
                tTree.Tag = kind;
            }
            tTree.Nodes.Clear();
            // The root takes its caption from KindLabels and its Id, flag and tag text from
            // entries[0].
            TreeNode tNode = AddNodeWithId(null, KindLabels[kind], kind, entries[0].Tag.Id, entries[0].Tag.IsChecked, entries[0].Tag.Path);
            tTree.Nodes.Add(tNode);
            if (entries.Count > 1)
            {
                // Seeds the look-ahead with the first child's path before the recursive walk.
                currentPathPrefix = entries[1].Path;
                BuildChildNodes(tNode, entries, checkedList, groups, entries[0].Path, kind, 1);
                // Expand and check state are applied after the children exist, so Expand acts on a
                // filled node.
                if (entries[0].IsExpanded)
                {
                    tNode.Expand();
                }
                if (checkedList != null)
                {
                    tNode.Checked = checkedList.Contains(entries[0].Tag.Id);
                }
            }
            // FindNodeByPath falls back to the root, so the selection always lands on a node.
            tTree.SelectedNode = selectedNode = FindNodeByPath(tNode, selectedPath);
            // When the tree has focus, selectedNode is the root even though the tree selects the
            // matched node.
            if (tTree.Focused)
            {
                selectedNode = tNode;
            }
            suppressEvents = false;
        }
        /// <summary>
        /// 配列のデータを相対パスに従って枝に展開する
        /// </summary>
        public int BuildChildNodes(TreeNode parent, List<NodeEntry> entries, List<ulong> checkedList, Dictionary<ulong, List<TreeNode>> groups, string parentPath, int kind, int index)
        {
            // Example, with S standing for the GetString20() text and entries R, RSa, RSaSb, RSc
            // and the end entry. With look-ahead RSa and parentPath R, node a is added and the
            // call for RSa adds b. At RSc the parent R matches neither RSaSb nor RSa, so both
            // inner calls return index 3, and this loop adds c. The end entry's path then stops
            // the loop.
            while (ParentPath(currentPathPrefix) == parentPath && currentPathPrefix != Resources.StringTable.GetString0())
            {
                // An empty parentPath, as for a root entry whose path is empty, is handled like any
                // other level.
                {
                    string tTag = currentPathPrefix;
                    TreeNode tNode = AddNodeWithId(parent, LeafName(currentPathPrefix), kind, entries[index].Tag.Id, entries[index].Tag.IsChecked, entries[index].Tag.Path);
                    // tPos keeps this node's own entry for the expand and check state, because
                    // index moves on through the subtree.
                    int tPos = index++;
                    // Reads one past this entry, which is why the list needs its end entry.
                    currentPathPrefix = entries[index].Path;
                    index = BuildChildNodes(tNode, entries, checkedList, groups, tTag, kind, index);
                    if (entries[tPos].IsExpanded)
                    {
                        tNode.Expand();
                    }
                    if (checkedList != null)
                    {
                        tNode.Checked = checkedList.Contains(entries[tPos].Tag.Id);
                    }
                }
            }
            // The index of the first entry not yet used, for the caller's loop.
            return index;
        }
        /// <summary>
        /// Rebuilds primaryTree's root in place from entries: the root keeps entries[0]'s kind and
        /// uses its path as the caption, while all children are tagged kind 4. It then lists the
        /// checked nodes of that tree.
        /// </summary>
        public void BuildRootTree(List<NodeEntry> entries, List<ulong> checkedList, Dictionary<ulong, List<TreeNode>> groups)
        {
            suppressEvents = true;
            BeginBulkUpdate();
            itemListView.Items.Clear();
            TreeNode tNode = AddNodeWithId(null, entries[0].Path, entries[0].Tag.Kind, entries[0].Tag.Id, entries[0].Tag.IsChecked, entries[0].Tag.Path);
            // Assigning Nodes[0] replaces the current root, so primaryTree must already have one.
            primaryTree.Nodes[0] = tNode;
            if (entries.Count > 1) {
                currentPathPrefix = entries[1].Path;
                BuildChildNodes(tNode, entries, checkedList, groups, entries[0].Path, 4, 1);
                if (entries[0].IsExpanded) {
                    tNode.Expand();
                }
                if (checkedList != null)
                {
                    tNode.Checked = checkedList.Contains(entries[0].Tag.Id);
                }
            }
            primaryTree.SelectedNode = tNode;
            FillListFromNode(primaryTree.Nodes[0], true);
            EndBulkUpdate();
            suppressEvents = false;
        }
        /// <summary>
        /// 手続記憶ツリーを配列に変換する
        /// </summary>
        public void CollectNodes(int kind, int rootIndex, List<NodeEntry> entries, List<ulong> checkedList)
        {
            // Maps kind to a tree as BuildTree does, flattens the subtree under Nodes[rootIndex]
            // in preorder, then appends the end entry at which BuildChildNodes stops.
            TreeView tTreeView = null;
            if (kind == KindNodesPrimary || kind == KindNodesSecondary)
            {
                tTreeView = primaryTree;
            }
            else if (kind == KindNodesTertiary)
            {
                tTreeView = secondaryTree;
            }
            else if (kind == KindNodesQuaternary)
            {
                tTreeView = tertiaryTree;
            }
            CollectNodeRecursive(kind, tTreeView.Nodes[rootIndex], 0, entries, checkedList);
            // The end entry is added only when entries are collected; with entries null, only
            // checkedList is filled.
            if (entries != null)
                entries.Add(new NodeEntry(0, Resources.StringTable.GetString0(), false, 0, 0, false, Resources.StringTable.GetString0()));
        }
        /// <summary>
        /// 手続記憶ツリーを相対パスの配列に変換する
        /// </summary>
        public void CollectNodeRecursive(int kind, TreeNode node, ulong parentId, List<NodeEntry> entries, List<ulong> checkedList)
        {
            // Path is the node's FullPath, joined with the tree's PathSeparator, which
            // BuildChildNodes later splits with ParentPath. The Stamp slot receives parentId.
            NodeEntry tPath = new NodeEntry(kind, node.FullPath, node.IsExpanded, parentId, ((NodeTag)node.Tag).Id, ((NodeTag)node.Tag).IsChecked, ((NodeTag)node.Tag).Path);
            if (entries != null)
                entries.Add(tPath);
            if (checkedList != null && node.Checked)
            {
                checkedList.Add(tPath.Tag.Id);
            }
            // Children are visited after their parent, which gives the preorder BuildTree needs.
            foreach (TreeNode tNode in node.Nodes) {
                CollectNodeRecursive(kind, tNode, ((NodeTag)node.Tag).Id, entries, checkedList);
            }
        }
        /// <summary>
        /// 手続記憶ツリーの要素を新規ノードに格納する
        /// </summary>
        public TreeNode AddNodeWithTag(TreeNode parent, string text, int kind, bool isChecked, string path)
        {
            // With a null parent the node is returned on its own; otherwise it has already been
            // added to parent.
            TreeNode tNode;
            if (parent == null)
            {
                tNode = new TreeNode(text);
            }
            else
            {
                tNode = parent.Nodes.Add(text);
            }
            // A fresh Id from NextStamp, so the new node matches no existing node.
            tNode.Tag = new NodeTag(kind, NextStamp(stampBase), isChecked, path);
            tNode.ForeColor = nodeColors[0];
            return tNode;
        }
        /// <summary>
        /// 手続記憶ツリーの要素を新規ノードに格納する
        /// </summary>
        public TreeNode AddNodeWithId(TreeNode parent, string text, int kind, ulong id, bool isChecked, string path)
        {
            // Like AddNodeWithTag but keeps the given Id and leaves ForeColor unset, for
            // rebuilding saved nodes.
            TreeNode tNode;
            if (parent == null)
            {
                tNode = new TreeNode(text);
            }
            else
            {
                tNode = parent.Nodes.Add(text);
            }
            tNode.Tag = new NodeTag(kind, id, isChecked, path);
            return tNode;
        }

        /// <summary>
        /// A detached node with the given tag values; the caller adds it to a tree.
        /// </summary>
        public TreeNode CreateNode(string text, int kind, ulong id, bool isChecked, string path)
        {
            TreeNode newNode = new TreeNode(text);
            newNode.Tag = new NodeTag(kind, id, isChecked, path);
            return newNode;
        }

        /// <summary>
        /// keys and values are parallel arrays: mappingValues[i] is the display text for the stored
        /// key mappingKeys[i]. If either is null, the combo is still emptied but the previous
        /// arrays stay in use.
        /// </summary>
        public void SetPathMappings(string[] keys, string[] values)
        {
            pathComboBox.BeginUpdate();
            pathComboBox.Items.Clear();
            pathComboBox.Text = Resources.StringTable.GetString0();
            if (keys != null && values != null)
            {
                mappingKeys = keys;
                mappingValues = values;
                pathComboBox.Items.AddRange(values);
            }
            pathComboBox.EndUpdate();
        }

        public void ShowNodeValues(TreeNode node)
        {
            // Fills attributeListView from the node's tag text and remembers the node in
            // attributeListView.Tag for SaveNodeValues and UpdateButtonStates.
            suppressEvents = true;
            attributeListView.Items.Clear();
            if (((NodeTag)node.Tag).Path != Resources.StringTable.GetString0())
            {
                // The first character is dropped and the rest is split on '.'; SaveNodeValues
                // writes the text as GetString191() before each item.
                var tryItems = ((NodeTag)node.Tag).Path.Substring(1).Split(new char[] { '.' });
                try
                {
                    foreach (var tryItem in tryItems)
                    {
                        try
                        {
                            if (tryItem != Resources.StringTable.GetString0())
                            {
                                string tTxt = tryItem;
                                // A leading '*' marks an item, and the key is the rest unless the
                                // item is '*' alone. A key found in mappingKeys is shown as its
                                // value, led by fE() when the item was marked.
                                string tKey = tTxt[0].Equals('*') && tTxt.Length > 1 ? tTxt.Substring(1) : tTxt;
                                int tPos;
                                if ((tPos = Array.IndexOf(mappingKeys, tKey)) != -1)
                                {
                                    tTxt = (tryItem[0].Equals('*') ? Resources.StringTable.fE() : Resources.StringTable.GetString0()) + mappingValues[tPos];
                                }
                                // PathSeparator and Fj() are swapped for their display forms. The
                                // item's Name keeps the key, which FindItemIndex and
                                // SaveNodeValues look up.
                                var tItem = new ListViewItem(tTxt.Replace(PathSeparator, Resources.StringTable.GetString191()).Replace(Resources.StringTable.Fj(), Resources.StringTable.FK()));
                                attributeListView.Items.Add(tItem).Name = tKey;
                                // Keys that start with '/' and whose remainder is not a mapping
                                // key are shown in blue, or light blue in the dark theme.
                                if (tKey[0].Equals('/') && Array.IndexOf(mappingKeys, tKey.Substring(1)) == -1)
                                {
                                    tItem.ForeColor = darkTheme ? Color.LightBlue : Color.Blue;
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            // An item that throws, for example when mappingKeys is null and
                            // Array.IndexOf throws, is logged and skipped, and the remaining items
                            // are still shown.
                            fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.aQR() + exp.Message);
                            fenbeTix.fenbeTix.LogMessage(0, false, exp.StackTrace);
                        }
                    }
                }
                catch (Exception exp)
                {
                    fenbeTix.fenbeTix.LogMessage(0, true,  Resources.StringTable.aQr() + exp.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, exp.StackTrace);
                }
            }
            flagCheckBox.Checked = ((NodeTag)node.Tag).IsChecked;
            attributeListView.Tag = node;
            removeAttributeButton.Enabled = false;
            // When editable the text box is emptied; otherwise it shows the node's text.
            nodeTextBox.Text = isEditable ? Resources.StringTable.GetString0() : node.Text;
            pathComboBox.Text = Resources.StringTable.GetString0();
            suppressEvents = false;
        }
        /// <summary>
        /// 一覧の要素をノードに書き戻す
        /// </summary>
        public void SaveNodeValues()
        {
            // Rebuilds the tag text of the node stored in attributeListView.Tag from the list
            // rows, in list order, which is sorted ascending. It also copies the flag check box
            // into IsChecked.
            if (attributeListView.Tag != null)
            {
                string tArgs = Resources.StringTable.GetString0();
                foreach (ListViewItem tItem in attributeListView.Items)
                {
                    string tPath = tItem.Text;
                    int tPos;
                    if ((tPos = Array.IndexOf(mappingKeys, tItem.Name)) != -1)
                    {
                        // A row whose Name is a mapping key is written back as that key, led by
                        // fE() when its display text starts with '*'.
                        tPath = (tItem.Text[0].Equals('*') ? Resources.StringTable.fE() : Resources.StringTable.GetString0()) + mappingKeys[tPos];
                    }
                    // Other rows have their display forms turned back into Fj() and PathSeparator.
                    // Each item is led by GetString191(), the shape ShowNodeValues splits.
                    tArgs += Resources.StringTable.GetString191() + tPath.Replace(Resources.StringTable.FK(), Resources.StringTable.Fj()).Replace(Resources.StringTable.GetString191(), PathSeparator);
                }
                ((NodeTag)((TreeNode)attributeListView.Tag).Tag).Path = tArgs;
                ((NodeTag)((TreeNode)attributeListView.Tag).Tag).IsChecked = flagCheckBox.Checked;
            }
        }

        /// <summary>
        /// Turns tag text into display text. The leading character is skipped only for splitting
        /// and stays in the result.
        /// </summary>
        public string ExpandDisplayPath(string path)
        {
            string tRes = path;
            if (path != Resources.StringTable.GetString0())
            {
                var tryItems = tRes.Substring(1).Split(new char[] { '.' });
                // string.Replace works on the whole result: a mapped key is replaced by its value
                // wherever it occurs, and unmapped items have PathSeparator turned into
                // GetString191(). For items x and *k with k mapped to V, the k becomes V and the
                // mark stays.
                foreach (var tDir in tryItems)
                {
                    string tKey = tDir[0].Equals('*') && tDir.Length > 1 ? tDir.Substring(1) : tDir;
                    int tPos;
                    if ((tPos = Array.IndexOf(mappingKeys, tKey)) != -1)
                    {
                        tRes = tRes.Replace(tKey, mappingValues[tPos]);
                    }
                    else
                    {
                        tKey = tDir;
                        if (tKey != Resources.StringTable.GetString0())
                        {
                            tRes = tRes.Replace(tKey, tKey.Replace(PathSeparator, Resources.StringTable.GetString191()));
                        }
                    }
                }
            }
            return tRes;
        }

        /// <summary>
        /// Rebuilds itemListView from checkedList across the three trees. Each node's Checked is
        /// set from the list, and each checked node gets a row.
        /// </summary>
        public void RefreshAllViews(List<ulong> checkedList)
        {
            if (isTreeVisible)
            {
                itemListView.BeginUpdate();
                itemListView.Items.Clear();
                BeginBulkUpdate();
                RefreshTreeChecks(primaryTree, checkedList);
                RefreshTreeChecks(secondaryTree, checkedList);
                RefreshTreeChecks(tertiaryTree, checkedList);
                EndBulkUpdate();
                itemListView.EndUpdate();
                // The check-list button is enabled only while at least one row exists.
                checkedListButton.Enabled = itemListView.Items.Count != 0;
            }
        }

        /// <summary>
        /// Sets Checked from the list and adds rows, with suppressEvents keeping HandleAfterCheck
        /// out.
        /// </summary>
        public void RefreshTreeChecks(TreeView tree, List<ulong> checkedList)
        {
            if (isTreeVisible)
            {
                suppressEvents = true;
                AddCheckedItemsToList(tree.Nodes[0], checkedList);
                suppressEvents = false;
            }
        }

        /// <summary>
        /// Sets Checked on the node and every descendant from checkedList without adding rows.
        /// </summary>
        public void RestoreCheckedNodes(TreeNode node, List<ulong> checkedList)
        {
            node.Checked = checkedList.Contains(((NodeTag)node.Tag).Id);
            foreach (TreeNode tNode in node.Nodes)
            {
                RestoreCheckedNodes(tNode, checkedList);
            }
        }
        /// <summary>
        /// 手続記憶ツリーのチェック状態を更新する
        /// </summary>
        public void ApplyCheckedItems(TreeView tree, List<ulong> checkedList)
        {
            if (isTreeVisible)
            {
                suppressEvents = true;
                BeginBulkUpdate();
                RestoreCheckedNodes(tree.Nodes[0], checkedList);
                EndBulkUpdate();
                suppressEvents = false;
            }
        }

        /// <summary>
        /// The assignment in the condition sets Checked and tests it at once. Each row holds
        /// FullPath, display tag text and Id, with the node in Tag for HandleListItemActivate.
        /// </summary>
        public void AddCheckedItemsToList(TreeNode node, List<ulong> checkedList)
        {
            if (node.Checked = checkedList.Contains(((NodeTag)node.Tag).Id))
            {
                ListViewItem tItem = new ListViewItem(node.FullPath);
                tItem.SubItems.Add(ExpandDisplayPath(((NodeTag)node.Tag).Path).Replace(Resources.StringTable.Fj(), Resources.StringTable.FK()));
                tItem.SubItems.Add(((NodeTag)node.Tag).Id.ToString());
                tItem.Tag = node;
                itemListView.Items.Add(tItem);
            }
            foreach (TreeNode tNode in node.Nodes)
            {
                AddCheckedItemsToList(tNode, checkedList);
            }
        }

        /// <summary>
        /// Clears checkedList and refills it from the Checked state of all three trees.
        /// </summary>
        public void CollectCheckedIds(List<ulong> checkedList)
        {
            if (isTreeVisible)
            {
                checkedList.Clear();
                CollectCheckedNode(primaryTree.Nodes[0], checkedList);
                CollectCheckedNode(secondaryTree.Nodes[0], checkedList);
                CollectCheckedNode(tertiaryTree.Nodes[0], checkedList);
            }
        }

        public void CollectCheckedNode(TreeNode node, List<ulong> checkedList)
        {
            // An Id checked in several trees is added only once.
            if (node.Checked && !checkedList.Contains(((NodeTag)node.Tag).Id))
            {
                checkedList.Add(((NodeTag)node.Tag).Id);
            }
            foreach (TreeNode tNode in node.Nodes)
            {
                CollectCheckedNode(tNode, checkedList);
            }
        }

        /// <summary>
        /// A false flag unchecks every node of that tree, and a true flag checks the nodes whose Id
        /// is in checkedIds; the list is rebuilt from the checked nodes. checkedIds itself is not
        /// changed, so callers that clear checks call CollectCheckedIds afterwards.
        /// </summary>
        public void RefreshCheckedViews(bool keepPrimary, bool keepSecondary, bool keepTertiary)
        {
            if (isTreeVisible)
            {
                suppressEvents = true;
                BeginBulkUpdate();
                itemListView.BeginUpdate();
                itemListView.Items.Clear();
                FillListFromNode(primaryTree.Nodes[0], keepPrimary);
                FillListFromNode(secondaryTree.Nodes[0], keepSecondary);
                FillListFromNode(tertiaryTree.Nodes[0], keepTertiary);
                itemListView.EndUpdate();
                EndBulkUpdate();
                checkedListButton.Enabled = itemListView.Items.Count != 0;
                suppressEvents = false;
            }
        }

        public void FillListFromNode(TreeNode node, bool keepChecked)
        {
            // With keepChecked false the condition is false for every node, so the whole tree is
            // unchecked and adds no rows.
            if (node.Checked = keepChecked && checkedIds.Contains(((NodeTag)node.Tag).Id))
            {
                ListViewItem tItem = new ListViewItem(node.FullPath);
                tItem.SubItems.Add(ExpandDisplayPath(((NodeTag)node.Tag).Path).Replace(Resources.StringTable.Fj(), Resources.StringTable.FK()));
                tItem.SubItems.Add(((NodeTag)node.Tag).Id.ToString());
                tItem.Tag = node;
                itemListView.Items.Add(tItem);
            }
            foreach (TreeNode tNode in node.Nodes)
            {
                FillListFromNode(tNode, keepChecked);
            }
        }

        public void RefreshFromSelection(TreeNode node)
        {
            // Only in single-list mode. It lists every node in the three trees whose Id equals the
            // given node's, skipping empty trees. An error is logged, and suppressEvents is
            // cleared either way.
            if (SingleListMode)
            {
                try
                {
                    suppressEvents = true;
                    itemListView.BeginUpdate();
                    itemListView.Items.Clear();
                    if (primaryTree.Nodes.Count != 0)
                    {
                        FillListByIdNode(primaryTree.Nodes[0], ((NodeTag)node.Tag).Id);
                    }
                    if (secondaryTree.Nodes.Count != 0)
                    {
                        FillListByIdNode(secondaryTree.Nodes[0], ((NodeTag)node.Tag).Id);
                    }
                    if (tertiaryTree.Nodes.Count != 0)
                    {
                        FillListByIdNode(tertiaryTree.Nodes[0], ((NodeTag)node.Tag).Id);
                    }
                    itemListView.EndUpdate();
                    checkedListButton.Enabled = itemListView.Items.Count != 0;
                }
                catch (Exception exp)
                {
                    fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.aQS() + exp.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, exp.StackTrace);
                }
                suppressEvents = false;
            }
        }
        /// <summary>
        /// Adds a row for each node with the given Id. Unlike the checked list, the tag text here
        /// does not get the Fj() to FK() swap.
        /// </summary>
        public void FillListByIdNode(TreeNode node, ulong id)
        {
            if (((NodeTag)node.Tag).Id == id)
            {
                ListViewItem tItem = new ListViewItem(node.FullPath);
                tItem.SubItems.Add(ExpandDisplayPath(((NodeTag)node.Tag).Path));
                tItem.SubItems.Add(((NodeTag)node.Tag).Id.ToString());
                tItem.Tag = node;
                itemListView.Items.Add(tItem);
            }
            foreach (TreeNode tNode in node.Nodes)
            {
                FillListByIdNode(tNode, id);
            }
        }
        /// <summary>
        /// 手続記憶ツリーで選択状態の枝をコピーする
        /// </summary>
        public void SetClipboardNodes(TreeNode source, TreeNode target)
        {
            // source is the node paste or merge copies from. For a cut, target is set to the same
            // node and is removed afterwards; passing two nulls clears both.
            dragSourceNode = source;
            dragTargetNode = target;
        }
        /// <summary>
        /// 手続記憶ツリーの選択状況を新規にコピーをした枝に反映させる
        /// </summary>
        public void MergeNodeInto(TreeNode target, TreeNode source, bool recursive)
        {
            // Item lists of both tags; a tag text equal to GetString0() counts as no items.
            string[] aCollection = ((NodeTag)target.Tag).Path != Resources.StringTable.GetString0() ? ((NodeTag)target.Tag).Path.Substring(1).Split(new char[] { '.' }) : new string[] { };
            string[] bCollection = ((NodeTag)source.Tag).Path != Resources.StringTable.GetString0() ? ((NodeTag)source.Tag).Path.Substring(1).Split(new char[] { '.' }) : new string[] { };
            bool tHasAccessedClass = false; // クラスが参照されるか
            // Appends each source item the target lacks, and the flag records whether any was
            // added. For target items x and y and source items y and z, the target ends with x, y
            // and z, and the flag is true.
            foreach (string tItem in bCollection)
            {
                if (!aCollection.Contains(tItem))
                {
                    tHasAccessedClass = true;
                    ((NodeTag)target.Tag).Path += Resources.StringTable.GetString191() + tItem;
                }
            }
            // With a handler set, the handler does the rest of the bookkeeping instead of this
            // method.
            if (MergeRequested != null)
            {
                MergeRequested(((NodeTag)target.Tag).Id, ((NodeTag)source.Tag).Id, tHasAccessedClass);
            }
            else
            {
                linkRecords.Add(new NodeLink(((NodeTag)target.Tag).Id, ((NodeTag)source.Tag).Id));
                // Otherwise the source's merge list moves to the target's key. It is taken over as
                // the same list object when the target has no list, or its missing entries are
                // appended, and the source key is then removed.
                if (mergeGroups != null && mergeGroups.ContainsKey(((NodeTag)source.Tag).Id))
                {
                    if (!mergeGroups.ContainsKey(((NodeTag)target.Tag).Id))
                    {
                        mergeGroups.Add(((NodeTag)target.Tag).Id, mergeGroups[((NodeTag)source.Tag).Id]);
                    }
                    else
                    {
                        foreach (var tItem in mergeGroups[((NodeTag)source.Tag).Id])
                        {
                            if (!mergeGroups[((NodeTag)target.Tag).Id].Contains(tItem))
                            {
                                mergeGroups[((NodeTag)target.Tag).Id].Add(tItem);
                            }
                        }
                    }
                    mergeGroups.Remove(((NodeTag)source.Tag).Id);
                }
            }
            // Each descendant merges into the same target, and the target's items are recomputed
            // on every call, so the items of the whole subtree end up on one node.
            if (recursive)
            {
                foreach (TreeNode tNode in source.Nodes)
                {
                    MergeNodeInto(target, tNode, recursive);
                }
            }
        }
        #endregion

        #region 検索
        /// <summary>
        /// 手続記憶ツリーの次に選択可能な枝を検索する
        /// </summary>
        public TreeNode FindNextNode(bool intoChildren, TreeNode node)
        {
            // Preorder successor: the first child when intoChildren is set, else the next sibling,
            // else the next sibling of the nearest ancestor that has one. The recursive call
            // passes false so it does not descend again. Returns null after the last node of the
            // tree.
            if (node != null)
            {
                if (intoChildren)
                {
                    if (node.Nodes.Count != 0)
                    {
                        return node.Nodes[0];
                    }
                }
                if (node.TreeView?.Nodes.Count != 0)
                {
                    TreeNode tNode;
                    if ((tNode = node.NextNode) != null)
                    {
                        return tNode;
                    }
                }
                TreeNode tParent;
                if ((tParent = node.Parent) != null)
                {
                    return FindNextNode(false, tParent);
                }
            }
            return null;
        }
        /// <summary>
        /// 同じキーを持つ次の枝を各ツリーを巡回して検索する
        /// </summary>
        public TreeNode FindDepthNode(TreeNode node, int limit, bool stopAtBranch)
        {
            // Walks the trees in preorder from node until it meets another node with the same Id.
            // At the end of a tree it jumps, chosen by the tree's Tag, to the root of the next
            // tree in the cycle primary, secondary, tertiary. It jumps instead to its own tree's
            // root when limit is 1 or the next tree is empty. With no other match it comes back
            // round to node and returns node itself.
            TreeNode tNode = node;
            int tCount = 0;
            do
            {
                TreeNode tParent = FindNextNode(true, tNode);
                if (tParent != null)
                {
                    tNode = tParent;
                    // Without stopAtBranch the walk goes on to the Id test; continue in a do-while
                    // jumps to the while condition.
                    if (!stopAtBranch)
                    {
                        continue;
                    }
                    // With stopAtBranch it stops at the first following node that has another node
                    // with the same Id, whatever that node's own Id. GetSiblingChain passes false,
                    // so the two methods do not recurse into each other without end.
                    List<TreeNode> tNodes = GetSiblingChain(tParent);
                    if (tNodes == null || tNodes.Count <= 1)
                    {
                        continue;
                    }
                    break;
                }

                object tTag = tNode.TreeView.Tag;

                if (tTag is int)
                {
                    // Tag holds the kind BuildTree stored; a wrap back to the current tree sets
                    // limit to 1.
                    switch ((int)tTag)
                    {
                        case 1:
                        case 2:
                            TreeNode tNode2;
                            tNode2 = limit != 1 && secondaryTree.Nodes.Count != 0 ? secondaryTree.Nodes[0] : primaryTree.Nodes[0];
                            tNode = tNode2;
                            // For example, with limit 1 a walk that ends in primaryTree goes back
                            // to primaryTree's root and keeps limit at 1, so the search stays in
                            // that tree. The other cases do the same for their trees.
                            if ((int)tNode2.TreeView.Tag <= 2)
                            {
                                limit = 1;
                            }

                            break;
                        case 3:
                            TreeNode tNode3;
                            tNode3 = limit != 1 && tertiaryTree.Nodes.Count != 0 ? tertiaryTree.Nodes[0] : secondaryTree.Nodes[0];
                            tNode = tNode3;
                            if ((int)tNode3.TreeView.Tag == 3)
                            {
                                limit = 1;
                            }

                            break;
                        case 4:
                            TreeNode tNode4;
                            tNode4 = limit != 1 && primaryTree.Nodes.Count != 0 ? primaryTree.Nodes[0] : tertiaryTree.Nodes[0];
                            tNode = tNode4;
                            if ((int)tNode4.TreeView.Tag == 4)
                            {
                                limit = 1;
                            }

                            break;
                    }
                }
                // Reached only after a jump between trees, because continue skips it. Once limit
                // plus one jumps have been made, the next jump returns null.
                if (tCount++ > limit)
                {
                    return null;
                }
            }
            while (((NodeTag)tNode.Tag).Id != ((NodeTag)node.Tag).Id);
            return tNode;
        }
        /// <summary>
        /// フルパスが一致する枝を検索する
        /// </summary>
        public TreeNode FindNodeByPath(TreeNode node, string path)
        {
            // Compares FullPath in preorder from node, ignoring case. It returns node itself, not
            // null, when nothing matches.
            TreeNode tNode = node;
            do
            {
                if (tNode.FullPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                {
                    return tNode;
                }
                TreeNode tParent = FindNextNode(true, tNode);
                tNode = tParent;
            }
            while (tNode != null);
            return node;
        }
        /// <summary>
        /// 手続記憶ツリーで同じキーの枝が他にあるかをチェックする
        /// </summary>
        public bool CanMoveNode(TreeNode node)
        {
            // True when another node shares the Id, and also when the search gives up with null;
            // false when the search comes back round to node.
            return !(FindDepthNode(node, IsLocked ? 1 : 3, false) == node);
        }
        /// <summary>
        /// 手続記憶ツリーで同じキーの枝をリストに格納する
        /// </summary>
        public List<TreeNode> GetSiblingChain(TreeNode node)
        {
            // Starts with node and adds each further same-Id node that FindDepthNode reaches,
            // until it comes back to node or gets null. Returns an empty list for a null node,
            // never null.
            List<TreeNode> tNodes = new List<TreeNode>();
            if (node != null)
            {
                tNodes.Add(node);
                TreeNode tNode = node;
                while ((tNode = FindDepthNode(tNode, IsLocked ? 1 : 3, false)) != node)
                {
                    if (tNode == null)
                    {
                        break;
                    }
                    tNodes.Add(tNode);
                }
            }
            return tNodes;
        }
        /// <summary>
        /// 手続記憶ツリーで統合対象の枝を検索する
        /// </summary>
        public TreeNode FindMergeTarget(TreeNode node, Dictionary<ulong, List<TreeNode>> groups, bool recursive)
        {
            // Returns node if its Id is a key of groups; with recursive set, returns the first
            // such descendant in preorder. Returns null when there is none or when node or groups
            // is null.
            if (node != null && groups != null)
            {
                if (groups.ContainsKey(((NodeTag)node.Tag).Id))
                {
                    return node;
                }
                if (recursive)
                {
                    foreach (TreeNode tNode in node.Nodes)
                    {
                        TreeNode tRes = FindMergeTarget(tNode, groups, recursive);
                        if (tRes != null)
                        {
                            return tRes;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 手続記憶ツリーから選択状態の枝を削除する
        /// </summary>
        public bool RemoveNodeWithConfirm(TreeNode node, bool withChildren, bool confirm, bool confirmAlways)
        {
            // Returns whether the removal went ahead; without confirm it goes ahead without
            // asking.
            bool tDecided = true;//結果
            bool tIsFollow = false;
            if (node != null)
            {
                if (confirm)
                {
                    // If the node has a merge group, or with children a descendant has one, the
                    // question names that node. OK then also copies the grouped nodes into
                    // tertiaryTree before the removal.
                    TreeNode tNode = FindMergeTarget(node, mergeGroups, withChildren);
                    if (tNode != null)
                    {
                        tDecided = tIsFollow = ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, Resources.StringTable.aQs() + (withChildren ? Resources.StringTable.aQt() + tNode.Text + Resources.StringTable.aQU() : Resources.StringTable.aQT()) + Resources.StringTable.aQu(), Resources.StringTable.aQV(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    }
                    else if (confirmAlways)
                    {
                        // Otherwise a plain question is asked only when confirmAlways is set.
                        tDecided = ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, node.Text + (withChildren ? Resources.StringTable.aQW() : Resources.StringTable.aQv()), Resources.StringTable.aQV(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    }
                }
                if (tDecided)
                {
                    BeginBulkUpdate();
                    if (tIsFollow)
                    {
                        // The copies go under tertiaryTree's root, which is then expanded to show
                        // them.
                        CopyNodeToSecondary(node, mergeGroups, withChildren);
                        tertiaryTree.Nodes[0].Expand();
                    }
                    node.TreeView.Focus();
                    // Without children, clones of the children are inserted at the node's index
                    // before the node is removed, which moves them up one level. A parent with
                    // children A, N (with c1 and c2) and B ends with A, c1, c2 and B.
                    if (!withChildren)
                    {
                        int tPos = node.Index;
                        foreach (TreeNode tNode in node.Nodes)
                        {
                            node.Parent.Nodes.Insert(tPos++, (TreeNode)tNode.Clone());
                        }
                    }
                    node.Remove();
                    EndBulkUpdate();
                }
            }
            return tDecided;
        }
        /// <summary>
        /// 統合対象の枝を仮領域のツリーに複写する
        /// </summary>
        public void CopyNodeToSecondary(TreeNode node, Dictionary<ulong, List<TreeNode>> groups, bool recursive)
        {
            // Adds copies under tertiaryTree's root for node and, when recursive, for each
            // descendant whose Id is a key of groups; each copy is added as a direct child of that
            // root.
            if (node == null || groups == null)
            {
                return;
            }
            BeginBulkUpdate();
            if (groups.ContainsKey(((NodeTag)node.Tag).Id))
            {
                TreeNode tNode = tertiaryTree.Nodes[0].Nodes.Add(node.Text);
                tNode.ForeColor = nodeColors[4];
                // The copy gets the original's NodeTag object itself, so the two share Id, tag
                // text and flag.
                tNode.Tag = node.Tag;
            }
            if (recursive)
            {
                foreach (TreeNode tNode in node.Nodes)
                {
                    CopyNodeToSecondary(tNode, groups, recursive);
                }
            }
            EndBulkUpdate();
        }
        /// <summary>
        /// 手続記憶ツリーの選択状態の枝のタグを複製し直す
        /// </summary>
        public void CloneTagsDeep(TreeNode node)
        {
            // Gives node and its descendants new NodeTag objects from Copy, so editing a pasted
            // node's tag text or flag does not change the source's. The Ids stay equal.
            node.Tag = ((NodeTag)node.Tag).Copy();
            foreach (TreeNode tNode in node.Nodes)
            {
                if (tNode.Nodes.Count != 0)
                {
                    CloneTagsDeep(tNode);
                }
                tNode.Tag = ((NodeTag)tNode.Tag).Copy();
            }
        }
        #endregion

        #region 表示更新
        /// <summary>
        /// 入力文字列に対応する一覧の項目位置を返す
        /// </summary>
        public int FindItemIndex(string text, bool ignoreMark)
        {
            // Returns the index of the row for the typed text, or -1; the GetString0() value gives
            // -1 at once.
            if (text == Resources.StringTable.GetString0())
            {
                return -1;
            }

            // Strips a leading '*' and maps a display value back to its key, since rows are found
            // by the key stored in their Name.
            string tTxt = text[0].Equals('*') && text.Length > 1 ? text.Substring(1) : text;
            int tPos;
            if (tTxt != Resources.StringTable.GetString0())
            {
                if ((tPos = Array.IndexOf(mappingValues, tTxt)) != -1)
                {
                    tTxt = mappingKeys[tPos];
                }
            }
            // Display GetString191() is turned back into PathSeparator, matching the Name that
            // HandleAddAttributeClick gives a row.
            int tPos2 = attributeListView.Items.IndexOfKey(tTxt.Replace(Resources.StringTable.GetString191(), PathSeparator));
            if (!ignoreMark)
            {
                // Unless ignoreMark is set, the row's text must start with the same character as
                // the input. For a row shown as *V with key K, the input *V finds it and the input
                // V does not.
                if (tPos2 == -1 || attributeListView.Items[tPos2].Text[0] != text[0])
                {
                    return -1;
                }
            }
            return tPos2;
        }
        /// <summary>
        /// ボタンの活性／非活性
        /// </summary>
        public void UpdateButtonStates()
        {
            // Reads the node that ShowNodeValues stored in attributeListView.Tag. Editing applies
            // when the combo has text other than the GetString0() and fE() values and the node's
            // tree is not kind 1 or 4, or always when node creation is off.
            if (
                (pathComboBox.Text != Resources.StringTable.GetString0() && pathComboBox.Text != Resources.StringTable.fE() && 1 != (int)((TreeNode)attributeListView.Tag).TreeView.Tag && 4 != (int)((TreeNode)attributeListView.Tag).TreeView.Tag) ||
                !allowsNodeCreation)
            {
                // Remove needs editing on, an existing row whatever its mark, and a non-root node.
                removeAttributeButton.Enabled = isEditable && FindItemIndex(pathComboBox.Text, true) != -1 && ((TreeNode)attributeListView.Tag).Parent != null;
                // Add is offered only when no row already has this key with the same mark.
                addAttributeButton.Enabled = pathComboBox.Text != Resources.StringTable.GetString0() && FindItemIndex(pathComboBox.Text, false) == -1;
            }
            else
            {
                removeAttributeButton.Enabled = addAttributeButton.Enabled = false;
            }
        }

        public void UpdateToolbar(TreeNode node)
        {
            if (node != null)
            {
                ShowNodeValues(node);
                UpdateButtonStates();
                // useNodeTagLevel takes the node's own NodeTag.Kind instead of its tree's Tag.
                int tKindOfNode = useNodeTagLevel ? ((NodeTag)node.Tag).Kind : (int)node.TreeView.Tag;
                // With node creation off, add and delete are always enabled and flag is enabled
                // for any non-root node. Otherwise kind 1 blocks all three, kind 4 blocks add and
                // flag, a root blocks flag and delete, and add and delete also need editing on.
                flagCheckBox.Enabled = node.Parent != null && (1 != tKindOfNode && 4 != tKindOfNode || !allowsNodeCreation);
                deleteNodeButton.Enabled = !allowsNodeCreation || (isEditable & node.Parent != null & 1 != tKindOfNode);
                addNodeButton.Enabled = !allowsNodeCreation || (isEditable & 4 != tKindOfNode & 1 != tKindOfNode);

                if (!darkTheme)
                {
                    // Item tooltips are shown only when the list has rows, and only in the light
                    // theme.
                    attributeListView.ShowItemToolTips = attributeListView.Items.Count != 0;
                }

            }
        }

        public void UpdateCheckAllEnabled()
        {
            checkedListButton.Enabled = !IsLocked;
        }
        /// <summary>
        /// 手続記憶ツリーのメニュー項目の活性／非活性
        /// </summary>
        public void UpdateMenuStates(TreeNode node)
        {
            if (node != null)
            {
                copyMenuItem.Enabled = notifyEndMenuItem.Enabled = node.Parent != null;
                bool tCanPaste;
                // Paste needs a copied or cut source and a target that is not the source, in a
                // tree other than kind 4, and not in kind 1 unless node creation is off.
                if (dragSourceNode != null && (int)node.TreeView.Tag != 4 && ((int)node.TreeView.Tag != 1 || !allowsNodeCreation) && selectedNode != dragSourceNode)
                {
                    // A source that is no longer in any tree can always be pasted. Otherwise the
                    // target may not lie inside the source's subtree, which is tested by FullPath
                    // prefix with GetString20() added.
                    tCanPaste = dragSourceNode.TreeView == null || !selectedNode.FullPath.StartsWith(dragSourceNode.FullPath + Resources.StringTable.GetString20());
                }
                else
                {
                    tCanPaste = false;
                }
                pasteMenuItem.Enabled = mergeMenuItem.Enabled = tCanPaste;
                int tKindOfNode = useNodeTagLevel ? ((NodeTag)node.Tag).Kind : (int)node.TreeView.Tag;
                // Delete, rename and cut need a non-root node that is not kind 1, unless node
                // creation is off.
                deleteNodeMenuItem.Enabled = renameMenuItem.Enabled = cutMenuItem.Enabled = node.Parent != null && (1 != tKindOfNode || !allowsNodeCreation);
                addNodeMenuItem.Enabled = notifyStartMenuItem.Enabled = 4 != tKindOfNode && (1 != tKindOfNode || !allowsNodeCreation);
                toggleCheckMenuItem.Enabled = !IsLocked;
                // The next-linked command is enabled only when FindDepthNode reaches a node other
                // than this one.
                nextLinkedMenuItem.Enabled = CanMoveNode(node);
                selectMergeMenuItem.Enabled = !hideMergeCommand && (FindMergeTarget(node, mergeGroups, false) != null);
            }
        }

        public void SortByColumn(int column, bool toggle)
        {
            // Reassigns the comparer before sorting. toggle calls the sorter's SortByColumn;
            // otherwise SetSortColumn is called.
            itemListView.ListViewItemSorter =  (System.Collections.IComparer)sorter;
            if (toggle)
            {
                sorter.SortByColumn(column);
            }
            else
            {
                sorter.SetSortColumn(column);
            }
            itemListView.Sort();
            UpdateColumnHeaders();
        }

        public void UpdateColumnHeaders()
        {
            itemListView.Columns[0].Text = Resources.StringTable.aQw();
            itemListView.Columns[1].Text = Resources.StringTable.aQX();
            itemListView.Columns[2].Text = Resources.StringTable.aQx();
            // All three captions were reset first, so only the sorted column carries the wk()
            // prefix, used for descending order, or the wK() prefix.
            itemListView.Columns[sorter.SortColumn].Text = (sorter.SortOrder == SortOrder.Descending ? Resources.StringTable.wk() : Resources.StringTable.wK()) + itemListView.Columns[sorter.SortColumn].Text;
        }

        public static int ResizeColumn(ListView list, int column, bool hideLast)
        {
            // Widens columns to fill the list: tMinSize sums the widths of the columns before
            // column, and tColumn ends as the last of them shown before it. Returns the column
            // that took up the space.
            int tMinSize = 0;
            int tColumn = column;
            int tWidth = list.DisplayRectangle.Size.Width;
            for (int tPos = 0; tPos < column; tPos++)
            {
                tMinSize += list.Columns[tPos].Width;
                if (list.Columns[tPos].DisplayIndex < list.Columns[column].DisplayIndex)
                {
                    tColumn = tPos;
                }
            }
            // Example: attributeListView's first column is 124 wide; with a display width of 129,
            // tColumn is 0, so that column becomes 129 and the last column becomes 0. For
            // itemListView, 269, 136 and 102 sum to 507; with a width of 512, the third column
            // grows by 5 and the fourth becomes 0.
            if (hideLast)
            {
                if (tColumn == 0)
                {
                    if (tMinSize < tWidth)
                    {
                        list.Columns[tColumn].Width = tWidth;
                    }
                }
                else if (tMinSize < tWidth)
                {
                    list.Columns[tColumn].Width += tWidth - tMinSize;
                }
                else
                {
                    tColumn = column;
                }
                list.Columns[column].Width = 0;
            }
            else
            {
                // Without hideLast the given column itself takes whatever width is left, or 0 when
                // there is none.
                if (tMinSize < tWidth)
                {
                    list.Columns[column].Width = tWidth - tMinSize;
                }
                else
                {
                    list.Columns[column].Width = 0;
                }
                tColumn = column;
            }
            return tColumn;
        }

        public void RefreshTrees()
        {
            primaryTree.Refresh();
            secondaryTree.Refresh();
            tertiaryTree.Refresh();
        }
        #endregion

        #region イベントメソッド
        private void HandleColumnClick(object sender, ColumnClickEventArgs e)
        {

            // The fourth column, spareColumn, is never sorted.
            if (e.Column != 3)
            {
                SortByColumn(e.Column, true);
            }
        }
        #region 手続記憶ツリー
        private void HandleBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var tTreeView = (NodeTreeView)sender;
            // Accepts a node that is not the one last accepted, is not a root and is editable, and
            // is either not kind 1 or in single-list mode or with node creation off. Any other
            // request clears labelEditNode, so a repeated request works as a toggle.
            if (labelEditNode != e.Node && e.Node.Parent != null && isEditable && (1 != ((NodeTag)e.Node.Tag).Kind || SingleListMode || !allowsNodeCreation))
            {
                labelEditNode = e.Node;
                if (!IsLocked)
                {
                    ChangeNotified?.Invoke(true, Resources.StringTable.aQY(), false);
                }
                // Measures the text on a 2000-wide bitmap and caps it at the room to the right of
                // the node plus 6. With a client width of 379 and a left edge of 40, a 400-wide
                // text is cut to 345 and the editor becomes 349 wide.
                Graphics tGraphics = Graphics.FromImage(new Bitmap(2000, e.Node.Bounds.Height));
                StringFormat tFormat = new StringFormat();
                SizeF tSiz = tGraphics.MeasureString(e.Node.Text, tTreeView.Font, 2000, tFormat);
                int tWidth = tTreeView.ClientSize.Width - e.Node.Bounds.Left + 6;
                if (tSiz.Width > tWidth)
                {
                    tSiz.Width = tWidth;
                }

                // The overlay sits 2 px above the node and is 4 px taller and wider than the text.
                // It returns its text through HandleLabelEditorCommitted.
                activeLabelEditor = new ShellUtils.ImeAwareTextBox(tTreeView, tTreeView.ImeMode, darkTheme, e.Node, e.Node.Text, e.Node.Index, (int)tSiz.Width + 4, e.Node.Bounds.Height + 4, e.Node.Bounds.Left, e.Node.Bounds.Top - 2)
                {
                    TextAlign = HorizontalAlignment.Left,
                    Font = tTreeView.Font
                };
                tTreeView.PendingFocus = true;
                labelEditNode = e.Node;
                activeLabelEditor.AddImeHandler(new ShellUtils.ImeAwareTextBox.ImeTextHandler(HandleLabelEditorCommitted));
                activeLabelEditor.Show();
                // Focused once the tree's own edit has ended: Mono's takes the focus back as it
                // closes its edit box, which would commit this one at once.
                tTreeView.BeginInvoke(new Action(() => activeLabelEditor?.Focus()));
            }
            else
            {
                labelEditNode = null;
            }
            // The tree's own edit box is always cancelled; the overlay above takes its place.
            e.CancelEdit = true;
        }

        private void HandleAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Restores the IME mode that the list's label edit recorded and releases that window.
            if (imeStatusWindow != null)
            {
                ((TreeView)sender).ImeMode = imeStatusWindow.GetImeMode();
                imeStatusWindow.ReleaseHandle();
                imeStatusWindow = null;
            }
            // Null, the GetString0() value or an unchanged label is rejected.
            if ((e.Label == null || e.Label == Resources.StringTable.GetString0() || e.Node.Text == e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            e.Node.Text = e.Label;
            if (!IsLocked)
            {
                ChangeNotified?.Invoke(false, Resources.StringTable.aQY(), false);
            }
        }
        private void HandleLabelEditorCommitted(object sender, ShellUtils.ImeAwareTextBox.ImeTextEventArgs e)
        {
            CommitLabelText(e.Text, (TreeNode)e.Tag, e.Mode);
        }
        /// <summary>
        /// 編集された文字列を枝に反映する
        /// </summary>
        public bool CommitLabelText(string text, TreeNode node, ImeMode mode)
        {
            bool tAnswer = true;
            // The tree gets back the IME mode used in the overlay. Null, the GetString0() value or
            // an unchanged text returns false without notifying.
            node.TreeView.ImeMode = mode;
            if ((text == null || text == Resources.StringTable.GetString0() || node.Text == text))
            {
                tAnswer = false;
                return tAnswer;
            }
            node.Text = text;
            ChangeNotified?.Invoke(false, Resources.StringTable.aQY(), false);
            return tAnswer;
        }

        private void HandleNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var tTreeView = (TreeView)sender;
            if (e.Button == MouseButtons.Right)
            {
                // A right-click selects the node, so the context menu acts on it.
                tTreeView.SelectedNode = e.Node;
            }
        }

        private void HandleTreeEnter(object sender, EventArgs e)
        {
            var tTree = (TreeView)sender;
            // labelEditNode is set to the selected node, so HandleBeforeLabelEdit refuses a
            // BeforeLabelEdit for that node right after the tree is entered.
            selectedNode = labelEditNode = tTree.SelectedNode;
            primaryTree.HideSelection = secondaryTree.HideSelection = tertiaryTree.HideSelection = true;
            UpdateCheckAllEnabled();
            UpdateToolbar(selectedNode);
            RefreshFromSelection(selectedNode);
            // GetSiblingChain never returns null, so the trees repaint whenever a node is
            // selected, which updates the highlight of the same-Id chain.
            if ((currentPathNodes = GetSiblingChain(selectedNode)) == null || currentPathNodes.Count != 0)
            {
                primaryTree.Refresh();
                secondaryTree.Refresh();
                tertiaryTree.Refresh();
            }
        }
        private void HandleTreeLeave(object sender, EventArgs e)
        {
            ((TreeView)sender).HideSelection = false;
            labelEditNode = null;
        }

        private void HandleAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Ignored during a drag, because DrawDropIndicator changes the selection there.
            if (!isDragging)
            {
                selectedNode = e.Node;
                UpdateCheckAllEnabled();
                UpdateToolbar(selectedNode);
                RefreshFromSelection(selectedNode);
                if ((currentPathNodes = GetSiblingChain(selectedNode)) == null || currentPathNodes.Count != 0)
                {
                    primaryTree.Refresh();
                    secondaryTree.Refresh();
                    tertiaryTree.Refresh();
                }
            }
        }
        /// <summary>
        /// 選択中の枝のチェック状態を反転する
        /// </summary>
        private void HandleToggleCheckClick(object sender, EventArgs e)
        {
            TreeNode tNode = selectedNode;
            if (tNode != null)
            {
                // Changing Checked raises BeforeCheck and AfterCheck, so this takes the same path
                // as a click, including the lock test.
                tNode.Checked = !tNode.Checked;
            }
        }

        private void HandleFlagClick(object sender, EventArgs e)
        {
            // Writes the check box into the node's IsChecked through SaveNodeValues, which also
            // rewrites the tag text from the list.
            ChangeNotified?.Invoke(true, Resources.StringTable.aQy(), false);
            SaveNodeValues();
            ChangeNotified?.Invoke(false, Resources.StringTable.aQy(), false);
        }

        public void HandleAfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user changes are handled; the refresh below sets Checked with suppressEvents
            // on.
            if (!suppressEvents)
            {
                ActionStarted?.Invoke(true, Resources.StringTable.aQZ(), false);
                // Keeps checkedIds in step with the clicked node. The refresh then checks or
                // unchecks every node with the same Id in all trees.
                if (checkedIds.Contains(((NodeTag)e.Node.Tag).Id))
                {
                    if (!e.Node.Checked)
                    {
                        checkedIds.Remove(((NodeTag)e.Node.Tag).Id);
                    }
                }
                else if (e.Node.Checked)
                {
                    checkedIds.Add(((NodeTag)e.Node.Tag).Id);
                }
                // Rebuilds the checked list from checkedIds for all three trees.
                RefreshCheckedViews(true, true, true);
                ActionStarted?.Invoke(false, Resources.StringTable.aQZ(), false);
                hasPendingChanges = true;
                UpdateCheckAllEnabled();
                UpdateToolbar(selectedNode);
                RefreshFromSelection(e.Node);
            }
        }
        /// <summary>
        /// 読取専用の場合はチェックボックスを変更できないようにする
        /// </summary>
        private void HandleBeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Programmatic changes pass, because they run with suppressEvents set.
            if (!suppressEvents && IsLocked)
            {
                e.Cancel = true;
            }
        }

        private void HandleTreeMouseClick(object sender, MouseEventArgs e)
        {
            var tTreeView = (TreeView)sender;
            if (tTreeView.GetNodeAt(e.X, e.Y) == null)
            {
                // A click on empty space falls back to the tree's own selection.
                selectedNode = tTreeView.SelectedNode;
            }
        }

        private void HandleTreeMouseMove(object sender, MouseEventArgs e)
        {
            var tTreeView = (TreeView)sender;
            TreeNode tNode = tTreeView.GetNodeAt(e.X, e.Y);
            // The tip is rebuilt only when the pointer moves to another node or off all nodes.
            if (tNode != lastHoveredNode)
            {
                if (toolTip.Active)
                {
                    toolTip.Active = false;
                }
                if (tNode != null)
                {
                    if (tNode.Bounds.Contains(e.X, e.Y))
                    {
                        string tData = Resources.StringTable.GetString0();
                        if (((NodeTag)tNode.Tag).Path != Resources.StringTable.GetString0())
                        {
                            tData += Resources.StringTable.aQz() + ExpandDisplayPath(((NodeTag)tNode.Tag).Path);
                        }
                        List<TreeNode> tItems;
                        // Nodes with a merge group add the size of their list to the tip.
                        if (mergeGroups.TryGetValue(((NodeTag)tNode.Tag).Id, out tItems))
                        {
                            tData += Resources.StringTable.aqA() + tItems.Count.ToString();
                        }

                        // A node with same-Id copies lists their paths.
                        List<TreeNode> tItems2 = GetSiblingChain(tNode);
                        if (tItems2 != null && tItems2.Count > 1)
                        {
                            int tCnt = 0;
                            tData += Resources.StringTable.aqa() + tItems2.Count.ToString();
                            foreach (var tItem in tItems2)
                            {
                                tData += Resources.StringTable.GetString178() + tItem.FullPath;
                                // The count is tested after each path is added, so after the
                                // eleventh path aqB() is appended and the loop stops.
                                if (tCnt++ > 9)
                                {
                                    tData += Resources.StringTable.aqB();
                                    break;
                                }
                            }
                        }
                        if (tData != Resources.StringTable.GetString0())
                        {

                            // Shows and hides an empty tip at the pointer first, then shows the
                            // text there for 3000 ms.
                            toolTip.Show(Resources.StringTable.GetString0(), tTreeView, e.X + 20, e.Y + 10, 1);
                            toolTip.Hide(tTreeView);
                            toolTip.Active = true;
                            toolTip.Show(Resources.StringTable.aqb() + tNode.Text + Resources.StringTable.aqC() + tData, tTreeView, e.X + 20, e.Y + 10, 3000);
                        }
                    }
                }
                lastHoveredNode = tNode;
            }
        }
        #endregion
        #region 手続記憶ノード
        private void HandleListItemActivate(object sender, EventArgs e)
        {
            // Double-click or the toggle command selects the row's node in its own tree, scrolls
            // it into view and focuses that tree.
            if (!SingleListMode && itemListView.SelectedItems.Count == 1)
            {
                var tItem = itemListView.SelectedItems[0];
                if (tItem != null)
                {
                    TreeNode tNode;
                    if ((tNode = tItem.Tag as TreeNode) != null)
                    {
                        (tNode.TreeView.SelectedNode = tNode).EnsureVisible();
                        tNode.TreeView.Focus();
                        UpdateToolbar(tNode);
                    }
                }
            }
        }

        /// <summary>
        /// 値参照項目の選択を解除
        /// </summary>
        private void HandleUncheckClick(object sender, EventArgs e)
        {
            // Unchecking the row's node raises AfterCheck, which updates checkedIds and rebuilds
            // this list.
            if (!SingleListMode && itemListView.SelectedItems.Count == 1)
            {
                var tItem = itemListView.SelectedItems[0];
                if (tItem != null)
                {
                    ((TreeNode)tItem.Tag).Checked = false;
                }
            }
        }

        private void HandleCheckedListButtonClick(object sender, EventArgs e)
        {
            // Opens the clear menu just below the button.
            clearMenu.Show(checkedListButton, new Point(0, checkedListButton.Height));
        }

        private void HandleClearAllChecksClick(object sender, EventArgs e)
        {
            if (selectedNode != null)
            {
                if (ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, Resources.StringTable.aqc(), Resources.StringTable.aqD(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    ActionStarted?.Invoke(true, Resources.StringTable.aqd(), false);
                    // Unchecks every tree, then rebuilds checkedIds from the trees, because
                    // FillListFromNode changed only Checked.
                    RefreshCheckedViews(false, false, false);
                    CollectCheckedIds(checkedIds);
                    ActionStarted?.Invoke(false, Resources.StringTable.aqd(), false);
                }
            }
        }

        private void HandleClearTreeChecksClick(object sender, EventArgs e)
        {
            if (selectedNode != null)
            {
                if (ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, selectedNode.TreeView.Nodes[0].Text + Resources.StringTable.aqE(), Resources.StringTable.aqe(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    ActionStarted?.Invoke(true, Resources.StringTable.aqF(), false);
                    // Clears only the selected node's tree and keeps the other trees' checks, then
                    // rebuilds checkedIds from all trees.
                    RefreshCheckedViews(primaryTree != selectedNode.TreeView, secondaryTree != selectedNode.TreeView, tertiaryTree != selectedNode.TreeView);
                    CollectCheckedIds(checkedIds);
                    ActionStarted?.Invoke(false, Resources.StringTable.aqF(), false);
                }
            }
        }
        /// <summary>
        /// 手続記憶ツリーの枝をコピー対象にする
        /// </summary>
        private void HandleCopyClick(object sender, EventArgs e)
        {
            // A copy: the source is set and nothing is marked for removal.
            SetClipboardNodes(selectedNode, null);
            UpdateCheckAllEnabled();
        }
        /// <summary>
        /// 手続記憶ツリーの枝を切り取り対象にする
        /// </summary>
        private void HandleCutClick(object sender, EventArgs e)
        {
            // A cut: the same node is also the target that paste or merge removes afterwards.
            SetClipboardNodes(selectedNode, selectedNode);
            UpdateCheckAllEnabled();
        }
        /// <summary>
        /// 手続記憶ツリーの枝の一部を配下の枝に貼り付ける
        /// </summary>
        private void HandlePasteClick(object sender, EventArgs e)
        {
            BeginBulkUpdate();
            ChangeNotified?.Invoke(true, Resources.StringTable.aqf(), false);
            // The clone is added under the selected node, which UpdateMenuStates keeps outside the
            // source's subtree.
            TreeNode tClone = (TreeNode)dragSourceNode.Clone();
            if (!keepChildrenOnCopy && dragSourceNode.IsExpanded)
            {
                tClone.Nodes.Clear();
            }
            selectedNode.Nodes.Add(tClone);
            // New tag objects for the clone; Ids stay equal to the source's, so the copy and the
            // original are found as linked nodes.
            CloneTagsDeep(tClone);
            // For a cut still in a tree, the original is removed after the copy is placed. When
            // children stay behind, they are first moved into the original's place.
            if (dragTargetNode != null && dragTargetNode.TreeView != null)
            {
                if (!keepChildrenOnCopy && dragTargetNode.IsExpanded)
                {
                    int tPos = dragTargetNode.Index; //枝の場所
                    foreach (TreeNode tNode in dragTargetNode.Nodes)
                    {
                        dragTargetNode.Parent.Nodes.Insert(tPos++, (TreeNode)tNode.Clone());
                    }
                }
                // Removing the original after the clone is in place keeps the clone's position
                // under the selected node.
                dragTargetNode.Remove();
            }
            ChangeNotified?.Invoke(false, Resources.StringTable.aqf(), false);
            tClone.EnsureVisible();
            // The pasted branch is expanded and selected, and the clipboard nodes are cleared.
            tClone.ExpandAll();
            tClone.TreeView.SelectedNode = tClone;
            SetClipboardNodes(null, null);
            UpdateCheckAllEnabled();
            EndBulkUpdate();
        }
        /// <summary>
        /// コピー対象の枝を選択中の枝に統合する
        /// </summary>
        private void HandleMergeClick(object sender, EventArgs e)
        {
            if (dragSourceNode != null)
            {
                if (ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, Resources.StringTable.GetString48() + selectedNode.Text + Resources.StringTable.aqG() + dragSourceNode.Text + Resources.StringTable.aqg() + (moveAsChild || dragSourceNode.Nodes.Count == 0 || dragSourceNode.IsExpanded ? Resources.StringTable.aqh() : Resources.StringTable.aqH()) + Resources.StringTable.aqI(), Resources.StringTable.aqi(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    BeginBulkUpdate();
                    ChangeNotified?.Invoke(true, Resources.StringTable.aqJ(), false);
                    // Recursion merges the whole subtree only when moveAsChild is set and the
                    // source is collapsed.
                    MergeNodeInto(selectedNode, dragSourceNode, moveAsChild && !dragSourceNode.IsExpanded);
                    if (dragTargetNode != null)
                    {
                        // For a cut the original is removed without asking: with its children when
                        // keepChildrenOnCopy is set or the source is collapsed, and otherwise with
                        // the children moved up.
                        RemoveNodeWithConfirm(dragTargetNode, keepChildrenOnCopy || !dragSourceNode.IsExpanded, false, false);
                    }
                    ChangeNotified?.Invoke(false, Resources.StringTable.aqJ(), true);
                    SetClipboardNodes(null, null);
                    UpdateCheckAllEnabled();
                    UpdateToolbar(selectedNode);
                    RefreshFromSelection(selectedNode);
                    EndBulkUpdate();
                }
            }
        }
        /// <summary>
        /// 手続記憶ツリーの選択中の枝に新規の枝を追加する
        /// </summary>
        private void HandleAddNodeClick(object sender, EventArgs e)
        {
            var tTreeNode = selectedNode;
            if (tTreeNode != null)
            {
                BeginBulkUpdate();
                ChangeNotified?.Invoke(true, Resources.StringTable.aqj(), false);
                TreeNode tNode;
                // The new child has a fresh Id, the parent's kind, no items, and a caption ending
                // in the next counter value.
                tTreeNode.TreeView.SelectedNode = tNode = AddNodeWithTag(tTreeNode, Resources.StringTable.aqK() + (++newNodeCounter).ToString(), ((NodeTag)tTreeNode.Tag).Kind, false, Resources.StringTable.GetString0());
                tNode.EnsureVisible();
                ChangeNotified?.Invoke(false, Resources.StringTable.aqj(), false);
                tTreeNode.TreeView.Focus();
                SetClipboardNodes(null, null);
                EndBulkUpdate();
            }
        }

        private void HandleDeleteNodeClick(object sender, EventArgs e)
        {
            ChangeNotified?.Invoke(true, Resources.StringTable.aqk(), false);
            BeginBulkUpdate();
            // Children are removed with the node unless keepChildrenOnCopy is off and the node is
            // expanded.
            if (RemoveNodeWithConfirm(selectedNode, keepChildrenOnCopy || !selectedNode.IsExpanded, true, true))
            {
                ChangeNotified?.Invoke(false, Resources.StringTable.aqk(), false);
                RefreshCheckedViews(true, true, true);
                SetClipboardNodes(null, null);
            }
            EndBulkUpdate();
        }

        private void HandleRenameClick(object sender, EventArgs e)
        {
            var tTreeNode = selectedNode;
            if (tTreeNode != null)
            {
                // Mono's BeginEdit focuses its edit box in the tree, which raises the tree's Enter;
                // that would mark the node as being edited, and the edit would be refused.
                tTreeNode.TreeView.Enter -= HandleTreeEnter;
                // With labelEditNode cleared, HandleBeforeLabelEdit accepts the edit for this
                // node.
                labelEditNode = null;
                tTreeNode.BeginEdit();
                // Attached again right away, so later entries into the tree update the toolbar as
                // before.
                tTreeNode.TreeView.Enter += HandleTreeEnter;
            }
        }
        #endregion
        #region 値一覧
        private void HandleAddAttributeClick(object sender, EventArgs e)
        {
            if (pathComboBox.Text.Length != 0)
            {
                BeginBulkUpdate();
                try
                {
                    var tChar = pathComboBox.Text[0];
                    // A leading '*' marks the item only when more text follows it.
                    bool tModified = tChar.Equals('*') && pathComboBox.Text.Length > 1;

                    var tTxt = tModified ? pathComboBox.Text.Substring(1) : pathComboBox.Text;
                    int tPos;
                    // A display value is turned into its key; a typed key instead changes the
                    // combo text to its display value.
                    if ((tPos = Array.IndexOf(mappingValues, tTxt)) != -1)
                    {
                        tTxt = mappingKeys[tPos];
                    }
                    else if ((tPos = Array.IndexOf(mappingKeys, tTxt)) != -1)
                    {
                        pathComboBox.Text = (tModified ? Resources.StringTable.fE() : Resources.StringTable.GetString0()) + mappingValues[tPos];
                    }
                    // The text is accepted when it starts with '>', '\\' or '/', or when it
                    // contains no character that is invalid in a file name. Anything else shows an
                    // error message.
                    var InvalidChars = System.IO.Path.GetInvalidFileNameChars();
                    tChar = tTxt[0];
                    // Display separators become PathSeparator, so the key matches what
                    // ShowNodeValues stores.
                    if (tChar.Equals('>') ||
                        tChar.Equals('\\') ||
                        tChar.Equals('/') || tTxt.IndexOfAny(InvalidChars) < 0)
                    {
                        tTxt = tTxt.Replace(Resources.StringTable.GetString191(), PathSeparator);
                        if (tTxt != Resources.StringTable.GetString0())
                        {
                            tChar = tTxt[0];
                            // A key starting with '/' is accepted only when it is a mapping key as
                            // a whole.
                            if (!(tChar.Equals('/') && Array.IndexOf(mappingKeys, tTxt) == -1))
                            {
                                ChangeNotified?.Invoke(true, Resources.StringTable.aqL(), false);
                                var tNewItem = new ListViewItem(pathComboBox.Text.Replace(Resources.StringTable.Fj(), Resources.StringTable.FK()));
                                int tPos2;
                                // A row with the same key is replaced, so switching the mark does
                                // not leave two rows for one key.
                                if ((tPos2 = attributeListView.Items.IndexOfKey(tTxt)) != -1)
                                {
                                    attributeListView.Items.RemoveAt(tPos2);
                                }
                                attributeListView.Items.Add(tNewItem).Name = tTxt;
                                attributeListView.Focus();
                                tNewItem.Selected = true;

                                tChar = tTxt[0];
                                if (tChar.Equals('/') && Array.IndexOf(mappingKeys, tTxt.Substring(1)) == -1)
                                {
                                    tNewItem.ForeColor = darkTheme ? Color.LightBlue : Color.Blue;
                                }
                                if (!darkTheme)
                                {
                                    attributeListView.ShowItemToolTips = attributeListView.Items.Count != 0;
                                }
                                // Writes the list back into the node's tag before the views that
                                // show tag text are refreshed.
                                SaveNodeValues();
                                ChangeNotified?.Invoke(false, Resources.StringTable.aqL(), false);
                                UpdateButtonStates();
                                // Single-list mode refreshes the same-Id list; otherwise, when
                                // trees are visible, the checked list is refreshed.
                                if (SingleListMode)
                                {
                                    RefreshFromSelection((TreeNode)attributeListView.Tag);
                                }
                                else if (isTreeVisible)
                                {
                                    RefreshAllViews(checkedIds);
                                }
                            }
                        }
                    }
                    else
                    {
                        ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, Resources.StringTable.aql(), Resources.StringTable.aqM(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch
                {
                    ShellUtils.CenteredMessageBox.ShowCenteredMessage(this, Resources.StringTable.aqm(), Resources.StringTable.aqN(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                EndBulkUpdate();
            }
        }

        private void HandleRemoveAttributeClick(object sender, EventArgs e)
        {
            // Finds the row whatever its mark, so *V and V both remove the row for V's key.
            int tPos = FindItemIndex(pathComboBox.Text, true);
            if (tPos != -1)
            {
                BeginBulkUpdate();
                ChangeNotified?.Invoke(true, Resources.StringTable.aqn(), false);
                attributeListView.Items[tPos].Remove();
                if (!darkTheme)
                {
                    attributeListView.ShowItemToolTips = attributeListView.Items.Count != 0;
                }
                SaveNodeValues();
                ChangeNotified?.Invoke(false, Resources.StringTable.aqn(), false);
                UpdateButtonStates();
                if (SingleListMode)
                {
                    RefreshFromSelection((TreeNode)attributeListView.Tag);
                }
                else if (isTreeVisible)
                {
                    RefreshAllViews(checkedIds);
                }
                EndBulkUpdate();
            }
        }
        private void HandleAttributeListMouseMove(object sender, MouseEventArgs e)
        {
        }
        private void HandleAttributeSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Selecting a row puts its stored form into the combo and the combo menu's Tag; this
            // fires only when editing is on.
            if (isEditable)
            {
                pathComboBox.ContextMenuStrip.Tag = (pathComboBox.Text = e.Item.Text.Replace(Resources.StringTable.FK(), Resources.StringTable.Fj()));
            }
        }
        private void HandleAttributeSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonStates();
        }
        private void HandleListAfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if ((e.Label == null || e.Label == Resources.StringTable.GetString0()))
            {
                e.CancelEdit = true;
            }
        }
        private void HandleListEnter(object sender, EventArgs e)
        {
            // While the list has focus, the node and item buttons are disabled.
            deleteNodeMenuItem.Enabled = addNodeMenuItem.Enabled = flagCheckBox.Enabled = removeAttributeButton.Enabled = addAttributeButton.Enabled = deleteNodeButton.Enabled = addNodeButton.Enabled = false;
        }
        private void HandleListSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }
        private void HandleListMenuOpening(object sender, CancelEventArgs e)
        {
            // The non-short-circuit & makes sure toggleMenuItem.Enabled is always assigned, even
            // when IsLocked already decides the result.
            uncheckMenuItem.Enabled = !IsLocked & (toggleMenuItem.Enabled = itemListView.SelectedItems.Count != 0);
        }
        private void HandleListBeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A second request for the same item cancels the edit, so the value works as a toggle.
            if (editingItemIndex != e.Item)
            {
                editingItemIndex = e.Item;
                imeStatusWindow = ShellUtils.ImeStatusWindow.FindChildWindow((ListView)sender);
            }
            else
            {
                e.CancelEdit = true;
                editingItemIndex = -1;
            }
        }
        #endregion
        #region ドラッグ＆ドロップ
        /// <summary>
        /// 手続記憶のツリーの上下のドロップ位置を着色する
        /// </summary>
        private void DrawDropIndicator(bool select, TreeNode node, Color color)
        {
            // Draws straight on the tree with CreateGraphics, so the line lasts until the tree
            // repaints. It is erased by drawing the same line in the background colour.
            if (node != null)
            {
                TreeView tTreeView = node.TreeView;
                Graphics g = tTreeView.CreateGraphics();
                Pen tPen = new Pen(color, 2);
                tPen.DashStyle = DashStyle.Solid;
                Rectangle tRect = node.Bounds;
                // Modes 1 and 2 clear the selection, so only the line marks the spot; mode 0
                // selects the node when select is set.
                if (dropIndicatorMode == 1)
                {
                    tTreeView.SelectedNode = null;
                    g.DrawLine(tPen, tRect.Left, tRect.Bottom - 1, tRect.Right, tRect.Bottom - 1);
                }
                else if (dropIndicatorMode == 2)
                {
                    tTreeView.SelectedNode = null;
                    g.DrawLine(tPen, tRect.Left, tRect.Top + 1, tRect.Right, tRect.Top + 1);
                }
                else
                {
                    if (select)
                    {
                        tTreeView.SelectedNode = node;
                    }
                }
            }
        }
        /// <summary>
        /// 手続記憶ツリーでドラッグ操作を可能とする
        /// </summary>
        private void HandleItemDrag(object sender, ItemDragEventArgs e)
        {
            // Dragging follows the same rules as label editing: editable, and not kind 1 unless in
            // single-list mode or with node creation off.
            if (isEditable && (1 != ((NodeTag)((TreeNode)e.Item).Tag).Kind || SingleListMode || !allowsNodeCreation))
            {
                var tTreeView = (TreeView)sender;
                dropHighlightNode = null;
                dropIndicatorMode = 0;
                dragRestoreNode = tTreeView.SelectedNode;
                isDragging = true;
                // Root nodes and right-button drags do not start a drop.
                if (e.Item != null && ((TreeNode)e.Item).Parent != null && e.Button != MouseButtons.Right)
                {
                    selectedNode = (TreeNode)e.Item;
                    // DoDragDrop returns only after the drop or cancel; the drop handlers read the
                    // dragged node from selectedNode.
                    tTreeView.DoDragDrop(e.Item, DragDropEffects.Move);
                }
                tTreeView.SelectedNode = dragRestoreNode;
                dropHighlightNode = null;
                dropIndicatorMode = 0;
                isDragging = false;
            }
        }

        private void HandleDragEnter(object sender, DragEventArgs e)
        {
            dropHighlightNode = null;
            dropIndicatorMode = 0;
            var tTreeView = (TreeView)sender;
            dragRestoreNode = tTreeView.SelectedNode;
            isDragging = true;

            // Any effect the source allows is accepted on entry; HandleDragOver narrows it.
            e.Effect = e.AllowedEffect;
        }

        private void HandleDragOver(object sender, DragEventArgs e)
        {
            var tTreeView = (TreeView)sender;
            //ドロップ先の取得
            TreeNode tNode;
            Point tPos = tTreeView.PointToClient(new Point(e.X, e.Y));
            tNode = tTreeView.GetNodeAt(tPos.X, tPos.Y);
            // Distance from the bottom edge decides the scroll. With a height of 300, y = 250
            // gives 50, which is in the lower half, so the next node is scrolled in; y = 40 gives
            // 260, so the previous node is scrolled in.
            int tPosY = tTreeView.Height - tPos.Y;
            if (tPosY < tTreeView.Height / 2 && tPosY > 0)
            {
                TreeNode tNextNode;
                if ((tNextNode = tTreeView.GetNodeAt(tPos.X, tPos.Y)) != null)
                {
                    tNextNode.NextVisibleNode?.EnsureVisible();
                }
            }
            if (tPosY > (tTreeView.Height / 2) && tPosY < tTreeView.Height)
            {
                TreeNode tPrevNode;
                if ((tPrevNode = tTreeView.GetNodeAt(tPos.X, tPos.Y)) != null)
                {
                    tPrevNode.PrevVisibleNode?.EnsureVisible();
                }
            }

            // The old node's indicator is erased with the current mode before the mode is reset,
            // since DrawDropIndicator needs the mode to find the line.
            if (dropHighlightNode != null && dropHighlightNode != tNode)
            {
                DrawDropIndicator(false, dropHighlightNode, tTreeView.BackColor);
                dropIndicatorMode = 0;
            }
            if (tNode != null)
            {
                // | binds tighter than &&: the drop is allowed when the tree is not kind 4 and is
                // either not kind 1 or in single-list mode.
                if ((int)tNode.TreeView.Tag != 4 && !((int)tNode.TreeView.Tag == 1) | SingleListMode)
                {

                    if (CanDropOn(selectedNode, tNode))
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    // The zones are read only once the pointer stays on the same node, or when no
                    // drop is possible; the first pass over a node only records it.
                    if (dropHighlightNode == tNode || e.Effect == DragDropEffects.None)
                    {
                        var tRect = tNode.Bounds;
                        tPos = tTreeView.PointToClient(new Point(e.X, e.Y));
                        // For a 16 px row, the lowest 5 px give mode 1 and the 9 px above them
                        // give a drop into the node. The top 2 px give mode 2.
                        if (tPos.Y < tRect.Bottom - 5 && tPos.Y > tRect.Bottom - 15)
                        {
                            DrawDropIndicator(e.Effect != DragDropEffects.None, dropHighlightNode, tTreeView.BackColor);
                            dropIndicatorMode = 0;
                        }
                        else if (e.Effect == DragDropEffects.Move)
                        {
                            // Mode 1 places the node after this one and mode 2 before it.
                            if (tPos.Y >= tRect.Bottom - 5)
                            {
                                dropIndicatorMode = 1;
                            }
                            else
                            {
                                dropIndicatorMode = 2;
                            }
                            // XOR with 0xffffff inverts the RGB channels of the background: a
                            // background of 27, 27, 28 gives a line of 228, 228, 227.
                            DrawDropIndicator(true, tNode, Color.FromArgb(tTreeView.BackColor.ToArgb() ^ 0xffffff));
                        }
                        else
                        {
                            dropIndicatorMode = 0;
                        }
                    }
                    // Remembered so the next DragOver can erase this node's line or read its
                    // zones.
                    if (dropHighlightNode != tNode)
                    {
                        dropHighlightNode = tNode;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void HandleDragDrop(object sender, DragEventArgs e)
        {
            //手続記憶ドロップ処理
            if (dropHighlightNode != null)
            {
                var tTreeView = (TreeView)sender;
                DrawDropIndicator(false, dropHighlightNode, tTreeView.BackColor);

                TreeNode tDropNode = dropHighlightNode;
                TreeNode tDragNode = selectedNode;

                int tPos1, tPos2;
                // tPos2 stores the drop node's index before the dragged node is removed. If
                // removal shifts it in a sibling drop, the insert position is moved back by one.
                tPos2 = tDropNode.Index;
                // A sibling drop inserts into the drop node's parent, after or before it; a root
                // node keeps itself as the target.
                if (dropIndicatorMode != 0)
                {
                    if (dropIndicatorMode == 1)
                    {
                        tPos1 = tDropNode.Index + 1;
                    }
                    else
                    {
                        tPos1 = tDropNode.Index;
                    }
                    if (tDropNode.Parent != null)
                    {
                        tDropNode = tDropNode.Parent;
                    }
                }
                else if ((tPos1 = tDropNode.GetNodeCount(false)) != 0)
                {
                    // A drop into a node goes after its last child, or before its first child when
                    // dropAtStart is set. A node with no children gets index 0 from GetNodeCount.
                    if (dropAtStart)
                        tPos1 = tDropNode.FirstNode.Index;
                    else
                        tPos1 = tDropNode.LastNode.Index + 1;
                }

                // Refuses a drop onto the dragged node itself or into its own subtree.
                if (CanDropOn(tDragNode, tDropNode))
                {
                    BeginBulkUpdate();
                    ChangeNotified?.Invoke(true, Resources.StringTable.aqO(), false);
                    tDragNode.Remove();
                    // Example: with siblings D0, D1, X and D3, dropping D0 after X gives index 3.
                    // Removing D0 moves X from index 2 to 1, so the index drops to 2, and the
                    // result is D1, X, D0, D3.
                    if (dropIndicatorMode != 0 && tPos2 != dropHighlightNode.Index)
                    {
                        tPos1--;
                    }
                    tDropNode.Nodes.Insert(tPos1, tDragNode);
                    ((NodeTag)tDragNode.Tag).IsChecked = false;
                    tTreeView.SelectedNode = tDragNode;
                    tTreeView.Focus();
                    UpdateToolbar(tDragNode);
                    RefreshCheckedViews(true, true, true);
                    ChangeNotified?.Invoke(false, Resources.StringTable.aqO(), false);
                    this.EndBulkUpdate();
                }
            }
            dropHighlightNode = null;
            dropIndicatorMode = 0;
            dragSourceNode = null;
            // A cut node still in a tree is forgotten too, so a later paste finds no target.
            if (dragTargetNode != null && dragTargetNode.TreeView != null)
            {
                dragTargetNode = null;
            }
            isDragging = false;
        }
        private void HandleDragLeave(object sender, EventArgs e)
        {
            var tTreeView = (TreeView)sender;

            if (dropHighlightNode != null)
            {
                DrawDropIndicator(false, dropHighlightNode, tTreeView.BackColor);
                dropHighlightNode = null;
            }
            dropIndicatorMode = 0;
            // Restores the selection the drag replaced and ends drag mode.
            tTreeView.SelectedNode = dragRestoreNode;
            isDragging = false;
        }
        #endregion
        #region 手続記憶ボタン
        private void HandleButtonPaint(object sender, PaintEventArgs e)
        {
            // The dark theme repaints the button's face inside a 1 px border and centres the text,
            // gray when disabled.
            if (darkTheme)
            {
                using (SolidBrush tBrush = new SolidBrush(((Button)sender).BackColor))
                {
                    e.Graphics.FillRectangle(tBrush, new Rectangle(e.ClipRectangle.Left + 1, e.ClipRectangle.Top + 1, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2));
                }
                TextRenderer.DrawText(e.Graphics, ((Button)sender).Text, ((Button)sender).Font, new System.Drawing.Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top + 1, e.ClipRectangle.Right, e.ClipRectangle.Bottom), ((Button)sender).Enabled ? SystemColors.Control : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
            }
        }

        private void HandleCheckBoxPaint(object sender, PaintEventArgs e)
        {
            // Only a disabled check box in the dark theme gets its text redrawn, in gray, 16 px to
            // the right of the box.
            if (darkTheme && !((CheckBox)sender).Enabled)
            {
                TextRenderer.DrawText(e.Graphics, ((CheckBox)sender).Text, ((CheckBox)sender).Font, new System.Drawing.Point(e.ClipRectangle.Left + 16, e.ClipRectangle.Top + 1), Color.Gray);
            }
        }
        /// <summary>
        /// 受領された枝が階層関係にあるか
        /// </summary>
        private bool IsAncestorOf(TreeNode ancestor, TreeNode node)
        {
            // True when ancestor is a proper ancestor of node, found by walking Parent links; a
            // root gives false.
            if (node.Parent == null)
            {
                return false;
            }

            if (node.Parent.Equals(ancestor))
            {
                return true;
            }
            return IsAncestorOf(ancestor, node.Parent);
        }
        /// <summary>
        /// 受領された枝が操作可能か
        /// </summary>
        private bool CanDropOn(TreeNode dragNode, TreeNode dropNode)
        {
            // Null nodes and a drop onto the dragged node itself are refused.
            if (dropNode == null || dragNode == null)
            {
                return false;
            }
            if (dropNode == dragNode)
            {
                return false;
            }
            if (dropNode.Parent != null && dropNode.Parent.Equals(dropNode))
            {
                return false;
            }
            // Refuses a target that is the dragged node or lies below it, since the dragged node
            // would then become its own descendant.
            if (IsSelfOrDescendant(dropNode, dragNode))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 枝を親に持つか判別する
        /// </summary>
        private bool IsSelfOrDescendant(TreeNode /*子*/node, TreeNode /*親*/ancestor)
        {
            // True when node is ancestor itself or lies anywhere below it.
            for (TreeNode tParent = node; tParent != null; tParent = tParent.Parent)
            {
                if (tParent == ancestor)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 入力履歴用
        /// </summary>
        private void HandleComboDrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws the item's text in the combo's ForeColor, so the dark theme colours also apply
            // to the list.
            e.DrawBackground();
            e.Graphics.DrawString((string)pathComboBox.Items[e.Index], pathComboBox.Font, new SolidBrush(pathComboBox.ForeColor), new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height));
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// 項目名のフォントで描画する
        /// </summary>
        private void HandleFontComboDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            var tCombo = (ComboBoxEx)sender;
            // Each item is drawn in a font named by its own text; index -1 uses the combo's text.
            string tTxt = e.Index > -1 ? tCombo.Items[e.Index].ToString() : tCombo.Text;
            Font tFont = new Font(tTxt, tCombo.Font.Size);
            Brush tBrush = new SolidBrush(e.ForeColor);
            // Centres the text vertically in the item bounds.
            float tPos = (e.Bounds.Height - e.Graphics.MeasureString(tTxt, tFont).Height) / 2;

            e.Graphics.DrawString(tTxt, tFont, tBrush, e.Bounds.X, e.Bounds.Y + tPos);

            tFont.Dispose();
            tBrush.Dispose();

            e.DrawFocusRectangle();
        }

        private void HandleFontComboMeasureItem(object sender, MeasureItemEventArgs e)
        {
            var tCombo = (ComboBoxEx)sender;
            string tTxt = e.Index > -1 ? tCombo.Items[e.Index].ToString() : tCombo.Text;
            // Each item's height comes from its own font, so rows can differ in height.
            Font tFont = new Font(tTxt, tCombo.Font.Size);
            e.ItemHeight = (int)e.Graphics.MeasureString(tTxt, tFont).Height;
        }

        private void HandleComboEvent(object sender, EventArgs e)
        {
        }

        private void HandleComboScroll(object sender, ScrollEventArgs e)
        {
        }

        private void HandleComboSelectedValueChanged(object sender, EventArgs e)
        {
            // The combo menu's Tag mirrors the combo text.
            pathComboBox.ContextMenuStrip.Tag = pathComboBox.Text;
        }


        private void HandleColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Resizing the last column raises this event again, and resizingColumns ignores that
            // nested call.
            if (!resizingColumns)
            {
                resizingColumns = true;
                ResizeColumn((ListView)sender, ((ListView)sender).Columns.Count - 1, true);
                resizingColumns = columnWidthChanging = false;
            }
        }

        private void HandleListClientSizeChanged(object sender, EventArgs e)
        {
            // Keeps the last column filling the list unless a column edge is being dragged.
            if (!columnWidthChanging)
            {
                ResizeColumn((ListView)sender, ((ListView)sender).Columns.Count - 1, true);
            }
        }

        private void HandleColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            columnWidthChanging = true;
        }

        private void HandleTreeMenuOpening(object sender, CancelEventArgs e)
        {
            // Menu states are computed when the menu opens, for the node the commands will use.
            UpdateMenuStates(selectedNode);
        }

        private void HandleSelectMergeClick(object sender, EventArgs e)
        {
            if (selectedNode != null)
            {
                // Sends the selected node's Id to the host.
                SelectRequested(((NodeTag)selectedNode.Tag).Id);
            }
        }

        private void HandleNextLinkedClick(object sender, EventArgs e)
        {
            if (selectedNode != null)
            {
                // Goes to the next node with the same Id, within the node's own tree when locked.
                TreeNode tTreeNode = FindDepthNode(selectedNode, IsLocked ? 1 : 3, false);
                if (tTreeNode != null)
                {
                    tTreeNode.TreeView.SelectedNode = tTreeNode;
                    tTreeNode.TreeView.Focus();
                }
            }
        }

        private void HandleNextBranchClick(object sender, EventArgs e)
        {
            if (selectedNode != null)
            {
                // Goes to the next node that has same-Id copies, whatever its Id.
                TreeNode tTreeNode = FindDepthNode(selectedNode, IsLocked ? 1 : 3, true);
                if (tTreeNode != null)
                {
                    tTreeNode.TreeView.SelectedNode = tTreeNode;
                    tTreeNode.TreeView.Focus();
                }
            }
        }
        private void HandleComboMouseMove(object sender, MouseEventArgs e)
        {
        }

        private void HandleComboTextChanged(object sender, EventArgs e)
        {
            // Add and remove availability follows every change of the combo text.
            UpdateButtonStates();
        }

        private void HandleDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nothing is drawn during bulk updates or for nodes that are not visible.
            if (isRebuilding)
            {
                return;
            }
            if ((IsDisposed) || (e.Node.IsVisible == false))
            {
                return;
            }
            int tTopLeft = 0;
            // A disabled tree paints in gray.
            Color tBackColor = e.Node.TreeView.Enabled ? e.Node.TreeView.BackColor : Color.Gray;

            Color tTextColor = e.Node.TreeView.Enabled ? (darkTheme == true ? TextWhite : TextBlack) : Color.Gray;
            string tHeader = e.Node.Text.Replace(Resources.StringTable.Fj(), Resources.StringTable.FK());
            string tIncoming = Resources.StringTable.GetString0();
            List<TreeNode> tItems;
            // A node with a merge group gets its tree's colour and a count of its list.
            if (mergeGroups.TryGetValue(((NodeTag)e.Node.Tag).Id, out tItems))
            {
                tIncoming += Resources.StringTable.aqo() + tItems.Count.ToString();
                tTextColor = nodeColors[(int)e.Node.TreeView.Tag];
            }

            // A node with same-Id copies also gets their count in the suffix.
            var tNodes = GetSiblingChain(e.Node);
            if (tNodes != null && tNodes.Count > 1)
            {
                tIncoming += Resources.StringTable.aqP() + tNodes.Count.ToString();
            }
            // Nodes inside a cut source that is still in a tree are drawn gray.
            if (dragTargetNode != null && dragTargetNode.TreeView != null && e.Node.FullPath.StartsWith(dragTargetNode.FullPath))
            {
                tTextColor = Color.Gray;
            }
            try
            {
                Size tSiz;
                // With its own font, the text is measured on a scratch bitmap; otherwise the node
                // bounds give the size.
                if (e.Node.NodeFont != null)
                {
                    using (Bitmap bmp = new Bitmap(((TreeView)sender).Width + 10, ((TreeView)sender).Font.Height + 10))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        TextRenderer.DrawText(g, tHeader, e.Node.NodeFont ?? ((TreeView)sender).Font, new System.Drawing.Point(0, 0), System.Drawing.Color.Black);
                        tSiz = TextRenderer.MeasureText(g, tHeader, e.Node.NodeFont ?? ((TreeView)sender).Font);
                    }
                }
                else
                {
                    tSiz = e.Bounds.Size;
                }
                // A selected node in the focused tree is filled with the text colour and drawn in
                // the back colour. In an unfocused tree it gets only a frame.
                if (e.Node.IsSelected)
                {
                    if (e.Node.TreeView.Focused)
                    {
                        using (var tFrame = new SolidBrush(tTextColor))
                        {
                            e.Graphics.FillRectangle(tFrame, e.Bounds.X + 1, e.Bounds.Y, tSiz.Width, e.Bounds.Height);
                        }
                        tTextColor = tBackColor;
                    }
                    else
                    {
                        using (var tFrame = new SolidBrush(tBackColor))
                        {
                            e.Graphics.FillRectangle(tFrame, e.Bounds.X + 1, e.Bounds.Y, tSiz.Width, e.Bounds.Height);
                        }
                        using (var tFrame = new Pen(tTextColor))
                        {
                            e.Graphics.DrawRectangle(tFrame, e.Bounds.X + 1, e.Bounds.Y, tSiz.Width - 1, e.Bounds.Height - 1);
                        }
                    }
                }
                else
                {
                    using (var tFrame = new SolidBrush(((TreeView)sender).BackColor))
                    {
                        e.Graphics.FillRectangle(tFrame, e.Bounds.X + 1, e.Bounds.Y, tSiz.Width, e.Bounds.Height);
                    }
                }
                // Fonts named EQ() are drawn 1 px further right and down.
                TextRenderer.DrawText(e.Graphics, tHeader, ((TreeView)sender).Font, new System.Drawing.Point(e.Bounds.X + tTopLeft + (((TreeView)sender).Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? 1 : 0), e.Bounds.Y + (((TreeView)sender).Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? 2 : 1)), tTextColor);

                if (tIncoming != Resources.StringTable.GetString0())
                {
                    // The suffix joins the counts, dropping the first character of the combined
                    // text, and follows the caption. It is drawn in ForeColor for nodes in the
                    // selected chain and gray for all others.
                    TextRenderer.DrawText(e.Graphics, Resources.StringTable.FP() + tIncoming.Substring(1) + Resources.StringTable.GetString51(), ((TreeView)sender).Font, new System.Drawing.Point(e.Bounds.X + tTopLeft + (((TreeView)sender).Font.Name == Resources.StringTable.EQ() ? 1 : 0) + tSiz.Width, e.Bounds.Y + (((TreeView)sender).Font.Name == Resources.StringTable.EQ() ? 2 : 1)), currentPathNodes.Contains(e.Node) ? ((TreeView)sender).ForeColor : Color.Gray);
                }
            }
            catch { }
        }
        private void HandleMergeGroupsCheck(object sender, EventArgs e)
        {
            // Calls the host once no merge groups remain.
            if (mergeGroups.Keys.Count == 0)
            {
                EmptyRequested();
            }
        }

        private void HandleNotifyStartClick(object sender, EventArgs e)
        {
            var tNode = selectedNode;
            ChangeNotified?.Invoke(true, Resources.StringTable.aqp(), false);
            NodeNotified?.Invoke(true, (int)selectedNode.TreeView.Tag, selectedNode.FullPath);
            // If the NodeNotified handler took the node out of its tree, the change is closed
            // here; otherwise closing it is left elsewhere.
            if (tNode.TreeView == null)
            {
                ChangeNotified?.Invoke(false, Resources.StringTable.aqp(), false);
            }
        }

        private void HandleNotifyEndClick(object sender, EventArgs e)
        {
            NodeNotified?.Invoke(false, (int)selectedNode.TreeView.Tag, selectedNode.FullPath);
        }

        private void HandleEnabledChanged(object sender, EventArgs e)
        {
            // Places the label over the combo's text area.
            sizeHintLabel.Left = pathComboBox.Left + 1;
            sizeHintLabel.Top = pathComboBox.Top + 2;
            sizeHintLabel.Height = pathComboBox.Height - 4;
            sizeHintLabel.Text = pathComboBox.Text;
            // While the control is disabled, the label shows the combo's text.
            sizeHintLabel.Visible = !Enabled;
        }

        private void HandleDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if ((IsDisposed))
            {
                return;
            }
            if (darkTheme)
            {
                e.DrawBackground();
                // Columns 0 to 9 are drawn here in the dark theme; other columns and the light
                // theme use default drawing.
                switch (e.ColumnIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        {
                            NativeMethods.ScrollInfo tScroll = new NativeMethods.ScrollInfo();
                            tScroll.Size = (uint)Marshal.SizeOf(tScroll);
                            tScroll.Mask = 0x00000017;
                            NativeMethods.GetScrollInfo(e.Header.ListView.Handle, 0, ref tScroll);
                            // The hit rectangle starts 7 px into the column while it is hovered or
                            // nothing is, otherwise 8 px.
                            int tLeft = e.Bounds.Left + (hoverColumnIndex == e.ColumnIndex || hoverColumnIndex == -1 ? 7 : 8);
                            bool tMousePointer = true;
                            System.Drawing.Point tPoint = e.Header.ListView.PointToClient(System.Windows.Forms.Control.MousePosition);
                            // The pointer is shifted by the horizontal scroll position before the
                            // test. The test runs only while the pointer is inside the visible
                            // width and below the top edge.
                            tPoint.Offset(tScroll.Position, 0);
                            if (!((e.Header.ListView.ClientSize.Width + tScroll.Position) <= tPoint.X) && tPoint.X >= tScroll.Position && tPoint.Y > 0)
                            {
                                tMousePointer = new System.Drawing.Rectangle(tLeft, e.Bounds.Top + 1, e.Bounds.Width, e.Bounds.Height - 2).Contains(tPoint);
                            }
                            else
                            {
                                tMousePointer = false;
                            }

                            // The hovered column is remembered, and a column the pointer leaves is
                            // cleared.
                            if (tMousePointer)
                            {
                                hoverColumnIndex = e.ColumnIndex;
                            }
                            else if (hoverColumnIndex == e.ColumnIndex)
                            {
                                hoverColumnIndex = -1;
                            }
                            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(tMousePointer ? SystemColors.ControlDarkDark : HeaderDark), e.Bounds);

                            StringFormat tFormat = new StringFormat();
                            tFormat.LineAlignment = StringAlignment.Center;
                            tFormat.Trimming = StringTrimming.EllipsisCharacter;
                            tFormat.FormatFlags |= StringFormatFlags.NoWrap;
                            e.Graphics.DrawLine(new System.Drawing.Pen(BorderDark), e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);
                            e.Graphics.DrawString(e.Header.Text, e.Header.ListView.Font, new SolidBrush(e.Header.ListView.Enabled ? e.Header.ListView.ForeColor : SystemColors.ControlDarkDark), e.Bounds, tFormat);
                        }
                        break;
                    // Columns past index 9 use default drawing and clear the hover.
                    default:
                        hoverColumnIndex = -1;
                        e.DrawDefault = true;
                        break;
                }
            }
            else
            {
                hoverColumnIndex = -1;
                e.DrawDefault = true;
            }
        }

        private void HandleDrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if ((IsDisposed))
            {
                return;
            }
        }

        private void HandleDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if ((IsDisposed))
            {
                return;
            }
            // The dark theme draws only the text of each cell.
            if (darkTheme)
            {
                e.DrawText();
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees the components container, which holds the menus and the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region
        /// <summary>
        /// Builds the controls and wires events: the three trees share one set of handlers, which
        /// is why each handler works from sender. The trees use OwnerDrawText, so HandleDrawNode
        /// paints every caption, and their ItemHeight of 16 sets the drop zones in HandleDragOver.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toggleMenuItem = new MenuItem();
            this.uncheckMenuItem = new MenuItem();
            this.modeLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.addNodeButton = new System.Windows.Forms.Button();
            this.deleteNodeButton = new System.Windows.Forms.Button();
            this.checkedListButton = new System.Windows.Forms.Button();
            this.removeAttributeButton = new System.Windows.Forms.Button();
            this.addAttributeButton = new System.Windows.Forms.Button();
            this.pathComboBox = new ComboBoxEx();
            this.attributeListView = new ItemListView();
            this.attributeNameColumn = new System.Windows.Forms.ColumnHeader();
            this.attributeSpareColumn = new System.Windows.Forms.ColumnHeader();
            this.flagCheckBox = new CheckBox();
            this.itemListView = new ItemListView();
            this.pathColumn = new System.Windows.Forms.ColumnHeader();
            this.attributeColumn = new System.Windows.Forms.ColumnHeader();
            this.idColumn = new System.Windows.Forms.ColumnHeader();
            this.spareColumn = new System.Windows.Forms.ColumnHeader();
            this.treeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addNodeMenuItem = new MenuItem();
            this.deleteNodeMenuItem = new MenuItem();
            this.copyMenuItem = new MenuItem();
            this.cutMenuItem = new MenuItem();
            this.pasteMenuItem = new MenuItem();
            this.mergeMenuItem = new MenuItem();
            this.renameMenuItem = new MenuItem();
            this.notifyStartMenuItem = new MenuItem();
            this.notifyEndMenuItem = new MenuItem();
            this.checkSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toggleCheckMenuItem = new MenuItem();
            this.nextBranchMenuItem = new MenuItem();
            this.nextLinkedMenuItem = new MenuItem();
            this.selectMergeMenuItem = new MenuItem();
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.nodeTextBox = new TextBox();
            this.attributeLabel = new System.Windows.Forms.Label();
            this.treeSplit = new System.Windows.Forms.SplitContainer();
            this.primaryTree = new NodeTreeView();
            this.lowerTreeSplit = new System.Windows.Forms.SplitContainer();
            this.secondaryTree = new NodeTreeView();
            this.tertiaryTree = new NodeTreeView();
            this.clearMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearTreeChecksMenuItem = new MenuItem();
            this.clearAllChecksMenuItem = new MenuItem();
            this.sizeHintLabel = new LabelControl();
            this.listMenu.SuspendLayout();
            this.treeMenu.SuspendLayout();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.treeSplit.Panel1.SuspendLayout();
            this.treeSplit.Panel2.SuspendLayout();
            this.treeSplit.SuspendLayout();
            this.lowerTreeSplit.Panel1.SuspendLayout();
            this.lowerTreeSplit.Panel2.SuspendLayout();
            this.lowerTreeSplit.SuspendLayout();
            this.clearMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // listMenu
            // 
            this.listMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleMenuItem,
            this.uncheckMenuItem});
            this.listMenu.Name = Resources.StringTable.aqQ();
            this.listMenu.Size = new System.Drawing.Size(226, 70);
            this.listMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleListMenuOpening);
            // 
            // toggleMenuItem
            // 
            this.toggleMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleMenuItem.Name = Resources.StringTable.aqq();
            this.toggleMenuItem.Size = new System.Drawing.Size(225, 22);
            this.toggleMenuItem.Text = Resources.StringTable.aqR();
            this.toggleMenuItem.Click += new System.EventHandler(this.HandleListItemActivate);
            // 
            // uncheckMenuItem
            // 
            this.uncheckMenuItem.Name = Resources.StringTable.alD();
            this.uncheckMenuItem.Size = new System.Drawing.Size(225, 22);
            this.uncheckMenuItem.Text = Resources.StringTable.aqr();
            this.uncheckMenuItem.Click += new System.EventHandler(this.HandleUncheckClick);
            // 
            // modeLabel
            // 
            this.modeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.modeLabel.Location = new System.Drawing.Point(382, 0);
            this.modeLabel.Name = Resources.StringTable.aqS();
            this.modeLabel.Size = new System.Drawing.Size(127, 22);
            this.modeLabel.TabIndex = 4;
            this.modeLabel.Text = Resources.StringTable.aQP();
            this.modeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(3, 6);
            this.titleLabel.Name = Resources.StringTable.ajr();
            this.titleLabel.Size = new System.Drawing.Size(54, 12);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = Resources.StringTable.aqs();
            // 
            // addNodeButton
            // 
            this.addNodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addNodeButton.Location = new System.Drawing.Point(200, 0);
            this.addNodeButton.Name = Resources.StringTable.aqT();
            this.addNodeButton.Size = new System.Drawing.Size(90, 23);
            this.addNodeButton.TabIndex = 2;
            this.addNodeButton.Text = Resources.StringTable.aqt();
            this.toolTip.SetToolTip(this.addNodeButton, Resources.StringTable.aqU());
            this.addNodeButton.UseVisualStyleBackColor = true;
            this.addNodeButton.Click += new System.EventHandler(this.HandleAddNodeClick);
            this.addNodeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleButtonPaint);
            // 
            // deleteNodeButton
            // 
            this.deleteNodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteNodeButton.Enabled = false;
            this.deleteNodeButton.Location = new System.Drawing.Point(289, 0);
            this.deleteNodeButton.Name = Resources.StringTable.aqu();
            this.deleteNodeButton.Size = new System.Drawing.Size(90, 23);
            this.deleteNodeButton.TabIndex = 3;
            this.deleteNodeButton.Text = Resources.StringTable.aqV();
            this.toolTip.SetToolTip(this.deleteNodeButton, Resources.StringTable.aqv());
            this.deleteNodeButton.UseVisualStyleBackColor = true;
            this.deleteNodeButton.Click += new System.EventHandler(this.HandleDeleteNodeClick);
            this.deleteNodeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleButtonPaint);
            // 
            // checkedListButton
            // 
            this.checkedListButton.Location = new System.Drawing.Point(0, 0);
            this.checkedListButton.Name = Resources.StringTable.aqW();
            this.checkedListButton.Size = new System.Drawing.Size(91, 23);
            this.checkedListButton.TabIndex = 1;
            this.checkedListButton.Text = Resources.StringTable.aqw();
            this.toolTip.SetToolTip(this.checkedListButton, Resources.StringTable.aqX());
            this.checkedListButton.UseVisualStyleBackColor = true;
            this.checkedListButton.Click += new System.EventHandler(this.HandleCheckedListButtonClick);
            this.checkedListButton.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleButtonPaint);
            // 
            // removeAttributeButton
            // 
            this.removeAttributeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.removeAttributeButton.Location = new System.Drawing.Point(447, 52);
            this.removeAttributeButton.Name = Resources.StringTable.aqx();
            this.removeAttributeButton.Size = new System.Drawing.Size(64, 25);
            this.removeAttributeButton.TabIndex = 7;
            this.removeAttributeButton.Text = Resources.StringTable.aqY();
            this.toolTip.SetToolTip(this.removeAttributeButton, Resources.StringTable.aqy());
            this.removeAttributeButton.UseVisualStyleBackColor = true;
            this.removeAttributeButton.Click += new System.EventHandler(this.HandleRemoveAttributeClick);
            this.removeAttributeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleButtonPaint);
            // 
            // addAttributeButton
            // 
            this.addAttributeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addAttributeButton.Location = new System.Drawing.Point(384, 52);
            this.addAttributeButton.Name = Resources.StringTable.aqZ();
            this.addAttributeButton.Size = new System.Drawing.Size(64, 25);
            this.addAttributeButton.TabIndex = 6;
            this.addAttributeButton.Text = Resources.StringTable.aqz();
            this.toolTip.SetToolTip(this.addAttributeButton, Resources.StringTable.aRA());
            this.addAttributeButton.UseVisualStyleBackColor = true;
            this.addAttributeButton.Click += new System.EventHandler(this.HandleAddAttributeClick);
            this.addAttributeButton.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleButtonPaint);
            // 
            // pathComboBox
            // 
            this.pathComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pathComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.pathComboBox.HighlightColor = System.Drawing.Color.Empty;
            this.pathComboBox.HighlightMode = ComboBoxEx.HighlightStyle.Standard;
            this.pathComboBox.DropDownHeight = 212;
            this.pathComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.pathComboBox.FormattingEnabled = true;
            this.pathComboBox.IntegralHeight = false;
            this.pathComboBox.Location = new System.Drawing.Point(383, 24);
            this.pathComboBox.MaxDropDownItems = 16;
            this.pathComboBox.Name = Resources.StringTable.aRa();
            this.pathComboBox.Size = new System.Drawing.Size(129, 20);
            this.pathComboBox.TabIndex = 14;
            this.toolTip.SetToolTip(this.pathComboBox, Resources.StringTable.aRB());
            this.pathComboBox.Scroll += new System.Windows.Forms.ScrollEventHandler(this.HandleComboScroll);
            this.pathComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.HandleComboDrawItem);
            this.pathComboBox.SelectedValueChanged += new System.EventHandler(this.HandleComboSelectedValueChanged);
            this.pathComboBox.TextChanged += new System.EventHandler(this.HandleComboTextChanged);
            this.pathComboBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleComboMouseMove);
            // 
            // attributeListView
            // 
            this.attributeListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.attributeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.attributeNameColumn,
            this.attributeSpareColumn});
            this.attributeListView.FullRowSelect = true;
            this.attributeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.attributeListView.HideSelection = false;
            this.attributeListView.LabelWrap = false;
            this.attributeListView.Location = new System.Drawing.Point(383, 82);
            this.attributeListView.MultiSelect = false;
            this.attributeListView.Name = Resources.StringTable.aRb();
            this.attributeListView.OwnerDraw = true;
            this.attributeListView.ShowItemToolTips = true;
            this.attributeListView.Size = new System.Drawing.Size(129, 312);
            this.attributeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.attributeListView.TabIndex = 9;
            this.toolTip.SetToolTip(this.attributeListView, Resources.StringTable.aRC());
            this.attributeListView.UseCompatibleStateImageBehavior = false;
            this.attributeListView.View = System.Windows.Forms.View.Details;
            this.attributeListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.HandleColumnWidthChanged);
            this.attributeListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.HandleColumnWidthChanging);
            this.attributeListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.HandleDrawColumnHeader);
            this.attributeListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.HandleDrawItem);
            this.attributeListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.HandleDrawSubItem);
            this.attributeListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.HandleAttributeSelectionChanged);
            this.attributeListView.SelectedIndexChanged += new System.EventHandler(this.HandleAttributeSelectedIndexChanged);
            this.attributeListView.ClientSizeChanged += new System.EventHandler(this.HandleListClientSizeChanged);
            this.attributeListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleAttributeListMouseMove);
            // 
            // attributeNameColumn
            // 
            this.attributeNameColumn.Text = Resources.StringTable.aRc();
            this.attributeNameColumn.Width = 124;
            // 
            // attributeSpareColumn
            // 
            this.attributeSpareColumn.Text = Resources.StringTable.GetString0();
            // 
            // flagCheckBox
            // 
            this.flagCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flagCheckBox.AutoSize = true;
            this.flagCheckBox.Location = new System.Drawing.Point(392, 400);
            this.flagCheckBox.Name = Resources.StringTable.aRD();
            this.flagCheckBox.Size = new System.Drawing.Size(108, 16);
            this.flagCheckBox.TabIndex = 8;
            this.flagCheckBox.Text = Resources.StringTable.aRd();
            this.toolTip.SetToolTip(this.flagCheckBox, Resources.StringTable.aRE());
            this.flagCheckBox.UseVisualStyleBackColor = true;
            this.flagCheckBox.Click += new System.EventHandler(this.HandleFlagClick);
            this.flagCheckBox.Paint += new System.Windows.Forms.PaintEventHandler(this.HandleCheckBoxPaint);
            // 
            // itemListView
            // 
            this.itemListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pathColumn,
            this.attributeColumn,
            this.idColumn,
            this.spareColumn});
            this.itemListView.ContextMenuStrip = this.listMenu;
            this.itemListView.FullRowSelect = true;
            this.itemListView.HideSelection = false;
            this.itemListView.LabelWrap = false;
            this.itemListView.Location = new System.Drawing.Point(0, 0);
            this.itemListView.MultiSelect = false;
            this.itemListView.Name = Resources.StringTable.aRe();
            this.itemListView.OwnerDraw = true;
            this.itemListView.Size = new System.Drawing.Size(512, 98);
            this.itemListView.TabIndex = 0;
            this.toolTip.SetToolTip(this.itemListView, Resources.StringTable.aRF());
            this.itemListView.UseCompatibleStateImageBehavior = false;
            this.itemListView.View = System.Windows.Forms.View.Details;
            this.itemListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.HandleColumnClick);
            this.itemListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.HandleColumnWidthChanged);
            this.itemListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.HandleColumnWidthChanging);
            this.itemListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.HandleDrawColumnHeader);
            this.itemListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.HandleDrawItem);
            this.itemListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.HandleDrawSubItem);
            this.itemListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.HandleListSelectionChanged);
            this.itemListView.ClientSizeChanged += new System.EventHandler(this.HandleListClientSizeChanged);
            this.itemListView.DoubleClick += new System.EventHandler(this.HandleListItemActivate);
            this.itemListView.Enter += new System.EventHandler(this.HandleListEnter);
            // 
            // pathColumn
            // 
            this.pathColumn.Text = Resources.StringTable.aQw();
            this.pathColumn.Width = 269;
            // 
            // attributeColumn
            // 
            this.attributeColumn.Text = Resources.StringTable.aQX();
            this.attributeColumn.Width = 136;
            // 
            // idColumn
            // 
            this.idColumn.Text = Resources.StringTable.aQx();
            this.idColumn.Width = 102;
            // 
            // spareColumn
            // 
            this.spareColumn.Text = Resources.StringTable.GetString0();
            // 
            // treeMenu
            // 
            this.treeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNodeMenuItem,
            this.deleteNodeMenuItem,
            this.copyMenuItem,
            this.cutMenuItem,
            this.pasteMenuItem,
            this.mergeMenuItem,
            this.renameMenuItem,
            this.notifyStartMenuItem,
            this.notifyEndMenuItem,
            this.checkSeparator,
            this.toggleCheckMenuItem,
            this.nextBranchMenuItem,
            this.nextLinkedMenuItem,
            this.selectMergeMenuItem});
            this.treeMenu.Name = Resources.StringTable.aJj();
            this.treeMenu.Size = new System.Drawing.Size(273, 296);
            this.treeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.HandleTreeMenuOpening);
            // 
            // addNodeMenuItem
            // 
            this.addNodeMenuItem.Name = Resources.StringTable.aRf();
            this.addNodeMenuItem.Size = new System.Drawing.Size(272, 22);
            this.addNodeMenuItem.Text = Resources.StringTable.aRG();
            this.addNodeMenuItem.Click += new System.EventHandler(this.HandleAddNodeClick);
            // 
            // deleteNodeMenuItem
            // 
            this.deleteNodeMenuItem.Image = (System.Drawing.Image)IconResources.@as();
            this.deleteNodeMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteNodeMenuItem.Name = Resources.StringTable.aRg();
            this.deleteNodeMenuItem.Size = new System.Drawing.Size(272, 22);
            this.deleteNodeMenuItem.Text = Resources.StringTable.aRH();
            this.deleteNodeMenuItem.Click += new System.EventHandler(this.HandleDeleteNodeClick);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = (System.Drawing.Image)IconResources.aO();
            this.copyMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyMenuItem.Name = Resources.StringTable.MV();
            this.copyMenuItem.Size = new System.Drawing.Size(272, 22);
            this.copyMenuItem.Text = Resources.StringTable.aRh();
            this.copyMenuItem.Click += new System.EventHandler(this.HandleCopyClick);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Image = (System.Drawing.Image)IconResources.aP();
            this.cutMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutMenuItem.Name = Resources.StringTable.aRI();
            this.cutMenuItem.Size = new System.Drawing.Size(272, 22);
            this.cutMenuItem.Text = Resources.StringTable.aRi();
            this.cutMenuItem.Click += new System.EventHandler(this.HandleCutClick);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = (System.Drawing.Image)IconResources.cO();
            this.pasteMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteMenuItem.Name = Resources.StringTable.CachedString1113();
            this.pasteMenuItem.Size = new System.Drawing.Size(272, 22);
            this.pasteMenuItem.Text = Resources.StringTable.aRJ();
            this.pasteMenuItem.Click += new System.EventHandler(this.HandlePasteClick);
            // 
            // mergeMenuItem
            // 
            this.mergeMenuItem.Name = Resources.StringTable.aRj();
            this.mergeMenuItem.Size = new System.Drawing.Size(272, 22);
            this.mergeMenuItem.Text = Resources.StringTable.aRK();
            this.mergeMenuItem.Click += new System.EventHandler(this.HandleMergeClick);
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.Name = Resources.StringTable.aRk();
            this.renameMenuItem.Size = new System.Drawing.Size(272, 22);
            this.renameMenuItem.Text = Resources.StringTable.aRL();
            this.renameMenuItem.Click += new System.EventHandler(this.HandleRenameClick);
            // 
            // notifyStartMenuItem
            // 
            this.notifyStartMenuItem.Name = Resources.StringTable.aRl();
            this.notifyStartMenuItem.Size = new System.Drawing.Size(272, 22);
            this.notifyStartMenuItem.Text = Resources.StringTable.aRM();
            this.notifyStartMenuItem.Click += new System.EventHandler(this.HandleNotifyStartClick);
            // 
            // notifyEndMenuItem
            // 
            this.notifyEndMenuItem.Name = Resources.StringTable.aRm();
            this.notifyEndMenuItem.Size = new System.Drawing.Size(272, 22);
            this.notifyEndMenuItem.Text = Resources.StringTable.aRN();
            this.notifyEndMenuItem.Click += new System.EventHandler(this.HandleNotifyEndClick);
            // 
            // checkSeparator
            // 
            this.checkSeparator.Name = Resources.StringTable.aRn();
            this.checkSeparator.Size = new System.Drawing.Size(269, 6);
            // 
            // toggleCheckMenuItem
            // 
            this.toggleCheckMenuItem.Image = (System.Drawing.Image)IconResources.U();
            this.toggleCheckMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleCheckMenuItem.Name = Resources.StringTable.aRO();
            this.toggleCheckMenuItem.Size = new System.Drawing.Size(272, 22);
            this.toggleCheckMenuItem.Text = Resources.StringTable.afD();
            this.toggleCheckMenuItem.Click += new System.EventHandler(this.HandleToggleCheckClick);
            // 
            // nextBranchMenuItem
            // 
            this.nextBranchMenuItem.Image = (System.Drawing.Image)IconResources.dN();
            this.nextBranchMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextBranchMenuItem.Name = Resources.StringTable.aRo();
            this.nextBranchMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.nextBranchMenuItem.Size = new System.Drawing.Size(272, 22);
            this.nextBranchMenuItem.Text = Resources.StringTable.aRP();
            this.nextBranchMenuItem.Click += new System.EventHandler(this.HandleNextBranchClick);
            // 
            // nextLinkedMenuItem
            // 
            this.nextLinkedMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextLinkedMenuItem.Name = Resources.StringTable.aRp();
            this.nextLinkedMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.nextLinkedMenuItem.Size = new System.Drawing.Size(272, 22);
            this.nextLinkedMenuItem.Text = Resources.StringTable.aRQ();
            this.nextLinkedMenuItem.Click += new System.EventHandler(this.HandleNextLinkedClick);
            // 
            // selectMergeMenuItem
            // 
            this.selectMergeMenuItem.Image = (System.Drawing.Image)IconResources.l();
            this.selectMergeMenuItem.ImageTransparentColor = System.Drawing.Color.Silver;
            this.selectMergeMenuItem.Name = Resources.StringTable.aRq();
            this.selectMergeMenuItem.Size = new System.Drawing.Size(272, 22);
            this.selectMergeMenuItem.Text = Resources.StringTable.aRR();
            this.selectMergeMenuItem.Click += new System.EventHandler(this.HandleSelectMergeClick);
            // 
            // mainSplit
            // 
            this.mainSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = Resources.StringTable.ajQ();
            this.mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.attributeListView);
            this.mainSplit.Panel1.Controls.Add(this.removeAttributeButton);
            this.mainSplit.Panel1.Controls.Add(this.addAttributeButton);
            this.mainSplit.Panel1.Controls.Add(this.checkedListButton);
            this.mainSplit.Panel1.Controls.Add(this.nodeTextBox);
            this.mainSplit.Panel1.Controls.Add(this.attributeLabel);
            this.mainSplit.Panel1.Controls.Add(this.deleteNodeButton);
            this.mainSplit.Panel1.Controls.Add(this.addNodeButton);
            this.mainSplit.Panel1.Controls.Add(this.treeSplit);
            this.mainSplit.Panel1.Controls.Add(this.titleLabel);
            this.mainSplit.Panel1.Controls.Add(this.flagCheckBox);
            this.mainSplit.Panel1.Controls.Add(this.modeLabel);
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.itemListView);
            this.mainSplit.Size = new System.Drawing.Size(512, 535);
            this.mainSplit.SplitterDistance = 430;
            this.mainSplit.TabIndex = 0;
            // 
            // nodeTextBox
            // 
            this.nodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nodeTextBox.Location = new System.Drawing.Point(97, 4);
            this.nodeTextBox.Name = Resources.StringTable.aRr();
            this.nodeTextBox.Size = new System.Drawing.Size(97, 19);
            this.nodeTextBox.TabIndex = 5;
            this.nodeTextBox.Visible = false;
            // 
            // attributeLabel
            // 
            this.attributeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.attributeLabel.Location = new System.Drawing.Point(385, 49);
            this.attributeLabel.Name = Resources.StringTable.dZ();
            this.attributeLabel.Size = new System.Drawing.Size(127, 24);
            this.attributeLabel.TabIndex = 13;
            this.attributeLabel.Text = Resources.StringTable.aRc();
            this.attributeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeSplit
            // 
            this.treeSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.treeSplit.Location = new System.Drawing.Point(0, 21);
            this.treeSplit.Name = Resources.StringTable.aRS();
            this.treeSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // treeSplit.Panel1
            // 
            this.treeSplit.Panel1.Controls.Add(this.primaryTree);
            // 
            // treeSplit.Panel2
            // 
            this.treeSplit.Panel2.Controls.Add(this.lowerTreeSplit);
            this.treeSplit.Panel2MinSize = 1;
            this.treeSplit.Size = new System.Drawing.Size(379, 406);
            this.treeSplit.SplitterDistance = 307;
            this.treeSplit.TabIndex = 12;
            // 
            // primaryTree
            // 
            this.primaryTree.AllowDrop = true;
            this.primaryTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.primaryTree.ContextMenuStrip = this.treeMenu;
            this.primaryTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.primaryTree.FullRowSelect = true;
            this.primaryTree.ItemHeight = 16;
            this.primaryTree.Location = new System.Drawing.Point(0, 3);
            this.primaryTree.Name = Resources.StringTable.aRs();
            this.primaryTree.Size = new System.Drawing.Size(379, 301);
            this.primaryTree.TabIndex = 0;
            this.primaryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleBeforeLabelEdit);
            this.primaryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleAfterLabelEdit);
            this.primaryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeCheck);
            this.primaryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterCheck);
            this.primaryTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.HandleDrawNode);
            this.primaryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.HandleItemDrag);
            this.primaryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterSelect);
            this.primaryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.HandleNodeMouseClick);
            this.primaryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDragDrop);
            this.primaryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
            this.primaryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
            this.primaryTree.DragLeave += new System.EventHandler(this.HandleDragLeave);
            this.primaryTree.Enter += new System.EventHandler(this.HandleTreeEnter);
            this.primaryTree.Leave += new System.EventHandler(this.HandleTreeLeave);
            this.primaryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseClick);
            this.primaryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseMove);
            // 
            // lowerTreeSplit
            // 
            this.lowerTreeSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lowerTreeSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.lowerTreeSplit.Location = new System.Drawing.Point(0, 0);
            this.lowerTreeSplit.Name = Resources.StringTable.aRT();
            this.lowerTreeSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // lowerTreeSplit.Panel1
            // 
            this.lowerTreeSplit.Panel1.Controls.Add(this.secondaryTree);
            // 
            // lowerTreeSplit.Panel2
            // 
            this.lowerTreeSplit.Panel2.Controls.Add(this.tertiaryTree);
            this.lowerTreeSplit.Size = new System.Drawing.Size(379, 95);
            this.lowerTreeSplit.SplitterDistance = 46;
            this.lowerTreeSplit.TabIndex = 0;
            // 
            // secondaryTree
            // 
            this.secondaryTree.AllowDrop = true;
            this.secondaryTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondaryTree.ContextMenuStrip = this.treeMenu;
            this.secondaryTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.secondaryTree.FullRowSelect = true;
            this.secondaryTree.ItemHeight = 16;
            this.secondaryTree.Location = new System.Drawing.Point(0, 0);
            this.secondaryTree.Name = Resources.StringTable.aRt();
            this.secondaryTree.Size = new System.Drawing.Size(379, 45);
            this.secondaryTree.TabIndex = 0;
            this.secondaryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleBeforeLabelEdit);
            this.secondaryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleAfterLabelEdit);
            this.secondaryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeCheck);
            this.secondaryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterCheck);
            this.secondaryTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.HandleDrawNode);
            this.secondaryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.HandleItemDrag);
            this.secondaryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterSelect);
            this.secondaryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.HandleNodeMouseClick);
            this.secondaryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDragDrop);
            this.secondaryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
            this.secondaryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
            this.secondaryTree.DragLeave += new System.EventHandler(this.HandleDragLeave);
            this.secondaryTree.Enter += new System.EventHandler(this.HandleTreeEnter);
            this.secondaryTree.Leave += new System.EventHandler(this.HandleTreeLeave);
            this.secondaryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseClick);
            this.secondaryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseMove);
            // 
            // tertiaryTree
            // 
            this.tertiaryTree.AllowDrop = true;
            this.tertiaryTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tertiaryTree.ContextMenuStrip = this.treeMenu;
            this.tertiaryTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tertiaryTree.FullRowSelect = true;
            this.tertiaryTree.ItemHeight = 16;
            this.tertiaryTree.Location = new System.Drawing.Point(0, 1);
            this.tertiaryTree.Name = Resources.StringTable.aRU();
            this.tertiaryTree.Size = new System.Drawing.Size(379, 44);
            this.tertiaryTree.TabIndex = 0;
            this.tertiaryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleBeforeLabelEdit);
            this.tertiaryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.HandleAfterLabelEdit);
            this.tertiaryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.HandleBeforeCheck);
            this.tertiaryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterCheck);
            this.tertiaryTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.HandleDrawNode);
            this.tertiaryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.HandleItemDrag);
            this.tertiaryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.HandleAfterSelect);
            this.tertiaryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.HandleNodeMouseClick);
            this.tertiaryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.HandleDragDrop);
            this.tertiaryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.HandleDragEnter);
            this.tertiaryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.HandleDragOver);
            this.tertiaryTree.DragLeave += new System.EventHandler(this.HandleDragLeave);
            this.tertiaryTree.Enter += new System.EventHandler(this.HandleTreeEnter);
            this.tertiaryTree.Leave += new System.EventHandler(this.HandleTreeLeave);
            this.tertiaryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseClick);
            this.tertiaryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleTreeMouseMove);
            // 
            // clearMenu
            // 
            this.clearMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearTreeChecksMenuItem,
            this.clearAllChecksMenuItem});
            this.clearMenu.Name = Resources.StringTable.aRu();
            this.clearMenu.Size = new System.Drawing.Size(212, 48);
            // 
            // clearTreeChecksMenuItem
            // 
            this.clearTreeChecksMenuItem.Name = Resources.StringTable.aRV();
            this.clearTreeChecksMenuItem.Size = new System.Drawing.Size(211, 22);
            this.clearTreeChecksMenuItem.Text = Resources.StringTable.aRv();
            this.clearTreeChecksMenuItem.Click += new System.EventHandler(this.HandleClearTreeChecksClick);
            // 
            // clearAllChecksMenuItem
            // 
            this.clearAllChecksMenuItem.Name = Resources.StringTable.aRW();
            this.clearAllChecksMenuItem.Size = new System.Drawing.Size(211, 22);
            this.clearAllChecksMenuItem.Text = Resources.StringTable.aRw();
            this.clearAllChecksMenuItem.Click += new System.EventHandler(this.HandleClearAllChecksClick);
            // 
            // sizeHintLabel
            // 
            this.sizeHintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sizeHintLabel.Location = new System.Drawing.Point(385, 26);
            this.sizeHintLabel.Name = Resources.StringTable.aRX();
            this.sizeHintLabel.Size = new System.Drawing.Size(109, 16);
            this.sizeHintLabel.TabIndex = 54;
            this.sizeHintLabel.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.sizeHintLabel.Visible = false;
            // 
            // ClassDataControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.sizeHintLabel);
            this.Controls.Add(this.pathComboBox);
            this.Controls.Add(this.mainSplit);
            this.Name = Resources.StringTable.aRx();
            this.Size = new System.Drawing.Size(512, 536);
            this.Load += new System.EventHandler(this.HandleLoad);
            this.EnabledChanged += new System.EventHandler(this.HandleEnabledChanged);
            this.listMenu.ResumeLayout(false);
            this.treeMenu.ResumeLayout(false);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel1.PerformLayout();
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.treeSplit.Panel1.ResumeLayout(false);
            this.treeSplit.Panel2.ResumeLayout(false);
            this.treeSplit.ResumeLayout(false);
            this.lowerTreeSplit.Panel1.ResumeLayout(false);
            this.lowerTreeSplit.Panel2.ResumeLayout(false);
            this.lowerTreeSplit.ResumeLayout(false);
            this.clearMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
