/*
 * Context-menu handlers on the main form change tree nodes (color index, flag bits and link lists,
 * foreground color) and build cascading menus from the ItemCatalog entry collections. An editing
 * handler picks a primary node: the current tree node, or SelectedListNode when the focused item
 * list has more than one selection. It then shows a dialog and, on confirmation, records an
 * undoable action on the owning NodeHelper. Most of these handlers follow the same pattern: a new
 * ActionContext, a before snapshot (AddNode with true), the change, an after snapshot (AddNode
 * with false), then PushHistory of BeginRange. Bulk changes run between BeginTreeUpdate and
 * EndTreeUpdate under a wait cursor, and the non-empty handlers clear IsBusy on entry and set it
 * again on exit. The menu builders store a NodeEntry in each item's Tag, which
 * NavigateToMenuTarget reads when an item is clicked.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using App.FileTree;
using App.Ui;
using App.Dialogs;
using Explorer;
using Resources;
using System.Drawing;
using System;
using System.Collections.Generic;


namespace fenbeTix
{
    public partial class fenbeTix : System.Windows.Forms.Form
    {

        #region "Context Menu"

        /// <summary>
        /// Opens PropertiesDialog with the primary node's ColorIndex. On OK it writes the chosen
        /// index to the primary node and then copies it to every other selected list item,
        /// recording undo snapshots around each node. The tree refresh, window close and reopen at
        /// the end run whether or not the dialog was confirmed.
        /// </summary>
        private void EditItemProperties(object sender, System.EventArgs e)
        {
            this.IsBusy = false;
            TreeNode nNode;
            string Title;
            bool bMultiSelect;
            var selected = new List<ListViewItem>();
            
            // Multi-select mode needs both list focus and two or more selected items. A single
            // selected list item, or tree focus, falls back to CurrentNode.
            if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1)
            {
                // ToList copies the selection into a separate list, so later loops do not depend
                // on the live SelectedItems collection while dialogs are open.
                selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList();
                nNode = this.SelectedListNode;
                Title = StringTable.CachedString867() + this.SelectedListNode.Text + StringTable.GetString51();

                bMultiSelect = true;
            }
            else
            {
                nNode = this.CurrentNode;
                Title = nNode.Text;

                bMultiSelect = false;
            }

            NodeHelper IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            
            // The dialog starts from the primary node's current ColorIndex; bMultiSelect only
            // changes how the dialog is set up, because copying to the peers happens below.
            var colForm = new PropertiesDialog(bMultiSelect, StringTable.CachedString868() + Title, ((TreeItem)nNode.Tag).Context.ColorIndex)
            { ShowInTaskbar = this.ShowInTaskbar };
            if (colForm.ShowDialog() == DialogResult.OK)
            {
                // The ActionContext must exist before any AddNode call. It is keyed by the current
                // ChangeCount and uses undo only when ExtensionRegistry.UndoMode is nonzero.
                IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString869(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
                // The snapshot with true is taken before any field changes, so undo can restore
                // the old values.
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString869(), IndexForm.ChangeCount, true, nNode);
                ((TreeItem)nNode.Tag).Created |= 0x4000000000000000L;
                ((TreeItem)nNode.Tag).Context.ColorIndex = colForm.SelectedIndex;
                ((TreeItem)nNode.Tag).Context.ChangedFields |= 0x10000L;
                // Modified is stamped with DateTime.Now.ToBinary() only for items whose Order is
                // 2; other items keep their timestamp.
                if (((TreeItem)nNode.Tag).Order == 2)
                    ((TreeItem)nNode.Tag).Modified = DateTime.Now.ToBinary();
                IndexForm.ApplyNodeColor(nNode, false, false);

                // Setting bit 0 of ChangeCount marks that a change happened; the after snapshot
                // and the later BeginRange read this updated value.
                IndexForm.ChangeCount |= 1;
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString869(), IndexForm.ChangeCount, false, nNode);


                // Peers are processed only after the primary node is done, because they copy its
                // new ColorIndex instead of reading the dialog again.
                if (bMultiSelect)
                {
                    Cursor current = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    IndexForm.BeginTreeUpdate();
                    foreach (ListViewItem mNode in selected)
                    {
                        // The primary node is one of the selected items, so it is skipped here to
                        // avoid snapshotting and changing it twice.
                        if (((TreeNode)mNode.Tag) != nNode)
                        {
                            // Each peer gets its own before and after pair inside the same
                            // ActionContext, so one undo reverts the whole batch.
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString869(), IndexForm.ChangeCount, true, (TreeNode)mNode.Tag);
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Created |= 0x4000000000000000L;
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ColorIndex = ((TreeItem)nNode.Tag).Context.ColorIndex;
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ChangedFields |= 0x10000L;
                            if (((TreeItem)nNode.Tag).Order == 2)
                                ((TreeItem)((TreeNode)mNode.Tag).Tag).Modified = DateTime.Now
                                    .ToBinary();
                            IndexForm.ApplyNodeColor((TreeNode)mNode.Tag, false, false);

                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString869(), IndexForm.ChangeCount, false, (TreeNode)mNode.Tag);
                        }

                    }
                    IndexForm.EndTreeUpdate();
                    Cursor.Current = current;
                }

                // BeginRange closes the action at the final ChangeCount, and PushHistory stores
                // the result; this runs only on the OK path.
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false));
            }

            // The dialog is disposed here rather than in a using block, so an exception between
            // ShowDialog and this line would leave it undisposed.
            colForm.Dispose();

            // The refresh runs even after Cancel, so the view is always rebuilt from RootNode and
            // the current item is reopened.
            this.RefreshTree(this.RootNode, null);
            CloseAllWindows();
            OpenItem(null, null, this.CurrentNode, null);

            this.IsBusy = true;
        }

        /// <summary>
        /// Shows NodeOptionsWindow for the primary node's flags and links. The before snapshots of
        /// the node and the entry collections are taken while the window is set up but not yet
        /// shown. On OK it applies the result to the primary node, copies selected bits and LinkIds
        /// to multi-selected peers, or, for a single node, offers to push the link state to its
        /// related nodes.
        /// </summary>
        private void ConfigureItemFlags(object sender, System.EventArgs e)
        {
            this.IsBusy = false;

            // bRefresh starts true and is cleared only when a node fails the HasFlag test; it
            // later gates the single-node propagation prompt and is passed to the options window.
            bool bFavFolder, bFlagState, bFavState, bLinkState, bGridSelected, bMultiSelect, bRefresh = true;
            TreeNode nNode;
            string Title;
            var selected = new List<ListViewItem>();
            if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1)
            {
                selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList();
                nNode = this.SelectedListNode;
                Title = StringTable.CachedString867() + this.SelectedListNode.Text + StringTable.GetString51();

                bMultiSelect = true;
                // In multi-select mode bRefresh stays true only if every selected item passes
                // HasFlag(…, 0x200007L, true); the scan stops at the first failure.
                foreach (ListViewItem item in TreeController.ItemList.SelectedItems)
                {
                    if (!NodeHelper.HasFlag((TreeNode)item.Tag, 0x200007L, true))
                    {
                        bRefresh = false;
                        break;
                    }
                }
            }
            else
            {
                nNode = this.CurrentNode;
                Title = nNode.Text;

                bMultiSelect = false;
                bRefresh = NodeHelper.HasFlag(nNode, 0x200007L, true);
            }
            var IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            int iCount, iFolderCount;
            // CountNodes recounts the whole tree from the root, and NodeCounter becomes the sum of
            // the item and folder counts. NodesByKey must be current because the options window
            // receives it.
            IndexForm.NodesByKey = IndexForm.CountNodes(IndexForm.TreeView.Nodes[0], false, true, -1, out iCount, out iFolderCount);
            IndexForm.NodeCounter = iCount + iFolderCount;

            // bFlagState is true when bit 4 of Created is clear, and bGridSelected is simply its
            // negation. For example, Created = 6 gives bFlagState false and bGridSelected true;
            // Created = 2 gives bFlagState true.
            bFlagState = (((TreeItem)nNode.Tag).Created & 4L) == 0;
            // bFavState is true when bit 2 of Created is clear, or when bFlagState holds and
            // HasFlag(nNode, 2L, false) does. With Created = 6 both parts fail, so it is false.
            bFavState = (((TreeItem)nNode.Tag).Created & 2L) == 0 || bFlagState && NodeHelper.HasFlag(nNode, 2L, false);
            bFavFolder = NodeHelper.HasFlag(nNode, 4L, false);
            bGridSelected = !bFlagState;
            // The link bit is read before the dialog. It is compared with the value after the
            // dialog to decide whether the propagation prompt appears.
            bLinkState = (((TreeItem)nNode.Tag).Created & 0x100000000L) != 0;

            // The title shows either a fixed label (when bFlagState) or the node's tags from
            // BuildNodeTags. The three Created bits come from the nearest ancestor that
            // FindAncestorWithFlag returns for flag 4.
            NodeOptionsWindow.ShowNodeDetails(Title +
                StringTable.CachedString870() + ((bFlagState) ? StringTable.CachedString871() : NodeHelper.BuildNodeTags(nNode)) +
                StringTable.CachedString872(),
                nNode,
                true,
                bFavState,
                bFavFolder,
                (((TreeItem)NodeHelper.FindAncestorWithFlag(nNode, 4L, true).Tag).Created & 0x2000000L) != 0,
                (((TreeItem)NodeHelper.FindAncestorWithFlag(nNode, 4L, true).Tag).Created & 0x2000000L) != 0,
                (((TreeItem)NodeHelper.FindAncestorWithFlag(nNode, 4L, true).Tag).Created & 0x10000L) != 0,
                true, true, false, bRefresh, IndexForm.PrimaryEntries, IndexForm.SecondaryItems, IndexForm.Entries, ((TreeItem)nNode.Tag).Context.LinkIds,
				IndexForm.NodesByKey);
            // These snapshots are recorded after ShowNodeDetails but before ShowDialog, so they
            // hold the state before any user edit.
            IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString873(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
            IndexForm.ActiveEntry.AddNode(StringTable.CachedString873(), IndexForm.ChangeCount, true, nNode);
            // PrimaryEntries is snapshotted only when SavedFlags overlaps ArchiveScanMask. The
            // after snapshot below uses the same test, so before and after snapshots stay paired.
            if ((IndexForm.SavedFlags & NodeHelper.ArchiveScanMask) != 0)
                IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, true, (object)IndexForm.PrimaryEntries);

            IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, true, (object)IndexForm.SecondaryItems);
            IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, true, (object)IndexForm.Entries);

            if (NodeOptionsWindow.ShowDialog() == DialogResult.OK)
            {
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                IndexForm.BeginTreeUpdate();
                // From this point the primary node already holds the dialog's edits; these lines
                // mark it changed, recolor it and refresh its catalog state before the after
                // snapshot.
                IndexForm.ChangeCount |= 1;
                ((TreeItem)nNode.Tag).Created |= 0x4000000000000000L;
                ((TreeItem)nNode.Tag).Context.ChangedFields |= 0x80000L;
                IndexForm.ApplyNodeColor(nNode, false, false);

                ItemCatalog.RefreshNodeState(nNode, true, false, true, 0);

                IndexForm.ActiveEntry.AddNode(StringTable.CachedString873(), IndexForm.ChangeCount, false, nNode);
                if ((IndexForm.SavedFlags & NodeHelper.ArchiveScanMask) != 0)
                    IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, false, (object)IndexForm.PrimaryEntries);

                IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, false, (object)IndexForm.SecondaryItems);
                IndexForm.ActiveEntry.AddObject(StringTable.CachedString782(), IndexForm.ChangeCount, false, (object)IndexForm.Entries);
                


                if (bMultiSelect)
                {

                    foreach (ListViewItem mNode in selected)
                    {
                        if ((TreeNode)mNode.Tag != nNode)
                        {
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString873(), IndexForm.ChangeCount, true, (TreeNode)mNode.Tag);
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.LinkIds = new List<ulong>(((TreeItem)nNode.Tag).Context.LinkIds);
                            // Only single bits are copied, using (peer & ~mask) | (primary &
                            // mask). For example, a peer with 0x10000 set and a primary without it
                            // ends with that bit cleared. Which bits are copied depends on
                            // bGridSelected, bFavFolder and bFavState as computed before the
                            // dialog.
                            if (bGridSelected)
                            {
                                if (bFavFolder)
                                {
                                    ((TreeItem)((TreeNode)mNode.Tag).Tag).Created = (((TreeItem)((TreeNode)mNode.Tag).Tag).Created &
                                                 ~0x2000000L) |
                                                 (((TreeItem)nNode.Tag).Created & 0x2000000L);
                                    ((TreeItem)((TreeNode)mNode.Tag).Tag).Created = (((TreeItem)((TreeNode)mNode.Tag).Tag).Created &
                                                        ~0x10000L) |
                                                        (((TreeItem)nNode.Tag).Created &
                                                        0x10000L);
                                }
                                ((TreeItem)((TreeNode)mNode.Tag).Tag).Created = (((TreeItem)((TreeNode)mNode.Tag).Tag).Created &
                                                 ~0x20000000L) |
                                             (((TreeItem)nNode.Tag).Created & 0x20000000L);
                            }
                            else if (bFavState)
                            {
                                ((TreeItem)((TreeNode)mNode.Tag).Tag).Created = (((TreeItem)((TreeNode)mNode.Tag).Tag).Created &
                                                 ~0x10000L) |
                                             (((TreeItem)nNode.Tag).Created &
                                        0x10000L);
                                ((TreeItem)((TreeNode)mNode.Tag).Tag).Created = (((TreeItem)((TreeNode)mNode.Tag).Tag).Created &
                                                 ~0x10000000000L) |
                                             (((TreeItem)nNode.Tag).Created & 0x10000000000L);
                            }


                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Created |= 0x4000000000000000L;
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ChangedFields |= 0x80000L;
                            // Image indexes are recalculated only when
                            // ExtensionRegistry.FixedIcons is off; otherwise the peer keeps its
                            // icon.
                            if (!ExtensionRegistry.FixedIcons)
                                ((TreeNode)mNode.Tag).ImageIndex =
                                ((TreeNode)mNode.Tag).SelectedImageIndex =
                                    IndexForm.GetImageIndex((TreeNode)mNode.Tag,
                                                ((TreeNode)mNode.Tag).ImageIndex);
                            IndexForm.ApplyNodeColor((TreeNode)mNode.Tag, false, false);
                            ItemCatalog.RefreshNodeState((TreeNode)mNode.Tag, true, false, true, 0);

                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString873(), IndexForm.ChangeCount, false, (TreeNode)mNode.Tag);
                        }
                    }
                }
                else if (bRefresh && (bLinkState | (((TreeItem)nNode.Tag).Created & 0x100000000L) != 0))
                {
                    // The prompt appears for a single node when bRefresh holds and the link bit
                    // was set before or after the dialog. Flag picks the wording from the bit's
                    // current value.
                    var Flag = ((((TreeItem)nNode.Tag).Created & 0x100000000L) != 0)
                                   ? StringTable.CachedString875()
                                   : StringTable.CachedString874();
                    var pDialog = new MessageDialog(StringTable.CachedString876() + Flag + StringTable.CachedString877() + Flag + StringTable.CachedString878() + Flag + StringTable.CachedString879(), Flag + StringTable.CachedString880(),
                                          StringTable.CachedString881() +
                                        Flag, this.Font, SystemIcons.Question, 3, DialogResult.None,
                        DialogResult.Yes, DialogResult.No,
                        StringTable.GetString0(), StringTable.GetString0(), false,
                        StringTable.CachedString882() + Flag + StringTable.CachedString883(),
                        StringTable.CachedString884() + Flag + StringTable.CachedString885(), false)
                    { ShowInTaskbar = this.ShowInTaskbar };
                    DialogResult dialog = pDialog.ShowDialog();
                    // The dialog's third option is inverted into bSubCheck, which is passed to
                    // FindAdjacentNode to control which nodes the walk reaches.
                    bool bSubCheck = !pDialog.ThirdOptionChecked;
                    pDialog.Dispose();

                    if (dialog == DialogResult.Yes)
                    {
                        // The index map is built once and shared by every AttachFilterItems call
                        // in the walk, instead of being rebuilt for each node.
                        Dictionary<string, List<ulong>> linkMap = IndexForm.BuildIndexMap();
                        TreeNode tNode = nNode;
                        // Each call passes the previous result back in, so the walk continues from
                        // tNode and ends when FindAdjacentNode returns null.
                        while ((tNode = NodeHelper.FindAdjacentNode(nNode, true, bSubCheck, true, false, false, tNode)) != null)
                        {
                            // Nodes that already have the link bit are left alone. Others receive
                            // a copy of the primary's LinkIds if the primary has the bit, or an
                            // empty list if it does not.
                            if ((((TreeItem)tNode.Tag).Created & 0x100000000L) == 0)
                            {
                                IndexForm.ActiveEntry.AddNode(StringTable.CachedString886(), IndexForm.ChangeCount, true, tNode);
                                if ((((TreeItem)nNode.Tag).Created & 0x100000000L) != 0)
                                {
                                    ((TreeItem)tNode.Tag).Context.LinkIds = new List<ulong>(((TreeItem)nNode.Tag).Context.LinkIds);
                                }
                                else
                                {
                                    ((TreeItem)tNode.Tag).Context.LinkIds = new List<ulong>();
                                }
                                ((TreeItem)tNode.Tag).Created |= 0x4000000000000000L;
                                ((TreeItem)tNode.Tag).Context.ChangedFields |= 0x80000L;
                                IndexForm.AttachFilterItems(tNode, linkMap);

                                IndexForm.ActiveEntry.AddNode(StringTable.CachedString886(), IndexForm.ChangeCount, false, tNode);
                            }

                        }
                    }

                }

                // Link records collected by the options window are applied after all per-node
                // changes and before the visible nodes are refreshed.
                IndexForm.ApplyRenames(NodeOptionsWindow.NodeTree.linkRecords);
                IndexForm.RefreshVisibleNodes(IndexForm.TreeView.Nodes[0], true);
                IndexForm.EndTreeUpdate();
                Cursor.Current = current;
                // History is pushed only after EndTreeUpdate and after the cursor is restored, so
                // the recorded range includes every peer and propagated node.
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false));
                IndexForm.RefreshView();
                this.ReloadView(IndexForm, this.RootNode, null, true, true, true, false, true, true, true, false);
                CloseAllWindows();
            }
            else
                IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false);

            // Runs on both the OK and Cancel paths.
            this.A(true, false);

            this.IsBusy = true;
        }

        /// <summary>
        /// Asks for confirmation, then runs AttachFilterItems with an index built from
        /// PrimaryEntries. With tree focus it walks from the current node through the nodes
        /// FindAdjacentNode returns; with list focus it covers each selected list item.
        /// </summary>
        private void DeleteSelectedItems(object sender, System.EventArgs e)
        {
            this.IsBusy = false;
            TreeNode nNode = this.CurrentNode;
            var strTitle = StringTable.CachedString808();
            var selected = new List<ListViewItem>();
            NodeHelper IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            bool blFocus;
            // The assignment stores tree focus in blFocus and tests it in the same step. The title
            // names the current node for tree focus, the single selected item when exactly one
            // list item is selected, and otherwise keeps the default string.
            if (blFocus = IndexForm.TreeView.Focused)
                strTitle = StringTable.String550() + nNode.Text + StringTable.CachedString887();
            else
            {
                if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count != 0)
                {
                    selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList();
                    if (TreeController.ItemList.SelectedItems.Count == 1)
                        strTitle = ((TreeNode)TreeController.ItemList.SelectedItems[0].Tag).Text;
                }
            }
            var aiMode = new MessageDialog(strTitle + StringTable.CachedString888(), StringTable.CachedString889(),
                                StringTable.CachedString890(), this.Font,
                                SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes,
                                DialogResult.No) { ShowInTaskbar = this.ShowInTaskbar };
            DialogResult Result = aiMode.ShowDialog();
            aiMode.Dispose();

            if (Result == DialogResult.Yes)
            {
                IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString891(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                IndexForm.BeginTreeUpdate();
                // The index is built once, before either branch, and reused for every node
                // processed.
                Dictionary<string, List<ulong>> extensionIndex = BuildExtensionIndex(IndexForm.PrimaryEntries, false);

                if (IndexForm.TreeView.Focused)
                {
                    TreeNode tNode = nNode;

                    // The do-while always handles nNode first. The & does not short-circuit, so
                    // FindAdjacentNode is evaluated even when blFocus is false, and the loop ends
                    // on a false blFocus or a null result.
                    do
                    {
                        IndexForm.AttachFilterItems(tNode, extensionIndex);
                    } while ((blFocus & (tNode = NodeHelper.FindAdjacentNode(nNode,
                                true, true, true, false, true, tNode)) != null));

                }
                else if (TreeController.ItemList.Focused)
                {


                    // This uses the selection copied before the confirmation dialog, not the
                    // list's current selection.
                    foreach (ListViewItem mNode in selected)
                    {
                        IndexForm.AttachFilterItems((TreeNode)mNode.Tag, extensionIndex);
                    }

                }
                Cursor.Current = current;
                IndexForm.EndTreeUpdate();
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false));


                this.RefreshTree(this.RootNode, null);
                CloseAllWindows();
            }

            this.IsBusy = true;
        }

        /// <summary>
        /// Handles a click on a catalog menu item. It looks up the item's NodeEntry id in
        /// PrimaryEntries, then in SecondaryItems, and when found adds a node with that id under
        /// CurrentNode as one undoable action.
        /// </summary>
        private void NavigateToMenuTarget(object sender, System.EventArgs e)
        {
            this.IsBusy = false;
            NodeHelper IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            ulong id = ((ClassDataControl.NodeEntry)((ToolStripItem)sender).Tag).Tag.Id;
            ClassDataControl.NodeEntry entry;
            // SecondaryItems is searched only when PrimaryEntries has no match; if neither
            // matches, the tree is left unchanged.
            if ((entry = ClassDataControl.FindEntryById(id, IndexForm.PrimaryEntries)) != null ||
                (entry = ClassDataControl.FindEntryById(id, IndexForm.SecondaryItems)) != null)
            {
                TreeNode nNode = this.CurrentNode;
                IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString892(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString892(), IndexForm.ChangeCount, true, nNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                IndexForm.BeginTreeUpdate();
                // With tree focus the new node becomes the TreeView selection; with list focus it
                // becomes CurrentNode. With neither focused, nothing is added, but the snapshots
                // and history push still run.
                if (IndexForm.TreeView.Focused)
                    IndexForm.TreeView.SelectedNode = IndexForm.AddNodeWithId(this.CurrentNode, this.LinkImageIndex, 2717908998L, entry.Tag.Id, ClassDataControl.LeafName(entry.Path));
                else if (TreeController.ItemList.Focused)
                    this.CurrentNode = IndexForm.AddNodeWithId(this.CurrentNode, this.LinkImageIndex, 2717908998L, entry.Tag.Id, ClassDataControl.LeafName(entry.Path));
                IndexForm.EndTreeUpdate();
                Cursor.Current = current;
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString892(), IndexForm.ChangeCount, false, nNode);
                // BeginRangeWithValue stores CurrentNode with the range, in addition to the
                // ChangeCount that BeginRange records elsewhere.
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRangeWithValue(IndexForm.ChangeCount, false, (object)this.CurrentNode));
                this.LastNode = null;
                this.RefreshTree(this.RootNode, this.CurrentNode);
                CloseAllWindows();
            }

            ((ToolStripItem)sender).Owner?.Dispose();
            this.IsBusy = true;
        }

        /// <summary>
        /// Appends to menu a clickable header for entry, a separator and one indented item per
        /// child entry, then returns menu. It returns null when entry is null or has no children.
        /// Children come from PrimaryEntries, or from SecondaryItems only if PrimaryEntries yields
        /// none.
        /// </summary>
        public App.FileTree.ContextMenu BuildMenuItems(App.FileTree.ContextMenu menu, bool bRecursive, ClassDataControl.NodeEntry entry, string indent)
        {
            if (entry != null)
            {
                List<ClassDataControl.NodeEntry> children;
                if ((children = ClassDataControl.FilterEntriesByPath(entry.Path, ItemCatalog.PrimaryEntries)).Count != 0 ||
                    (children = ClassDataControl.FilterEntriesByPath(entry.Path, ItemCatalog.SecondaryItems)).Count != 0)
                {
                    // Labels are the last path segment, plus the comment wrapped in two table
                    // strings when the comment differs from StringTable.GetString0().
                    var item = new App.FileTree.MenuItem(ClassDataControl.LeafName(entry.Path) +
                        (entry.Tag.Comment != StringTable.GetString0()
                            ? StringTable.String647() + entry.Tag.Comment + StringTable.GetString51()
                            : StringTable.GetString0()));
                    menu.Items.Add(item);
                    item.Click += this.NavigateToMenuTarget;
                    item.Tag = entry;
                    item.Image = IconResources.LinkIcon();
                    item.ImageTransparentColor = Color.Silver;
                    item.ShowCheckMark = ExtensionRegistry.MenuTheme;
                    menu.Items.Add(new ToolStripSeparator());
                    foreach (ClassDataControl.NodeEntry child in children)
                    {
                        item = new App.FileTree.MenuItem(indent + ClassDataControl.LeafName(child.Path) +
                            (child.Tag.Comment != StringTable.GetString0()
                                ? StringTable.String647() + child.Tag.Comment + StringTable.GetString51()
                                : StringTable.GetString0()));
                        menu.Items.Add(item);
                        item.Tag = child;
                        item.ShowCheckMark = ExtensionRegistry.MenuTheme;
                        // When recursive, each child's submenu is built right away. A child with
                        // its own children opens that submenu and has no Click handler. A child
                        // with none gets an empty drop-down that carries the child in its Tag and
                        // is filled by OnDropDownOpening, and it navigates when clicked.
                        if (bRecursive)
                        {
                            // Each level adds one more CachedString755 to the indent, so nested
                            // labels step further in with depth.
                            App.FileTree.ContextMenu subMenu = this.BuildMenuItems(new App.FileTree.ContextMenu(), bRecursive, child, indent + StringTable.CachedString755());
                            item.DropDown = subMenu ?? new App.FileTree.ContextMenu();
                            if (subMenu == null)
                            {
                                item.Click += this.NavigateToMenuTarget;
                                item.DropDown.Tag = child;
                                item.DropDown.Opening += this.OnDropDownOpening;
                                item.Image = IconResources.FolderIcon();
                                item.ImageTransparentColor = Color.Silver;
                                item.ShowCheckMark = ExtensionRegistry.MenuTheme;
                            }
                        }
                    }
                    return menu;
                }
            }
            return null;
        }

        /// <summary>
        /// Restores a selection from an object of unknown type. A TreeNode that belongs to a
        /// TreeView is selected directly. For an ExplorerView, the list selection is cleared and
        /// its PendingItems are selected again. Any other object, including a detached TreeNode, is
        /// ignored.
        /// </summary>
        public static void SelectItem(object target)
        {
            TreeNode node = target as TreeNode;
            if (node != null && node.TreeView != null)
            {
                node.TreeView.SelectedNode = node;
                return;
            }

            ExplorerView view = target as ExplorerView;
            if (view != null)
            {
                ListView list = view.ItemList;
                if (list != null)
                {
                    list.SelectedItems.Clear();
                    if (view.PendingItems != null)
                    {
                        // A pending item that is still in the list is selected as is. Otherwise
                        // FindListViewItem looks up the current item for the same TreeNode, and a
                        // miss is skipped.
                        foreach (ListViewItem item in view.PendingItems)
                        {
                            if (list.Items.Contains(item))
                            {
                                item.Selected = true;
                            }
                            else
                            {
                                ListViewItem match = ExplorerView.FindListViewItem(list, (TreeNode)item.Tag, false);
                                if (match != null)
                                    match.Selected = true;
                            }
                        }
                        // PendingItems is cleared after being applied, so the same selection is
                        // not restored twice.
                        view.PendingItems = null;
                    }
                }
            }
        }

        /// <summary>
        /// Fills a drop-down the first time it opens. The item-count check stops reopening from
        /// adding duplicate items.
        /// </summary>
        private void OnDropDownOpening(object sender, CancelEventArgs e)
        {
            this.IsBusy = false;
            if (((App.FileTree.ContextMenu)sender).Items.Count == 0)
                this.BuildMenuItems((App.FileTree.ContextMenu)sender, true, (ClassDataControl.NodeEntry)((App.FileTree.ContextMenu)sender).Tag, StringTable.CachedString755());
            this.IsBusy = true;
        }

        /// <summary>
        /// Rebuilds both preset menus from scratch every time the parent opens, using element 0 of
        /// PrimaryEntries and of SecondaryItems as roots. Both collections must be non-empty, or
        /// the index access throws. Only the primary item's Text is set here.
        /// </summary>
        private void OnPresetsOpening(object sender, CancelEventArgs e)
        {
            this.IsBusy = false;
            this.PrimaryPresetsItem.Tag = ItemCatalog.PrimaryEntries[0];
            this.PrimaryPresetsItem.Text = ItemCatalog.PrimaryEntries[0].Path + StringTable.CachedString893();
            this.PrimaryPresetsItem.Theme = ExtensionRegistry.MenuTheme;
            var primaryMenu = new App.FileTree.ContextMenu();
            this.PrimaryPresetsItem.DropDown = primaryMenu;
            this.BuildMenuItems(primaryMenu, true, ItemCatalog.PrimaryEntries[0], StringTable.CachedString755());

            this.SecondaryPresetsItem.Tag = ItemCatalog.SecondaryItems[0];
            this.SecondaryPresetsItem.Theme = ExtensionRegistry.MenuTheme;
            var secondaryMenu = new App.FileTree.ContextMenu();
            this.SecondaryPresetsItem.DropDown = secondaryMenu;
            this.BuildMenuItems(secondaryMenu, true, ItemCatalog.SecondaryItems[0], StringTable.CachedString755());
            this.IsBusy = true;
        }

        /// <summary>
        /// Unlike BuildMenuItems, this builds every level of the tree at once and gives every item
        /// a navigation Click handler. A new drop-down is attached to parent only when path has
        /// children; the method returns that menu, or null.
        /// </summary>
        public App.FileTree.ContextMenu BuildDropDown(App.FileTree.MenuItem parent, string path, string indent)
        {
            List<ClassDataControl.NodeEntry> children;
            if ((children = ClassDataControl.FilterEntriesByPath(path, ItemCatalog.PrimaryEntries)).Count != 0 ||
                (children = ClassDataControl.FilterEntriesByPath(path, ItemCatalog.SecondaryItems)).Count != 0)
            {
                var menu = new App.FileTree.ContextMenu();
                parent.DropDown = menu;
                foreach (ClassDataControl.NodeEntry child in children)
                {
                    var item = new App.FileTree.MenuItem(indent + ClassDataControl.LeafName(child.Path) +
                        (child.Tag.Comment != StringTable.GetString0()
                            ? StringTable.String647() + child.Tag.Comment + StringTable.GetString51()
                            : StringTable.GetString0()));
                    menu.Items.Add(item);
                    item.Tag = child;
                    item.Click += this.NavigateToMenuTarget;
                    item.ShowCheckMark = ExtensionRegistry.MenuTheme;
                    // The recursive call attaches a child's own drop-down, if it has one, and its
                    // return value is ignored.
                    this.BuildDropDown(item, child.Path, indent + StringTable.CachedString755());
                }
                return menu;
            }
            return null;
        }

        private void OnPlaceholderOpening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a foreground color for the primary node and, in multi-select mode,
        /// copies it to the other selected items, recording undo snapshots for each node.
        /// </summary>
        private void ChangeForeColor(object sender, System.EventArgs e)
        {
            this.IsBusy = false;
            TreeNode nNode;
            bool bMultiSelect;
            var selected = new List<ListViewItem>();

            if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1)
            {
                selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList();
                nNode = this.SelectedListNode;

                bMultiSelect = true;
            }
            else
            {
                nNode = this.CurrentNode;

                bMultiSelect = false;
            }

            NodeHelper IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            // The picker is preloaded with the saved custom colors and with the node's color
            // unless that color equals NodeHelper.DefaultColor, in which case the picker keeps
            // whatever color it already holds.
            this.ColorPicker.CustomColors = ExtensionRegistry.CustomColors;
            if (((TreeItem)nNode.Tag).Context.ForeColor != NodeHelper.DefaultColor)
                this.ColorPicker.Color = ((TreeItem)nNode.Tag).Context.ForeColor;

            if (this.ColorPicker.ShowDialog() == DialogResult.OK)
            {
                IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString894(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                IndexForm.BeginTreeUpdate();
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString894(), IndexForm.ChangeCount, true, nNode);
                ((TreeItem)nNode.Tag).Created |= 0x4000000000000000L;
                ((TreeItem)nNode.Tag).Context.ChangedFields |= 0x4000L;
                ((TreeItem)nNode.Tag).Context.ForeColor = nNode.ForeColor = this.ColorPicker.Color;
                IndexForm.ChangeCount |= 1;
                IndexForm.ActiveEntry.AddNode(StringTable.CachedString894(), IndexForm.ChangeCount, false, nNode);

                if (bMultiSelect)
                {
                    TreeController.BeginBulkUpdate();
                    foreach (ListViewItem mNode in selected)
                    {
                        if ((TreeNode)mNode.Tag != nNode)
                        {
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString894(), IndexForm.ChangeCount, true, (TreeNode)mNode.Tag);
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Created |= 0x4000000000000000L;
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ChangedFields |= 0x4000L;
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ForeColor = ((TreeNode)mNode.Tag).ForeColor = nNode.ForeColor;
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString894(), IndexForm.ChangeCount, false, (TreeNode)mNode.Tag);
                        }
                    }
                    TreeController.EndBulkUpdate();
                }

                // Custom colors are saved back only on OK, so a cancelled picker does not change
                // the stored palette.
                ExtensionRegistry.CustomColors = this.ColorPicker.CustomColors;
                IndexForm.RefreshSubtree(IndexForm.TreeView.Nodes[0], false, true);
                IndexForm.EndTreeUpdate();
                Cursor.Current = current;
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false));
            }

            this.ColorPicker.Dispose();

            this.RefreshTree(this.RootNode, null);
            CloseAllWindows();

            this.IsBusy = true;
        }

        /// <summary>
        /// Resets the stored foreground color of the chosen nodes to NodeHelper.DefaultColor after
        /// confirmation. With tree focus it covers the current node, plus the nodes
        /// FindAdjacentNode returns if the dialog's third option is checked; with list focus it
        /// covers the selected list items.
        /// </summary>
        private void ResetItemFormatting(object sender, System.EventArgs e)
        {
            this.IsBusy = false;
            TreeNode nNode = this.CurrentNode;
            NodeHelper IndexForm = NodeHelper.GetOwnerFileTree(this.RootNode);
            bool blFocus;
            var strTitle = StringTable.CachedString808();
            var selected = new List<ListViewItem>();
            if (blFocus = IndexForm.TreeView.Focused)
                strTitle = nNode.Text;
            else
            {
                if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count != 0)
                {
                    selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList();
                    if (TreeController.ItemList.SelectedItems.Count == 1)
                        strTitle = ((TreeNode)TreeController.ItemList.SelectedItems[0].Tag).Text;
                }
            }

            // The third-option text is supplied only with tree focus; otherwise
            // StringTable.GetString0() is passed in its place.
            var blankTitle = new MessageDialog(strTitle + StringTable.CachedString895(), StringTable.CachedString896(), StringTable.CachedString897(), this.Font,
                                SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes,
                                DialogResult.No,
                                StringTable.GetString0(), StringTable.GetString0(), false,
                                blFocus ? StringTable.CachedString898() : StringTable.GetString0(),
                                StringTable.CachedString899(), false) { ShowInTaskbar = this.ShowInTaskbar };
            var Result = blankTitle.ShowDialog();
            // blFocus now holds the third option's checkbox state instead of tree focus, and it
            // decides whether the do-while continues past nNode.
            blFocus = blankTitle.ThirdOptionChecked;
            blankTitle.Dispose();

            if (Result == DialogResult.Yes)
            {
                
                IndexForm.ActiveEntry = new ActionContext(StringTable.CachedString900(), IndexForm.ChangeCount, ExtensionRegistry.UndoMode != 0, this.CurrentNode);
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                IndexForm.BeginTreeUpdate();

                
                if (IndexForm.TreeView.Focused)
                {
                    TreeNode tNode = nNode;
                    
                    // The first node is always reset. The non-short-circuit & still calls
                    // FindAdjacentNode when blFocus is false, but the loop then stops after one
                    // pass.
                    do
                    {
                        IndexForm.ActiveEntry.AddNode(StringTable.CachedString900(), IndexForm.ChangeCount, true, tNode);
                        ((TreeItem)tNode.Tag).Context.ForeColor = NodeHelper.DefaultColor;
                        
                        // ApplyNodeColor is called with both flags true here, while the other
                        // handlers pass false, false.
                        IndexForm.ApplyNodeColor(tNode, true, true);

                        // ChangeCount |= 1 is repeated on each pass but sets the same bit, so the
                        // after snapshots see one consistent value.
                        IndexForm.ChangeCount |= 1;
                        IndexForm.ActiveEntry.AddNode(StringTable.CachedString900(), IndexForm.ChangeCount, false, tNode);
                    } while ((blFocus & (tNode = NodeHelper.FindAdjacentNode(nNode, true, true, true, false, true, tNode)) != null));

                }
                else
                    if (TreeController.ItemList.Focused)
                    {
                        foreach (ListViewItem mNode in selected)
                        {
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString900(), IndexForm.ChangeCount, true, (TreeNode)mNode.Tag);
                            ((TreeItem)((TreeNode)mNode.Tag).Tag).Context.ForeColor = NodeHelper.DefaultColor;
                            IndexForm.ApplyNodeColor((TreeNode)mNode.Tag, true, true);

                            IndexForm.ChangeCount |= 1;
                            IndexForm.ActiveEntry.AddNode(StringTable.CachedString900(), IndexForm.ChangeCount, false, (TreeNode)mNode.Tag);
                        }

                    }

                Cursor.Current = current;
                IndexForm.RefreshSubtree(IndexForm.TreeView.Nodes[0], false, true);
                // Here history is pushed before EndTreeUpdate, the reverse of the order used in
                // the other handlers.
                IndexForm.PushHistory(IndexForm.ActiveEntry.BeginRange(IndexForm.ChangeCount, false));
                IndexForm.EndTreeUpdate();

                this.RefreshTree(this.RootNode, null);
                CloseAllWindows();
            }

            this.IsBusy = true;
        }



        #endregion
    }

}
