/*
 * Menu and toolbar handlers for the explorer window. They switch the list view mode and scale,
 * toggle the tree and handle drop-downs opening and closing. They also paste into and unlink
 * items. Most handlers clear the shared fenbeTix.HandlersEnabled flag on entry and set it back
 * just before returning. Edits that should be undoable follow one sequence on the owning
 * NodeHelper: create an ActionContext as ActiveEntry, record a before snapshot with AddNode(...,
 * true), make the change, record an after snapshot with AddNode(..., false), then push BeginRange
 * onto the history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.FileTree;
using App.Ui;
using Resources;
using MenuItem = App.FileTree.MenuItem;

namespace Explorer
{
   public partial class ExplorerView : App.Dialogs.DockForm
   {






    /// <summary>
    /// Picks a view mode and size from whichever control raised the click, applies it, and stores
    /// the result in ColumnSettings.
    /// </summary>
    private void OnViewModeClick(object sender, EventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      // Defaults keep the current mode and size, so a sender matching no branch below leaves the
      // view as it is.
      int mode = this.ViewMode;
      int size = this.PreviousViewMode;
      if(sender == this.viewListItem)
      {
        mode = 0;
      }
      else if(sender == this.smallIconsItem)
      {
        mode = 2;
      }
      else if(sender == this.viewLargeButton)
      {
        mode = 4;
        // In per-folder mode outside the tree, the size comes from the folder's stored Padding;
        // otherwise it comes from the button's Tag.
        size = (fenbeTix.fenbeTix.ExtensionRegistry.PerFolderViews && !this.InTreeMode) ? this.ColumnSettings.Padding : int.Parse(this.viewLargeButton.Tag.ToString());
        if(this.ViewMode == 4)
        {
          // Clicking the large button while already in mode 4 cycles the size through 0 to 4 and
          // wraps around, e.g. 2 becomes 3 and 4 becomes 0.
          size = (size + 1) % 5;
        }
      }
      else
      {
        MenuItem item = sender as MenuItem;
        if(item != null)
        {
          mode = 4;
          // Any other MenuItem sender selects mode 4 with the size taken from its Tag, which must
          // parse as an int.
          size = int.Parse(item.Tag.ToString());
        }
      }
      if(fenbeTix.fenbeTix.ExtensionRegistry.PerFolderViews && !this.InTreeMode)
      {
        NodeHelper helper = NodeHelper.GetOwnerFileTree(this.CurrentNode);
        // Undo entry for the view change; it is undoable only when UndoLevels is non-zero.
        helper.ActiveEntry = new ActionContext(StringTable.GetViewModeText(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, this.CurrentNode);
        helper.ActiveEntry.AddNode(StringTable.GetViewModeText(), helper.ChangeCount, true, this.CurrentNode);
        this.ApplyViewMode(mode, size, this.IsCompact);
        // ApplyViewMode runs first so that ViewMode and PreviousViewMode hold the applied values
        // when they are saved.
        this.ColumnSettings.Layout = this.ViewMode;
        this.ColumnSettings.Padding = this.PreviousViewMode;
        if(fenbeTix.fenbeTix.ExtensionRegistry.MarkChanged)
        {
          // The change bit (2) is set when the node has flag 2 or its Created value lacks bit 2.
          if(NodeHelper.HasFlag(this.CurrentNode, 2L, false) || (((TreeItem)this.CurrentNode.Tag).Created & 2) == 0)
          {
            helper.ChangeCount |= 2;
          }
        }
        helper.ActiveEntry.AddNode(StringTable.GetViewModeText(), helper.ChangeCount, false, this.CurrentNode);
        // The after snapshot must be recorded before BeginRange, so the pushed range covers both
        // states.
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        fenbeTix.fenbeTix.UiStyle.ApplyView(helper, this.CurrentNode, null, true, false, false, false, false, false, false, false);
        fenbeTix.fenbeTix.CloseAllWindows();
      }
      else
      {
        this.ApplyViewMode(mode, size, this.IsCompact);
        this.ColumnSettings.Layout = this.ViewMode;
        this.ColumnSettings.Padding = this.PreviousViewMode;
      }
      // Runs in both branches so the column width always matches the new mode.
      fenbeTix.fenbeTix.ResizeColumn(this.ItemList, 10, fenbeTix.fenbeTix.ExtensionRegistry.AutoSizeColumns);
      this.ItemList.Focus();
      fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    /// <summary>
    /// Checks only the size item whose Tag equals the large button's current Tag, so exactly the
    /// active size shows a check mark.
    /// </summary>
    private void OnViewModeMenuOpening(object sender, CancelEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      this.menuItemVerify.Checked = this.menuItemVerify.Tag.Equals(this.viewLargeButton.Tag);
      this.menuListCut.Checked = this.menuListCut.Tag.Equals(this.viewLargeButton.Tag);
      this.menuListCopy.Checked = this.menuListCopy.Tag.Equals(this.viewLargeButton.Tag);
      this.menuListPaste.Checked = this.menuListPaste.Tag.Equals(this.viewLargeButton.Tag);
      this.menuListDelete.Checked = this.menuListDelete.Tag.Equals(this.viewLargeButton.Tag);
      this.menuItemBackup.Checked = this.menuItemBackup.Tag.Equals(this.viewLargeButton.Tag);
      this.menuItemRestore.Checked = this.menuItemRestore.Tag.Equals(this.viewLargeButton.Tag);
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void OnToggleTreeClick(object sender, EventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      // Passes the inverse of PerFolderViews.
      this.SetTreeVisible(!fenbeTix.fenbeTix.ExtensionRegistry.PerFolderViews);
      fenbeTix.fenbeTix.UiStyle.ToggleTree();
      fenbeTix.fenbeTix.CloseAllWindows();
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    /// <summary>
    /// Sets the scale from the clicked MenuItem's string Tag. It does nothing while IsLoaded is
    /// true.
    /// </summary>
    private void OnScaleClick(object sender, EventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      if(!this.IsLoaded)
      {
        NodeHelper helper = NodeHelper.GetOwnerFileTree(this.CurrentNode);
        if(!this.InTreeMode)
        {
          if(fenbeTix.fenbeTix.ExtensionRegistry.PerFolderViews)
          {
            // If an entry is already pending, this change joins it: no new ActionContext is made
            // and no history range is pushed.
            bool flag = helper.ActiveEntry.isPending;
            if(!flag)
            {
              helper.ActiveEntry = new ActionContext(StringTable.GetScaleText(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, fenbeTix.fenbeTix.ActiveNode);
            }
            helper.ActiveEntry.AddNode(StringTable.GetScaleText(), helper.ChangeCount, true, fenbeTix.fenbeTix.ActiveNode);
            this.ColumnSettings.Scale = int.Parse((string)((MenuItem)sender).Tag);
            if(fenbeTix.fenbeTix.ExtensionRegistry.MarkChanged)
            {
              if(NodeHelper.HasFlag(fenbeTix.fenbeTix.ActiveNode, 2L, false) || (((TreeItem)fenbeTix.fenbeTix.ActiveNode.Tag).Created & 2) == 0)
              {
                helper.ChangeCount |= 2;
              }
            }
            helper.ActiveEntry.AddNode(StringTable.GetScaleText(), helper.ChangeCount, false, fenbeTix.fenbeTix.ActiveNode);
            if(!flag)
            {
              helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
            }
          }
          else
          {
            this.ColumnSettings.Scale = int.Parse((string)((MenuItem)sender).Tag);
          }
          fenbeTix.fenbeTix.UiStyle.ApplyView(helper, this.CurrentNode, null, true, false, false, false, false, false, false, false);
          fenbeTix.fenbeTix.CloseAllWindows();
          if(fenbeTix.fenbeTix.ExtensionRegistry.RefreshTreeOnChange)
          {
            // The tree is repainted only when RefreshTreeOnChange is set.
            helper.TreeView.Refresh();
          }
        }
        else
        {
          this.ColumnSettings.Scale = int.Parse((string)((MenuItem)sender).Tag);
          // In tree mode the scale is saved without undo history and the node is reloaded instead.
          this.ReloadNode((TreeNode)null);
        }
        // AddressBox.Tag holds the scale as a boxed int, which OnScaleMenuOpening reads back.
        // Scale must be a valid index into SortLabels.
        this.AddressBox.Text = this.SortLabels[(int)(this.AddressBox.Tag = this.ColumnSettings.Scale)];
      }
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void HandleFormClosed(object sender, FormClosedEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      if(this.InTreeMode)
      {
        // Only tree-mode windows are taken out of the dockWindows list when they close.
        fenbeTix.fenbeTix.dockWindows.Remove(this);
      }
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      if(this.InTreeMode)
      {
        this.QueueRefresh(true, false, (List<ListViewItem>)null);
      }
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void HandleMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      // When the menu is dismissed without choosing an item, selection goes back to CurrentNode
      // and any pending drop and clipboard selection are discarded.
      if(e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
      {
        fenbeTix.fenbeTix.ItemCatalog.TreeView.SelectedNode = this.NextNode = this.CurrentNode;
        fenbeTix.fenbeTix.MenuClosed = true;
        fenbeTix.fenbeTix.PendingDrop = null;
        fenbeTix.fenbeTix.ClipboardSelection.Reset();
      }
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void MarkMenuClosed(object sender, EventArgs e)
    {
      // Unlike the other handlers, this only sets MenuClosed and leaves HandlersEnabled as it is.
      fenbeTix.fenbeTix.MenuClosed = true;
    }

    /// <summary>
    /// Sets the check, enabled and visible state of the item context menu from the selection and
    /// the node's Created flags.
    /// </summary>
    private void OnItemMenuOpening(object sender, CancelEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      // Each action item is checked when its string Tag equals the registry's DefaultAction.
      this.DropCopyItem.Checked = (string)this.DropCopyItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.DropMoveItem.Checked = (string)this.DropMoveItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.ExportItem.Checked = (string)this.ExportItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.PrintItem.Checked = (string)this.PrintItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.DropLinkItem.Checked = (string)this.DropLinkItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.DropCancelItem.Checked = (string)this.DropCancelItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.ImportItem.Checked = (string)this.ImportItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;
      this.ShareItem.Checked = (string)this.ShareItem.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;

      this.Format.Checked = (string)this.Format.Tag == fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction;

      // Filtering is offered only for a single selected item that the clipboard selection reports
      // it can paste.
      this.ViewFilterItem.Enabled = this.ItemList.SelectedItems.Count == 1 && fenbeTix.fenbeTix.ClipboardSelection.CanPaste(null, null, true, false, false, true);

      bool hasChildren = false;
      if(this.ItemList.SelectedItems.Count == 1)
      {
        TreeItem selected = (TreeItem)((TreeNode)this.ItemList.SelectedItems[0].Tag).Tag;
        // The match is looked up by the item's key, falling back to its FullPath when the key
        // equals StringTable.GetString0().
        TreeNode match = ((TreeItem)this.CurrentNode.Tag).Context.FindNode(selected.Context.GetKey() != StringTable.GetString0() ? selected.Context.GetKey() : selected.FullPath);
        hasChildren = match != null && ((TreeItem)match.Tag).Context.Children.Count != 0;
      }
      this.ViewSortItem.Enabled = hasChildren;

      // The drop menu remembers which item owns this menu.
      this.ContextMenuDrop.Tag = ((ContextMenuStrip)sender).OwnerItem;

      bool single = this.ItemList.SelectedItems.Count == 1;
      // MoveButton shows only for a single selection, and ViewHiddenItem only otherwise.
      this.MoveButton.Visible = !(this.ViewHiddenItem.Visible = !single);
      this.homeButton.Enabled = single;

      if(single)
      {
        TreeNode tag2 = this.ItemList.SelectedItems[0].Tag as TreeNode;
        if(tag2 != null && this.CurrentNode != null)
        {
          int index;
          if((index = ItemFinder.SearchIndex(((TreeItem)this.CurrentNode.Tag).Context.Children, NodeHelper.IsVisibleRoot(tag2) ? ((TreeItem)tag2.Tag).Context.GetKey() : ((TreeItem)tag2.Tag).FullPath, true, false, false, -1, 1, true)) != -1)
          {
            // MoveButton is checked when a particular flag bit in the child's Created value is
            // clear.
            this.MoveButton.Checked = (((TreeItem)((TreeItem)this.CurrentNode.Tag).Context.Children[index].Tag).Created & 17179869184L) == 0;

            TreeNode ap = NodeHelper.IsVisibleRoot(tag2) ? null : ((TreeItem)this.CurrentNode.Tag).Context.Children[index];
            if(ap != null)
            {
              long created = ((TreeItem)ap.Tag).Created;
              // Back, forward and properties read one two-bit field: each is disabled for a
              // different non-zero value of the field, and properties only when both bits are set.
              bool back = (created & 206158430208L) != 68719476736L;
              bool forward = (created & 206158430208L) != 137438953472L;
              bool properties = (created & 206158430208L) != 206158430208L;
              bool share = (created & 274877906944L) == 0;
              bool menu = (created & 549755813888L) == 0;
              // Home is disabled when the item is already the context's SelectedIndex.
              this.homeButton.Enabled = ((TreeItem)this.CurrentNode.Tag).Context.SelectedIndex != index;
              this.BackButton.Enabled = back;
              this.ForwardButton.Enabled = forward;
              this.PropertiesButton.Enabled = properties;
              this.ShareButton.Enabled = share;
              this.ItemMenu.Enabled = menu;
              // Refresh stays available if any of the five actions is.
              this.refreshButton.Enabled = back || forward || properties || share || menu;
            }
            else
            {
              // A visible-root item has no child entry to read, so all actions are disabled.
              this.BackButton.Enabled = this.ForwardButton.Enabled = this.PropertiesButton.Enabled = this.ShareButton.Enabled = this.ItemMenu.Enabled = this.refreshButton.Enabled = false;
            }

            fenbeTix.fenbeTix.HandlersEnabled = true;
            // Returns early so the defaults below do not overwrite these states.
            return;
          }
        }
      }

      // Fallback when there is no single selection or no child entry matches: MoveButton unchecked
      // and every action enabled.
      this.MoveButton.Checked = false;

      this.BackButton.Enabled = this.ForwardButton.Enabled = this.PropertiesButton.Enabled = this.ShareButton.Enabled = this.ItemMenu.Enabled = this.refreshButton.Enabled = true;

      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    /// <summary>
    /// Checks the scale item whose numeric Tag equals the scale stored in AddressBox.Tag.
    /// AddressBox.Tag must already hold a boxed int.
    /// </summary>
    private void OnScaleMenuOpening(object sender, CancelEventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;
      this.NewFolderItem.Checked = int.Parse((string)this.NewFolderItem.Tag) == (int)this.AddressBox.Tag;
      this.NewFileItem.Checked = int.Parse((string)this.NewFileItem.Tag) == (int)this.AddressBox.Tag;
      this.NewLinkItem.Checked = int.Parse((string)this.NewLinkItem.Tag) == (int)this.AddressBox.Tag;
      this.renameItem.Checked = int.Parse((string)this.renameItem.Tag) == (int)this.AddressBox.Tag;
      this.ZoomInItem.Checked = int.Parse((string)this.ZoomInItem.Tag) == (int)this.AddressBox.Tag;
      this.ZoomOutItem.Checked = int.Parse((string)this.ZoomOutItem.Tag) == (int)this.AddressBox.Tag;
      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    private void HandleScroll(object sender, ScrollEventArgs e)
    {
    }

    /// <summary>
    /// Pastes the clipboard selection into the first selected item under NextNode and records the
    /// result as one undo step.
    /// </summary>
    private void OnPasteIntoClick(object sender, EventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;

      NodeHelper helper = NodeHelper.GetOwnerFileTree(this.NextNode);

      helper.ActiveEntry = new ActionContext(StringTable.GetPasteText(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, this.NextNode);
      helper.ActiveEntry.AddNode(StringTable.GetPasteText(), helper.ChangeCount, true, this.NextNode);
      // The node's flags, color, change count and history are updated only when Paste returns
      // true. On failure the new ActiveEntry stays but nothing is pushed.
      if(fenbeTix.fenbeTix.ClipboardSelection.Paste(null, (TreeNode)this.ItemList.SelectedItems[0]?.Tag, true))
      {
        ((TreeItem)this.NextNode.Tag).Context.Flags |= 16777216;
        ((TreeItem)this.NextNode.Tag).Created |= 4611686018427387904L;
        helper.ApplyNodeColor(this.NextNode, false, false);
        helper.RefreshNodeState(this.NextNode, true, false, true, 0);
        // Bit 1 of ChangeCount is set, whereas view and scale edits set bit 2.
        helper.ChangeCount |= 1;
        helper.ActiveEntry.AddNode(StringTable.GetPasteText(), helper.ChangeCount, false, this.NextNode);
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
      }
      // The node display is updated whether or not the paste succeeded.
      fenbeTix.fenbeTix.UiStyle.UpdateNode(this.NextNode);

      fenbeTix.fenbeTix.CloseAllWindows();
      if(!NodeHelper.IsVisibleRoot(this.NextNode))
      {
        // The tree controller is refreshed only for nodes that are not a visible root.
        fenbeTix.fenbeTix.TreeController.Refresh();
      }

      fenbeTix.fenbeTix.HandlersEnabled = true;
    }

    /// <summary>
    /// Removes the child of CurrentNode whose path matches the first selected item. Unlike the
    /// other edits, no before and after snapshots are added; the entry is pushed right after
    /// removal.
    /// </summary>
    private void OnUnlinkClick(object sender, EventArgs e)
    {
      fenbeTix.fenbeTix.HandlersEnabled = false;

      NodeHelper helper = NodeHelper.GetOwnerFileTree(this.CurrentNode);

      helper.ActiveEntry = new ActionContext(StringTable.CachedString1004(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, this.NextNode);
      helper.RemoveFileItem(this.CurrentNode, ((TreeItem)this.CurrentNode.Tag).Context.FindNode(((TreeItem)((TreeNode)this.ItemList.SelectedItems[0].Tag).Tag).FullPath));
      helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

      fenbeTix.fenbeTix.UiStyle.UpdateNode(this.CurrentNode);

      fenbeTix.fenbeTix.CloseAllWindows();
      if(!NodeHelper.IsVisibleRoot(this.CurrentNode))
      {
        fenbeTix.fenbeTix.TreeController.Refresh();
      }

      fenbeTix.fenbeTix.HandlersEnabled = true;
    }
 
    /// <summary>
    /// Releases the components container only on an explicit dispose, then defers to the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

   }
}
