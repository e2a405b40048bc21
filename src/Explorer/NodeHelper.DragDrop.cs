using App.Dialogs;
using App.FileTree;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Explorer
{
	public partial class NodeHelper : DockForm
	{
		/// <summary>
		/// Subclasses a child window of the tree so that IME status can be read and set on that
		/// window.
		/// </summary>
		private class FolderCache : NativeWindow
		{
			private bool hasImeMessage;

			private ImeMode cachedImeMode;

			[DllImport("user32.dll", SetLastError = true)]
			private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

			private FolderCache()
			{
			}

			/// <summary>
			/// Returns null when the tree has no child window of the class given by
			/// StringTable.ayR(), so callers must check the result. Only the first such child is
			/// attached.
			/// </summary>
			public static FolderCache CreateForTree(TreeView treeView)
			{
				IntPtr hwndParent = FindWindowEx(treeView.Handle, IntPtr.Zero, StringTable.ayR(), null);
				FolderCache folderCache = null;
				if (hwndParent != IntPtr.Zero)
				{
					folderCache = new FolderCache();
					folderCache.AssignHandle(hwndParent);
				}
				return folderCache;
			}

			protected override void WndProc(ref System.Windows.Forms.Message message)
			{
				// Each message 8 caches the live mode read at that moment, which GetImeMode
				// returns until the next one. Nothing here clears hasImeMessage. The read happens
				// before base.WndProc handles the message.
				if (message.Msg == 8)
				{
					cachedImeMode = ImeContext.GetImeMode(base.Handle);
					hasImeMessage = true;
				}
				base.WndProc(ref message);
			}

			[SpecialName]
			public ImeMode GetImeMode()
			{
				if (hasImeMessage)
				{
					return cachedImeMode;
				}
				return ImeContext.GetImeMode(base.Handle);
			}

			[SpecialName]
			public void SetImeMode(ImeMode mode)
			{
				ImeContext.SetImeStatus(mode, base.Handle);
			}
		}

		private sealed class FilePathMatcher
		{
			public string nodeName;

			/// <summary>
			/// The match ignores case and uses the full path. node.Tag must be a TreeItem, or the
			/// cast throws.
			/// </summary>
			internal bool MatchesName(TreeNode node)
			{
				return ((TreeItem)node.Tag).FullPath.Equals(nodeName, StringComparison.OrdinalIgnoreCase);
			}
		}

		private sealed class FolderNodeHolder
		{
			public string searchText;

			internal bool MatchesText(TreeNode node)
			{
				return ((TreeItem)node.Tag).FullPath.Equals(searchText, StringComparison.OrdinalIgnoreCase);
			}
		}

		private sealed class ChildNodeMatcher
		{
			public TreeNode referenceNode;

			internal bool MatchesReference(TreeNode node)
			{
				// The reference path is read on every call, so renaming referenceNode between
				// calls changes the result.
				return ((TreeItem)node.Tag).FullPath.Equals(((TreeItem)referenceNode.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
			}
		}

		/// <summary>
		/// These are single-bit values, so they can be combined and tested with &amp;.
		/// </summary>
		public static int ExtendedScanMask = 1;

		public static int ArchiveScanMask = 2;

		public static int AltSourceFlag = 4;

		public static Color BlueHighlightColor = Color.Blue;

		public static Color BlackTextColor = Color.Black;

		public static Color DarkOrangeMarkColor = Color.DarkOrange;

		public static Color DarkGreenMarkColor = Color.DarkGreen;

		public static Color GrayHintColor = Color.Gray;

		public static Color SlateBlueAccentColor = Color.SlateBlue;

		public static Color RedErrorColor = Color.Red;

		public static Color LightYellowNoteColor = Color.LightYellow;

		public static Color WhiteShadeOne = Color.White;

		public static Color WhiteShadeTwo = Color.White;

		public static Color WhiteShadeThree = Color.White;

		public static Color WhiteShadeFour = Color.White;

		public static Color WhiteShadeFive = Color.White;

		public static Color WhiteShadeSix = Color.White;

		public static Color WhiteShadeSeven = Color.White;

		public static Color WhiteShadeEight = Color.White;

		public static Color WhiteShadeNine = Color.White;

		public static Color VioletHoverColor = Color.Violet;

		public static Color DefaultColor = Color.FromArgb(254, 254, 254);

		public static Color GrayBorderColor = Color.Gray;

		public static Color DarkChromeColor = Color.FromArgb(45, 45, 48);

		public static Color DeepChromeColor = Color.FromArgb(27, 27, 28);

		public static Color ChromeColor = Color.FromArgb(36, 36, 38);

		public static Color RaisedChromeColor = Color.FromArgb(62, 62, 64);

		public static Color LightBlueSelectColor = Color.LightBlue;

		public static Color WhiteTextColor = Color.White;

		public static Color OrangeWarnColor = Color.Orange;

		public static Color LightGreenOkColor = Color.LightGreen;

		public static Color GrayDisabledColor = Color.Gray;

		public static Color LightYellowDropColor = Color.LightYellow;

		public static Color RedDenyColor = Color.Red;

		/// <summary>
		/// Static initializers run in declaration order, so these copy DeepChromeColor only because
		/// it is declared above them. Declared earlier, they would hold an empty Color. Reassigning
		/// DeepChromeColor later does not change them.
		/// </summary>
		public static Color ChromeTint1 = DeepChromeColor;

		public static Color ChromeTint2 = DeepChromeColor;

		public static Color ChromeTint3 = DeepChromeColor;

		public static Color ChromeTint4 = DeepChromeColor;

		public static Color ChromeTint5 = DeepChromeColor;

		public static Color ChromeTint6 = DeepChromeColor;

		public static Color ChromeTint7 = DeepChromeColor;

		public static Color ChromeTint8 = DeepChromeColor;

		public static Color ChromeTint9 = DeepChromeColor;

		public static Color ChromeTint10 = DeepChromeColor;

		public static Color WhiteTint1 = Color.White;

		public static Color ChromeTint11 = DeepChromeColor;

		public static Color WhiteTint2 = Color.White;

		public static Color ChromeTint12 = DeepChromeColor;

		public static Color VioletSelectColor = Color.Violet;

		public static Color LightestColor = Color.FromArgb(254, 254, 254);

		public static Color GrayLinkColor = Color.Gray;




		/// <summary>
		/// On every drag-over event this recomputes the effect and the cursor state DropMenuMode (0 refused,
		/// 1 default cursors, 2 custom cursor). It also recomputes the flags OnDragDrop reads: AllowCopy
		/// and AllowMove for menu items 0 and 1, AllowLink for items 3 and 4, CheckDropOptions, and the insert mode DropInsertMode.
		/// </summary>
		private void OnDragOver(object sender, DragEventArgs e)
		{
			TreeNode treeNode = null;
			Point point = TreeView.PointToClient(new Point(e.X, e.Y));
			// These are cleared first so that no permission from an earlier event survives while
			// the pointer is over empty space.
			fenbeTix.fenbeTix.AllowLink = (fenbeTix.fenbeTix.AllowCopy = (fenbeTix.fenbeTix.AllowMove = false));
			fenbeTix.fenbeTix.DropTargetNode = null;
			bool canReorder = fenbeTix.fenbeTix.DragSelection.a();
			bool hasDragData = fenbeTix.fenbeTix.DragSelection.dmo.Count != 0 || e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(ListView)) || e.Data.GetData(StringTable.GetString6237()) != null;
			if (hasDragData)
			{
				treeNode = TreeView.GetNodeAt(point.X, point.Y);
				// With the pointer in the lower half, the next visible node is scrolled into view;
				// in the upper half, the previous one. With Height 280 and Y 200 the distance is
				// 80, under 140, so the tree scrolls down. At exactly Y 140 neither branch runs.
				int distanceFromBottom = TreeView.Height - point.Y;
				if (distanceFromBottom < TreeView.Height / 2 && distanceFromBottom > 0)
				{
					TreeNode nodeAt;
					if ((nodeAt = TreeView.GetNodeAt(point.X, point.Y)) != null)
					{
						nodeAt.NextVisibleNode?.EnsureVisible();
					}
				}
				if (distanceFromBottom > TreeView.Height / 2 && distanceFromBottom < TreeView.Height)
				{
					TreeNode nodeAbove;
					if ((nodeAbove = TreeView.GetNodeAt(point.X, point.Y)) != null)
					{
						nodeAbove.PrevVisibleNode?.EnsureVisible();
					}
				}
			}
			// Moving to another node drops any insert mode chosen over the previous one.
			if (fenbeTix.fenbeTix.DragOverNode != null && fenbeTix.fenbeTix.DragOverNode != treeNode)
			{
				fenbeTix.fenbeTix.DropInsertMode = 0;
			}
			if (treeNode == null)
			{
				e.Effect = DragDropEffects.None;
				fenbeTix.fenbeTix.DropMenuMode = 0;
			}
			else
			{
				Rectangle bounds = treeNode.Bounds;
				bool copyAllowed = false;
				bool moveAllowed = false;
				bool insertBetween = false;
				fenbeTix.fenbeTix.IsInternalDrag = true;
				fenbeTix.fenbeTix.AllowMove = (fenbeTix.fenbeTix.AllowCopy = true);
				if (fenbeTix.fenbeTix.DragSelection.dmo.Count != 0 && fenbeTix.fenbeTix.NodeDragActive)
				{
					// In KeyState, bit 1 is the left mouse button and bit 2 the right one. With
					// LeftDragRefused set, a left-button drag of catalogue entries is refused outright.
					if ((e.KeyState & 1) != 0 && fenbeTix.fenbeTix.LeftDragRefused)
					{
						fenbeTix.fenbeTix.CheckDropOptions = (fenbeTix.fenbeTix.AllowCopy = (fenbeTix.fenbeTix.AllowMove = false));
						fenbeTix.fenbeTix.DropMenuMode = 0;
						e.Effect = DragDropEffects.None;
					}
					else
					{
						// Only TreeNode entries are checked, and the flags end up reflecting the
						// last one. The first entry with no target, or with an invalid target,
						// stops the loop and refuses the drop.
						foreach (object item in fenbeTix.fenbeTix.DragSelection.dmo)
						{
							if (!(item is TreeNode draggedNode))
							{
								continue;
							}
							// Copy is offered with the right button or when the item has
							// ExpandableFlag. Such items are never offered a move (see AllowMove below).
							copyAllowed = ((e.KeyState & 2) != 0) | ((((TreeItem)draggedNode.Tag).Created & ExpandableFlag) != 0);
							moveAllowed = false;
							TreeNode parent = treeNode;
							if (canReorder)
							{
								// Inserting between nodes is only tried when reordering is
								// possible. In that case the parent of the hovered node becomes
								// the container.
								if (insertBetween = IsDropAllowed(HitTestDropZone(point, bounds), treeNode, draggedNode))
								{
									parent = GetVisibleParent(treeNode);
								}
							}
							TreeNode target = ResolveDropTarget(parent, draggedNode, insertBetween, true, ref copyAllowed, ref moveAllowed);
							if (target == null)
							{
								fenbeTix.fenbeTix.AllowMove = (fenbeTix.fenbeTix.AllowCopy = false);
								fenbeTix.fenbeTix.DropMenuMode = 0;
								e.Effect = DragDropEffects.None;
								break;
							}
							if (!IsValidDropTarget(draggedNode, target))
							{
								fenbeTix.fenbeTix.AllowMove = (fenbeTix.fenbeTix.AllowCopy = false);
								fenbeTix.fenbeTix.DropMenuMode = 0;
								e.Effect = DragDropEffects.None;
								break;
							}
							fenbeTix.fenbeTix.AllowMove = (moveAllowed && (((TreeItem)draggedNode.Tag).Created & ExpandableFlag) == 0);
							fenbeTix.fenbeTix.AllowCopy = copyAllowed;
							// This tells OnDragDrop that ResolveDropTarget picked a node other
							// than the one under the pointer. Permissions are then resolved again
							// there, and menu items 10 and 11 can be enabled.
							fenbeTix.fenbeTix.CheckDropOptions = (parent != target);
							fenbeTix.fenbeTix.DropMenuMode = 1;
							e.Effect = DragDropEffects.Copy;
						}
						// With the right button, a positive DragSelection.A check allows the drop even when
						// the loop above refused it.
						if ((e.KeyState & 2) != 0 && fenbeTix.fenbeTix.DragSelection.A(((TreeItem)treeNode.Tag).Context.Nodes, null, true, false, false, false))
						{
							fenbeTix.fenbeTix.AllowLink = true;
							fenbeTix.fenbeTix.DropMenuMode = 1;
							e.Effect = DragDropEffects.Copy;
						}
					}
				}
				else if (e.Data.GetDataPresent(DataFormats.FileDrop))
				{
					TreeView.Focus();
					// A null source only asks whether the hovered node can take files. A
					// left-button file drop uses the custom cursor (DropMenuMode 2). The right button uses
					// DropMenuMode 1, which later opens the menu.
					if (ResolveDropTarget(treeNode, null, false, false, ref copyAllowed, ref moveAllowed) != null)
					{
						if ((e.KeyState & 2) != 0)
						{
							e.Effect = DragDropEffects.Copy;
							fenbeTix.fenbeTix.DropMenuMode = 1;
						}
						else
						{
							e.Effect = DragDropEffects.Copy;
							fenbeTix.fenbeTix.DropMenuMode = 2;
						}
					}
					else if ((e.KeyState & 2) != 0)
					{
						// Clearing AllowMove makes the right-button block below refuse the drop unless
						// linking is possible. When a target was found, AllowMove is still true, so Copy
						// survives a failed link check.
						fenbeTix.fenbeTix.AllowMove = false;
					}
					else
					{
						e.Effect = DragDropEffects.None;
						fenbeTix.fenbeTix.DropMenuMode = 0;
					}
					if ((e.KeyState & 2) != 0)
					{
						// Linking also requires IsNotProtected on the hovered node.
						bool canLink = (fenbeTix.fenbeTix.AllowLink = fenbeTix.fenbeTix.DragSelection.A(((TreeItem)treeNode.Tag).Context.Nodes, e.Data, true, false, false, false) && IsNotProtected(treeNode));
						if (canLink)
						{
							e.Effect = DragDropEffects.Copy;
							fenbeTix.fenbeTix.DropMenuMode = 1;
						}
						else if (!fenbeTix.fenbeTix.AllowMove)
						{
							e.Effect = DragDropEffects.None;
							fenbeTix.fenbeTix.DropMenuMode = 0;
						}
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
					fenbeTix.fenbeTix.DropMenuMode = 0;
				}
				// On the first event over a new node, DropInsertMode stays 0 because it was reset above. The
				// insert zone is chosen from the next event on.
				if (fenbeTix.fenbeTix.DragOverNode == treeNode || e.Effect == DragDropEffects.None)
				{
					// With bounds.Bottom 100: Y 86 to 94 drops into the node, Y 95 and up inserts
					// after it (DropInsertMode 1), and Y 85 and below inserts before it (DropInsertMode 2). Without
					// insert mode, the node is always a drop-into target.
					if (!insertBetween || point.Y < bounds.Bottom - 5 && point.Y > bounds.Bottom - 15)
					{
						fenbeTix.fenbeTix.DropInsertMode = 0;
						// Kind 2 nodes never accept a drop into themselves, and OnDragDrop skips
						// them as well.
						if (e.Effect == DragDropEffects.None || ((TreeItem)treeNode.Tag).Kind == 2)
						{
							e.Effect = DragDropEffects.None;
							fenbeTix.fenbeTix.DropMenuMode = 0;
						}
					}
					else if (canReorder && e.Effect != DragDropEffects.None)
					{
						if (point.Y >= bounds.Bottom - 5)
						{
							fenbeTix.fenbeTix.DropInsertMode = 1;
						}
						else
						{
							fenbeTix.fenbeTix.DropInsertMode = 2;
						}
						_ = fenbeTix.fenbeTix.ExtensionRegistry.TreeBackColor;
					}
					else
					{
						fenbeTix.fenbeTix.DropInsertMode = 0;
					}
				}
				if (fenbeTix.fenbeTix.DragOverNode != treeNode)
				{
					fenbeTix.fenbeTix.DragOverNode = treeNode;
				}
			}
			// A refused drop leaves no target, so OnDragDrop then does nothing.
			if (fenbeTix.fenbeTix.DropMenuMode == 0)
			{
				fenbeTix.fenbeTix.DragOverNode = null;
			}
			TreeView.Refresh();
		}

		/// <summary>
		/// This acts only when drag-over left a target in DragOverNode. HandlersEnabled is false while the drop is
		/// handled and true again afterwards.
		/// </summary>
		private void OnDragDrop(object sender, DragEventArgs e)
		{
			fenbeTix.fenbeTix.HandlersEnabled = false;
			if (fenbeTix.fenbeTix.DragOverNode != null)
			{
				TreeNode treeNode;
				// The first dragged entry is the source when it is a TreeNode. Otherwise the
				// target itself stands in for the source.
				if (fenbeTix.fenbeTix.DragSelection.dmo.Count != 0 && fenbeTix.fenbeTix.IsInternalDrag)
				{
					if (fenbeTix.fenbeTix.DragSelection.dmo[0].GetType() == typeof(TreeNode))
					{
						treeNode = (TreeNode)fenbeTix.fenbeTix.DragSelection.dmo[0];
					}
					else
					{
						treeNode = fenbeTix.fenbeTix.DragOverNode;
					}
				}
				else
				{
					treeNode = fenbeTix.fenbeTix.DragOverNode;
				}
				TreeNode treeNode2 = fenbeTix.fenbeTix.DragOverNode;
				int insertIndex;
				// DropInsertMode 1 inserts after the hovered node and DropInsertMode 2 before it, and the container
				// becomes its visible parent. For a hovered node at index 3, the index is 4 or 3.
				if (fenbeTix.fenbeTix.DropInsertMode != 0)
				{
					if (fenbeTix.fenbeTix.DropInsertMode == 1)
					{
						insertIndex = treeNode2.Index + 1;
					}
					else
					{
						insertIndex = treeNode2.Index;
					}
					if (GetVisibleParent(treeNode2) != null)
					{
						treeNode2 = GetVisibleParent(treeNode2);
					}
				}
				else if ((insertIndex = treeNode2.GetNodeCount(includeSubTrees: false)) != 0)
				{
					if (fenbeTix.fenbeTix.ExtensionRegistry.eop)
					{
						insertIndex = treeNode2.FirstNode.Index;
					}
					else
					{
						insertIndex = treeNode2.LastNode.Index + 1;
					}
				}
				if (((TreeItem)treeNode2.Tag).Kind != 2)
				{
					// Both parts test bit 4: the target must have it without 0x20000000, and the
					// source must lack it. A target Created of 0x20000004 masks to 0x20000004, not
					// 4, so flag is false. flag controls menu items 5 to 11.
					bool flag = ((((TreeItem)treeNode2.Tag).Created & 0x20000004L) == 4) && (((TreeItem)treeNode.Tag).Created & 4) == 0;
					if (fenbeTix.fenbeTix.DragSelection.dmo.Count != 0 && fenbeTix.fenbeTix.IsInternalDrag)
					{
						// Only the first entry's type is checked.
						if (fenbeTix.fenbeTix.DragSelection.dmo[0].GetType() == typeof(TreeNode) && IsValidDropTarget(treeNode, treeNode2))
						{
							fenbeTix.fenbeTix.DropParentNode = GetVisibleParent(treeNode);
							fenbeTix.fenbeTix.DropTargetNode = treeNode2;
							fenbeTix.fenbeTix.DropInsertNode = treeNode2;
							fenbeTix.fenbeTix.DropRefreshList = true;
							fenbeTix.fenbeTix.DropIsCut = false;
							fenbeTix.fenbeTix.DropIsLink = false;
							fenbeTix.fenbeTix.DropIsPending = true;
							fenbeTix.fenbeTix.DropIndex = insertIndex;
							fenbeTix.fenbeTix.DropData = null;
							// When dmn is set, the drop goes straight to UiStyle.ExecuteDefaultDrop without a
							// menu.
							if (!fenbeTix.fenbeTix.DragSelection.dmn)
							{
								bool copyAllowed = true;
								bool moveAllowed = false;
								// With CheckDropOptions set, permissions are resolved again for the final
								// target, starting from copy true and move false. Otherwise the
								// values from the last drag-over are used.
								if (fenbeTix.fenbeTix.CheckDropOptions)
								{
									ResolveDropTarget(treeNode2, treeNode, false, false, ref copyAllowed, ref moveAllowed);
								}
								else
								{
									copyAllowed = fenbeTix.fenbeTix.AllowCopy;
									moveAllowed = fenbeTix.fenbeTix.AllowMove;
								}
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Enabled = copyAllowed;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Enabled = moveAllowed;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Enabled = fenbeTix.fenbeTix.AllowLink;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Enabled = fenbeTix.fenbeTix.AllowLink;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[5].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Visible = flag;
								// Items 10 and 11 need a target other than the hovered node (CheckDropOptions)
								// plus copy or move permission respectively.
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Enabled = flag && fenbeTix.fenbeTix.CheckDropOptions && fenbeTix.fenbeTix.AllowCopy;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Visible = flag;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Enabled = flag && fenbeTix.fenbeTix.CheckDropOptions && fenbeTix.fenbeTix.AllowMove;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Tag = sender;
								fenbeTix.fenbeTix.UiStyle.DropMenu.Tag = sender;
								// e.X and e.Y are screen coordinates, so the menu opens 2 pixels
								// right of and below the drop point.
								fenbeTix.fenbeTix.UiStyle.DropMenu.Show(e.X + 2, e.Y + 2);
							}
							else
							{
								fenbeTix.fenbeTix.UiStyle.ExecuteDefaultDrop(sender, e);
							}
						}
					}
					else if (e.Data.GetDataPresent(DataFormats.FileDrop) && e.Data.GetData(DataFormats.FileDrop, autoConvert: false) != null)
					{
						fenbeTix.fenbeTix.DropParentNode = GetVisibleParent(treeNode);
						fenbeTix.fenbeTix.DropTargetNode = treeNode2;
						fenbeTix.fenbeTix.DropInsertNode = treeNode2;
						fenbeTix.fenbeTix.DropRefreshList = true;
						fenbeTix.fenbeTix.DropIsCut = false;
						fenbeTix.fenbeTix.DropIsLink = false;
						fenbeTix.fenbeTix.DropIsPending = true;
						fenbeTix.fenbeTix.DropIndex = insertIndex;
						// The dropped data is kept in DropData for whatever handles the drop after this
						// event.
						fenbeTix.fenbeTix.DropData = e.Data;
						// DropMenuMode 1 shows the menu, with item 0 enabled only when flag is false and AllowMove
						// is set. Any other state restarts DelayedTimer with a 10 ms interval; Stop first
						// resets a countdown already running.
						if (fenbeTix.fenbeTix.DropMenuMode == 1)
						{
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Enabled = !flag && fenbeTix.fenbeTix.AllowMove;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[0].Tag = sender;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Enabled = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[1].Tag = sender;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Enabled = fenbeTix.fenbeTix.AllowLink;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[3].Tag = sender;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Enabled = fenbeTix.fenbeTix.AllowLink;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[4].Tag = sender;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[5].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[6].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[7].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[8].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[9].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[10].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Items[11].Visible = false;
							fenbeTix.fenbeTix.UiStyle.DropMenu.Show(e.X, e.Y);
						}
						else
						{
							fenbeTix.fenbeTix.UiStyle.DelayedTimer.Stop();
							fenbeTix.fenbeTix.UiStyle.DelayedTimer.Interval = 10;
							fenbeTix.fenbeTix.UiStyle.DelayedTimer.Start();
						}
					}
				}
				// Cleared so that a later drop without a drag-over does nothing.
				fenbeTix.fenbeTix.DragOverNode = null;
			}
			fenbeTix.fenbeTix.DropInsertMode = 0;
			fenbeTix.fenbeTix.HandlersEnabled = true;
		}

		/// <summary>
		/// Saves the selection in DragStartSelection so OnDragLeave can restore it, and clears the target and
		/// insert mode left from any earlier drag.
		/// </summary>
		private void OnDragEnter(object sender, DragEventArgs e)
		{
			fenbeTix.fenbeTix.DragOverNode = null;
			fenbeTix.fenbeTix.DropInsertMode = 0;
			fenbeTix.fenbeTix.DragStartSelection = TreeView.SelectedNode;
			fenbeTix.fenbeTix.IsInternalDrag = true;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
				fenbeTix.fenbeTix.DropMenuMode = 1;
			}
			else if (fenbeTix.fenbeTix.ClipboardSelection.dmo.Count != 0)
			{
				e.Effect = DragDropEffects.Copy;
				fenbeTix.fenbeTix.DropMenuMode = 1;
			}
			else
			{
				e.Effect = DragDropEffects.None;
				fenbeTix.fenbeTix.DropMenuMode = 0;
			}
		}

		private void OnDragLeave(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.DropInsertMode = 0;
			// DropMenuMode 1 returns OnGiveFeedback to the default cursors once the pointer has left.
			fenbeTix.fenbeTix.DropMenuMode = 1;
			fenbeTix.fenbeTix.DragOverNode = null;
			TreeView.SelectedNode = fenbeTix.fenbeTix.DragStartSelection;
			fenbeTix.fenbeTix.IsInternalDrag = false;
			TreeView.Refresh();
		}

		private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Values other than 0, 1 and 2 leave the cursor as it is.
			switch (fenbeTix.fenbeTix.DropMenuMode)
			{
			default:
				return;
			case 0:
				Cursor.Current = fenbeTix.fenbeTix.NoDropCursor;
				e.UseDefaultCursors = false;
				break;
			case 1:
				Cursor.Current = fenbeTix.fenbeTix.DropCursor;
				e.UseDefaultCursors = true;
				break;
			case 2:
				Cursor.Current = fenbeTix.fenbeTix.FileDropCursor;
				e.UseDefaultCursors = false;
				break;
			}
		}

		/// <summary>
		/// A node can never be dropped onto itself or onto any node below it, and a null on either
		/// side is refused.
		/// </summary>
		public bool IsValidDropTarget(TreeNode source, TreeNode target)
		{
			if (target == null || source == null)
			{
				return false;
			}
			if (target == source)
			{
				return false;
			}
			if (GetVisibleParent(target) == source)
			{
				return false;
			}
			if (IsSelfOrAncestor(target, source))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// This walks upward through GetVisibleParent, not TreeNode.Parent, and counts the node
		/// itself as a match.
		/// </summary>
		public bool IsSelfOrAncestor(TreeNode node, TreeNode ancestor)
		{
			for (TreeNode treeNode = node; treeNode != null; treeNode = GetVisibleParent(treeNode))
			{
				if (treeNode == ancestor)
				{
					return true;
				}
			}
			return false;
		}

		private void OnMouseHover(object sender, EventArgs e)
		{
		}

		// Set by the main window while it docks this form and by the file list while it loads a
		// node of this catalog.
		public bool IsDocking;
		public bool IsAttaching;
		public bool IsActive;

		// State of the file list kept per catalog, reset when the catalog's tree is rebuilt.
		public int PendingCount;
		public int StartIndex;
		public int ItemHeight;
		public int ScrollPosition;
		public List<TreeNode> SkippedNodes = new List<TreeNode>();
		public List<TreeNode> VisitedNodes = new List<TreeNode>();
		public List<TreeNode> MarkedNodes = new List<TreeNode>();
		public List<TreeNode> RefolderChildren = new List<TreeNode>();
		public TreeNode RefolderParent;

		/// <summary>
		/// True when the point lies outside the band from bounds.Bottom - 15 to bounds.Bottom - 5,
		/// the band that drops into the node, so that a drop there inserts before or after it.
		/// </summary>
		private static bool HitTestDropZone(Point point, Rectangle bounds)
		{
			return !(point.Y < bounds.Bottom - 5 && point.Y > bounds.Bottom - 15);
		}

		/// <summary>
		/// Inserting beside target needs the insert zone, a visible parent to insert into, and a
		/// dragged node other than target.
		/// </summary>
		private bool IsDropAllowed(bool inInsertZone, TreeNode target, TreeNode dragged)
		{
			return inInsertZone && target != dragged && GetVisibleParent(target) != null;
		}

		/// <summary>
		/// Ends a rename begun in HandleLabelEdit. The new text becomes the node's label under the
		/// action HandleLabelEdit opened, unless it is empty, unchanged or holds a separator.
		/// </summary>
		private void HandleEditRequest(object sender, ShellUtils.ImeAwareTextBox.ImeTextEventArgs e)
		{
			TreeNode node = e.Tag as TreeNode;
			TreeView.ImeMode = e.Mode;
			fenbeTix.fenbeTix.IsRenaming = false;
			try
			{
				if (node != null && e.Text != null && e.Text != StringTable.GetString0() && e.Text.IndexOf(StringTable.GetString20()) == -1 && node.Text != e.Text)
				{
					ActiveEntry.AddNode(StringTable.aZP(), ChangeCount, true, node);
					((TreeItem)node.Tag).Total |= EditedFlag;
					((TreeItem)node.Tag).Created |= 4611686018427387904L;
					node.Text = e.Text;
					ApplyNodeColor(node, false, false);
					ChangeCount |= 1;
					ActiveEntry.AddNode(StringTable.aZP(), ChangeCount, false, node);
					PushHistory(ActiveEntry.BeginRange(ChangeCount, false));
					RefreshView();
				}
			}
			catch (Exception ex)
			{
				fenbeTix.fenbeTix.LogMessage(0, false, StringTable.aZQ() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
			if (sender is Control box)
			{
				box.Dispose();
			}
			CurrentState = null;
			TreeView.Focus();
		}

		/// <summary>
		/// Renames happen in the box HandleLabelEdit opens, so the tree never keeps a label of its
		/// own.
		/// </summary>
		private void OnLabelEdited(object sender, NodeLabelEditEventArgs e)
		{
			e.CancelEdit = true;
		}

		private void DrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			e.DrawDefault = true;
		}

		/// <summary>
		/// Drags the node inside the program: DragSelection holds it and NodeDragActive marks a tree drag while
		/// DoDragDrop runs. LeftDragRefused refuses a left-button drag of a node that cannot be moved.
		/// </summary>
		private void HandleItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode node = e.Item as TreeNode;
			if (node == null || Control.MouseButtons == MouseButtons.None)
			{
				return;
			}
			TreeView.SelectedNode = node;
			fenbeTix.fenbeTix.DragSelection.dmo.Clear();
			fenbeTix.fenbeTix.DragSelection.dmo.Add(node);
			fenbeTix.fenbeTix.NodeDragActive = true;
			fenbeTix.fenbeTix.LeftDragRefused = e.Button == MouseButtons.Left && !CanMove(node);
			TreeView.DoDragDrop(new DataObject(DataFormats.Locale, fenbeTix.fenbeTix.DragSelection.dmo), DragDropEffects.Copy | DragDropEffects.Move);
			fenbeTix.fenbeTix.NodeDragActive = false;
			fenbeTix.fenbeTix.LeftDragRefused = false;
			fenbeTix.fenbeTix.IsInternalDrag = false;
			// The drop menu still needs the dragged node while it is open.
			if (!fenbeTix.fenbeTix.UiStyle.DropMenu.Visible)
			{
				fenbeTix.fenbeTix.DragSelection.dmo.Clear();
			}
		}

		private void HandlePendingFocus(object sender, EventArgs e)
		{
			TreeView.PendingFocus = TreeView.Enabled;
		}

		private void HandleFocusRequest(object sender, EventArgs e)
		{
			TreeView.PendingFocus = TreeView.Visible;
		}

		/// <summary>
		/// The tree taking the focus makes this the catalog that the menus and lists act on.
		/// </summary>
		private void OnFormDeactivatedFromHost(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.ItemCatalog = this;
			fenbeTix.fenbeTix.LastActiveDock = this;
			RefreshView();
		}

		/// <summary>
		/// F2 renames the selected node and Enter lists it again, as a click on the selected node
		/// does.
		/// </summary>
		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			TreeNode node = TreeView.SelectedNode;
			if (node == null)
			{
				return;
			}
			if (e.KeyCode == Keys.F2)
			{
				fenbeTix.fenbeTix.RenameCandidate = node;
				BeginRename(node);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Enter)
			{
				OnNodeSelect(sender, new TreeViewEventArgs(node));
				e.Handled = true;
			}
		}

		/// <summary>
		/// Leaving the tree forgets the hovered node, so the tips are built again on return.
		/// </summary>
		private void HandleLoadEmpty(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.TipNode = null;
			fenbeTix.fenbeTix.LabelHoverNode = null;
		}

		private void HandleUnused(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Makes this the current catalog and lists its selected node, as selecting it does.
		/// </summary>
		public void ShowSelection()
		{
			fenbeTix.fenbeTix.ItemCatalog = this;
			if (TreeView.SelectedNode != null)
			{
				OnNodeSelect(TreeView, new TreeViewEventArgs(TreeView.SelectedNode));
			}
		}

		private void SyncSelection(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.ItemCatalog = this;
			RefreshView();
		}

		/// <summary>
		/// A catalog with unsaved changes asks before it closes; the main window's check acts on
		/// the current catalog, so this one becomes current first.
		/// </summary>
		private void ConfirmClose(object sender, FormClosingEventArgs e)
		{
			if (ChangeCount != 0 && fenbeTix.fenbeTix.UiStyle != null)
			{
				fenbeTix.fenbeTix.ItemCatalog = this;
				e.Cancel = !fenbeTix.fenbeTix.UiStyle.ConfirmDiscardChanges();
			}
		}

		/// <summary>
		/// A closed catalog leaves the open list, and another open one becomes current.
		/// </summary>
		private void HandleClosed(object sender, FormClosedEventArgs e)
		{
			fenbeTix.fenbeTix.treePages.Remove(this);
			if (fenbeTix.fenbeTix.ItemCatalog == this && fenbeTix.fenbeTix.treePages.Count != 0)
			{
				fenbeTix.fenbeTix.ItemCatalog = fenbeTix.fenbeTix.treePages[0];
			}
			FoldersByPath.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			// components2 owns the tooltip, so the tooltip is released here too.
			if (disposing && components2 != null)
			{
				components2.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent2()
		{
			components2 = new System.ComponentModel.Container();
			TreeNode treeNode = new TreeNode(StringTable.FV());
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(NodeHelper));
			TreeView = new NodeTreeView();
			toolTip = new ToolTip(components2);
			SuspendLayout();
			TreeView.AllowDrop = true;
			// Anchored on all four sides, so the tree resizes with the form.
			TreeView.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			TreeView.BorderStyle = BorderStyle.None;
			TreeView.HideSelection = false;
			TreeView.LabelEdit = true;
			TreeView.Location = new Point(0, 0);
			TreeView.Margin = new Padding(0);
			TreeView.Name = StringTable.GetString6238();
			treeNode.Name = StringTable.GetString0();
			treeNode.Text = StringTable.FV();
			TreeView.Nodes.AddRange(new TreeNode[1] { treeNode });
			TreeView.Size = new Size(304, 280);
			TreeView.TabIndex = 3;
			TreeView.BeforeLabelEdit += new NodeLabelEditEventHandler(HandleLabelEdit);
			TreeView.AfterLabelEdit += new NodeLabelEditEventHandler(OnLabelEdited);
			TreeView.BeforeCollapse += new TreeViewCancelEventHandler(OnNodeExpanding);
			TreeView.AfterCollapse += new TreeViewEventHandler(OnNodeCollapsed);
			TreeView.BeforeExpand += new TreeViewCancelEventHandler(OnNodeCollapsing);
			TreeView.AfterExpand += new TreeViewEventHandler(OnNodeExpanded);
			TreeView.DrawNode += new DrawTreeNodeEventHandler(DrawNode);
			TreeView.ItemDrag += new ItemDragEventHandler(HandleItemDrag);
			TreeView.AfterSelect += new TreeViewEventHandler(OnNodeSelect);
			TreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(HandleNodeMouseClick);
			TreeView.EnabledChanged += new EventHandler(HandlePendingFocus);
			TreeView.VisibleChanged += new EventHandler(HandleFocusRequest);
			TreeView.DragDrop += new DragEventHandler(OnDragDrop);
			TreeView.DragEnter += new DragEventHandler(OnDragEnter);
			TreeView.DragOver += new DragEventHandler(OnDragOver);
			TreeView.DragLeave += new EventHandler(OnDragLeave);
			TreeView.DoubleClick += new EventHandler(OnFormDeactivated);
			TreeView.Enter += new EventHandler(OnFormDeactivatedFromHost);
			TreeView.KeyDown += new KeyEventHandler(HandleKeyDown);
			TreeView.Leave += new EventHandler(HandleLoadEmpty);
			TreeView.MouseDown += new MouseEventHandler(OnTreeMouseIdle);
			TreeView.MouseLeave += new EventHandler(ResetPanelWidths);
			TreeView.MouseHover += new EventHandler(OnMouseHover);
			TreeView.MouseMove += new MouseEventHandler(HandleMouseMove);
			TreeView.MouseUp += new MouseEventHandler(HandleMouseUp);
			TreeView.ImeModeChanged += new EventHandler(HandleUnused);
			// Tooltips appear without delay and disappear after 5000 ms.
			toolTip.AutoPopDelay = 5000;
			toolTip.InitialDelay = 0;
			toolTip.ReshowDelay = 10;
			AllowSplit = false;
			NeverDock = false;
			// With no auto-scaling, the pixel sizes set here are not rescaled for DPI or font.
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(303, 278);
			base.Controls.Add(TreeView);
			WindowType = DisplayMode.Document;
			base.FormBorderStyle = FormBorderStyle.Sizable;
			base.Icon = (Icon)componentResourceManager.GetObject(StringTable.rj());
			base.IsOpen = true;
			Name = StringTable.GetString6239();
			base.Activated += new EventHandler(SyncSelection);
			base.FormClosing += new FormClosingEventHandler(ConfirmClose);
			base.FormClosed += new FormClosedEventHandler(HandleClosed);
			base.Load += new EventHandler(OnFormLoad);
			ResumeLayout(performLayout: false);
		}
	}
}
