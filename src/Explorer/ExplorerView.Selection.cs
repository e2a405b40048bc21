/*
 * Acts on the items selected in the explorer list, where each ListViewItem's Tag holds a TreeNode
 * whose own Tag is a TreeItem with Kind, Order, Created bits and a Context list of nodes. The
 * apply methods find a node's visible parent and the NodeHelper that owns it, call
 * fenbeTix.fenbeTix.ClipboardSelection.A, restore the parent's selected path, and write flags on
 * the matching child. The Can and Is predicates walk ItemList.SelectedItems and reject selections
 * by kind, order and Created bits. TryShowInlineEditor opens a rename box and records editingNode
 * and an undo entry, and CommitRename later applies the text and pushes history. The remaining
 * helpers hand the selection to the owning NodeHelper or search a ListView for nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Resources;
using App.FileTree;
using fenbeTix;

namespace Explorer
{
	public partial class ExplorerView : DockForm
	{





		/// <summary>
		/// Processes each item whose Tag is a TreeNode and skips items with other tags. An empty
		/// list returns at once, and a Cancel result from ClipboardSelection.A stops the whole
		/// batch, leaving later items untouched. ah and ai are values written into the matching
		/// child entry, and -1 leaves that group unchanged.
		/// </summary>
		public void ApplyListItemChanges(List<ListViewItem> ac, bool ad, bool ae, bool af, bool ag, long ah, long ai)
		{
			if (ac.Count == 0)
			{
				return;
			}
			// ar and alwaysYes are passed by ref to every ClipboardSelection.A call in the loop,
			// so a value set during one call is what the next call receives.
			bool ar = true;
			bool alwaysYes = true;
			// Parents already cleared, so with ag set a parent shared by several selected items is
			// cleared only once.
			List<TreeNode> list = new List<TreeNode>();
			// Passed to ClipboardSelection.A as 0 for the first processed item and as 1 for every
			// later one.
			int num = 0;
			foreach (ListViewItem current in ac)
			{
				TreeNode treeNode = current.Tag as TreeNode;
				if (treeNode != null)
				{
					TreeNode treeNode2 = NodeHelper.GetVisibleParent(treeNode);
					NodeHelper f = NodeHelper.GetOwnerFileTree(treeNode2);
					if (ag && !list.Contains(treeNode2))
					{
						f.ClearChildren(treeNode2);
						list.Add(treeNode2);
					}
					// When ai equals the fixed constant and the item has no entry in its parent's
					// Nodes, ah is replaced; because ah is a parameter, the replacement also holds
					// for the remaining items.
					if (ai == 549755813888L && ItemFinder.SearchIndex(((TreeItem)treeNode2.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(treeNode) ? ((TreeItem)treeNode.Tag).Context.CurrentName : ((TreeItem)treeNode.Tag).FullPath, true, false, false, -1, 1, true) == -1)
					{
						ah = 17179869184L;
					}
					string pathName;
					// ae chooses the path restored afterwards: the item's own name
					// (Context.CurrentName for a visible root, FullPath otherwise) or the path
					// currently selected in the parent's Nodes.
					if (ae)
					{
						pathName = (NodeHelper.IsVisibleRoot(treeNode) ? ((TreeItem)treeNode.Tag).Context.CurrentName : ((TreeItem)treeNode.Tag).FullPath);
					}
					else
					{
						pathName = NodeListForm.GetSelectedPath(((TreeItem)treeNode2.Tag).Context.Nodes, ((TreeItem)treeNode2.Tag).Context.CurrentIndex);
					}
					DialogResult dialogResult = fenbeTix.fenbeTix.ClipboardSelection.A(fenbeTix.fenbeTix.ItemCatalog, treeNode2, StringTable.aZn(), treeNode, ((TreeItem)treeNode2.Tag).Context.Nodes, ad ? 0 : -1, num, true, false, true, true, true, af, ac.Count != 1, true, ref ar, ref alwaysYes, new List<object>());
					if (dialogResult == DialogResult.Cancel)
					{
						return;
					}
					// Restores the parent's selection by looking pathName up in its Nodes rather
					// than reusing a stored index.
					f.SetSelectedIndex(treeNode2, NodeListForm.IndexOfPath(((TreeItem)treeNode2.Tag).Context.Nodes, pathName));

					// Finds the item's entry again by the same name-or-path rule; if none is
					// found, no flags are written.
					int idx = ItemFinder.SearchIndex(((TreeItem)treeNode2.Tag).Context.Nodes, NodeHelper.IsVisibleRoot((TreeNode)current.Tag) ? ((TreeItem)((TreeNode)current.Tag).Tag).Context.CurrentName : ((TreeItem)((TreeNode)current.Tag).Tag).FullPath, true, false, false, -1, 1, true);
					if (idx != -1)
					{
						if (ah != -1L)
						{
							// The two UpdateChildFlags calls use different fixed constants, so ah
							// and ai update separate groups on the same child.
							f.UpdateChildFlags(treeNode2, idx, 17179869184L, ah);
						}
						if (ai != -1L)
						{
							f.UpdateChildFlags(treeNode2, idx, 1030792151040L, ai);
						}
					}
					num = 1;
				}
			}
		}

		/// <summary>
		/// Single-node form of ApplyListItemChanges: ac is the parent and ad the child, taken
		/// directly instead of from a list item. Nothing happens when ad is null. Where the list
		/// version passes the item counter and the multi-item test, this passes 0 and false.
		/// </summary>
		public void ApplyNodeChange(TreeNode ac, TreeNode ad, bool ae, bool af, bool ag, bool ah, long ai, long aj)
		{
			if (ad != null)
			{
				bool ak = true;
				bool alwaysYes = true;
				List<TreeNode> list = new List<TreeNode>();
				TreeNode treeNode = ac;
				NodeHelper f = NodeHelper.GetOwnerFileTree(treeNode);
				if (ah && !list.Contains(treeNode))
				{
					f.ClearChildren(treeNode);
					list.Add(treeNode);
				}
				// Same substitution as in ApplyListItemChanges: if aj equals the fixed constant
				// and ad has no entry in ac's Nodes, ai is replaced before the flags are written.
				if (aj == 549755813888L && ItemFinder.SearchIndex(((TreeItem)treeNode.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(ad) ? ((TreeItem)ad.Tag).Context.CurrentName : ((TreeItem)ad.Tag).FullPath, true, false, false, -1, 1, true) == -1)
				{
					ai = 17179869184L;
				}
				string pathName;
				if (af)
				{
					pathName = (NodeHelper.IsVisibleRoot(ad) ? ((TreeItem)ad.Tag).Context.CurrentName : ((TreeItem)ad.Tag).FullPath);
				}
				else
				{
					pathName = NodeListForm.GetSelectedPath(((TreeItem)treeNode.Tag).Context.Nodes, ((TreeItem)treeNode.Tag).Context.CurrentIndex);
				}
				DialogResult dialogResult = fenbeTix.fenbeTix.ClipboardSelection.A(fenbeTix.fenbeTix.ItemCatalog, treeNode, StringTable.aZn(), ad, ((TreeItem)treeNode.Tag).Context.Nodes, ae ? 0 : -1, 0, true, false, true, true, true, ag, false, true, ref ak, ref alwaysYes, new List<object>());
				if (dialogResult == DialogResult.Cancel)
				{
					return;
				}
				f.SetSelectedIndex(treeNode, NodeListForm.IndexOfPath(((TreeItem)treeNode.Tag).Context.Nodes, pathName));

				int idx = ItemFinder.SearchIndex(((TreeItem)treeNode.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(ad) ? ((TreeItem)ad.Tag).Context.CurrentName : ((TreeItem)ad.Tag).FullPath, true, false, false, -1, 1, true);
				if (idx != -1)
				{
					if (ai != -1L)
					{
						f.UpdateChildFlags(treeNode, idx, 17179869184L, ai);
					}
					if (aj != -1L)
					{
						f.UpdateChildFlags(treeNode, idx, 1030792151040L, aj);
					}
				}
			}
		}

		/// <summary>
		/// For each list item, finds its entry in the visible parent's Nodes and removes it through
		/// the owning NodeHelper; items without an entry are skipped, and an empty list returns at
		/// once.
		/// </summary>
		public void UpdateNodeImages(List<ListViewItem> ac)
		{
			if (ac.Count == 0)
			{
				return;
			}
			foreach (ListViewItem current in ac)
			{
				TreeNode treeNode = NodeHelper.GetVisibleParent((TreeNode)current.Tag);
				NodeHelper f = NodeHelper.GetOwnerFileTree(treeNode);

				// For a non-root item the path comes from NodeHelper.GetActiveChild of the tagged
				// node, not from the tagged node itself.
				int idx = ItemFinder.SearchIndex(((TreeItem)treeNode.Tag).Context.Nodes, NodeHelper.IsVisibleRoot((TreeNode)current.Tag) ? ((TreeItem)((TreeNode)current.Tag).Tag).Context.CurrentName : ((TreeItem)NodeHelper.GetActiveChild((TreeNode)current.Tag).Tag).FullPath, true, false, false, -1, 1, true);
				if (idx != -1)
				{
					f.RemoveFileItem(treeNode, ((TreeItem)treeNode.Tag).Context.Nodes[idx]);
				}
			}
		}

		/// <summary>
		/// Removes child ad's entry from parent ac's Nodes through ac's NodeHelper; returns
		/// silently when either node is null or no entry matches.
		/// </summary>
		public void ApplyNodeIcon(TreeNode ac, TreeNode ad)
		{
			if (ac == null || ad == null)
			{
				return;
			}

			NodeHelper f = NodeHelper.GetOwnerFileTree(ac);

			int idx = ItemFinder.SearchIndex(((TreeItem)ac.Tag).Context.Nodes, NodeHelper.IsVisibleRoot(ad) ? ((TreeItem)ad.Tag).Context.CurrentName : ((TreeItem)ad.Tag).FullPath, true, false, false, -1, 1, true);
			if (idx != -1)
			{
				f.RemoveFileItem(ac, ((TreeItem)ac.Tag).Context.Nodes[idx]);
			}
		}

		/// <summary>
		/// Shows the export options dialog, then builds the listing text from the four
		/// ExtensionRegistry settings. OK copies it to the clipboard as plain text, Yes passes it
		/// to UiStyle.SaveListingText, and any other result does nothing.
		/// </summary>
		public void CopyOrShareSelection()
		{
			ExportOptionsForm n = new ExportOptionsForm();
			n.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
			n.ShowDialog();
			if (n.DialogResult == DialogResult.OK)
			{
				// With false as the second argument, SetDataObject does not keep the data on the
				// clipboard after the application exits.
				Clipboard.SetDataObject(new DataObject(DataFormats.Text, fenbeTix.fenbeTix.ItemCatalog.BuildListingText(fenbeTix.fenbeTix.ExtensionRegistry.StartNumber, fenbeTix.fenbeTix.ExtensionRegistry.ShowDetails, fenbeTix.fenbeTix.ExtensionRegistry.ShowPath, fenbeTix.fenbeTix.ExtensionRegistry.FileNameOnly)), false);
			}
			else if (n.DialogResult == DialogResult.Yes)
			{
				fenbeTix.fenbeTix.UiStyle.SaveListingText(fenbeTix.fenbeTix.ItemCatalog.BuildListingText(fenbeTix.fenbeTix.ExtensionRegistry.StartNumber, fenbeTix.fenbeTix.ExtensionRegistry.ShowDetails, fenbeTix.fenbeTix.ExtensionRegistry.ShowPath, fenbeTix.fenbeTix.ExtensionRegistry.FileNameOnly));
			}
			// Disposed explicitly because a form shown with ShowDialog is not disposed when it
			// closes.
			n.Dispose();
		}

		/// <summary>
		/// Both dialog helpers call ShowModalChoice with a mode number (2 here, 3 in
		/// ShowConflictDialog) and pass 0 or -1 depending on ExtensionRegistry.eop.
		/// </summary>
		public DialogResult ChooseSelectionAction(List<TreeNode> ac)
		{
			return fenbeTix.fenbeTix.ShowModalChoice(2, ac, fenbeTix.fenbeTix.ExtensionRegistry.eop ? 0 : -1, false, null, StringTable.qI(), StringTable.qi(), false, null, null, 0);
		}

		/// <summary>
		/// Unlike ChooseSelectionAction, this passes the name list ad and the timestamp map ae
		/// through to ShowModalChoice.
		/// </summary>
		public DialogResult ShowConflictDialog(List<TreeNode> ac, List<string> ad, Dictionary<TreeNode, TimestampCache> ae)
		{
			return fenbeTix.fenbeTix.ShowModalChoice(3, ac, fenbeTix.fenbeTix.ExtensionRegistry.eop ? 0 : -1, false, ad, StringTable.Wg(), StringTable.aZO(), false, ae, null, 0);
		}

		/// <summary>
		/// Returns false at the first selected item that makes the accumulated state invalid; an
		/// empty selection returns true. flag records a Kind 2 item, flag2 a Kind 1 item, flag3 a
		/// Kind 2 item with Order 2, and num collects Created bits of Kind 1 items. The checks run
		/// inside the loop on running totals, so a mix is rejected on the item that creates it.
		/// </summary>
		public bool CanApplyFlags(bool ac, bool ad, bool ae, bool af, bool ag, long ah, long ai, long aj)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = true;
			long num = 0L;
			foreach (ListViewItem listViewItem in this.ItemList.SelectedItems)
			{
				TreeItem e = (TreeItem)((TreeNode)listViewItem.Tag).Tag;
				// Any selected item with a Created bit in aj blocks the action whatever its kind.
				if ((((TreeItem)(((TreeNode)listViewItem.Tag).Tag)).Created & aj) != 0L)
				{
					return false;
				}
				if (e.Kind == 2)
				{
					flag = true;
					// A Kind 2 item with Order 1 and Created bit 2 is rejected outright.
					if (e.Order == 1 && (e.Created & 2L) != 0L)
					{
						return false;
					}
					if (e.Order == 2)
					{
						flag3 = true;
					}
				}
				if (e.Kind == 1)
				{
					flag2 = true;
					// 2097159 is the union of the four bits tested below (1, 2, 4 and 2097152);
					// when none is set, bit 8 is recorded instead. Example: Created = 0 adds 8 to
					// num, Created = 5 adds 1 and 4.
					if ((e.Created & 2097159L) == 0L)
					{
						num |= 8L;
					}
					if ((e.Created & 1L) != 0L)
					{
						num |= 1L;
						// flag4 drops to false when a set bit is not confirmed by
						// NodeHelper.HasFlag on the node; an unconfirmed bit 2 instead fails
						// immediately.
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 1L, false))
						{
							flag4 = false;
						}
					}
					if ((e.Created & 2L) != 0L)
					{
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 2L, false))
						{
							return false;
						}
						num |= 2L;
					}
					if ((e.Created & 4L) != 0L)
					{
						num |= 4L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 4L, false))
						{
							flag4 = false;
						}
					}
					if ((e.Created & 2097152L) != 0L)
					{
						num |= 2097152L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 2097152L, false))
						{
							flag4 = false;
						}
					}
				}
				// Unless af is set, kinds may not be mixed and each kind needs its own permission:
				// ac for Kind 2, ad for Kind 1 and ae for Order 2 items.
				if (!af)
				{
					if ((flag && flag2) || (!ac && flag) || (!ad && flag2) || (!ae && flag3))
					{
						return false;
					}
				}
				// ag requires every recorded bit of every item to be confirmed by HasFlag.
				if (ag && !flag4)
				{
					return false;
				}
				// Every bit in num must be allowed by ah; for example num = 8 with ah = 1 fails.
				if ((num & ~ah) != 0L)
				{
					return false;
				}
				// When ai does not cover everything, bits inside ai may not sit beside others: ai
				// = 1 with num = 9 fails, because 8 lies outside ai and 1 inside.
				if (flag && ~ai != 0L || (num & ~ai) != 0L)
				{
					if ((num & ai) != 0L)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Gathers the same kind flags and num bits as CanApplyFlags over the whole selection, then
		/// returns true if one of three patterns holds. Items with an ai bit, and Kind 2 items
		/// blocked by ac or ad, return false first. An empty selection matches no pattern and
		/// returns false.
		/// </summary>
		public bool CanMergeSelection(bool ac, bool ad, bool ae, bool af, int ag, int ah, int ai)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = true;
			long num = 0L;
			foreach (ListViewItem listViewItem in this.ItemList.SelectedItems)
			{
				TreeItem e = (TreeItem)((TreeNode)listViewItem.Tag).Tag;
				if ((((TreeItem)(((TreeNode)listViewItem.Tag).Tag)).Created & ai) != 0L)
				{
					return false;
				}
				if (e.Kind == 2)
				{
					flag = true;
					if (e.Order == 1 && (e.Created & 2L) != 0L && ac)
					{
						return false;
					}
					if (e.Order == 2)
					{
						if (ad)
						{
							return false;
						}
					}
				}
				if (e.Kind == 1)
				{
					flag2 = true;
					if ((e.Created & 2097159L) == 0L)
					{
						num |= 8L;
					}
					if ((e.Created & 1L) != 0L)
					{
						num |= 1L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 1L, false))
						{
							flag3 = false;
						}
					}
					if ((e.Created & 2L) != 0L)
					{
						num |= 2L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 2L, false))
						{
							flag3 = false;
						}
					}
					if ((e.Created & 4L) != 0L)
					{
						num |= 4L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 4L, false))
						{
							flag3 = false;
						}
					}
					if ((e.Created & 2097152L) != 0L)
					{
						num |= 2097152L;
						if (!NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 2097152L, false))
						{
							flag3 = false;
						}
					}
				}
			}
			// Exact match: ah names precisely the collected bits and no Kind 2 item is selected,
			// e.g. ah = 8 when every item is Kind 1 with none of the four bits.
			if (ah != 0 && ah == num && !flag)
			{
				return true;
			}
			// Subset match: num is non-zero and lies wholly within ag, no Kind 2 item is selected,
			// and with af set every bit must be confirmed by HasFlag (flag3).
			if (ag != 0 && (num & ~ag) == 0 && (ag & num) != 0 && !flag && (!af || flag3))
			{
				return true;
			}
			// Kind 2 only: allowed when ae is set and no Kind 1 item is selected.
			if (ae && flag && !flag2)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the first selected item as the reference: ac requires it to be Kind 2 with Order 1,
		/// ad requires Kind 1. A single item then passes without the later bit 2 check; an empty
		/// selection fails.
		/// </summary>
		public bool IsSelectionCompatible(bool ac, bool ad, int ae)
		{
			if (this.ItemList.SelectedItems.Count == 0)
			{
				return false;
			}
			TreeItem e = (TreeItem)((TreeNode)this.ItemList.SelectedItems[0].Tag).Tag;
			if (ac && (e.Kind != 2 || e.Order != 1))
			{
				return false;
			}
			if (ad && e.Kind != 1)
			{
				return false;
			}
			if (this.ItemList.SelectedItems.Count == 1)
			{
				return true;
			}
			foreach (ListViewItem listViewItem in this.ItemList.SelectedItems)
			{
				TreeItem e2 = (TreeItem)((TreeNode)listViewItem.Tag).Tag;
				// With ae non-zero, items carrying an ae bit pass only when ac or ad is set, and
				// items without one only when neither is set.
				if (ae != 0)
				{
					if ((e2.Created & (long)ae) != 0)
					{
						if (!ad && !ac)
						{
							return false;
						}
					}
					else if (ad || ac)
					{
						return false;
					}
				}
				else
				{
					// With ae zero, every item must match the reference in the four tested Created
					// bits, in Kind and in Order.
					if ((e2.Created & 2097159L) != (e.Created & 2097159L))
					{
						return false;
					}
					if (e2.Kind != e.Kind)
					{
						return false;
					}
					if (e2.Order != e.Order)
					{
						return false;
					}
				}
				// For every item, including the reference, a Created bit 2 must be confirmed by
				// HasFlag.
				if ((e2.Created & 2L) != 0L && !NodeHelper.HasFlag((TreeNode)listViewItem.Tag, 2L, false))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Requires all selected items to fall on the same side of a grouping decided by the first
		/// item; one item always passes and none fails.
		/// </summary>
		public bool IsSingleKindSelection()
		{
			if (this.ItemList.SelectedItems.Count == 1)
			{
				return true;
			}
			if (this.ItemList.SelectedItems.Count == 0)
			{
				return false;
			}
			int num = 0;
			TreeItem e = (TreeItem)((TreeNode)this.ItemList.SelectedItems[0].Tag).Tag;
			// num becomes 1 when the first item is in the group; the loop then rejects any item on
			// the other side, and with num 0 it rejects any item in the group.
			if ((e.Created & 2097159L) == 0L && e.Kind == 1 || (e.Created & 2097156L) != 0L || e.Order == 2)
			{
				num = 1;
			}
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				TreeItem e2 = (TreeItem)((TreeNode)listViewItem.Tag).Tag;
				if ((e2.Created & 2097159L) == 0L && e2.Kind == 1 || (e2.Created & 4L) != 0L || e2.Order == 2)
				{
					if (num != 0)
					{
						continue;
					}
					return false;
				}
				else if (num == 1)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// False as soon as a selected item has Created bit 2 that HasFlag does not confirm; an
		/// empty selection yields true.
		/// </summary>
		public bool AllSelectedAccessible()
		{
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				TreeNode treeNode2 = (TreeNode)listViewItem.Tag;
				if ((((TreeItem)treeNode2.Tag).Created & 2L) != 0L && !NodeHelper.HasFlag(treeNode2, 2L, false))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// With ac false every item is selected, with ac true each item's selection is inverted.
		/// The wait cursor, BeginBulkUpdate/EndBulkUpdate and IsUpdating bracket the loop and the
		/// previous cursor is restored at the end, so they must stay paired. Afterwards the options
		/// panel receives the selected nodes, or ActiveNode alone when nothing is selected.
		/// </summary>
		public void ToggleSelectAll(bool ac)
		{
			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.BeginBulkUpdate();
			this.IsUpdating = true;
			List<TreeNode> nodes = new List<TreeNode>();
			foreach (ListViewItem lvItem in this.ItemList.Items)
			{
				// ac false makes the expression true for every item; ac true gives the inverse of
				// the current state.
				lvItem.Selected = !ac || !lvItem.Selected;
				TreeNode node = (TreeNode)lvItem.Tag;
				if (lvItem.Selected)
				{
					nodes.Add(node);
				}
			}
			if (this.ItemList.SelectedItems.Count != 0)
			{
				fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(nodes.Count != 0, false, false, nodes);
				// += appends the count to whatever text the status label already holds.
				fenbeTix.fenbeTix.UiStyle.StatusLabel.Text += this.ItemList.SelectedItems.Count.ToString() + StringTable.aZo();
				// The focused, selected, next and last-selected nodes are all set to the first
				// selected item.
				fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.SelectedNode = this.NextNode = this.lastSelectedNode = (TreeNode)this.ItemList.SelectedItems[0].Tag;
			}
			else
			{
				fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(false, false, false, new List<TreeNode>
				{
					fenbeTix.fenbeTix.ActiveNode
				});
			}
			this.IsUpdating = false;
			this.EndBulkUpdate();
			Cursor.Current = current;
		}

		/// <summary>
		/// Clears editingNode first so the already-editing check in TryShowInlineEditor cannot
		/// refuse this item, then opens the editor without a click position.
		/// </summary>
		public void BeginEditItem(ListViewItem ac)
		{
			this.editingNode = null;
			this.TryShowInlineEditor(ac, false, 0, 0);
		}

		/// <summary>
		/// Places an ImeAwareTextBox over item ac and returns true when it is shown. It returns
		/// false when the list is not focused, when the item is already being edited, or when the
		/// item has Created bit 2 without HasFlag bits 3 and is not Order 2; an exception is logged
		/// and also returns false. ad, ae and af carry an optional click point.
		/// </summary>
		public bool TryShowInlineEditor(ListViewItem ac, bool ad, int ae, int af)
		{
			try
			{
				int x;
				int y;
				int num;
				// x and y are offsets added to the box position and num is the base left position:
				// fixed values in ViewMode 2, the width from fenbeTix.fenbeTix.cox for the active
				// view plus 4 in ViewMode 0, and the item bounds otherwise.
				if (this.ViewMode == 2)
				{
					x = -3;
					y = 4;
					num = 94;
				}
				else if (this.ViewMode == 0)
				{
					x = -1;
					y = -1;
					num = fenbeTix.fenbeTix.cox[this.ActiveViewIndex] + 4;
				}
				else
				{
					x = ac.Bounds.Left;
					y = ac.Bounds.Top;
					num = 10;
				}
				if (ac != null && ac.ListView != null && ac.ListView.Focused)
				{
					if (this.editingNode == this.ItemList.Items[ac.Index].Tag || (((TreeItem)((TreeNode)this.ItemList.Items[ac.Index].Tag).Tag).Created & 2L) != 0L && !NodeHelper.HasFlag((TreeNode)this.ItemList.Items[ac.Index].Tag, 3L, true) && ((TreeItem)((TreeNode)this.ItemList.Items[ac.Index].Tag).Tag).Order != 2)
					{
						this.editingNode = null;
						return false;
					}
					// ViewMode 4 puts a centred multi-line box under the large icon, its height
					// reduced by the image height.
					if (this.ViewMode == 4)
					{
						this.BoundItems = new ShellUtils.ImeAwareTextBox(this.ItemList, this.ItemList.ImeMode, fenbeTix.fenbeTix.ExtensionRegistry.erl, ac, ac.Text, ac.Index, ac.Bounds.Width + 7, 
							ac.Bounds.Height - this.ItemList.LargeImageList.ImageSize.Height + 2, ac.Bounds.Left - 4, ac.Bounds.Top + this.ItemList.LargeImageList.ImageSize.Height + 2)
						{
							TextAlign = HorizontalAlignment.Center,
							WordWrap = true,
							Multiline = true,
							Font = new Font(ac.Font.FontFamily, fenbeTix.fenbeTix.FontSizes[0], (((TreeNode)ac.Tag).NodeFont != null) ? ((TreeNode)ac.Tag).NodeFont.Style : FontStyle.Regular)
						};
					}
					else
					{
						// GetScrollInfo needs Size set before the call; bar 0 is the horizontal
						// bar, and subtracting its position keeps the box in line with the
						// scrolled columns.
						NativeMethods.ScrollInfo scrollInfo = default(NativeMethods.ScrollInfo);
						scrollInfo.Size = (uint)Marshal.SizeOf(scrollInfo);
						scrollInfo.Mask = 23u;
						NativeMethods.GetScrollInfo(ac.ListView.Handle, 0, ref scrollInfo);
						num -= (int)scrollInfo.Position;
						if (this.ViewMode == 2)
						{
							num += ac.ListView.SmallImageList.ImageSize.Width - 20;
						}
						using (Bitmap bitmap = new Bitmap(this.Width, ac.ListView.SmallImageList.ImageSize.Height))
						{
							Graphics graphics = Graphics.FromImage(bitmap);
							StringFormat format = new StringFormat();
							// The box width is the measured text clamped between the first
							// column's width and the space left in the list. Example: text 40,
							// column 120, list 500 and num 30 give 120, as 120 is below 500 - 30 -
							// 26 = 444.
							SizeF measureText = graphics.MeasureString(ac.Text, ac.ListView.Font, (int)this.Width, format);
							if (measureText.Width < (float)ac.ListView.Columns[0].Width)
							{
								measureText.Width = (float)ac.ListView.Columns[0].Width;
							}
							if (measureText.Width > (float)(ac.ListView.Width - num - 26))
							{
								measureText.Width = (float)(ac.ListView.Width - num - 26);
							}
							// Hit width for the click test: the measured text in ViewMode 2,
							// otherwise the first column minus num.
							float width = (this.ViewMode != 2) ? (float)(ac.ListView.Columns[0].Width - num) : measureText.Width;
							// Without a click point UiStyle.A is always called; with one, the
							// point must lie right of num, within num + width, and less than 20
							// below the item's top.
							if (!ad || num < ae && (float)num + width > (float)ae && ac.Bounds.Top < af && ac.Bounds.Top + 20 > af)
							{
								fenbeTix.fenbeTix.UiStyle.A(true, false);
							}
							this.BoundItems = new ShellUtils.ImeAwareTextBox(this.ItemList, this.ItemList.ImeMode, fenbeTix.fenbeTix.ExtensionRegistry.erl, ac, ac.Text, ac.Index, (int)measureText.Width + 6, 20, num + x, ac.Bounds.Top + y)
							{
								TextAlign = HorizontalAlignment.Left,
								Font = ac.Font
							};
						}
					}
					NodeHelper tColumnSettings = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
					// The rename's ActionContext is stored as the owning tree's ActiveEntry before
					// editing starts; CommitRename later adds to it and closes its range.
					tColumnSettings.ActiveEntry = new ActionContext(StringTable.aZP(), tColumnSettings.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, (TreeNode)this.ItemList.Items[ac.Index].Tag);
					// editingNode, IsRenaming and hha are set only after the text box is built, so a
					// failure while building leaves the list not in edit mode; the catch below
					// also clears editingNode.
					this.editingNode = (TreeNode)this.ItemList.Items[ac.Index].Tag;
					fenbeTix.fenbeTix.IsRenaming = true;
					this.ItemList.IsEditing = true;
					// HandleItemLayout is attached as the IME handler before the box is shown and
					// focused.
					this.BoundItems.AddImeHandler(new ShellUtils.ImeAwareTextBox.ImeTextHandler(this.HandleItemLayout));
					this.BoundItems.Show();
					this.BoundItems.Focus();
					return true;
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.aZp() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
				this.editingNode = null;
			}
			return false;
		}
		/// <summary>
		/// Ends inline editing: restores the IME mode and clears IsRenaming and editingNode before
		/// anything else. Text equal to StringTable.GetString0(), null text or an empty list
		/// returns false unchanged; text containing StringTable.GetString20() shows an error dialog
		/// and returns false. Unchanged text returns true without recording history.
		/// </summary>
		public bool CommitRename(NodeHelper ac, string ad, int ae, ImeMode af)
		{
			try
			{
				this.ItemList.ImeMode = af;
				fenbeTix.fenbeTix.IsRenaming = false;
				this.editingNode = null;
				if (ad != StringTable.GetString0() && ad != null && this.ItemList.Items.Count != 0)
				{
					if (ad.IndexOf(StringTable.GetString20()) == -1)
					{
						TreeNode treeNode = (TreeNode)this.ItemList.Items[ae].Tag;
						if (treeNode.Text != ad)
						{
							// AddNode is called with true before the node is changed and with
							// false after, and PushHistory then stores the range from BeginRange,
							// so all changes must stay between the two calls.
							ac.ActiveEntry.AddNode(StringTable.aZP(), ac.ChangeCount, true, treeNode);
							((TreeItem)treeNode.Tag).Total |= 4096L;
							((TreeItem)treeNode.Tag).Created |= 4611686018427387904L;
							ac.ApplyNodeColor(treeNode, false, false);
							// The list item copies the colour and font set by ApplyNodeColor so
							// the list and tree show the same style.
							this.ItemList.Items[ae].ForeColor = treeNode.ForeColor;
							this.ItemList.Items[ae].Font = treeNode.NodeFont;
							treeNode.Text = ad;
							// Sets bit 1 of ChangeCount while keeping its other bits.
							ac.ChangeCount |= 1;
							fenbeTix.fenbeTix.UiStyle.RefreshTree(this.CurrentNode, treeNode);
							fenbeTix.fenbeTix.CloseAllWindows();
							ac.ActiveEntry.AddNode(StringTable.aZP(), ac.ChangeCount, false, treeNode);
							ac.PushHistory(ac.ActiveEntry.BeginRange(ac.ChangeCount, false));
						}
						return true;
					}
					MessageDialog p = new MessageDialog(StringTable.aKO(), StringTable.GetString0(), StringTable.aKo(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					p.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
					p.ShowDialog();
					p.Dispose();
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.aZQ() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
				this.ItemList.ImeMode = af;
				fenbeTix.fenbeTix.IsRenaming = false;
				this.editingNode = null;
			}
			// Every path returning false, including exceptions, calls BeginRange without passing
			// the result to PushHistory.
			ac.ActiveEntry.BeginRange(ac.ChangeCount, false);
			return false;
		}
		/// <summary>
		/// This and the next four methods copy the selected nodes into a list and hand it to the
		/// NodeHelper found from fenbeTix.fenbeTix.ActiveNode, not from the selected nodes
		/// themselves; this one calls TransferNodes with false and ad.
		/// </summary>
		public void ApplyToSelection(bool ac, string ad)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.TransferNodes(list, ac, false, ad);
		}

		/// <summary>
		/// Hands the selected nodes to DeleteNodes with ac and false.
		/// </summary>
		public void ApplyFlagToSelection(bool ac)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.DeleteNodes(list, ac, false);
		}
		/// <summary>
		/// Hands the selected nodes and the text ad to RenameNodes.
		/// </summary>
		public void ApplyFlagWithText(bool ac, string ad)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.RenameNodes(list, ac, ad);
		}
		/// <summary>
		/// Uses the TransferNodes overload taking two strings instead of a bool and a string.
		/// </summary>
		public void ApplyAttributesToSelection(bool ac, string ad, string ae)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.TransferNodes(list, ac, ad, ae);
		}
		/// <summary>
		/// Hands the selected nodes to RebuildIndex with ac, false and ad.
		/// </summary>
		public void QueueSelectionChange(bool ac, string ad)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.RebuildIndex(list, ac, false, ad);
		}
		/// <summary>
		/// Hands the selected nodes to IndexSelectedNodes with the three flags and false.
		/// </summary>
		public void ApplyFlagsToSelection(bool ac, bool ad, bool ae)
		{
			List<TreeNode> list = new List<TreeNode>();
			foreach (object obj in this.ItemList.SelectedItems)
			{
				ListViewItem listViewItem = (ListViewItem)obj;
				list.Add((TreeNode)listViewItem.Tag);
			}
			NodeHelper fvars = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.ActiveNode);
			fvars.IndexSelectedNodes(list, ac, ad, ae, false);
		}

		/// <summary>
		/// Looks the node up in this view's ItemList through FindListViewItem with true as the
		/// third argument.
		/// </summary>
		public ListViewItem FindItemForNode(TreeNode ac)
		{
			return FindListViewItem(this.ItemList, ac, true);
		}

		/// <summary>
		/// Scans the list for two candidates: the current entry of the first visible root with a
		/// non-empty Nodes list, and the first non-root item whose lower-cased extension has a
		/// registered file item. ad true returns the root entry as soon as found, ad false the
		/// extension item; if the preferred one is missing, the other is returned, and null when
		/// neither exists or the list is null.
		/// </summary>
		public static TreeNode FindPrimaryNode(ListView ac, bool ad)
		{
			TreeNode treeNode = null;
			TreeNode treeNode2 = null;
			if (ac != null)
			{
				foreach (object obj in ac.Items)
				{
					ListViewItem listViewItem = (ListViewItem)obj;
					if (NodeHelper.IsVisibleRoot((TreeNode)listViewItem.Tag))
					{
						if (treeNode2 != null)
						{
							continue;
						}
						TreeItem e = (TreeItem)((TreeNode)listViewItem.Tag).Tag;
						if (e.Context.Nodes.Count == 0)
						{
							continue;
						}
						treeNode2 = e.Context.Nodes[e.Context.CurrentIndex];
						if (ad)
						{
							return treeNode2;
						}
					}
					else if (treeNode == null && fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(((TreeItem)((TreeNode)listViewItem.Tag).Tag).FullPath).ToLower()) != null)
					{
						treeNode = (TreeNode)listViewItem.Tag;
						if (!ad)
						{
							return treeNode;
						}
					}
				}
			}

			if (!ad)
			{
				return treeNode2;
			}

			return treeNode;
		}

		/// <summary>
		/// For each node in ad, adds every list item node that is the same node, or whose FullPath
		/// or Context.CurrentName equals the node's FullPath ignoring case; the node itself is
		/// added only when nothing matched. A FullPath equal to StringTable.GetString0() matches by
		/// identity only. Null arguments give an empty list.
		/// </summary>
		public static List<TreeNode> ResolveDuplicateNodes(ListView ac, List<TreeNode> ad)
		{
			List<TreeNode> list = new List<TreeNode>();
			if (ac != null && ad != null)
			{
				foreach (TreeNode tn in ad)
				{
					bool flag = false;
					foreach (object obj in ac.Items)
					{
						ListViewItem listViewItem = (ListViewItem)obj;
						if ((TreeNode)listViewItem.Tag == tn || (((TreeItem)tn.Tag).FullPath != StringTable.GetString0() && (((TreeItem)((TreeNode)listViewItem.Tag).Tag).FullPath.Equals(((TreeItem)tn.Tag).FullPath, StringComparison.OrdinalIgnoreCase) || ((TreeItem)((TreeNode)listViewItem.Tag).Tag).Context.CurrentName.Equals(((TreeItem)tn.Tag).FullPath, StringComparison.OrdinalIgnoreCase))))
						{
							flag = true;
							list.Add((TreeNode)listViewItem.Tag);
						}
					}
					if (!flag)
					{
						list.Add(tn);
					}
				}
			}
			return list;
		}
		/// <summary>
		/// Collects non-root items whose extension occurs in ExtensionRegistry.exb, using the same
		/// StringTable.ff() suffix on both sides of the case-insensitive IndexOf. Returns null
		/// rather than an empty list, so callers must test for null.
		/// </summary>
		public List<ListViewItem> GetMatchingItems(ListView ac)
		{
			List<ListViewItem> list = new List<ListViewItem>();
			foreach (object obj in ac.Items)
			{
				ListViewItem item = (ListViewItem)obj;
				if (!NodeHelper.IsVisibleRoot((TreeNode)item.Tag) && ((TreeItem)((TreeNode)item.Tag).Tag).FullPath != StringTable.GetString0() && (fenbeTix.fenbeTix.ExtensionRegistry.exb + StringTable.ff()).IndexOf(Path.GetExtension(((TreeItem)((TreeNode)item.Tag).Tag).FullPath) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1)
				{
					list.Add(item);
				}
			}
			if (list.Count == 0)
			{
				return null;
			}
			return list;
		}

	}
}
