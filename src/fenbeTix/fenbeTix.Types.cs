/*
 * Holds the nested types of the fenbeTix form and two App.Ui controls. NodeDragDrop places tree
 * nodes or file paths into a target node's item list. Along the way it can resolve shortcuts,
 * check the extension registry, prompt through ConfirmOverwrite and replace or refuse duplicates,
 * before it inserts and marks the target changed. The confirm and confirmAll flags are passed by
 * ref so one answer can cover a whole batch. PathRegistry caches names of files and subfolders per
 * lowercased folder, keyed by creation stamp, so a name can be found from its folder and stamp.
 * BackgroundWorkQueue runs static methods on the thread pool, and its WaitAll raises each item's
 * stop flag before waiting for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;

namespace fenbeTix
{
	public partial class fenbeTix : Form
	{
		public enum OptionState
		{
			Off,
			On
		}
		public partial class NodeDragDrop
		{
			/// <summary>
			/// Places sourceNode into items, and with includeChildren first the nodes of its
			/// TreeItem Context. It returns Yes when the node was placed, No when it was skipped,
			/// refused or an exception was logged, and Cancel when a prompt was cancelled;
			/// recursive parents pass Cancel straight up. The added list collects only the new
			/// copies made when copyNode is set.
			/// </summary>
			public System.Windows.Forms.DialogResult AddNodeRecursive(NodeHelper tree, System.Windows.Forms.TreeNode targetNode, string targetPath, System.Windows.Forms.TreeNode sourceNode, System.Collections.Generic.List<System.Windows.Forms.TreeNode> items, int insertIndex, int insertStep, bool checkDuplicates, bool replaceDuplicates, bool copyNode, bool requireSupported, bool includeChildren, bool currentOnly, bool promptOption, bool markModified, ref bool confirm, ref bool confirmAll, System.Collections.Generic.List<object> added)
			{
				// anchor is the node at insertIndex on entry and is looked up again before a copy
				// is inserted. It is null when insertIndex is -1 or past the end, and
				// items.IndexOf(null) then yields -1.
				System.Windows.Forms.TreeNode anchor = insertIndex != -1 && items.Count != 0 && items.Count > insertIndex ? items[insertIndex] : null;
				try
				{
					if (includeChildren)
					{
						// currentOnly recurses into the Context node at CurrentIndex only when
						// that index is in range. E.g. with three nodes, CurrentIndex 1 recurses
						// into Nodes[1] alone, but CurrentIndex 3 falls to the else branch and
						// recurses into all three.
						if (currentOnly && ((TreeItem)sourceNode.Tag).Context.Nodes.Count > ((TreeItem)sourceNode.Tag).Context.CurrentIndex)
						{
							// Recursive calls clear requireSupported, includeChildren and
							// currentOnly and set promptOption. Recursion therefore goes one level
							// deep and skips the extension check.
							if (currentOnly && this.AddNodeRecursive(tree, targetNode, targetPath, ((TreeItem)sourceNode.Tag).Context.Nodes[((TreeItem)sourceNode.Tag).Context.CurrentIndex], items, insertIndex, insertStep, checkDuplicates, replaceDuplicates, copyNode, false, false, false, true, markModified, ref confirm, ref confirmAll, added) == System.Windows.Forms.DialogResult.Cancel)
							{
								return System.Windows.Forms.DialogResult.Cancel;
							}
						}
						else
						{
							// Only Cancel ends the loop; a child returning No does not stop its
							// siblings or the parent.
							foreach (System.Windows.Forms.TreeNode child in ((TreeItem)sourceNode.Tag).Context.Nodes)
							{
								if (this.AddNodeRecursive(tree, targetNode, targetPath, child, items, insertIndex, insertStep, checkDuplicates, replaceDuplicates, copyNode, false, false, false, true, markModified, ref confirm, ref confirmAll, added) == System.Windows.Forms.DialogResult.Cancel)
								{
									return System.Windows.Forms.DialogResult.Cancel;
								}
							}
						}
					}
					// The source node itself is handled after its children. A path equal to the
					// GetString0 value is skipped with No.
					string path = NodeHelper.GetFilePath(sourceNode);
					if (path == Resources.StringTable.GetString0())
					{
						return System.Windows.Forms.DialogResult.No;
					}
					if (requireSupported)
					{
						string resolvedPath = path;
						// A path whose extension matches the FO value, compared without case, is
						// resolved through ShellUtils.ResolveShortcutPath. Only the resolved
						// extension is checked; the unresolved path is what gets compared and
						// added.
						if (System.IO.Path.GetExtension(path).Equals(Resources.StringTable.FO(), System.StringComparison.OrdinalIgnoreCase))
						{
							resolvedPath = ShellUtils.ResolveShortcutPath(path, 1000);
							if (resolvedPath == Resources.StringTable.GetString0())
							{
								return System.Windows.Forms.DialogResult.No;
							}
						}
						// The extension keeps its leading dot and is lowercased, so ".TXT" is
						// looked up as ".txt".
						if (ExtensionRegistry.GetFileItem(System.IO.Path.GetExtension(resolvedPath).ToLower()) == null)
						{
							return System.Windows.Forms.DialogResult.No;
						}
					}
					// result stays Yes when no prompt is shown, so the node is added and Yes
					// returned.
					System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes;
					// The prompt appears only while confirm is still true; after the user answers
					// Yes "to all", confirmAll is copied into confirm and later calls stop asking.
					// After No "to all" confirm stays true, so later conflicts are still refused,
					// without a prompt.
					if (confirm && (tree != NodeHelper.GetOwnerFileTree(SelectedNode) || ExtensionRegistry.epu) && (tree.SavedFlags & NodeHelper.ExtendedScanMask) != 0L && ExtensionRegistry.ept)
					{
						// ConfirmOverwrite gets sourceNode and may update confirmAll. Any answer
						// other than Yes is returned unchanged and the node is not added.
						result = tree.ConfirmOverwrite(ref confirmAll, targetPath, path, false, false, promptOption, true, sourceNode);
						if (result == System.Windows.Forms.DialogResult.Cancel)
						{
							return result;
						}
						if (result == System.Windows.Forms.DialogResult.No)
						{
							return result;
						}
						if (result != System.Windows.Forms.DialogResult.Yes)
						{
							return result;
						}
						confirm = confirmAll;
					}
					if (checkDuplicates)
					{
						// Each existing item's TreeItem FullPath is compared with path, ignoring
						// case, so every item's Tag must be a TreeItem.
						foreach (System.Windows.Forms.TreeNode existing in items)
						{
							if (((TreeItem)existing.Tag).FullPath.Equals(path, System.StringComparison.OrdinalIgnoreCase))
							{
								// The older entry is removed between ActiveEntry.AddNode calls
								// with true before and false after, the same pairing used around
								// the insertion below. The loop breaks at once because enumerating
								// items again after a Remove would throw. Without
								// replaceDuplicates the node is refused with No.
								if (replaceDuplicates)
								{
									tree.ActiveEntry.AddNode(Resources.StringTable.Yb(), tree.ChangeCount, true, targetNode);
									items.Remove(existing);
									tree.ActiveEntry.AddNode(Resources.StringTable.Yb(), tree.ChangeCount, false, targetNode);
									break;
								}
								return System.Windows.Forms.DialogResult.No;
							}
						}
					}
					if (copyNode)
					{
						tree.ActiveEntry.AddNode(Resources.StringTable.awe(), tree.ChangeCount, true, targetNode);
						// The copy takes the source's FullPath and Created flags with the
						// 8589934592 bit added, so every copy carries that bit whether or not the
						// source did.
						System.Windows.Forms.TreeNode copy = tree.CreateNodeForPath(((TreeItem)sourceNode.Tag).FullPath, ((TreeItem)sourceNode.Tag).Created | 8589934592L);
						// When the source already carried that bit, its Context's CurrentNode is
						// added to the copy's Context. If that node is not null, its FullPath is
						// then set from the source Context's CurrentNode.
						if ((((TreeItem)sourceNode.Tag).Created & 8589934592L) != 0L)
						{
							System.Windows.Forms.TreeNode linkedNode;
							System.Windows.Forms.TreeNode contextNode;
							((TreeItem)copy.Tag).Context.AddNodeIfAbsent(contextNode = ((TreeItem)sourceNode.Tag).Context.CurrentNode);
							linkedNode = contextNode;
							if (linkedNode != null)
							{
								((TreeItem)linkedNode.Tag).FullPath = ((TreeItem)((TreeItem)sourceNode.Tag).Context.CurrentNode.Tag).FullPath;
							}
						}
						added.Add(copy);
						// When the anchor sits at or after insertIndex, the index advances by
						// insertStep; when the anchor is null or has moved before it, the index is
						// kept. E.g. insertIndex 2, insertStep 1, anchor still at 2: the index
						// becomes 3, and the copy is inserted there or appended if items has 3 or
						// fewer entries. The change is local, since insertIndex is passed by
						// value.
						if (insertIndex == -1 || items.Count <= (insertIndex += (insertIndex > items.IndexOf(anchor)) ? 0 : insertStep))
						{
							items.Add(copy);
						}
						else
						{
							items.Insert(insertIndex, copy);
						}
						// Sets the 4611686018427387904 bit on the target's Created, the 16777216
						// bit on its Context.Offset and the lowest bit of tree.ChangeCount, then
						// recolors and refreshes the target. The closing AddNode call then
						// receives the updated ChangeCount.
						if (markModified)
						{
							((TreeItem)targetNode.Tag).Created |= 4611686018427387904L;
							((TreeItem)targetNode.Tag).Context.Offset |= 16777216L;
							tree.ApplyNodeColor(targetNode, false, false);
							tree.RefreshNodeState(targetNode, true, false, true, 0);
							tree.ChangeCount |= 1;
						}
						tree.ActiveEntry.AddNode(Resources.StringTable.awe(), tree.ChangeCount, false, targetNode);
					}
					else if (insertIndex == -1 || items.Count <= insertIndex)
					{
						items.Add(sourceNode);
					}
					else
					{
						items.Insert(insertIndex, sourceNode);
					}
					return result;
				}
				catch (System.Exception ex)
				{
					// Any exception is logged with its message and stack trace, and the method
					// returns No, not Cancel. By then items may already have been changed.
					LogMessage(0, true, Resources.StringTable.awF() + ex.Message);
					LogMessage(0, false, ex.StackTrace);
				}
				return System.Windows.Forms.DialogResult.No;
			}
			/// <summary>
			/// Adds a node built from a file path, with the same prompt, duplicate and markModified
			/// handling as AddNodeRecursive. It returns Yes when the node was accepted, No when it
			/// was skipped or an exception was logged, and any non-Yes ConfirmOverwrite answer
			/// unchanged.
			/// </summary>
			public System.Windows.Forms.DialogResult AddFileNode(NodeHelper tree, System.Windows.Forms.TreeNode targetNode, string targetPath, string filePath, System.Collections.Generic.List<System.Windows.Forms.TreeNode> items, int insertIndex, bool checkDuplicates, bool addNode, bool requireSupported, bool promptOption, bool markModified, ref bool confirm, ref bool confirmAll, System.Collections.Generic.List<object> added)
			{
				try
				{
					string resolvedPath = filePath;
					// Unlike AddNodeRecursive, shortcuts are resolved even when requireSupported
					// is false, so an unresolvable one is always skipped with No. The resolved
					// path serves only the extension check; the node is built from filePath.
					if (System.IO.Path.GetExtension(filePath).Equals(Resources.StringTable.FO(), System.StringComparison.OrdinalIgnoreCase))
					{
						resolvedPath = ShellUtils.ResolveShortcutPath(filePath, 1000);
						if (resolvedPath == Resources.StringTable.GetString0())
						{
							return System.Windows.Forms.DialogResult.No;
						}
					}
					if (requireSupported && ExtensionRegistry.GetFileItem(System.IO.Path.GetExtension(resolvedPath).ToLower()) == null)
					{
						return System.Windows.Forms.DialogResult.No;
					}
					System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes;
					// The node is created before the prompt because ConfirmOverwrite is passed it.
					// It carries only the 8589934592 flag and is simply dropped if the prompt or
					// the duplicate check refuses.
					System.Windows.Forms.TreeNode node = tree.CreateNodeForPath(filePath, 8589934592L);
					// Same conditions as in AddNodeRecursive: a Yes copies confirmAll into
					// confirm, and any other answer is returned at once.
					if (confirm && (tree != NodeHelper.GetOwnerFileTree(SelectedNode) || ExtensionRegistry.epu) && (tree.SavedFlags & NodeHelper.ExtendedScanMask) != 0L && ExtensionRegistry.ept)
					{
						result = tree.ConfirmOverwrite(ref confirmAll, targetPath, filePath, false, false, promptOption, true, node);
						if (result == System.Windows.Forms.DialogResult.Yes)
						{
							confirm = confirmAll;
						}
						else
						{
							return result;
						}
					}
					if (checkDuplicates)
					{
						foreach (System.Windows.Forms.TreeNode existing in items)
						{
							if (((TreeItem)existing.Tag).FullPath.Equals(filePath, System.StringComparison.OrdinalIgnoreCase))
							{
								// A duplicate is replaced only when an insert position was given;
								// with insertIndex -1 it is refused with No.
								if (insertIndex != -1)
								{
									tree.ActiveEntry.AddNode(Resources.StringTable.Yb(), tree.ChangeCount, true, targetNode);
									items.Remove(existing);
									tree.ActiveEntry.AddNode(Resources.StringTable.Yb(), tree.ChangeCount, false, targetNode);
									// After the removal items is one shorter, so an insertIndex
									// past the new count is clamped to the end. E.g. three items,
									// insertIndex 3, duplicate removed: the count is 2, so
									// insertIndex becomes 2 and the node goes last.
									if (items.Count >= insertIndex)
									{
										break;
									}
									insertIndex = items.Count;
								}
								else
								{
									return System.Windows.Forms.DialogResult.No;
								}
								break;
							}
						}
					}
					// With addNode false the method still prompts and still removes a matching
					// duplicate, but inserts nothing and returns the result.
					if (addNode)
					{
						tree.ActiveEntry.AddNode(Resources.StringTable.awe(), tree.ChangeCount, true, targetNode);
						added.Add(node);
						// Insert is used for any index other than -1, so callers must keep
						// insertIndex within 0..items.Count. An out-of-range index throws, is
						// logged below and yields No.
						if (insertIndex == -1)
						{
							items.Add(node);
						}
						else
						{
							items.Insert(insertIndex, node);
						}
						if (markModified)
						{
							((TreeItem)targetNode.Tag).Created |= 4611686018427387904L;
							((TreeItem)targetNode.Tag).Context.Offset |= 16777216L;
							tree.ApplyNodeColor(targetNode, false, false);
							tree.RefreshNodeState(targetNode, true, false, true, 0);
							tree.ChangeCount |= 1;
						}
						tree.ActiveEntry.AddNode(Resources.StringTable.awe(), tree.ChangeCount, false, targetNode);
					}
					return result;
				}
				catch (System.Exception ex)
				{
					LogMessage(0, true, Resources.StringTable.awf() + ex.Message);
					LogMessage(0, false, ex.StackTrace);
				}
				return System.Windows.Forms.DialogResult.No;
			}
			/// <summary>
			/// Predicate that matches a node whose TreeItem FullPath equals TargetName, ignoring
			/// case; NameFilterTwo applies the same test.
			/// </summary>
			private sealed class NameFilterOne
			{
				public string TargetName;
				internal bool Matches(System.Windows.Forms.TreeNode node)
				{
					return ((TreeItem)node.Tag).FullPath.Equals(TargetName, System.StringComparison.OrdinalIgnoreCase);
				}
			}
			private sealed class NameFilterTwo
			{
				public string TargetName;
				internal bool Matches(System.Windows.Forms.TreeNode node)
				{
					return ((TreeItem)node.Tag).FullPath.Equals(TargetName, System.StringComparison.OrdinalIgnoreCase);
				}
			}
		}
		public partial class PathRegistry
		{
			/// <summary>
			/// Maps a lowercased folder path to creation stamps (DateTime.ToBinary values), and
			/// each stamp to the names carrying it. Names keep their own case, and each list holds
			/// distinct names in insertion order.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>> FileEntries = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>>();
			/// <summary>
			/// Same shape as FileEntries, for subfolders.
			/// </summary>
			public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>> FolderEntries = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>>();
			public void ClearAll()
			{
				FileEntries.Clear();
				FolderEntries.Clear();
			}
			/// <summary>
			/// Records name under folder and stamp, creating either level as needed and ignoring a
			/// name already listed for that stamp. The stamp is returned unchanged.
			/// </summary>
			public long AddFileEntry(string folder, long stamp, string name)
			{
				folder = folder.ToLower();
				if (FileEntries.ContainsKey(folder))
				{
					if (FileEntries[folder].ContainsKey(stamp))
					{
						if (!FileEntries[folder][stamp].Contains(name))
						{
							FileEntries[folder][stamp].Add(name);
						}
					}
					else
					{
						FileEntries[folder].Add(stamp, new System.Collections.Generic.List<string>
						{
							name
						});
					}
				}
				else
				{
					FileEntries.Add(folder, new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>
					{
						{
							stamp,
							new System.Collections.Generic.List<string>
							{
								name
							}
						}
					});
				}
				return stamp;
			}
			/// <summary>
			/// Adds an empty entry for folder if none exists. ScanFiles then treats the folder as
			/// known and returns true without reading the disk, while HasFileEntry stays false for
			/// every stamp.
			/// </summary>
			public void RegisterFileKey(string folder)
			{
				folder = folder.ToLower();
				if (!FileEntries.ContainsKey(folder))
				{
					FileEntries.Add(folder, new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>());
				}
			}
			/// <summary>
			/// Same deduplicating add as AddFileEntry, on a caller's map keyed by ulong.
			/// </summary>
			public void AddNameToMap(System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<string>> map, ulong key, string name)
			{
				if (map.ContainsKey(key))
				{
					if (!map[key].Contains(name))
					{
						map[key].Add(name);
					}
				}
				else
				{
					map.Add(key, new System.Collections.Generic.List<string>
					{
						name
					});
				}
			}
			public long AddFolderEntry(string folder, long stamp, string name)
			{
				folder = folder.ToLower();
				if (FolderEntries.ContainsKey(folder))
				{
					if (FolderEntries[folder].ContainsKey(stamp))
					{
						if (!FolderEntries[folder][stamp].Contains(name))
						{
							FolderEntries[folder][stamp].Add(name);
						}
					}
					else
					{
						FolderEntries[folder].Add(stamp, new System.Collections.Generic.List<string>
						{
							name
						});
					}
				}
				else
				{
					FolderEntries.Add(folder, new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>
					{
						{
							stamp,
							new System.Collections.Generic.List<string>
							{
								name
							}
						}
					});
				}
				return stamp;
			}
			/// <summary>
			/// Lowercasing matches the keys stored by the add and scan methods, so lookups ignore
			/// the folder's case.
			/// </summary>
			public bool HasFileEntry(string folder, long stamp)
			{
				folder = folder.ToLower();
				return FileEntries.ContainsKey(folder) && FileEntries[folder].ContainsKey(stamp);
			}
			public bool HasFolderEntry(string folder, long stamp)
			{
				folder = folder.ToLower();
				return FolderEntries.ContainsKey(folder) && FolderEntries[folder].ContainsKey(stamp);
			}
			/// <summary>
			/// Reads a folder into FileEntries once; a folder already present as a key returns true
			/// without rescanning. Otherwise each file with a nonzero stamp is recorded, and the
			/// result is true only if one was. An empty or missing folder, or one whose stamps all
			/// failed, stays unregistered and is scanned again next time.
			/// </summary>
			public bool ScanFiles(string folder)
			{
				folder = folder.ToLower();
				bool found;
				if (!(found = FileEntries.ContainsKey(folder)) && System.IO.Directory.Exists(folder))
				{
					System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(folder);
					// GetFiles lists only the top level, and an exception it throws propagates to
					// the caller.
					System.IO.FileInfo[] files = directory.GetFiles();
					if (files.Length != 0)
					{
						System.IO.FileInfo[] list = files;
						for (int index = 0; index < list.Length; index++)
						{
							System.IO.FileInfo file = list[index];
							long stamp = GetFileCreationStamp(file.FullName);
							if (stamp != 0L)
							{
								AddFileEntry(folder, stamp, file.Name);
								found = true;
							}
						}
					}
				}
				return found;
			}
			/// <summary>
			/// Folder counterpart of ScanFiles, recording immediate subdirectories under
			/// FolderEntries.
			/// </summary>
			public bool ScanFolders(string folder)
			{
				folder = folder.ToLower();
				bool found;
				if (!(found = FolderEntries.ContainsKey(folder)) && System.IO.Directory.Exists(folder))
				{
					System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(folder);
					System.IO.DirectoryInfo[] folders = directory.GetDirectories();
					if (folders.Length != 0)
					{
						System.IO.DirectoryInfo[] list = folders;
						for (int index = 0; index < list.Length; index++)
						{
							System.IO.DirectoryInfo subFolder = list[index];
							long stamp = GetFolderCreationStamp(subFolder.FullName);
							if (stamp != 0L)
							{
								AddFolderEntry(folder, stamp, subFolder.Name);
								found = true;
							}
						}
					}
				}
				return found;
			}
			/// <summary>
			/// Returns the creation time as DateTime.ToBinary, or 0 for the GetString0 path or when
			/// reading fails. The scan methods treat 0 as no stamp and skip that entry.
			/// </summary>
			public long GetFileCreationStamp(string path)
			{
				if (path == Resources.StringTable.GetString0())
				{
					return 0L;
				}
				long num;
				try
				{
					num = System.IO.File.GetCreationTime(path).ToBinary();
				}
				catch
				{
					return 0L;
				}
				return num;
			}
			public long GetFolderCreationStamp(string path)
			{
				if (path == Resources.StringTable.GetString0())
				{
					return 0L;
				}
				long num;
				try
				{
					num = System.IO.Directory.GetCreationTime(path).ToBinary();
				}
				catch
				{
					return 0L;
				}
				return num;
			}
			/// <summary>
			/// Returns the one name recorded for folder and stamp. ambiguous is assigned only when
			/// both keys exist: it becomes true when several names share the stamp, and then the
			/// GetString0 value is returned. When either key is missing, ambiguous keeps the
			/// caller's value. E.g. two files created in the same tick share one stamp, so neither
			/// can be named from it.
			/// </summary>
			public string GetFileName(string folder, long stamp, ref bool ambiguous)
			{
				folder = folder.ToLower();
				if (FileEntries.ContainsKey(folder) && FileEntries[folder].ContainsKey(stamp) && !(ambiguous = (FileEntries[folder][stamp].Count != 1)))
				{
					return FileEntries[folder][stamp][0];
				}
				return Resources.StringTable.GetString0();
			}
			/// <summary>
			/// Folder counterpart of GetFileName, with the same rules for ambiguous.
			/// </summary>
			public string GetFolderName(string folder, long stamp, ref bool ambiguous)
			{
				folder = folder.ToLower();
				if (FolderEntries.ContainsKey(folder) && FolderEntries[folder].ContainsKey(stamp) && !(ambiguous = (FolderEntries[folder][stamp].Count != 1)))
				{
					return FolderEntries[folder][stamp][0];
				}
				return Resources.StringTable.GetString0();
			}
		}
		public struct CellRegion
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
			public int Depth;
			public fenbeTix.IntPair Origin;
		}
		public struct IntPair
		{
			public int First;
			public int Second;
		}
		public enum LetterCode
		{
			Code0,
			Code1,
			Code2,
			Code3,
			Code4,
			Code5,
			Code6,
			Code7,
			Code8,
			Code9,
			Code10,
			Code11,
			Code12,
			Code13,
			Code14,
			Code15,
			Code16,
			Code17,
			Code18,
			Code19,
			Code20,
			Code21,
			Code22,
			Code23,
			Code24,
			Code25,
			Code26,
			Code27,
			Code28,
			Code29,
			Code30,
			Code31,
			Code32,
			Code33,
			Code34,
			Code35,
			Code36,
			Code37,
			Code38,
			Code39,
			Code40,
			Code41,
			Code42
		}
		private enum HitCode
		{
			Minus4 = -4,
			Minus6 = -6,
			Minus8 = -8,
			Minus12 = -12,
			Minus16 = -16,
			Minus20 = -20,
			Minus21 = -21
		}
		private enum ViewMode
		{
			Mode0,
			Mode1,
			Mode2,
			Mode3,
			Mode4
		}
		public struct NodeLayout
		{
			public fenbeTix.Extent First;
			public fenbeTix.Extent Second;
			public fenbeTix.Extent Third;
			private readonly System.IntPtr nativeHandle;
		}
		public struct Extent
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
			/// <summary>
			/// Width is Right minus Left and Height is Bottom minus Top, so Left 10 and Right 40
			/// give 30. Reversed edges give a negative value, which AsSize passes on unchanged.
			/// </summary>
			public int Width()
			{
				return Right - Left;
			}
			public int Height()
			{
				return Bottom - Top;
			}
			public System.Drawing.Size AsSize
			{
				get
				{
					return new System.Drawing.Size(Right - Left, Bottom - Top);
				}
			}
		}
		/// <summary>
		/// Flag values 1, 2, 8 and 32 combine with bitwise OR; the values 4 and 16 have no names
		/// here.
		/// </summary>
		[Flags]
		public enum NodeFlags : uint
		{
			None = 0u,
			Bit0 = 1u,
			Bit1 = 2u,
			Bit3 = 8u,
			Bit5 = 32u
		}
		public delegate void SelectionCallback(int value);
		private delegate void IndexCallback(int value);
		/// <summary>
		/// Auto layout lets the runtime order the fields, so these structs cannot be marshaled to
		/// native code.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct IntRange
		{
			public int Start;
			public int End;
		}
		[StructLayout(LayoutKind.Auto)]
		private struct ListViewHolder
		{
			public System.Windows.Forms.ListView View;
			public bool IsChecked;
		}
		/// <summary>
		/// Holds the drop-down, list and label shared by three handlers. Moving over the list picks
		/// a count, ConfirmSelection closes the drop-down and passes ChosenCount to Callback, and
		/// CancelSelection closes it without calling back.
		/// </summary>
		private sealed class PopupContext
		{
			public ToolStripDropDown DropDown;
			public fenbeTix.SelectionCallback Callback;
			public int ChosenCount;
			public ListBox ItemList;
			public int LastCount;
			public Label CountLabel;
			public string CountTemplate;
			internal void ConfirmSelection(object sender, EventArgs e)
			{
				this.DropDown.Close();
				this.Callback(this.ChosenCount);
			}
			internal void UpdateSelection(object sender, MouseEventArgs e)
			{
				// IndexFromPoint gives -1 away from any item, which Math.Max turns into a count of
				// 1; over item 4 the count is 5.
				this.ChosenCount = Math.Max(1, this.ItemList.IndexFromPoint(e.Location) + 1);
				// Nothing is rebuilt while the count is unchanged, so moving within one item does
				// no work.
				if (this.LastCount != this.ChosenCount)
				{
					// The top row is read before the update, shifted by e.Delta, clamped to
					// 0..Count-1 and applied after EndUpdate, once the selection changes are done.
					int topIndex = Math.Max(0, Math.Min(this.ItemList.TopIndex + e.Delta, this.ItemList.Items.Count - 1));
					this.ItemList.BeginUpdate();
					this.ItemList.ClearSelected();
					// Selects indices 0 through ChosenCount-1, a prefix of the list.
					for (int index = 0; index < this.ChosenCount; index++)
					{
						this.ItemList.SelectedIndex = index;
					}
					this.CountLabel.Text = string.Format(Resources.StringTable.awG(), this.CountTemplate, this.ChosenCount);
					this.LastCount = this.ChosenCount;
					this.ItemList.EndUpdate();
					this.ItemList.TopIndex = topIndex;
				}
			}
			internal void CancelSelection(object sender, EventArgs e)
			{
				this.DropDown.Close();
			}
		}
		/// <summary>
		/// Evaluate stores the result of Regex.IsMatch on Input, Pattern and Options in Matched. An
		/// invalid pattern throws ArgumentException out of Evaluate and leaves Matched as it was.
		/// </summary>
		private sealed class RegexMatchState
		{
			public bool Matched;
			public string Input;
			public string Pattern;
			public RegexOptions Options;
			internal void Evaluate()
			{
				this.Matched = Regex.IsMatch(this.Input, this.Pattern, this.Options);
			}
		}
		/// <summary>
		/// Predicate matching nodes whose TreeItem FullPath equals Target's, ignoring case; both
		/// Tags must be TreeItem instances.
		/// </summary>
		private sealed class NodeMatcher
		{
			public TreeNode Target;
			internal bool MatchesTarget(TreeNode node)
			{
				return ((TreeItem)node.Tag).FullPath.Equals(((TreeItem)this.Target.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
			}
		}
		/// <summary>
		/// Matches dictionary entries whose value is this very node, by reference, whatever the
		/// key.
		/// </summary>
		private sealed class NodeFilter
		{
			public TreeNode Node;
			internal bool MatchesValue(KeyValuePair<NodeListForm, TreeNode> pair)
			{
				return pair.Value == this.Node;
			}
		}
		/// <summary>
		/// Lazy sequence of ItemCatalog.HistoryItems labels, each with the Fj value replaced by the
		/// FK value. state is 0 before the first MoveNext, 1 after yielding, -1 while running or
		/// done, and -2 once disposed.
		/// </summary>
		private sealed class PathEnumerator : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
		{
			private int state;
			private string current;
			private int initialThreadId;
			private int index;
			[DebuggerHidden]
			public PathEnumerator(int state)
			{
				this.state = state;
				this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
			}
			string IEnumerator<string>.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}
			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}
			/// <summary>
			/// CurrentIndex is read on the first MoveNext, not at construction, and each later call
			/// advances one step until the index equals EntryCount. E.g. CurrentIndex 3 and
			/// EntryCount 5 yield the labels of items 3 and 4.
			/// </summary>
			bool IEnumerator.MoveNext()
			{
				int num = this.state;
				if (num != 0)
				{
					if (num != 1)
					{
						return false;
					}
					this.state = -1;
					this.index++;
				}
				else
				{
					this.state = -1;
					this.index = ItemCatalog.CurrentIndex;
				}
				if (this.index == ItemCatalog.EntryCount)
				{
					return false;
				}
				this.current = ItemCatalog.HistoryItems[this.index].label.Replace(Resources.StringTable.Fj(), Resources.StringTable.FK());
				this.state = 1;
				return true;
			}
			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}
			[DebuggerHidden]
			IEnumerator<string> IEnumerable<string>.GetEnumerator()
			{
				fenbeTix.PathEnumerator result;
				// An instance in state -2 hands itself out on its own thread; in every other case
				// a fresh one starting at state 0 is returned, so two walks never share an index.
				if (this.state == -2 && this.initialThreadId == Thread.CurrentThread.ManagedThreadId)
				{
					this.state = 0;
					result = this;
				}
				else
				{
					result = new fenbeTix.PathEnumerator(0);
				}
				return result;
			}
			[DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<string>)this).GetEnumerator();
			}
			[DebuggerHidden]
			void IDisposable.Dispose()
			{
				this.state = -2;
			}
		}
		/// <summary>
		/// Mirror of PathEnumerator that walks down from CurrentIndex - 1 to 0. E.g. CurrentIndex 3
		/// yields the labels of items 2, 1 and 0, and CurrentIndex 0 yields nothing.
		/// </summary>
		private sealed class ReversePathEnumerator : IEnumerable<string>, IEnumerable, IEnumerator<string>, IDisposable, IEnumerator
		{
			private int state;
			private string current;
			private int initialThreadId;
			private int index;
			[DebuggerHidden]
			public ReversePathEnumerator(int state)
			{
				this.state = state;
				this.initialThreadId = Thread.CurrentThread.ManagedThreadId;
			}
			string IEnumerator<string>.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}
			object IEnumerator.Current
			{
				[DebuggerHidden]
				get
				{
					return this.current;
				}
			}
			bool IEnumerator.MoveNext()
			{
				int num = this.state;
				if (num != 0)
				{
					if (num != 1)
					{
						return false;
					}
					this.state = -1;
					this.index--;
				}
				else
				{
					this.state = -1;
					this.index = ItemCatalog.CurrentIndex;
				}
				// index is one above the item read, so reaching 0 means item 0 has already been
				// yielded.
				if (this.index == 0)
				{
					return false;
				}
				this.current = ItemCatalog.HistoryItems[this.index - 1].label.Replace(Resources.StringTable.Fj(), Resources.StringTable.FK());
				this.state = 1;
				return true;
			}
			[DebuggerHidden]
			void IEnumerator.Reset()
			{
				throw new NotSupportedException();
			}
			[DebuggerHidden]
			IEnumerator<string> IEnumerable<string>.GetEnumerator()
			{
				fenbeTix.ReversePathEnumerator result;
				if (this.state == -2 && this.initialThreadId == Thread.CurrentThread.ManagedThreadId)
				{
					this.state = 0;
					result = this;
				}
				else
				{
					result = new fenbeTix.ReversePathEnumerator(0);
				}
				return result;
			}
			[DebuggerHidden]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<string>)this).GetEnumerator();
			}
			[DebuggerHidden]
			void IDisposable.Dispose()
			{
				this.state = -2;
			}
		}
		/// <summary>
		/// Marshals as two handles and a uint followed by fixed inline character buffers of 260 and
		/// 80; longer strings are cut to fit.
		/// </summary>
		private struct NativeFileEntry
		{
			public System.IntPtr FirstHandle;
			public System.IntPtr SecondHandle;
			public uint Attributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string FileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string AlternateName;
		}
		public struct NativeHandlePair
		{
			public System.IntPtr Owner;
			public System.IntPtr Target;
			public int Flags;
		}
		/// <summary>
		/// Runs methods on the thread pool and lets the owner stop and wait for them. pendingItems
		/// is touched only by Enqueue, PendingCount and WaitAll, never by pool threads.
		/// </summary>
		public class BackgroundWorkQueue
		{
			/// <summary>
			/// Only the callback's MethodInfo is kept, and it is invoked with a null target, so the
			/// callback must be a static method. WaitAll also needs args[0] to be a KeyStateHolder.
			/// </summary>
			public void Enqueue(WaitCallback callback, params object[] args)
			{
				WorkItem workItem = new WorkItem();
				workItem.Arguments = args;
				workItem.TargetMethod = callback.Method;
				workItem.DoneEvent = new AutoResetEvent(false);
				WorkItem item = workItem;
				this.pendingItems.Add(item);
				ThreadPool.QueueUserWorkItem(new WaitCallback(this.RunItem), item);
			}
			private void RunItem(object state)
			{
				WorkItem item = (WorkItem)state;
				try
				{
					// Exceptions from the invoked method arrive wrapped in
					// TargetInvocationException and are logged through ToString.
					item.TargetMethod.Invoke(null, item.Arguments);
				}
				catch (Exception ex)
				{
					LogMessage(0, false, ex.ToString());
				}
				finally
				{
					// DoneEvent is set even if the method throws, so WaitAll does not block on
					// that item.
					item.DoneEvent.Set();
				}
			}
			/// <summary>
			/// Counts items queued since the last WaitAll, whether finished or not.
			/// </summary>
			public int PendingCount()
			{
				return this.pendingItems.Count;
			}
			/// <summary>
			/// Goes through items in queue order: sets StopRequested on the first argument's
			/// KeyHandlerState, then blocks until that item's DoneEvent fires, while later items
			/// keep running. The list is cleared only after every wait, and a first argument of
			/// another type throws InvalidCastException before the clear.
			/// </summary>
			public void WaitAll()
			{
				using (System.Collections.Generic.List<WorkItem>.Enumerator enumerator = this.pendingItems.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						WorkItem item = enumerator.Current;
						((fenbeTix.KeyStateHolder)item.Arguments[0]).State.StopRequested = true;
						item.DoneEvent.WaitOne();
					}
				}
				this.pendingItems.Clear();
			}
			private readonly System.Collections.Generic.List<WorkItem> pendingItems = new System.Collections.Generic.List<WorkItem>();
			private class WorkItem
			{
				private MethodInfo targetMethod;
				private object[] arguments;
				private AutoResetEvent doneEvent;
				public MethodInfo TargetMethod
				{
					get
					{
						return this.targetMethod;
					}
					set
					{
						this.targetMethod = value;
					}
				}
				public object[] Arguments
				{
					get
					{
						return this.arguments;
					}
					set
					{
						this.arguments = value;
					}
				}
				public AutoResetEvent DoneEvent
				{
					get
					{
						return this.doneEvent;
					}
					set
					{
						this.doneEvent = value;
					}
				}
			}
		}
		/// <summary>
		/// StopRequested is set by BackgroundWorkQueue.WaitAll just before it waits on the item
		/// holding this state.
		/// </summary>
		public class KeyHandlerState
		{
			public bool StopRequested;
			public System.IntPtr NativeHandle = System.IntPtr.Zero;
			public EventHandler<KeyEventArgs> KeyHandler;
		}
		/// <summary>
		/// Passed as the first argument of queued work so WaitAll can reach State; several holders
		/// may share one State.
		/// </summary>
		public class KeyStateHolder
		{
			public fenbeTix.KeyHandlerState State;
			public System.IntPtr HookHandle;
			public KeyStateHolder(fenbeTix.KeyHandlerState state)
			{
				this.State = state;
			}
		}
	}
}
namespace App.Ui
{
	/// <summary>
	/// Code and Caption are plain stored values, and neither affects painting.
	/// </summary>
	internal class FlaggedLabel : Label
	{
		private int code;
		private string caption;
		public int Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}
		public string Caption
		{
			get
			{
				return this.caption;
			}
			set
			{
				this.caption = value;
			}
		}
		/// <summary>
		/// base.OnPaint is not called, so the Paint event is not raised, and when
		/// ExtensionRegistry.eqo is false nothing is drawn over the background. When it is true,
		/// Text is drawn antialiased at the top-left on one unwrapped line in ForeColor, ignoring
		/// TextAlign and Padding.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (fenbeTix.fenbeTix.ExtensionRegistry.eqo)
			{
				StringFormat format = new StringFormat
				{
					Alignment = StringAlignment.Near,
					FormatFlags = StringFormatFlags.NoWrap
				};
				e.Graphics.TextRenderingHint = global::System.Drawing.Text.TextRenderingHint.AntiAlias;
				e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), 0f, 0f, format);
			}
		}
	}
}
namespace App.Ui
{
	/// <summary>
	/// Professional tool-strip renderer that paints every item's text in one fixed color; the
	/// parameterless and table-only constructors use SystemColors.ControlText.
	/// </summary>
	public class TintedMenuRenderer : ToolStripProfessionalRenderer
	{
		private readonly global::System.Drawing.Color textColor;
		public TintedMenuRenderer() : this(null)
		{
		}
		public TintedMenuRenderer(ProfessionalColorTable table) : this(SystemColors.ControlText, table)
		{
		}
		public TintedMenuRenderer(global::System.Drawing.Color textColor, ProfessionalColorTable table) : base(table)
		{
			this.textColor = textColor;
		}
		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
			e.TextColor = this.textColor;
			base.OnRenderItemText(e);
		}
		protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
		{
			// ForeColor is also written onto each menu item as its background renders, so the item
			// keeps that color outside this renderer's text pass.
			e.Item.ForeColor = this.textColor;
			base.OnRenderMenuItemBackground(e);
		}
	}
}
