/*
 * Event handlers for the browser form cover menu, toolbar, mouse, keyboard, timer and scroll
 * events. They switch between showing one item and showing a paged thumbnail sheet, change view,
 * zoom, icon size and layout, and keep menu check marks matched to form fields. Most handlers
 * clear the shared fenbeTix.HandlersEnabled flag on entry; some restore the saved value on exit
 * and others set it back to true. RebuildPage is the core: it picks the node list (pageNodes), the
 * page start and the sheet mode from the sender and browseMode, renders a PNG sheet into
 * sheetStream, and sends it to the preview and status bar. Paging state is shared through
 * pageStart (first node shown), nextPageStart (where the next rebuild starts) and pageSize.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using App.FileTree;
using App.Dialogs;
using Resources;
using fenbeTix;
using MenuItem = App.FileTree.MenuItem;

namespace Explorer
{
	public partial class BrowserForm : DockForm
	{
		/// <summary>
		/// Builds or leaves the thumbnail sheet, depending on which control raised the event and on
		/// browseMode. SetViewMode, SetZoomLevel and ToggleSelectionMode also call it directly,
		/// passing a control of their choice as the sender. Errors are logged, and the current node
		/// is then reloaded.
		/// </summary>
		private void RebuildPage(object au, EventArgs av)
		{
			// The caller's flag value is saved, and restored in the finally block, so a nested
			// call from another handler does not turn handlers back on early.
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The static PageIndex dictionary is used as a lock. All paging state changes
				// below are therefore serialized with any other code that locks the same object.
				OrderedDictionary orderedDictionary = BrowserForm.PageIndex;
				lock (orderedDictionary)
				{
					this.pendingItem = null;
					// num starts as the pending page start. The branches below overwrite it with
					// the page they choose, and it later feeds the render call, the re-render test
					// and the page number in the title.
					int num = this.nextPageStart;
					// The count is capped one above maxVisible. For example, with 50 nodes and
					// maxVisible 24 it becomes 25; with 10 nodes it is 10.
					this.visibleCount = ((this.pageNodes.Count > this.maxVisible) ? (this.maxVisible + 1) : this.pageNodes.Count);
					// The toggle control for the active sheet mode was pressed again, so the form
					// returns to single-item view.
					if ((this.browseMode == 1 && (au == this.toolbarItem23 || au == this.contextItem10)) || (this.browseMode == 2 && (au == this.toolbarItem33 || au == this.contextItem11)))
					{
						// The list kept when the sheet was opened is put back as the page list,
						// and the saved slot is cleared.
						if (this.savedNodes != null)
						{
							this.pageNodes = this.savedNodes;
							this.savedNodes = null;
						}
						this.currentItem = this.originalItem;
						this.nextPageStart = 0;
						this.SetSheetMode(0);
						this.statusText = StringTable.GetString0();
						fenbeTix.fenbeTix.OpenItem(this.ownerContext, this, this.currentNode, this.currentItem);
						this.UpdateNavigation();
					}
					else
					{
						int num2;
						// Enters or refreshes the folder sheet (mode 1). The sources are the
						// folder toolbar and context items, the sheet context and tree items, the
						// refresh controls while already in mode 1, and the listed items while in
						// mode 0.
						if (au == this.toolbarItem23 || au == this.contextItem10 || au == this.sheetContextItem || au == this.sheetTreeItem || (this.browseMode == 1 && (au == this.refreshSheetButton || au == this.refreshSheetMenuItem)) || (this.browseMode == 0 && (au == this.toolbarItem32 || au == this.contextItem27 || au == this.dropDown9Item1 || au == this.dropDown9Item2)))
						{
							TagRefresher bcm;
							TreeNode value;
							// A context or drop-down item carries a TagRefresher whose Nodes[1] is
							// the folder to show. Every other source uses the current node.
							if (au == this.contextItem27 && (bcm = (this.contextItem27.Tag as TagRefresher)) != null)
							{
								value = bcm.Nodes[1];
							}
							else if (au == this.dropDown9Item1 && (bcm = (this.dropDown9Item1.Tag as TagRefresher)) != null)
							{
								value = bcm.Nodes[1];
							}
							else if (au == this.dropDown9Item2 && (bcm = (this.dropDown9Item2.Tag as TagRefresher)) != null)
							{
								value = bcm.Nodes?[1];
							}
							else if (au == this.sheetContextItem && (bcm = (this.sheetContextItem.Tag as TagRefresher)) != null)
							{
								value = bcm.Nodes?[1];
							}
							else if (au == this.sheetTreeItem && (bcm = (this.sheetTreeItem.Tag as TagRefresher)) != null)
							{
								value = bcm.Nodes[1];
							}
							else
							{
								value = this.currentNode;
							}
							TreeNode treeNode = value;
							// The target's nodes are gathered unless the target is the current
							// node, is not a visible root, and its context holds no items.
							if (treeNode != this.currentNode || NodeHelper.IsVisibleRoot(this.currentNode) || ((TreeItem)treeNode.Tag).Context.Items.Count != 0)
							{
								this.savedNodes = ((TreeItem)treeNode.Tag).Context.GetNodes();
							}
							// For these sources, and in mode 2, the gathered list becomes the page
							// list at once. Otherwise pageNodes keeps its list and the gathered
							// one waits in savedNodes.
							if (this.browseMode == 2 || au == this.dropDown9Item1 || au == this.dropDown9Item2 || au == this.toolbarItem32 || au == this.sheetContextItem || au == this.sheetTreeItem || au == this.contextItem27)
							{
								if (this.savedNodes != null)
								{
									this.pageNodes = this.savedNodes;
									this.savedNodes = null;
								}
							}
							this.SetSheetMode(1);
							this.ApplyViewSettings(this.viewMode, this.zoomLevel);
							this.visibleCount = ((this.pageNodes.Count > this.maxVisible) ? (this.maxVisible + 1) : this.pageNodes.Count);
							// For a visible root, the page is positioned on the first node of its
							// context rather than on the root itself.
							TreeNode treeNode2 = NodeHelper.IsVisibleRoot(treeNode) ? ((TreeItem)treeNode.Tag).Context.GetFirstNode() : treeNode;
							if (treeNode2 != null)
							{
								if (this.pageNodes.Contains(treeNode2))
								{
									BrowserForm e = this;
									int value2;
									if (!this.pageNodes.Contains(treeNode2))
									{
										value2 = 0;
									}
									else
									{
										// The index is rounded down to a page boundary. For
										// example, index 23 with pageSize 10 gives 20.
										value2 = this.pageNodes.IndexOf(treeNode2) / this.pageSize * this.pageSize;
									}
									num2 = value2;
									e.nextPageStart = num2;
									num = num2;
								}
								else
								{
									// When the node object is not in the list, the match falls
									// back to a case-insensitive FullPath comparison. If nothing
									// matches, the sheet starts at page 0.
									this.nextPageStart = (num2 = 0);
									num = num2;
									foreach (object obj in this.pageNodes)
									{
										TreeNode treeNode3 = (TreeNode)obj;
										if (string.Compare(((TreeItem)treeNode3.Tag).FullPath, ((TreeItem)treeNode2.Tag).FullPath, true) == 0)
										{
											this.nextPageStart = (num2 = this.pageNodes.IndexOf(treeNode3) / this.pageSize * this.pageSize);
											num = num2;
											break;
										}
									}
								}
							}
							else
							{
								this.nextPageStart = (num2 = 0);
								num = num2;
							}
							this.UpdateNavigation();
						}
						else
						{
							// Enters the selection sheet (mode 2). The current list is kept in
							// savedNodes, and the sheet pages over the selected list-view nodes,
							// or over the current node alone when there is no current item.
							if (au == this.toolbarItem33 || au == this.contextItem11)
							{
								this.savedNodes = this.pageNodes;
								BrowserForm e2 = this;
								List<TreeNode> value3;
								if (this.currentItem == null)
								{
									value3 = new List<TreeNode>();
									value3.Add(this.currentNode);
								}
								else
								{
									value3 = this.GetSelectedNodes((this.currentItem != null) ? this.currentItem.ListView : null);
								}
								e2.pageNodes = value3;
								this.SetSheetMode(2);
								this.ApplyViewSettings(this.viewMode, this.zoomLevel);
								this.visibleCount = ((this.pageNodes.Count > this.maxVisible) ? (this.maxVisible + 1) : this.pageNodes.Count);
								BrowserForm e3 = this;
								int value4;
								if (!this.pageNodes.Contains(this.currentNode))
								{
									value4 = 0;
								}
								else
								{
									value4 = this.pageNodes.IndexOf(this.currentNode) / this.pageSize * this.pageSize;
								}
								num2 = value4;
								e3.nextPageStart = num2;
								num = num2;
							}
						}
						// With an empty page list nothing below runs, so the preview and status
						// keep their previous content.
						bool flag2 = this.pageNodes.Count != 0;
						if (flag2)
						{
							// text carries an error message for UpdatePreview. text2 is an
							// optional note placed in both the sheet title and the status bar.
							string text = StringTable.GetString0();
							string text2 = StringTable.GetString0();
							// A start at or past the end wraps to the first page. For example,
							// with 30 nodes and a start of 30, the start becomes 0.
							if (this.nextPageStart >= this.pageNodes.Count)
							{
								this.nextPageStart = (num2 = 0);
								num = num2;
							}
							// pageStart records the page now shown. nextPageStart moves one page
							// ahead, so a later call with no repositioning shows the following
							// page.
							this.pageStart = this.nextPageStart;
							this.nextPageStart += this.pageSize;
							// A new sheet is rendered when nothing is cached or the advanced start
							// differs from num. For example, with num 20 and pageSize 10,
							// nextPageStart is 30, which differs, so the sheet is rendered.
							if (this.sheetStream == null || this.nextPageStart != num)
							{
								int num3 = 0;
								this.sheetStream = new MemoryStream();
								// The caption font is 32 for the large font profile and 24
								// otherwise, bold, in the form's font family.
								Font font = new Font(this.Font.FontFamily, ((fenbeTix.fenbeTix.ActiveFontProfile == fenbeTix.fenbeTix.LargeFontProfile) ? 32 : 24) / 1f, FontStyle.Bold);
								// The list view is passed for highlighting only when
								// highlightSelection is set.
								ListView lv = this.highlightSelection ? ((this.currentItem != null) ? this.currentItem.ListView : null) : null;
								this.PrepareListView(lv);
								List<TreeNode> list = (this.currentItem != null) ? this.savedNodes : new List<TreeNode>();
								// When the item's list view belongs to a NodeListForm in mode 6
								// that holds items, no saved list is passed and a note is added to
								// the title.
								if (((this.currentItem != null) ? this.currentItem.ListView : null) != null && this.currentItem.ListView.Tag is NodeListForm && ((NodeListForm)this.currentItem.ListView.Tag).Mode == 6 && ((NodeListForm)this.currentItem.ListView.Tag).ItemList.Items.Count != 0)
								{
									list = null;
									text2 = StringTable.FilteredSelectionNote();
								}
								Image image = fenbeTix.fenbeTix.RenderThumbnailSheet(this.GetSheetRoot(this.currentNode, this.currentItem), this.currentNode, 0, this.sheetWidth, this.sheetHeight, this.sheetColumns, this.browseMode, list, this.pageNodes, num, lv, font, this.showLabels, fenbeTix.fenbeTix.ExtensionRegistry.ShowCaptions, StringTable.GetString0(), this.viewStyle, this.FilterFlags, this.FilterRecursive, ref num3);
								// On success the sheet is stored as PNG bytes. A null image clears
								// the stream and sets the failure text shown by the preview.
								if (image != null)
								{
									image.Save(this.sheetStream, ImageFormat.Png);
								}
								else
								{
									this.sheetStream = null;
									text = StringTable.SheetRenderFailed();
								}
							}
							this.statusText = StringTable.GetString0();
							string[] array = new string[5];
							array[0] = StringTable.SheetTitlePrefix();
							int num4 = 1;
							string text3;
							// The other-folder note is added when the current node's Created value
							// has the tested flag bit and the first page node's FullPath differs,
							// ignoring case, from the current node's.
							if ((((TreeItem)this.currentNode.Tag).Created & 8589934592L) != 0L && this.pageNodes.Count != 0 && !((TreeItem)this.currentNode.Tag).FullPath.Equals(((TreeItem)this.pageNodes[0]?.Tag)?.FullPath, StringComparison.OrdinalIgnoreCase))
							{
								text3 = StringTable.SheetOtherFolderNote();
							}
							else
							{
								text3 = StringTable.GetString0();
							}
							array[num4] = text3;
							array[2] = text2;
							int num5 = 3;
							string text4;
							// A page number appears only from the second page on. For example, num
							// 20 with pageSize 10 is labelled page 3.
							if (num >= this.pageSize)
							{
								num2 = num / this.pageSize + 1;
								text4 = StringTable.PageLabel() + num2.ToString();
							}
							else
							{
								text4 = StringTable.GetString0();
							}
							array[num5] = text4;
							array[4] = StringTable.SheetTitleSuffix();
							string text5 = string.Concat(array);
							this.UpdatePreview(this.currentNode, this.previewTitle, true, text, text5, this.currentCount, false, true, null, this.sheetStream, 0.0);
							this.UpdateNavigation();
							this.ResetScrollRange();
							this.RefreshPreview();
							int num6 = 0;
							string[] array2 = new string[2];
							int num7 = 0;
							string str = StringTable.SheetStatusPrefix();
							string text6 = text2;
							string text7;
							// Page position text appears only from the second page on. For
							// example, 25 nodes, pageSize 10 and num 10 give page 2 and a total of
							// 25/10+1 = 3.
							if (num >= this.pageSize)
							{
								array = new string[5];
								array[0] = StringTable.PageOpen();
								int num8 = 1;
								num2 = num / this.pageSize + 1;
								array[num8] = num2.ToString();
								array[2] = StringTable.GetString19();
								int num9 = 3;
								num2 = this.pageNodes.Count / this.pageSize + 1;
								array[num9] = num2.ToString();
								array[4] = StringTable.PageClose();
								text7 = string.Concat(array);
							}
							else
							{
								text7 = StringTable.GetString0();
							}
							array2[num7] = str + text6 + text7;
							array2[1] = StringTable.GetString0();
							// The status bar gets one text segment with the page icon and an empty
							// second segment.
							this.SetStatus(null, null, num6, array2, new Bitmap[]
							{
								IconResources.PageIcon(),
								null
							});
						}
					}
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.SheetErrorPrefix() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
				// After logging, the current node is reloaded so the form leaves the failed sheet
				// state.
				this.ReloadNode(this.currentNode, this.currentItem);
			}
			finally
			{
				Cursor.Current = current;
				fenbeTix.fenbeTix.HandlersEnabled = flag;
			}
		}

		private void CycleFrame(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The frame index cycles through 0 to 3. For example, visibleCount 3 gives frame 0.
			// visibleCount is also written by RebuildPage.
			this.ShowFrame((this.visibleCount + 1) % 4);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Runs as the view drop-down opens. It checks the item matching viewMode (0 to 2) and the
		/// item matching zoomLevel (1 to 8).
		/// </summary>
		private void UpdateViewMenuChecks(object au, CancelEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.dropDown7Item1.Checked = (this.viewMode == 0);
			this.dropDown7Item2.Checked = (this.viewMode == 1);
			this.dropDown7Item3.Checked = (this.viewMode == 2);
			this.dropDown7Item4.Checked = (this.zoomLevel == 1);
			this.dropDown7Item5.Checked = (this.zoomLevel == 2);
			this.dropDown7Item6.Checked = (this.zoomLevel == 3);
			this.dropDown7Item7.Checked = (this.zoomLevel == 4);
			this.dropDown7Item8.Checked = (this.zoomLevel == 5);
			this.dropDown7Item9.Checked = (this.zoomLevel == 6);
			this.dropDown7Item10.Checked = (this.zoomLevel == 7);
			this.dropDown7Item11.Checked = (this.zoomLevel == 8);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// The number that a menu item's string Tag holds, or current when it holds none: the
		/// Tags are hidden texts, which the string stand-in gives as placeholders.
		/// </summary>
		private static int TagNumber(object tag, int current)
		{
			int number;
			// A null Tag fails the parse and yields current. A Tag that is not a string makes the
			// cast throw.
			return int.TryParse((string)tag, out number) ? number : current;
		}

		private void SetViewMode(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The menu item's Tag holds the mode.
			int num = TagNumber(((MenuItem)au).Tag, this.viewMode);
			// Choosing the mode already active does nothing, so the view is not reopened or
			// rebuilt.
			if (this.viewMode != num)
			{
				this.ApplyViewMode(num);
				// In a sheet mode, browseMode is cleared and RebuildPage is sent the toggle for
				// the old mode. Old mode 1 sends toolbarItem23, which RebuildPage treats as
				// entering the folder sheet in mode 0. Old mode 2 sends toolbarItem33, which it
				// treats as entering the selection sheet. Either way the sheet is redrawn in its
				// old mode with the new view.
				if (this.browseMode != 0)
				{
					int num2 = this.browseMode;
					this.browseMode = 0;
					this.RebuildPage((num2 == 1) ? this.toolbarItem23 : this.toolbarItem33, av);
				}
				else
				{
					this.statusText = StringTable.GetString0();
					fenbeTix.fenbeTix.OpenItem(this.ownerContext, this, this.currentNode, this.currentItem);
				}
				// The new mode is written to the registry only when saveSettings is set; otherwise
				// it lasts for this form only.
				if (this.saveSettings)
				{
					fenbeTix.fenbeTix.ExtensionRegistry.ViewMode = num;
				}
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void SetZoomLevel(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			int num = TagNumber(((MenuItem)au).Tag, this.zoomLevel);
			// Follows the same steps as SetViewMode, applied to zoomLevel, with the same return to
			// the active sheet mode.
			if (this.zoomLevel != num)
			{
				this.ApplyZoom(num);
				if (this.browseMode != 0)
				{
					int num2 = this.browseMode;
					this.browseMode = 0;
					this.RebuildPage((num2 == 1) ? this.toolbarItem23 : this.toolbarItem33, av);
				}
				else
				{
					this.statusText = StringTable.GetString0();
					fenbeTix.fenbeTix.OpenItem(this.ownerContext, this, this.currentNode, this.currentItem);
				}
				if (this.saveSettings)
				{
					fenbeTix.fenbeTix.ExtensionRegistry.ZoomLevel = num;
				}
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void ToggleSelectionMode(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.PressedKey = Keys.None;
			if (this.canToggleImageMode)
			{
				// The assignment flips imageShown and the branch tests the new value. Turning it
				// on redisplays content; turning it off only switches the image mode off.
				if (this.imageShown = !this.imageShown)
				{
					this.statusText = StringTable.GetString0();
					if (this.browseMode == 0)
					{
						fenbeTix.fenbeTix.OpenItem(this.ownerContext, this, this.currentNode, this.currentItem);
					}
					else
					{
						if (this.sheetAvailable)
						{
							// Resetting nextPageStart to pageStart makes RebuildPage render the
							// page already shown instead of advancing. When the sender matches
							// none of RebuildPage's controls, it keeps pageNodes and only
							// re-renders.
							this.nextPageStart = this.pageStart;
							this.RebuildPage(au, av);
						}
						else
						{
							// Without a sheet available, the list item is filled from the page
							// nodes starting at pageStart instead.
							fenbeTix.fenbeTix.PopulateListItem(this.ownerContext, this, this.currentNode, this.currentItem, this.previewTitle, this.previewSubtitle, this.pageNodes, this.pageStart);
						}
					}
				}
				else
				{
					this.SetImageMode(this.imageShown);
				}
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void HandleMouseUp(object au, MouseEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Mouse-up reuses the mouse-down handling with the same arguments.
			this.HandleMouseDown(au, av);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void OpenLink(object au, LinkClickedEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Links open only while the image is not shown.
			if (!this.imageShown)
			{
				Process.Start(av.LinkText);
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void NextPage(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// scrollSyncing marks the page change as in progress, so the scroll handlers do not
			// forward scroll events it raises. It is cleared afterwards on every path.
			if (!this.scrollSyncing)
			{
				this.scrollSyncing = true;
				this.GoToNextPage(true);
			}
			this.scrollSyncing = false;
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void PreviousPage(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			if (!this.scrollSyncing)
			{
				this.scrollSyncing = true;
				this.GoToPreviousPage(true);
			}
			this.scrollSyncing = false;
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void SyncVerticalScroll(object au, ScrollEventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			if (!this.scrollSyncing)
			{
				// The new position goes in the high word and 4 in the low word of the message
				// parameter. For example, NewValue 3 gives (3 << 16) | 4 = 196612. The flag is
				// cleared after one suppressed event.
				SendMessage(this.infoTextBox.Handle, 277, av.NewValue << 16 | 4, IntPtr.Zero);
			}
			this.scrollSyncing = false;
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void SyncHorizontalScroll(object au, ScrollEventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			if (!this.scrollSyncing)
			{
				// Follows the same encoding as SyncVerticalScroll, with message 276 instead of
				// 277.
				SendMessage(this.infoTextBox.Handle, 276, av.NewValue << 16 | 4, IntPtr.Zero);
			}
			this.scrollSyncing = false;
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void ScrollAllPages(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Steps forward one page and then back one, with the flag restored afterwards.
			this.GoToNextPage(true);
			this.GoToPreviousPage(true);
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void CancelClosing(object au, CancelEventArgs av)
		{
			// Cancel is set unconditionally, so every event this handler is attached to is
			// refused.
			av.Cancel = true;
		}

		private void SelectCurrentItem(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			try
			{
				string text;
				bool flag2;
				bool flag3;
				// Finds the list-view item for the first node of the current page. A pageStart
				// outside pageNodes throws, which is logged, and the node is then reloaded.
				ListViewItem listViewItem = fenbeTix.fenbeTix.LocateListItem(this.currentItem, ((TreeItem)this.pageNodes[this.pageStart].Tag).FullPath, this.viewStyle, this.FilterFlags, this.FilterRecursive, false, false, 0, false, false, false, false, false, null, this.pageNodes, -1, out text, out flag2, out flag3);
				if (listViewItem != null)
				{
					if (this.saveSettings || listViewItem.ListView != null)
					{
						// With syncSelection set, other selections are cleared, and the item is
						// selected and scrolled into view.
						if (this.syncSelection)
						{
							ListView.SelectedListViewItemCollection selectedItems = listViewItem.ListView.SelectedItems;
							if (selectedItems != null)
							{
								selectedItems.Clear();
							}
							listViewItem.Selected = true;
							listViewItem.EnsureVisible();
						}
						// The item is opened when selection is not synced, or when the list view's
						// grandparent DockHost has a NodeListForm as its Tag. The form is passed
						// as owner unless both syncSelection is set and saveSettings is not.
						if (!this.syncSelection || ((DockHost)listViewItem.ListView.Parent?.Parent)?.Tag is NodeListForm)
						{
							fenbeTix.fenbeTix.OpenItem(this.ownerContext, (this.saveSettings || !this.syncSelection) ? this : null, (TreeNode)listViewItem.Tag, listViewItem);
						}
					}
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.SelectItemErrorPrefix() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
				this.ReloadNode(this.currentNode, this.currentItem);
			}
			finally
			{
				fenbeTix.fenbeTix.HandlersEnabled = true;
			}
		}

		private void TrackMouseMove(object au, MouseEventArgs av)
		{
			// Repeated events at the same point are ignored, so status and hover updates run only
			// on real movement.
			if (!this.lastMousePosition.Equals(av.Location))
			{
				bool flag = fenbeTix.fenbeTix.HandlersEnabled;
				fenbeTix.fenbeTix.HandlersEnabled = false;
				this.lastMousePosition = av.Location;
				if (!this.toolTip.Active)
				{
					fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + this.statusText;
				}
				this.ResetPreviewTimer(false);
				// The point arrives in infoTextBox coordinates and is converted through screen
				// coordinates into contentPanel coordinates before the hover update.
				this.UpdateHoverState(this.contentPanel.PointToClient(this.infoTextBox.PointToScreen(av.Location)));
				fenbeTix.fenbeTix.HandlersEnabled = flag;
			}
		}

		private void UpdateStatusOnMove(object au, MouseEventArgs av)
		{
			// Follows the same steps as TrackMouseMove, but the location is passed on unconverted,
			// and the preview timer is not reset.
			if (!this.lastMousePosition.Equals(av.Location))
			{
				bool flag = fenbeTix.fenbeTix.HandlersEnabled;
				fenbeTix.fenbeTix.HandlersEnabled = false;
				this.lastMousePosition = av.Location;
				if (!this.toolTip.Active)
				{
					fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + this.statusText;
				}
				this.UpdateHoverState(av.Location);
				fenbeTix.fenbeTix.HandlersEnabled = flag;
			}
		}

		private void DelayRefresh(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Pending window messages are processed before the hide timer is set. The timer value
			// is 2000 when delayRefresh is set and 0 otherwise.
			Application.DoEvents();
			this.SetHideTimer(this.delayRefresh ? 2000 : 0);
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void PointerTimerTick(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The timer is stopped first, so each start produces a single tick.
			this.pointerTimer.Stop();
			try
			{
				// While the mouse is over the panel's screen rectangle, the last recorded position
				// is used; otherwise the current screen position of the mouse is used. Errors are
				// only logged here, with no reload.
				this.UpdateHoverState(this.contentPanel.RectangleToScreen(this.contentPanel.Bounds).Contains(Control.MousePosition) ? this.lastMousePosition : Control.MousePosition);
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.PointerTimerErrorPrefix() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void PopupTimerTick(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.popupTimer.Stop();
			try
			{
				// Follows the same logic as PointerTimerTick, for the popup timer.
				this.UpdateHoverState(this.contentPanel.RectangleToScreen(this.contentPanel.Bounds).Contains(Control.MousePosition) ? this.lastMousePosition : Control.MousePosition);
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.PopupTimerErrorPrefix() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void ShowWaitCursor(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.waitCursorTimer.Stop();
			try
			{
				// The cursor over the image and text box is replaced with hiddenCursor only while
				// the pointer is inactive, the image is shown and the context menu is closed.
				if (!this.pointerActive && this.imageShown && !this.mainContextMenu.Visible)
				{
					this.imageBox.Cursor = (this.infoTextBox.Cursor = this.hiddenCursor);
					this.cursorHidden = true;
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.CursorTimerErrorPrefix() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void RunDelayedAction(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.delayedActionTimer.Stop();
			// The timer's Tag must hold a ClickInfo set before the timer starts; the Layout, Node,
			// location and Tint it carries are passed to ShowNodeThumbnail.
			ClickInfo bcr = (ClickInfo)this.delayedActionTimer.Tag;
			this.ShowNodeThumbnail(bcr.Layout, bcr.Node, new Point(bcr.Location.X, bcr.Location.Y), bcr.Tint);
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void RefreshOnActivate(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Marks the cursor as hidden, restarts the preview timer with the pointer state, and
			// restores the status text unless a tooltip is showing.
			this.cursorHidden = true;
			this.ResetPreviewTimer(this.pointerActive);
			if (!this.toolTip.Active)
			{
				fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = StringTable.StatusPrefix() + this.statusText;
			}
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void DeactivateWindow(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The tooltip is switched off and popups are hidden when the window loses activation.
			if (this.toolTip.Active)
			{
				this.toolTip.Active = false;
			}
			this.HidePopups();
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void ToggleToolbar(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.SetToolbarVisible(!this.toolbarVisible);
			// After toggling, the strip that hosted the clicked item is hidden so the menu closes.
			// A sender that is not a MenuItem leaves every strip as it is.
			MenuItem u = au as MenuItem;
			if (u != null)
			{
				ToolStrip currentParent = u.GetCurrentParent();
				if (currentParent != null)
				{
					currentParent.Hide();
				}
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void ToggleStatusBar(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Follows the same steps as ToggleToolbar, for the status bar.
			this.SetStatusBarVisible(!this.statusBarVisible);
			MenuItem u = au as MenuItem;
			if (u != null)
			{
				ToolStrip currentParent = u.GetCurrentParent();
				if (currentParent != null)
				{
					currentParent.Hide();
				}
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void ToggleDetails(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.SetDetailsVisible(!this.detailsVisible);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void ToggleGrid(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.SetGridVisible(!this.gridVisible);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void FocusListView(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Focus moves to the content panel only while the image is shown.
			if (this.imageShown)
			{
				this.contentPanel.Focus();
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void SetSortColumn(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// dropDown8Item1 turns sorting off with column -1 and order None. dropDown8Item2 sorts
			// column 0 ascending. Any other sender sorts column 0 descending. UpdateSortChecks
			// reads the same values back.
			this.SortColumn = ((au == this.dropDown8Item1) ? -1 : 0);
			this.SortOrder = ((au != this.dropDown8Item1) ? ((au == this.dropDown8Item2) ? SortOrder.Ascending : SortOrder.Descending) : SortOrder.None);
			this.ApplySorting();
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void RefreshTree(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.RefreshPreview();
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void HandlePageKeys(object au, KeyEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			switch (av.KeyData)
			{
			// KeyData includes modifiers, so only unmodified Page Up and Page Down match. Page Up
			// adds 5, capped at Maximum; for example, 98 with maximum 100 gives 100. Page Down
			// subtracts 5, floored at 0.
			case Keys.Prior:
				this.scrubBar.Value = Math.Min(this.scrubBar.Value + 5, this.scrubBar.Maximum);
				break;
			case Keys.Next:
				this.scrubBar.Value = Math.Max(this.scrubBar.Value - 5, 0);
				break;
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void IgnoreMouseEvent(object au, MouseEventArgs av)
		{
		}

		private void LogItemClick(object au, ToolStripItemClickedEventArgs av)
		{
			Console.WriteLine(StringTable.ItemClickedMessage());
		}

		private void HandleMouseWheel(object au, MouseEventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			if (!this.scrollSyncing)
			{
				// The wheel delta is applied in 12 steps of Delta/24 each, redrawing after each
				// change for a stepped scroll. For example, Delta 120 from value 50 with minimum 0
				// gives 45, 40, … 0. At the step that would reach -5, the value is clamped, and
				// setting num3 to 12 ends the loop. A Delta below 24 in size moves nothing,
				// because the integer division gives 0.
				int num = this.verticalScrollBar.Value;
				int num2 = 24;
				int num3 = 0;
				while ((double)num3 < (double)num2 / 2.0)
				{
					num -= av.Delta / num2;
					if (num > this.verticalScrollBar.Maximum)
					{
						num = this.verticalScrollBar.Maximum;
						num3 = num2 / 2;
					}
					else
					{
						if (num < this.verticalScrollBar.Minimum)
						{
							num = this.verticalScrollBar.Minimum;
							num3 = num2 / 2;
						}
					}
					if (this.verticalScrollBar.Value != num)
					{
						this.verticalScrollBar.Value = num;
						// The text box gets the same position encoding as in SyncVerticalScroll,
						// so both controls stay aligned at every step.
						SendMessage(this.infoTextBox.Handle, 277, num << 16 | 4, IntPtr.Zero);
						this.Refresh();
					}
					num3++;
				}
			}
			this.scrollSyncing = false;
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void ToggleHiddenFiles(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.SetShowHiddenFiles(!this.showHiddenFiles);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void ToggleCompactMode(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.SetCompactMode(!this.compactMode);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void SetIconSize(object au, EventArgs av)
		{
			bool flag = fenbeTix.fenbeTix.HandlersEnabled;
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The size comes from the item's Tag; if the Tag does not parse, the current size is
			// kept.
			this.ApplyIconSize(TagNumber(((MenuItem)au).Tag, this.iconSize));
			fenbeTix.fenbeTix.HandlersEnabled = flag;
		}

		private void UpdateOptionChecks(object au, CancelEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.dropDown5Item1.Checked = this.showHiddenFiles;
			this.dropDown5Item2.Checked = this.compactMode;
			// An icon-size item is checked when its Tag text equals iconSize as text. For example,
			// Tag "32" is checked when iconSize is 32.
			this.dropDown5Item3.Checked = ((string)this.dropDown5Item3.Tag == this.iconSize.ToString());
			this.dropDown5Item4.Checked = ((string)this.dropDown5Item4.Tag == this.iconSize.ToString());
			this.dropDown5Item5.Checked = ((string)this.dropDown5Item5.Tag == this.iconSize.ToString());
			this.dropDown5Item6.Checked = ((string)this.dropDown5Item6.Tag == this.iconSize.ToString());
			this.dropDown5Item7.Checked = ((string)this.dropDown5Item7.Tag == this.iconSize.ToString());
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void SetLayoutMode(object au, EventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// The style comes from the item's Tag; if the Tag does not parse, the current
			// layoutStyle is kept.
			this.ApplyLayoutStyle(TagNumber(((MenuItem)au).Tag, this.layoutStyle));
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void UpdateFilterChecks(object au, CancelEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Each item in dropDown6 is checked against layoutStyle, so exactly the items whose
			// Tag text equals it show a check.
			foreach (object obj in this.dropDown6.Items)
			{
				MenuItem u = (MenuItem)obj;
				// Items without a Tag, such as separators, are left unchecked.
				u.Checked = (u.Tag != null && (string)u.Tag == this.layoutStyle.ToString());
			}
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void UpdateSortChecks(object au, CancelEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			this.dropDown8Item1.Checked = (this.SortColumn == -1);
			this.dropDown8Item2.Checked = (this.SortColumn == 0 && this.SortOrder == SortOrder.Ascending);
			this.dropDown8Item3.Checked = (this.SortColumn == 0 && this.SortOrder == SortOrder.Descending);
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		private void UpdateContextMenu(object au, CancelEventArgs av)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			// Opening the menu stops the cursor-hiding timer, so the cursor is not hidden while
			// the menu is up.
			this.waitCursorTimer.Stop();
			this.mainContextMenu.Enabled = true;
			// The menu's rectangle is converted into contentPanel coordinates, so its left edge
			// can be compared with the panel's horizontal middle.
			Rectangle rectangle = this.contentPanel.RectangleToClient(this.mainContextMenu.RectangleToScreen(this.mainContextMenu.DisplayRectangle));
			Point point = rectangle.Location;
			TagRefresher hovered;
			// A menu opened in the right half targets the hovered entry held in infoLabel2's tag;
			// for example, with panel width 800, a menu at X 500 qualifies. Otherwise the entry
			// held in infoLabel1's tag is used.
			if (this.contentPanel.Bounds.Width / 2 < point.X && (hovered = (this.infoLabel2.Tag as TagRefresher)) != null)
			{
				this.contextItem27.Tag = hovered;
				TreeItem hoveredItem = (TreeItem)hovered.Nodes[1]?.Tag;
				// The open-sheet item requires toolbarItem32 to be enabled. It also needs either
				// pageNodes to be the same list object as savedNodes, or a target node whose
				// TreeItem is missing or has context items. The item is hidden whenever it is
				// disabled.
				bool enabled = this.toolbarItem32.Enabled && ((this.pageNodes == this.savedNodes) || (hovered.Nodes[1] != null && (hoveredItem == null || hoveredItem.Context.Items.Count != 0)));
				this.contextItem27.Enabled = enabled;
				this.contextItem27.Visible = enabled;
				this.contextItem27.Text = StringTable.OpenFolderSheetText();
				this.contextItem28.Tag = hovered;
				// The open-folder item needs a supported file in Nodes[1] and a non-null Nodes[0].
				// Nodes[0] must have flag 2, lack a TreeItem, or have context items. In addition,
				// the lists must be shared or Nodes[0] must be a visible root.
				this.contextItem28.Enabled = ((this.pageNodes == this.savedNodes || NodeHelper.IsVisibleRoot(hovered.Nodes[0])) && fenbeTix.fenbeTix.HasSupportedFile(hovered.Nodes[1]) && hovered.Nodes[0] != null && (NodeHelper.HasFlag(hovered.Nodes[0], 2L, true) || (TreeItem)hovered.Nodes[0]?.Tag == null || ((TreeItem)hovered.Nodes[0].Tag).Context.Items.Count != 0));
				this.contextItem28.Text = StringTable.OpenFolderText();
				this.contextItem8.Text = StringTable.CopyImageText();
			}
			else
			{
				this.contextItem27.Tag = this.infoLabel1?.Tag;
				TagRefresher selected = (TagRefresher)this.infoLabel1?.Tag;
				TreeItem selectedItem = (TreeItem)selected?.Nodes[1]?.Tag;
				bool enabled2 = this.toolbarItem32.Enabled && ((this.pageNodes == this.savedNodes) || (selected != null && (selectedItem == null || selectedItem.Context.Items.Count != 0)));
				this.contextItem27.Enabled = enabled2;
				this.contextItem27.Visible = enabled2;
				this.contextItem27.Text = ((TagRefresher)this.infoLabel2?.Tag == null) ? StringTable.OpenCurrentSheetText() : StringTable.OpenHoveredSheetText();
				this.contextItem28.Tag = this.infoLabel1?.Tag;
				this.contextItem28.Enabled = ((this.pageNodes == this.savedNodes || NodeHelper.IsVisibleRoot(selected?.Nodes[0])) && fenbeTix.fenbeTix.HasSupportedFile(selected?.Nodes[1]) && selected?.Nodes[0] != null && (NodeHelper.HasFlag(selected.Nodes[0], 2L, true) || (TreeItem)selected.Nodes[0]?.Tag == null || ((TreeItem)selected.Nodes[0].Tag).Context.Items.Count != 0));
				this.contextItem28.Text = StringTable.OpenFolderPrefix() + (((TagRefresher)this.infoLabel2?.Tag != null) ? StringTable.HoveredLabel() : StringTable.GetString0()) + StringTable.OpenFolderSuffix();
				this.contextItem8.Text = (this.hasSelection ? (((TagRefresher)this.infoLabel2?.Tag != null) ? StringTable.HoveredCopyLabel() : StringTable.GetString0()) + StringTable.SelectedCopyLabel() : StringTable.GetString0()) + StringTable.CopyText();
				// Copy is enabled when there is a selection or when text is selected in the info
				// text box.
				this.contextItem8.Enabled = (this.hasSelection || this.infoTextBox.SelectionLength != 0);
			}
			// useLocalDirection chooses between the form's own reversed flag and the default one.
			// When reversed, each pair of navigation items swaps its key names and shortcut
			// labels. For example, the first item's shortcut label shows the left key instead of
			// the right one.
			this.contextItem12.Text = this.toolbarItem31.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.KeyLeftName() : StringTable.GetString46()) + StringTable.GetString51());
			this.contextItem12.ShortcutKeyDisplayString = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.ShortcutLeft() : StringTable.ShortcutRight()));
			this.contextItem13.Text = this.toolbarItem30.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.GetString46() : StringTable.KeyLeftName()) + StringTable.GetString51());
			this.contextItem13.ShortcutKeyDisplayString = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.ShortcutRight() : StringTable.ShortcutLeft()));
			this.contextItem14.Text = this.toolbarItem29.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.KeyUpName() : StringTable.GetString42()) + StringTable.GetString51());
			this.contextItem14.ShortcutKeyDisplayString = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.ShortcutUp() : StringTable.ShortcutDown()));
			this.contextItem15.Text = this.toolbarItem28.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.GetString42() : StringTable.KeyUpName()) + StringTable.GetString51());
			this.contextItem15.ShortcutKeyDisplayString = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.ShortcutDown() : StringTable.ShortcutUp()));
			this.contextItem16.Text = this.toolbarItem27.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.KeyHomeName() : StringTable.KeyEndName()) + StringTable.GetString51());
			this.contextItem17.Text = this.toolbarItem26.ToolTipText + StringTable.CachedString766() + (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.KeyEndName() : StringTable.KeyHomeName()) + StringTable.GetString51());
			// The first/last labels for the page items swap according to the same reversed flag.
			this.contextItem18.Text = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.FirstLabel() : StringTable.LastLabel()) + StringTable.PageFirstSuffix());
			this.contextItem19.Text = (((this.useLocalDirection ? this.localReversed : this.defaultReversed) ? StringTable.LastLabel() : StringTable.FirstLabel()) + StringTable.PageLastSuffix());
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}
	}
}
