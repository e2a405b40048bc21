/*
 * Holds the main form's handlers for menu, toolbar and context-menu events: tree edits, imports,
 * deletes, name syncing, opening and focusing docked windows, menu check marks and toggled
 * options. Tree edits share one undo pattern on the owner tree found through RootNode: an
 * ActionContext goes into ActiveEntry, AddNode(true) snapshots nodes before the change, the change
 * runs between BeginTreeUpdate and EndTreeUpdate under a wait cursor, AddNode(false) snapshots
 * afterward, and the range closed by BeginRange is passed to PushHistory. Destructive actions
 * first show a Yes/No MessageDialog and continue only on Yes. Most handlers clear IsBusy on entry
 * and set it again on exit. ApplyOptions pushes changed settings into every open view after the
 * settings dialog closes.
 */
namespace fenbeTix
{
    using System;
    using Explorer;
    using System.IO;
    using App.Ui;
    using App.FileTree;
    using App.Dialogs;
    using System.Runtime.CompilerServices;
    using System.Drawing;
    using System.Collections.Generic;
    using Microsoft.VisualBasic;
    using System.Linq;
    using System.Windows.Forms;


    public partial class fenbeTix : System.Windows.Forms.Form
    {
    
        // Methods
        public void RefreshNode2(object da, System.EventArgs db)
        {
            // IsBusy is saved here and written back at the end, so this handler leaves it as it
            // found it; most later handlers set it to true on exit instead.
            bool flag = this.IsBusy;
            this.IsBusy = false;
            // The node is kept before the move so the same node can be selected again once the
            // tree has been rearranged.
            TreeNode node = this.CurrentNode;
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            // The third argument is true only when ExtensionRegistry.UndoLevels is nonzero. The
            // entry is anchored at CurrentNode, and the name string is reused for both snapshots.
            f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString934(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
            // The before-snapshot is taken of the visible parent, not of the node, because moving
            // a child reorders the parent's list. The after-snapshot at the end is of the same
            // parent, with false.
            f.ActiveEntry.AddNode(Resources.StringTable.CachedString934(), f.ChangeCount, true, NodeHelper.GetVisibleParent(this.CurrentNode));
            // The cursor is saved so that it can be put back after the update, whatever it was
            // before.
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            f.BeginTreeUpdate();
            TreeController.MoveNodeToStart(this.CurrentNode);
            f.EndTreeUpdate();
            Cursor.Current = current;
            f.ActiveEntry.AddNode(Resources.StringTable.CachedString934(), f.ChangeCount, false, NodeHelper.GetVisibleParent(this.CurrentNode));
            // BeginRange closes the entry at the current ChangeCount, and its result goes onto the
            // history stack. Every undoable handler below ends the same way.
            f.PushHistory(f.ActiveEntry.BeginRange(f.ChangeCount, false));
            // The node is selected again only when the tree has focus, so a list view that holds
            // focus keeps its own selection.
            if (f.TreeView.Focused)
            {
                f.TreeView.SelectedNode = node;
            }
            // The tree is refreshed from RootNode with no second node, and then CloseAllWindows
            // runs. Both happen after the history entry exists.
            this.RefreshTree(this.RootNode, (TreeNode)null);
            CloseAllWindows();
            this.IsBusy = flag;
        }
        
        public void ConfirmReload(object da, System.EventArgs db)
        {
            // IsBusy is saved and written back, as in RefreshNode2.
            bool flag = this.IsBusy;
            this.IsBusy = false;
            // This is a question dialog with Yes and No. Only Yes rearranges the tree; No, or
            // closing the dialog, skips everything except putting IsBusy back.
            MessageDialog p = new MessageDialog(Resources.StringTable.CachedString935(), Resources.StringTable.CachedString936(), Resources.StringTable.CachedString937(), this.Font, System.Drawing.SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No);
            p.ShowInTaskbar = this.ShowInTaskbar;
            DialogResult result = p.ShowDialog();
            // The dialog is disposed as soon as its result has been read.
            p.Dispose();
            if (result == DialogResult.Yes)
            {
                NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
                // The entry is anchored at RootNode and has no AddNode snapshots, so the history
                // entry holds only the ChangeCount range from BeginRange.
                f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString938(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.RootNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                f.BeginTreeUpdate();
                // ArrangeChildren runs inside the update bracket so the tree view redraws once,
                // after the whole rearrangement.
                TreeController.ArrangeChildren();
                f.EndTreeUpdate();
                Cursor.Current = current;
                
                f.PushHistory(f.ActiveEntry.BeginRange(f.ChangeCount, false));
                // B(f) and CloseAllWindows run only after the history entry has been pushed.
                this.B(f);
                CloseAllWindows();
            }
            this.IsBusy = flag;
        }
        
        public void NavigateNode(object da, System.EventArgs db)
        {
            // IsBusy is saved and written back at the end.
            bool flag = this.IsBusy;
            this.IsBusy = false;
            // node is the controller's current node and node2 is its visible parent. Both are
            // passed on, so the load or selection step receives the old node along with the new
            // one.
            TreeNode node = TreeController.CurrentNode;
            TreeNode node2 = NodeHelper.GetVisibleParent(TreeController.CurrentNode);
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            // If the current node has no visible parent, nothing moves, but A(true, false) below
            // still runs.
            if (node2 != null)
            {
                // In tree mode, CurrentNode, RootNode and cng.CurrentNode all move to node2 before
                // loading, so LoadNode and the queued refresh see the new root. In the other mode,
                // ContextMenuSource is cleared and f.a does the navigation.
                if (TreeController.InTreeMode)
                {
                    this.CurrentNode = node2;
                    this.RootNode = node2;
                    TreeController.CurrentNode = node2;
                    TreeController.LoadNode(node2, node, false, false, true, true);
                    TreeController.QueueRefresh(true, false, null);
                }
                else
                {
                    ContextMenuSource = null;
                    f.ApplySelection(true, node2, node, true, true);
                }
            }
            // This runs whether or not any navigation took place.
            this.A(true, false);
            this.IsBusy = flag;
        }
        
        private void TransferItems(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            // cancel stays Cancel when neither the tree nor the list has focus, or when the
            // focused tree node has Kind 2. Either case leads to the else branch at the end.
            DialogResult cancel = DialogResult.Cancel;
            List<TreeNode> selectedItems = new List<TreeNode>();
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            // The entry and both snapshots are anchored at CurrentNode, the before-snapshot here
            // and the after-snapshot after the action.
            f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString939(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
            f.ActiveEntry.AddNode(Resources.StringTable.CachedString939(), f.ChangeCount, true, this.CurrentNode);
            if (f.TreeView.Focused)
            {
                // Nodes of Kind 2 are skipped, so no rename dialog opens for them.
                if (((TreeItem) this.CurrentNode.Tag).Kind != 2)
                {
                    selectedItems.Add(this.CurrentNode);
                    cancel = f.ApplyRenames(selectedItems);
                }
            }
            else if (TreeController.ItemList.Focused)
            {
                // ExpandedNodes is replaced with a new empty list before the list action runs.
                f.ExpandedNodes = new List<TreeNode>();
                // With nothing selected in the list, CurrentNode is used, so the list action
                // always gets at least one node.
                if (TreeController.ItemList.SelectedItems.Count != 0)
                {
                    foreach (ListViewItem item in TreeController.ItemList.SelectedItems)
                    {
                        selectedItems.Add((TreeNode) item.Tag);
                    }
                }
                else
                {
                    selectedItems.Add(this.CurrentNode);
                }
                cancel = TreeController.ChooseSelectionAction(selectedItems);
            }    
            f.ActiveEntry.AddNode(Resources.StringTable.CachedString939(), f.ChangeCount, false, this.CurrentNode);
           
            // The history entry is pushed before the result is checked, so it exists in both
            // outcomes.
            f.PushHistory(f.ActiveEntry.BeginRange(f.ChangeCount, false));
            // On OK the form refreshes, view 2 is activated and the form is enabled again.
            // Otherwise be(da, db) runs with the same arguments, and TrimForwardHistory runs
            // before B(f).
            if (cancel == DialogResult.OK)
            {
                this.B(f);
                TreeRoot[2].ActivateView(true);
                this.SetFormEnabled(f, true);
                CloseAllWindows();
            }
            else
            {
                this.be(da, db);
                f.TrimForwardHistory();
                this.B(f);
                CloseAllWindows();
            }
            this.IsBusy = true;
        }
        
        private void ImportFolder(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            // The folder dialog is set up each time; its new-folder button is hidden.
            this.FolderDialog.Description = Resources.StringTable.CachedString940();
            this.FolderDialog.ShowNewFolderButton = false;
            // The focus is read before the dialog takes it: Mono does not give it back before
            // ShowDialog returns.
            bool treeFocused = NodeHelper.GetOwnerFileTree(this.RootNode).TreeView.Focused;
            bool listFocused = TreeController.ItemList.Focused;
            // Nothing runs unless a folder is picked. importTimestamps is rebuilt for each import so that
            // timestamps from an earlier run are not reused.
            if (this.FolderDialog.ShowDialog() == DialogResult.OK)
            {
                List<TreeNode> selectedItems = new List<TreeNode>();
                // The chosen folder becomes a one-element list of target paths.
                List<string> list2 = new List<string>();
                list2.Add(this.FolderDialog.SelectedPath);
                List<string> extraTargetPaths = list2;
                // result stays Cancel if a Kind 2 tree node is current, if the list has focus but
                // no selection, or if neither had focus. In each of these cases no second dialog
                // appears.
                DialogResult result = DialogResult.Cancel;
                this.importTimestamps = new Dictionary<TreeNode, TimestampCache>();
                NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
                if (treeFocused)
                {
                    if (((TreeItem) this.CurrentNode.Tag).Kind != 2)
                    {
                        selectedItems.Add(this.CurrentNode);
                        // The same importTimestamps dictionary goes to ConfirmOverwrite here and
                        // to FileSelectionDialog below.
                        result = ItemCatalog.ConfirmOverwrite(selectedItems, extraTargetPaths, this.importTimestamps);
                    }
                }
                else if (listFocused && (TreeController.ItemList.SelectedItems.Count != 0))
                {
                    foreach (ListViewItem item in TreeController.ItemList.SelectedItems)
                    {
                        selectedItems.Add((TreeNode) item.Tag);
                    }
                    // In the list case, only selected rows are used; an empty selection never
                    // reaches this call.
                    result = TreeController.ShowConflictDialog(selectedItems, extraTargetPaths, this.importTimestamps);
                }
                // Because && short-circuits, FileSelectionDialog is created and shown only after
                // the first step returns OK.
                if ((result == DialogResult.OK) && (new FileSelectionDialog(this.FolderDialog.SelectedPath, this.importTimestamps).ShowDialog() == DialogResult.OK))
                {
                    // The imported nodes become ExpandedNodes and the new item source of view 2,
                    // which is then activated.
                    f.ExpandedNodes = selectedItems;
                    TreeRoot[2].ResetItemSource(selectedItems, Resources.StringTable.GetString0());
                    this.B(f);
                    TreeRoot[2].ActivateView(true);
                    CloseAllWindows();
                }
            }
            this.IsBusy = true;
        }
        
        private void RenameItem(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            // The entry and the before-snapshot are anchored at CurrentNode.
            f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString941(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
            f.ActiveEntry.AddNode(Resources.StringTable.CachedString941(), f.ChangeCount, true, this.CurrentNode);
            // BatchNumber++ passes the current value and then increments it: with BatchNumber at
            // 5, ExportNode gets 5 and the field becomes 6. The increment happens even when
            // ExportNode returns false.
            if (this.ExportNode(this.CurrentNode, true, BatchNumber++))
            {
                f.ActiveEntry.AddNode(Resources.StringTable.CachedString941(), f.ChangeCount, false, this.CurrentNode);
                
                // On success the range is closed with CurrentNode as its value and pushed, after
                // the after-snapshot.
                f.PushHistory(f.ActiveEntry.BeginRangeWithValue(f.ChangeCount, false, this.CurrentNode));
                this.B(f);
                CloseAllWindows();
            }
            else
            {
                // On failure the range is closed but not pushed, so the history gains no entry and
                // no after-snapshot is taken.
                f.ActiveEntry.BeginRange(f.ChangeCount, false);
            }
            this.IsBusy = true;
        }
        
        private void ExpandNode(object da, System.EventArgs db)
        {
            // This only passes CurrentNode to SaveNodeAs, with IsBusy cleared around the call.
            this.IsBusy = false;
            this.SaveNodeAs(this.CurrentNode);
            this.IsBusy = true;
        }
        private void DeleteItems(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            TreeNode currentNode = this.CurrentNode;
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            // This is the default message prefix. When the tree has focus, it is replaced by the
            // node's text between the FP prefix and the CachedString901 suffix.
            string str2 = Resources.StringTable.CachedString808();
            List<ListViewItem> selectedItems = new List<ListViewItem>();
            if (f.TreeView.Focused)
            {
                str2 = Resources.StringTable.FP() + currentNode.Text + Resources.StringTable.CachedString901();
            }
            else if (TreeController.ItemList.Focused && (TreeController.ItemList.SelectedItems.Count != 0))
            {
                // The list selection is copied into a List before the dialog opens, and that copy
                // is what gets used after the dialog closes.
                selectedItems = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList<ListViewItem>();
            }
            
            // The prompt is the prefix followed by CachedString942. Only Yes continues.
            MessageDialog p = new MessageDialog(str2 + Resources.StringTable.CachedString942(), Resources.StringTable.CachedString943(), Resources.StringTable.CachedString944(), this.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            p.ShowInTaskbar = this.ShowInTaskbar;
            DialogResult result = p.ShowDialog();
            p.Dispose();
            if (result == DialogResult.Yes)
            {
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                f.BeginTreeUpdate();
                // ChildNodes is cleared and then refilled. Focus is checked again after the
                // dialog: if neither control has focus, ChildNodes stays empty.
                f.ChildNodes.Clear();
                if (f.TreeView.Focused)
                {
                    f.ChildNodes.Add(this.CurrentNode);
                }
                else if (TreeController.ItemList.Focused)
                {
                    // If the list had no selection, CurrentNode is used, as in TransferItems.
                    if (selectedItems.Count != 0)
                    {
                        foreach (ListViewItem item2 in selectedItems)
                        {
                            f.ChildNodes.Add((TreeNode) item2.Tag);
                        }
                    }
                    else
                    {
                        f.ChildNodes.Add(this.CurrentNode);
                    }
                }
                Cursor.Current = current;
                f.EndTreeUpdate();
                // The collected nodes are passed to ShowNodes on view 0. This handler creates no
                // undo entry.
                TreeRoot[0].ShowNodes(f.ChildNodes, true, true, 0L, 0L, Resources.StringTable.GetString0(), true, false, false);
            }
            this.IsBusy = true;
        }
        
        private void ReloadTree(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            TreeNode currentNode = this.CurrentNode;
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            string str2 = Resources.StringTable.CachedString808();
            List<ListViewItem> selectedItems = new List<ListViewItem>();
            if (f.TreeView.Focused)
            {
                str2 = Resources.StringTable.FP() + currentNode.Text + Resources.StringTable.CachedString901();
            }
            else if (TreeController.ItemList.Focused && (TreeController.ItemList.SelectedItems.Count != 0))
            {
                selectedItems = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList<ListViewItem>();
            }

            // This uses the same Yes/No prompt pattern as DeleteItems, with its own strings.
            MessageDialog p = new MessageDialog(str2 + Resources.StringTable.CachedString945(), Resources.StringTable.CachedString946(), Resources.StringTable.CachedString947(), this.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            p.ShowInTaskbar = this.ShowInTaskbar;
            DialogResult result = p.ShowDialog();
            p.Dispose();
            if (result == DialogResult.Yes)
            {
                
                // The undo entry is created only after Yes.
                f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString948(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                f.BeginTreeUpdate();
                if (f.TreeView.Focused)
                {
                    TreeNode node2;
                    // When the sender is this.dlx, the existing CurrentNode is kept. For any other
                    // sender, a selected tree node becomes CurrentNode.
                    if ((da != this.dlx) && (f.TreeView.SelectedNode != null))
                    {
                        this.CurrentNode = f.TreeView.SelectedNode;
                    }
                    // The walk starts at CurrentNode. Each FindAdjacentNode result is passed back
                    // as the last argument until null is returned. The loop body holds no other
                    // statement, so all of its effect happens inside FindAdjacentNode.
                    TreeNode nodeA = this.CurrentNode;
                    do
                    {
                        node2 = NodeHelper.FindAdjacentNode(this.CurrentNode, true, true, true, false, true, nodeA);
                        nodeA = node2;
                    }
                    while (node2 != null);
                    // This sets the lowest bit of ChangeCount: 4 becomes 5, and 5 stays 5.
                    f.ChangeCount |= 1;
                }
                f.EndTreeUpdate();
                Cursor.Current = current;
       
                f.PushHistory(f.ActiveEntry.BeginRange(f.ChangeCount, false));
            }
            // RefreshTree and CloseAllWindows run even when the user answered No.
            this.RefreshTree(this.RootNode, (TreeNode)null);
            CloseAllWindows();
            this.IsBusy = true;
        }
        
        private void SyncNodeNames(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            TreeNode currentNode = this.CurrentNode;
            NodeHelper f = NodeHelper.GetOwnerFileTree(this.RootNode);
            string str2 = Resources.StringTable.CachedString808();
            List<ListViewItem> selectedItems = new List<ListViewItem>();
            if (f.TreeView.Focused)
            {
                str2 = Resources.StringTable.FP() + currentNode.Text + Resources.StringTable.CachedString901();
            }
            else if (TreeController.ItemList.Focused && (TreeController.ItemList.SelectedItems.Count != 0))
            {
                selectedItems = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList<ListViewItem>();
            }
            // This uses the same prompt pattern as before, with its own strings. Only Yes
            // continues.
            MessageDialog p = new MessageDialog(str2 + Resources.StringTable.CachedString949(), Resources.StringTable.CachedString946(), Resources.StringTable.CachedString950(), this.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            p.ShowInTaskbar = this.ShowInTaskbar;
            DialogResult result = p.ShowDialog();
            p.Dispose();
            if (result == DialogResult.Yes)
            {
                // One entry collects a before/after snapshot pair for each renamed node.
                f.ActiveEntry = new ActionContext(Resources.StringTable.CachedString951(), f.ChangeCount, ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                f.BeginTreeUpdate();
                // The walk starts at CurrentNode itself, so that node is checked first.
                TreeNode node = this.CurrentNode;
                if (f.TreeView.Focused)
                {
                    do
                    {
                        // A node is renamed only if its display name is not GetString0 and its
                        // text differs from the file-name part of its FullPath. Example: FullPath
                        // C:\data\report.txt gives report.txt, so a node showing Report is renamed
                        // to report.txt.
                        if ((NodeHelper.GetDisplayName(node) != Resources.StringTable.GetString0()) && (node.Text != Path.GetFileName(((TreeItem) node.Tag).FullPath)))
                        {
                            // Snapshots are taken only for nodes that actually change, so nodes
                            // already in sync add nothing to the entry.
                            f.ActiveEntry.AddNode(Resources.StringTable.CachedString951(), f.ChangeCount, true, node);
                            node.Text = Path.GetFileName(((TreeItem) node.Tag).FullPath);
                            f.ChangeCount |= 1;
                            // The node's color is applied again after its text changes.
                            f.ApplyNodeColor(node, false, false);
                            f.ActiveEntry.AddNode(Resources.StringTable.CachedString951(), f.ChangeCount, false, node);
                        }
                        // Each next node is found relative to CurrentNode, in the same way as the
                        // walk in ReloadTree.
                        TreeNode node2 = NodeHelper.FindAdjacentNode(this.CurrentNode, true, true, true, false, true, node);
                        node = node2;
                    }
                    while (node != null);
                }
                else if (TreeController.ItemList.Focused)
                {
                    // This uses the selection copied before the dialog. Unlike DeleteItems there
                    // is no CurrentNode fallback, so an empty selection renames nothing.
                    foreach (ListViewItem item2 in selectedItems)
                    {
                        node = (TreeNode) item2.Tag;
                        if ((NodeHelper.GetDisplayName(node) != Resources.StringTable.GetString0()) && (node.Text != Path.GetFileName(((TreeItem) node.Tag).FullPath)))
                        {
                            f.ActiveEntry.AddNode(Resources.StringTable.CachedString951(), f.ChangeCount, true, node);
                            node.Text = Path.GetFileName(((TreeItem) node.Tag).FullPath);
                            f.ChangeCount |= 1;
                            f.ApplyNodeColor(node, false, false);
                            f.ActiveEntry.AddNode(Resources.StringTable.CachedString951(), f.ChangeCount, false, node);
                        }
                    }
                }
                f.EndTreeUpdate();
                Cursor.Current = current;
                // The history entry is pushed even when no node was renamed.
                f.PushHistory(f.ActiveEntry.BeginRange(f.ChangeCount, false));
                this.B(f);
                CloseAllWindows();
            }
            this.IsBusy = true;
        }
        
        private void ToggleHidden(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            // This acts only when the catalog tree lacks focus and the list has focus with at
            // least one selected row.
            if (!ItemCatalog.TreeView.Focused && (TreeController.ItemList.Focused && (TreeController.ItemList.SelectedItems.Count != 0)))
            {
                // The loop runs over a copy of the selection, not the live collection.
                List<ListViewItem> list = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList<ListViewItem>();
                foreach (ListViewItem item in list)
                {
                    TreeNode node = (TreeNode) item.Tag;
                    // The bit 0x100000 of Created is toggled. -1048577L equals ~0x100000, so
                    // clearing it leaves all other bits unchanged. When the bit is cleared, the
                    // node is removed from RootNode's children if it is one; when the bit is set,
                    // the node is added under RootNode.
                    if ((((TreeItem)node.Tag).Created & 0x100000L) != 0L)
                    {
                        ((TreeItem)node.Tag).Created &= -1048577L;
                        if (this.RootNode.Nodes.Contains(node))
                        {
                            this.RootNode.Nodes.Remove(node);
                        }
                    }
                    else
                    {
                        ((TreeItem)node.Tag).Created |= 0x100000L;
                        // A node that the list shows under RootNode is there already: added
                        // again, it would stand twice in its parent's list, and the walks over
                        // the tree (saving, refreshing) would go round it.
                        if (NodeHelper.GetVisibleParent(node) != this.RootNode)
                            NodeHelper.GetOwnerFileTree(this.RootNode).AddChildNode(this.RootNode, node);
                    }
                }
            }
			this.IsBusy = true;
        }
        
        private void UpdateMenuChecks(object da, System.ComponentModel.CancelEventArgs db)
        {
            // Each check mark is recomputed from its window's IsOpen every time this handler runs,
            // so no state carries over between openings. TreeRoot 0 to 6 map to nodeList0 to
            // nodeList6 in order.
            this.IsBusy = false;
            this.documentHostMenuItem.Checked = documentHost.IsOpen;
            this.fileListMenuItem.Checked = ((DockForm)TreeController).IsOpen;
            this.viewer1MenuItem.Checked = ((DockForm)ViewDefaults).IsOpen;
            this.viewer2MenuItem.Checked = ((DockForm)ListViewWriter).IsOpen;
            this.viewer3MenuItem.Checked = ((DockForm)ViewerLauncher).IsOpen;
            this.nodeList0MenuItem.Checked = TreeRoot[0].IsOpen;
            this.searchWindowMenuItem.Checked = ((DockForm)SearchWindow).IsOpen;
            this.nodeList2MenuItem.Checked = TreeRoot[2].IsOpen;
            this.nodeList1MenuItem.Checked = TreeRoot[1].IsOpen;
            this.nodeList3MenuItem.Checked = TreeRoot[3].IsOpen;
            this.nodeList4MenuItem.Checked = TreeRoot[4].IsOpen;
            this.nodeList5MenuItem.Checked = TreeRoot[5].IsOpen;
            this.nodeList6MenuItem.Checked = TreeRoot[6].IsOpen;
            this.nodeOptionsPanelMenuItem.Checked = ((DockForm)NodeOptionsPanel).IsOpen;
            this.IsBusy = true;
        }

        private void ShowFavorites(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // documentHost.A(true) runs first, then the window of the dock area's active content
            // is activated, then A(true, false).
            documentHost.A(true);
            documentHost.DockArea.ActiveContent.Window.ActivateContent();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void FocusListView(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The controller is made active before its list takes keyboard focus.
            TreeController.SetActive(true);
            TreeController.ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ShowSearchPanel(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This only calls TryActivate on ViewDefaults.
            ViewDefaults.TryActivate(true);
            this.IsBusy = true;
        }
        
        private void ShowHistoryPanel(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This only calls TryActivate on ListViewWriter.
            ListViewWriter.TryActivate(true);
            this.IsBusy = true;
        }
        
        private void ShowBookmarksPanel(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This only calls TryActivate on ViewerLauncher.
            ViewerLauncher.TryActivate(true);
            this.IsBusy = true;
        }
        
        private void ActivateTab0(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // Each ActivateTab handler follows the same order on its own TreeRoot index: activate
            // the view, focus its list, then call A(true, false).
            TreeRoot[0].ActivateView(true);
            TreeRoot[0].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }

        private void ShowNotes(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This only sets SearchWindow's active state.
            SearchWindow.SetActiveState(true);
            this.IsBusy = true;
        }
        
        private void ActivateTab2(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence as ActivateTab0, on view 2.
            TreeRoot[2].ActivateView(true);
            TreeRoot[2].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ActivateTab3(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence on view 3.
            TreeRoot[3].ActivateView(true);
            TreeRoot[3].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ActivateTab1(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence on view 1.
            TreeRoot[1].ActivateView(true);
            TreeRoot[1].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ActivateTab4(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence on view 4.
            TreeRoot[4].ActivateView(true);
            TreeRoot[4].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ActivateTab5(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence on view 5.
            TreeRoot[5].ActivateView(true);
            TreeRoot[5].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void ActivateTab6(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This is the same sequence on view 6.
            TreeRoot[6].ActivateView(true);
            TreeRoot[6].ItemList.Focus();
            this.A(true, false);
            this.IsBusy = true;
        }
        
        private void SelectRootNode(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The panel is activated before its selection is set.
            NodeOptionsPanel.HandleActivation(true);
            // The selection is one node: ScratchNode when it is not null, otherwise the catalog
            // tree's first root node. The fallback needs at least one root node to exist.
            NodeOptionsPanel.UpdateSelection(true, true, true, new List<TreeNode>(new TreeNode[] { ItemCatalog.ScratchNode ?? ItemCatalog.TreeView.Nodes[0] }));
            this.IsBusy = true;
        }
        
        private void PaintStatus(object da, PaintEventArgs db)
        {
            // The label text is recomputed on every paint with that paint's Graphics, so it is cut
            // to the width at that moment. statusLabelText keeps the full text.
            this.StatusLabel.Text = this.TruncateToWidth(db.Graphics, this.statusLabelText);
        }
        private void ContextMenuOpening(object da, System.ComponentModel.CancelEventArgs db)
        {
            // IsBusy is set again in finally, so the early return that cancels the menu still
            // restores it.
            this.IsBusy = false;
            try
            {
                // The controller's delay timer is stopped before anything else.
                TreeController.DelayTimer.Stop();
                NodeHelper.GetOwnerFileTree(this.RootNode);
                // as yields null when the menu was opened from something other than a TreeView,
                // which sends control to the ListView check.
                TreeView sourceControl = ((ContextMenuStrip) da).SourceControl as TreeView;
                if (sourceControl != null)
                {
                    // With no selected tree node, the menu is cancelled and does not open.
                    if (sourceControl.SelectedNode == null)
                    {
                        db.Cancel = true;
                        return;
                    }
                    this.CurrentNode = sourceControl.SelectedNode;
                    // ContextMenuSource is set only if empty, so an earlier value is kept. For a ListView
                    // source, ContextMenuSource instead becomes the matching ExplorerView in dockWindows and is left
                    // unchanged if none matches.
                    if (ContextMenuSource == null && this.CurrentNode != null)
                    {
                        ContextMenuSource = this.CurrentNode;
                    }
                    this.A(true, false);
                }
                else
                {
                    ListView view = ((ContextMenuStrip) da).SourceControl as ListView;
                    if (view != null)
                    {
                        // The first ExplorerView whose list is the source wins, because of the
                        // break.
                        foreach (ExplorerView c in dockWindows)
                        {
                            if (view == c.ItemList)
                            {
                                ContextMenuSource = c;
                                break;
                            }
                        }
                        
                        this.A(true, false);
                    }
                }
            }
            finally 
            {
                this.IsBusy = true;
            }
        }
        
        private void ContextMenuClosing(object da, ToolStripDropDownClosingEventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            if (((ContextMenuStrip) da).SourceControl is TreeView)
            {
                // A(true, false) runs only when the menu closes because the application was
                // clicked, for either a TreeView or a ListView source. Other close reasons only
                // toggle IsBusy.
                if (db.CloseReason == ToolStripDropDownCloseReason.AppClicked)
                {
                    this.A(true, false);
                }
            }
            else if ((((ContextMenuStrip) da).SourceControl is ListView) && (db.CloseReason == ToolStripDropDownCloseReason.AppClicked))
            {
                this.A(true, false);
            }
            this.IsBusy = true;
        }
        
        private void ToolItemClicked(object da, ToolStripItemClickedEventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            if (ItemCatalog.TreeView.Focused)
            {
                // With no selection, an error dialog is shown and CurrentNode falls back to the
                // first root node, while RootNode stays as it was.
                if (ItemCatalog.TreeView.SelectedNode == null)
                {
                    MessageDialog p = new MessageDialog(Resources.StringTable.CachedString952(), Resources.StringTable.GetString0(), Resources.StringTable.FQ(), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    p.ShowInTaskbar = this.ShowInTaskbar;
                    p.ShowDialog();
                    p.Dispose();
                    this.CurrentNode = ItemCatalog.TreeView.Nodes[0];
                }
                else
                {
                    // With a selection, both CurrentNode and RootNode move to the selected node.
                    this.CurrentNode = ItemCatalog.TreeView.SelectedNode;
                    this.RootNode = ItemCatalog.TreeView.SelectedNode;
                }
            }
            this.IsBusy = true;
        }
        
        private void ResetLayout(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This only shows the help topic held in HelpTopic.
            ShowHelpTopic(HelpTopic);
            this.IsBusy = true;
        }
        
        private void ShowFontDialog(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // This builds and shows an AboutForm. DialogFont is applied only when it is set, and
            // the four labels are filled from the about fields.
            AboutForm l = new AboutForm();
            if (DialogFont != null)
            {
                l.Font = DialogFont;
            }
            l.NameLabel.Text = this.aboutName;
            l.VersionLabel.Text = this.aboutVersion;
            l.ProductLabel.Text = this.aboutProduct;
            l.CompanyLabel.Text = this.aboutCompany;
            // The form is modal and is disposed after it closes.
            l.ShowDialog();
            l.Dispose();
            this.IsBusy = true;
        }
        private void DoNothing(object da, System.EventArgs db)
        {
        }

        private void ApplyOptions(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // Owner-draw mode and the font size index are read before the dialog, so changes to
            // either can be detected afterward.
            bool eon = ExtensionRegistry.TreeOwnerDraw;
            int eqy = ExtensionRegistry.FontSizeIndex;
            // The dialog's return value is not read. Whether anything is applied depends only on
            // SuppressChangeEvents afterward. When it is false, the only effect is the cursor
            // being set and put back.
            ExtensionRegistry.ShowDialog();
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (ExtensionRegistry.SuppressChangeEvents)
            {
                try
                {
                    // Every docked explorer list gets the shared back color, row-select mode and
                    // tooltip delay.
                    foreach (ExplorerView c2 in dockWindows)
                    {
                        c2.ItemList.BackColor = ExtensionRegistry.ListBackColor;
                        c2.ItemList.FullRowSelect = ExtensionRegistry.ListFullRowSelect;
                        c2.ApplyToolTipDelay();
                    }
                    // Each of the seven views has its own color setting. The pairing does not
                    // follow the index: view 2 takes RootBackColor2 and view 1 takes
                    // RootBackColor3.
                    TreeRoot[0].ItemList.BackColor = ExtensionRegistry.RootBackColor1;
                    TreeRoot[0].ConfigureTooltipDelay();
                    TreeRoot[2].ItemList.BackColor = ExtensionRegistry.RootBackColor2;
                    TreeRoot[2].ConfigureTooltipDelay();
                    TreeRoot[1].ItemList.BackColor = ExtensionRegistry.RootBackColor3;
                    TreeRoot[1].ConfigureTooltipDelay();
                    TreeRoot[3].ItemList.BackColor = ExtensionRegistry.RootBackColor4;
                    TreeRoot[3].ConfigureTooltipDelay();
                    TreeRoot[4].ItemList.BackColor = ExtensionRegistry.RootBackColor5;
                    TreeRoot[4].ConfigureTooltipDelay();
                    TreeRoot[5].ItemList.BackColor = ExtensionRegistry.RootBackColor6;
                    TreeRoot[5].ConfigureTooltipDelay();
                    TreeRoot[6].ItemList.BackColor = ExtensionRegistry.RootBackColor7;
                    TreeRoot[6].ConfigureTooltipDelay();
                    // In node lists the background image is cleared and the shared back color is
                    // set.
                    foreach (NodeListForm e2 in nodeLists.Keys)
                    {
                        e2.ItemList.BackColor = ExtensionRegistry.ListBackColor;
                        e2.ItemList.BackgroundImage = null;
                        e2.ConfigureTooltipDelay();
                    }
                    // This base dictionary is filled from SelectedItems with false and then copied
                    // for each tree page below.
                    Dictionary<ulong, List<ClassDataControl.NodeEntry>> dictionary = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                    AddEntriesById(dictionary, ExtensionRegistry.SelectedItems, false);
                    this.SetViewIcon();
                    if (eqy != ExtensionRegistry.FontSizeIndex)
                    {
                        // The bold font is rebuilt from the base font's family, as at start, with
                        // the new size.
                        this.boldFont = new Font(baseFont.Name, (float) FontSizes[ExtensionRegistry.FontSizeIndex], FontStyle.Bold);
                    }
                    // csy is false while the pages are updated and set to true again after the
                    // loop.
                    this.csy = false;
                    // Pages are processed from the last index down to 0.
                    for (int i = treePages.Count - 1; i >= 0; i--)
                    {
                        treePages[i].BeginTreeUpdate();
                        // BackColor is assigned only when it differs.
                        if (treePages[i].TreeView.BackColor != ExtensionRegistry.TreeBackColor)
                        {
                            treePages[i].TreeView.BackColor = ExtensionRegistry.TreeBackColor;
                        }
                        treePages[i].TreeView.FullRowSelect = ExtensionRegistry.TreeFullRowSelect;
                        // Tree lines are shown only when full-row select is off.
                        treePages[i].TreeView.ShowLines = !ExtensionRegistry.TreeFullRowSelect;
                        // A change in owner-draw mode swaps the image list and draw mode and then
                        // reinitializes the page. A font size change alone only reinitializes it.
                        // With neither change, InitializeComponent is not called.
                        if (eon != ExtensionRegistry.TreeOwnerDraw)
                        {
                            treePages[i].TreeView.ImageList = ExtensionRegistry.TreeOwnerDraw ? this.ownerDrawImageList : IconLookup.A();
                            treePages[i].TreeView.DrawMode = ExtensionRegistry.TreeOwnerDraw ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
                            treePages[i].InitializeComponent();
                        }
                        else if (eqy != ExtensionRegistry.FontSizeIndex)
                        {
                            treePages[i].InitializeComponent();
                        }
                        // Marks are reapplied only when bE is set and none of the page's
                        // SavedFlags bits fall in ArchiveScanMask.
                        if (ExtensionRegistry.bE && ((treePages[i].SavedFlags & NodeHelper.ArchiveScanMask) == 0L))
                        {
                            // Each page gets a new dictionary copied from dictionary. Its
                            // LoadedEntries are added with true, and SecondaryItems and Entries
                            // with false, before ApplyMarks starts from the page's first root
                            // node.
                            Dictionary<ulong, List<ClassDataControl.NodeEntry>> dictionary2 = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>(dictionary);
                            AddEntriesById(dictionary2, treePages[i].LoadedEntries, true);
                            AddEntriesById(dictionary2, treePages[i].SecondaryItems, false);
                            AddEntriesById(dictionary2, treePages[i].Entries, false);
                            treePages[i].ApplyMarks(false, dictionary2, treePages[i].TreeView.Nodes[0], true);
                            // LoadedEntries is replaced with a new list copied from SelectedItems.
                            treePages[i].LoadedEntries = new List<ClassDataControl.NodeEntry>(ExtensionRegistry.SelectedItems);
                        }
                        treePages[i].SetTooltipDelay();
                        treePages[i].RefreshNodes(treePages[i].TreeView.Nodes[0], false, true);
                        treePages[i].EndTreeUpdate();
                        // With UndoLevels at 0, every page's history is reset.
                        if (ExtensionRegistry.UndoLevels == 0)
                        {
                            treePages[i].ResetHistory();
                        }
                    }
                    this.csy = true;
                    this.SaveDialog.InitialDirectory = this.OpenDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                    // modeIndex is 1 when AlternateMode is on and 0 when it is off; the button's
                    // Tag gets the opposite value. AlternateMode true therefore gives label index
                    // 1 and Tag 0.
                    this.modeIndex = ExtensionRegistry.AlternateMode ? 1 : 0;
                    this.modeButton1.Text = this.modeLabels[this.modeIndex];
                    this.modeButton1.Tag = ExtensionRegistry.AlternateMode ? 0 : 1;
                    SearchWindow.UpdateControlStates();
                    // All 16 buttons (0x10) are cleared with GetString0 before LoadRecentButtons
                    // fills them again. The 16 menu items are cleared the same way before
                    // LoadSearchButtons.
                    for (int j = 0; j < 0x10; j++)
                    {
                        this.SetButton(j, Resources.StringTable.GetString0(), false);
                    }
                    this.LoadRecentButtons();
                    for (int k = 0; k < 0x10; k++)
                    {
                        this.SetMenuItem(k, Resources.StringTable.GetString0(), false, false);
                    }
                    this.LoadSearchButtons();
                    this.RefreshFileButtons();
                    this.RefreshHistoryButtons();
                    this.RefreshFavoriteButtons();
                    this.M();
                    // Each of the three viewers resets its preview and then reopens its own
                    // current node and item.
                    ViewDefaults.ResetPreview();
                    OpenItem(ViewDefaults.OwnerView, ViewDefaults, ViewDefaults.CurrentNode, ViewDefaults.CurrentItem);
                    ListViewWriter.ResetPreview();
                    OpenItem(ListViewWriter.OwnerView, ListViewWriter, ListViewWriter.CurrentNode, ListViewWriter.CurrentItem);
                    ViewerLauncher.ResetPreview();
                    OpenItem(ViewerLauncher.OwnerView, ViewerLauncher, ViewerLauncher.CurrentNode, ViewerLauncher.CurrentItem);
                    SearchWindow.ApplyFont();
                    NodeOptionsPanel.ApplyFont();
                    // The browser loop has its own try, so a failure is logged with its stack
                    // trace, the remaining browsers are skipped, and the steps after the loop
                    // still run.
                    try
                    {
                        foreach (BrowserForm e3 in browsers)
                        {
                            // ?. gives null for a null browser, so only browsers that have a
                            // ParentHost are refreshed.
                            if (((DockForm)e3)?.ParentHost != null)
                            {
                                e3.ResetPreview();
                                OpenItem(e3.OwnerView, e3, e3.CurrentNode, e3.CurrentItem);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        LogMessage(0, true, Resources.StringTable.CachedString953() + exception.Message);
                        LogMessage(0, false, exception.StackTrace);
                    }
                    // The controller list resizes column 10; each of the seven views, 0 to 6,
                    // resizes column 9.
                    ResizeColumn(TreeController.ItemList, 10, ExtensionRegistry.era);
                    for (int m = 0; m < 7; m++)
                    {
                        ResizeColumn(TreeRoot[m].ItemList, 9, ExtensionRegistry.era);
                    }
                    
                    TextTip.ItemFont = ExtensionRegistry.ewy;
                    TextTip.TabStop = ExtensionRegistry.ewz;
                    // An information dialog is shown only when erm and erl differ.
                    if (ExtensionRegistry.erm != ExtensionRegistry.erl)
                    {
                        MessageDialog p = new MessageDialog(Resources.StringTable.CachedString954(), Resources.StringTable.GetString0(), Resources.StringTable.CachedString955(), this.Font, System.Drawing.SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                        p.ShowDialog();
                        p.Dispose();
                    }
                }
                catch (Exception exception2)
                {
                    // Any other failure in the apply block is logged with its stack trace and
                    // reported in an error dialog, and the remaining steps are skipped.
                    LogMessage(0, true, Resources.StringTable.CachedString956() + exception2.Message);
                    LogMessage(0, false, exception2.StackTrace);
                    MessageDialog p2 = new MessageDialog(Resources.StringTable.CachedString957(), Resources.StringTable.GetString0(), Resources.StringTable.CachedString958(), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    p2.ShowDialog();
                    p2.Dispose();
                }
            }
            // The cursor is put back outside the try, so it is restored after a handled failure
            // too.
            Cursor.Current = current;
            this.IsBusy = true;
        }
        
        private void ChangeStoragePath(object da, System.EventArgs db)
        {
            // IsBusy is cleared here and set to true at the end, whatever it was before.
            this.IsBusy = false;
            InputDialog p = new InputDialog(Resources.StringTable.CachedString959(), Resources.StringTable.CachedString960(), Resources.StringTable.GetString0(), Resources.StringTable.CachedString961(), Resources.StringTable.CachedString962());
            if (p.ShowDialog() == DialogResult.OK)
            {
                // On OK, the text must equal registeredKey1 or registeredKey2. Anything else shows
                // an error dialog and changes nothing.
                if ((p.InputBox.Text != this.registeredKey1) && (p.InputBox.Text != this.registeredKey2))
                {
                    MessageDialog p2 = new MessageDialog(Resources.StringTable.CachedString963(), Resources.StringTable.GetString0(), Resources.StringTable.CachedString959(), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    p2.ShowInTaskbar = this.ShowInTaskbar;
                    p2.ShowDialog();
                    p2.Dispose();
                }
                else
                {
                    // A matching text is stored in ExtensionRegistry.eyn, registerButton is
                    // disabled and a confirmation dialog is shown.
                    ExtensionRegistry.eyn = p.InputBox.Text;
                    this.registerButton.Enabled = false;
                    MessageDialog p3 = new MessageDialog(Resources.StringTable.CachedString964(), Resources.StringTable.GetString0(), Resources.StringTable.CachedString959(), this.Font, System.Drawing.SystemIcons.Application, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    p3.ShowInTaskbar = this.ShowInTaskbar;
                    p3.ShowDialog();
                    p3.Dispose();
                }
            }
            // The input dialog is disposed on every path, including Cancel.
            p.Dispose();
            this.IsBusy = true;
        }
        
        private void SetViewMode(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The sender must be an App.FileTree.MenuItem whose Tag holds a boxed int. Any other
            // sender or Tag makes the casts throw.
            this.UpdateViewChecks((int) ((App.FileTree.MenuItem)da).Tag);
            this.IsBusy = true;
        }
        
        private void ToggleOption1(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The flag is inverted and the new value becomes the check mark in one chained
            // assignment, so the two cannot disagree. ToggleOption2 to ToggleOption10 do the same
            // with their own flag and item.
            this.ddt.Checked = ExtensionRegistry.eoe = !ExtensionRegistry.eoe;
            this.IsBusy = true;
        }
        
        private void ToggleOption2(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.ddl.Checked = ExtensionRegistry.eoc = !ExtensionRegistry.eoc;
            this.IsBusy = true;
        }
        
        private void ToggleOption3(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.option11Item.Checked = ExtensionRegistry.eod = !ExtensionRegistry.eod;
            this.IsBusy = true;
        }
        
        private void ToggleOption4(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The new value of eof also enables or disables option6Item and option7Item.
            bool flag = this.option4Item.Checked = ExtensionRegistry.eof = !ExtensionRegistry.eof;
            this.option6Item.Enabled = flag;
            this.option7Item.Enabled = flag;
            this.IsBusy = true;
        }
        
        private void ToggleOption5(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.dfi.Checked = ExtensionRegistry.eoj = !ExtensionRegistry.eoj;
            this.IsBusy = true;
        }
        
        private void ToggleOption6(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.dfj.Checked = ExtensionRegistry.eol = !ExtensionRegistry.eol;
            this.IsBusy = true;
        }
        
        private void ToggleOption7(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            // The new value of eog is passed down the chain to enable option2Item, option9Item and
            // option11Item.
            bool flag = this.option5Item.Checked = ExtensionRegistry.eog = !ExtensionRegistry.eog;
            bool flag2 = this.option2Item.Enabled = flag;
            bool flag3 = this.option9Item.Enabled = flag2;
            this.option11Item.Enabled = flag3;
            this.IsBusy = true;
        }
        
        private void ToggleOption8(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.option7Item.Checked = ExtensionRegistry.eoh = !ExtensionRegistry.eoh;
            this.IsBusy = true;
        }
        
        private void ToggleOption9(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.option9Item.Checked = ExtensionRegistry.eok = !ExtensionRegistry.eok;
            this.IsBusy = true;
        }
        
        private void ToggleOption10(object da, System.EventArgs db)
        {
            this.IsBusy = false;
            this.option2Item.Checked = ExtensionRegistry.eom = !ExtensionRegistry.eom;
            this.IsBusy = true;
        }
    }
}
