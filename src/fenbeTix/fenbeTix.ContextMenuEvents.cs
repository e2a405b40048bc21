/*
 * Handles the form's context-menu commands and builds the rating menus when they open. The
 * commands cover node and list-item changes, pasting, flag setting, navigation, order-file
 * commands and flag clearing. Most handlers that change the tree follow one sequence: clear
 * IsBusy, open an ActionContext on the owning NodeHelper at the current ChangeCount, show the wait
 * cursor, and bracket the edits with BeginTreeUpdate and EndTreeUpdate. They then push the history
 * range, refresh and close windows. Edits go either to the focused tree view at CurrentNode or to
 * the selection in TreeController.ItemList. BuildContextMenu fills ratingMenu on each opening, and
 * BuildSubmenu fills fineRatingMenu for whichever entry opened it; every rating entry carries its
 * value in Tag and routes clicks to SetPriority.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using Resources;

using MenuItem = App.FileTree.MenuItem;

namespace fenbeTix
{ public partial class fenbeTix : Form
    {
      #region ContextMenuStrip events


        /// <summary>
        /// Serves many context items at once: the sender's string Tag is matched against several
        /// string tables to decide the kind of change. The change goes to cpl when it is set,
        /// otherwise to the focused tree or list. IsBusy is saved and restored rather than forced
        /// to true.
        /// </summary>
        private void OnContextItemAction(object sender, EventArgs e)
        { bool wasBusy = IsBusy; IsBusy = false; BrowserForm browser = null;

            // A menu opened on a Label whose Tag is a TagRefresher records that label's browser,
            // so CloseWindowsExcept near the end leaves that window open.
            if (((MenuItem)sender).Owner is ContextMenuStrip menu && menu.SourceControl is Label label && label.Tag is BrowserForm.TagRefresher refresher)
            { browser = refresher.Owner; }

            // Every item routed here must carry a string Tag, because the cast would throw on any
            // other type. linkAction keeps the lookup result for the original string.
            string action = (string)((MenuItem)sender).Tag; bool linkAction = StringTable.fI().IndexOf(action) != -1;

            // Link actions and actions in table 828 are replaced by ExtensionRegistry.eqt, so all
            // the table tests below see eqt, not the original string.
            if (linkAction || StringTable.CachedString828().IndexOf(action) != -1)
            { action = ExtensionRegistry.eqt; }

            // Each flag records whether the action string appears in one table. optionB is also
            // set when the sender is djp, whatever its Tag holds.
            bool optionB = StringTable.CachedString823().IndexOf(action) != -1 || sender == djp, optionA = StringTable.CachedString824().IndexOf(action) != -1, optionC = StringTable.CachedString825().IndexOf(action) != -1, optionD = StringTable.CachedString826().IndexOf(action) != -1, iconAction = StringTable.CachedString829().IndexOf(action) != -1, plainAction = StringTable.fH().IndexOf(action) != -1, unlinkAction = StringTable.CachedString830().IndexOf(action) != -1;

            // -1 in flagValue means no flag change. toggledFlag receives the computed bit-34
            // value, and notFound marks a target that could not be located in its owner's list.
            long flagValue = -1, toggledFlag = -1; bool notFound = false;

            // For link and unlink actions, a target whose Created has bit 33 (2^33 = 8589934592)
            // clear is redirected to its context's CurrentNode, when that node exists.
            TreeNode target = cpl; if ((linkAction || unlinkAction) && target != null && (((TreeItem)target.Tag).Created & 8589934592L) == 0)
            { TreeNode linked = ((TreeItem)target.Tag).Context.CurrentNode;

                if (linked != null) { target = linked; } }

            // Visible-root targets are matched in cpm's child list by their context CurrentName,
            // all others by FullPath.
            if (target != null)
            { int index = ItemFinder.SearchIndex(((TreeItem)cpm?.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(target) ? ((TreeItem)target?.Tag).Context.CurrentName : ((TreeItem)target?.Tag).FullPath, true, false, false, -1, 1, true);

                // The found entry's bit 34 decides the toggle. If it is clear, toggledFlag becomes
                // 17179869184 (2^34, set); if it is already set, toggledFlag becomes 0 (clear).
                if (index != -1)
                { toggledFlag = (((TreeItem)((TreeItem)cpm?.Tag).Context.Nodes[index]?.Tag).Created & 17179869184L) == 0 ? 17179869184L : 0L; }

                else { notFound = true; } }

            else
            { int index = -1;

                // Without cpl, only a single list selection is looked up, against RootNode's
                // nodes. With zero or several items selected, index stays -1 and notFound is set.
                if (TreeController.ItemList.SelectedItems.Count == 1)
                { TreeNode selected = (TreeNode)TreeController.ItemList.SelectedItems[0]?.Tag;

                    // The name used is CurrentName for a visible root or for a node with children,
                    // and FullPath for a node without children.
                    index = ItemFinder.SearchIndex(((TreeItem)RootNode.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(selected) ? ((TreeItem)selected.Tag).Context.CurrentName : ((TreeItem)selected.Tag).Context.Nodes.Count != 0 ? ((TreeItem)selected.Tag).Context.CurrentName : ((TreeItem)selected.Tag).FullPath, true, false, false, -1, 1, true);

                    if (index != -1)
                    { toggledFlag = (((TreeItem)((TreeItem)RootNode.Tag).Context.Nodes[index]?.Tag).Created & 17179869184L) == 0 ? 17179869184L : 0L; } }

                // notFound later forces refreshAll to false.
                if (index == -1) { notFound = true; } }

            // toggleMarkMenuItem uses the computed toggle. clearMarkMenuItem clears the mark, and dkd or dlc set bit 34
            // outright.
            if (sender == toggleMarkMenuItem)
            { flagValue = toggledFlag; }

            else if (sender == clearMarkMenuItem || sender == toggleMarkMenuItem)
            { flagValue = 0; }

            else if (sender == dkd || sender == dlc)
            { flagValue = 17179869184L; }

            // A full reload is requested only when the target was found and the action is none of
            // the listed kinds, for example a plain group change.
            bool refreshAll = !(notFound || optionB || optionA || optionD || iconAction || plainAction || linkAction || unlinkAction);

            // Group values are multiples of 2^36, so they sit in bits 36 and above, clear of the
            // flag bits tested above. For example, 206158430208 is 3 × 2^36. noGroupMenuItem sets 0 and every
            // other sender keeps -1, which means no group change.
            long groupBits = -1; if (sender == group1MenuItem)
            { groupBits = 68719476736L; }

            else if (sender == group2MenuItem)
            { groupBits = 137438953472L; }

            else if (sender == group3MenuItem)
            { groupBits = 206158430208L; }

            else if (sender == group4MenuItem)
            { groupBits = 274877906944L; }

            else if (sender == group8MenuItem)
            { groupBits = 549755813888L; }

            else if (sender == noGroupMenuItem)
            { groupBits = 0L; }

            // With a target, the change belongs to cpm; otherwise it belongs to RootNode. The
            // ActionContext captures ChangeCount before any edit, so the history range pushed
            // later spans exactly these changes.
            TreeNode owner = target != null ? cpm : RootNode; NodeHelper helper = NodeHelper.GetOwnerFileTree(owner); helper.ActiveEntry = new ActionContext(StringTable.CachedString831(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, owner);

            Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor;

            // Every branch below falls through to the matching EndTreeUpdate, because nothing
            // returns early.
            helper.BeginTreeUpdate();

            // commit turns false only on the list link path, when C reports false; history is then
            // not pushed.
            bool commit = true, proceed = true;

            // BuildListing builds an ExplorerView for owner. A null view means nothing is applied
            // to the target.
            if (target != null)
            { ExplorerView view = BuildListing((NodeHelper)null, owner, (TreeNode)null, (TreeNode)null, owner, ExtensionRegistry.SortColumn, ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, ref proceed, out bool _);

                // Icon actions win over unlink, unlink over link, and anything else goes to
                // ApplyNodeChange with the flag and group values computed above.
                if (view != null)

                { if (iconAction)

                  { view.ApplyNodeIcon(owner, target); }

                  else if (unlinkAction)

                  { this.c(owner, target); }

                  else if (linkAction)

                  { if (((TreeItem)cpm.Tag).Context.FindByName(((TreeItem)target.Tag).FullPath) == null)

                    { view.ApplyNodeChange(owner, target, optionA, optionB, optionC, optionD, flagValue, groupBits); }

                    // On a link, the change is applied only when cpm's context has no entry with
                    // the target's FullPath; C runs in either case.
                    this.C(owner, target); }

                  else

                  { view.ApplyNodeChange(owner, target, optionA, optionB, optionC, optionD, flagValue, groupBits); } } }

            else if (helper.TreeView.Focused)

            { if (iconAction)

              { helper.RemoveSelectedChild(CurrentNode); }

              else

              { if (optionD)

                { helper.ClearChildren(CurrentNode); }

                // On the tree path, optionD first clears CurrentNode's children, then
                // ShowConfirmDialog receives the remaining options.
                helper.ShowConfirmDialog(CurrentNode, optionA, optionB, optionC, false, ref proceed); }

            // The tree path ends by calling ApplySelection on CurrentNode, whichever action ran.
            helper.ApplySelection(true, CurrentNode, (TreeNode)null, true, true); }

            else if (TreeController.ItemList.Focused)

            { if (TreeController.ItemList.SelectedItems.Count != 0)

              { if (iconAction)

                { TreeController.UpdateNodeImages(TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList()); }

                else if (TreeController.ItemList.SelectedItems[0] is ListViewItem item && item.Tag is TreeNode itemNode && NodeHelper.GetActiveChild(itemNode) is TreeNode resolved)

                { if (unlinkAction)

                  { if (((TreeItem)TreeController.CurrentNode.Tag).Context.FindByName(((TreeItem)resolved.Tag).FullPath) != null)

                    { this.c(TreeController.CurrentNode, resolved); } }

                  else if (linkAction)

                  { if (((TreeItem)TreeController.CurrentNode.Tag).Context.FindByName(((TreeItem)resolved.Tag).FullPath) == null)

                    { TreeController.ApplyListItemChanges(new List<ListViewItem>() { item }, optionA, optionB, optionC, optionD, flagValue, groupBits); }

                    // The list link path mirrors the node path: the change is applied only when
                    // the resolved node is absent from the current context, and C's result here
                    // also decides whether history is pushed.
                    commit = this.C(TreeController.CurrentNode, resolved); }

                  else

                  { TreeController.ApplyListItemChanges(TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList(), optionA, optionB, optionC, optionD, flagValue, groupBits); } } }

              else

              { helper.ShowConfirmDialog(owner, optionA, optionB, optionC, false, ref proceed);

                // A focused list with nothing selected runs the confirm dialog for owner and then
                // opens CurrentNode.
                OpenItem((ExplorerView)null, (BrowserForm)null, CurrentNode, (ListViewItem)null); } }

            // This closes the update opened before the branches.
            helper.EndTreeUpdate();

            // The history range runs from the ChangeCount captured in the ActionContext to the
            // current one.
            if (commit) { helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false)); }

            // refreshAll decides the scope of this reload; the other flags are fixed for every
            // action here.
            ReloadView(NodeHelper.GetOwnerFileTree(owner), NodeHelper.GetVisibleParent(owner), owner, true, true, true, refreshAll, true, false, false, false);

            // The browser found from the menu's Label, when there was one, is the only window
            // kept. The cursor saved before the edits is restored here.
            CloseWindowsExcept(browser); Cursor.Current = previousCursor;

            // This handler restores the saved busy state, unlike the other handlers here, which
            // set IsBusy to true.
            IsBusy = wasBusy; }

        /// <summary>
        /// Copies paths to the clipboard: CurrentNode's path when the tree has focus, or the
        /// selected items' paths when the list has focus. A then runs with no history entry.
        /// </summary>
        private void OnDeleteClick(object sender, EventArgs e)
        { IsBusy = false; if (NodeHelper.GetOwnerFileTree(RootNode).TreeView.Focused) { NodeHelper.CopyPathToClipboard(CurrentNode); }

            else if (TreeController.ItemList.Focused) { ExplorerView.CopyFilePaths(TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList()); }

            A(true, false); IsBusy = true; }

        /// <summary>
        /// Pastes ClipboardSelection's nodes into CurrentNode as one undoable step; the paste only
        /// happens when the tree or the list has focus.
        /// </summary>
        private void OnCutClick(object sender, EventArgs e)
        { IsBusy = false; NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); helper.ActiveEntry = new ActionContext(StringTable.CachedString832(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);

            Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor; helper.BeginTreeUpdate();

            // pasted collects the new items so that SelectListItems can select them afterwards.
            List<object> pasted = new List<object>(); if (helper.TreeView.Focused || TreeController.ItemList.Focused)
            { ClipboardSelection.PasteNodes((IDataObject)null, CurrentNode, (TreeNode)null, ExtensionRegistry.eop ? 0 : -1, false, false, true, false, false, false, false, pasted); }

            helper.EndTreeUpdate(); Cursor.Current = previousCursor;

            // History is pushed even when nothing was pasted. The pasted items are selected only
            // when the list has focus.
            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false)); RefreshTree(RootNode, null); CloseAllWindows(); if (TreeController.ItemList.Focused) { SelectListItems(TreeController.ItemList, pasted); } IsBusy = true; }

        /// <summary>
        /// Pastes the clipboard into CurrentNode, or into a single copied node that has Created bit
        /// 2 set. The sender sets the paste options: dkh or dki, dkg and dkj each switch on one
        /// argument.
        /// </summary>
        private void OnPasteClick(object sender, EventArgs e)
        { IsBusy = false; NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); helper.ActiveEntry = new ActionContext(StringTable.CachedString833(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);

            Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor; helper.BeginTreeUpdate(); List<object> pasted = new List<object>();

            TreeNode destination = CurrentNode; bool handled = false;

            // Special case: a copy (not a cut) of exactly one node whose Created has bit 2 (value
            // 4) set. That node becomes the destination, and the current tree node or the list
            // selection is gathered into a fresh NodeDragDrop and pasted into it.
            if (!ClipboardSelection.IsCut && ClipboardSelection.SelectedNodes.Count == 1 && ClipboardSelection.SelectedNodes[0] is TreeNode source && (((TreeItem)source.Tag).Created & 4L) != 0)
            { destination = source; NodeDragDrop selection = new NodeDragDrop(); if (helper.TreeView.Focused) { selection.A(RootNode, CurrentNode); }

                              else if (TreeController.ItemList.Focused) { selection.A(RootNode, TreeController.ItemList.SelectedItems); }

                              // An empty gathered selection pastes nothing, but handled is still
                              // set, so the clipboard paste below is skipped.
                              if (selection.SelectedNodes.Count != 0)

                              { selection.PasteNodes((IDataObject)null, destination, (TreeNode)null, ExtensionRegistry.eop ? 0 : -1, false, false, sender == dkh || sender == dki, true, sender == dkg, sender == dkj, false, pasted); }

                              handled = true; }

            // The regular paste only runs when the special case did not, so destination is still
            // CurrentNode here.
            if (!handled && ClipboardSelection.SelectedNodes.Count != 0)

            { ClipboardSelection.PasteNodes((IDataObject)null, destination, (TreeNode)null, ExtensionRegistry.eop ? 0 : -1, false, false, sender == dkh || sender == dki, true, sender == dkg, sender == dkj, false, pasted); }

            helper.EndTreeUpdate(); Cursor.Current = previousCursor;

            // BeginRangeWithValue also stores CurrentNode in the history entry. The list, node
            // references and windows are then refreshed, and the pasted items are selected.
            helper.PushHistory(helper.ActiveEntry.BeginRangeWithValue(helper.ChangeCount, false, CurrentNode)); helper.RefreshList(); RepairNodeReferences(); M(); CloseAllWindows(); SelectListItems(TreeController.ItemList, pasted); IsBusy = true; }

        /// <summary>
        /// Clicks wired to this handler do nothing.
        /// </summary>
        private void OnNoOpClick(object sender, EventArgs e)
        { }

        /// <summary>
        /// Sets a flag state on CurrentNode or on a multi-selection through SetExpandedState.
        /// toggleFlagMenuItem passes firstOption, setFlagMenuItem passes secondOption, and any
        /// other sender passes both as false.
        /// </summary>
        private void OnSetFlagClick(object sender, EventArgs e)
        { IsBusy = false; bool changed; bool secondOption = false, firstOption = false;

            if (sender == toggleFlagMenuItem) { firstOption = true; }

            else if (sender == setFlagMenuItem) { secondOption = true; }

            // selected stays empty unless the list has focus with more than one item selected.
            TreeNode node; List<ListViewItem> selected = new List<ListViewItem>();

            // Setting a flag on several list items starts with SelectedNode, then each remaining selected
            // item is handled once. The item that is SelectedNode is skipped so it is not toggled twice.
            bool multiple = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1; if (multiple)

            { selected = TreeController.ItemList.SelectedItems.OfType<ListViewItem>().ToList(); node = SelectedNode; }

            else { node = CurrentNode; }

            // The ActionContext is created for CurrentNode even when a multi-selection is
            // processed.
            NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); helper.ActiveEntry = new ActionContext(StringTable.CachedString834(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);

            Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor;

            // changed starts from the first node's result; the loop below can only turn it true.
            helper.BeginTreeUpdate(); changed = helper.SetExpandedState(node, secondOption, firstOption);

            if (multiple)

            { foreach (ListViewItem item in selected) { if ((TreeNode)item.Tag != node && helper.SetExpandedState((TreeNode)item.Tag, secondOption, firstOption)) { changed = true; } } }

            helper.EndTreeUpdate(); Cursor.Current = previousCursor;

            // OR-ing 1 marks the count as changed: 4 becomes 5, and 5 stays 5. The tree is only
            // refreshed when some node changed.
            if (changed) { helper.ChangeCount |= 1; RefreshTree(RootNode, (TreeNode)null); CloseAllWindows(); }

            // History is pushed even when nothing changed.
            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false)); A(true, false); IsBusy = true; }

        /// <summary>
        /// cxb and cxc jump to the list's next selectable item, searching from index -1. Other
        /// senders walk the tree from CurrentNode to the next node whose Created has bit 5 set.
        /// </summary>
        private void OnNavigateClick(object sender, EventArgs e)
        { IsBusy = false; if (cxb == sender || cxc == sender)

          { int index = -1; if ((index = TreeController.FindNextSelectable(true, index)) != -1)

            { TreeController.ReloadNode((TreeNode)TreeController.ItemList.Items[index].Tag); TreeController.ItemList.Focus(); } }

          else

          { NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); TreeNode node = CurrentNode; TreeNode boundary = null; bool forward = true, deep = true, wide = true;

            // These senders search backwards.
            if (cwy == sender || cwl == sender || dla == sender || dky == sender || cxc == sender) { forward = false; }

            // These senders keep the search under CurrentNode's visible parent instead of the
            // whole tree.
            if (dky == sender || dkz == sender || dla == sender || dlb == sender) { wide = false; boundary = NodeHelper.GetVisibleParent(node); }

            // The shallow senders skip the reset. For the others, CurrentNode moves to RootNode
            // when the root has Created bit 2 set, while the walk still starts from the node
            // captured earlier.
            if (cxb == sender || cxc == sender || dky == sender || dla == sender) { deep = false; }

            else if ((((TreeItem)RootNode.Tag).Created & 4L) != 0) { CurrentNode = RootNode; }

            // The walk stops at the first node with Created bit 5 (value 32); it records the move
            // and selects that node as CurrentNode. If no node matches, the selection is left as
            // it is.
            while ((node = NodeHelper.FindAdjacentNode(boundary, forward, deep, true, false, wide, node)) != null)

            { if ((((TreeItem)node.Tag).Created & 32L) != 0) { helper.RecordNavigation(helper, (TreeNode)null, node);

                               helper.TrySelectNode(true, (TreeNode)null, CurrentNode = node, true, true); break; } } }

            IsBusy = true; }

        /// <summary>
        /// The copy-or-share call is bracketed by clearing and setting IsBusy.
        /// </summary>
        private void CopyListAsText(object sender, EventArgs e)
        { IsBusy = false; TreeController.CopyOrShareSelection(); IsBusy = true; }

        /// <summary>
        /// The order-file commands of the file list's item menu, for its selected items. Each pair
        /// of items acts on one kind, text (external) or linked (internal), in the catalog's
        /// folder-scan base folder; the duplicate check looks for both kinds and lists only names
        /// found more than once.
        /// </summary>
        private void OnOrderFileClick(object sender, EventArgs e)
        { IsBusy = false; string folder = NodeHelper.GetOwnerFileTree(ActiveNode).ActiveHeader.BaseDirectory;

            // The four text items set text to true; the link items and every other sender pass
            // false.
            bool text = sender == writeTextOrderMenuItem || sender == readTextOrderMenuItem || sender == editTextOrderMenuItem || sender == gatherTextOrderMenuItem;

            // Any sender outside the four pairs falls through to ApplyFlagsToSelection with all
            // three options on.
            if (sender == writeTextOrderMenuItem || sender == writeLinkOrderMenuItem) { TreeController.ApplyToSelection(text, folder); }

            else if (sender == readTextOrderMenuItem || sender == readLinkOrderMenuItem) { TreeController.ApplyFlagToSelection(text); }

            else if (sender == editTextOrderMenuItem || sender == editLinkOrderMenuItem) { TreeController.ApplyFlagWithText(text, folder); }

            else if (sender == gatherTextOrderMenuItem || sender == gatherLinkOrderMenuItem) { TreeController.QueueSelectionChange(text, folder); }

            else { TreeController.ApplyFlagsToSelection(true, true, true); }

            // A runs after every order-file command.
            A(true, false); IsBusy = true; }

        /// <summary>
        /// After a Yes/No dialog, clears the flag state on CurrentNode's whole subtree when the
        /// tree has focus, or on every list item (selected or not) when the list has focus. The
        /// prompt names the node only when the tree has focus.
        /// </summary>
        private void OnConfirmDeleteClick(object sender, EventArgs e)
        { IsBusy = false; NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); TreeNode node = CurrentNode; bool changed = false;

            string prompt = StringTable.CachedString835(); if (helper.TreeView.Focused) { prompt = StringTable.FP() + node.Text + StringTable.CachedString836(); }

            MessageDialog dialog = new MessageDialog(prompt + StringTable.CachedString837(),

                         StringTable.CachedString838(), StringTable.CachedString839(), Font, SystemIcons.Question, 3,

                         DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = ShowInTaskbar };

            // The dialog is disposed right after showing it, and only result is used afterwards.
            DialogResult result = dialog.ShowDialog(); dialog.Dispose();

            if (result == DialogResult.Yes)

            { helper.ActiveEntry = new ActionContext(StringTable.CachedString839(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, CurrentNode);

                Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor; helper.BeginTreeUpdate();

                // The do-while visits node first. It then follows FindAdjacentNode, bounded by
                // node and moving forward and deep, until it returns null, calling
                // SetExpandedState(false, false) on each node.
                if (helper.TreeView.Focused) { TreeNode current = node; TreeNode next;

                                      do { if (helper.SetExpandedState(current, false, false)) { changed = true; }

                                           next = NodeHelper.FindAdjacentNode(node, true, true, true, false, true, current); current = next; }

                                      while (next != null); }

                else if (TreeController.ItemList.Focused) { foreach (ListViewItem item in TreeController.ItemList.Items) { if (helper.SetExpandedState((TreeNode)item.Tag, false, false)) { changed = true; } } }

                // The cursor is restored before EndTreeUpdate, the reverse of the order used in
                // the other handlers.
                Cursor.Current = previousCursor;

                helper.EndTreeUpdate();

                // B runs only after a real change.
                if (changed)

                { helper.ChangeCount |= 1; B(helper); CloseAllWindows(); }

              // History is only pushed when the user answered Yes.
              helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false)); }

            IsBusy = true; }

        /// <summary>
        /// Rebuilds ratingMenu on every opening. The entries depend on the scale kind of the
        /// current view: 0, 2, 3 and 4 list entries from low to high upward, 5 lists them downward,
        /// and 1 uses tens with a digit submenu. labels comes from helper.Progress when SavedFlags
        /// has AltSourceFlag set, otherwise from ExtensionRegistry.DefaultScale.
        /// </summary>
        private void BuildContextMenu(object sender, CancelEventArgs e)
        { IsBusy = false; string label = StringTable.GetString0(); NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); CommandMenuItem labels = (ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0 ? helper.Progress : ExtensionRegistry.DefaultScale; ratingMenu.Items.Clear();

            // The parent's own ViewSettings scale is used only when esp is on and the list is not
            // in tree mode.
            int viewKind = TreeController.ColumnSettings.Scale; TreeNode target;

            if (CurrentNode != null) { TreeNode parent = NodeHelper.GetVisibleParent(CurrentNode);

                              if (parent != null) { viewKind = ExtensionRegistry.esp && !TreeController.InTreeMode ? ((ViewSettings)((TreeItem)parent.Tag).Payload).Scale : TreeController.ColumnSettings.Scale; } }

            // A single selected list item is the target; otherwise CurrentNode is.
            target = null; if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count == 1)

            { target = (TreeNode)TreeController.ItemList.SelectedItems[0].Tag; } else { target = CurrentNode; }

            TreeItem targetItem = (TreeItem)target?.Tag;

            // The none entry carries Tag 0 and is checked when Sequence is 0. Entries inserted at
            // index 0 later end up above it.
            MenuItem noneItem = new MenuItem(StringTable.CachedString761()) { Checked = targetItem.Context.Sequence == 0, Tag = 0, ShowCheckMark = ExtensionRegistry.erl }; noneItem.Click += SetPriority;

            ratingMenu.Items.Add(noneItem);

            int number, step, span;

            switch (viewKind)
            {

            // step is 1 or 2 and each entry's Tag is value × 10. An entry is checked when Sequence
            // rounded up to a multiple of span equals its Tag. For example, with step 2 and
            // Sequence 35: (34 / 20 + 1) × 20 = 40, so the entry with Tag 40 is checked.
            case 2: number = 1; step = labels.Level2SingleStep ? 1 : 2; span = step * 10;

                    for (int value = step; value <= 10; value += step)
                    {

                        // label grows by one Level2Mark per entry, with Level2Break added once
                        // before the sixth entry.
                        if (number == 6) { label += labels.Level2Break; }

                        label += labels.Level2Mark;

                        MenuItem entry = new MenuItem((number == 10 ? StringTable.CachedString762() : StringTable.Fj() + number % 10) + StringTable.CachedString763() +

                                          label.Replace(StringTable.Fj(), StringTable.FK()))

                        { Checked = targetItem.Context.Sequence != 0 && ((targetItem.Context.Sequence - 1) / span + 1) * span == value * 10, Tag = value * 10, ShowCheckMark = ExtensionRegistry.erl };

                        // Inserting at index 0 puts each new, higher entry at the top of the menu.
                        entry.Click += SetPriority; ratingMenu.Items.Insert(0, entry); number++;

                    } break;

            // Same values, Tags and check rule as case 2, but each label is built fresh from
            // number, optionally in halves.
            case 3: number = 1; step = labels.Level3SingleStep ? 1 : 2; span = step * 10;

                    for (int value = step; value <= 10; value += step)
                    {

                        if (labels.Level3SingleStep && labels.Level3Halves)
                        { if (number % 2 != 0) { label = (number / 2) + StringTable.CachedString764(); }

                          else { label = (number / 2) + StringTable.CachedString765(); }

                          // In the halves mode, odd and even numbers take different table suffixes
                          // after number / 2, so 3 gives 1 plus the odd suffix.
                          label = label + StringTable.CachedString766() + number % 10 + StringTable.GetString51(); }

                        else { label = (number == 10 ? StringTable.CachedString767() : StringTable.GetString21()) + StringTable.Fj() + number % 10; }

                        // Level3Prefix decides whether the symbol goes before or after the text.
                        if (labels.Level3Prefix) { label = labels.Level3Symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString21() + label; }

                        else { label = label + StringTable.GetString21() + labels.Level3Symbol.Replace(StringTable.Fj(), StringTable.FK()); }

                        MenuItem entry = new MenuItem(label)

                        { Checked = targetItem.Context.Sequence != 0 && ((targetItem.Context.Sequence - 1) / span + 1) * span == value * 10, Tag = value * 10, ShowCheckMark = ExtensionRegistry.erl };

                        entry.Click += SetPriority; ratingMenu.Items.Insert(0, entry); number++;

                    } break;

            // Like case 3, but entries are appended below the none entry. Tag runs from high to
            // low as 100 - (value - step) × 10; with step 2, values 2, 4 … 10 give 100, 80 … 20.
            case 5: number = 1; step = labels.Level5SingleStep ? 1 : 2; span = step * 10;

                    for (int value = step; value <= 10; value += step)
                    { if (labels.Level5SingleStep && labels.Level5Halves) { if (number % 2 != 0) { label = (number / 2 + 1).ToString(); }

                                            else { label = labels.Level5HalfMark + (number / 2).ToString(); }

                                            // In halves mode, odd numbers show number / 2 + 1 and
                                            // even numbers show Level5HalfMark before number / 2.
                                            label = label + StringTable.CachedString766() + number % 10 + StringTable.GetString51(); } else

                      { label = (number == 10 ? StringTable.CachedString767() : StringTable.GetString21()) + StringTable.Fj() + number % 10; }

                      if (labels.Level5Prefix) { label = labels.Level5Symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString21() + label; }

                      else { label = label + StringTable.GetString21() + labels.Level5Symbol.Replace(StringTable.Fj(), StringTable.FK()); }

                      MenuItem entry = new MenuItem(label)

                      { Checked = targetItem.Context.Sequence != 0 && ((targetItem.Context.Sequence - 1) / span + 1) * span == 100 - (value - step) * 10, Tag = 100 - (value - step) * 10, ShowCheckMark = ExtensionRegistry.erl };

                      // Add instead of Insert keeps the highest value directly under the none
                      // entry.
                      entry.Click += SetPriority; ratingMenu.Items.Add(entry); number++;

                    } break;

            // Each label is Level4Labels[value - 1], so with step 1 the array needs ten entries,
            // and with step 2 it needs entries at indexes 1, 3, 5, 7 and 9.
            case 4: number = 1; step = labels.Level4SingleStep ? 1 : 2; span = step * 10;

                    for (int value = step; value <= 10; value += step)
                    {

                        MenuItem entry = new MenuItem((number == 10 ? StringTable.CachedString762() : StringTable.Fj() + number % 10) + StringTable.CachedString763() +

                                          (labels.Level4Prefix ? labels.Level4Symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString21() +

                                                   labels.Level4Labels[value - 1]

                                                 : labels.Level4Labels[value - 1] + StringTable.GetString21() +

                                                   labels.Level4Symbol.Replace(StringTable.Fj(), StringTable.FK())))

                        { Checked = targetItem.Context.Sequence != 0 && ((targetItem.Context.Sequence - 1) / span + 1) * span == value * 10, Tag = value * 10, ShowCheckMark = ExtensionRegistry.erl };

                        entry.Click += SetPriority; ratingMenu.Items.Insert(0, entry); number++;

                    } break;

            // The decimal style puts the fineRatingMenu submenu on every entry except 100. BuildSubmenu fills
            // that submenu with the nine values above the entry's tens value.
            case 1: fineRatingMenu.Items.Add(StringTable.fj());

                    // Tens from 10 to 100 with Tag equal to value. An entry is checked only on an
                    // exact match, so Sequence 47 checks none of them.
                    for (int value = 10; value <= 100; value += 10)
                    {

                        MenuItem entry = new MenuItem((value == 100 ? StringTable.CachedString768() : StringTable.Fj() + (value / 10) + StringTable.EG()) + StringTable.GetString21() +

                                          labels.Level1Symbol.Replace(StringTable.Fj(), StringTable.FK()) +

                                          (value == 100 ? StringTable.GetString0() : StringTable.CachedString840()))

                        { Checked = targetItem.Context.Sequence != 0 && targetItem.Context.Sequence == value, Tag = value, ShowCheckMark = ExtensionRegistry.erl };

                        // Each entry adds the shared handler and, except for 100, the shared
                        // submenu.
                        entry.Click += SetPriority; if (value != 100) { entry.DropDown = fineRatingMenu; } ratingMenu.Items.Insert(0, entry);
                        // The shared submenu belongs to the entry that opens it, as in .NET; Mono keeps
                        // the owner that was set last.
                        entry.DropDownOpening += delegate { fineRatingMenu.OwnerItem = entry; };

                        // The entry for Sequence's tens gets an extra marker when the match is not
                        // exact; Sequence 47 marks the 40 entry.
                        if (targetItem.Context.Sequence != 0) { if (targetItem.Context.Sequence != value) { if (targetItem.Context.Sequence / 10 * 10 == value)

                            { entry.Text += StringTable.CachedString841(); } } } } noneItem.DropDown = fineRatingMenu;
                        // The none entry opens the same submenu with base 0, which offers 1 to 9.
                        noneItem.DropDownOpening += delegate { fineRatingMenu.OwnerItem = noneItem; };

                        // The none entry gets the marker when Sequence is between 1 and 9.
                        noneItem.Text += StringTable.CachedString840(); if (targetItem.Context.Sequence != 0) { if (targetItem.Context.Sequence < 10) { noneItem.Text += StringTable.CachedString842(); } }

                        // The last entry shows the current Sequence and has PromptForValue set;
                        // its Tag holds the current value.
                        MenuItem currentItem = new MenuItem(StringTable.CachedString843() + targetItem.Context.Sequence + StringTable.GetString21() + labels.Level1Symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString10())

                               { Tag = targetItem.Context.Sequence, PromptForValue = true, ShowCheckMark = ExtensionRegistry.erl };

                               ratingMenu.Items.Add(currentItem); currentItem.Click += SetPriority; break;

            // Same values, Tags and check rule as case 2, labelled from Level0Labels[value - 1].
            case 0: number = 1; step = labels.Level0SingleStep ? 1 : 2; span = step * 10;

                    for (int value = step; value <= 10; value += step)
                    {

                        MenuItem entry = new MenuItem((number == 10 ? StringTable.CachedString762() : StringTable.Fj() + number % 10) + StringTable.CachedString763() +

                                          labels.Level0Labels[value - 1].Replace(StringTable.Fj(), StringTable.FK()))

                        { Checked = targetItem.Context.Sequence != 0 && ((targetItem.Context.Sequence - 1) / span + 1) * span == value * 10, Tag = value * 10, ShowCheckMark = ExtensionRegistry.erl };

                        entry.Click += SetPriority; ratingMenu.Items.Insert(0, entry); number++;

                    } break;

            } ratingMenu.Items.Add(new ToolStripSeparator()); MenuItem otherItem = new MenuItem(StringTable.CachedString770()) { ShowCheckMark = ExtensionRegistry.erl }; otherItem.Click += ChangeCategory; otherItem.Enabled = ExtensionRegistry.esp;

            // After a separator, an entry bound to ChangeCategory is appended in every style; it
            // is enabled only when esp is on.
            ratingMenu.Items.Add(otherItem); IsBusy = true; }

        /// <summary>
        /// Asks for a number from 0 to 100, starting at CurrentNode's Sequence. On OK, the number
        /// is stored in the sender's Tag, the same place the fixed entries keep their value, before
        /// SetPriority runs. Cancel changes nothing.
        /// </summary>
        private void OnSetValueClick(object sender, EventArgs e)
        { IsBusy = false; NumberInputDialog dialog = new NumberInputDialog() { Text = StringTable.CachedString844(), MinValue = 0, MaxValue = 100, CurrentValue = ((TreeItem)CurrentNode.Tag).Context.Sequence, ShowInTaskbar = ShowInTaskbar };

            if (dialog.ShowDialog() == DialogResult.OK)

            { ((MenuItem)sender).Tag = dialog.CurrentValue; SetPriority(sender, e); } dialog.Dispose(); IsBusy = true; }

        /// <summary>
        /// Fills fineRatingMenu for the entry that opened it. baseValue is that entry's Tag, so the
        /// DropDownOpening delegates in BuildContextMenu must set OwnerItem first.
        /// </summary>
        private void BuildSubmenu(object sender, CancelEventArgs e)
        { IsBusy = false; NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode); CommandMenuItem labels = (ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0 ? helper.Progress : ExtensionRegistry.DefaultScale; int baseValue = (int)((ContextMenuStrip)sender).OwnerItem.Tag;

            // The target is chosen as in BuildContextMenu: a single selected list item, otherwise
            // CurrentNode.
            fineRatingMenu.Items.Clear(); TreeNode target = null; if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count == 1)
            { target = (TreeNode)TreeController.ItemList.SelectedItems[0].Tag; } else { target = CurrentNode; }

            // Digits 1 to 9 give Tags baseValue + digit; base 40 yields 41 to 49. Each insert at
            // index 0 leaves 49 on top, and the entry equal to Sequence is checked.
            for (int digit = 1; digit < 10; digit++)
            { MenuItem entry = new MenuItem((baseValue / 10) + StringTable.Fj() + digit + StringTable.GetString21() +

                               labels.Level1Symbol.Replace(StringTable.Fj(), StringTable.FK()))

                       { Checked = ((TreeItem)target?.Tag).Context.Sequence == baseValue + digit, Tag = baseValue + digit, ShowCheckMark = ExtensionRegistry.erl };

                       entry.Click += SetPriority; fineRatingMenu.Items.Insert(0, entry); } IsBusy = true; }
      #endregion
    }
}
