/*
 * Event handlers for the explorer's list view. They cover a delayed selection timer that opens
 * listings for the tree node or list item it was armed with, owner-drawn column headers and rows,
 * thin menu-command wrappers, a header context menu for sorting, and column show/hide and width
 * changes that are recorded as undo entries. Almost every handler turns the shared
 * fenbeTix.fenbeTix.EventsEnabled flag off before it works. Afterwards it either restores the
 * saved value or sets it to true. hotColumn carries the hovered header between header paints.
 * IsColumnResizing links OnColumnWidthChanging to OnColumnWidthChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using MenuItem = App.FileTree.MenuItem;

namespace Explorer
{
	public partial class ExplorerView : DockForm
	{




		/// <summary>
		/// Runs once each time DelayTimer fires, because the timer is stopped at once. The timer's
		/// Tag decides the path: a TreeNode goes down the first branch and a ListViewItem down the
		/// second. Either way the toolbar, cursor and event flag are restored at the end.
		/// </summary>
		public void OnSelectionTimerTick(object sender, System.EventArgs e)
		{
			// The prior flag value is saved and restored instead of forcing true, so a caller that
			// had events off still has them off afterwards.
			bool eventsEnabled = fenbeTix.fenbeTix.EventsEnabled;
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.DelayTimer.Stop();
			// The cast yields null when Tag is a ListViewItem or empty, and that sends control to
			// the list-item branch.
			TreeNode pendingNode = this.DelayTimer.Tag as TreeNode;
			bool created;
			if (pendingNode != null)
			{
				// With neither a pending selection nor PreviewOnSelect, nothing is opened, but
				// LastOpenedNode is still updated below.
				if (this.IsSelectionPending || fenbeTix.fenbeTix.ExtensionRegistry.PreviewOnSelect)
				{
					// A pending selection uses the queued node. Otherwise the tree's current
					// SelectedNode is refreshed, which can differ from pendingNode.
					TreeNode node = this.IsSelectionPending ? pendingNode : fenbeTix.fenbeTix.ItemCatalog.TreeView.SelectedNode;
					NodeHelper.GetOwnerFileTree(node).RefreshPanel(((TreeItem)node.Tag).Context.Items, node);
					fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode>() { node });
					// Opening is skipped when the same node was the last one opened, so repeated
					// ticks on one node do not reopen it.
					if (fenbeTix.fenbeTix.LastOpenedNode != pendingNode)
					{
						// A visible root gets a new listing view that is registered as a document.
						// Any other node is opened with a null view.
						if (NodeHelper.IsVisibleRoot(pendingNode))
						{
							ExplorerView openedView = fenbeTix.fenbeTix.CreateListing(null, pendingNode, null, null, pendingNode, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, false, out created);
							if (openedView != null)
							{
								fenbeTix.fenbeTix.RegisterDocument(openedView, null);
								ListView openedList = openedView.ItemList;
								// The new view's first list item is focused, or null when its list
								// is missing or empty.
								fenbeTix.fenbeTix.OpenItem(openedView, null, pendingNode, openedList != null && openedList.Items.Count != 0 ? openedList.Items[0] : null);
							}
						}
						else
						{
							// The item to focus depends on the case. A pending selection with
							// exactly one selected item passes that item. With no single
							// selection, the first list item is passed, or null if the list is
							// empty. Without a pending selection, null is passed.
							fenbeTix.fenbeTix.OpenItem(null, null, pendingNode, this.IsSelectionPending ? (this.ItemList.SelectedItems.Count == 1 ? this.ItemList.SelectedItems[0] : this.ItemList.Items.Count != 0 ? this.ItemList.Items[0] : null) : null);
						}
					}
				}
				// This is recorded even when the block above did nothing, so the next tick
				// compares against it.
				fenbeTix.fenbeTix.LastOpenedNode = pendingNode;
			}
			else
			{
				ListViewItem clickedItem = this.DelayTimer.Tag as ListViewItem;
				if (clickedItem != null)
				{
					if (this.IsSelectionPending || fenbeTix.fenbeTix.ExtensionRegistry.PreviewOnSelect)
					{
						// There are three cases: exactly one selected item, several, or none. The
						// last only acts when there is an active node.
						if (this.ItemList.SelectedItems.Count != 0)
						{
							if (this.ItemList.SelectedItems.Count == 1)
							{
								NodeHelper owner = NodeHelper.GetOwnerFileTree(this.CurrentNode);
								owner.RefreshPanel(((TreeItem)((TreeNode)this.ItemList.SelectedItems[0].Tag).Tag).Context.Items, (TreeNode)this.ItemList.SelectedItems[0].Tag);
								// The tree selection is synced to the active and focused nodes
								// only when KeepTreeSelection is off.
								if (!fenbeTix.fenbeTix.ExtensionRegistry.KeepTreeSelection)
								{
									owner.SyncSelection(owner, fenbeTix.fenbeTix.ActiveNode, fenbeTix.fenbeTix.FocusedNode);
								}
								fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode>() { (TreeNode)this.ItemList.SelectedItems[0].Tag });
								// No item is opened when LastSelection refers to the current node.
								if (this.LastSelection != (object)this.CurrentNode)
								{
									// The item opens when it was the last selection itself, or
									// when its node differs from the last opened node.
									if (this.LastSelection == (object)clickedItem || (object)fenbeTix.fenbeTix.LastOpenedNode != clickedItem.Tag)
									{
										ListViewItem targetItem = this.ItemList.SelectedItems[0];
										ExplorerView targetView = this;
										// For a visible root a new listing is created. The current
										// node's Created value with bit 4 set makes it pass the
										// ListViewItem itself; otherwise its TreeNode is passed.
										if (NodeHelper.IsVisibleRoot((TreeNode)clickedItem.Tag))
										{
											targetView = fenbeTix.fenbeTix.CreateListing(null, (TreeNode)this.ItemList.SelectedItems[0].Tag, null, null, (((TreeItem)this.CurrentNode.Tag).Created & 4L) != 0L ? this.ItemList.SelectedItems[0] : this.ItemList.SelectedItems[0].Tag, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out created);
											ListView targetList = targetView != null ? targetView.ItemList : null;
											// The item falls back to this view's selected item
											// when the new view is null or has no items.
											targetItem = targetList != null && targetList.Items.Count != 0 ? targetList.Items[0] : this.ItemList.SelectedItems[0];
											fenbeTix.fenbeTix.RegisterDocument(targetView, null);
										}
										fenbeTix.fenbeTix.OpenItem(targetView, null, (TreeNode)this.ItemList.SelectedItems[0].Tag, targetItem);
										// LastSelection is cleared after opening, so the next tick
										// takes the LastOpenedNode comparison instead.
										this.LastSelection = null;
									}
								}
								fenbeTix.fenbeTix.LastOpenedNode = (TreeNode)clickedItem.Tag;
							}
							else
							{
								// With several items selected, each item's node goes to the
								// options panel with the multi-selection flag set. The panel is
								// then refreshed from the active node.
								List<TreeNode> selectedNodes = new List<TreeNode>();
								foreach (ListViewItem selectedItem in this.ItemList.SelectedItems)
								{
									selectedNodes.Add((TreeNode)selectedItem.Tag);
								}
								fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(selectedNodes.Count != 0, true, false, selectedNodes);
								NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode).RefreshPanel(((TreeItem)fenbeTix.fenbeTix.ActiveNode.Tag).Context.Items, fenbeTix.fenbeTix.ActiveNode);
								ToolStripStatusLabel statusLabel = fenbeTix.fenbeTix.UiStyle.StatusLabel;
								// The count is appended to the label's existing text. For example,
								// three selected items add "3" followed by the suffix string.
								statusLabel.Text = statusLabel.Text + this.ItemList.SelectedItems.Count.ToString() + Resources.StringTable.SelectedItemsSuffix();
								// Clearing LastOpenedNode makes the next single selection open its
								// item even if that node was opened before.
								fenbeTix.fenbeTix.LastOpenedNode = null;
							}
						}
						else if (fenbeTix.fenbeTix.ActiveNode != null)
						{
							// With no selection but an active node, the active node is opened in a
							// freshly created listing. The panel and options are refreshed for it,
							// and it is recorded as last opened.
							ExplorerView activeView = fenbeTix.fenbeTix.CreateListing(null, fenbeTix.fenbeTix.ActiveNode, null, null, fenbeTix.fenbeTix.ActiveNode, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out created);
							fenbeTix.fenbeTix.RegisterDocument(activeView, null);
							ListView activeList = activeView != null ? activeView.ItemList : null;
							fenbeTix.fenbeTix.OpenItem(activeView, null, fenbeTix.fenbeTix.ActiveNode, activeList != null && activeList.Items.Count != 0 ? activeList.Items[0] : null);
							NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode).RefreshPanel(((TreeItem)fenbeTix.fenbeTix.ActiveNode.Tag).Context.Items, fenbeTix.fenbeTix.ActiveNode);
							fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode>() { fenbeTix.fenbeTix.ActiveNode });
							fenbeTix.fenbeTix.LastOpenedNode = fenbeTix.fenbeTix.ActiveNode;
						}
					}
				}
			}
			fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			// The cursor saved when the timer was armed is put back, or DefaultCursor when none
			// was saved. The saved cursor is then dropped.
			System.Windows.Forms.Cursor.Current = this.savedCursor ?? this.DefaultCursor;
			this.savedCursor = null;
			fenbeTix.fenbeTix.EventsEnabled = eventsEnabled;
		}

		/// <summary>
		/// Custom header painting runs only with ThemedUi on and for column indices 0 to 10. Every
		/// other case clears hotColumn and asks for default drawing. hotColumn remembers which
		/// header the mouse was last over between paints.
		/// </summary>
		private void DrawColumnHeader(object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			if (fenbeTix.fenbeTix.ExtensionRegistry.ThemedUi)
			{
				e.DrawBackground();
				int index = e.ColumnIndex;
				if (index >= 0 && index <= 10)
				{
					// The list's scroll info is read so its Position can offset the mouse point
					// into the same horizontal frame as the header bounds.
					NativeMethods.ScrollInfo columnHitTestInfo = default(NativeMethods.ScrollInfo);
					columnHitTestInfo.Size = (uint)Marshal.SizeOf(columnHitTestInfo);
					columnHitTestInfo.Mask = 23u;
					NativeMethods.GetScrollInfo(e.Header.ListView.Handle, 0, ref columnHitTestInfo);
					Rectangle bounds = e.Bounds;
					// The hit area starts 7 pixels in when this column is the hot one or no column
					// is hot, and 8 pixels otherwise. For example, a header at Left 100 starts at
					// 107 or 108.
					int textLeft = bounds.Left + (this.hotColumn == e.ColumnIndex || this.hotColumn == -1 ? 7 : 8);
					Point pt = e.Header.ListView.PointToClient(System.Windows.Forms.Control.MousePosition);
					// For example, a mouse X of 50 with a scroll Position of 200 is tested at 250.
					pt.Offset(columnHitTestInfo.Position, 0);
					bool flag = false;
					// The hover test runs only when the shifted point lies inside the visible
					// horizontal span and below the list's top edge.
					if (e.Header.ListView.ClientSize.Width + columnHitTestInfo.Position > pt.X && pt.X >= columnHitTestInfo.Position && pt.Y > 0)
					{
						bounds = e.Bounds;
						int top = bounds.Top + 1;
						bounds = e.Bounds;
						int width = bounds.Width;
						bounds = e.Bounds;
						// The hit rectangle is inset one pixel at the top and is two pixels
						// shorter than the header.
						flag = new Rectangle(textLeft, top, width, bounds.Height - 2).Contains(pt);
					}
					// Setting or clearing hotColumn here changes the indent used on the next paint
					// of each header.
					if (flag)
					{
						this.hotColumn = e.ColumnIndex;
					}
					else if (this.hotColumn == e.ColumnIndex)
					{
						this.hotColumn = -1;
					}
					// A hovered header is filled dark and the others get the chrome color. A
					// one-pixel border line is then drawn at the right edge.
					e.Graphics.FillRectangle(new System.Drawing.SolidBrush(flag ? SystemColors.ControlDarkDark : NodeHelper.ChromeColor), e.Bounds);
					System.Drawing.StringFormat columnHeaderStringFormat = new System.Drawing.StringFormat();
					columnHeaderStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					columnHeaderStringFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
					columnHeaderStringFormat.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;
					Graphics graphics = e.Graphics;
					Pen pen = new Pen(NodeHelper.GrayBorderColor);
					bounds = e.Bounds;
					int x3 = bounds.Right - 1;
					bounds = e.Bounds;
					int y4 = bounds.Top;
					bounds = e.Bounds;
					int x4 = bounds.Right - 1;
					bounds = e.Bounds;
					graphics.DrawLine(pen, x3, y4, x4, bounds.Bottom);
					// The text is vertically centered, does not wrap and is trimmed with an
					// ellipsis. A disabled list draws it in ControlDarkDark.
					e.Graphics.DrawString(e.Header.Text, e.Header.ListView.Font, new System.Drawing.SolidBrush(e.Header.ListView.Enabled ? e.Header.ListView.ForeColor : SystemColors.ControlDarkDark), e.Bounds, columnHeaderStringFormat);
					// Returning here keeps the DrawDefault fallback below from running.
					return;
				}
				this.hotColumn = -1;
				e.DrawDefault = true;
			}
			else
			{
				this.hotColumn = -1;
				e.DrawDefault = true;
			}
		}

		/// <summary>
		/// Picks which node to paint for a row. It looks the row's node up in its source
		/// directory's item list and passes the match, with a flag for whether it is that list's
		/// ActiveIndex. When there is no source directory or no match, the row's own node is
		/// painted with both flags false.
		/// </summary>
		private void DrawItem(object sender, System.Windows.Forms.DrawListViewItemEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			int nodeSourceDirIndex;
			bool nodeArchivePosVisible;
			bool nodeSourceDirVisible;
			TreeNode item;
			TreeNode sourceDir = this.CurrentNode;
			TreeNode itemNode = (TreeNode)e.Item.Tag;
			if ((((TreeItem)sourceDir.Tag).Created & 4L) != 0L)
			{
				// When the current node's Created value has bit 4 set, the source directory is the
				// row node's visible parent instead of the current node. That parent can be null.
				sourceDir = NodeHelper.GetVisibleParent(itemNode);
			}
			// The lookup key is GetKey() for a visible root, for a node whose Created has bit
			// 8589934592 set, or for a node that has child items. Every other node uses its
			// FullPath.
			if (sourceDir != null && (nodeSourceDirIndex = ItemFinder.SearchIndex(((TreeItem)sourceDir.Tag).Context.Items, NodeHelper.IsVisibleRoot(itemNode) ? ((TreeItem)itemNode.Tag).Context.GetKey() : (((TreeItem)itemNode.Tag).Created & 8589934592L) != 0L || ((TreeItem)itemNode.Tag).Context.Items.Count != 0 ? ((TreeItem)itemNode.Tag).Context.GetKey() : ((TreeItem)itemNode.Tag).FullPath, true, false, false, -1, 1, true)) != -1)
			{
				item = ((TreeItem)sourceDir.Tag).Context.Items[nodeSourceDirIndex];
				nodeArchivePosVisible = ((TreeItem)sourceDir.Tag).Context.ActiveIndex == nodeSourceDirIndex;
				nodeSourceDirVisible = true;
			}
			else
			{
				item = itemNode;
				nodeArchivePosVisible = false;
				nodeSourceDirVisible = false;
			}
			this.PaintItem(sender, e, item, nodeArchivePosVisible, nodeSourceDirVisible, this.IsUpdating, this.ViewMode, this.IsCompact, true, this.IsColumnResizing, fenbeTix.fenbeTix.ExtensionRegistry.IconSpacing, fenbeTix.fenbeTix.ExtensionRegistry.IconPadding, fenbeTix.fenbeTix.ExtensionRegistry.IconFlags);
		}

		/// <summary>
		/// Sub-item painting needs no lookup; it forwards this view's sort, mode and compactness
		/// state.
		/// </summary>
		private void DrawSubItem(object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			this.PaintSubItem(sender, e, this.IsUpdating, this.Sorter, this.ViewMode, this.IsCompact, this.ActiveViewIndex);
		}

		/// <summary>
		/// Reloads with a null node. The flag is then set to true rather than restored to its prior
		/// value.
		/// </summary>
		public void ClearCurrentNode(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.ReloadNode(null);
			fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// In tree mode this moves up to the current node's visible parent; at a top node it does
		/// nothing. Outside tree mode it delegates to UiStyle.NavigateNode. Both paths refocus the
		/// list and refresh the toolbar.
		/// </summary>
		private void OpenItem(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			if (this.InTreeMode)
			{
				TreeNode parent = NodeHelper.GetVisibleParent(this.CurrentNode);
				if (parent != null)
				{
					// The parent's PrevNode is cleared, and focused, active and current all become
					// the parent before LoadNode. LoadNode receives the old current node as its
					// second argument.
					TreeNode previous = this.CurrentNode;
					((TreeItem)parent.Tag).PrevNode = null;
					fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.ActiveNode = this.CurrentNode = parent;
					// The bitmap is disposed by the using block. Only the icon handle taken from
					// it is passed on.
					using (Bitmap bitmap = new Bitmap(fenbeTix.fenbeTix.IconLookup.GetImageAt(parent.ImageIndex)))
						this.Icon = ShellThumbnails.TakeIcon(bitmap.GetHicon());
					this.LoadNode(parent, previous, false, false, true, true);
					// Items returned by GetMatchingItems are queued for refresh. A null result
					// skips that step.
					List<ListViewItem> matches = this.GetMatchingItems(this.ItemList);
					if (matches != null)
					{
						this.QueueRefresh(true, false, matches);
					}
					fenbeTix.fenbeTix.TreeController = this;
				}
			}
			else
			{
				fenbeTix.fenbeTix.UiStyle.NavigateNode(sender, e);
			}
			this.ItemList.Focus();
			fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void RefreshSelection(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.RefreshSelectedItem();
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Passes true only when the sender is ExpandMenuItem, and false for any other sender.
		/// </summary>
		private void ToggleExpand(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.ToggleSelectAll(sender == this.ExpandMenuItem);
			fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// This handler and the four after it each forward sender and args to one UiStyle method
		/// with events off. The methods are ConfirmReload, RefreshNode, CopyNode, RefreshNode2 and
		/// PasteNode, in that order. Each sets the flag to true afterwards.
		/// </summary>
		private void OnNavigateBack(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.UiStyle.ConfirmReload(sender, e);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnNavigateForward(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.UiStyle.RefreshNode(sender, e);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnNavigateUp(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.UiStyle.CopyNode(sender, e);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnRefreshCommand(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.UiStyle.RefreshNode2(sender, e);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnHomeCommand(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.UiStyle.PasteNode(sender, e);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Rebuilds the header context menu each time it opens. It adds one entry per column except
		/// index 10, each tagged with its column index and wired to OnColumnSortAscending. After a
		/// separator comes a sort entry whose submenu lists ColumnTitles wired to
		/// OnColumnSortDescending.
		/// </summary>
		private void BuildHeaderMenu(object sender, System.ComponentModel.CancelEventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.ContextMenuTree.Items.Clear();
			foreach (System.Windows.Forms.ColumnHeader column in this.ItemList.Columns)
			{
				if (column.Index != 10)
				{
					MenuItem columnItem = new MenuItem(column.Text);
					columnItem.Tag = column.Index;
					columnItem.Click += new System.EventHandler(this.OnColumnSortAscending);
					this.ContextMenuTree.Items.Add(columnItem);
				}
			}
			this.ContextMenuTree.Items.Add(new System.Windows.Forms.ToolStripSeparator());
			MenuItem sortItem = new MenuItem(Resources.StringTable.SortSelectionText());
			sortItem.ShowCheckMark = fenbeTix.fenbeTix.ExtensionRegistry.ThemedUi;
			sortItem.Image = IconResources.SortIcon();
			sortItem.ImageTransparentColor = System.Drawing.Color.Silver;
			// The sort entry is enabled only for more than one selected item forming a contiguous
			// run. For example, indices 3,4,5 give 5-3 = 2 = 3-1, so it is enabled; indices 3,5,6
			// give 3, which is not 2, so it is disabled.
			sortItem.Enabled = this.ItemList.SelectedItems.Count > 1 && this.ItemList.SelectedItems[this.ItemList.SelectedItems.Count - 1].Index - this.ItemList.SelectedItems[0].Index == this.ItemList.SelectedItems.Count - 1;
			if (sortItem.Enabled)
			{
				System.Windows.Forms.ContextMenuStrip sortMenu = new System.Windows.Forms.ContextMenuStrip();
				foreach (System.Windows.Forms.ColumnHeader column in this.ItemList.Columns)
				{
					if (column.Index != 10)
					{
						MenuItem sortColumnItem = new MenuItem(this.ColumnTitles[column.Index]);
						sortColumnItem.Tag = column.Index;
						sortColumnItem.Click += new System.EventHandler(this.OnColumnSortDescending);
						sortMenu.Items.Add(sortColumnItem);
					}
				}
				// The submenu entry at SortColumn gets a descending or ascending prefix. This is
				// skipped when SortColumn is 10, which has no entry.
				if (this.Sorter.SortColumn != 10)
				{
					sortMenu.Items[this.Sorter.SortColumn].Text = (this.Sorter.Order == System.Windows.Forms.SortOrder.Descending ? Resources.StringTable.DescendingPrefix() : Resources.StringTable.AscendingPrefix()) + this.ColumnTitles[this.Sorter.SortColumn];
				}
				sortItem.DropDown = sortMenu;
			}
			this.ContextMenuTree.Items.Add(sortItem);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Sorts by the column index stored in the clicked entry's Tag. The work sits inside a bulk
		/// update with a wait cursor, and afterwards the owner tree's view is reloaded and all
		/// windows closed. OnColumnSortDescending differs only in passing true to ToggleSort and
		/// false as ReloadView's fourth argument.
		/// </summary>
		private void OnColumnSortAscending(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			System.Windows.Forms.Cursor previousCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.BeginBulkUpdate();
			this.ToggleSort((int)((MenuItem)sender).Tag, false);
			this.EndBulkUpdate();
			System.Windows.Forms.Cursor.Current = previousCursor;
			fenbeTix.fenbeTix.UiStyle.ReloadView(NodeHelper.GetOwnerFileTree(this.CurrentNode), null, null, true, false, false, false, false, false, false, false);
			fenbeTix.fenbeTix.CloseAllWindows();
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnColumnSortDescending(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			System.Windows.Forms.Cursor previousCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			this.BeginBulkUpdate();
			this.ToggleSort((int)((MenuItem)sender).Tag, true);
			this.EndBulkUpdate();
			System.Windows.Forms.Cursor.Current = previousCursor;
			fenbeTix.fenbeTix.UiStyle.ReloadView(NodeHelper.GetOwnerFileTree(this.CurrentNode), null, null, false, false, false, false, false, false, false, false);
			fenbeTix.fenbeTix.CloseAllWindows();
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Passes the inverse of the grid entry's current check state.
		/// </summary>
		private void OnGridModeChanged(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.ApplyViewMode(this.ViewMode, this.PreviousViewMode, !this.GridMenuItem.Checked);
			this.ItemList.Focus();
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		private void OnRootChanged(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.HelpTopic);
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Returns the index of the next row in the given direction whose TreeItem has Created bit
		/// 32 set, or -1 when there is none. The search starts one past the given index. Scanning
		/// forward also accepts a row with no tree item. For example, a start of -1 scans forward
		/// from row 0, while backward from -1 checks nothing and returns -1.
		/// </summary>
		public int FindNextSelectable(bool forward, int index)
		{
			if (forward)
			{
				index++;
				for (; index < this.ItemList.Items.Count; index++)
				{
					TreeItem treeItem = (TreeItem)((TreeNode)this.ItemList.Items[index].Tag)?.Tag;
					if (treeItem == null || (treeItem.Created & 32L) != 0L)
					{
						return index;
					}
				}
			}
			else
			{
				index--;
				for (; index >= 0; index--)
				{
					if ((((TreeItem)((TreeNode)this.ItemList.Items[index].Tag).Tag).Created & 32L) != 0L)
					{
						return index;
					}
				}
			}
			return -1;
		}

		private void SelectNextItem(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			bool forward = true;
			int index = -1;
			// FocusMenuItem steps backward; any other sender steps forward.
			if (this.FocusMenuItem == sender)
			{
				forward = false;
			}
			// Unless exactly one row is selected, the start stays at -1. A forward step then finds
			// the first match, and a backward step finds none.
			if (this.ItemList.SelectedIndices.Count == 1)
			{
				index = this.ItemList.SelectedIndices[0];
			}
			if ((index = this.FindNextSelectable(forward, index)) != -1)
			{
				this.ItemList.SelectedItems.Clear();
				this.ItemList.Items[index].Selected = true;
				this.ItemList.Items[index].EnsureVisible();
				fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			}
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Fires once per arming. FirstItem is selected and the list repainted only when the inline
		/// editor was shown and FullRowSelect is off.
		/// </summary>
		private void OnHoverTimerTick(object sender, System.EventArgs e)
		{
			bool eventsEnabled = fenbeTix.fenbeTix.EventsEnabled;
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.hoverTimer.Stop();
			if (this.FirstItem != null && this.TryShowInlineEditor(this.FirstItem, true, this.HoverX, this.ColumnCount) && !this.ItemList.FullRowSelect)
			{
				this.FirstItem.Selected = true;
				this.ItemList.Refresh();
			}
			fenbeTix.fenbeTix.EventsEnabled = eventsEnabled;
		}

		/// <summary>
		/// Copies each ColumnSettings flag onto its menu entry's check mark. The same
		/// entry-to-setting pairing is used by OnColumnToggleClick, so the check marks match the
		/// visible columns.
		/// </summary>
		private void SyncColumnMenuChecks(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			this.NameMenuItem.Checked = this.ColumnSettings.ShowLabels;
			this.PrimaryMenuItem.Checked = this.ColumnSettings.ShowSizes;
			this.NinthMenuItem.Checked = this.ColumnSettings.ShowDates;
			this.SixthMenuItem.Checked = this.ColumnSettings.ShowHidden;
			this.SecondaryMenuItem.Checked = this.ColumnSettings.ShowThumbs;
			this.EighthMenuItem.Checked = this.ColumnSettings.ShowFolders;
			this.ThirdMenuItem.Checked = this.ColumnSettings.ShowExtensions;
			this.SeventhMenuItem.Checked = this.ColumnSettings.ShowStatus;
			this.FourthMenuItem.Checked = this.ColumnSettings.ShowPreviews;
			this.FifthMenuItem.Checked = this.ColumnSettings.ShowToolbar;
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// Opens an undo entry before the change, then flips the clicked entry's setting through
		/// the assignment inside each condition. A column being hidden gets width 0 and moves to
		/// AnchorColumn.DisplayIndex + (Tag - current). For example, Tag 3, current 4 and anchor 10
		/// give 10 - 1 = 9.
		/// </summary>
		private void OnColumnToggleClick(object sender, System.EventArgs e)
		{
			fenbeTix.fenbeTix.EventsEnabled = false;
			NodeHelper owner = NodeHelper.GetOwnerFileTree(this.CurrentNode);
			owner.ActiveEntry = new ActionContext(Resources.StringTable.ToggleColumnText(), owner.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, fenbeTix.fenbeTix.ActiveNode);
			owner.ActiveEntry.AddNode(Resources.StringTable.ToggleColumnText(), owner.ChangeCount, true, fenbeTix.fenbeTix.ActiveNode);
			MenuItem clicked = (MenuItem)sender;
			if (clicked == this.PrimaryMenuItem)
			{
				if (this.ColumnSettings.ShowSizes = !this.ColumnSettings.ShowSizes)
				{
					// A column being shown takes its width from its paired ColumnSettings value,
					// and its position is Tag + 10 - current - (FifthMenuItem.Tag - anchor). For
					// example, Tag 3, current 9, fifth Tag 8 and anchor 10 give 3 + 10 - 9 + 2 =
					// 6.
					this.PrimaryColumn.DisplayIndex = (int)this.PrimaryMenuItem.Tag + 10 - this.PrimaryColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.PrimaryColumn.Width = this.ColumnSettings.Brightness;
				}
				else
				{
					this.PrimaryColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.PrimaryMenuItem.Tag - this.PrimaryColumn.DisplayIndex);
					this.PrimaryColumn.Width = 0;
				}
			}
			else if (clicked == this.NinthMenuItem)
			{
				if (this.ColumnSettings.ShowDates = !this.ColumnSettings.ShowDates)
				{
					this.NinthColumn.DisplayIndex = (int)this.NinthMenuItem.Tag + 10 - this.NinthColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.NinthColumn.Width = this.ColumnSettings.Contrast;
				}
				else
				{
					this.NinthColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.NinthMenuItem.Tag - this.NinthColumn.DisplayIndex);
					this.NinthColumn.Width = 0;
				}
			}
			else if (clicked == this.SixthMenuItem)
			{
				if (this.ColumnSettings.ShowHidden = !this.ColumnSettings.ShowHidden)
				{
					this.ModifiedColumn.DisplayIndex = (int)this.SixthMenuItem.Tag + 10 - this.ModifiedColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.ModifiedColumn.Width = this.ColumnSettings.Saturation;
				}
				else
				{
					this.ModifiedColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.SixthMenuItem.Tag - this.ModifiedColumn.DisplayIndex);
					this.ModifiedColumn.Width = 0;
				}
			}
			else if (clicked == this.SecondaryMenuItem)
			{
				if (this.ColumnSettings.ShowThumbs = !this.ColumnSettings.ShowThumbs)
				{
					this.DateColumn.DisplayIndex = (int)this.SecondaryMenuItem.Tag + 10 - this.DateColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.DateColumn.Width = this.ColumnSettings.Tint;
				}
				else
				{
					this.DateColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.SecondaryMenuItem.Tag - this.DateColumn.DisplayIndex);
					this.DateColumn.Width = 0;
				}
			}
			else if (clicked == this.EighthMenuItem)
			{
				if (this.ColumnSettings.ShowFolders = !this.ColumnSettings.ShowFolders)
				{
					this.EighthColumn.DisplayIndex = (int)this.EighthMenuItem.Tag + 10 - this.EighthColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.EighthColumn.Width = this.ColumnSettings.Sharpness;
				}
				else
				{
					this.EighthColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.EighthMenuItem.Tag - this.EighthColumn.DisplayIndex);
					this.EighthColumn.Width = 0;
				}
			}
			else if (clicked == this.ThirdMenuItem)
			{
				if (this.ColumnSettings.ShowExtensions = !this.ColumnSettings.ShowExtensions)
				{
					this.ThirdColumn.DisplayIndex = (int)this.ThirdMenuItem.Tag + 10 - this.ThirdColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.ThirdColumn.Width = this.ColumnSettings.Warmth;
				}
				else
				{
					this.ThirdColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.ThirdMenuItem.Tag - this.ThirdColumn.DisplayIndex);
					this.ThirdColumn.Width = 0;
				}
			}
			else if (clicked == this.SeventhMenuItem)
			{
				if (this.ColumnSettings.ShowStatus = !this.ColumnSettings.ShowStatus)
				{
					this.CountColumn.DisplayIndex = (int)this.SeventhMenuItem.Tag + 10 - this.CountColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.CountColumn.Width = this.ColumnSettings.Clarity;
				}
				else
				{
					this.CountColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.SeventhMenuItem.Tag - this.CountColumn.DisplayIndex);
					this.CountColumn.Width = 0;
				}
			}
			else if (clicked == this.FourthMenuItem)
			{
				if (this.ColumnSettings.ShowPreviews = !this.ColumnSettings.ShowPreviews)
				{
					this.FourthColumn.DisplayIndex = (int)this.FourthMenuItem.Tag + 10 - this.FourthColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.FourthColumn.Width = this.ColumnSettings.Vibrance;
				}
				else
				{
					this.FourthColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.FourthMenuItem.Tag - this.FourthColumn.DisplayIndex);
					this.FourthColumn.Width = 0;
				}
			}
			else if (clicked == this.FifthMenuItem)
			{
				if (this.ColumnSettings.ShowToolbar = !this.ColumnSettings.ShowToolbar)
				{
					this.AuthorColumn.DisplayIndex = (int)this.FifthMenuItem.Tag + 10 - this.AuthorColumn.DisplayIndex - ((int)this.FifthMenuItem.Tag - this.AnchorColumn.DisplayIndex);
					this.AuthorColumn.Width = this.ColumnSettings.Exposure;
				}
				else
				{
					this.AuthorColumn.DisplayIndex = this.AnchorColumn.DisplayIndex + ((int)this.FifthMenuItem.Tag - this.AuthorColumn.DisplayIndex);
					this.AuthorColumn.Width = 0;
				}
			}
			// When columns persist and the view is not in tree mode, bit 2 may be set in
			// ChangeCount. The closing node is then added and the entry pushed to history before
			// the view reloads. Otherwise only an empty bulk-update pair runs.
			if (fenbeTix.fenbeTix.ExtensionRegistry.PersistColumns && !this.InTreeMode)
			{
				if (fenbeTix.fenbeTix.ExtensionRegistry.MarkChanged)
				{
					// Bit 2 is set when the active node has flag 2, or when its Created value
					// lacks bit 2.
					if (NodeHelper.HasFlag(fenbeTix.fenbeTix.ActiveNode, 2L, false) || (((TreeItem)fenbeTix.fenbeTix.ActiveNode.Tag).Created & 2L) == 0L)
					{
						owner.ChangeCount |= 2;
					}
				}
				owner.ActiveEntry.AddNode(Resources.StringTable.ToggleColumnText(), owner.ChangeCount, false, fenbeTix.fenbeTix.ActiveNode);
				owner.PushHistory(owner.ActiveEntry.BeginRange(owner.ChangeCount, false));
				fenbeTix.fenbeTix.UiStyle.ReloadView(owner, this.CurrentNode, null, true, false, false, false, false, false, false, false);
				fenbeTix.fenbeTix.CloseAllWindows();
			}
			else
			{
				this.BeginBulkUpdate();
				this.EndBulkUpdate();
			}
			// BeginRange runs here on both paths, after the possible push above.
			owner.ActiveEntry.BeginRange(owner.ChangeCount, false);
			fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
			this.ApplyColumnOrder();
			// After reordering, column 10 is resized using the AutoSizeLastColumn setting, and the
			// view drop-down is reopened after the click.
			fenbeTix.fenbeTix.ResizeColumn(this.ItemList, 10, fenbeTix.fenbeTix.ExtensionRegistry.AutoSizeLastColumn);
			this.ViewDropDown.ShowDropDown();
			fenbeTix.fenbeTix.EventsEnabled = true;
		}

		/// <summary>
		/// The first Changing event of a drag opens a resize undo entry. IsColumnResizing then
		/// stays true so later events of the same drag add no new entries, until
		/// OnColumnWidthChanged clears it.
		/// </summary>
		private void OnColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			bool eventsEnabled = fenbeTix.fenbeTix.EventsEnabled;
			fenbeTix.fenbeTix.EventsEnabled = false;
			if (!this.IsColumnResizing)
			{
				NodeHelper owner = NodeHelper.GetOwnerFileTree(this.CurrentNode);
				owner.ActiveEntry = new ActionContext(Resources.StringTable.ResizeColumnText(), owner.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, fenbeTix.fenbeTix.ActiveNode);
				owner.ActiveEntry.AddNode(Resources.StringTable.ResizeColumnText(), owner.ChangeCount, true, fenbeTix.fenbeTix.ActiveNode);
			}
			this.IsColumnResizing = true;
			if (this.ItemList.Columns.Count != 0 && e.ColumnIndex == 0)
			{
				// Column 0 is never narrower than 128. A smaller request is cancelled and the
				// width forced to 128.
				if (e.NewWidth < 128)
				{
					e.Cancel = true;
					e.NewWidth = this.ItemList.Columns[e.ColumnIndex].Width = 128;
				}
				if (this.ViewMode == 2)
				{
					// In view mode 2 the icon size follows column 0's width, clamped against the
					// list's client height.
					int imageSize = fenbeTix.fenbeTix.ClampSize(e.NewWidth, this.ItemList.ClientSize.Height);
					this.IconCache.Images().ImageSize = new System.Drawing.Size(imageSize, imageSize);
				}
			}
			fenbeTix.fenbeTix.EventsEnabled = eventsEnabled;
		}

		/// <summary>
		/// Finishes a resize. The IsResizingColumns guard keeps a nested call from repeating the
		/// work. Column 10 and changes that did not start through OnColumnWidthChanging are neither
		/// saved nor recorded, but the column 10 resize still runs for them.
		/// </summary>
		private void OnColumnWidthChanged(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e)
		{
			bool eventsEnabled = fenbeTix.fenbeTix.EventsEnabled;
			fenbeTix.fenbeTix.EventsEnabled = false;
			if (!this.IsResizingColumns)
			{
				this.IsResizingColumns = true;
				if (this.ItemList.Columns.Count != 0)
				{
					int width = this.ItemList.Columns[e.ColumnIndex].Width;
					if (e.ColumnIndex != 10 && this.IsColumnResizing)
					{
						NodeHelper owner;
						if (e.ColumnIndex == 0)
						{
							// The same 128 minimum as in OnColumnWidthChanging is applied to the
							// width that is saved.
							if (width < 128)
							{
								width = 128;
							}
							if (this.ViewMode == 2)
							{
								int imageSize = fenbeTix.fenbeTix.ClampSize(width, this.ItemList.ClientSize.Height);
								this.IconCache.Images().ImageSize = new System.Drawing.Size(imageSize, imageSize);
							}
						}
						this.SaveColumnWidth(e.ColumnIndex, width);
						owner = NodeHelper.GetOwnerFileTree(this.CurrentNode);
						// This is the same ChangeCount marking and history push as in
						// OnColumnToggleClick, followed by a reload when columns persist outside
						// tree mode.
						if (fenbeTix.fenbeTix.ExtensionRegistry.PersistColumns && !this.InTreeMode)
						{
							if (fenbeTix.fenbeTix.ExtensionRegistry.MarkChanged)
							{
								if (NodeHelper.HasFlag(fenbeTix.fenbeTix.ActiveNode, 2L, false) || (((TreeItem)fenbeTix.fenbeTix.ActiveNode.Tag).Created & 2L) == 0L)
								{
									owner.ChangeCount |= 2;
								}
							}
							owner.ActiveEntry.AddNode(Resources.StringTable.ResizeColumnText(), owner.ChangeCount, false, fenbeTix.fenbeTix.ActiveNode);
							owner.PushHistory(owner.ActiveEntry.BeginRange(owner.ChangeCount, false));
						}
						owner.ActiveEntry.BeginRange(owner.ChangeCount, false);
						if (fenbeTix.fenbeTix.ExtensionRegistry.PersistColumns && !this.InTreeMode)
						{
							fenbeTix.fenbeTix.UiStyle.ReloadView(owner, null, null, true, false, false, false, false, false, false, false);
							fenbeTix.fenbeTix.CloseAllWindows();
						}
						fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
					}
					fenbeTix.fenbeTix.ResizeColumn(this.ItemList, 10, fenbeTix.fenbeTix.ExtensionRegistry.AutoSizeLastColumn);
				}
				// Both flags are cleared, so the next Changing event opens a fresh undo entry.
				this.IsResizingColumns = this.IsColumnResizing = false;
			}
			fenbeTix.fenbeTix.EventsEnabled = eventsEnabled;
		}

		/// <summary>
		/// Re-fits column 10 unless the view mode is 4, the list has no columns, or a column drag
		/// is in progress.
		/// </summary>
		private void OnViewModeChanged(object sender, System.EventArgs e)
		{
			bool eventsEnabled = fenbeTix.fenbeTix.EventsEnabled;
			fenbeTix.fenbeTix.EventsEnabled = false;
			if (this.ViewMode != 4 && this.ItemList.Columns.Count != 0 && !this.IsColumnResizing)
			{
				fenbeTix.fenbeTix.ResizeColumn(this.ItemList, 10, fenbeTix.fenbeTix.ExtensionRegistry.AutoSizeLastColumn);
			}
			fenbeTix.fenbeTix.EventsEnabled = eventsEnabled;
		}
	}
}
