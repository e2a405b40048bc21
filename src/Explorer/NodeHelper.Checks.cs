/*
 * Helpers for tree nodes whose Tag holds a TreeItem. They find a node's visible parent or owning
 * NodeHelper, test bit flags in TreeItem.Created against the parent's, resolve drop targets, check
 * paths against the root folder, ask the user to confirm delete, overwrite and merge, and fill the
 * clipboard. Many checks start from GetVisibleParent. In flat mode or for Kind 1 nodes that is the
 * TreeNode parent; for Kind 2 nodes it is the TreeNode stored in the parent's Tag. HasFlag
 * compares a node's flags with that parent's, and CanDrop, IsNotProtected, ResolveDropTarget and
 * GetConflictKind build on it. The root checks use the parent directory of the TreeView's TreeItem
 * path, and ConfirmOverwrite turns a nonzero conflict kind into a prompt; TryCollectPath rebuilds
 * the shared CollectedPaths on every call and CopyNodes resets ClipboardSelection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Resources;

namespace Explorer {
public partial class NodeHelper : DockForm
{



	/// <summary>
	/// Returns whether a node may be deleted, keyed on its TreeItem Kind. Kind 0 never may: with
	/// ask set, the user only gets an error dialog with an OK button. Kinds 1 and 2 are confirmed
	/// outright when ask is false, and otherwise only if the user answers Yes. Any other Kind
	/// returns false.
	/// </summary>
	public bool ConfirmDelete(TreeNode node, bool ask)
	{
		bool confirmed = false;
		switch (((TreeItem)node.Tag).Kind)
		{
		case 0:
			if (ask)
			{
				MessageDialog dialog = new MessageDialog(node.Text + StringTable.GetString6030(), StringTable.GetString0(), StringTable.GetString6031(), Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
				{
					ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
				};
				dialog.ShowDialog();
				dialog.Dispose();
			}
			break;
		case 1:
			if (ask)
			{
				MessageDialog dialog = new MessageDialog(node.Text + StringTable.GetString6032(), StringTable.GetConfirmCaption(), StringTable.GetString6033(), Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
				{
					ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
				};
				// Closing the dialog any way but Yes leaves confirmed false.
				if (dialog.ShowDialog() == DialogResult.Yes)
				{
					confirmed = true;
				}
				dialog.Dispose();
			}
			else
			{
				confirmed = true;
			}
			break;
		case 2:
			if (ask)
			{
				MessageDialog dialog = new MessageDialog(node.Text + StringTable.GetString6034(), StringTable.GetConfirmCaption(), StringTable.GetString6035(), Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
				{
					ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
				};
				if (dialog.ShowDialog() == DialogResult.Yes)
				{
					confirmed = true;
				}
				dialog.Dispose();
			}
			else
			{
				confirmed = true;
			}
			break;
		}
		return confirmed;
	}

	/// <summary>
	/// Replaces the shared CollectedPaths list with a new one and adds at most one path. It adds
	/// the file path when GetFilePath yields something other than the GetString0 value and that
	/// file exists. Otherwise it adds the local path when that names an existing directory. Returns
	/// whether a path was added; the list stays set for callers such as CopyPathToClipboard.
	/// </summary>
	public static bool TryCollectPath(TreeNode node)
	{
		fenbeTix.fenbeTix.CollectedPaths = new List<string>();
		string path;
		if ((path = GetFilePath(node)) != StringTable.GetString0())
		{
			if (File.Exists(path))
			{
				fenbeTix.fenbeTix.CollectedPaths.Add(path);
			}
		}
		else
		{
			// Reached only when no file path is known; a known file path that is missing on disk
			// does not fall back to the local path.
			string localPath = GetLocalPath(node);
			path = localPath;
			if (localPath != StringTable.GetString0() && Directory.Exists(path))
			{
				fenbeTix.fenbeTix.CollectedPaths.Add(path);
			}
		}
		if (fenbeTix.fenbeTix.CollectedPaths.Count == 0)
		{
			return false;
		}
		return true;
	}

	public static TreeNode Self(TreeNode node)
	{
		return node;
	}

	/// <summary>
	/// Same rules as GetVisibleParent: the TreeNode parent in flat mode or for a Kind 1 node, and
	/// the TreeNode kept in the parent's Tag for a Kind 2 node. It returns null for a null node,
	/// for any other Kind, or for a Kind 2 node with no parent.
	/// </summary>
	public static TreeNode GetParentNode(TreeNode node)
	{
		if (node != null)
		{
			if (fenbeTix.fenbeTix.FlatTree || ((TreeItem)node.Tag).Kind == 1)
			{
				return node.Parent;
			}
			if (((TreeItem)node.Tag).Kind == 2 && node.Parent != null)
			{
				return (TreeNode)node.Parent.Tag;
			}
		}
		return null;
	}

	/// <summary>
	/// Finds the NodeHelper that owns the tree showing node, read from the Extra of the TreeItem in
	/// that TreeView's Tag. In flat mode or for a visible root, the node's own TreeView is used;
	/// for a Kind 2 node, the TreeView of the TreeNode held in its parent's Tag is used. A null
	/// result, or a missing TreeView, Tag or parent along the way, falls back to
	/// fenbeTix.fenbeTix.ItemCatalog.
	/// </summary>
	public static NodeHelper GetOwnerFileTree(TreeNode node)
	{
		NodeHelper owner;
		if (fenbeTix.fenbeTix.FlatTree || IsVisibleRoot(node))
		{
			if ((owner = (NodeHelper)((TreeItem)node?.TreeView?.Tag)?.Extra) != null)
			{
				return owner;
			}
		}
		else if (((TreeItem)node?.Tag)?.Kind == 2 && (owner = (NodeHelper)((TreeItem)((TreeNode)node?.Parent?.Tag)?.TreeView?.Tag)?.Extra) != null)
		{
			return owner;
		}
		return fenbeTix.fenbeTix.ItemCatalog;
	}

	/// <summary>
	/// Gives the parent as shown in the visible tree, which many checks below rely on. Example: a
	/// Kind 2 node whose parent's Tag holds visible node V returns V. A Kind 2 node with no parent,
	/// or a node of another Kind outside flat mode, returns null.
	/// </summary>
	public static TreeNode GetVisibleParent(TreeNode node)
	{
		if (node != null)
		{
			if (fenbeTix.fenbeTix.FlatTree || ((TreeItem)node.Tag).Kind == 1)
			{
				return node.Parent;
			}
			if (((TreeItem)node.Tag).Kind == 2 && node.Parent != null)
			{
				return (TreeNode)node.Parent.Tag;
			}
		}
		return null;
	}

	/// <summary>
	/// Maps a node to the one that stands for it in the visible tree. Kind 2 nodes map to the
	/// TreeNode in their parent's Tag and any other Kind maps to itself. Returns null for a null
	/// node or a parentless Kind 2 node.
	/// </summary>
	public static TreeNode GetDisplayNode(TreeNode node)
	{
		if (node != null)
		{
			if (((TreeItem)node.Tag).Kind == 2)
			{
				if (node.Parent != null)
				{
					return (TreeNode)node.Parent.Tag;
				}
			}
			else
			{
				return node;
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the visible parent's Tag as a TreeItem, or null when GetVisibleParent finds none.
	/// </summary>
	public static TreeItem GetParentData(TreeNode node)
	{
		TreeNode treeNode = GetVisibleParent(node);
		if (treeNode != null)
		{
			return (TreeItem)treeNode.Tag;
		}
		return null;
	}

	/// <summary>
	/// True when the node has no visible parent, or when that parent lacks bit 4 in Created. When
	/// the parent has bit 4, the result is true only if the parent also has the Flag33554432 bit
	/// and is itself IsLocked3, so the question moves one level up per such parent.
	/// </summary>
	public static bool IsLocked3(TreeNode node)
	{
		TreeNode treeNode = GetVisibleParent(node);
		return treeNode == null || (((TreeItem)treeNode.Tag).Created & 4L) == 0L || (((TreeItem)treeNode.Tag).Created & Flag33554432) != 0L && IsLocked3(treeNode);
	}

	/// <summary>
	/// Climbs visible parents as long as each carries any of flags in Created. At the first parent
	/// without them, it returns that parent, or with returnChild the node just below it. Reaching a
	/// node with no visible parent returns that node. Example: A under B (has flags) under C (has
	/// none): returnChild gives B, otherwise C.
	/// </summary>
	public static TreeNode FindAncestorWithFlag(TreeNode node, long flags, bool returnChild)
	{
		TreeNode treeNode = GetVisibleParent(node);
		if (treeNode != null)
		{
			if ((((TreeItem)treeNode.Tag).Created & flags) != 0L)
			{
				return FindAncestorWithFlag(treeNode, flags, returnChild);
			}
			if (returnChild)
			{
				return node;
			}
		}
		else
		{
			return node;
		}
		return treeNode;
	}

	/// <summary>
	/// Returns a child count taken from the visible parent. For a Kind 1 node it counts that
	/// parent's own child nodes; otherwise it counts the children of the parent TreeItem's Node.
	/// Returns 0 when there is no visible parent, or, outside flat mode, when that parent is Kind
	/// 2.
	/// </summary>
	public static int CountChildren(TreeNode node)
	{
		TreeNode treeNode;
		if ((treeNode = GetVisibleParent(node)) != null && (fenbeTix.fenbeTix.FlatTree || ((TreeItem)treeNode.Tag).Kind != 2))
		{
			if (((TreeItem)node.Tag).Kind == 1)
			{
				return treeNode.Nodes.Count;
			}
			return ((TreeItem)treeNode.Tag).Node.Nodes.Count;
		}
		return 0;
	}

	/// <summary>
	/// Depth-first search below root for the first node whose FullPath equals path exactly, with
	/// case counting as string equality does; root itself is not compared. Returns null when
	/// nothing matches or when path is the GetString0 value.
	/// </summary>
	public TreeNode FindNodeByPath(TreeNode root, string path)
	{
		TreeNode treeNode = null;
		if (path != StringTable.GetString0())
		{
			foreach (TreeNode node in root.Nodes)
			{
				if (((node.FullPath == path) ? true : false))
				{
					return node;
				}
				if (node.Nodes.Count > 0)
				{
					treeNode = FindNodeByPath(node, path);
				}
				if (treeNode != null)
				{
					return treeNode;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Resolves a path built from segments, each being the GetString20 value followed by a node's
	/// Index and Text. For example, prefix P and child 3 named Docs give P + GetString20 + "3" +
	/// "Docs". Comparisons ignore case. lastMatch is left on the deepest node whose segment
	/// prefixed path, so a caller can see how far matching got even when null comes back.
	/// </summary>
	public TreeNode FindNodeRecursive(ref TreeNode lastMatch, TreeNode parent, string path, string prefix)
	{
		if (path != StringTable.GetString0())
		{
			try
			{
				// Parents with any of the 0x10000006 bits in Created also have their items read
				// through a CreateListing call, whose ListView item Tags hold TreeNodes; these
				// items are scanned before the parent's own child nodes.
				if ((((TreeItem)parent.Tag).Created & 268435462L) != 0L)
				{
					bool listed;
					ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, parent, null, null, parent, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out listed);
					if (view != null)
					{
						foreach (object entry in view.ItemList.Items)
						{
							TreeNode treeNode = (TreeNode)((ListViewItem)entry).Tag;
							if (treeNode != null)
							{
								// Within a listing, the Index is part of the segment only for
								// visible roots or when the parent has bit 4; otherwise the
								// segment holds just the Text.
								string text = prefix + StringTable.GetString20() + (((IsVisibleRoot(treeNode) || (((TreeItem)parent.Tag).Created & 4L) != 0L) ? treeNode.Index.ToString() : StringTable.GetString0())) + treeNode.Text;
								// A visible-root item whose segment starts path and that carries a
								// 0x10000002 bit is descended into, but only when the parent lacks
								// bit 4. A null result from that descent falls through to the
								// exact-match test.
								if ((((TreeItem)parent.Tag).Created & 4L) == 0L && IsVisibleRoot(treeNode) && path.StartsWith(text, StringComparison.OrdinalIgnoreCase) && (((TreeItem)treeNode.Tag).Created & 0x10000002L) != 0L)
								{
									lastMatch = treeNode;
									TreeNode treeNode2 = FindNodeRecursive(ref lastMatch, treeNode, path, text);
									if (treeNode2 != null)
									{
										return treeNode2;
									}
								}
								if (text.Equals(path, StringComparison.OrdinalIgnoreCase))
								{
									// On an exact hit from a listing, lastMatch is set to the
									// parent rather than the item.
									lastMatch = parent;
									return treeNode;
								}
							}
						}
					}
				}
				foreach (TreeNode node in parent.Nodes)
				{
					// Child nodes always put their Index in the segment; the exact test trims
					// trailing backslashes from path, so a path ending in one still matches.
					string text2 = prefix + StringTable.GetString20() + node.Index + node.Text;
					if (text2.Equals(path.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
					{
						return lastMatch = node;
					}
					// Children whose segment does not start path are skipped. The first one that
					// does decides the result, since every branch below returns.
					if (!path.StartsWith(text2, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}
					lastMatch = node;
					// Descends when the child has nodes or any 0x10000006 bit, because such a
					// child can list items through CreateListing.
					if (node.Nodes.Count > 0 || (((TreeItem)node.Tag).Created & 0x10000006L) != 0L)
					{
						TreeNode treeNode2 = FindNodeRecursive(ref lastMatch, node, path, text2);
						if (treeNode2 != null)
						{
							return treeNode2;
						}
					}
					// If the descent finds nothing, the children of the child's TreeItem Node get
					// one more level of exact matching. Failing that, the prefix-matching child
					// itself is returned.
					if (((TreeItem)node.Tag).Node.Nodes.Count != 0)
					{
						foreach (TreeNode node2 in ((TreeItem)node.Tag).Node.Nodes)
						{
							if ((text2 + StringTable.GetString20() + node2.Index + node2.Text).Equals(path, StringComparison.OrdinalIgnoreCase))
							{
								return node2;
							}
						}
					}
					return node;
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a Tag that is not a TreeItem, is logged with its message
				// and stack trace and ends the search with null.
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6036() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the child count of the node's TreeItem Node in flat mode or for Kind 1 nodes, and 0
	/// otherwise.
	/// </summary>
	public static int CountNodes(TreeNode node)
	{
		if (fenbeTix.fenbeTix.FlatTree || ((TreeItem)node.Tag).Kind == 1)
		{
			return ((TreeItem)node.Tag).Node.Nodes.Count;
		}
		return 0;
	}

	/// <summary>
	/// Passes the base image and one boolean per overlay to fenbeTix.fenbeTix.ApplyOverlays, each
	/// read from bits of the node's TreeItem Created, Total or Context.Flags. Some pairs split a
	/// single case: mask 0x20000004 equal to 4 versus equal to 0x20000004, and mask 0x10000001
	/// equal to 1 versus 0x10000001. The latter pair is split further by HasFlag(node, 1), and
	/// requires an Owner other than the GetString0 value. The root conflict test runs only when
	/// MarkExternalItems is set, no tracked bit already decided the value, and SavedFlags has an
	/// ExtendedScanMask bit.
	/// </summary>
	public Image ApplyOverlays(Image image, TreeNode node)
	{
		return fenbeTix.fenbeTix.ApplyOverlays(image, false, (((TreeItem)node.Tag).Created & Flag4294967296) != 0L, (((TreeItem)node.Tag).Created & Flag1099511627776) != 0L, (((TreeItem)node.Tag).Created & BoldFlag) != 0L, (((TreeItem)node.Tag).Created & 0x20000004L) == 4L, (((TreeItem)node.Tag).Created & 0x20000004L) == 536870916L, (((TreeItem)node.Tag).Created & 2L) != 0L && ((TreeItem)node.Tag).Owner != StringTable.GetString0(), (((TreeItem)node.Tag).Created & 0x10000001u) == 1 && ((TreeItem)node.Tag).Owner != StringTable.GetString0() && !HasFlag(node, 1L, false), (((TreeItem)node.Tag).Created & 0x10000001u) == 1 && ((TreeItem)node.Tag).Owner != StringTable.GetString0() && HasFlag(node, 1L, false), (((TreeItem)node.Tag).Created & 0x10000001L) == 268435457 && ((TreeItem)node.Tag).Owner != StringTable.GetString0() && !HasFlag(node, 1L, false), (((TreeItem)node.Tag).Created & 0x10000001L) == 268435457 && ((TreeItem)node.Tag).Owner != StringTable.GetString0() && HasFlag(node, 1L, false), (((TreeItem)node.Tag).Created & 0x8000000L) != 0L, (((TreeItem)node.Tag).Created & ExpandFlag) != 0L, (((TreeItem)node.Tag).Kind == 2 || (((TreeItem)node.Tag).Created & 0x200007L) != 0L) && (((TreeItem)node.Tag).Total & 1099511627779L) != 0L, (((TreeItem)node.Tag).Total & FlagPinned) != 0L, (((TreeItem)node.Tag).Total & FlagSynced) != 0L || (((TreeItem)node.Tag).Context.Flags & FlagArchived) != 0L, fenbeTix.fenbeTix.ExtensionRegistry.MarkExternalItems && ((((TreeItem)node.Tag).Total & ActiveStateMask) != 0L || (((TreeItem)node.Tag).Context.Flags & AllTrackedFlags) != 0L || ((SavedFlags & ExtendedScanMask) != 0 && GetConflictKind(ShellUtils.GetParentDirectory(((TreeItem)TreeView.Tag).FullPath, false), true, node, false) != 0)), (((TreeItem)node.Tag).Total & FlagEncrypted) != 0L, (((TreeItem)node.Tag).Created & ArchiveFlag) != 0L);
	}

	/// <summary>
	/// True when the node carries a bit of flags that its visible parent lacks, so the flag starts
	/// at this node instead of being shared. Example: parent Created 2, node Created 6, flags 4: (2
	/// XOR 6) AND 4 is 4 and the node has bit 4, so the result is true. Without such a bit, the
	/// result is fallback when the parent has none of flags within 0x200007, and false otherwise. A
	/// node with no visible parent gives fallback. A Kind 2 node outside flat mode gives false when
	/// it has a visible parent. A null node gives false.
	/// </summary>
	public static bool HasFlag(TreeNode node, long flags, bool fallback)
	{
		if (node != null)
		{
			if (fenbeTix.fenbeTix.FlatTree || ((TreeItem)node.Tag).Kind == 1)
			{
				TreeNode treeNode;
				if ((treeNode = GetVisibleParent(node)) != null)
				{
					// When flags include ArchivedFlag and NormalizeArchivePath changes the node's
					// path, bit 0x200000 is dropped from flags before the comparison.
					if ((flags & ArchivedFlag) != 0L && !NormalizeArchivePath(((TreeItem)node.Tag).FullPath).Equals(((TreeItem)node.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
					{
						flags &= -2097153L;
					}
					if (((((TreeItem)treeNode.Tag).Created ^ ((TreeItem)node.Tag).Created) & flags) != 0L && (((TreeItem)node.Tag).Created & flags) != 0L)
					{
						return true;
					}
					if ((((TreeItem)treeNode.Tag).Created & 0x200007 & flags) == 0L)
					{
						return fallback;
					}
				}
				else
				{
					if (!fallback)
					{
						return false;
					}
				}
			}
			if (GetVisibleParent(node) != null)
			{
				return false;
			}
			return fallback;
		}
		return false;
	}

	/// <summary>
	/// True for a node that is not Kind 1 (or any node in flat mode) when it has any of flags in
	/// Created or an Order of 2; otherwise the result is fallback. A Kind 1 node outside flat mode
	/// and a null node give false. Unlike HasFlag, this check does not consult the parent.
	/// </summary>
	public static bool HasAnyFlag(TreeNode node, int flags, bool fallback)
	{
		if (node != null)
		{
			if (fenbeTix.fenbeTix.FlatTree || ((TreeItem)node.Tag).Kind != 1)
			{
				if ((((TreeItem)node.Tag).Created & flags) != 0L || (((TreeItem)node.Tag).Order == 2))
				{
					return true;
				}
				return fallback;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// For Kind 1 nodes and roots, bits 1 and 2 in Created block the drop only when HasFlag(node,
	/// 3) is false, that is, when none of them starts at this node. For other nodes, either bit
	/// blocks it.
	/// </summary>
	public static bool CanDrop(TreeNode node)
	{
		if (((TreeItem)node.Tag).Kind == 1 || node.Parent == null)
		{
			if ((((TreeItem)node.Tag).Created & 3L) != 0L && !HasFlag(node, 3L, false))
			{
				return false;
			}
			return true;
		}
		if ((((TreeItem)node.Tag).Created & 3L) == 0L)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when bit 2 is clear, or when it is set at this node rather than shared with its visible
	/// parent.
	/// </summary>
	public static bool IsNotProtected(TreeNode node)
	{
		return (((TreeItem)node.Tag).Created & 2L) == 0L || HasFlag(node, 2L, false);
	}

	/// <summary>
	/// Decides where source lands when dropped on target. It reports through asSibling and asChild
	/// and returns the node to use, or null when neither flag ends up set. Only Kind 1 or
	/// parentless targets are examined; others keep the caller's flags and come back unchanged if
	/// either flag is already true. A drop onto the final target by that same node clears both
	/// flags.
	/// </summary>
	public static TreeNode ResolveDropTarget(TreeNode target, TreeNode source, bool sameParentAllowed, bool climbUp, ref bool asSibling, ref bool asChild)
	{
		if (target != null)
		{
			if (((TreeItem)target.Tag).Kind == 1 || target.Parent == null)
			{
				if ((((TreeItem)target.Tag).Created & 4L) != 0L)
				{
					if (source != null)
					{
						// A source qualifies as a child here when it has bit 4 without bit 2, when
						// both bits start at its own level per HasFlag, or when it has Order 2.
						if ((((((TreeItem)source.Tag).Created & 6L) == 4L) || (HasFlag(source, 4L, false) && HasFlag(source, 2L, false)) || (((TreeItem)source.Tag).Order == 2)) ? true : false)
						{
							asChild = true;
							// climbUp with asSibling set replaces target by its nearest ancestor
							// without bit 4, unless target has bit 0x20000000. Climbing past the
							// top leaves target null, and the result is then null.
							if (climbUp && asSibling && (((TreeItem)target.Tag).Created & 0x20000000) == 0)
							{
								while ((target = target.Parent) != null && (((TreeItem)target.Tag).Created & 4L) != 0L)
								{
								}
							}
						}
						else
						{
							// Otherwise asSibling becomes climbUp, and three cases follow. A Kind
							// 1 source already under this target becomes a child when
							// sameParentAllowed. A target with bit 0x20000000 clears both flags.
							// In any other case, the climb happens only for a source without bit
							// 4.
							asSibling = climbUp;
							if (((((TreeItem)source.Tag).Kind == 1) && (GetVisibleParent(source) == target)) && sameParentAllowed)
							{
								asChild = true;
							}
							else if ((((TreeItem)target.Tag).Created & 0x20000000) != 0L)
							{
								asChild = (asSibling = false);
							}
							else if (climbUp && asSibling && (((TreeItem)source.Tag).Created & 4L) == 0L)
							{
								while ((target = target.Parent) != null && (((TreeItem)target.Tag).Created & 4L) != 0L)
								{
								}
							}
						}
					}
					else if (climbUp && asSibling && (((TreeItem)target.Tag).Created & 0x20000000) == 0)
					{
						// With no source, climbUp and asSibling move target to its nearest
						// ancestor without bit 4, unless the target has bit 0x20000000.
						TreeNode current;
						do
						{
							TreeNode parent;
							target = (parent = target.Parent);
							current = parent;
						}
						while (current != null && (((TreeItem)target.Tag).Created & 4L) != 0L);
					}
				}
				// Targets without bit 4, including one reached by climbing, are judged by bit 1
				// first, then bit 2.
				if (target != null && (((TreeItem)target.Tag).Created & 4L) == 0L)
				{
					if ((((TreeItem)target.Tag).Created & 1L) != 0L)
					{
						if (source != null)
						{
							// Uses the same child test as above. A source that fails it keeps
							// asSibling only if it has bit 4, though a Kind 1 source under this
							// target still becomes a child when sameParentAllowed.
							if ((((((TreeItem)source.Tag).Created & 6L) == 4L) || (HasFlag(source, 4L, false) && HasFlag(source, 2L, false)) || (((TreeItem)source.Tag).Order == 2)) ? true : false)
							{
								asChild = true;
							}
							else
							{
								if (((((TreeItem)source.Tag).Kind == 1) && (GetVisibleParent(source) == target)) && sameParentAllowed)
								{
									asChild = true;
								}
								if ((((TreeItem)source.Tag).Created & 4L) == 0L)
								{
									asSibling = false;
								}
							}
						}
					}
					else if ((((TreeItem)target.Tag).Created & 2L) != 0L)
					{
						if (source != null)
						{
							// A bit 2 target takes the source as a child only when bit 2 starts at
							// the target, the source has Order 2 and sameParentAllowed is false.
							// Otherwise asSibling is cleared and asChild keeps its prior value.
							if (HasFlag(target, 2L, false) && ((TreeItem)source.Tag).Order == 2 && !sameParentAllowed)
							{
								asChild = true;
							}
							else
							{
								asSibling = false;
							}
						}
					}
					else if (source != null)
					{
						// With neither bit set, CanDrop alone decides whether the source becomes a
						// child; with no source, the drop becomes a sibling one.
						if (CanDrop(source))
						{
							asChild = true;
						}
					}
					else
					{
						asSibling = true;
					}
				}
				// Checked after climbing, so a source that the climb reaches also cancels the
				// drop.
				if (source == target)
				{
					asChild = (asSibling = false);
				}
			}
		}
		else
		{
			return null;
		}
		if (!(asSibling || asChild))
		{
			return null;
		}
		return target;
	}

	/// <summary>
	/// Returns 1 when a node's path, or its Context path when checkContext is set, does not begin
	/// with root followed by the GetString20 value. Returns 2 when the node is a shortcut whose
	/// target does not begin with it. Returns 0 otherwise, or when root is the GetString0 value or
	/// start is null. With walk set, it keeps testing nodes from FindAdjacentNode until that
	/// returns null, so the first conflict anywhere decides.
	/// </summary>
	public static int GetConflictKind(string root, bool checkContext, TreeNode start, bool walk)
	{
		if (root == StringTable.GetString0())
		{
			return 0;
		}
		if (start == null)
		{
			return 0;
		}
		TreeNode current = start;
		TreeNode next;
		do
		{
			// Nodes that have a 0x200002 bit for which HasFlag is false skip the path tests; the
			// Context test below still runs.
			if ((((TreeItem)current.Tag).Created & 0x200002L) == 0L || HasFlag(current, 0x200002L, false))
			{
				string text;
				// A local path gets the GetString20 value appended, so the root folder itself
				// passes the prefix test; the file path is used only when there is no local path.
				if ((text = GetLocalPath(current)) != StringTable.GetString0())
				{
					text += StringTable.GetString20();
				}
				else
				{
					text = GetFilePath(current);
				}
				// IndexOf not equal to 0 means the text does not start with the root prefix,
				// whether the prefix is missing or occurs later; case is ignored.
				if (text != StringTable.GetString0() && text.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
				{
					return 1;
				}
				if (Path.GetExtension(text).Equals(StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase))
				{
					string target;
					// When ResolveShortcutPath returns the GetString0 value, the TreeItem Name is
					// tested instead.
					if ((target = ShellUtils.ResolveShortcutPath(text, 1000)) == StringTable.GetString0())
					{
						target = ((TreeItem)current.Tag).Name;
					}
					if (target != StringTable.GetString0() && target.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
					{
						return 2;
					}
				}
			}
			if (checkContext && ((TreeItem)current.Tag).Context.GetPath() != StringTable.GetString0() && ((TreeItem)current.Tag).Context.GetPath().IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
			{
				return 1;
			}
			if (!walk)
			{
				break;
			}
			TreeNode adjacent = (next = FindAdjacentNode(start, true, true, true, false, true, current));
			current = adjacent;
		}
		while (next != null);
		return 0;
	}

	/// <summary>
	/// Returns true when path does not begin with the root prefix, with the GetString20 value
	/// appended first for a directory. It also returns true when path is a shortcut file whose
	/// resolved target does not begin with that prefix. The root is the parent directory of the
	/// TreeView's TreeItem path, and nothing is checked unless SavedFlags has an ExtendedScanMask
	/// bit. An unresolved shortcut is not tested by name here.
	/// </summary>
	public bool IsInsideRoot(string path, bool isDirectory)
	{
		if ((SavedFlags & ExtendedScanMask) != 0)
		{
			string root = ShellUtils.GetParentDirectory(((TreeItem)TreeView.Tag).FullPath, false);
			if (path != StringTable.GetString0() && root != StringTable.GetString0())
			{
				if ((path + (isDirectory ? StringTable.GetString20() : StringTable.GetString0())).IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
				{
					return true;
				}
				if (!isDirectory && Path.GetExtension(path).Equals(StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase))
				{
					string target = ShellUtils.ResolveShortcutPath(path, 1000);
					if (target != StringTable.GetString0() && target.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
					{
						return true;
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Node form of the root check, following GetConflictKind's rules without walking or the
	/// Context test: true where that would give 1 or 2. It runs only when SavedFlags has an
	/// ExtendedScanMask bit and the root is not the GetString0 value.
	/// </summary>
	public bool IsOutsideRoot(TreeNode node)
	{
		if ((SavedFlags & ExtendedScanMask) != 0)
		{
			string root = ShellUtils.GetParentDirectory(((TreeItem)TreeView.Tag).FullPath, false);
			if (root != StringTable.GetString0() && ((((TreeItem)node.Tag).Created & 0x200002L) == 0L || HasFlag(node, 0x200002L, false)))
			{
				string path;
				if ((path = GetLocalPath(node)) != StringTable.GetString0())
				{
					path += StringTable.GetString20();
				}
				else
				{
					path = GetFilePath(node);
				}
				if (path != StringTable.GetString0())
				{
					if (path.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
					{
						return true;
					}
					if (Path.GetExtension(path).Equals(StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase))
					{
						string target;
						if ((target = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0())
						{
							target = ((TreeItem)node.Tag).Name;
						}
						if (target != StringTable.GetString0() && target.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
						{
							return true;
						}
					}
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns Yes unless the target lies outside the root folder. With a node, the check is
	/// GetConflictKind walking from that node; without one, path is tested, plus a shortcut's
	/// target when path is a file. With ask false, a conflict returns No silently. With ask set,
	/// the user's choice in the dialog is returned, and checking its third option sets ask to
	/// false, so a caller passing the same variable again is not prompted.
	/// </summary>
	public DialogResult ConfirmOverwrite(ref bool ask, string title, string path, bool showHint, bool isDirectory, bool allowCancel, bool checkContext, TreeNode node)
	{
		DialogResult dialogResult = DialogResult.Yes;
		string root = ShellUtils.GetParentDirectory(((TreeItem)TreeView.Tag).FullPath, false);
		int kind = 0;
		if (node != null)
		{
			if ((kind = GetConflictKind(root, checkContext, node, true)) != 0)
			{
				// Only a nonzero kind makes the result No, so the dialog below always gets a kind
				// 1 or kind 2 message.
				dialogResult = DialogResult.No;
			}
		}
		else if (root != StringTable.GetString0())
		{
			if ((path + (isDirectory ? StringTable.GetString20() : StringTable.GetString0())).IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
			{
				dialogResult = DialogResult.No;
				kind = 1;
			}
			else if (!isDirectory && Path.GetExtension(path).Equals(StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase))
			{
				string target = ShellUtils.ResolveShortcutPath(path, 1000);
				if (target != StringTable.GetString0() && target.IndexOf(root + StringTable.GetString20(), StringComparison.OrdinalIgnoreCase) != 0)
				{
					dialogResult = DialogResult.No;
					kind = 2;
				}
			}
		}
		if (ask && dialogResult == DialogResult.No)
		{
			string message = StringTable.GetString0();
			switch (kind)
			{
			case 1:
				// The kind 1 text varies with isDirectory, and showHint adds a hint whose wording
				// also depends on isDirectory.
				message = (isDirectory ? StringTable.GetString6038() : StringTable.GetString6037()) + path + StringTable.GetString6039() + title + StringTable.GetString6040() + (showHint ? (StringTable.GetString6041() + ((!isDirectory) ? StringTable.GetString0() : StringTable.GetString6042()) + StringTable.GetString6043()) : StringTable.GetString0()) + StringTable.GetString6044();
				break;
			case 2:
				message = StringTable.GetString6045() + path + StringTable.GetString6046() + title + StringTable.GetString6040() + (showHint ? StringTable.GetString6047() : StringTable.GetString0()) + StringTable.GetString6044();
				break;
			}
			// Cancel is offered only when allowCancel is set. The dialog is owned by UiStyle, so
			// it stays above that form.
			MessageDialog dialog = new MessageDialog(message, title + StringTable.GetString6048(), StringTable.GetString6049(), Font, System.Drawing.SystemIcons.Question, 2, allowCancel ? DialogResult.Cancel : DialogResult.None, DialogResult.No, DialogResult.Yes, StringTable.GetString0(), StringTable.GetString0(), false, allowCancel ? StringTable.GetString6050() : StringTable.GetString0(), StringTable.GetString6051(), false)
			{
				Owner = (Form)fenbeTix.fenbeTix.UiStyle,
				ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
			};
			dialogResult = dialog.ShowDialog();
			// ThirdOptionChecked is read before Dispose and decides whether the caller keeps
			// asking.
			ask = !dialog.ThirdOptionChecked;
			dialog.Dispose();
		}
		return dialogResult;
	}

	/// <summary>
	/// Returns No when target is a root folder (IsRootFolder) that already has an entry matching
	/// path; any other target gives Yes. Matching stops at the first hit and ignores case,
	/// comparing full paths or, with the name switch set, file names only. With ask set, the user
	/// decides through a warning dialog, and its third option clears ask as in ConfirmOverwrite.
	/// </summary>
	public DialogResult ConfirmMerge(ref bool ask, string title, string path, bool intoFolder, bool matchItemNames, bool matchFolderNames, bool allowCancel, TreeNode target)
	{
		DialogResult dialogResult = DialogResult.Yes;
		if (IsRootFolder(target))
		{
			if (intoFolder)
			{
				// When merging into the folder, its visible child nodes are scanned, skipping
				// those with bit 0x200000; matchFolderNames selects name-only comparison.
				foreach (TreeNode node in target.Nodes)
				{
					if ((((TreeItem)node.Tag).Created & 0x200000L) != 0L)
					{
						continue;
					}
					if (matchFolderNames)
					{
						if (string.Compare(Path.GetFileName(path), Path.GetFileName(((TreeItem)node.Tag).FullPath), true) != 0)
						{
							continue;
						}
						dialogResult = DialogResult.No;
						break;
					}
					if (string.Compare(path, ((TreeItem)node.Tag).FullPath, true) == 0)
					{
						dialogResult = DialogResult.No;
						break;
					}
				}
			}
			else
			{
				// Otherwise, the children of the target TreeItem's Node are scanned with none
				// skipped; matchItemNames selects name-only comparison.
				foreach (TreeNode item in ((TreeItem)target.Tag).Node.Nodes)
				{
					if (matchItemNames)
					{
						if (string.Compare(Path.GetFileName(path), Path.GetFileName(((TreeItem)item.Tag).FullPath), true) != 0)
						{
							continue;
						}
						dialogResult = DialogResult.No;
						break;
					}
					if (string.Compare(path, ((TreeItem)item.Tag).FullPath, true) == 0)
					{
						dialogResult = DialogResult.No;
						break;
					}
				}
			}
		}
		if (ask && dialogResult == DialogResult.No)
		{
			// The message and caption take their wording from intoFolder and the matching name
			// switch.
			MessageDialog dialog = new MessageDialog(path + (intoFolder ? ((!matchFolderNames) ? StringTable.GetString6052() : StringTable.GetString6054()) : (matchItemNames ? StringTable.GetString6053() : StringTable.GetString6052())) + StringTable.GetString6055() + target.Text + StringTable.GetString6056(), title + StringTable.CachedString880(), StringTable.GetString6057() + (intoFolder ? ((!matchFolderNames) ? StringTable.GetString6059() : StringTable.GetString6060()) : (matchItemNames ? StringTable.GetString6058() : StringTable.GetItemNoun())) + StringTable.GetString51(), Font, System.Drawing.SystemIcons.Warning, 2, allowCancel ? DialogResult.Cancel : DialogResult.None, DialogResult.No, DialogResult.Yes, StringTable.GetString0(), StringTable.GetString0(), false, allowCancel ? StringTable.GetString6061() : StringTable.GetString0(), StringTable.GetString6062() + title + StringTable.GetString6063(), false)
			{
				ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
			};
			dialogResult = dialog.ShowDialog();
			ask = !dialog.ThirdOptionChecked;
			dialog.Dispose();
		}
		return dialogResult;
	}

	/// <summary>
	/// Puts path on the clipboard as a one-entry file drop list when the file exists, and clears
	/// the clipboard otherwise; any exception is logged and not rethrown.
	/// </summary>
	public static void CopyFileToClipboard(string path)
	{
		try
		{
			if (File.Exists(path))
			{
				Clipboard.SetFileDropList(new StringCollection
				{
					path
				});
			}
			else
			{
				Clipboard.Clear();
			}
		}
		catch (Exception ex)
		{
			fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6064() + ex.Message);
			fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
		}
	}

	/// <summary>
	/// Works like CopyFileToClipboard but takes the path from TryCollectPath, so an existing
	/// directory can be copied too; that path stays in CollectedPaths afterwards.
	/// </summary>
	public static void CopyPathToClipboard(TreeNode node)
	{
		try
		{
			if (TryCollectPath(node))
			{
				StringCollection stringCollection = new StringCollection();
				stringCollection.AddRange(fenbeTix.fenbeTix.CollectedPaths.ToArray());
				Clipboard.SetFileDropList(stringCollection);
			}
			else
			{
				Clipboard.Clear();
			}
		}
		catch (Exception ex)
		{
			fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6065() + ex.Message);
			fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
		}
	}

	/// <summary>
	/// Maps each node's FullPath through FindMatchingPath against ActiveHeader entries and puts the
	/// distinct results on the clipboard as a file drop list, clearing it when none remain. Kind 2
	/// nodes use PrimaryEntries and Kind 1 nodes use SecondaryEntries; other Kinds add nothing.
	/// useTertiary selects TertiaryTokens and Priority bit 0x100000; otherwise QuaternaryTokens and
	/// bit 0x200000 are used.
	/// </summary>
	public void CopyNodePaths(List<TreeNode> nodes, bool useTertiary)
	{
		try
		{
			List<string> list = new List<string>();
			foreach (TreeNode item in nodes)
			{
				string text = StringTable.GetString0();
				bool found;
				if (((TreeItem)item.Tag).Kind == 2)
				{
					// For Kind 2, the first argument is true when Priority bit 0x4000 is clear;
					// Kind 1 always passes false.
					text = FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, false, (ActiveHeader.Priority & ((!useTertiary) ? 2097152 : 1048576)) != 0, false, ActiveHeader.PrimaryEntries, null, useTertiary ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens, null, ((TreeItem)item.Tag).FullPath, StringTable.GetString0(), out found);
				}
				else if (((TreeItem)item.Tag).Kind == 1)
				{
					text = FindMatchingPath(false, false, (ActiveHeader.Priority & ((!useTertiary) ? 2097152 : 1048576)) != 0, false, ActiveHeader.SecondaryEntries, null, useTertiary ? ActiveHeader.TertiaryTokens : ActiveHeader.QuaternaryTokens, null, ((TreeItem)item.Tag).FullPath, StringTable.GetString0(), out found);
				}
				// Results equal to the GetString0 value and exact duplicates are dropped, keeping
				// first-seen order.
				if (text != StringTable.GetString0() && !list.Contains(text))
				{
					list.Add(text);
				}
			}
			if (list.Count != 0)
			{
				StringCollection stringCollection = new StringCollection();
				stringCollection.AddRange(list.ToArray());
				Clipboard.SetFileDropList(stringCollection);
			}
			else
			{
				Clipboard.Clear();
			}
		}
		catch (Exception ex)
		{
			fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6066() + ex.Message);
			fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
			// After a failure, the clipboard is cleared as well, and an ExternalException from
			// that attempt is swallowed.
			try
			{
				Clipboard.Clear();
			}
			catch (ExternalException)
			{
			}
		}
	}

	/// <summary>
	/// Makes the nodes, taken from the folder that holds the first, the selection that Paste,
	/// Paste links and Paste into read; cut makes the paste move them. As the node lists' Copy
	/// and Cut do with their items.
	/// </summary>
	public void CopyNodes(List<TreeNode> nodes, bool cut)
	{
		// nodes must hold at least one node. The selection is cleared first, so an empty list
		// leaves it empty and then throws at nodes[0].
		fenbeTix.fenbeTix.ClipboardSelection.ClearSelection();
		// Only the first node's visible parent is stored, whatever the other nodes' parents are.
		fenbeTix.fenbeTix.ClipboardSelection.SelectedNode = GetVisibleParent(nodes[0]);
		fenbeTix.fenbeTix.ClipboardSelection.SelectedNodes.AddRange(nodes);
		fenbeTix.fenbeTix.ClipboardSelection.IsCut = cut;
	}

	/// <summary>
	/// Returns the FullPath of the first node that CollectPastedNodes returns with includeChildren
	/// and true, or the GetString0 value when it returns none.
	/// </summary>
	public string GetFirstSelectedPath(bool includeChildren)
	{
		List<TreeNode> list = CollectPastedNodes(includeChildren, true);
		if (list.Count != 0)
		{
			return ((TreeItem)list[0].Tag).FullPath;
		}
		return StringTable.GetString0();
	}
}
}
