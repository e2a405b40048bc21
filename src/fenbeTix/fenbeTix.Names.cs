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
        // The menu of a drop, the item menu of the trees, the lists and the viewer labels, and
        // the timer that carries out a drop without the menu.
        public App.FileTree.ContextMenu dbd
        {
            get { return DropMenu; }
        }
        public App.FileTree.ContextMenu TreeMenu
        {
            get { return contextMenu1; }
        }
        public App.FileTree.ContextMenu ActiveMenu
        {
            get { return contextMenu1; }
        }
        public App.FileTree.ContextMenu dhn
        {
            get { return contextMenu1; }
        }
        public Timer dle
        {
            get { return delayedTimer; }
        }

        // The status strip: the text, the label of a long job and its progress bar.
        public ToolStripStatusLabel cwq
        {
            get { return StatusLabel; }
        }
        public ToolStripStatusLabel dfu
        {
            get { return BusyLabel; }
        }
        public ToolStripStatusLabel ProgressLabel
        {
            get { return BusyLabel; }
        }
        public ToolStripProgressBar din
        {
            get { return ProgressBar; }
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
        public StatusDialog cqu
        {
            get { return statusDialog; }
        }
        public StatusDialog ProgressWindow
        {
            get { return statusDialog; }
        }

        // The preview tip of the lists and the viewers.
        public PreviewPopup PreviewPanel
        {
            get { return cnq; }
        }
        public PreviewPopup OverlayPanel
        {
            get { return cnq; }
        }

        // Whether no handler of the window runs: the floating windows and the viewers wait for
        // it before they act.
        public bool crg
        {
            get { return IsBusy; }
        }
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
        public int cB
        {
            get { return ExtensionRegistry.PreviewDelay; }
        }
        public int TipMode
        {
            get { return ExtensionRegistry.TipDelay; }
        }

        // The forms of the program in the order they were last active.
        public static List<Form> cna = new List<Form>();
        private List<Form> childForms
        {
            get { return cna; }
        }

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

        public void ba(object sender, DragEventArgs e)
        {
            ExecuteDefaultDrop(sender, e);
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

        /// <summary>Opens a list of the folder that holds node and selects node in it.</summary>
        public ExplorerView a(TreeNode folder, TreeNode node)
        {
            return CreateFolderView(folder, node);
        }

        /// <summary>Writes a listing to a text file that the user picks.</summary>
        public void I(string text)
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

        // The links of a node, as the preview of linked items edits them: attach (B) and detach
        // (b) a linked node, make it the main one (D), hide (E) and show (d) it.
        private static TreeNode FindLink(TreeNode owner, TreeNode target)
        {
            string path = ((TreeItem)target.Tag).FullPath;
            foreach (TreeNode linked in ((TreeItem)owner.Tag).Context.gvy)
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

        public void B(TreeNode owner, TreeNode target)
        {
            if (FindLink(owner, target) == null && C(owner, target))
            {
                MarkChanged(owner);
            }
        }

        public void b(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                c(owner, linked);
                MarkChanged(owner);
            }
        }

        public void D(TreeNode owner, TreeNode target)
        {
            ((TreeItem)owner.Tag).Context.A(((TreeItem)target.Tag).FullPath);
            MarkChanged(owner);
        }

        public void E(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                ((TreeItem)linked.Tag).Created |= 0x400000000L;
                MarkChanged(owner);
            }
        }

        public void d(TreeNode owner, TreeNode target)
        {
            TreeNode linked = FindLink(owner, target);
            if (linked != null)
            {
                ((TreeItem)linked.Tag).Created &= ~0x400000000L;
                MarkChanged(owner);
            }
        }
    }
}
