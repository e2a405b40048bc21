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
            bool treeFocused = ItemCatalog != null && ItemCatalog.Tree != null && ItemCatalog.Tree.Focused;
            bool listFocused = TreeController != null && TreeController.ItemList != null && TreeController.ItemList.Focused;
            bool hasSelection = treeFocused ? ItemCatalog.Tree.SelectedNode != null : listFocused && TreeController.ItemList.SelectedItems.Count != 0;
            if (updateMenus)
            {
                cutMenuItem.Enabled = copyPathMenuItem.Enabled = deleteMenuItem.Enabled = removeMenuItem.Enabled = hasSelection;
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
            if (refreshTree && catalog != null && catalog.Tree != null)
            {
                catalog.Tree.Refresh();
            }
            if (refreshLists)
            {
                foreach (ExplorerView view in new List<ExplorerView>(cnf))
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
            foreach (NodeHelper catalog in new List<NodeHelper>(cnc))
            {
                ReloadView(catalog, null, null, true, false, false, false, false, false, false, false);
            }
            ReloadView(null, null, null, false, true, true, true, true, false, false, false);
        }

        /// <summary>
        /// Redraws the tree that holds root and selects selectNode in it, when it is given.
        /// </summary>
        public void RefreshTree(TreeNode root, TreeNode selectNode)
        {
            NodeHelper catalog = root != null ? NodeHelper.FromNode(root) : ItemCatalog;
            if (catalog != null && catalog.Tree != null)
            {
                catalog.Tree.Refresh();
                if (selectNode != null && selectNode.TreeView == catalog.Tree)
                {
                    catalog.Tree.SelectedNode = selectNode;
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
            ContextState context = ((TreeItem)owner.Tag).Context;
            if (context.gvy.Contains(target))
            {
                return false;
            }
            context.A(target);
            return true;
        }

        /// <summary>
        /// Removes the link from owner to target.
        /// </summary>
        public void c(TreeNode owner, TreeNode target)
        {
            ((TreeItem)owner.Tag).Context.gvy.Remove(target);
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
        /// Undoes the last recorded change of the current catalog.
        /// </summary>
        private void UndoLastAction(object sender, EventArgs e)
        {
            GoBackSteps(1);
        }

        /// <summary>
        /// Puts the window title in line with the current catalog and the commands in line with
        /// the selection.
        /// </summary>
        public void RefreshStatus()
        {
            Text = ItemCatalog != null && ItemCatalog.Tree != null && ItemCatalog.Tree.Tag is TreeItem
                ? Path.GetFileName(((TreeItem)ItemCatalog.Tree.Tag).FullPath) + StringTable.GetString51() + appTitle
                : appTitle;
            A(true, true);
        }

        /// <summary>
        /// Drops the catalogs whose windows were closed from the list of open catalogs.
        /// </summary>
        public void RefreshDocumentList()
        {
            cnc.RemoveAll(catalog => catalog == null || catalog.IsDisposed);
            if (ItemCatalog == null || ItemCatalog.IsDisposed)
            {
                ItemCatalog = cnc.Count != 0 ? cnc[0] : ItemCatalog;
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
            bool pressed = cmq == key;
            if (pressed && clear)
            {
                cmq = Keys.None;
            }
            return pressed;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            cmq = e.KeyCode;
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
            foreach (TreeNode linked in ((TreeItem)node.Tag).Context.gvy)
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
        public partial class NodeDragDrop
        {
            /// <summary>The nodes or list items that were cut, copied or dragged.</summary>
            public List<object> SelectedNodes = new List<object>();
            /// <summary>Set when the selection was cut, so that pasting moves it.</summary>
            public bool IsCut;

            /// <summary>Forgets the selection.</summary>
            public void ClearSelection()
            {
                SelectedNodes.Clear();
                IsCut = false;
            }
        }
    }
}
