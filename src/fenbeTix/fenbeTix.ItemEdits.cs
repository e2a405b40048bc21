/*
 * Menu handlers on the main form that edit entries of the file tree. Most take their targets from
 * the focused control: the tree's current node, or the list's selected items with ListNode handled
 * first. Each edit runs between BeginTreeUpdate and EndTreeUpdate on the NodeHelper that owns
 * RootNode. It opens by assigning a new ActionContext to helper.ActiveEntry and ends by pushing
 * that entry's BeginRange to history, so one command is one history step. Every handler clears
 * IsBusy on entry; all but SetPriority set it to true on exit. RefreshMenuChecks rebuilds the
 * submenus whose items call AddSourceFile.
 */
namespace fenbeTix {
  public partial class fenbeTix : System.Windows.Forms.Form {
    /// <summary>
    /// Sets Context.Value of the target nodes to the int in the clicked item's Tag, or to a number
    /// from 0 to 100 typed into a dialog when the item's PromptForValue is set. Each changed node
    /// also gets a flag bit in Created and one in Context.Flags, a color and state refresh, and an
    /// AddNode record with true before its change and one with false after it. The busy flag saved
    /// on entry is put back at the end.
    /// </summary>
    private void SetPriority(object sender, System.EventArgs e) {
      // The previous busy flag is saved so it can be restored on exit. It is also restored on the
      // cancel path, which returns early.
      bool wasBusy = IsBusy;
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      bool multiple;
      {
      // The Tag must be a boxed int; it is the value applied, or the value the prompt starts with.
      int value = (int)((App.FileTree.MenuItem)sender).Tag;

      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      // When the focused list has more than one selected item, ListNode is edited first and the
      // other selected nodes after it; otherwise only CurrentNode is edited, even when the list
      // has exactly one item selected.
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      multiple = manySelected;
      if (manySelected) {
        // ToList copies the selection into a new list, so the loop further down does not enumerate
        // the live SelectedItems collection while nodes are being edited.
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      if (((App.FileTree.MenuItem)sender).PromptForValue) {
        // The dialog accepts only 0 to 100 and opens with the menu's value already filled in.
        App.Ui.NumberInputDialog input = new App.Ui.NumberInputDialog() { Text = Resources.StringTable.CachedString844(), MinValue = 0, MaxValue = 100, CurrentValue = value, ShowInTaskbar = this.ShowInTaskbar };
        // If the dialog throws, the exception is swallowed and the menu's value is applied; the
        // finally disposes the dialog on every path, including the cancel return.
        try {
          // Cancelling puts the saved busy flag back and returns before any ActionContext is
          // created or any node is touched, so no history step is recorded.
          if (input.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            value = input.CurrentValue;
          } else {
            IsBusy = wasBusy;
            return;
          }
        } catch {
        } finally {
          input.Dispose();
        }
      }

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      // The new ActionContext replaces helper.ActiveEntry; every AddNode below writes into it, and
      // its BeginRange is pushed to history after EndTreeUpdate.
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString845(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object)CurrentNode);

      {
        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        // All node changes sit inside BeginTreeUpdate and EndTreeUpdate; the wait cursor is shown
        // only between them and the saved cursor is put back afterwards.
        helper.BeginTreeUpdate();
        // AddNode with true comes before the node's fields change and AddNode with false comes
        // after, so each node's edit is bracketed in the active entry.
        helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, true, node);
        ((App.FileTree.TreeItem) node.Tag).Created |= 4611686018427387904L;
        ((App.FileTree.TreeItem) node.Tag).Context.Value = value;
        ((App.FileTree.TreeItem) node.Tag).Context.Flags |= 8388608L;
        helper.ApplyNodeColor(node, false, false);
        helper.RefreshNodeState(node, true, false, true, 0);
        // Sets the low bit of ChangeCount after the lead node changes, so the closing AddNode, the
        // loop and BeginRange all read the new value. Example: a count of 4 becomes 5, and a count
        // of 5 stays 5.
        helper.ChangeCount |= 1;
        helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, false, node);

        {
          if (multiple) {
            foreach (System.Windows.Forms.ListViewItem item in items) {
              // The lead node has already been changed above, so its list item is skipped; this
              // keeps it from getting a second pair of records.
              if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
                helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, true, (System.Windows.Forms.TreeNode) item.Tag);
                ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Created |= 4611686018427387904L;
                ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Value = value;
                ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Flags |= 8388608L;
                helper.ApplyNodeColor((System.Windows.Forms.TreeNode) item.Tag, false, false);
                helper.RefreshNodeState((System.Windows.Forms.TreeNode) item.Tag, true, false, true, 0);
                helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, false, (System.Windows.Forms.TreeNode) item.Tag);
              }
            }
          }
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        // PushHistory runs after EndTreeUpdate and after the cursor is restored, so the history
        // step holds every node changed in this call.
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        {
          // Any visible tooltips are hidden before the tree view is redrawn.
          if (PreviewTip.Visible) {
            PreviewTip.Hide();
          }
          if (TextTip.Visible) {
            TextTip.Hide();
          }
          helper.TreeView.Refresh();
        }
        this.B(helper);
        CloseAllWindows();
      }
      }
      IsBusy = wasBusy;
    }
    
    /// <summary>
    /// Rescales each qualifying node's nonzero Context.Value through a list of scores that the
    /// options dialog fills in. The dialog opens with the Scale of scaleNode's ViewSettings payload
    /// and a CommandMenuItem. On OK, each node's value v becomes scores[10 - (v + 9) / 10]:
    /// selected list nodes when the list had focus, otherwise nodes reached by walking from
    /// CurrentNode. Cancel disposes the dialog and changes nothing.
    /// </summary>
    private void ChangeCategory(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      System.Windows.Forms.TreeNode scaleNode;
      string title;
      {      
      bool fromList;
      
      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      // The assignment inside the condition records whether the list had focus. If the list has
      // focus but nothing is selected, items stays empty and an OK changes no node.
      if (fromList = TreeController.ItemList.Focused) {
        if (TreeController.ItemList.SelectedItems.Count != 0) {
          items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        }

        node = ListNode;
        // With more than one selected item the title comes from CachedString846; otherwise it is
        // the lead node's text. In both cases CachedString847 is appended.
        title = TreeController.ItemList.SelectedItems.Count > 1 ? Resources.StringTable.CachedString846() : node.Text;
        // From the list, the scale shown is RootNode's own; from the tree, it comes from
        // RootNode's display node.
        scaleNode = RootNode;
      } else {
        node = CurrentNode;
        title = node.Text;
        scaleNode = global::Explorer.NodeHelper.GetDisplayNode(RootNode);
      }
      title += Resources.StringTable.CachedString847();

      // The command's scale comes from ItemCatalog.Progress when the AltSourceFlag bit is set in
      // ItemCatalog.SavedFlags, and from ExtensionRegistry.DefaultScale otherwise. The tree walk
      // later changes only nodes whose display scale equals command.Kind.
      App.Dialogs.CommandMenuItem command = new App.Dialogs.CommandMenuItem((ItemCatalog.SavedFlags & global::Explorer.NodeHelper.AltSourceFlag) != 0 ? ItemCatalog.Progress : ExtensionRegistry.DefaultScale);
      System.Collections.Generic.List<int> scores = new System.Collections.Generic.List<int>();
      // The second argument and SavedCheckState are true only when the tree had focus.
      // SavedCheckState is read back after the dialog closes and decides whether nodes of Kind 1
      // are included.
      App.Ui.OptionsDialog optionsDialog = new App.Ui.OptionsDialog(((App.FileTree.ViewSettings) ((App.FileTree.TreeItem) scaleNode.Tag).Payload).Scale, ! fromList, command);
      optionsDialog.Text = title;
      optionsDialog.SavedCheckState = !fromList;
      // scores starts empty and is handed to the dialog. For values from 1 to 100, indexes 0 to 9
      // are read after OK, so the dialog must leave at least ten entries.
      optionsDialog.Scores = scores;
      optionsDialog.ShowInTaskbar = ShowInTaskbar;
      App.Ui.OptionsDialog dialog = optionsDialog;

      if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);

        // The history entry is created only after OK, so a cancelled dialog leaves history
        // untouched.
        helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString848(), ItemCatalog.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object)CurrentNode);

        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        helper.BeginTreeUpdate();

        if (fromList) {
          foreach (System.Windows.Forms.ListViewItem item in items) {
            // Nodes whose value is zero are skipped, so the index computed below never reaches 10
            // for them.
            if (((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Value != 0) {
              // The index maps a value v from 1 to 100 onto 0 to 9, with higher values first. For
              // v = 100, 109 / 10 = 10, giving index 0. For v = 55, 64 / 10 = 6, giving index 4.
              // For v = 1, 10 / 10 = 1, giving index 9.
              helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, true, (System.Windows.Forms.TreeNode) item.Tag);
              ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Created |= 4611686018427387904L;
              ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Value = scores[10 - (((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Value + 9) / 10];
              ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Context.Flags |= 8388608L;
              helper.ApplyNodeColor((System.Windows.Forms.TreeNode) item.Tag, false, false);
              helper.RefreshNodeState((System.Windows.Forms.TreeNode) item.Tag, true, false, true, 0);
              helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, false, (System.Windows.Forms.TreeNode) item.Tag);
            }
          }
        } else {
          System.Windows.Forms.TreeNode next;
          // The test sits at the end of the loop, so the starting node is always examined. Each
          // step asks FindAdjacentNode, anchored at CurrentNode, for the node after the one just
          // handled, and the walk stops when it returns null.
          do {
            // Nodes of Kind 1 are changed only when the dialog's SavedCheckState came back true.
            if (dialog.SavedCheckState || ((App.FileTree.TreeItem) node.Tag).Kind != 1) {
              // Besides having a nonzero value, the node's display node must use the scale that
              // the dialog's command selected.
              if (((App.FileTree.TreeItem) node.Tag).Context.Value != 0 && ((App.FileTree.ViewSettings) ((App.FileTree.TreeItem) global::Explorer.NodeHelper.GetDisplayNode(node).Tag).Payload).Scale == command.Kind) {
                helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, true, node);
                ((App.FileTree.TreeItem) node.Tag).Created |= 4611686018427387904L;
                ((App.FileTree.TreeItem) node.Tag).Context.Value = scores[10 - (((App.FileTree.TreeItem) node.Tag).Context.Value + 9) / 10];
                ((App.FileTree.TreeItem) node.Tag).Context.Flags |= 8388608L;
                helper.ApplyNodeColor(node, false, false);
                helper.RefreshNodeState(node, true, false, true, 0);
                helper.ChangeCount |= 1;
                helper.ActiveEntry.AddNode(Resources.StringTable.CachedString845(), helper.ChangeCount, false, node);
              }
            }
            next = global::Explorer.NodeHelper.FindAdjacentNode(CurrentNode, true, true, true, false, true, node);
            node = next;
          } while (next != null);
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        helper.TreeView.Refresh();
        this.B(helper);
        CloseAllWindows();
      }
      // The dialog is disposed whether or not OK was pressed.
      dialog.Dispose();

      IsBusy = true;
      }
    }
    
    /// <summary>
    /// With the tree focused, removes CurrentNode through the helper and sets the low bit of
    /// ChangeCount. With the list focused and exactly one item selected, that item goes to
    /// ConfirmDelete and the list is reloaded. In any other focus or selection state no node is
    /// touched, but the entry is still created and pushed.
    /// </summary>
    private void RemoveSelected(object sender, System.EventArgs e) {
      IsBusy = false;

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      // The removal is one step of the catalog's history, under RemoveNode's own name, as a
      // move's removal from its source is.
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString807(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object)CurrentNode);
      if (helper.TreeView.Focused) {
        helper.RemoveNode(CurrentNode);
        helper.ChangeCount |= 1;
      } else if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count == 1) {
        TreeController.ConfirmDelete(new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>() { TreeController.ItemList.SelectedItems[0] });
        // The list is reloaded after ConfirmDelete returns, whatever ConfirmDelete decided.
        TreeController.ReloadNode(null);
      }
      helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
      this.A(true, false);

      IsBusy = true;
    }

    /// <summary>
    /// Calls ExportNodes with a one-element list holding CurrentNode and the string from
    /// GetString0. IncludeItem below uses the single-node ExportNode with the same string. Neither
    /// handler creates its own ActionContext, and neither looks at the list selection.
    /// </summary>
    private void ExcludeItem(object sender, System.EventArgs e) {
      IsBusy = false;

      global::Explorer.NodeHelper.GetOwnerFileTree(RootNode).ExportNodes(new System.Collections.Generic.List<System.Windows.Forms.TreeNode>() { CurrentNode }, Resources.StringTable.GetString0());
      this.A(true, false);

      IsBusy = true;
    }

    private void IncludeItem(object sender, System.EventArgs e) {
      IsBusy = false;

      global::Explorer.NodeHelper.GetOwnerFileTree(RootNode).ExportNode(CurrentNode, Resources.StringTable.GetString0());
      this.A(true, false);

      IsBusy = true;
    }

    /// <summary>
    /// With the tree focused, passes the clicked item's SourcePaths entry to ExportNodes for
    /// CurrentNode. With the list focused and at least one item selected, it passes the same entry
    /// to TreeController.ApplyRating for every selected item. In any other state nothing is
    /// exported or rated.
    /// </summary>
    private void SetRating(object sender, System.EventArgs e) {
      IsBusy = false;

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      if (helper.TreeView.Focused) {
        // The menu item's Tag indexes ExtensionRegistry.SourcePaths, so it must be a valid index into
        // that list.
        helper.ExportNodes(new System.Collections.Generic.List<System.Windows.Forms.TreeNode>() { CurrentNode }, ExtensionRegistry.SourcePaths[(int)((App.FileTree.MenuItem)sender).Tag]);
      } else if (TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count != 0) {
        // Unlike the rename handlers, this branch acts on a single selected item as well as on
        // several.
        System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        TreeController.ApplyRating(items, false, ExtensionRegistry.SourcePaths[(int)((App.FileTree.MenuItem)sender).Tag]);
      }
      this.A(true, false);

      IsBusy = true;
    }

    /// <summary>
    /// Renames the target nodes, with false as the last argument, to the path of
    /// ExtensionRegistry.TargetItems[Tag]. A hidden entry uses BuiltInPaths at its Id instead of
    /// its own Path. All renames share one tree update and one history step, and the tree is then
    /// handed on with the helper.
    /// </summary>
    private void SetLabel(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      {
      int index = (int)((App.FileTree.MenuItem)sender).Tag;
      // RefreshMenuChecks resolves the path in the same way when it compares it with a node's
      // Owner.
      string path = ExtensionRegistry.TargetItems[index].IsHidden ? BuiltInPaths[ExtensionRegistry.TargetItems[index].Id] : ExtensionRegistry.TargetItems[index].Path;

      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString849(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object)CurrentNode);

      {
        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        helper.BeginTreeUpdate();
        // The lead node is renamed first, and the loop skips its list item, so no node is renamed
        // twice.
        this.RenameNode(node, path, false);

        if (manySelected) {
          foreach (System.Windows.Forms.ListViewItem item in items) {
            if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
              this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, path, false);
            }
          }
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        this.B(helper);
        CloseAllWindows();
      }
      }
      IsBusy = true;
    }

    /// <summary>
    /// Works like SetLabel but reads ExtensionRegistry.SourceItems. A hidden entry maps to its
    /// BuiltInPaths string. Any other entry's Path is turned into a key by DescribeFile, its small
    /// and large icons are loaded from the real path and stored under that key, and the nodes are
    /// renamed to the key. The key is added to helper.DisplayNames, with the entry's Name, and to
    /// RecentSources, each only when absent. The tree is then refreshed from RootNode.
    /// </summary>
    private void SetLabelFromOptions(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      bool multiple;
      {
      int index = (int)((App.FileTree.MenuItem)sender).Tag;
      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      multiple = manySelected;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString850(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object)CurrentNode);

      {
        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        helper.BeginTreeUpdate();

        if (ExtensionRegistry.SourceItems[index].IsHidden) {
          this.RenameNode(node, BuiltInPaths[ExtensionRegistry.SourceItems[index].Id], false);

          if (multiple) {
            foreach (System.Windows.Forms.ListViewItem item in items) {
              if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
                this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, BuiltInPaths[ExtensionRegistry.SourceItems[index].Id], false);
              }
            }
          }
        } else {
          string key = DescribeFile(ExtensionRegistry.SourceItems[index].Path);

          // The icons are stored under the key before any node is renamed to it.
          IconLookup.Store(key, IconLookup.Load(ExtensionRegistry.SourceItems[index].Path), 3);
          LargeIconLookup.Store(key, LargeIconLookup.Load(ExtensionRegistry.SourceItems[index].Path), 3);
          this.RenameNode(node, key, false);

          // The existence checks skip keys already present, so choosing the same entry again keeps
          // the first stored name and leaves a single RecentSources entry.
          if (!helper.DisplayNames.ContainsKey(key)) {
            helper.DisplayNames.Add(key, ExtensionRegistry.SourceItems[index].Name);
          }

          if (!RecentSources.Contains(key)) {
            RecentSources.Add(key);
          }

          if (multiple) {
            foreach (System.Windows.Forms.ListViewItem item in items) {
              if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
                this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, key, false);
              }
            }
          }
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        this.RefreshTree(RootNode, (System.Windows.Forms.TreeNode) null);
        CloseAllWindows();
      }
      }
      IsBusy = true;
    }

    /// <summary>
    /// Refreshes three menus against the node the edit handlers would target. It ticks LabelMenu
    /// items whose resolved path equals the node's Owner, ignoring case. It then rebuilds
    /// SourceMenu from helper.DisplayNames and RecentMenu from RecentSources, wiring each new item
    /// to AddSourceFile with its key in Tag. Each part has its own try block, so an exception is
    /// logged with its message and stack trace and the next part still runs.
    /// </summary>
    private void RefreshMenuChecks(object sender, System.ComponentModel.CancelEventArgs e) {
      IsBusy = false;

      // Same target rule as the edit handlers: ListNode when the focused list has more than one
      // item selected, otherwise CurrentNode. The node is checked for null before its Tag is read.
      System.Windows.Forms.TreeNode node = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1 ? ListNode : CurrentNode;

      bool afterSeparator = false;

      Explorer.NodeHelper helper;
      int index;
      int offset;
      System.Windows.Forms.ToolStripMenuItem menuItem;
      int labelIndex;
      object tag;

      try
      {
        // Items before the first separator are never ticked. At a separator, offset becomes index
        // + 1, so at most TargetItems.Count items after it are visited. Example: a separator at
        // index 3 gives offset 4, and with five target items the loop stops before index 9,
        // covering items 4 to 8. Before any separator the bound is TargetItems.Count itself, so a
        // separator at or beyond that index is never reached.
        for (index = 0, offset = 0; index < LabelMenu.Items.Count && index < ExtensionRegistry.TargetItems.Count + offset; index++) {
          if (afterSeparator) {
            menuItem = (object) LabelMenu.Items[index] as System.Windows.Forms.ToolStripMenuItem;
            if (menuItem != null) {
              System.Windows.Forms.ToolStripMenuItem target = menuItem;
              bool isChecked = false;
              if (node != null) {
                tag = menuItem.Tag;
                // An item whose Tag is not an int stays unchecked; an int Tag must be a valid
                // index into TargetItems.
                if (tag is int) {
                  labelIndex = (int) tag;
                  isChecked = ((App.FileTree.TreeItem) node.Tag).Owner.Equals(ExtensionRegistry.TargetItems[labelIndex].IsHidden ? BuiltInPaths[ExtensionRegistry.TargetItems[labelIndex].Id] : ExtensionRegistry.TargetItems[labelIndex].Path, System.StringComparison.OrdinalIgnoreCase);
                }
              }
              target.Checked = isChecked;
              // continue skips the separator test for menu items; other item types after the
              // separator still reach it.
              continue;
            }
          }
          // A later separator resets the offset, so the TargetItems.Count limit counts again from
          // that point.
          if ((object) LabelMenu.Items[index] is System.Windows.Forms.ToolStripSeparator) {
            afterSeparator = true;
            offset = index + 1;
          }
        }
      } catch (System.Exception ex) {
        LogMessage(0, false, Resources.StringTable.CachedString851() + ex.Message);
        LogMessage(0, false, ex.StackTrace);
      }

      helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);

      System.Windows.Forms.ToolStripMenuItem sourceItem;
      bool isSelected;

      try
      {
        // SourceMenu is cleared and rebuilt on every call, and SourceMenuItem is enabled only if
        // at least one item was added.
        SourceMenu.Items.Clear();
        if (helper.DisplayNames.Count != 0) {
          // The parent's check mark is cleared here and set again if any added item matches the
          // node's Owner.
          SourceMenuItem.Checked = false;
          foreach (string key in helper.DisplayNames.Keys) {
            // Each occurrence of String539 in the display name is replaced by String540 in the
            // menu text only. The Tag keeps the unchanged key, which AddSourceFile reads back.
            sourceItem = new System.Windows.Forms.ToolStripMenuItem(helper.DisplayNames[key].Replace(Resources.StringTable.String539(), Resources.StringTable.String540()), IconLookup.Get(key)) { Tag = (object) key };

            sourceItem.Click += new System.EventHandler(AddSourceFile);

            System.Windows.Forms.ToolStripMenuItem checkedItem = sourceItem;
            bool matches = node != null && ((App.FileTree.TreeItem) node?.Tag).Owner.Equals((string) sourceItem.Tag, System.StringComparison.OrdinalIgnoreCase);
            isSelected = matches;
            checkedItem.Checked = matches;
            if (isSelected) {
              SourceMenuItem.Checked = true;
            }
            SourceMenu.Items.Add((System.Windows.Forms.ToolStripItem) sourceItem);
          }
        }
        SourceMenuItem.Enabled = SourceMenu.Items.Count != 0;
      } catch (System.Exception ex) {
        LogMessage(0, false, Resources.StringTable.CachedString852() + ex.Message);
        LogMessage(0, false, ex.StackTrace);
      }

      try
      {
        RecentMenu.Items.Clear();
        if (RecentSources.Count != 0) {
          RecentMenuItem.Checked = false;
          foreach (string path in RecentSources) {
            // Paths that are keys of DisplayNames are left out because SourceMenu already lists
            // those keys, so a path appears in at most one of the two menus.
            if (!helper.DisplayNames.ContainsKey(path)) {
              // Recent items are labelled with the path's file name, using the same String539 to
              // String540 replacement.
              System.Windows.Forms.ToolStripMenuItem recentItem = new System.Windows.Forms.ToolStripMenuItem(System.IO.Path.GetFileName(path).Replace(Resources.StringTable.String539(), Resources.StringTable.String540()), IconLookup.Get(path)) { Tag = (object) path };

              recentItem.Click += new System.EventHandler(AddSourceFile);

              System.Windows.Forms.ToolStripMenuItem checkedItem = recentItem;
              bool matches = node != null && ((App.FileTree.TreeItem) node?.Tag).Owner.Equals((string) recentItem.Tag, System.StringComparison.OrdinalIgnoreCase);
              isSelected = matches;
              checkedItem.Checked = matches;
              if (isSelected) {
                RecentMenuItem.Checked = true;
              }
              RecentMenu.Items.Add((System.Windows.Forms.ToolStripItem) recentItem);
            }
          }
        }
        RecentMenuItem.Enabled = RecentMenu.Items.Count != 0;
      } catch (System.Exception ex) {
        LogMessage(0, false, Resources.StringTable.CachedString853() + ex.Message);
        LogMessage(0, false, ex.StackTrace);
      }

      IsBusy = true;
    }

    /// <summary>
    /// Click handler for the items built in RefreshMenuChecks; the sender's Tag must be the string
    /// path. Renames the target nodes to that path, with false as the last argument, and registers
    /// the path's file name in helper.DisplayNames when the path is new there. Unlike
    /// BrowseAndAddFile, it stores no icons and leaves RecentSources unchanged.
    /// </summary>
    private void AddSourceFile(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      {
      string path = (string)((System.Windows.Forms.ToolStripItem)sender).Tag;

      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString854(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);

      {
        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        helper.BeginTreeUpdate();
        this.RenameNode(node, path, false);

        // The DisplayNames entry is added inside the same tree update as the renames, before the
        // tree is refreshed.
        if (!helper.DisplayNames.ContainsKey(path)) {
          helper.DisplayNames.Add(path, System.IO.Path.GetFileName(path));
        }

        if (manySelected) {
          foreach (System.Windows.Forms.ListViewItem item in items) {
            if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
              this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, path, false);
            }
          }
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        this.RefreshTree(RootNode, (System.Windows.Forms.TreeNode) null);
        CloseAllWindows();
      }
      }
      IsBusy = true;
    }

    /// <summary>
    /// Renames the target nodes to the string from GetString0 within one history step, then
    /// refreshes the tree from RootNode. It leaves icons, DisplayNames and RecentSources unchanged.
    /// </summary>
    private void ResetEntries(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      {
      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString855(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);

      {
        System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        helper.BeginTreeUpdate();
        this.RenameNode(node, Resources.StringTable.GetString0(), false);

        if (manySelected) {
          foreach (System.Windows.Forms.ListViewItem item in items) {
            if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
              this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, Resources.StringTable.GetString0(), false);
            }
          }
        }

        helper.EndTreeUpdate();
        System.Windows.Forms.Cursor.Current = cursor;
        helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

        this.RefreshTree(RootNode, (System.Windows.Forms.TreeNode) null);
        CloseAllWindows();
      }
      }
      IsBusy = true;
    }

    /// <summary>
    /// Lets the user pick one file in FileDialog. On OK, DescribeFile turns the chosen file into a
    /// key, the file's icons are stored under that key, and the target nodes are renamed to it with
    /// true as the last argument. The key is also added to DisplayNames and RecentSources when
    /// absent. Cancel changes no node and records no history.
    /// </summary>
    private void BrowseAndAddFile(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node;
      bool multiple;
      {
      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      multiple = manySelected;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
      } else {
        node = CurrentNode;
      }

      // Every dialog property used here is set on each call, so nothing carries over from an
      // earlier use of FileDialog.
      FileDialog.Title = Resources.StringTable.CachedString856();
      FileDialog.Multiselect = false;
      FileDialog.FilterIndex = 1;
      FileDialog.Filter = Resources.StringTable.CachedString857();
      FileDialog.FileName = Resources.StringTable.GetString0();
      if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
        string path = DescribeFile(FileDialog.FileName);

        // Icons are read from the file as picked but stored under the described key, which is also
        // the name the nodes are renamed to.
        IconLookup.Store(path, IconLookup.Load(FileDialog.FileName), 3);
        LargeIconLookup.Store(path, LargeIconLookup.Load(FileDialog.FileName), 3);

        Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
        helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString856(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);

        {
          System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

          helper.BeginTreeUpdate();
          this.RenameNode(node, path, true);

          if (!helper.DisplayNames.ContainsKey(path)) {
            // DisplayNames receives the file name of the described key, not of the picked file.
            helper.DisplayNames.Add(path, System.IO.Path.GetFileName(path));
          }

          if (!RecentSources.Contains(path)) {
            RecentSources.Add(path);
          }

          if (multiple) {
            foreach (System.Windows.Forms.ListViewItem item in items) {
              if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
                this.RenameNode((System.Windows.Forms.TreeNode) item.Tag, path, true);
              }
            }
          }

          helper.EndTreeUpdate();
          System.Windows.Forms.Cursor.Current = cursor;
          helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

          this.RefreshTree(RootNode, (System.Windows.Forms.TreeNode) null);
          CloseAllWindows();
        }
      }
      }
      IsBusy = true;
    }

    /// <summary>
    /// Runs EditNodeContents on CurrentNode inside its own history entry, then refreshes the tree
    /// from RootNode with CurrentNode as the second argument. The list selection plays no part.
    /// </summary>
    private void DeleteEntry(object sender, System.EventArgs e) {
      IsBusy = false;

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString858(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);
      this.EditNodeContents(CurrentNode);

      helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
      this.RefreshTree(RootNode, CurrentNode);
      CloseAllWindows();

      IsBusy = true;
    }

    /// <summary>
    /// Collects the nodes of the selected list items, or RootNode when the list lacks focus, and
    /// passes them to ItemCatalog.ShowPropertiesDialog inside a tree update and a history entry. If
    /// the dialog is cancelled after ChangeCount has changed, UndoLastAction runs and the helper is
    /// rebuilt. Otherwise, when the dialog sets rescan, the helper's ChildNodes are replaced by the
    /// collected nodes and shown again.
    /// </summary>
    private void EditNodes(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Collections.Generic.List<System.Windows.Forms.TreeNode> nodes = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();

      Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
      System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

      // The tree update begins before the dialog opens and ends only after it closes, so any
      // change the dialog makes falls inside it.
      helper.BeginTreeUpdate();

      if (TreeController.ItemList.Focused) {
        // Every selected item counts here, including a single one, and ListNode plays no part. If
        // the list has focus but nothing is selected, the dialog receives an empty list.
        foreach (System.Windows.Forms.ListViewItem item in TreeController.ItemList.SelectedItems) {
          nodes.Add((System.Windows.Forms.TreeNode) item.Tag);
        }
      } else {
        nodes.Add(RootNode);
      }

      helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString859(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);

      // ChangeCount is saved before the dialog, so a cancel that left the count equal skips the
      // undo.
      int changeCount = helper.ChangeCount;
      bool rescan = false;
      System.Windows.Forms.DialogResult result = ItemCatalog.ShowPropertiesDialog(nodes, ref rescan);

      // The history entry is pushed before the cancel test, so it already exists when
      // UndoLastAction runs.
      helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

      System.Windows.Forms.Cursor.Current = cursor;

      helper.EndTreeUpdate();

      if (result == System.Windows.Forms.DialogResult.Cancel && changeCount != helper.ChangeCount) {
        UndoLastAction(sender, e);

        helper.Rebuild();

        this.B(helper);
        CloseAllWindows();
      } else {
        if (rescan) {
          helper.ChildNodes.Clear();

          helper.ChildNodes.AddRange(nodes);
          // TreeRoot must contain at least one element for this call.
          TreeRoot[0].ShowNodes(helper.ChildNodes, true, true, 0L, 0L, Resources.StringTable.GetString0(), true, false, false);
        }

        this.RefreshTree(RootNode, CurrentNode);
        CloseAllWindows();
      }

      IsBusy = true;
    }

    /// <summary>
    /// After a Yes/No confirmation, sets FullPath of each target node to the string from GetString0
    /// and sets flag bits in Created and Total, then refreshes and recolors the node. For one
    /// target the prompt names CurrentNode's text; with several selected list items it uses
    /// CachedString808. Any answer other than Yes leaves every node untouched.
    /// </summary>
    private void ResetTitle(object sender, System.EventArgs e) {
      IsBusy = false;

      System.Windows.Forms.TreeNode node = CurrentNode;
      // The single-node message is built first and replaced below when several list items are
      // selected.
      string message = Resources.StringTable.String550() + CurrentNode.Text + Resources.StringTable.GetString51();
      bool multiple;
      {
      System.Collections.Generic.List<System.Windows.Forms.ListViewItem> items = new System.Collections.Generic.List<System.Windows.Forms.ListViewItem>();
      bool manySelected = TreeController.ItemList.Focused && TreeController.ItemList.SelectedItems.Count > 1;
      multiple = manySelected;
      if (manySelected) {
        items = System.Linq.Enumerable.ToList<System.Windows.Forms.ListViewItem>(System.Linq.Enumerable.OfType<System.Windows.Forms.ListViewItem>((System.Collections.IEnumerable)TreeController.ItemList.SelectedItems));
        node = ListNode;
        message = Resources.StringTable.CachedString808();
      }

      App.Dialogs.MessageDialog confirm = new App.Dialogs.MessageDialog(message + Resources.StringTable.CachedString860(), Resources.StringTable.CachedString861(), Resources.StringTable.CachedString862(), this.Font, System.Drawing.SystemIcons.Question, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.Yes, System.Windows.Forms.DialogResult.No) { ShowInTaskbar = this.ShowInTaskbar };
      System.Windows.Forms.DialogResult result = confirm.ShowDialog();

      // The result is already stored, so the dialog is disposed before it is acted on.
      confirm.Dispose();

      if (result == System.Windows.Forms.DialogResult.Yes) {
        Explorer.NodeHelper helper = global::Explorer.NodeHelper.GetOwnerFileTree(RootNode);
        helper.ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.CachedString863(), helper.ChangeCount, ExtensionRegistry.UndoLevels != 0, (object) CurrentNode);

        {
          System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
          System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

          helper.BeginTreeUpdate();
          helper.ActiveEntry.AddNode(Resources.StringTable.CachedString863(), helper.ChangeCount, true, node);
          // The low bit is set after the first AddNode and before any field changes, so every
          // closing AddNode and the loop read the new count.
          helper.ChangeCount |= 1;
          ((App.FileTree.TreeItem) node.Tag).FullPath = Resources.StringTable.GetString0();
          ((App.FileTree.TreeItem) node.Tag).Created |= 4611686018427387904L;
          ((App.FileTree.TreeItem) node.Tag).Total |= 32768L;
          // Each node is refreshed and then recolored before its closing AddNode.
          helper.RefreshNode(node, true, false, true, 0);
          helper.ApplyNodeColor(node, false, false);
          helper.ActiveEntry.AddNode(Resources.StringTable.CachedString863(), helper.ChangeCount, false, node);

          {
            if (multiple) {
              foreach (System.Windows.Forms.ListViewItem item in items) {
                if ((object) (System.Windows.Forms.TreeNode) item.Tag != (object) node) {
                  helper.ActiveEntry.AddNode(Resources.StringTable.CachedString863(), helper.ChangeCount, true, (System.Windows.Forms.TreeNode) item.Tag);
                  ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).FullPath = Resources.StringTable.GetString0();
                  ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Created |= 4611686018427387904L;
                  ((App.FileTree.TreeItem) ((System.Windows.Forms.TreeNode) item.Tag).Tag).Total |= 32768L;
                  helper.RefreshNode((System.Windows.Forms.TreeNode) item.Tag, true, false, true, 0);
                  helper.ApplyNodeColor((System.Windows.Forms.TreeNode) item.Tag, false, false);
                  helper.ActiveEntry.AddNode(Resources.StringTable.CachedString863(), helper.ChangeCount, false, (System.Windows.Forms.TreeNode) item.Tag);
                }
              }
            }
          }

          helper.EndTreeUpdate();
          System.Windows.Forms.Cursor.Current = cursor;
          helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));

          this.RefreshTree(RootNode, (System.Windows.Forms.TreeNode) null);
          CloseAllWindows();
        }
      }
      IsBusy = true;
      }
    }
    
    /// <summary>
    /// Calls RefreshSelectedItem only when the list has at least one selected item.
    /// </summary>
    private void ActivateSelection(object sender, System.EventArgs e) {
      IsBusy = false;

      if (TreeController.ItemList.SelectedItems.Count != 0) {
        TreeController.RefreshSelectedItem();
      }

      IsBusy = true;
    }
    
    /// <summary>
    /// When IsVisibleRoot reports CurrentNode as a root, its local folder path is used; any other
    /// node uses its file path. A path equal to the string from GetString0 does nothing. An
    /// existing item is passed to Process.Start with CachedString864 as the file name and, for
    /// files only, CachedString865 prefixed to the path. A missing item brings up an error dialog
    /// naming the path.
    /// </summary>
    private void OpenLocation(object sender, System.EventArgs e) {
      IsBusy = false;

      string path;
      bool isFolder;
      string location = (isFolder = global::Explorer.NodeHelper.IsVisibleRoot(CurrentNode)) ? global::Explorer.NodeHelper.GetLocalPath(CurrentNode) : global::Explorer.NodeHelper.GetFilePath(CurrentNode);

      path = location;
      if (location != Resources.StringTable.GetString0()) {
        // Roots are checked with Directory.Exists and other nodes with File.Exists, so a root
        // whose path names a file counts as missing.
        if (isFolder ? System.IO.Directory.Exists(path) : System.IO.File.Exists(path)) {
          System.Diagnostics.Process.Start(Resources.StringTable.CachedString864(), (isFolder ? Resources.StringTable.GetString0() : Resources.StringTable.CachedString865()) + path);
        } else {
          App.Dialogs.MessageDialog error = new App.Dialogs.MessageDialog(path + Resources.StringTable.CachedString866(), Resources.StringTable.GetString0(), Resources.StringTable.String552(), this.Font, System.Drawing.SystemIcons.Error, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.OK) { ShowInTaskbar = this.ShowInTaskbar };

          error.ShowDialog();
          error.Dispose();
        }
      }

      IsBusy = true;
    }
  }
}
