/*
 * Finds list items that stand for a tree node, and refreshes list items in the background when
 * their thumbnail is cached. QueueRefresh wraps the items in an ItemFormatter job and passes it
 * through DragState to RefreshItemsWorker. The job's A flag is shared between them: a true value
 * stops the worker, and the worker sets it when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using App.Dialogs;
using App.FileTree;
using Resources;

namespace Explorer {
	public partial class ExplorerView : DockForm {

		/// <summary>
		/// An item whose Tag is the node itself ends the search at once. Otherwise an item matches
		/// if its path equals the node's path, ignoring case, or if its Context.FindByName finds
		/// that path. With findLast false the first match is returned; otherwise later matches
		/// replace it. A null list or node gives null.
		/// </summary>
		public static ListViewItem FindListViewItem(ListView listView, TreeNode node, bool findLast) {
			ListViewItem found = null;
			if (listView != null && node != null) {
				foreach (ListViewItem item in listView.Items) {
					if ((TreeNode)item.Tag == (TreeNode)node) {
						found = item;
						break;
					}
					// Path matching is skipped when the node's path equals
					// StringTable.GetString0().
					if (((TreeItem)node.Tag).FullPath != StringTable.GetString0()) {
						
						if (((TreeItem)((TreeNode)item.Tag).Tag).FullPath.Equals(((TreeItem)node.Tag).FullPath, StringComparison.OrdinalIgnoreCase)) {
							found = item;
						}
						else if (((TreeItem)((TreeNode)item.Tag).Tag).Context.FindByName(((TreeItem)node.Tag).FullPath) != null) {
							found = item;
						}
					}
					if (found != null && !findLast) {
						break;
					}
				}
			}
			return found;
		}

		private static void RefreshItemsWorker(object state) {
			ItemFormatter job = ((RefreshJobHolder)state).A;
			try {
				if (job.ekc != null) {
					new NodeHelper();
					foreach (ListViewItem item in job.ekc) {
						if (job.A) {
							GC.Collect();
							break;
						}
						// While job.a is true, the worker waits here, checking again every second.
						while (job.a) {
							System.Threading.Thread.Sleep(1000);
						}
						// Both locks are always taken in this order, PageIndex first and then the
						// thumbnail cache.
						lock (BrowserForm.PageIndex) {
							lock (fenbeTix.fenbeTix.thumbnailCache) {
								if (item.ListView != null) {
									if (item?.Tag is TreeNode node && fenbeTix.fenbeTix.GetCachedThumbnail(((TreeItem)node.Tag).FullPath.ToLower(), out var flag) != null) {
										if (!flag) {
											GC.Collect();
										}
										// ForeColor is set to BackColor and then restored, so its
										// final value is unchanged.
										Color foreColor = item.ForeColor;
										item.ForeColor = item.BackColor;
										item.ForeColor = foreColor;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.aZq() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
			finally {
				// The job is flagged as finished even when the loop throws.
				job.A = true;
			}
		}

		public void QueueRefresh(bool cancelPending, bool start, List<ListViewItem> items) {
			ExplorerView c = this;
			// When cancelPending is true and DragState.A() is above zero, DragState.a() is called
			// first.
			if (cancelPending && c.DragState.A() > 0) {
				c.DragState.a();
			}
			if (start) {
				ItemFormatter formatter = new ItemFormatter();
				formatter.A = false;
				formatter.ekc = items;
				formatter.ekd = BrowserForm.DefaultWidth2;
				formatter.eke = fenbeTix.fenbeTix.UiStyle;
				ItemFormatter job = formatter;
				c.DragState.A(new WaitCallback(RefreshItemsWorker), new object[1] {
					  (object) new RefreshJobHolder(job)
				});
			}
		}

		public void RefreshSelectedItem() {
			if (ItemList.SelectedItems.Count != 0) {
				// In tree mode the selected node is navigated to; otherwise the item is reopened
				// through OpenItems.
				if (InTreeMode) {
					NavigateToNode((TreeNode)null, (TreeNode)ItemList.SelectedItems[0].Tag, false, true, true);
				}
				else {
					OpenItems(new List<ListViewItem>() {
						ItemList.SelectedItems[0]
					}, true, StringTable.GetString0());
				}
			}
		}
	}
}
