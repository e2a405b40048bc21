using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

namespace fenbeTix
{
    /// <summary>
    /// The helpers that the handlers of the main window call after they change a catalog: they
    /// bring the trees, the lists and the commands up to date.
    /// </summary>
    public partial class fenbeTix
    {
        /// <summary>
        /// Enables the commands that act on a selection only while the focused tree or list has
        /// one, and shows whether the current catalog has unsaved changes in the title.
        /// </summary>
        public void A(bool updateMenus, bool updateToolbar)
        {
            bool treeFocused = ItemCatalog != null && ItemCatalog.TreeView != null && ItemCatalog.TreeView.Focused;
            bool listFocused = TreeController != null && TreeController.ItemList != null && TreeController.ItemList.Focused;
            bool hasSelection = treeFocused ? ItemCatalog.TreeView.SelectedNode != null : listFocused && TreeController.ItemList.SelectedItems.Count != 0;
            if (updateMenus)
            {
                cutMenuItem.Enabled = copyPathMenuItem.Enabled = deleteMenuItem.Enabled = removeMenuItem.Enabled = showInListMenuItem.Enabled = hasSelection;
                propertiesMenuItem.Enabled = flagsMenuItem.Enabled = colorMenuItem.Enabled = resetFormatMenuItem.Enabled = hasSelection;
            }
            if (updateToolbar)
            {
                saveButton.Enabled = saveMenuItem.Enabled = ItemCatalog != null;
            }
        }

        /// <summary>
        /// Brings the views of a catalog up to date after a change: its tree, the file lists
        /// that show the changed node (or all of them), the node lists and the commands.
        /// </summary>
        public void ReloadView(NodeHelper catalog, TreeNode node, TreeNode selectNode, bool refreshTree, bool refreshLists, bool refreshNodeLists, bool refreshAll, bool updateCommands, bool changed, bool refreshWindows, bool refreshViewers)
        {
            if (refreshTree && catalog != null && catalog.TreeView != null)
            {
                catalog.TreeView.Refresh();
            }
            if (refreshLists)
            {
                foreach (ExplorerView view in new List<ExplorerView>(dockWindows))
                {
                    if (view != null && !view.IsDisposed && view.CurrentNode != null && (refreshAll || node == null || view.CurrentNode == node))
                    {
                        view.LoadNode(view.CurrentNode, selectNode, false, false, false, false);
                    }
                }
            }
            if (refreshNodeLists)
            {
                foreach (NodeListForm list in TreeRoot)
                {
                    list?.RefreshItems();
                }
                foreach (NodeListForm list in nodeLists.Keys)
                {
                    list.RefreshItems();
                }
            }
            if (updateCommands)
            {
                A(true, true);
            }
        }

        /// <summary>
        /// Brings all views of one catalog up to date.
        /// </summary>
        public void B(NodeHelper catalog)
        {
            ReloadView(catalog, null, null, true, true, true, false, true, false, false, false);
        }

        /// <summary>
        /// Brings every view of every open catalog up to date.
        /// </summary>
        public void M()
        {
            foreach (NodeHelper catalog in new List<NodeHelper>(treePages))
            {
                ReloadView(catalog, null, null, true, false, false, false, false, false, false, false);
            }
            ReloadView(null, null, null, false, true, true, true, true, false, false, false);
        }

        /// <summary>
        /// Redraws the tree that holds root and selects selectNode in it, when it is given, and
        /// lists root's items again in the file lists that show it.
        /// </summary>
        public void RefreshTree(TreeNode root, TreeNode selectNode)
        {
            NodeHelper catalog = root != null ? NodeHelper.GetOwnerFileTree(root) : ItemCatalog;
            ReloadView(catalog, root, selectNode, false, true, false, false, false, false, false, false);
            if (catalog != null && catalog.TreeView != null)
            {
                catalog.TreeView.Refresh();
                if (selectNode != null && selectNode.TreeView == catalog.TreeView)
                {
                    catalog.TreeView.SelectedNode = selectNode;
                }
            }
            A(true, false);
        }

        /// <summary>
        /// Links target to owner: target joins owner's attached nodes unless it is there
        /// already. Returns whether the link was added.
        /// </summary>
        public bool C(TreeNode owner, TreeNode target)
        {
            ItemFinder context = ((TreeItem)owner.Tag).Context;
            if (context.Nodes.Contains(target))
            {
                return false;
            }
            context.AddNodeIfAbsent(target);
            return true;
        }

        /// <summary>
        /// Removes the link from owner to target.
        /// </summary>
        public void c(TreeNode owner, TreeNode target)
        {
            ((TreeItem)owner.Tag).Context.Nodes.Remove(target);
        }

        /// <summary>
        /// Called when a transfer is not confirmed: the commands return to the state of the
        /// current selection.
        /// </summary>
        private void be(object sender, EventArgs e)
        {
            A(true, false);
        }

        /// <summary>
        /// Carries out a drop without asking: the dropped items are pasted at the recorded drop
        /// target, moved when the drag source was cut.
        /// </summary>
        public void ExecuteDefaultDrop(object sender, DragEventArgs e)
        {
            ReloadTreeAndList(sender, e);
        }

        /// <summary>
        /// Undoes the last recorded change of the current catalog.
        /// </summary>
        private void UndoLastAction(object sender, EventArgs e)
        {
            if (ItemCatalog.CurrentIndex != 0)
                GoBackSteps(1);
        }

        /// <summary>
        /// Fills the Undo history item as the Edit menu opens, so that it has a submenu to show.
        /// </summary>
        private void BuildUndoHistoryMenu(object sender, CancelEventArgs e)
        {
            BuildNavigationMenu(undoHistoryMenuItem, e);
        }

        /// <summary>
        /// Redoes the change after the current position of the catalog's history.
        /// </summary>
        private void RedoLastAction(object sender, EventArgs e)
        {
            if (ItemCatalog.CurrentIndex != ItemCatalog.EntryCount)
                GoForwardSteps(1);
        }

        /// <summary>
        /// Puts the window title in line with the current catalog and the commands in line with
        /// the selection.
        /// </summary>
        public void RefreshStatus()
        {
            Text = ItemCatalog != null && ItemCatalog.TreeView != null && ItemCatalog.TreeView.Tag is TreeItem
                ? Path.GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + StringTable.GetString51() + appTitle
                : appTitle;
            A(true, true);
        }

        /// <summary>
        /// Drops the catalogs whose windows were closed from the list of open catalogs.
        /// </summary>
        public void RefreshDocumentList()
        {
            treePages.RemoveAll(catalog => catalog == null || catalog.IsDisposed);
            if (ItemCatalog == null || ItemCatalog.IsDisposed)
            {
                ItemCatalog = treePages.Count != 0 ? treePages[0] : ItemCatalog;
            }
        }

        /// <summary>
        /// Forgets the back and forward history of the current catalog.
        /// </summary>
        private void ResetNavigation()
        {
            backButton.Enabled = forwardButton.Enabled = false;
        }

        /// <summary>
        /// Shows the docked panes that the settings ask for.
        /// </summary>
        private void ApplyPanelLayout()
        {
            showPanelMenuItem.Checked = ExtensionRegistry.ShowPanel;
            detailsMenuItem.Checked = detailsButton.Checked = ExtensionRegistry.ShowDetails;
        }

        /// <summary>
        /// Applies the window position settings to the menu items that show them.
        /// </summary>
        private void UpdateLayout()
        {
            keepPositionMenuItem.Checked = keepPositionMenuItem2.Checked = ExtensionRegistry.KeepWindowPosition;
        }

        /// <summary>
        /// Returns whether key was pressed since the last check; clear forgets the key press.
        /// The key is recorded by the key handler of the window and by the dialogs of long jobs.
        /// </summary>
        public bool IsKeyDown(Keys key, bool clear)
        {
            Application.DoEvents();
            bool pressed = JobKeyPressed == key;
            if (pressed && clear)
            {
                JobKeyPressed = Keys.None;
            }
            return pressed;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            JobKeyPressed = e.KeyCode;
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Fills the submenus of a folder menu when it opens: each subfolder entry gets its own
        /// folder menu and the click handler that the menu carries in its Tag.
        /// </summary>
        private void PopulateDropDown(object sender, CancelEventArgs e)
        {
            App.FileTree.ContextMenu menu = (App.FileTree.ContextMenu)sender;
            EventHandler handler = (EventHandler)menu.Tag;
            foreach (ToolStripItem item in menu.Items)
            {
                App.FileTree.MenuItem entry = item as App.FileTree.MenuItem;
                if (entry != null && entry.Owner == menu && !entry.HasDropDownItems && entry.Tag is string && entry != menu.Items[0])
                {
                    App.FileTree.ContextMenu submenu = CreateFolderMenu((string)entry.Tag, true, handler);
                    if (submenu != null)
                    {
                        entry.DropDown = submenu;
                    }
                }
            }
        }

        /// <summary>
        /// Groups entries by id: every entry is added to the list of its id. With includeAll,
        /// entries without an id are added too.
        /// </summary>
        public static void AddEntriesById(Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById, List<ClassDataControl.NodeEntry> entries, bool includeAll)
        {
            foreach (ClassDataControl.NodeEntry entry in entries)
            {
                ulong id = entry.Tag.Id;
                if (id == 0 && !includeAll)
                {
                    continue;
                }
                List<ClassDataControl.NodeEntry> list;
                if (!entriesById.TryGetValue(id, out list))
                {
                    entriesById.Add(id, list = new List<ClassDataControl.NodeEntry>());
                }
                list.Add(entry);
            }
        }

        /// <summary>
        /// Returns the node whose picture stands for node on a contact sheet: the first linked
        /// node that has a file, or the node itself. map receives the path of that node.
        /// </summary>
        private static TreeNode ResolveIndexNode(TreeNode node, string comment, int lineFeedLength, int maxLine, bool notice, out string map)
        {
            TreeNode index = node;
            foreach (TreeNode linked in ((TreeItem)node.Tag).Context.Nodes)
            {
                if (File.Exists(((TreeItem)linked.Tag).FullPath))
                {
                    index = linked;
                    break;
                }
            }
            map = ((TreeItem)index.Tag).FullPath;
            return index;
        }

        /// <summary>
        /// Loads the picture at path scaled to fit the size in option.
        /// </summary>
        private static Image LoadResizedImage(string path, ref IntRange option)
        {
            int status = 0;
            return LoadThumbnail(path, option.Start, ref status, false);
        }
    }

    public partial class fenbeTix
    {
        /// <summary>
        /// The names under which the catalogs, the import and the scans reach the registry of
        /// creation stamps.
        /// </summary>
        public partial class PathRegistry
        {
            public long b(string path)
            {
                return GetFileCreationStamp(path);
            }

            public long ForFile(string path)
            {
                return GetFileCreationStamp(path);
            }

            public long GetId(string path)
            {
                return GetFileCreationStamp(path);
            }

            public long GetFileStamp(string path)
            {
                return GetFileCreationStamp(path);
            }

            public long Compute(string path)
            {
                return GetFileCreationStamp(path);
            }

            public long C(string path)
            {
                return GetFolderCreationStamp(path);
            }

            public long ForDirectory(string path)
            {
                return GetFolderCreationStamp(path);
            }

            public bool IsKnownArchive(string folder)
            {
                return ScanFiles(folder);
            }

            public string ReadEntry(string folder, long stamp, ref bool ambiguous)
            {
                return GetFileName(folder, stamp, ref ambiguous);
            }

            public bool LoadArchive(string folder)
            {
                return ScanFolders(folder);
            }

            public string FindEntry(string folder, long stamp, ref bool ambiguous)
            {
                return GetFolderName(folder, stamp, ref ambiguous);
            }

            public void Flush()
            {
                ClearAll();
            }
        }

        public partial class NodeDragDrop
        {
            /// <summary>The nodes or list items that were cut, copied or dragged.</summary>
            public List<object> SelectedNodes = new List<object>();
            /// <summary>The node that holds the selection (the folder it was taken from).</summary>
            public TreeNode SelectedNode;
            /// <summary>Set when the selection was cut, so that pasting moves it.</summary>
            public bool IsCut;
            /// <summary>Set to carry out a drop at once, without the drop menu.</summary>
            public bool UseDefaultDrop;

            /// <summary>Forgets the selection.</summary>
            public void ClearSelection()
            {
                SelectedNodes.Clear();
                SelectedNode = null;
                IsCut = false;
            }

            // The names under which the trees, lists and dialogs reach the selection and the
            // methods above.
            public List<object> Items
            {
                get { return SelectedNodes; }
            }
            public List<object> dmo
            {
                get { return SelectedNodes; }
            }
            public List<object> CutNodes
            {
                get { return SelectedNodes; }
            }
            public bool dmn
            {
                get { return UseDefaultDrop; }
                set { UseDefaultDrop = value; }
            }
            public bool IsCutPending
            {
                get { return IsCut; }
                set { IsCut = value; }
            }

            public void Reset()
            {
                ClearSelection();
            }

            public void ClearCutNodes()
            {
                ClearSelection();
            }

            /// <summary>Makes node, taken from source, the selection.</summary>
            public void A(TreeNode source, TreeNode node)
            {
                ClearSelection();
                SelectedNode = source;
                if (node != null)
                {
                    SelectedNodes.Add(node);
                }
            }

            /// <summary>Makes the nodes of the list items, taken from source, the selection.</summary>
            public void A(TreeNode source, ListView.SelectedListViewItemCollection items)
            {
                ClearSelection();
                SelectedNode = source;
                foreach (ListViewItem item in items)
                {
                    SelectedNodes.Add(item.Tag);
                }
            }

            /// <summary>
            /// Whether the selection may be inserted between other nodes: it holds tree nodes only.
            /// </summary>
            public bool a()
            {
                return SelectedNodes.Count != 0 && SelectedNodes.TrueForAll(item => item is TreeNode);
            }

            public bool A(List<TreeNode> otherNodes, IDataObject dataObject, bool allowDummies, bool requireNew, bool strict, bool singleOnly)
            {
                return CanPasteNodes(otherNodes, dataObject, allowDummies, requireNew, strict, singleOnly);
            }

            public bool CanPaste(List<TreeNode> otherNodes, IDataObject dataObject, bool allowDummies, bool requireNew, bool strict, bool singleOnly)
            {
                return CanPasteNodes(otherNodes, dataObject, allowDummies, requireNew, strict, singleOnly);
            }

            public bool Begin(IDataObject dataObject, TreeNode targetNode, TreeNode referenceNode, int insertIndex, bool keepLevel, bool insertOption, bool recurse, bool linkOnly, bool singleCreate, bool skipReset, bool autoSort, List<object> insertedNodes)
            {
                return PasteNodes(dataObject, targetNode, referenceNode, insertIndex, keepLevel, insertOption, recurse, linkOnly, singleCreate, skipReset, autoSort, insertedNodes);
            }

            public bool Paste(IDataObject dataObject, TreeNode targetNode, bool clearFirst)
            {
                return LinkFiles(dataObject, targetNode, clearFirst);
            }

            public DialogResult A(NodeHelper tree, TreeNode targetNode, string targetPath, TreeNode sourceNode, List<TreeNode> items, int insertIndex, int insertStep, bool checkDuplicates, bool replaceDuplicates, bool copyNode, bool requireSupported, bool includeChildren, bool currentOnly, bool promptOption, bool markModified, ref bool confirm, ref bool confirmAll, List<object> added)
            {
                return AddNodeRecursive(tree, targetNode, targetPath, sourceNode, items, insertIndex, insertStep, checkDuplicates, replaceDuplicates, copyNode, requireSupported, includeChildren, currentOnly, promptOption, markModified, ref confirm, ref confirmAll, added);
            }

            public DialogResult ShowTransferDialog(NodeHelper helper, TreeNode targetNode, IDataObject dataObject, string targetPath, List<TreeNode> siblings, int index, bool option1, bool option2, bool option3, bool option4, bool multiple, ref bool applyToAll, bool option5, bool option6, bool deferred, List<object> pendingItems)
            {
                return ConfirmPaste(helper, targetNode, dataObject, targetPath, siblings, index, option1, option2, option3, option4, multiple, ref applyToAll, option5, option6, deferred, pendingItems);
            }
        }
    }
}
