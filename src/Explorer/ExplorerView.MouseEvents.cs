/*
 * Handles mouse, drag-and-drop, label-edit and selection events for the ExplorerView item list,
 * keeping shared drag, hover, edit and selection state on the fenbeTix.fenbeTix object. Most
 * handlers switch fenbeTix.fenbeTix.EventsEnabled off on entry and back on, or back to a saved
 * value, on exit. A left press records FirstItem, the matching release in the label area starts
 * hoverTimer, and HandleClickDelay opens the item while FirstItem is still set. Selection changes
 * and mouse holds instead restart DelayTimer with the item in its Tag. Drops either fill the Drop*
 * fields and show DropMenu, or run ExecuteDefaultDrop; renames go through CommitRename from both
 * EndLabelEdit and HandleItemLayout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;
namespace Explorer
{
    public partial class ExplorerView : DockForm
    {
        #region DLLImport


        #endregion

        /// <summary>
        /// Completes a drop onto the list along one of two paths. An internal drag whose first
        /// DragSelection item is a TreeNode takes the first path. A drop with no selection, or with
        /// IsInternalDrag off, must carry a non-null FileDrop to take the second. An internal drag
        /// whose first item is some other type does nothing except the final cleanup.
        /// </summary>
        private void HandleDragDrop(object ac, DragEventArgs ad)
        {
            NodeHelper ae = NodeHelper.GetOwnerFileTree(CurrentNode);
            //变量定义
            //----------------------------
            try
            {
                fenbeTix.fenbeTix.EventsEnabled = false;
                //强制释放ListView的事件
                ItemList.ResetDropMarker(true);
                // Bit value 4 of the current node's Created flags; it decides whether DropMenu
                // items 5 to 11 are shown on internal drops.
                bool af = (((TreeItem)CurrentNode.Tag).Created & 4) != 0;
                //如果drop是在ListView拖拽
                if (fenbeTix.fenbeTix.DragSelection.Items.Count != 0 && fenbeTix.fenbeTix.IsInternalDrag)
                {
                    //自定义格式
                    if (fenbeTix.fenbeTix.DragSelection.Items[0].GetType() == typeof(TreeNode))
                    {
                        //强制设置
                        //------------------------------
                        fenbeTix.fenbeTix.DragSourceNode = CurrentNode;
                        fenbeTix.fenbeTix.DropParentNode = CurrentNode;
                        fenbeTix.fenbeTix.DropTargetNode = CurrentNode;
                        fenbeTix.fenbeTix.DropInsertNode = CurrentNode;
                        // The list is asked to refresh after the drop only when the view is not in
                        // tree mode.
                        fenbeTix.fenbeTix.DropRefreshList = !InTreeMode;
                        fenbeTix.fenbeTix.DropIsCut = false;
                        fenbeTix.fenbeTix.DropIsLink = false;
                        fenbeTix.fenbeTix.DropIsPending = true;
                        // Internal drops carry no data object because the nodes come from
                        // DragSelection; only the external path stores ad.Data.
                        fenbeTix.fenbeTix.DropData = null;
                        if (fenbeTix.fenbeTix.DropTargetItem != null)
                        {
                            // With a hovered item, the drop is inserted at that item's node index
                            // and that node becomes the insert point instead of CurrentNode.
                            fenbeTix.fenbeTix.DropIndex = ((TreeNode)fenbeTix.fenbeTix.DropTargetItem.Tag).Index;
                            fenbeTix.fenbeTix.DropInsertNode = (TreeNode)fenbeTix.fenbeTix.DropTargetItem.Tag;
                        }
                        else
                        {
                            // With nothing hovered and group index 1, the position follows the
                            // sort order: Descending gives DropIndex 0 and any other order gives
                            // -1, and the first list item, or null for an empty list, becomes the
                            // target item.
                            if (Sorter.GetGroupIndex() == 1)
                            { //选择文件相同的排序方式
                                fenbeTix.fenbeTix.DropIndex = Sorter.Order == SortOrder.Descending ? 0 : -1;
                                fenbeTix.fenbeTix.DropTargetItem = ItemList.Items.Count != 0 ? ItemList.Items[0] : null;
                            }
                            else
                            {
                                // Otherwise NewItemsFirst picks the position: true gives 0
                                // (front), false gives -1.
                                fenbeTix.fenbeTix.DropIndex = fenbeTix.fenbeTix.ExtensionRegistry.NewItemsFirst ? 0 : -1;
                            }
                        }
                        // When the selection does not ask for the default drop, the user picks the
                        // operation from DropMenu.
                        if (!fenbeTix.fenbeTix.DragSelection.UseDefaultDrop)
                        {
                            bool ag = true;
                            bool ah = false;
                            if (fenbeTix.fenbeTix.CheckDropOptions)
                            {
                                // ag and ah start as true and false, and ResolveDropTarget may
                                // overwrite both by reference; without CheckDropOptions they come
                                // straight from AllowCopy and AllowMove.
                                NodeHelper.ResolveDropTarget(fenbeTix.fenbeTix.DropTargetNode, fenbeTix.fenbeTix.DropParentNode, false, false, ref ag, ref ah);
                            }
                            else
                            {
                                ag = fenbeTix.fenbeTix.AllowCopy;
                                ah = fenbeTix.fenbeTix.AllowMove;
                            }
                            // Item 0 follows the first permission and item 1 the second, items 3
                            // and 4 follow AllowLink, and item 2 is left as it is. Each item gets
                            // the sender in its Tag.
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Enabled = ag;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Enabled = ah;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Enabled = fenbeTix.fenbeTix.AllowLink;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Enabled = fenbeTix.fenbeTix.AllowLink;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Tag = ac;

                            // Items 5 to 11 appear only when the Created bit 4 is set. Items 10
                            // and 11 are also enabled only when CheckDropOptions is on together
                            // with AllowCopy or AllowMove.
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[5].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Enabled = af && fenbeTix.fenbeTix.CheckDropOptions && fenbeTix.fenbeTix.AllowCopy;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Visible = af;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Enabled = af && fenbeTix.fenbeTix.CheckDropOptions && fenbeTix.fenbeTix.AllowMove;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Tag = ac;
                            // The menu opens 2 pixels right and below the drop point. Returning
                            // here skips the cleanup after the try block, so DropTargetItem and
                            // DropTargetNode stay set while the menu is open; the finally block
                            // still re-enables events.
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Show(ad.X + 2, ad.Y + 2);
                            ItemList.Refresh();
                            return;
                        }
                        else
                        {
                            // The default drop runs immediately, and control then falls through to
                            // the cleanup that clears the drop target.
                            fenbeTix.fenbeTix.UiStyle.ExecuteDefaultDrop(ac, ad);
                        }
                    }
                }
                else//如果drop是在外部的文件拉入界面
                {
                    // Both checks are needed: the format must be announced and its data must
                    // actually be retrievable.
                    if (ad.Data.GetDataPresent(DataFormats.FileDrop) &&
                        ad.Data.GetData(DataFormats.FileDrop, false) != null)
                    {
                        //强制设置
                        //------------------------------
                        fenbeTix.fenbeTix.DropParentNode = CurrentNode;
                        fenbeTix.fenbeTix.DropTargetNode = CurrentNode;
                        fenbeTix.fenbeTix.DropInsertNode = CurrentNode;
                        fenbeTix.fenbeTix.DropRefreshList = !InTreeMode;
                        fenbeTix.fenbeTix.DropIsCut = false;
                        fenbeTix.fenbeTix.DropIsLink = false;
                        fenbeTix.fenbeTix.DropIsPending = true;
                        // External drops ignore any hovered item; only NewItemsFirst chooses front
                        // (0) or end (-1).
                        fenbeTix.fenbeTix.DropIndex = fenbeTix.fenbeTix.ExtensionRegistry.NewItemsFirst ? 0 : -1;
                        fenbeTix.fenbeTix.DropData = ad.Data;
                        if (fenbeTix.fenbeTix.DropMenuMode == 1)
                        {
                            // For file drops, item 0 follows AllowMove rather than AllowCopy, and
                            // item 1 is always disabled.
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Enabled = fenbeTix.fenbeTix.AllowMove;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Enabled = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Tag = ac;

                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Enabled = fenbeTix.fenbeTix.AllowLink;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Tag = ac;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Enabled = fenbeTix.fenbeTix.AllowLink;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Tag = ac;

                            // Items 5 to 11 are hidden whatever the current node's flags are.
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[5].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Visible = false;
                            fenbeTix.fenbeTix.UiStyle.DropMenu.Show(ad.X, ad.Y);
                            // As on the internal path, this return leaves the drop target fields
                            // set for the menu.
                            return;
                        }
                        else
                        {
                            fenbeTix.fenbeTix.UiStyle.ExecuteDefaultDrop(ac, ad);
                            // After a default external drop, the drag is marked as no longer
                            // internal.
                            fenbeTix.fenbeTix.IsInternalDrag = false;
                        }
                    }
                }
            }
            catch (Exception ai)
            {
                // The exception is logged (message first, then stack trace) and swallowed, so the
                // target fields below are still cleared.
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.DragDropErrorText() + ai.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ai.StackTrace);
            }
            finally
            {
                // Runs on every path, including the early returns that show DropMenu.
                fenbeTix.fenbeTix.EventsEnabled = true;
            }
            fenbeTix.fenbeTix.DropTargetItem = null;
            fenbeTix.fenbeTix.DropTargetNode = null;
        }
        /// <summary>
        /// Marks every drag-over as internal and clears the hovered target. It accepts with Copy
        /// when DragSelection holds items or files are offered, and refuses with None otherwise,
        /// which blocks the drop.
        /// </summary>
        private void HandleDragOver2(object ac, DragEventArgs ad)
        {
            fenbeTix.fenbeTix.IsInternalDrag = true;
            fenbeTix.fenbeTix.DropTargetItem = null;
            //强制释放ListView的事件
            if (fenbeTix.fenbeTix.DragSelection.Items.Count != 0)
            {
                // The marker reset receives false only in ViewMode 2.
                ItemList.ResetDropMarker(!(ViewMode == 2));
                ad.Effect = DragDropEffects.Copy;
            }
            else if (ad.Data.GetDataPresent(DataFormats.FileDrop))
            {
                ad.Effect = DragDropEffects.Copy;
            }
            else
            {
                ad.Effect = DragDropEffects.None;
            }
        }
        private void HandleDragLeave(object ac, EventArgs ad)
        {
            //清除拉放的项目,如果不处理,如果从ViewerTreeView拖到项目中,再次拉到其他项目时,与Viewer同一项目中的,隐藏项目没清除,拉动后隐藏项目仍然为隐藏状态
            //本方法必须在HideSelection=true;时调用,否则无效。
            //------------------------------
            fenbeTix.fenbeTix.IsInternalDrag = false;
            // Clearing the target and the drop marker, then repainting, removes any insertion mark
            // left by the drag that just left the list.
            fenbeTix.fenbeTix.DropTargetItem = null;
            ItemList.ResetDropMarker(true);
            ItemList.Refresh();
        }
        /// <summary>
        /// Decides whether an in-place rename may start, and if it may, prepares the edit control
        /// and records the node being edited.
        /// </summary>
        private void BeginLabelEdit(object ac, LabelEditEventArgs ad)
        {
            try
            {
                fenbeTix.fenbeTix.EventsEnabled = false;
                //在本方法执行中,不进行MouseDown事件
                //----------------------------------------
                if (editingNode == (TreeNode)ItemList.Items[ad.Item].Tag ||
                (((TreeItem)((TreeNode)ItemList.Items[ad.Item].Tag).Tag).Created & 2) != 0 &&
                !NodeHelper.HasAnyFlag((TreeNode)ItemList.Items[ad.Item].Tag, 3, true) &&
                ((TreeItem)((TreeNode)ItemList.Items[ad.Item].Tag).Tag).Order != 2)
                {
                    // Because && binds tighter than ||, the edit is cancelled either for a
                    // repeated begin on the node already in editingNode, or when all three flag
                    // checks hold: Created bit 2 is set, HasAnyFlag with 3 is false, and Order is
                    // not 2.
                    ad.CancelEdit = true;
                    editingNode = null;
                }
                else
                {
                    //----------------------------------------
                    IntPtr ag = SendMessage(ItemList.Handle, 0x1018/*LVM_GETEDITCONTROL*/, 0, IntPtr.Zero);
                    // The theme is applied to the native edit control handle returned by the
                    // message above.
                    DockForm.SetWindowTheme(ag, StringTable.CachedString976(), null);
                    // The cast yields null when no Label wraps that handle, and the IME mode is
                    // set only when it succeeds.
                    Label ah = Label.FromHandle(ag) as Label;
                    if (ah != null)
                    {
                        ah.ImeMode = ImeMode.On;
                    }
                    //Edit前取文件路径内容为文件名
                    //----------------------------------------
                    if (ViewMode == 4)
                    {
                        NodeHelper ai = NodeHelper.GetOwnerFileTree(CurrentNode);
                        // In ViewMode 4, an ActionContext is attached to the owner file tree. It
                        // carries the current ChangeCount, whether RenameMode is non-zero, and the
                        // node being renamed.
                        ai.ActiveEntry = new ActionContext(
                            StringTable.RenameActionName(), ai.ChangeCount,
                            fenbeTix.fenbeTix.ExtensionRegistry.RenameMode != 0,
                            (TreeNode)ItemList.Items[ad.Item].Tag);
                    }
                    // Recording the node makes a second BeginLabelEdit for the same node cancel
                    // itself in the check above.
                    editingNode = (TreeNode)ItemList.Items[ad.Item].Tag;
                    fenbeTix.fenbeTix.IsEditing = true;
                    fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                }
            }
            catch (Exception aj)
            {
                // Any failure while preparing the edit cancels it and forgets the node, so the
                // list never stays in a half-started edit.
                ad.CancelEdit = true;
                editingNode = null;
                fenbeTix.fenbeTix.LogMessage(0, false, StringTable.BeginEditErrorText() + aj.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, aj.StackTrace);
            }
            finally
            {
                fenbeTix.fenbeTix.EventsEnabled = true;
            }
        }
        //----------------------------------------
        //Label AfterLabelEdit()绘制结束时
        //----------------------------------------
        public void EndLabelEdit(object ac, LabelEditEventArgs ad)
        {
            // Events are switched off before the try block and switched back on at the end; the
            // catch swallows every exception, so the reset lines are always reached.
            fenbeTix.fenbeTix.EventsEnabled = false;
            try
            {
                NodeHelper ae = NodeHelper.GetOwnerFileTree(CurrentNode);
                // ad.Label is null when the user aborts the edit, and it is handed to CommitRename
                // as is. A false result cancels the edit, so the list keeps the old text.
                if (!this.CommitRename(ae, ad.Label, ad.Item, ae.ImeMode))
                {
                    ad.CancelEdit = true;
                }
            }
            catch (Exception af)
            {
                fenbeTix.fenbeTix.LogMessage(0, false, StringTable.EndEditErrorText() + af.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, af.StackTrace);
                ad.CancelEdit = true;
            }
            // Edit state is cleared and commands are refreshed whether the rename succeeded, was
            // refused, or threw.
            editingNode = null;
            fenbeTix.fenbeTix.IsEditing = false;
            fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        /// <summary>
        /// Opens the first selected item, but only while FirstItem is still set from a matching
        /// click, or when the sender is ViewButton. With no selection it does nothing.
        /// </summary>
        public void HandleClickDelay(object ac, EventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            if (ItemList.SelectedItems.Count != 0)
            {
                if (FirstItem != null || ac == ViewButton)
                {
                    // Stopping hoverTimer and clearing FirstItem makes the open happen once per
                    // armed click.
                    hoverTimer.Stop();
                    FirstItem = null;
                    this.OpenItems(new List<ListViewItem>() { ItemList.SelectedItems[0] }, false, StringTable.GetString0());
                    ItemList.Focus();
                    fenbeTix.fenbeTix.TreeController = this;
                    // The item handed to OpenItem falls back from the first selected item to the
                    // first list item, then to null for an empty list.
                    fenbeTix.fenbeTix.OpenItem(null, null, fenbeTix.fenbeTix.FocusedNode, ItemList.SelectedItems.Count != 0 ? ItemList.SelectedItems[0] : ItemList.Items.Count != 0 ? ItemList.Items[0] : null);
                    fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        /// <summary>
        /// Commits a rename from the IME-aware text box, using its Text, MaxLength and Mode. Unlike
        /// EndLabelEdit, it ignores CommitRename's result.
        /// </summary>
        private void HandleItemLayout(object ac, ShellUtils.ImeAwareTextBox.ImeTextEventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            NodeHelper ae = NodeHelper.GetOwnerFileTree(CurrentNode);
            this.CommitRename(ae, ad.Text, ad.MaxLength, ad.Mode);
            ItemList.Focus();
            // With full-row selection off the list is repainted explicitly after the commit.
            if (!ItemList.FullRowSelect)
            {
                ItemList.Refresh();
            }
            fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        private void HandleMouseDown(object ac, MouseEventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            if (ad.Button == MouseButtons.Left || (ad.Button == MouseButtons.Right && fenbeTix.fenbeTix.ExtensionRegistry.RightClickSelect))
            {
                ListView af = (ListView)ac;
                // Outside ViewMode 4 the hit test uses x = 0, so a press anywhere on a row
                // resolves to that row's item.
                ListViewItem ag = af.GetItemAt(ViewMode == 4 ? ad.X : 0, ad.Y);
                //如果listView1上没找到,就按选项了treeView,那么如果此后右击,用了没找到的,会出现MsgBox file not find,实际上文件还存在,
                LastSelection = (ag == null) ? (object)CurrentNode : ag;
                // FirstItem is armed only when the press lands on an item that is already the
                // single selected one, or when a selection is pending. Label editing must also be
                // off, exactly one item selected, and the pressed item selected.
                if (IsSelectionPending || ag == (af.SelectedItems.Count == 1 ? af.SelectedItems[0] : null))
                {
                    if (!af.LabelEdit && af.SelectedItems.Count == 1 && ag != null && ag.Selected)
                    {
                        FirstItem = ag;
                    }
                    else
                    {
                        FirstItem = null;
                    }
                }
                else
                {
                    FirstItem = null;
                }
                // A left press, or a right press when RightClickSelect is on, clears any
                // right-click snapshot.
                PendingItems = null;
            }
            else if (ad.Button == MouseButtons.Right)
            {
                // A right press without RightClickSelect closes every window except the active
                // browser, when one exists and is not this view.
                if (fenbeTix.fenbeTix.ActiveBrowser != null && fenbeTix.fenbeTix.ActiveBrowser != (object)this)
                {
                    fenbeTix.fenbeTix.CloseWindowsExcept(fenbeTix.fenbeTix.ActiveBrowser);
                }
                LastSelection = CurrentNode;
                // The snapshot of the current selection makes HandleSelectionChanged skip its
                // delayed update while PendingItems is non-null.
                PendingItems = new List<ListViewItem>();
                foreach (ListViewItem item in ItemList.SelectedItems)
                {
                    PendingItems.Add(item);
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        private void HandleMouseUp(object ac, MouseEventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            if (ad.Button == MouseButtons.Left)
            {
                ListView af = (ListView)ac;
                // The same x rule as in HandleMouseDown applies.
                ListViewItem ag = af.GetItemAt(ViewMode == 4 ? ad.X : 0, ad.Y);
                if (!af.LabelEdit && ag != null && FirstItem == ag)
                {
                    // The release must fall in the item's text area. For example, in ViewMode 4
                    // with bounds (10, 20, 100, 80) and a 48-pixel image, the area is (13, 68, 97,
                    // 29), below the icon. ViewMode 0 accepts the whole item.
                    if (ViewMode == 0 ||
                        (ViewMode == 4 && new Rectangle(ag.Bounds.Left + 3, ag.Bounds.Top + af.LargeImageList.ImageSize.Height, ag.Bounds.Width - 3, ag.Bounds.Height - af.LargeImageList.ImageSize.Height - 3).Contains(ad.X, ad.Y))
                    || (ViewMode == 2 && new Rectangle(ag.Bounds.Left + af.LargeImageList.ImageSize.Height, ag.Bounds.Top + 3, ag.Bounds.Width - 3, (ag.Font.Height) + 3).Contains(ad.X, ad.Y)))
                    {
                        // The release point is stored in HoverX and ColumnCount, and hoverTimer is
                        // started at 500 ms for the delayed open.
                        HoverX = ad.X;
                        ColumnCount = ad.Y;
                        hoverTimer.Interval = 500;
                        hoverTimer.Enabled = true;
                        hoverTimer.Start();
                    }
                    else
                    {
                        // A release on the icon or outside the item disarms the click and
                        // refreshes commands.
                        FirstItem = null;
                        fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                    }
                }
                else
                {
                    FirstItem = null;
                    fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                }
            }
            else if (ad.Button == MouseButtons.Right)
            {
                // Commands are refreshed on right release only when no right-click snapshot exists
                // or nothing is selected.
                if (PendingItems == null || ItemList.SelectedItems.Count == 0)
                {
                    fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        /// <summary>
        /// Closes both tips and the preview panel. It restores the previous EventsEnabled value
        /// instead of forcing it on, so a call made while events are off leaves them off.
        /// </summary>
        private void HandleHideTooltip(object ac, EventArgs ad)
        {
            bool ae = fenbeTix.fenbeTix.EventsEnabled;
            //AllListViewMouseHover
            fenbeTix.fenbeTix.EventsEnabled = false;
            fenbeTix.fenbeTix.TextTip.Dismiss(50);
            fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
            fenbeTix.fenbeTix.UiStyle.PreviewPanel.Visible = false;
            fenbeTix.fenbeTix.EventsEnabled = ae;
        }
        public void HandleMouseMove(object ac, MouseEventArgs ad)
        {
            // The saved value is restored at the end for the same reason as in HandleHideTooltip.
            bool ae = fenbeTix.fenbeTix.EventsEnabled;
            fenbeTix.fenbeTix.EventsEnabled = false;
            ListView ag = (ListView)ac;
            System.Windows.Forms.ListViewItem ah;
            ListViewHitTestInfo ai = ag.HitTest(ad.X, ad.Y);
            //确定提示的显示方向
            //---------------------------------
            int aj = Cursor.Position.X;
            int ak = Cursor.Position.Y;
            HelpTip.Active = false;
            // In ViewMode 2 only the first subitem counts as a hit. Anything else falls to the
            // branch that clears the hover state.
            if ((ah = ai.Item) != null && (ViewMode != 2 || ah.SubItems[0] == ai.SubItem))
            {
                // The tip's y position is kept at least 8 pixels inside the item. For example,
                // with Top 40 and the mouse at y 43, the tip uses the screen y of 48.
                if (ad.Y - ah.Bounds.Top < 8)
                {
                    ak = ag.PointToScreen(
                        new System.Drawing.Point(ad.X, ah.Bounds.Top + 8)).Y;
                }
                else if (ah.Bounds.Top + ah.Bounds.Height - ad.Y < 8)
                {
                    ak = ag.PointToScreen(
                        new System.Drawing.Point(
                        ad.X, ah.Bounds.Top + ah.Bounds.Height - 8)).Y;
                }
                //---------------------------------
                ah.ToolTipText = StringTable.GetString0();
                TreeNode al = (TreeNode)ah.Tag;
                // Without a hit subitem, the first subitem stands in, and only one column is
                // scanned below.
                ListViewItem.ListViewSubItem am = ai.SubItem ?? ai.Item.SubItems[0];
                int an = ai.SubItem != null ? ah.SubItems.Count : 1;
                // Everything below runs only when the hovered node changes, so moving within one
                // item does not rebuild the tips.
                if (al != fenbeTix.fenbeTix.HoverNode)
                {
                    //--------------------------------------------------------
                    fenbeTix.fenbeTix.HoverNode = al;
                    ///--------------------初始化--------------
                    bool ap = false;
                    int aq = 0;
                    List<System.Windows.Forms.TreeNode> ar = new List<System.Windows.Forms.TreeNode>();
                    string @as = StringTable.GetString0();
                    string at = StringTable.GetString0();
                    string au = StringTable.GetString0();
                    string av = StringTable.GetString0();
                    string aw = StringTable.GetString0();
                    string ax = StringTable.GetString0();
                    string ay = StringTable.GetString0();
                    //---------------------------------
                    Image az;
                    Image ba;
                    // ApplyNodeDisplay fills the display strings, flags, node list and two images
                    // by reference. Later steps use @as and at as tip texts, av and ax for the
                    // status bar, aw as extra detail, ar for preview nodes, and az and ba as
                    // images.
                    NodeHelper.GetOwnerFileTree(CurrentNode).ApplyNodeDisplay(CurrentNode, al, ref @as,
                        ref at, ref ap, ref aq,
                        ref ar, ref au, ref av, ref aw, ref ax, out az, out ba);
                    // Line breaks are replaced so the combined path text fits the single-line
                    // status label.
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text =
                        (StringTable.StatusPathPrefix() + av +
                        StringTable.GetString21() + ax).Replace(StringTable.LineBreakText(), StringTable.LineBreakReplacement());
                    fenbeTix.fenbeTix.UiStyle.PreviewPanel.Visible = false;
                    bool bb = true;
                    if (ViewMode == 0 || !fenbeTix.fenbeTix.ExtensionRegistry.SimpleTips)
                    {
                        // With no preview nodes, an Order 1 node whose Created bit 0x400000000 is
                        // clear previews itself. bb becomes false whenever the list started empty.
                        if (ar.Count == 0)
                        {
                            if (((TreeItem)al.Tag).Order == 1 && (((TreeItem)al.Tag).Created & 0x400000000L) == 0)
                            {
                                ar = new List<TreeNode>() { al };
                            }
                            bb = false;
                        }
                    }
                    else
                    {
                        // In other view modes with SimpleTips on, node previews are suppressed.
                        ar.Clear();
                    }
                    int bc = 0;
                    int bd = 0;
                    int be = 0;
                    int bf = 0;
                    if (ai.Item != null)
                    {
                        int bg = 0;
                        NativeMethods.ScrollInfo bh = new NativeMethods.ScrollInfo();
                        bh.Size = (uint)Marshal.SizeOf(bh);
                        bh.Mask = 0x17; // SIF_ALL
                        // Scroll bar 0 is the horizontal bar, and its Position is the horizontal
                        // scroll offset subtracted from the column edges below.
                        NativeMethods.GetScrollInfo(ag.Handle, 0, ref bh);
                        // bg accumulates column widths, so it holds the left edge of column bi in
                        // unscrolled coordinates.
                        for (int bi = 0; bi < an; bi++)
                        {
                            // Without a subitem hit, the cell width is taken as the image width
                            // plus 94.
                            int bj = ai.SubItem != null ? ag.Columns[bi].Width
                                : (ag.LargeImageList.ImageSize.Width + 94);
                            if (ah.SubItems[bi] == am)
                            {
                                // The path tip text is cleared when ShowPathTips is off. For
                                // columns after the first, it is also cleared unless
                                // ShowSubItemTips is on and HideSubItemPaths is off.
                                if (!fenbeTix.fenbeTix.ExtensionRegistry.ShowPathTips || bi != 0 && (!fenbeTix.fenbeTix.ExtensionRegistry.ShowSubItemTips || fenbeTix.fenbeTix.ExtensionRegistry.HideSubItemPaths))
                                {
                                    at = @as = StringTable.GetString0();
                                }
                                // A preview is attempted only when no edit is running, TipMode is
                                // non-zero, and the column is the first one or subitem previews
                                // are allowed.
                                if (!fenbeTix.fenbeTix.IsEditing && fenbeTix.fenbeTix.UiStyle.TipMode != 0)
                                {
                                    if (bi == 0 || fenbeTix.fenbeTix.ExtensionRegistry.ShowSubItemTips && !fenbeTix.fenbeTix.ExtensionRegistry.HideSubItemPreview)
                                    {
                                        fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                                        fenbeTix.fenbeTix.TextTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
                                        fenbeTix.fenbeTix.PreviewTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
                                        // An empty node list skips ShowNodes; it and a false
                                        // result from ShowNodes both dismiss the preview. The four
                                        // ref integers it fills are handed on to the text tip
                                        // below.
                                        if (ar.Count == 0
                                            || !fenbeTix.fenbeTix.PreviewTip.ShowNodes(CurrentNode, aj, ak,
                                            fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, true,
                                            bb, ap, true, false, aq, ah, ar, au,
                                            ba, fenbeTix.fenbeTix.ExtensionRegistry.PreviewWidth,
                                            fenbeTix.fenbeTix.ExtensionRegistry.PreviewHeight,
                                            ref bc, ref bd, ref be, ref bf))
                                        {
                                            fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                                        }
                                    }
                                    else
                                    {
                                        fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                                    }
                                }
                                else
                                {
                                    fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                                }
                                //检查文件夹名是否大于栏宽,如果有,就显示其尽列的文件夹名称和我们自定义的文本
                                //-------------------------------
                                if (fenbeTix.fenbeTix.ExtensionRegistry.ShowTruncatedText && ViewMode != 2)
                                {
                                    //--------------------------
                                    using (Bitmap apw = new Bitmap(this.Width, ag.SmallImageList.ImageSize.Height))
                                    {
                                        // The bitmap and graphics exist only to measure text and
                                        // are disposed at the end of the block.
                                        using (Graphics bk = Graphics.FromImage(apw))
                                        {
                                            StringFormat bm = new StringFormat();
                                            System.Drawing.SizeF bn = bk.MeasureString(am.Text, ag.Font, this.Width, bm);
                                            int bo = 0;
                                            if (bi == 0)
                                            {
                                                // The first column reserves 16 pixels before its
                                                // text.
                                                bo = 16;
                                            }
                                            // Example: with bg 300, bj 250, scroll 0 and a list
                                            // width of 500, the column overflows by 50, so bo
                                            // becomes 50. If the column instead lies left of the
                                            // scroll offset, Size and Text columns add the hidden
                                            // part and other columns count as fully hidden.
                                            if (bg + bj - bh.Position > ag.Bounds.Width)
                                            {
                                                bo -= ag.Bounds.Width - bg - bj + bh.Position;
                                            }
                                            else if (bg + bo + 2 < bh.Position)
                                            {
                                                ColumnSorter.ColumnAlignment bp = Sorter.SortKinds[bi];
                                                if (bp == ColumnSorter.ColumnAlignment.Size ||
                                                    bp == ColumnSorter.ColumnAlignment.Text)
                                                {
                                                    bo += bh.Position - bg;
                                                }
                                                else
                                                {
                                                    bo = bj;
                                                }
                                            }
                                            // Example: in the first column with width 200 and bo
                                            // 16, text wider than 188 pixels is treated as
                                            // truncated and gets a tip.
                                            if (bj - bo + 4 < bn.Width)
                                            {
                                                // The truncated-text tip gets the column name
                                                // between its prefix and suffix unless
                                                // OmitColumnName is on.
                                                ay = (fenbeTix.fenbeTix.ExtensionRegistry.OmitColumnName ? StringTable.GetString0() : StringTable.ColumnNamePrefix() + ag.Columns[bi].Text + StringTable.ColumnNameSuffix()) + am.Text + StringTable.GetString178();
                                            }
                                        }
                                        // Leaves the column loop once the hovered column has been
                                        // measured; when truncation tips are off, the loop keeps
                                        // running through the remaining columns.
                                        break;
                                        //--------------------------
                                    }
                                    //-------------------------------
                                }
                            }
                            bg += bj;
                        }
                    }
                    else
                    {
                        // With no hit item, both path texts are reset.
                        at = @as = StringTable.GetString0();
                    }
                    //---------------------------------
                    if (!fenbeTix.fenbeTix.IsEditing)
                    {
                        // The text tip appears when any of the truncation text, detail text or
                        // path text differs from the GetString0 value. Tabs are expanded to
                        // TabSize spaces first.
                        if (ay != StringTable.GetString0() || aw != StringTable.GetString0() || at != StringTable.GetString0())
                        {
                            //---------------------------------
                            at = at.Replace(StringTable.TabCharacter(), new String(' ', fenbeTix.fenbeTix.ExtensionRegistry.TabSize));
                            fenbeTix.fenbeTix.TextTip.Dismiss(50);
                            fenbeTix.fenbeTix.TextTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
                            fenbeTix.fenbeTix.TextTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
                            // The tip icon comes from the image list at the node's ImageIndex. For
                            // files with the ShortcutExtension, the shortcut overlay is drawn onto
                            // it.
                            Bitmap bq = (Bitmap)fenbeTix.fenbeTix.IconLookup.GetImageList().Images[al.ImageIndex];
                            if (bq != null &&
                                System.IO.Path.GetExtension(((TreeItem)al.Tag).FullPath).Equals(StringTable.ShortcutExtension(), StringComparison.OrdinalIgnoreCase))
                            {
                                Graphics.FromImage(bq).DrawImage(IconResources.ShortcutOverlay(), 0, 0, IconResources.ShortcutOverlay().Width, IconResources.ShortcutOverlay().Height);
                            }
                            // The icon is dropped when HideTipIcon is on or when there is neither
                            // truncation nor detail text. The image az is dropped when
                            // HideTipImage is on or when there is no path text.
                            if (fenbeTix.fenbeTix.TextTip.ShowSingle(aj, ak, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, fenbeTix.fenbeTix.ExtensionRegistry.TipMaxWidth, ay + (aw != StringTable.GetString0() ? StringTable.DetailSeparator() + aw : StringTable.GetString0()),
                                fenbeTix.fenbeTix.ExtensionRegistry.HideTipIcon || (ay == StringTable.GetString0() && aw == StringTable.GetString0()) ? null : bq,
                                @as, at, fenbeTix.fenbeTix.ExtensionRegistry.HideTipImage || at == StringTable.GetString0() ? null : az, ref bc, ref bd, ref be, ref bf)
                                )
                            {
                            }
                            else
                            {
                                fenbeTix.fenbeTix.TextTip.Dismiss(50);
                            }
                        }
                        else
                        {
                            fenbeTix.fenbeTix.TextTip.Dismiss(50);
                        }
                    }
                    else
                    {
                        fenbeTix.fenbeTix.TextTip.Dismiss(50);
                    }
                    //--------------------------------------------------------
                }
            }
            else
            {
                // Off any item, both tips close, the hover node is forgotten, and the status bar
                // falls back to GetString107, with the selected count appended when anything is
                // selected.
                fenbeTix.fenbeTix.TextTip.Dismiss(50);
                fenbeTix.fenbeTix.HoverNode = null;
                fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.GetString107();
                fenbeTix.fenbeTix.UiStyle.PreviewPanel.Visible = false;
                if (ag.SelectedIndices.Count != 0)
                {
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text += this.ItemList.SelectedItems.Count.ToString() + StringTable.SelectedCountSuffix();
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = ae;
        }
        //----------------------------
        private void HandleColumnClick(object ac, ColumnClickEventArgs ad)
        {
            // Sorts on a header click, except for column 10, which is ignored. With
            // KeepManualOrder on and the view not in tree mode, it may then reload the listing and
            // close all windows.
            fenbeTix.fenbeTix.EventsEnabled = false;
            if (ad.Column != 10)
            {
                this.ToggleSort(ad.Column, false);
                //---------------------------------------------------
                if (fenbeTix.fenbeTix.ExtensionRegistry.KeepManualOrder && !InTreeMode)
                {
                    // The reload is skipped only for a contiguous block of two or more selected
                    // items. For example, selection 3, 4, 5 gives 5 − 3 = 2 = count − 1, so no
                    // reload; 3, 5 gives 2 ≠ 1, so reload.
                    if (ItemList.SelectedItems.Count < 2 || ItemList.SelectedItems[ItemList.SelectedItems.Count - 1].Index - ItemList.SelectedItems[0].Index != ItemList.SelectedItems.Count - 1)
                    {
                        fenbeTix.fenbeTix.UiStyle.RefreshListing(NodeHelper.GetOwnerFileTree(CurrentNode), null, null, true, false, false, false, false, false, false, false);
                        fenbeTix.fenbeTix.CloseAllWindows();
                    }
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        /// <summary>
        /// Keeps the focused and selected node fields in step with the list selection, then
        /// schedules the delayed update through DelayTimer. Nothing happens while IsUpdating is
        /// set.
        /// </summary>
        private void HandleSelectionChanged(object ac, ListViewItemSelectionChangedEventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            if (!IsUpdating)
            {
                NodeHelper ae = NodeHelper.GetOwnerFileTree(CurrentNode);
                // A change that leaves exactly one selected item makes that item's node the
                // focused, selected, next and last-selected node. Outside tree mode it also
                // becomes the owner tree's SourceNode, with CurrentNode as ScratchNode.
                if (ad.Item.Selected && ItemList.SelectedItems.Count == 1)
                {
                    //如果被选中项目
                    fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.SelectedNode = NextNode = lastSelectedNode = (TreeNode)ad.Item.Tag;
                    if (!InTreeMode)
                    {
                        ae.SourceNode = (TreeNode)ad.Item.Tag;
                        ae.ScratchNode = CurrentNode;
                    }
                }
                else
                {
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.GetString107();
                    if (ItemList.SelectedItems.Count != 0)
                    {
                        // When an item is deselected and others remain, the first remaining
                        // selected item takes over. A selection that grows past one item changes
                        // no node fields.
                        if (!ad.Item.Selected)
                        {
                            if (!InTreeMode)
                            {
                                ae.SourceNode = (TreeNode)ItemList.SelectedItems[0].Tag;
                            }
                            fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.SelectedNode = NextNode = lastSelectedNode = (TreeNode)ItemList.SelectedItems[0].Tag;
                        }
                    }
                    else
                    {
                        if (!InTreeMode)
                        {
                            ae.SourceNode = ae.ScratchNode = CurrentNode;
                        }
                        // With nothing selected, the current folder node becomes focused, selected
                        // and the drag source.
                        fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.DragSourceNode = NextNode = lastSelectedNode = CurrentNode;
                        fenbeTix.fenbeTix.SelectedNode = CurrentNode;
                    }
                }
                // The delayed update is scheduled only when no ActiveBrowser is set, no internal
                // drag is running, and there is no right-click snapshot. With a snapshot, a newly
                // selected item only refreshes commands.
                if (fenbeTix.fenbeTix.ActiveBrowser == null)
                {
                    if (!fenbeTix.fenbeTix.IsInternalDrag)
                    {
                        if (PendingItems == null)
                        {
                            // The original cursor is saved only once, so repeated changes within
                            // the delay keep the cursor that was showing before the wait cursor.
                            if (savedCursor == null)
                            {
                                savedCursor = Cursor.Current;
                                Cursor.Current = Cursors.WaitCursor;
                            }
                            // Stopping and restarting the 100 ms timer collapses a burst of
                            // selection changes into one tick, 100 ms after the last change, for
                            // the item stored in Tag.
                            DelayTimer.Stop();
                            DelayTimer.Interval = 100;
                            DelayTimer.Tag = ad.Item;
                            DelayTimer.Enabled = true;
                            DelayTimer.Start();
                        }
                        else if (ad.Item.Selected)
                        {
                            fenbeTix.fenbeTix.UiStyle.UpdateCommands(true, false);
                        }
                    }
                    editingNode = null;
                }
            }
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
        /// <summary>
        /// Starts the same 100 ms delayed update as HandleSelectionChanged, but only outside an
        /// internal drag and when the one selected item is the item last pressed in
        /// HandleMouseDown.
        /// </summary>
        private void HandleMouseHold(object ac, MouseEventArgs ad)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            //---------------------------------------
            if (!fenbeTix.fenbeTix.IsInternalDrag && ItemList.SelectedItems.Count == 1 && LastSelection == ItemList.SelectedItems[0])
            {
                if (savedCursor == null)
                {
                    savedCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                }
                DelayTimer.Stop();
                DelayTimer.Interval = 100;
                DelayTimer.Tag = ItemList.SelectedItems[0];
                DelayTimer.Enabled = true;
                DelayTimer.Start();
            }
            //---------------------------------
            fenbeTix.fenbeTix.EventsEnabled = true;
        }
    }
}
