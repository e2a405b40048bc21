/*
 * Provides a form that edits option bits and key lists for one or more tree nodes, and can import
 * or export entry lists as binary files. UpdateSelection chooses the node set and passes it to
 * ShowNodeDetails. ShowNodeDetails copies the first node's Created bits into the option fields and
 * check boxes, and fills the three NodeTree views from the owning NodeHelper's entry lists. Edits
 * go back into the current node through WriteNodeFlags. ApplyNodeFlags is called around that
 * write: its "before" call detaches the nodes' keys from NodeTree.mergeGroups, and its "after"
 * call copies bits and keys to every other selected node and registers the keys again. When
 * docked, each checkbox change is applied at once; in standalone mode IsUpdating stays true, so
 * changes are written only when the apply button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace AppWindows
{
    public class NodeOptionsDialog : DockForm
    {
        /// <summary>
        /// The first node of the current selection, set by ShowNodeDetails; WriteNodeFlags writes
        /// the check box states into its Created bits, and ApplyNodeFlags copies them from it to
        /// the rest of the selection.
        /// </summary>
        public TreeNode CurrentNode;
        public TreeNode HoverNode;
        /// <summary>
        /// Set only by the apply button and cleared by the close button; HandleFormClosing reads it
        /// to decide between collecting and writing the edits (DialogResult.OK) and discarding them
        /// (Cancel).
        /// </summary>
        public bool ApplyChanges;
        /// <summary>
        /// While true, HandleOptionChanged ignores check box events. ShowNodeDetails sets it before
        /// filling the controls, then leaves it equal to applyButton.Visible, so it stays true only
        /// in standalone mode.
        /// </summary>
        public bool IsUpdating;
        public bool ShowOptions;
        /// <summary>
        /// True when the current node has bit 4 set in Created; chooses which option group
        /// ShowNodeDetails shows and which bits WriteNodeFlags writes.
        /// </summary>
        public bool IsProjectNode;
        public bool OptionAChecked;
        public bool OptionAEnabled;
        public bool OptionBChecked;
        public bool OptionCChecked;
        public bool IsEditable;
        public bool OptionDFlag;
        public bool IsSelectable;
        public bool IsCheckable;
        public bool OptionBFlag;
        public bool ApplyAllFlag;
        public bool IsLocked2;
        public bool IsRadioBFlag;
        public bool IsReadOnly;
        public bool IsCustomDrawn;
        public bool NeedsRefresh;
        /// <summary>
        /// These three lists are the ones passed to ShowNodeDetails (the owning NodeHelper's lists
        /// when called from UpdateSelection); ResetNodeState and HandleFormClosing clear and refill
        /// them in place, so any other holder of the same references sees the new contents.
        /// </summary>
        public List<ClassDataControl.NodeEntry> PrimaryEntries;
        public List<ClassDataControl.NodeEntry> SecondaryEntries;
        public List<ClassDataControl.NodeEntry> TertiaryEntries;
        /// <summary>
        /// Keys collected alongside the entry lists; the CollectNodes calls that refill the entry
        /// lists append to it, so it is cleared together with them.
        /// </summary>
        public List<ulong> EntryKeys;
        public int Depth;
        /// <summary>
        /// The NodeHelper that owns CurrentNode, looked up again on every ShowNodeDetails call.
        /// </summary>
        public NodeHelper Helper;
        /// <summary>
        /// Starts empty, so the first UpdateSelection always renders (its Count &lt; 3 test
        /// passes). After that it holds the very list passed to UpdateSelection, not a copy.
        /// </summary>
        public List<TreeNode> SelectedNodes = new List<TreeNode>();
        /// <summary>
        /// Default location for the open and save dialogs, built from the startup folder and a
        /// StringTable value; a successful file choice replaces it, so the next dialog opens where
        /// the last one ended.
        /// </summary>
        public string FilePath = Application.StartupPath + StringTable.Zg();

        /// <summary>
        /// Returns an HRESULT; RefreshLayout treats any non-zero result as a failure.
        /// </summary>
        [DllImport("DwmApi", EntryPoint = "DwmSetWindowAttribute")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, int[] value, int size);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(IntPtr hwnd, uint command);

        [DllImport("Imm32.dll", EntryPoint = "ImmGetContext")]
        public static extern IntPtr ImmGetContext(IntPtr hwnd);

        public NodeOptionsDialog()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because treeSplit belongs to the NodeTree control
            // that InitializeComponent creates.
            NodeTree.treeSplit.SplitterDistance = 186;
        }

        #region イベントハンドラー

        /// <summary>
        /// ダイアログ表示のイベントハンドラー
        /// </summary>
        private void HandleLoad(object sender, EventArgs e)
        {
            // Theme, callbacks and fonts are set up when the form loads, before it is activated.
            RefreshLayout();
            Activate();
        }

        /// <summary>
        /// ダイアログ表示の初期設定
        /// </summary>
        public void RefreshLayout()
        {
            try
            {
                // Every exception in this setup is logged and swallowed by the outer catch, so a
                // failure at any step skips the steps after it but the form still opens.
                NodeTree.ApplyTheme();
                // File load and save requests from the tree control are routed to LoadOrSaveFile
                // in both window modes.
                NodeTree.SetNodeNotified(new ProgressHandler(LoadOrSaveFile));

                bool isDialog;
                // One chained assignment makes the apply and close buttons visible, and sets
                // isDialog, only when WindowType is Standalone; the designer default is Docked, so
                // by default the buttons are hidden.
                applyButton.Visible = isDialog = closeButton.Visible = WindowType == DisplayMode.Standalone;
                if (!isDialog)
                {
                    // In docked mode the apply button is hidden, so the help button takes over its
                    // position.
                    HelpButton.Location = new Point(applyButton.Location.X, applyButton.Location.Y);
                    // Only the docked form registers the apply, reset, merge and select callbacks;
                    // the standalone form instead hides the merge feature and applies its edits on
                    // close.
                    NodeTree.SetActionStarted(new LogHandler(ApplyNodeFlags));
                    NodeTree.SetChangeNotified(new StatusHandler(ResetNodeState));
                    NodeTree.SetMergeRequested(new RangeHandler(AddKeyRange));
                    NodeTree.SetSelectRequested(new SizeHandler(ReloadNodeKey));
                }
                else
                {
                    NodeTree.SetHideMerge(true);
                }

                // Runs in both modes, after the callbacks and before the path mappings are set.
                ApplyFont();
                NodeTree.SetPathMappings(fenbeTix.fenbeTix.FilterKeys, fenbeTix.fenbeTix.FilterKeyNames);

                // Paired with the AdjustLock(-1) call after the theming block; any new early exit
                // placed between the two would leave them unbalanced.
                Content?.AdjustLock(1);

                // IsCustomDrawn is set through SetCustomDrawn, which HandleActivation calls when
                // ExtensionRegistry.erl is set.
                if (IsCustomDrawn)
                {
                    // ウィンドウをダークテーマにする
                    if (DwmSetWindowAttribute(FindForm().Handle, 19, new int[] { 1 }, 4) != 0)
                    {
                        // Attribute 19 is tried first; attribute 20 is set only when that first
                        // call returns a failure code.
                        DwmSetWindowAttribute(FindForm().Handle, 20, new int[] { 1 }, 4);
                    }

                    // ダークテーマを適用する
                    DockForm.SetWindowTheme(Handle, "DarkMode_Explorer", null);
                    BackColor = NodeHelper.DarkChromeColor;
                    DockForm.SetWindowTheme(contentPanel.Handle, "DarkMode_Explorer", null);
                    contentPanel.BackColor = NodeHelper.DarkChromeColor;
                    DockForm.SetWindowTheme(HeaderPanel.Handle, "DarkMode_Explorer", null);
                    HeaderPanel.ForeColor = SystemColors.Control;
                    HeaderPanel.BackColor = NodeHelper.DarkChromeColor;
                    HeaderPanel.A = SystemColors.ControlDarkDark;
                    DockForm.SetWindowTheme(applyButton.Handle, "DarkMode_Explorer", null);
                    applyButton.FlatStyle = FlatStyle.Flat;
                    applyButton.ForeColor = SystemColors.ControlDarkDark;
                    DockForm.SetWindowTheme(closeButton.Handle, "DarkMode_Explorer", null);
                    closeButton.FlatStyle = FlatStyle.Flat;
                    closeButton.ForeColor = SystemColors.ControlDarkDark;
                    DockForm.SetWindowTheme(HelpButton.Handle, "DarkMode_Explorer", null);
                    HelpButton.FlatStyle = FlatStyle.Flat;
                    HelpButton.ForeColor = SystemColors.ControlDarkDark;
                    DockForm.SetWindowTheme(ToggleButton.Handle, "DarkMode_Explorer", null);
                    ToggleButton.FlatStyle = FlatStyle.Flat;
                    ToggleButton.ForeColor = SystemColors.ControlDarkDark;
                    DockForm.SetWindowTheme(regularCheckBox.Handle, "DarkMode_Explorer", null);
                    regularCheckBox.ForeColor = SystemColors.Control;
                    DockForm.SetWindowTheme(itemLockCheckBox.Handle, "DarkMode_Explorer", null);
                    itemLockCheckBox.ForeColor = SystemColors.Control;
                    DockForm.SetWindowTheme(strictConvertCheckBox.Handle, "DarkMode_Explorer", null);
                    strictConvertCheckBox.ForeColor = SystemColors.Control;
                    DockForm.SetWindowTheme(applyCheckBox.Handle, "DarkMode_Explorer", null);
                    applyCheckBox.ForeColor = SystemColors.Control;
                    DockForm.SetWindowTheme(andPermitCheckBox.Handle, "DarkMode_Explorer", null);
                    andPermitCheckBox.ForeColor = SystemColors.Control;
                    DockForm.SetWindowTheme(regularApplyCheckBox.Handle, "DarkMode_Explorer", null);
                    regularApplyCheckBox.ForeColor = SystemColors.Control;
                    // The search box receives the "DarkMode_CFD" theme and a deeper background,
                    // unlike the "DarkMode_Explorer" theme given to the other controls.
                    DockForm.SetWindowTheme(SearchBox.Handle, "DarkMode_CFD", null);
                    SearchBox.ForeColor = SystemColors.Control;
                    SearchBox.BackColor = NodeHelper.DeepChromeColor;

                    // コンテキストメニューはダークテーマのレンダリングマネージャを適用する
                    var menus = new List<ContextMenuStrip>();
                    // Only fileMenu is themed here; the loop is written over a list so more menus
                    // can be added.
                    menus.Add(fileMenu);
                    foreach (ContextMenuStrip menu in menus)
                    {
                        foreach (var entry in menu.Items)
                        {
                            // Entries that are not App.FileTree.MenuItem, such as separators or
                            // plain ToolStrip items, are skipped.
                            var menuItem = entry as App.FileTree.MenuItem;
                            if ((menuItem == null))
                            {
                                continue;
                            }

                            menuItem.ShowCheckMark = true;
                        }
                    }

                    // The designer sets Professional rendering; dark mode switches the menu to
                    // ManagerRenderMode.
                    fileMenu.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                }

                Content?.AdjustLock(-1);

                try
                {
                    // コントロールとコンテキストメニューのハンドルを作成してリソースを作る
                    NodeTree.treeMenu.Show(fenbeTix.fenbeTix.OffscreenPosition, fenbeTix.fenbeTix.OffscreenPosition);
                    // Each menu is shown at an off-screen position and closed at once; this inner
                    // catch keeps a failure here from being reported by the outer one.
                    NodeTree.treeMenu.Close();
                    NodeTree.listMenu.Show(fenbeTix.fenbeTix.OffscreenPosition, fenbeTix.fenbeTix.OffscreenPosition);
                    NodeTree.listMenu.Close();
                }
                catch (Exception ex)
                {
                    fenbeTix.fenbeTix.LogMessage(0, true, "例外E1:" + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    //  例外が発生してもツールが続行できるよう、例外を無視する。
                }
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, "例外E1:" + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                //  例外が発生してもツールが続行できるよう、例外を無視する。
            }
        }

        /// <summary>
        /// 画面フォント変更の設定
        /// </summary>
        public void ApplyFont()
        {
            // With no DialogFont configured, the designer fonts stay as they are.
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                // Only these four controls take the font directly; other child controls get it
                // only where they inherit it from the form.
                Font = NodeTree.Font = HeaderPanel.Font = strictConvertCheckBox.Font = fenbeTix.fenbeTix.DialogFont;
            }
        }

        /// <summary>
        /// ダークテーマ有効フラグを設定
        /// </summary>
        public void SetCustomDrawn(bool enabled)
        {
            // Stores the flag and passes it to the tree control in a single assignment expression;
            // the form's paint handlers read the stored value.
            NodeTree.SetDarkTheme(IsCustomDrawn = enabled);
        }

        /// <summary>
        /// 選択されたノードの情報を表示する
        /// </summary>
        public void UpdateSelection(bool enabled, bool force, bool reload, List<TreeNode> nodes)
        {
            try
            {
                // A null node list disables the tree and resets the title; in that case the later
                // nodes[0] access throws and the catch logs it as E3.
                if (!(NodeTree.Enabled = (nodes != null)))
                {
                    Text = "ドメイン設定";
                }

                if (reload)
                {
                    // On reload, drag state left over from the previous node set is dropped before
                    // the views are rebuilt.
                    NodeTree.dragSourceNode = NodeTree.dragTargetNode = null;
                }

                // The header panel and strict-convert box follow the enabled argument; when it is
                // false nothing is re-rendered and SelectedNodes keeps its old value.
                if (HeaderPanel.Enabled = strictConvertCheckBox.Enabled = enabled)
                {
                    // Re-renders when forced or reloading (the non-short-circuit | only joins the
                    // two flags), when the previous selection had fewer than three nodes, or when
                    // the first node changed. For example, a second call with the same first node
                    // of a 5-node selection and no flags set does nothing.
                    if (force | reload || (SelectedNodes.Count < 3) || (!ReferenceEquals(SelectedNodes[0], nodes[0])))
                    {
                        if ((nodes[0] == null))
                        {
                            // A null first slot is filled with the focused node, and the caller's
                            // list is changed in place.
                            nodes[0] = fenbeTix.fenbeTix.FocusedNode;
                        }

                        NodeHelper helper = NodeHelper.GetOwnerFileTree(nodes[0]);
                        if ((helper != null) && !((nodes[0] == null)))
                        {
                            // A null TreeView makes this test pass, because null != 0; an empty
                            // tree skips the update.
                            if (helper.TreeView?.Nodes.Count != 0)
                            {
                                // Remembered until RebuildKeyMap next rebuilds the key map.
                                NeedsRefresh |= reload;
                                // The tree is rebuilt when reloading, when the owning helper
                                // changed, or when the helper's primary list is a different
                                // instance from the one shown now.
                                bool reset = (reload || !ReferenceEquals(Helper, helper) || !ReferenceEquals(PrimaryEntries, helper.PrimaryEntries));

                                bool allowRadio = true;
                                // Bit 4 of the first node's Created value marks it as a project
                                // node; bit 2 clear, or a non-project node for which HasFlag(2)
                                // holds, makes the option group visible.
                                bool notProject = ((nodes[0].Tag as TreeItem).Created & 4L) == 0L;
                                bool showOptions = ((nodes[0].Tag as TreeItem).Created & 2L) == 0L || (notProject && NodeHelper.HasFlag(nodes[0], 2L, false));
                                bool optionsEnabled = NodeHelper.HasFlag(nodes[0], 4L, false);

                                // Example: three selected nodes whose first node lacks bit 4 give
                                // "選択 3件 (投影:変更不能) ドメイン設定"; a single node uses its own text,
                                // followed by the tags from BuildNodeTags when bit 4 is set.
                                string title = (nodes.Count > 1 ? "選択 " + nodes.Count + "件" : nodes[0].Text) + " (投影:" + ((notProject) ? "変更不能" : NodeHelper.BuildNodeTags(nodes[0])) + ") ドメイン設定";
                                // The nearest ancestor found by FindAncestorWithFlag(4) supplies
                                // three values: bit 33554432 is passed both as canApplyRegular and
                                // as defaultOptionA, and bit 65536 as defaultOptionB.
                                // singleSelection is true only for a one-node list.
                                ShowNodeDetails(title, nodes[0], reset, showOptions, optionsEnabled, ((NodeHelper.FindAncestorWithFlag(nodes[0], 4L, true).Tag as TreeItem).Created & 33554432L) != 0L, ((NodeHelper.FindAncestorWithFlag(nodes[0], 4L, true).Tag as TreeItem).Created & 33554432L) != 0L, ((NodeHelper.FindAncestorWithFlag(nodes[0], 4L, true).Tag as TreeItem).Created & 65536L) != 0L, nodes.Count == 1, true, false, allowRadio, helper.PrimaryEntries, helper.SecondaryItems, helper.Entries, (nodes[0].Tag as TreeItem).Context.ItemIds, helper.NodesByKey);

                                // Stored after rendering; ApplyNodeFlags and RebuildKeyMap later
                                // walk this list.
                                SelectedNodes = nodes;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, "例外E3:" + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
        }

        /// <summary>
        /// 表示に必要な情報を更新する
        /// </summary>
        public void ShowNodeDetails(string title, TreeNode node, bool reload, bool showOptions, bool optionsEnabled, bool canApplyRegular, bool defaultOptionA, bool defaultOptionB, bool singleSelection, bool showChecks, bool showAll, bool allowRadio, List<ClassDataControl.NodeEntry> primary, List<ClassDataControl.NodeEntry> secondary, List<ClassDataControl.NodeEntry> tertiary, List<ulong> keys, Dictionary<ulong, List<TreeNode>> keyNodes)
        {
            // Keeps HandleOptionChanged from writing back while the check boxes below are set from
            // code.
            IsUpdating = true;
            // The " (投影)" marker in the title is replaced with a StringTable value; titles without
            // that exact text keep their wording.
            Text = title.Replace(" (投影)", StringTable.FK());

            ShowOptions = showOptions;
            OptionAEnabled = optionsEnabled;
            // Looked up from the node, not taken from the caller; for a null node this passes null
            // to GetOwnerFileTree.
            Helper = NodeHelper.GetOwnerFileTree(node);
            bool readOnly;
            // CurrentNode is assigned inside the condition, so it is null on the else path.
            if ((CurrentNode = node) != null)
            {
                IsProjectNode = ((node.Tag as TreeItem).Created & 4L) != 0L;
                // When options are enabled the node's own bits are shown; otherwise the
                // ancestor-derived defaults from UpdateSelection are shown.
                OptionAChecked = optionsEnabled ? ((node.Tag as TreeItem).Created & 33554432L) != 0L : defaultOptionA;
                OptionBChecked = optionsEnabled ? ((node.Tag as TreeItem).Created & 65536L) != 0L : defaultOptionB;
                OptionBFlag = ((node.Tag as TreeItem).Created & 65536L) != 0L;
                OptionCChecked = ((node.Tag as TreeItem).Created & 4294967296L) != 0L;
                OptionDFlag = ((node.Tag as TreeItem).Created & 1099511627776L) != 0L;
                IsRadioBFlag = ((node.Tag as TreeItem).Created & 536870912L) != 0L;
                // && binds tighter than ||, so this reads Parent == null || ((HasFlag(2) || bit 1)
                // && Kind == 1). A root node is always editable; a child with bit 1 set but Kind 2
                // is not. The three fields always share one value.
                IsCheckable = IsEditable = IsSelectable = node.Parent == null || (NodeHelper.HasFlag(node, 2L, true) || ((node.Tag as TreeItem).Created & 1L) != 0L) && (node.Tag as TreeItem).Kind == 1;
                ApplyAllFlag = ((node.Tag as TreeItem).Created & 2147483648L) != 0L;
                bool parentLocked;
                // Only nodes with bit 2 set can inherit a lock. Their visible parent locks them
                // when it has bit 1 or bit 2 set (mask 3) or when there is no visible parent; for
                // example, a parent with Created 2 gives 2 & 3 = 2, so the node is locked.
                if (((node.Tag as TreeItem).Created & 2L) != 0L)
                {
                    var parentItem = NodeHelper.GetVisibleParent(node)?.Tag as TreeItem;
                    if ((parentItem == null))
                    {
                        parentLocked = true;
                    }
                    else
                    {
                        parentLocked = (parentItem.Created & 3L) != 0L;
                    }
                }
                else
                {
                    parentLocked = false;
                }

                // readOnly later disables the apply button and, for project nodes, the
                // strict-convert check box.
                readOnly = parentLocked;
                if (parentLocked)
                {
                    Text = Text + StringTable.awJ();
                }
            }
            else
            {
                readOnly = false;
                OptionBFlag = false;
                // OptionCChecked, OptionDFlag and ApplyAllFlag are not reset here and keep the
                // values from the previous node.
                IsProjectNode = OptionAChecked = IsRadioBFlag = IsCheckable = IsEditable = IsSelectable = false;
            }

            PrimaryEntries = primary;
            SecondaryEntries = secondary;
            TertiaryEntries = tertiary;
            EntryKeys = keys;
            // Keys and key-to-node map go to the tree control before the trees are rebuilt or
            // refreshed below.
            NodeTree.ApplyDisplayOptions(keys, keyNodes, singleSelection, showChecks, showAll, true, false);

            bool visible;
            // Sets the default visibility; the project branch below overrides several of these
            // controls again.
            HeaderPanel.Visible = visible = strictConvertCheckBox.Visible = ShowOptions;
            // The non-short-circuit | makes sure regularCheckBox.Visible is always assigned. The
            // toggle button is shown only when there is no current node and the option group is
            // hidden.
            ToggleButton.Visible = !(CurrentNode != null | (regularCheckBox.Visible = visible));
            // The "1" import and export items appear only when the helper's saved flags include a
            // bit of ArchiveScanMask.
            import1MenuItem.Visible = export1MenuItem.Visible = (Helper.SavedFlags & NodeHelper.ArchiveScanMask) != 0;

            if (IsProjectNode)
            {
                HeaderPanel.Text = "ドメインの情報";
                regularApplyCheckBox.Visible = applyCheckBox.Visible = placeARadioButton.Visible = placeBRadioButton.Visible = true;
                regularCheckBox.Visible = andPermitCheckBox.Visible = itemLockCheckBox.Visible = false;
                regularApplyCheckBox.Enabled = OptionAEnabled;
                regularApplyCheckBox.Checked = OptionAChecked;
                applyCheckBox.Enabled = OptionAEnabled;
                applyCheckBox.Checked = OptionBChecked;
                // One expression sets both radio buttons: placeB takes IsRadioBFlag and placeA its
                // opposite.
                placeARadioButton.Checked = !(placeBRadioButton.Checked = IsRadioBFlag);
                // For project nodes the strict-convert box is shown only when the options are not
                // enabled.
                strictConvertCheckBox.Visible = !(OptionAEnabled);
                strictConvertCheckBox.Enabled = !(readOnly);
                strictConvertCheckBox.Checked = ApplyAllFlag;
            }
            else if (ShowOptions)
            {
                // The regular box also needs canApplyRegular, the ancestor's bit 33554432 passed
                // in by UpdateSelection.
                regularCheckBox.Enabled = IsEditable & canApplyRegular;
                regularCheckBox.Checked = OptionCChecked;
                HeaderPanel.Text = "アドレスオブジェクトに設定できるオプション";
                regularApplyCheckBox.Visible = applyCheckBox.Visible = placeARadioButton.Visible = placeBRadioButton.Visible = strictConvertCheckBox.Visible = false;
                regularCheckBox.Visible = andPermitCheckBox.Visible = itemLockCheckBox.Visible = true;
                andPermitCheckBox.Enabled = IsCheckable;
                andPermitCheckBox.Checked = OptionBFlag;
                // The lock box needs both selectability and defaultOptionA, which UpdateSelection
                // derives from the same ancestor bit as canApplyRegular.
                itemLockCheckBox.Enabled = IsSelectable & defaultOptionA;
                itemLockCheckBox.Checked = OptionDFlag;
            }

            // A reload rebuilds all three trees; otherwise only the checked states are refreshed
            // from EntryKeys.
            if (reload)
            {
                NodeTree.BeginBulkUpdate();

                // The primary list goes into view 2 when the helper's flags include
                // ArchiveScanMask, and into view 1 otherwise; ResetNodeState and HandleFormClosing
                // make the same choice when collecting, so the three places must agree.
                NodeTree.BuildTree(((Helper.SavedFlags & NodeHelper.ArchiveScanMask) != 0 ? 2 : 1), PrimaryEntries, EntryKeys, keyNodes, "");
                NodeTree.BuildTree(3, SecondaryEntries, EntryKeys, keyNodes, "");
                NodeTree.BuildTree(4, TertiaryEntries, EntryKeys, keyNodes, "");

                NodeTree.EndBulkUpdate();

                NodeTree.RefreshCheckedViews(true, true, true);

                // Assumes BuildTree left at least one node in primaryTree.
                NodeTree.UpdateToolbar(NodeTree.primaryTree.Nodes[0]);
            }
            else
            {
                NodeTree.RefreshAllViews(EntryKeys);
            }

            // The tree's working counter is seeded from the registry here; HandleFormClosing
            // writes it back only when changes are applied, so cancelling discards numbers used in
            // the meantime.
            NodeTree.newNodeCounter = fenbeTix.fenbeTix.ExtensionRegistry.epo;

            applyButton.Enabled = !(readOnly);

            // In standalone mode (apply button visible) this stays true, so check box changes wait
            // for the apply button; in docked mode it becomes false and each change is applied at
            // once.
            IsUpdating = applyButton.Visible;

            NodeTree.RefreshTrees();
        }

        /// <summary>
        /// 設定更新処理イベント
        /// </summary>
        public void ApplyNodeFlags(bool before, string text, bool notify)
        {
            // The "before" phase must run before WriteNodeFlags changes CurrentNode, so that each
            // node's state is saved and its keys are taken out of mergeGroups ahead of the change.
            if (before)
            {
                Helper.SaveNodeState(true, true, text, 0L, CurrentNode);
                // DetachNodeKeys leaves the node's keys on the node and returns that list, so the
                // tree's checkedIds and CurrentNode share one list.
                NodeTree.checkedIds = DetachNodeKeys(CurrentNode);
                foreach (TreeNode node in SelectedNodes)
                {
                    if (ReferenceEquals(node, CurrentNode))
                    {
                        continue;
                    }
                    Helper.SaveNodeState(true, false, text, 0L, node);
                    DetachNodeKeys(node);
                }
            }
            else
            {
                // The "after" phase runs once CurrentNode holds the new bits; the bits and keys
                // are copied from it to every other selected node.
                NodeTree.CollectCheckedIds(EntryKeys);

                bool notProject = (((CurrentNode.Tag as TreeItem).Created & 4L) == 0);
                bool showOptions = (((CurrentNode.Tag as TreeItem).Created & 2L) == 0) || (notProject && NodeHelper.HasFlag(CurrentNode, 2L, false));
                bool optionsEnabled = NodeHelper.HasFlag(CurrentNode, 4L, false);
                bool isProject = (!notProject);
                foreach (TreeNode node in SelectedNodes)
                {
                    if (ReferenceEquals(node, CurrentNode))
                    {
                        continue;
                    }
                    (node.Tag as TreeItem).Context.ItemIds = new List<ulong>((CurrentNode.Tag as TreeItem).Context.ItemIds);
                    // The bits copied here match the ones WriteNodeFlags writes: for project nodes
                    // 33554432 and 65536 only when options are enabled, plus 536870912 and
                    // 2147483648; for option nodes 4294967296, 65536 and 1099511627776.
                    if (isProject)
                    {
                        // Each line clears one bit with its complement mask and ORs in
                        // CurrentNode's bit. For example, a node with Created 65540 (65536 + 4)
                        // and a current node without bit 65536 ends with 65540 & -65537 = 4.
                        if (optionsEnabled)
                        {
                            (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -33554433L | (CurrentNode.Tag as TreeItem).Created & 33554432L;
                            (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -65537L | (CurrentNode.Tag as TreeItem).Created & 65536L;
                        }
                        (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -536870913L | (CurrentNode.Tag as TreeItem).Created & 536870912L;
                        (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -2147483649L | (CurrentNode.Tag as TreeItem).Created & 2147483648L;
                    }
                    else if (showOptions)
                    {
                        (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -4294967297L | (CurrentNode.Tag as TreeItem).Created & 4294967296L;
                        (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -65537L | (CurrentNode.Tag as TreeItem).Created & 65536L;
                        (node.Tag as TreeItem).Created = (node.Tag as TreeItem).Created & -1099511627777L | (CurrentNode.Tag as TreeItem).Created & 1099511627776L;
                    }

                    (node.Tag as TreeItem).Created |= 4611686018427387904L;
                    (node.Tag as TreeItem).Context.Offset |= 524288L;
                    Helper.ApplyNodeColor(node, false, false);
                    Helper.RefreshNodeState(node, true, false, true, 0);
                    Helper.SaveNodeState(false, false, text, 0L, node);
                }

                // The keys are registered again over the whole tree starting at its first root, so
                // every node holding one of CurrentNode's keys is put back into mergeGroups.
                AttachNodeKeys(Helper.TreeView.Nodes[0], (CurrentNode.Tag as TreeItem).Context.ItemIds);
                // CurrentNode is saved last, with 524288 as the value that the other nodes' saves
                // pass as 0.
                Helper.SaveNodeState(false, true, text, 524288L, CurrentNode);

                Helper.TreeView.Refresh();

                // The change is mirrored in the global catalog's colouring and state for
                // CurrentNode.
                fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(CurrentNode, false, false);
                fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(CurrentNode, true, false, true, 0);

                fenbeTix.fenbeTix.UiStyle.ReloadView(null, null, null, true, true, true, false, notify, false, false, false);
                fenbeTix.fenbeTix.CloseAllWindows();

                // The listing is reopened only when the node held in ActiveNode is a project node (bit
                // 4).
                if (fenbeTix.fenbeTix.ActiveNode != null && ((fenbeTix.fenbeTix.ActiveNode.Tag as TreeItem).Created & 4L) != 0)
                {
                    // The listing opens at CurrentNode when it is a visible root, otherwise at its
                    // visible parent, and falls back to CurrentNode when there is none.
                    var target = NodeHelper.IsVisibleRoot(CurrentNode) ? CurrentNode : NodeHelper.GetVisibleParent(CurrentNode) ?? CurrentNode;
                    var view = fenbeTix.fenbeTix.CreateListing(null, target, null, null, target, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out bool created);
                    fenbeTix.fenbeTix.RegisterDocument(view, null);
                    // For a non-root node the list item for CurrentNode is selected; for a root
                    // the first item is used, or null when the list is empty.
                    fenbeTix.fenbeTix.OpenItem(view, null, CurrentNode, (!NodeHelper.IsVisibleRoot(CurrentNode) ? ExplorerView.FindListViewItem(view?.ItemList, CurrentNode, true) : view?.ItemList?.Items.Count != 0 ? view?.ItemList?.Items[0] : null));
                }

                fenbeTix.fenbeTix.UiStyle.A(true, false);
            }
        }

        /// <summary>
        /// 設定値を一覧から読み直して反映する
        /// </summary>
        public void ResetNodeState(bool before, string text, bool notify)
        {
            // Called before and after a reset from the tree control; the "before" call only saves
            // catalog state, so the restore below has a snapshot to work from.
            if (before)
            {
                fenbeTix.fenbeTix.ItemCatalog.SaveTreeState(true, true, text);
                fenbeTix.fenbeTix.ItemCatalog.SaveNodeState(true, false, text, 0L, CurrentNode);
                return;
            }

            // The four lists are cleared and refilled in place from the tree control's three
            // views, in the same view order as ShowNodeDetails.
            EntryKeys.Clear();
            PrimaryEntries.Clear();
            SecondaryEntries.Clear();
            TertiaryEntries.Clear();
            NodeTree.CollectNodes(((fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ArchiveScanMask) != 0 ? 2 : 1), 0, PrimaryEntries, EntryKeys);
            NodeTree.CollectNodes(3, 0, SecondaryEntries, EntryKeys);
            NodeTree.CollectNodes(4, 0, TertiaryEntries, EntryKeys);

            fenbeTix.fenbeTix.ItemCatalog.SaveNodeState(false, false, text, 524288L, CurrentNode);
            fenbeTix.fenbeTix.ItemCatalog.SaveTreeState(false, true, text);
            fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(CurrentNode, false, false);
            fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(CurrentNode, true, false, true, 0);

            // Unlike ApplyNodeFlags, the catalog itself is passed to ReloadView.
            fenbeTix.fenbeTix.UiStyle.ReloadView(fenbeTix.fenbeTix.ItemCatalog, null, null, true, true, false, false, notify, false, false, false);
            fenbeTix.fenbeTix.CloseAllWindows();
            fenbeTix.fenbeTix.UiStyle.A(true, false);
        }

        /// <summary>
        /// キーの範囲を登録する
        /// </summary>
        public void AddKeyRange(ulong first, ulong second, bool notify)
        {
            // The two keys become a single NodeLink rename passed to the catalog; notify is not
            // used.
            fenbeTix.fenbeTix.ItemCatalog.ApplyRenames(new List<NodeLink>() { new NodeLink(first, second) });
        }

        /// <summary>
        /// キーの情報の更新通知
        /// </summary>
        public void ReloadNodeKey(ulong key)
        {
            // Asks the search window to add a result node for this key; the other arguments are
            // fixed.
            fenbeTix.fenbeTix.SearchWindow.AddResultNode(null, 281474976710656L, key, 0L, true, false);
        }

        /// <summary>
        /// ファイル読み書きイベント
        /// </summary>
        public void LoadOrSaveFile(bool load, int kind, string name)
        {
            // Requests from the tree control always use append mode together with the control's
            // kind and name; the menu handlers instead call ImportEntries and ExportEntries with
            // append false and an empty name.
            if (load)
            {
                ImportEntries(true, kind, name);
                return;
            }
            ExportEntries(true, kind, name);
        }

        /// <summary>
        /// ファイル読込みイベント
        /// </summary>
        private void ImportEntries(bool append, int kind, string name)
        {
            // append selects the single-list wording; the menu path uses the wording for all
            // lists.
            string label = append ? "アドレス情報" : "各種アドレス情報";

            MessageDialog confirm = new MessageDialog(StringTable.awk() + (append ? Path.GetFileName(name) + StringTable.awl() : ClassDataControl.KindLabels[kind] + StringTable.awL()), StringTable.awM() + (append ? StringTable.gQ() : StringTable.aFj()), StringTable.awm() + label, Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            DialogResult answer = confirm.ShowDialog();
            confirm.Dispose();
            // The file dialog opens only after the user confirms with Yes.
            if (answer == DialogResult.Yes)
            {
                openFileDialog.Title = StringTable.awm() + label;
                openFileDialog.InitialDirectory = Path.GetDirectoryName(FilePath);
                openFileDialog.Multiselect = false;
                openFileDialog.FilterIndex = 1;
                openFileDialog.Filter = "addressType files (*.addressType)|*.addressType";
                openFileDialog.FileName = Path.GetFileName(FilePath);
                openFileDialog.RestoreDirectory = false;

                // Cancelling, or picking a path that no longer exists, leaves FilePath and all
                // data unchanged.
                if (openFileDialog.ShowDialog() == DialogResult.OK && File.Exists(openFileDialog.FileName))
                {
                    FilePath = openFileDialog.FileName;

                    // Both using blocks close the file on every exit, including the early return
                    // below.
                    using (var stream = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = new BinaryReader(stream, Encoding.UTF8))
                        {
                            try
                            {
                                // The catalog's key index and node counter are rebuilt before
                                // reading, so the tree built below resolves keys against the
                                // current nodes.
                                fenbeTix.fenbeTix.ItemCatalog.NodesByKey = fenbeTix.fenbeTix.ItemCatalog.IndexNodesById(Helper.TreeView.Nodes[0], false, true, -1L, out int keyCount, out int nodeCount);
                                fenbeTix.fenbeTix.ItemCatalog.NodeCounter = keyCount + nodeCount;

                                // ファイルのタイプを調べる
                                string header = reader.ReadString();
                                // Accepts either the CatalogHeader header or the readable-format marker.
                                // Export writes CatalogHeader first, so files from ExportEntries pass this
                                // check.
                                if (header != fenbeTix.fenbeTix.CatalogHeader && header != "易読形式のアドレスの情報ファイル")
                                {
                                    MessageDialog error = new MessageDialog(StringTable.awn() + label + StringTable.aFl(), "", StringTable.awm() + label + StringTable.FQ(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                                    error.ShowDialog();
                                    error.Dispose();
                                }
                                else
                                {
                                    // The second string is the format marker that ExportEntries
                                    // writes; it is read and not checked.
                                    reader.ReadString();
                                    // The entry count must not exceed 10000. ExportEntries always
                                    // writes exactly 10000, so its files pass this check.
                                    int count = reader.ReadInt32();

                                    if (count > 10000)
                                    {
                                        MessageDialog error = new MessageDialog(StringTable.awO() + label + StringTable.aFl(), "", StringTable.awo(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                                        error.ShowDialog();
                                        error.Dispose();
                                    }
                                    else
                                    {
                                        int matchIndex = 0;
                                        // When appending, the target is the secondary list for
                                        // kind 3 and the primary list for any other kind;
                                        // otherwise a fresh empty list is used.
                                        var entries = append ? kind == 3 ? SecondaryEntries : PrimaryEntries : new List<ClassDataControl.NodeEntry>();
                                        if (entries.Count != 0)
                                        {
                                            for (int index = 0; index < entries.Count; index += 1)
                                            {
                                                // Case-insensitive path match. matchIndex is 1-based
                                                // so that 0 can mean "not found": for paths ["a",
                                                // "B"] and name "b", matchIndex is 2.
                                                if (entries[index].Path.Equals(name, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    matchIndex = index + 1;
                                                    break;
                                                }
                                            }
                                            if (matchIndex == 0)
                                            {
                                                // Returns quietly, with no message, when no existing
                                                // entry has that path; a non-empty list is only
                                                // appended to at a matching entry.
                                                return;
                                            }
                                        }

                                        // Reads count entries into the chosen list; BuildTree then
                                        // redraws that view under a bulk update.
                                        NodeHelper.LoadEntries(reader, count, true, kind, false, true, matchIndex, entries, null, name);
                                        NodeTree.BeginBulkUpdate();
                                        NodeTree.BuildTree(kind, entries, EntryKeys, fenbeTix.fenbeTix.ItemCatalog.NodesByKey, name);
                                        // allEntries indexes all three lists by key, while
                                        // targetEntries holds only the primary and secondary lists
                                        // (the one being read and the other one).
                                        var allEntries = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                                        fenbeTix.fenbeTix.AddEntriesById(allEntries, PrimaryEntries, false);
                                        fenbeTix.fenbeTix.AddEntriesById(allEntries, SecondaryEntries, false);
                                        fenbeTix.fenbeTix.AddEntriesById(allEntries, TertiaryEntries, false);
                                        var targetEntries = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                                        fenbeTix.fenbeTix.AddEntriesById(targetEntries, kind == 3 ? PrimaryEntries : SecondaryEntries, false);
                                        fenbeTix.fenbeTix.AddEntriesById(targetEntries, entries, false);
                                        var sharedEntries = new List<ClassDataControl.NodeEntry>(fenbeTix.fenbeTix.LinkEntries);
                                        // Every indexed key not found in targetEntries gets a
                                        // "SharedSubnet" entry, added to a copy of LinkEntries and
                                        // shown in view 4.
                                        foreach (ulong key in fenbeTix.fenbeTix.ItemCatalog.NodesByKey.Keys)
                                        {
                                            if (!targetEntries.ContainsKey(key))
                                            {
                                                fenbeTix.fenbeTix.ItemCatalog.InsertEntry(sharedEntries, "SharedSubnet", allEntries, key);
                                            }
                                        }
                                        NodeTree.BuildTree(4, sharedEntries, null, null, "");
                                        // The merge groups are rebuilt from the catalog tree after
                                        // the import, so later key detach and attach calls see the
                                        // new nodes.
                                        NodeTree.mergeGroups = fenbeTix.fenbeTix.ItemCatalog.IndexNodesById(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], false, true, -1L, out int mergeKeyCount, out int mergeNodeCount);
                                        NodeTree.EndBulkUpdate();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Read errors are logged with a stack trace and shown in an error
                                // dialog; the partially loaded state is left as it is.
                                fenbeTix.fenbeTix.LogMessage(0, true, "アドレス情報を読み込めませんでした。" + ex.Message);
                                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);

                                MessageDialog error = new MessageDialog(StringTable.awm() + label + StringTable.aFO() + label + StringTable.aFl(), "", StringTable.awm() + label + StringTable.FQ(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                                error.ShowDialog();
                                error.Dispose();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファイル書出しイベント
        /// </summary>
        private void ExportEntries(bool append, int kind, string name)
        {
            string label = append ? "アドレス情報" : "各種アドレス情報";
            saveFileDialog.DefaultExt = "addressx";
            saveFileDialog.Title = StringTable.awm() + label;
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(FilePath);
            saveFileDialog.FileName = Path.GetFileName(FilePath);
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.Filter = "addressType files (*.addressType)|*.addressType";
            saveFileDialog.RestoreDirectory = false;
            // The built-in overwrite prompt is turned off because the code below asks its own
            // question.
            saveFileDialog.OverwritePrompt = false;

            // ファイルの保存処理開始
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FilePath = saveFileDialog.FileName;
                if (File.Exists(saveFileDialog.FileName))
                {
                    //  すでにファイルが存在する場合は上書き確認を行い、いいえを選んだらキャンセル
                    MessageDialog confirm = new MessageDialog("選択したアドレスの情報ファイルを上書きしますか？", "たくさんのオブジェクトがあるとファイルも大きくなるため時間がかかることがあります。", "しばらくお待ち下さい。", Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
                    DialogResult answer = confirm.ShowDialog();
                    confirm.Dispose();
                    // Any answer other than Yes cancels the save; FilePath has already been
                    // updated to the chosen file.
                    if (answer != DialogResult.Yes)
                    {
                        return;
                    }
                }

                var entries = new List<ClassDataControl.NodeEntry>();
                // Collects the entries of the requested view; EntryKeys receives keys for them as
                // well.
                NodeTree.CollectNodes(kind, 0, entries, EntryKeys);
                try
                {
                    // FileMode.Create truncates an existing file, so a failed write can leave it
                    // incomplete.
                    using (var stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write))
                    {
                        using (var writer = new BinaryWriter(stream, Encoding.UTF8))
                        {
                            // The layout matches ImportEntries: the header string, a format marker
                            // string chosen by Bootstrap.ReservedFlag, an Int32 of 10000, then the
                            // entries.
                            writer.Write(fenbeTix.fenbeTix.CatalogHeader);
                            writer.Write(Bootstrap.ReservedFlag ? "易読形式のアドレスの情報ファイル" : "通常形式のアドレスの情報ファイル");
                            writer.Write(10000);
                            NodeHelper.WriteEntries(writer, entries, name);
                        }
                    }
                }
                catch (Exception ex)
                {
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.awR() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    MessageDialog error = new MessageDialog(StringTable.awm() + label + StringTable.awr() + label + StringTable.aFl(), "", StringTable.awm() + label + StringTable.FQ(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    error.ShowDialog();
                    error.Dispose();
                }
            }
        }

        /// <summary>
        /// キーの対応表を作り直して表示を更新する
        /// </summary>
        public void RebuildKeyMap(bool force)
        {
            // Works on the owner of the first selected node.
            if ((SelectedNodes?.Count != 0))
            {
                var helper = NodeHelper.GetOwnerFileTree(SelectedNodes[0]);
                if ((helper != null))
                {
                    int keyCount = 0;
                    int nodeCount = 0;
                    // The map is rebuilt when forced, when a fresh count of the tree no longer
                    // equals the stored NodeCounter, or when a reload was noted. ||
                    // short-circuits, so a forced call skips the recount.
                    if (force || helper.NodeCounter != helper.CountAndTagNodes(helper.TreeView.Nodes[0], true, -1L, ref keyCount, ref nodeCount, null) || NeedsRefresh)
                    {
                        // The new counter is the sum of the key and node counts returned by
                        // IndexNodesById, the same sum that the recount above is compared against.
                        helper.NodesByKey = helper.IndexNodesById(helper.TreeView.Nodes[0], false, true, -1L, out int first, out int second);
                        helper.NodeCounter = first + second;
                        // mergeGroups and helper.NodesByKey become the same dictionary, so
                        // DetachNodeKeys and AttachNodeKeys change the helper's index too.
                        NodeTree.mergeGroups = helper.NodesByKey;
                        NodeTree.RefreshTrees();
                        NeedsRefresh = false;
                    }
                }
            }
        }

        /// <summary>
        /// 画面の選択状態をノードのフラグに書き込む
        /// </summary>
        public void WriteNodeFlags()
        {
            // Project nodes take the domain check boxes, radio buttons and strict box; other nodes
            // take the three address options, and only when ShowOptions is set. With neither,
            // nothing is written.
            if (IsProjectNode)
            {
                // The two domain bits are written only when options are enabled, matching the
                // disabled check boxes that ShowNodeDetails sets up.
                if (OptionAEnabled)
                {
                    (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -33554433L | (regularApplyCheckBox.Checked ? 33554432L : 0L);
                    (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -65537L | (applyCheckBox.Checked ? 65536L : 0L);
                }

                (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -536870913L | (placeBRadioButton.Checked ? 536870912L : 0L);
                (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -2147483649L | (strictConvertCheckBox.Checked ? 2147483648L : 0L);
                return;
            }

            // Each line clears one bit with its complement mask and then sets it from the box.
            // Example: Created 65540 with andPermit unchecked gives 65540 & -65537 = 4; checked,
            // it gives 4 | 65536 = 65540.
            if (ShowOptions)
            {
                (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -4294967297L | (regularCheckBox.Checked ? 4294967296L : 0L);
                (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -65537L | (andPermitCheckBox.Checked ? 65536L : 0L);
                (CurrentNode.Tag as TreeItem).Created = (CurrentNode.Tag as TreeItem).Created & -1099511627777L | (itemLockCheckBox.Checked ? 1099511627776L : 0L);
            }
        }
        #endregion


        #region メソッド

        /// <summary>
        /// ノードのキーを対応表から外す。外したキーの一覧を返す
        /// </summary>
        public List<ulong> DetachNodeKeys(TreeNode node)
        {
            // The keys are copied first and the node's own list is emptied, so the RemoveAll test
            // below drops this node from every group it was in.
            var keys = new List<ulong>((node.Tag as TreeItem).Context.ItemIds);
            (node.Tag as TreeItem).Context.ItemIds.Clear();

            foreach (ulong key in keys)
            {
                List<TreeNode> linkedNodes;
                if (NodeTree.mergeGroups.TryGetValue(key, out linkedNodes))
                {
                    // This drops every node whose key list lacks the key, not just this one.
                    // Example: group 7 = [n1, n2] and detaching n1 leaves [n2]; with [n1] alone,
                    // key 7 is removed.
                    linkedNodes.RemoveAll(linked => !(linked.Tag as TreeItem).Context.ItemIds.Contains(key));

                    if (linkedNodes.Count == 0)
                    {
                        NodeTree.mergeGroups.Remove(key);
                    }
                }
            }
            // The node gets the copied keys back (a new list, not the original instance), so it
            // still owns its keys but is no longer in mergeGroups.
            return (node.Tag as TreeItem).Context.ItemIds = keys;
        }

        /// <summary>
        /// ノードのキーを対応表に登録する
        /// </summary>
        public void AttachNodeKeys(TreeNode root, List<ulong> keys)
        {
            // A null root returns before the wait cursor is shown.
            var current = root;
            if ((current == null))
            {
                return;
            }

            var previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            TreeNode next;
            do
            {
                // Only keys that are both on the visited node and in the given list are
                // registered. A node already in a group is not added twice, and a missing group is
                // created with this node.
                foreach (ulong key in (current.Tag as TreeItem).Context.ItemIds.FindAll(keys.Contains))
                {
                    List<TreeNode> linkedNodes;
                    if (NodeTree.mergeGroups.TryGetValue(key, out linkedNodes))
                    {
                        if (!linkedNodes.Contains(current))
                        {
                            linkedNodes.Add(current);
                        }
                    }
                    else
                    {
                        NodeTree.mergeGroups.Add(key, new List<TreeNode>() { current });
                    }
                }

                // The walk continues in the order FindAdjacentNode returns and stops at its first
                // null.
                next = NodeHelper.FindAdjacentNode(root, true, true, true, false, true, current);
                current = next;
            }
            while (next != null);
            // The previous cursor is restored only on a normal exit from the loop.
            Cursor.Current = previousCursor;
        }
        #endregion

        #region "ボタン・終了イベント"

        /// <summary>
        /// 確定ボタン押下のイベントハンドラー
        /// </summary>
        private void HandleApplyClick(object sender, EventArgs e)
        {
            // Sets the flag before Close so that HandleFormClosing writes the edits.
            ApplyChanges = true;
            Close();
        }

        /// <summary>
        /// 終了ボタン押下のイベントハンドラー
        /// </summary>
        private void HandleCloseClick(object sender, EventArgs e)
        {
            // Cleared before Close so that HandleFormClosing returns Cancel even after an earlier
            // apply.
            ApplyChanges = false;
            Close();
        }

        /// <summary>
        /// ダイアログを閉じる時のイベントハンドラー
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            // HandlersEnabled is cleared while closing and set again at the end. The same pairing brackets the
            // menu, file and help handlers.
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // On apply, the lists are refilled from the tree control, the check box states are
            // written to CurrentNode, and the node counter is saved; on cancel, none of this
            // happens.
            if (ApplyChanges)
            {
                EntryKeys.Clear();
                PrimaryEntries.Clear();
                SecondaryEntries.Clear();
                TertiaryEntries.Clear();
                NodeTree.CollectNodes(((fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ArchiveScanMask) != 0 ? 2 : 1), 0, PrimaryEntries, EntryKeys);
                NodeTree.CollectNodes(3, 0, SecondaryEntries, EntryKeys);
                NodeTree.CollectNodes(4, 0, TertiaryEntries, EntryKeys);
                WriteNodeFlags();

                fenbeTix.fenbeTix.ExtensionRegistry.epo = NodeTree.newNodeCounter;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }
        #endregion

        #region "メニューイベント"

        /// <summary>
        /// メニュー表示ボタン
        /// </summary>
        private void HandleToggleClick(object sender, EventArgs e)
        {
            // Shows the file menu just below the toggle button.
            fenbeTix.fenbeTix.HandlersEnabled = false;
            fileMenu.Show(ToggleButton, new Point(0, ToggleButton.Height));
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// ファイル読込イベントハンドラー
        /// </summary>
        private void HandleImportClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // Menu imports replace rather than append: kind 3 for the "3" item, kind 1 for
            // anything else, with no name.
            ImportEntries(false, (sender == import3MenuItem ? 3 : 1), "");

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// ファイル書出イベントハンドラー
        /// </summary>
        private void HandleExportClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // The sender is cast to the menu item type and then compared by reference.
            ExportEntries(false, (App.FileTree.MenuItem)sender == export3MenuItem ? 3 : 1, "");

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// ヘルプボタン押下のイベントハンドラー
        /// </summary>
        private void HandleHelpClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // Opens the configured help topic.
            fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.NodeOptionsHelpTopic);
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// ウィンドウがアクティブになった時の処理
        /// </summary>
        public void HandleActivation(bool active)
        {
            if (active)
            {
                // Only a form that is not nested in a pane and not already open is marked open
                // here; dark mode is turned on at that point when the registry flag is set.
                if (!IsNestedInPane && !IsOpen)
                {
                    IsOpen = true;

                    if (fenbeTix.fenbeTix.ExtensionRegistry.erl)
                    {
                        SetCustomDrawn(true);
                    }
                }

                ActivateContent();
            }
        }

        /// <summary>
        /// フォーカスを移す
        /// </summary>
        public bool TryFocusEditor(bool focus)
        {
            // Returns false unless the form is open and focus is asked for; every other path
            // returns true.
            if (IsOpen & focus)
            {
                if (IsNestedInPane)
                {
                    // Inside the main application window no focus change is made, but true is
                    // still returned.
                    if (Content.TopLevelControl is fenbeTix.fenbeTix)
                    {
                        return true;
                    }
                    else if (Content.FindForm() != null)
                    {
                        // Shows the window that hosts the content through the Win32 call instead
                        // of activating the form.
                        ShowWindow(Content.FindForm().Handle, 8);
                    }
                    else
                    {
                        Content.Focus();
                    }
                }
                else if (Content.FindForm() != null)
                {
                    ShowWindow(Content.FindForm().Handle, 8);
                }
                else
                {
                    ActivateContent();
                }

                return true;
            }
            return false;
        }
        #endregion

        #region "チェック状態変更イベント"

        /// <summary>
        /// チェック状態変更ハンドラー
        /// </summary>
        private void HandleOptionChanged(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // Ignored while ShowNodeDetails fills the controls, and also in standalone mode, where
            // IsUpdating stays true.
            if (!IsUpdating)
            {
                RadioButton radio = sender as RadioButton;
                // A radio switch raises CheckedChanged on both buttons; only the event of the
                // newly checked button goes on, so the change is applied once.
                if (radio != null && !radio.Checked)
                {
                    return;
                }
                // The bracket order matters: detach and save, write CurrentNode's bits, then copy
                // them to the other selected nodes and register the keys again.
                ApplyNodeFlags(true, "", false);
                WriteNodeFlags();
                ApplyNodeFlags(false, "", false);
            }

            fenbeTix.fenbeTix.HandlersEnabled = true;
        }
        #endregion

        #region "組込コンポーネントグラフィック処理"

        /// <summary>
        /// ボタンの描画を書き換える
        /// </summary>
        private void PaintButton(object sender, PaintEventArgs e)
        {
            // In normal mode the system draws the button.
            if (!IsCustomDrawn)
            {
                return;
            }
            // The area under the mouse is filled dark and anything else gets the form colour; the
            // fill is inset by one pixel on each side so the flat border stays visible.
            using (var brush = new SolidBrush(e.ClipRectangle.Contains(((Button)sender).PointToClient(MousePosition)) ? SystemColors.ControlDarkDark : BackColor))
                e.Graphics.FillRectangle(brush, new Rectangle(e.ClipRectangle.Left + 1, e.ClipRectangle.Top + 1, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2));
            // Disabled buttons get gray text, enabled ones the light control colour.
            TextRenderer.DrawText(e.Graphics, ((Button)sender).Text, ((Button)sender).Font, new Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top + 1, e.ClipRectangle.Right, e.ClipRectangle.Bottom), ((Button)sender).Enabled ? SystemColors.Control : Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// チェックボックスの描画を書き換える
        /// </summary>
        private void PaintCheckBox(object sender, PaintEventArgs e)
        {
            // Only disabled check boxes are redrawn in dark mode: their text is painted gray over
            // the default drawing, 16 pixels right of the box, and enabled ones keep the system
            // drawing.
            if (!IsCustomDrawn || ((CheckBox)sender).Enabled)
            {
                return;
            }
            TextRenderer.DrawText(e.Graphics, ((CheckBox)sender).Text, ((CheckBox)sender).Font, new Point(e.ClipRectangle.Left + 16, e.ClipRectangle.Top + 1), Color.Gray);
        }

        /// <summary>
        /// グループボックスの描画を書き換える
        /// </summary>
        private void PaintGroupBox(object sender, PaintEventArgs e)
        {
            if (!IsCustomDrawn)
            {
                return;
            }
            // Paint passes with any page unit other than Display are skipped.
            if ((e.Graphics.PageUnit != GraphicsUnit.Display))
            {
                return;
            }

            // Four 16-pixel bands along the edges are painted in the dark colour to cover the
            // default frame.
            e.Graphics.FillRectangle(new SolidBrush(NodeHelper.DarkChromeColor), e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width, 16);
            e.Graphics.FillRectangle(new SolidBrush(NodeHelper.DarkChromeColor), e.ClipRectangle.Left, e.ClipRectangle.Top, 16, e.ClipRectangle.Height);
            e.Graphics.FillRectangle(new SolidBrush(NodeHelper.DarkChromeColor), e.ClipRectangle.Left, e.ClipRectangle.Bottom - 16, e.ClipRectangle.Width, 16);
            e.Graphics.FillRectangle(new SolidBrush(NodeHelper.DarkChromeColor), e.ClipRectangle.Right - 16, e.ClipRectangle.Top, 16, e.ClipRectangle.Height);
            // A scratch bitmap is used only to measure the caption width, which sets where the top
            // border resumes after the text.
            Graphics measure = Graphics.FromImage(new Bitmap(e.ClipRectangle.Width, 20));
            var format = new StringFormat();
            var textSize = measure.MeasureString(((ActionButtonHost)sender).Text, ((ActionButtonHost)sender).Font, e.ClipRectangle.Width, format);

            // The frame is drawn at half the band height (8), with a gap on the top edge 16 pixels
            // wide plus the caption width.
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(e.ClipRectangle.Left, e.ClipRectangle.Top + 8), new Point(16, e.ClipRectangle.Top + 8));
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(e.ClipRectangle.Left + (int)textSize.Width + 16, e.ClipRectangle.Top + 8), new Point(e.ClipRectangle.Right - 1, e.ClipRectangle.Top + 8));
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(e.ClipRectangle.Left, e.ClipRectangle.Top + 8), new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom - 1));
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(e.ClipRectangle.Left, e.ClipRectangle.Bottom - 1), new Point(e.ClipRectangle.Right - 1, e.ClipRectangle.Bottom - 1));
            e.Graphics.DrawLine(new Pen(SystemColors.ControlDarkDark), new Point(e.ClipRectangle.Right - 1, e.ClipRectangle.Bottom - 1), new Point(e.ClipRectangle.Right - 1, e.ClipRectangle.Top + 8));
            // The caption is drawn at the panel's top, 16 pixels in from the left edge.
            e.Graphics.DrawString(((ActionButtonHost)sender).Text, ((ActionButtonHost)sender).Font, new SolidBrush(SystemColors.Control), e.ClipRectangle.Left + 16, 0);
        }

        #endregion

        #region "終了処理"
        /// <summary>
        /// Disposeオーバーライド
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion


        #region "ここからはデザイナのコード"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The only button the standalone form uses to keep edits; it is disabled for read-only
        /// nodes.
        /// </summary>
        public Button applyButton;
        private Button closeButton;
        private ToolTip toolTip;
        private CheckBox regularApplyCheckBox;
        private RadioButton placeBRadioButton;
        private RadioButton placeARadioButton;
        private CheckBox andPermitCheckBox;
        private CheckBox applyCheckBox;
        /// <summary>
        /// Occupies the same lower-right area as regularCheckBox; ShowNodeDetails shows at most one
        /// of the two for a given node kind.
        /// </summary>
        private CheckBox strictConvertCheckBox;
        private ContextMenuStrip fileMenu;
        /// <summary>
        /// A hidden first item, so the visible menu begins with the import and export entries.
        /// </summary>
        private App.FileTree.MenuItem hiddenMenuItem;
        private App.FileTree.MenuItem import3MenuItem;
        private App.FileTree.MenuItem export3MenuItem;
        private SaveFileDialog saveFileDialog;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Hidden by the designer; ShowNodeDetails shows it only when no node is selected and the
        /// option group is hidden.
        /// </summary>
        public Button ToggleButton;
        private App.FileTree.MenuItem import1MenuItem;
        private App.FileTree.MenuItem export1MenuItem;
        /// <summary>
        /// Group frame holding the domain and address option controls; it is hidden until
        /// ShowNodeDetails shows the option group.
        /// </summary>
        public ActionButtonHost HeaderPanel;
        /// <summary>
        /// The tree control with the four views (kinds 1 to 4) that BuildTree and CollectNodes use.
        /// </summary>
        public ClassDataControl NodeTree;
        public TextBox SearchBox;
        public new Button HelpButton;
        private CheckBox itemLockCheckBox;
        private CheckBox regularCheckBox;
        private ResultsPanelBase contentPanel;

        /// <summary>
        /// Builds the controls and wires the events. The form starts docked and hidden-option, with
        /// placeA checked, so RefreshLayout and ShowNodeDetails must run before the option controls
        /// mean anything.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeOptionsDialog));
            applyButton = new Button();
            closeButton = new Button();
            toolTip = new ToolTip(components);
            regularApplyCheckBox = new CheckBox();
            HelpButton = new Button();
            placeBRadioButton = new RadioButton();
            placeARadioButton = new RadioButton();
            andPermitCheckBox = new CheckBox();
            applyCheckBox = new CheckBox();
            strictConvertCheckBox = new CheckBox();
            ToggleButton = new Button();
            itemLockCheckBox = new CheckBox();
            regularCheckBox = new CheckBox();
            HeaderPanel = new ActionButtonHost();
            fileMenu = new ContextMenuStrip(components);
            hiddenMenuItem = new App.FileTree.MenuItem();
            import1MenuItem = new App.FileTree.MenuItem();
            export1MenuItem = new App.FileTree.MenuItem();
            import3MenuItem = new App.FileTree.MenuItem();
            export3MenuItem = new App.FileTree.MenuItem();
            saveFileDialog = new SaveFileDialog();
            openFileDialog = new OpenFileDialog();
            NodeTree = new ClassDataControl();
            SearchBox = new TextBox();
            contentPanel = new ResultsPanelBase();
            HeaderPanel.SuspendLayout();
            fileMenu.SuspendLayout();
            contentPanel.SuspendLayout();
            SuspendLayout();
            // 
            // Button1
            // 
            applyButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            applyButton.Location = new Point(476, 569);
            applyButton.Name = "Button1";
            applyButton.Size = new Size(75, 23);
            applyButton.TabIndex = 1;
            applyButton.Text = "確定";
            applyButton.UseVisualStyleBackColor = true;
            applyButton.Click += new EventHandler(HandleApplyClick);
            applyButton.Paint += new PaintEventHandler(PaintButton);
            // 
            // Button2
            // 
            closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            closeButton.Location = new Point(399, 569);
            closeButton.Name = "Button2";
            closeButton.Size = new Size(75, 23);
            closeButton.TabIndex = 2;
            closeButton.Text = "終了";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(HandleCloseClick);
            closeButton.Paint += new PaintEventHandler(PaintButton);
            // 
            // cbsRegularApply
            // 
            regularApplyCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            regularApplyCheckBox.AutoSize = true;
            regularApplyCheckBox.Location = new Point(8, 21);
            regularApplyCheckBox.Name = "cbsRegularApply";
            regularApplyCheckBox.Size = new Size(207, 16);
            regularApplyCheckBox.TabIndex = 0;
            regularApplyCheckBox.Text = "ドメインの名称をIPに適用";
            toolTip.SetToolTip(regularApplyCheckBox, "アドレスオブジェクトの作図で、ビューのタグに「ドメイン名」が表示されます。" + "ドメイン未設定ならこのドメインが使われるかどうか（低優先処理）。");
            regularApplyCheckBox.UseVisualStyleBackColor = true;
            regularApplyCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            regularApplyCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // btsRange
            // 
            HelpButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            HelpButton.Location = new Point(322, 569);
            HelpButton.Name = "btsRange";
            HelpButton.Size = new Size(75, 23);
            HelpButton.TabIndex = 3;
            HelpButton.Text = "範囲 ";
            toolTip.SetToolTip(HelpButton, "ここで作図エリアで使用するIPアドレス範囲を設定す" + "る場合は、自身を選択状態に設定してください。");
            HelpButton.UseVisualStyleBackColor = true;
            HelpButton.Click += new EventHandler(HandleHelpClick);
            HelpButton.Paint += new PaintEventHandler(PaintButton);
            // 
            // rbsPlaceB
            // 
            placeBRadioButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            placeBRadioButton.AutoSize = true;
            placeBRadioButton.Location = new Point(231, 38);
            placeBRadioButton.Name = "rbsPlaceB";
            placeBRadioButton.Size = new Size(80, 16);
            placeBRadioButton.TabIndex = 5;
            placeBRadioButton.Text = "置き場でなく";
            toolTip.SetToolTip(placeBRadioButton, "自動選択時、ドメインは選択しない");
            placeBRadioButton.UseVisualStyleBackColor = true;
            placeBRadioButton.CheckedChanged += new EventHandler(HandleOptionChanged);
            // 
            // rbsPlaceA
            // 
            placeARadioButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            placeARadioButton.AutoSize = true;
            placeARadioButton.Checked = true;
            placeARadioButton.Location = new Point(231, 20);
            placeARadioButton.Name = "rbsPlaceA";
            placeARadioButton.Size = new Size(76, 16);
            placeARadioButton.TabIndex = 4;
            placeARadioButton.TabStop = true;
            placeARadioButton.Text = "置き場でも";
            toolTip.SetToolTip(placeARadioButton, "自動選択時、置き場ドメインを選択対象に含める");
            placeARadioButton.UseVisualStyleBackColor = true;
            placeARadioButton.CheckedChanged += new EventHandler(HandleOptionChanged);
            // 
            // cbsAndPermit
            // 
            andPermitCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            andPermitCheckBox.AutoSize = true;
            andPermitCheckBox.Location = new Point(8, 21);
            andPermitCheckBox.Name = "cbsAndPermit";
            andPermitCheckBox.Size = new Size(244, 16);
            andPermitCheckBox.TabIndex = 3;
            andPermitCheckBox.Text = "すべて同一パターン IP の拡張も許可する";
            toolTip.SetToolTip(andPermitCheckBox, "ドメイン内の複数のアドレスオブジェクトで、" + "名称を変更した他のアドレスでも、複数の投影で参照できるようになります。" + "論理表示から追加することはできません。" + "通常モードで作図した部品・配線を通常モードで作図し直すことで、状況を確認してください。");
            andPermitCheckBox.UseVisualStyleBackColor = true;
            andPermitCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            andPermitCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // cbsApply
            // 
            applyCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            applyCheckBox.AutoSize = true;
            applyCheckBox.Location = new Point(8, 39);
            applyCheckBox.Name = "cbsApply";
            applyCheckBox.Size = new Size(196, 16);
            applyCheckBox.TabIndex = 1;
            applyCheckBox.Text = "複数の投影と拡張した IP を許可する";
            toolTip.SetToolTip(applyCheckBox, "同じ作図または投影内の複数のアドレスオブジェクトで、" + "拡張した IP が含まれるようになります。" + "既存の部品・配線にこの表示内容を追加する通常モードで作図と拡張を許可（投影エリアでIP表示を拡張可能に設定）されているなら、論理に含まれるアドレスではないものも動作影響判定の際に拒否されることはなくなります。");
            applyCheckBox.UseVisualStyleBackColor = true;
            applyCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            applyCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // btsChangeStrictSpecifyConvert
            // 
            strictConvertCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            strictConvertCheckBox.CheckAlign = ContentAlignment.TopLeft;
            strictConvertCheckBox.Location = new Point(322, 537);
            strictConvertCheckBox.Name = "btsChangeStrictSpecifyConvert";
            strictConvertCheckBox.Size = new Size(226, 55);
            strictConvertCheckBox.TabIndex = 4;
            strictConvertCheckBox.Text = "投影で有効IP表示を拡張可能に設定する ";
            strictConvertCheckBox.TextAlign = ContentAlignment.TopLeft;
            toolTip.SetToolTip(strictConvertCheckBox, "IPアドレスの拡張は投影中のみ可能です。" + "作図の確定後、アドレスオブジェクトを直接変更してください。");
            strictConvertCheckBox.UseVisualStyleBackColor = true;
            strictConvertCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            strictConvertCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // btsMigration
            // 
            ToggleButton.Location = new Point(0, 0);
            ToggleButton.Name = "btsMigration";
            ToggleButton.Size = new Size(92, 23);
            ToggleButton.TabIndex = 5;
            ToggleButton.Text = "範囲指定を追加...";
            toolTip.SetToolTip(ToggleButton, "IPアドレスから作図の確定時情報の更新通知を再開");
            ToggleButton.UseVisualStyleBackColor = true;
            ToggleButton.Visible = false;
            ToggleButton.Click += new EventHandler(HandleToggleClick);
            ToggleButton.Paint += new PaintEventHandler(PaintButton);
            // 
            // Frame2
            // 
            itemLockCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            itemLockCheckBox.AutoSize = true;
            itemLockCheckBox.Location = new Point(8, 38);
            itemLockCheckBox.Name = "Frame2";
            itemLockCheckBox.Size = new Size(256, 16);
            itemLockCheckBox.TabIndex = 6;
            itemLockCheckBox.Text = "アドレスオブジェクトに設定できるオプション ";
            toolTip.SetToolTip(itemLockCheckBox, "アドレスオブジェクトで、項目の追加・削除を禁止に設定する（明白処理）。" + "※具体的に指定してください。（対象は拡張して追加のみのオブジェクトと項目がないとき訳ありで出力される）。");
            itemLockCheckBox.UseVisualStyleBackColor = true;
            itemLockCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            itemLockCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // cbsRegular
            // 
            regularCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            regularCheckBox.AutoSize = true;
            regularCheckBox.Location = new Point(322, 538);
            regularCheckBox.Name = "cbsRegular";
            regularCheckBox.Size = new Size(150, 16);
            regularCheckBox.TabIndex = 7;
            regularCheckBox.Text = "置き場をIPアドレスに適用";
            toolTip.SetToolTip(regularCheckBox, "アドレスオブジェクトの作図で、ビューのタグに「置き場名」が表示されます。" + "置き場未設定ならこのドメインが使われるかどうか（低優先処理）。");
            regularCheckBox.UseVisualStyleBackColor = true;
            regularCheckBox.CheckedChanged += new EventHandler(HandleOptionChanged);
            regularCheckBox.Paint += new PaintEventHandler(PaintCheckBox);
            // 
            // Frame1
            // 
            HeaderPanel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            HeaderPanel.BackColor = SystemColors.Control;
            HeaderPanel.A = SystemColors.ControlDarkDark;
            HeaderPanel.Controls.Add(itemLockCheckBox);
            HeaderPanel.Controls.Add(regularApplyCheckBox);
            HeaderPanel.Controls.Add(applyCheckBox);
            HeaderPanel.Controls.Add(andPermitCheckBox);
            HeaderPanel.Controls.Add(placeARadioButton);
            HeaderPanel.Controls.Add(placeBRadioButton);
            HeaderPanel.Location = new Point(0, 533);
            HeaderPanel.Name = "Frame1";
            HeaderPanel.Size = new Size(316, 59);
            HeaderPanel.TabIndex = 0;
            HeaderPanel.TabStop = false;
            HeaderPanel.Text = "ドメインの情報";
            HeaderPanel.Visible = false;
            HeaderPanel.Paint += new PaintEventHandler(PaintGroupBox);
            // 
            // ContextMenuFile
            // 
            fileMenu.Items.AddRange(new ToolStripItem[] { hiddenMenuItem, import1MenuItem, export1MenuItem, import3MenuItem, export3MenuItem });
            fileMenu.Name = "ContextMenuFile";
            fileMenu.RenderMode = ToolStripRenderMode.Professional;
            fileMenu.Size = new Size(202, 114);
            // 
            // ToolStripMenuItem1
            // 
            hiddenMenuItem.Name = "ToolStripMenuItem1";
            hiddenMenuItem.Size = new Size(201, 22);
            hiddenMenuItem.Text = "ここは選択されません";
            hiddenMenuItem.Visible = false;
            // 
            // mnuImport1
            // 
            import1MenuItem.Name = "mnuImport1";
            import1MenuItem.Size = new Size(201, 22);
            import1MenuItem.Text = "アドレス情報をここに追加...";
            import1MenuItem.Click += new EventHandler(HandleImportClick);
            // 
            // mnuExport1
            // 
            export1MenuItem.Name = "mnuExport1";
            export1MenuItem.Size = new Size(201, 22);
            export1MenuItem.Text = "アドレス情報をここから読み込む...";
            export1MenuItem.Click += new EventHandler(HandleExportClick);
            // 
            // mnuImport3
            // 
            import3MenuItem.Name = "mnuImport3";
            import3MenuItem.Size = new Size(201, 22);
            import3MenuItem.Text = "各種アドレス情報をここに追加...";
            import3MenuItem.Click += new EventHandler(HandleImportClick);
            // 
            // mnuExport3
            // 
            export3MenuItem.Name = "mnuExport3";
            export3MenuItem.Size = new Size(201, 22);
            export3MenuItem.Text = "各種アドレス情報をここから読み込む...";
            export3MenuItem.Click += new EventHandler(HandleExportClick);
            // 
            // OpenFileDialog1
            // 
            openFileDialog.FileName = "OpenFileDialog1";
            // 
            // gctConfigRange
            // 
            NodeTree.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            NodeTree.BackColor = SystemColors.Control;
            NodeTree.Location = new Point(0, 0);
            NodeTree.Margin = new Padding(3, 4, 3, 4);
            NodeTree.Name = "gctConfigRange";
            NodeTree.Size = new Size(548, 535);
            NodeTree.TabIndex = 0;
            // 
            // txt変倍率指定A_
            // 
            SearchBox.Location = new Point(403, 551);
            SearchBox.Name = "txt変倍率指定A_";
            SearchBox.Size = new Size(94, 19);
            SearchBox.TabIndex = 6;
            SearchBox.Visible = false;
            // 
            // gctConfigList
            // 
            contentPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            contentPanel.AutoScroll = true;
            contentPanel.Controls.Add(ToggleButton);
            contentPanel.Controls.Add(HeaderPanel);
            contentPanel.Controls.Add(NodeTree);
            contentPanel.Controls.Add(applyButton);
            contentPanel.Controls.Add(SearchBox);
            contentPanel.Controls.Add(closeButton);
            contentPanel.Controls.Add(regularCheckBox);
            contentPanel.Controls.Add(HelpButton);
            contentPanel.Controls.Add(strictConvertCheckBox);
            contentPanel.Location = new Point(8, 12);
            contentPanel.Name = "gctConfigList";
            contentPanel.Size = new Size(551, 592);
            contentPanel.TabIndex = 9;
            // 
            // frmConfigRangeA
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            ClientSize = new Size(563, 611);
            Controls.Add(contentPanel);
            WindowType = DisplayMode.Docked;
            FormBorderStyle = FormBorderStyle.Sizable;
            ShowCloseButton = true;
            Icon = ((Icon)(resources.GetObject("frmConfigRange.Icon")));
            IsOpen = true;
            MinimumSize = new Size(579, 308);
            Name = "frmConfigRangeA";
            StartPosition = FormStartPosition.CenterParent;
            TabText = "ドメイン設定";
            Text = "ドメイン設定";
            FormClosing += new FormClosingEventHandler(HandleFormClosing);
            Load += new EventHandler(HandleLoad);
            HeaderPanel.ResumeLayout(false);
            HeaderPanel.PerformLayout();
            fileMenu.ResumeLayout(false);
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

    }

}
