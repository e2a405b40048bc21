using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    /// <summary>
    /// The names under which the trees, the lists, the viewers and the dialogs reach the
    /// controls, the state and the helpers of the main window. Each one stands for the member
    /// that does the job.
    /// </summary>
    public partial class fenbeTix
    {
        // The item menu of the trees, the lists and the viewer labels, and the timer that
        // carries out a drop without the menu.
        public App.FileTree.ContextMenu TreeMenu
        {
            get { return contextMenu1; }
        }
        public App.FileTree.ContextMenu ActiveMenu
        {
            get { return contextMenu1; }
        }
        public Timer DelayedTimer
        {
            get { return delayedTimer; }
        }

        // The status strip: the label of a long job and its progress bar.
        public ToolStripStatusLabel ProgressLabel
        {
            get { return BusyLabel; }
        }
        public ToolStripProgressBar StatusProgress
        {
            get { return ProgressBar; }
        }
        public bool ShowProgress
        {
            get { return ProgressBar.Visible; }
        }

        // The progress window of a catalog read (null when the status strip shows the progress).
        public StatusDialog ProgressWindow
        {
            get { return statusDialog; }
        }

        // The preview tip of the lists and the viewers.
        public PreviewPopup PreviewPanel
        {
            get { return PreviewTip; }
        }
        public PreviewPopup OverlayPanel
        {
            get { return PreviewTip; }
        }

        // Whether no handler of the window runs: the floating windows and the viewers wait for
        // it before they act.
        public bool DelayedUpdates
        {
            get { return IsBusy; }
        }
        public bool CurrentState
        {
            get { return mainMenu.Enabled; }
        }

        // The delays of the previews and the tips; 0 turns them off.
        public int PreviewDelay
        {
            get { return ExtensionRegistry.PreviewDelay; }
        }
        public int TipMode
        {
            get { return ExtensionRegistry.TipDelay; }
        }

        // The forms of the program in the order they were last active.
        public static List<Form> childForms = new List<Form>();

        // The fonts: the dialog font and the first font found (the lists draw 9 points when they
        // are the same), and the bold font of changed nodes.
        public static System.Drawing.Font CurrentFontName
        {
            get { return DialogFont; }
        }
        public static System.Drawing.Font DefaultFontName
        {
            get { return UiStyle != null ? UiStyle.fontCandidate1 : null; }
        }
        public static System.Drawing.Font ModifiedNodeFont
        {
            get { return UiStyle != null ? UiStyle.boldFont : null; }
        }

        // The help topic of the help button of the file check dialog.
        public static int FileCheckHelpTopic;

        // The icons of the trees, the sizes of the thumbnails.
        public static IconCache NodeImages
        {
            get { return IconLookup; }
        }
        public static int[] ThumbnailSizes = new int[] { 32, 64, 128, 256, 512, 8, 16 };

        public void UpdateToolbar(bool updateMenus, bool updateToolbar)
        {
            A(updateMenus, updateToolbar);
        }

        public void UpdateCommands(bool updateMenus, bool updateToolbar)
        {
            A(updateMenus, updateToolbar);
        }

        public void SetFocusState(bool updateMenus, bool updateToolbar)
        {
            A(updateMenus, updateToolbar);
        }

        public void ApplyView(NodeHelper catalog, TreeNode node, TreeNode selectNode, bool refreshTree, bool refreshLists, bool refreshNodeLists, bool refreshAll, bool updateCommands, bool changed, bool refreshWindows, bool refreshViewers)
        {
            ReloadView(catalog, node, selectNode, refreshTree, refreshLists, refreshNodeLists, refreshAll, updateCommands, changed, refreshWindows, refreshViewers);
        }

        public void RefreshListing(NodeHelper catalog, TreeNode node, TreeNode selectNode, bool refreshTree, bool refreshLists, bool refreshNodeLists, bool refreshAll, bool updateCommands, bool changed, bool refreshWindows, bool refreshViewers)
        {
            ReloadView(catalog, node, selectNode, refreshTree, refreshLists, refreshNodeLists, refreshAll, updateCommands, changed, refreshWindows, refreshViewers);
        }

        /// <summary>Brings the views of the catalog that holds node up to date.</summary>
        public void UpdateNode(TreeNode node)
        {
            ReloadView(NodeHelper.GetOwnerFileTree(node), node, null, true, true, true, false, true, false, false, false);
        }

        /// <summary>Brings every view up to date after a list showed or hid its tree.</summary>
        public void ToggleTree()
        {
            M();
        }

        public void Apply(NodeHelper catalog, bool enabled)
        {
            SetFormEnabled(catalog, enabled);
        }

        public void ApplyState(NodeHelper catalog, bool enabled)
        {
            SetControlsEnabled(catalog, enabled);
        }

        public void SetIndex(int topic)
        {
            ShowHelpTopic(topic);
        }

        /// <summary>Writes a listing to a text file that the user picks.</summary>
        public void SaveListingText(string text)
        {
            SaveDialog.FileName = string.Empty;
            if (SaveDialog.ShowDialog(this) == DialogResult.OK)
            {
                ShellUtils.WriteFileText(text, SaveDialog.FileName);
            }
        }

        // The order commands of the file list: one step up, one step down, to the end (to the
        // start is RefreshNode2, sorting is ConfirmReload).
        public void RefreshNode(object sender, EventArgs e)
        {
            MoveListNode(StringTable.MoveUpActionText(), TreeController.MoveNodeUp);
        }

        public void CopyNode(object sender, EventArgs e)
        {
            MoveListNode(StringTable.MoveDownActionText(), TreeController.MoveNodeDown);
        }

        public void PasteNode(object sender, EventArgs e)
        {
            MoveListNode(StringTable.MoveLastActionText(), TreeController.ExplorerUi);
        }

        private void MoveListNode(string title, Action<TreeNode> move)
        {
            bool flag = IsBusy;
            IsBusy = false;
            TreeNode node = CurrentNode;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode);
            helper.ActiveEntry = new ActionContext(title, helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            helper.BeginTreeUpdate();
            move(CurrentNode);
            helper.EndTreeUpdate();
            Cursor.Current = current;
            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
            if (helper.TreeView.Focused)
            {
                helper.TreeView.SelectedNode = node;
            }
            RefreshTree(RootNode, null);
            CloseAllWindows();
            IsBusy = flag;
        }

        // The viewers step through the items of a list: to the next item (step 1) or the one
        // before (step -1) whose node they can show, starting at item itself when includeStart
        // is set. text receives the path of the node found.
        private static ListViewItem StepListItem(ListViewItem item, ListViewItem stop, int step, bool includeStart, out string text)
        {
            text = string.Empty;
            ListView list = item != null ? item.ListView : null;
            if (list == null || step == 0)
            {
                return null;
            }
            for (int index = includeStart ? item.Index : item.Index + step; index >= 0 && index < list.Items.Count; index += step)
            {
                ListViewItem candidate = list.Items[index];
                TreeNode node = candidate.Tag as TreeNode;
                if (node != null && HasSupportedFile(node))
                {
                    text = ((TreeItem)node.Tag).FullPath;
                    return candidate;
                }
                if (candidate == stop)
                {
                    break;
                }
            }
            return null;
        }

        public static ListViewItem FindNextItem(List<ListViewItem> items, ListViewItem item, string path, int viewStyle, int filterFlags, bool filterRecursive, bool groupFilter, bool parentFilter, int step, bool includeStart, bool option1, bool option2, bool option3, bool option4, List<TreeNode> nodes, int limit, out string text, out bool found, out bool wrapped)
        {
            found = wrapped = false;
            ListViewItem next = StepListItem(item, null, step, includeStart, out text);
            found = next != null;
            return next;
        }

        public static ListViewItem FindNeighborItem(List<ListViewItem> items, ListViewItem item, string path, int viewStyle, int filterFlags, bool filterRecursive, bool groupFilter, bool parentFilter, int step, bool includeStart, bool option1, bool option2, bool option3, bool option4, List<TreeNode> nodes, int limit, out string text, out bool found, out bool wrapped)
        {
            return FindNextItem(items, item, path, viewStyle, filterFlags, filterRecursive, groupFilter, parentFilter, step, includeStart, option1, option2, option3, option4, nodes, limit, out text, out found, out wrapped);
        }

        /// <summary>Steps from item towards target and stops there at the latest.</summary>
        public static ListViewItem FindNeighborItem(ListViewItem item, string path, int viewStyle, int filterFlags, bool filterRecursive, bool groupFilter, bool parentFilter, int step, bool includeStart, bool option1, bool option2, bool option3, bool option4, ListViewItem target, List<TreeNode> nodes, int limit, out string text, out bool found, out bool wrapped)
        {
            found = wrapped = false;
            ListViewItem next = StepListItem(item, target, step, includeStart, out text);
            found = next != null;
            return next;
        }

        /// <summary>Finds the item of the list of item whose node has path.</summary>
        public static ListViewItem LocateListItem(ListViewItem item, string path, int viewStyle, int filterFlags, bool filterRecursive, bool groupFilter, bool parentFilter, int step, bool includeStart, bool option1, bool option2, bool option3, bool option4, List<ListViewItem> items, List<TreeNode> nodes, int limit, out string text, out bool found, out bool wrapped)
        {
            text = path;
            found = wrapped = false;
            if (item == null || item.ListView == null)
            {
                return null;
            }
            foreach (ListViewItem candidate in item.ListView.Items)
            {
                TreeNode node = candidate.Tag as TreeNode;
                if (node != null && ((TreeItem)node.Tag).FullPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                {
                    found = true;
                    return candidate;
                }
            }
            return null;
        }

        /// <summary>The node itself when the viewers can show it, with the path they show.</summary>
        public static TreeNode ResolveNode(TreeNode node, string path, int viewStyle, int filterFlags, bool filterRecursive, out string resolvedPath)
        {
            resolvedPath = string.Empty;
            if (node == null || !HasSupportedFile(node))
            {
                return null;
            }
            resolvedPath = NodeHelper.IsVisibleRoot(node) ? ((TreeItem)node.Tag).Context.GetTarget() : ((TreeItem)node.Tag).FullPath;
            return node;
        }

        // The links of a node, as the preview of linked items edits them: attach and detach a
        // linked node, make it the main one, hide and show it.
        private static TreeNode FindLink(TreeNode owner, TreeNode target)
        {
            string path = ((TreeItem)target.Tag).FullPath;
            foreach (TreeNode linked in ((TreeItem)owner.Tag).Context.Nodes)
            {
                if (((TreeItem)linked.Tag).FullPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                {
                    return linked;
                }
            }
            return null;
        }

        private static void MarkChanged(TreeNode owner)
        {
            ((TreeItem)owner.Tag).Created |= 0x4000000000000000L;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(owner);
            helper.ChangeCount |= 1;
            helper.ApplyNodeColor(owner, false, false);
        }

        public void AttachLink(TreeNode owner, TreeNode target)
        {
            if (FindLink(owner, target) == null && C(owner, target))
            {
                MarkChanged(owner);
            }
        }

        public void DetachLink(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                c(owner, linked);
                MarkChanged(owner);
            }
        }

        public void MakeMainLink(TreeNode owner, TreeNode target)
        {
            ((TreeItem)owner.Tag).Context.ClearIfEmpty(((TreeItem)target.Tag).FullPath);
            MarkChanged(owner);
        }

        public void HideLink(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                ((TreeItem)linked.Tag).Created |= 0x400000000L;
                MarkChanged(owner);
            }
        }

        public void ShowLink(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                ((TreeItem)linked.Tag).Created &= ~0x400000000L;
                MarkChanged(owner);
            }
        }
    }

    /// <summary>
    /// The names under which the node lists (NodeListForm) reach the main window and the
    /// clipboard.
    /// </summary>
    public partial class fenbeTix
    {
        // The help topics of the seven kinds of node list.
        public static int[] NodeListHelpTopics = new int[7];

        public partial class NodeDragDrop
        {
            /// <summary>Copies the list items, taken from source.</summary>
            public void CopyItems(TreeNode source, ListView.SelectedListViewItemCollection items)
            {
                A(source, items);
            }

            /// <summary>Cuts the list items, taken from source.</summary>
            public void CutItems(TreeNode source, ListView.SelectedListViewItemCollection items)
            {
                A(source, items);
                IsCut = true;
            }

            /// <summary>Pastes the selection or the dropped files into a list of nodes.</summary>
            public bool PasteItems(NodeHelper helper, TreeNode targetNode, IDataObject dataObject, string targetPath, List<TreeNode> siblings, bool option1, bool option2, bool option3, bool option4, bool multiple)
            {
                bool applyToAll = false;
                return ConfirmPaste(helper, targetNode, dataObject, targetPath, siblings, -1, option1, option2, option3, option4, multiple, ref applyToAll, true, true, false, new List<object>()) == DialogResult.Yes;
            }
        }
    }
}
