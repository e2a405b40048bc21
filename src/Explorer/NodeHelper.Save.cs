/*
 * Saves the catalog tree and its settings to a binary file, changes which tree node is selected,
 * builds text listings of the item list, and copies, writes or links the files behind tree nodes
 * into a target directory. A save writes to a temporary file first. The existing catalog is
 * deleted, with an optional backup first, and the temporary file is moved into its place only if
 * every tree was written. Selection sets shared state on fenbeTix.fenbeTix (FocusedNode,
 * ActiveNode, LastAppliedNode) and on TreeController, which BuildListingText and RestoreSelection
 * then read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;

namespace Explorer
{
	public partial class NodeHelper : DockForm
	{



		/// <summary>
		/// Returns true only when the whole write and the file replacement finish. A non-null
		/// rootNode makes it a partial save of that subtree: ChangeCount, IsLoaded, SavedVersion
		/// and the history ranges stay as they are. Any exception is logged and turns into a false
		/// result with an error dialog; it is not rethrown.
		/// </summary>
		public bool SaveWorkspace(string path, TreeNode rootNode, bool keepBackup)
		{
			// Filled by CountAndTagNodes and read by WriteCounts and WriteTree, so the counting
			// call must come before the tree is written.
			Dictionary<string, long> counts = new Dictionary<string, long>();
			bool success = true;
			bool partialSave = false;
			int firstCount = 0;
			int secondCount = 0;
			// Works on a copy, so clearing bits below does not change SavedFlags.
			int flags = SavedFlags;
			string tempPath = Path.ChangeExtension(path, StringTable.GetString331());
			// Cleared again before returning, so nothing the save leaves in it outlives this call.
			NodesById.Clear();
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Paired with EndTreeUpdate after the catch; because the catch takes every exception,
			// the pair always closes.
			this.BeginTreeUpdate();
			try
			{
				FileStream fileStream = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
				BinaryWriter binaryWriter = new BinaryWriter(fileStream, Encoding.UTF8);
				if (rootNode != null)
				{
					// A subtree save drops the extended-scan bits, so basePath below falls back to
					// the StringTable value instead of the catalog's parent folder.
					flags &= ~ExtendedScanMask;
				}
				// Header order: CatalogHeader, bys and byq as strings, then the flags. A reader
				// must consume the fields in exactly this order.
				binaryWriter.Write(fenbeTix.fenbeTix.CatalogHeader);
				binaryWriter.Write(fenbeTix.fenbeTix.bys.ToString());
				binaryWriter.Write(fenbeTix.fenbeTix.byq.ToString());
				binaryWriter.Write(flags);
				// basePath is given to ReplaceLimited for BaseDirectory and to every WriteTree
				// call.
				string basePath = ((flags & ExtendedScanMask) != 0) ? fenbeTix.fenbeTix.GetParentPath(((TreeItem)TreeView.Tag).FullPath) : StringTable.GetString6129();
				WriteEntries(binaryWriter, PrimaryEntries, StringTable.GetString0());
				WriteEntries(binaryWriter, SecondaryItems, StringTable.GetString0());
				WriteEntries(binaryWriter, Entries, StringTable.GetString0());
				binaryWriter.Write(DefaultView.ScanEnabled);
				binaryWriter.Write(DefaultView.Priority);
				binaryWriter.Write(DefaultView.Mode);
				binaryWriter.Write(fenbeTix.fenbeTix.ReplaceLimited(DefaultView.BaseDirectory, basePath, StringTable.aEO(), 1, true));
				binaryWriter.Write(DefaultView.PrimaryEntries);
				binaryWriter.Write(DefaultView.SecondaryEntries);
				binaryWriter.Write(DefaultView.TertiaryEntries);
				binaryWriter.Write(DefaultView.QuaternaryEntries);
				binaryWriter.Write(DefaultView.QuinaryEntries);
				binaryWriter.Write(DefaultView.SenaryEntries);
				// The icon table below writes iconKeys.Count only after WriteTree has been handed
				// this list, so the count matches what the list holds at that point.
				List<string> iconKeys = new List<string>(DisplayNames.Keys);
				// Full save. The node count written depends on settings: with eoo set, the whole
				// TreeView count; otherwise either the first root's descendant count
				// (NestAllDirectly) or the CountAndTagNodes result followed by the per-key counts.
				if (rootNode == null)
				{
					if (!fenbeTix.fenbeTix.ExtensionRegistry.eoo)
					{
						if (fenbeTix.fenbeTix.NestAllDirectly)
						{
							binaryWriter.Write(TreeView.Nodes[0].GetNodeCount(true));
						}
						else
						{
							binaryWriter.Write(CountAndTagNodes(TreeView.Nodes[0], true, -1L, ref firstCount, ref secondCount, counts));
							WriteCounts(binaryWriter, basePath, counts);
						}
					}
					else
					{
						binaryWriter.Write(TreeView.GetNodeCount(true));
					}
					// Stops at the first WriteTree failure, and also after the first root when eoo
					// is false. With no root nodes success stays true.
					foreach (TreeNode node in TreeView.Nodes)
					{
						if (!(success = WriteTree(binaryWriter, node, basePath, iconKeys, fenbeTix.fenbeTix.ExtensionRegistry.epl, counts)) || !fenbeTix.fenbeTix.ExtensionRegistry.eoo)
						{
							break;
						}
					}
				}
				else
				{
					// The subtree root is written with Kind 0 and set to 1 once WriteTree returns.
					partialSave = true;
					binaryWriter.Write(this.CountAndTagNodes(rootNode, true, -1L, ref firstCount, ref secondCount, counts));
					this.WriteCounts(binaryWriter, basePath, counts);
					((TreeItem)rootNode.Tag).Kind = 0;
					success = WriteTree(binaryWriter, rootNode, basePath, iconKeys, false, counts);
					((TreeItem)rootNode.Tag).Kind = 1;
				}
				// Icon table: count, then for each key the key, the IconLookup.c value, and two
				// length-prefixed PNG blobs (IconLookup, then LargeIconLookup).
				binaryWriter.Write(iconKeys.Count);
				foreach (string key in iconKeys)
				{
					binaryWriter.Write(key);
					binaryWriter.Write(fenbeTix.fenbeTix.IconLookup.c(key));
					using (Image image = fenbeTix.fenbeTix.IconLookup.A().Images[fenbeTix.fenbeTix.IconLookup.a(key)])
					{
						byte[] pngData;
						using (MemoryStream memoryStream = new MemoryStream())
						{
							image.Save(memoryStream, ImageFormat.Png);
							pngData = memoryStream.ToArray();
						}
						// The length prefix tells a reader how many PNG bytes follow.
						binaryWriter.Write(pngData.Length);
						binaryWriter.Write(pngData);
					}
					using (Image image2 = fenbeTix.fenbeTix.LargeIconLookup.A().Images[fenbeTix.fenbeTix.LargeIconLookup.a(key)])
					{
						byte[] pngData;
						MemoryStream memoryStream2 = new MemoryStream();
						try
						{
							image2.Save(memoryStream2, ImageFormat.Png);
							pngData = memoryStream2.ToArray();
							binaryWriter.Write(pngData.Length);
							binaryWriter.Write(pngData);
						}
						finally
						{
							if (memoryStream2 != null)
							{
								((IDisposable)memoryStream2).Dispose();
							}
						}
					}
				}
				// Name table with the same keys in the same order. A key with no DisplayNames
				// entry falls back to its file name, e.g. a key ending "\dir\b.ext" stores
				// "b.ext".
				binaryWriter.Write(iconKeys.Count);
				foreach (string key in iconKeys)
				{
					binaryWriter.Write(key);
					if (DisplayNames.ContainsKey(key))
					{
						binaryWriter.Write(DisplayNames[key]);
					}
					else
					{
						binaryWriter.Write(Path.GetFileName(key));
					}
				}
				// Progress settings in fixed order. Each label array is written as exactly 10
				// entries, so a shorter array throws here and the save fails.
				binaryWriter.Write(Progress.Kind);
				binaryWriter.Write(Progress.Level2Mark);
				binaryWriter.Write(Progress.Value2);
				binaryWriter.Write(Progress.Level2SingleStep);
				binaryWriter.Write(Progress.Level2BreakFlag);
				binaryWriter.Write(Progress.Level2Break);
				binaryWriter.Write(Progress.Level3Symbol);
				binaryWriter.Write(Progress.Level3SingleStep);
				binaryWriter.Write(Progress.Level3Prefix);
				binaryWriter.Write(Progress.Level3Halves);
				binaryWriter.Write(Progress.Level4Symbol);
				binaryWriter.Write(Progress.Level4SingleStep);
				binaryWriter.Write(Progress.Level4Prefix);
				for (int index = 0; index < 10; index++)
				{
					binaryWriter.Write(Progress.Level4Labels[index]);
				}
				binaryWriter.Write(Progress.Level5Symbol);
				binaryWriter.Write(Progress.Level5SingleStep);
				binaryWriter.Write(Progress.Level5Prefix);
				binaryWriter.Write(Progress.Level5Halves);
				binaryWriter.Write(Progress.Level5HalfMark);
				binaryWriter.Write(Progress.Level1Symbol);
				binaryWriter.Write(Progress.Value19);
				binaryWriter.Write(Progress.Value20);
				binaryWriter.Write(Progress.Level0SingleStep);
				for (int index = 0; index < 10; index++)
				{
					binaryWriter.Write(Progress.Level0Labels[index]);
				}
				// The writer is closed before the temporary file is moved, because the move needs
				// the file released.
				binaryWriter.Close();
				fileStream.Close();
				// On failure the existing catalog is left untouched.
				if (success)
				{
					if (File.Exists(path))
					{
						FileInfo fileInfo = new FileInfo(path);
						// A backup is made only when the caller asks, eqp is set and the file was
						// last saved under a SavedVersion different from bys. The backup name
						// embeds that older SavedVersion.
						if (keepBackup && fenbeTix.fenbeTix.ExtensionRegistry.eqp && SavedVersion != fenbeTix.fenbeTix.bys)
						{
							string backupPath = path + StringTable.GetString6130() + SavedVersion.ToString() + StringTable.GetString6131();
							ShellUtils.CopyOrMoveFile(false, true, path, backupPath);
							// A notice is shown only when eox is set and the backup name differs
							// from the catalog path. Its second and third checkboxes turn eqp and
							// eox off for later saves.
							if (fenbeTix.fenbeTix.ExtensionRegistry.eox && !path.Equals(backupPath, StringComparison.OrdinalIgnoreCase))
							{
								MessageDialog dialog = new MessageDialog(StringTable.GetString6132() + fenbeTix.fenbeTix.FormatDateCode(fenbeTix.fenbeTix.bys) + StringTable.GetString6133() + fenbeTix.fenbeTix.FormatDateCode(SavedVersion) + StringTable.GetString6134(), StringTable.GetString6135() + Path.GetFileName(backupPath), StringTable.GetString6136(), Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK, StringTable.GetString6137(), StringTable.GetString6138(), false, StringTable.gj(), StringTable.gK(), false)
								{
									ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
								};
								dialog.ShowDialog();
								fenbeTix.fenbeTix.ExtensionRegistry.eqp = !dialog.SecondOptionChecked;
								fenbeTix.fenbeTix.ExtensionRegistry.eox = !dialog.ThirdOptionChecked;
								dialog.Dispose();
							}
						}
						// The old file is deleted before the move because the destination must not
						// exist; Directory.Move also accepts a file path.
						if (File.Exists(path))
						{
							fileInfo.Delete();
						}
					}
					Directory.Move(tempPath, path);
					// Only a full save marks the catalog unchanged and records the current bys and
					// byq as its saved version and depth.
					if (!partialSave)
					{
						ChangeCount = 0;
						IsLoaded = true;
						fenbeTix.fenbeTix.LastSavedCatalog = this;
						SavedVersion = fenbeTix.fenbeTix.bys;
						Depth = fenbeTix.fenbeTix.byq;
					}
				}
			}
			catch (Exception ex)
			{
				// The message and the stack trace go to two separate log calls.
				fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetString6139() + ex.Message);
				fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
				success = false;
			}
			this.EndTreeUpdate();
			Cursor.Current = previousCursor;
			// The error dialog names the catalog file, not the temporary file.
			if (!success)
			{
				MessageDialog errorDialog = new MessageDialog(Path.GetFileName(((TreeItem)TreeView.Tag).FullPath) + StringTable.gt(), StringTable.GetString0(), StringTable.gU(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
				{
					ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
				};
				errorDialog.ShowDialog();
				errorDialog.Dispose();
			}
			else if (!partialSave)
			{
				// After a full save, each history slot's range is normalized. With CurrentIndex 2,
				// slot 2 gets rangeStart 0 and slot 1 gets rangeEnd 0. Slot 0 with (0, 5) becomes
				// (5, 5). Slot 2 with (7, 0) becomes (0, 0), because rangeEnd reads the
				// already-updated rangeStart.
				for (int index = 0; index < EntryCount; index++)
				{
					// The rangeStart update runs first; the rangeEnd line below depends on its new
					// value.
					HistoryItems[index].rangeStart = ((index == CurrentIndex) ? 0 : ((HistoryItems[index].rangeStart == 0) ? HistoryItems[index].rangeEnd : HistoryItems[index].rangeStart));
					HistoryItems[index].rangeEnd = ((index == CurrentIndex - 1) ? 0 : ((HistoryItems[index].rangeEnd == 0) ? HistoryItems[index].rangeStart : HistoryItems[index].rangeEnd));
				}
			}
			NodesById.Clear();
			return success;
		}

		/// <summary>
		/// Ignores nodes not attached to the tree. With no parent given, a node whose Kind is 0 or
		/// has bit 1 set is selected alone. Any other node is selected as a child of
		/// GetVisibleParent.
		/// </summary>
		public void TrySelectNode(bool useParent, TreeNode parent, TreeNode node, bool focus, bool open)
		{
			if (!IsAttachedToTree(node))
			{
				return;
			}
			if (parent == null)
			{
				if ((((TreeItem)node.Tag).Kind & 1) != 0 || ((TreeItem)node.Tag).Kind == 0)
				{
					this.ApplySelection(useParent, node, null, focus, open);
					return;
				}
			}
			if (parent == null)
			{
				parent = GetVisibleParent(node);
			}
			this.ApplySelection(useParent, parent, node, focus, open);
		}

		/// <summary>
		/// Same as ApplySelection with useParent true, so parent is the target for opening.
		/// </summary>
		public void SelectNode(TreeNode parent, TreeNode node, bool focus, bool open)
		{
			this.ApplySelection(true, parent, node, focus, open);
		}

		/// <summary>
		/// Selects parent in the tree, loads it into TreeController, and looks up child in the
		/// controller's list. If a list item is found, child becomes that item's node. Otherwise
		/// everything falls back to parent.
		/// </summary>
		public void ApplySelection(bool useParent, TreeNode parent, TreeNode child, bool focus, bool open)
		{
			// IsInternalDrag is true only while SelectedNode is assigned, so code reacting to that
			// assignment sees it set.
			fenbeTix.fenbeTix.IsInternalDrag = true;
			fenbeTix.fenbeTix.FocusedNode = (SourceNode = child);
			fenbeTix.fenbeTix.ActiveNode = (ScratchNode = parent);
			// target is used only in the branch where child's list item is found.
			TreeNode target = (useParent ? parent : child);
			TreeView.SelectedNode = parent;
			fenbeTix.fenbeTix.IsInternalDrag = false;
			fenbeTix.fenbeTix.TreeRoot[3].ShowNodes(GetSelectedNodes(parent), false, false, 0L, ExpandFlag, StringTable.GetString21() + GetNodeLabel(parent), true, true, false);
			RefreshPanel(((TreeItem)parent.Tag).Context.Nodes, parent);
			// With a child the history entry is (parent, child); without one it is (null, parent).
			this.AddHistoryEntry(fenbeTix.fenbeTix.ItemCatalog, (child != null) ? parent : null, child ?? parent);
			// The controller's delayed timer is stopped and the node is loaded directly.
			fenbeTix.fenbeTix.TreeController.DelayTimer.Stop();
			fenbeTix.fenbeTix.TreeController.LoadNode(parent, child, false, false, true, true);
			fenbeTix.fenbeTix.TreeController.ItemList.Tag = parent;
			List<ListViewItem> matchingItems = fenbeTix.fenbeTix.TreeController.GetMatchingItems(fenbeTix.fenbeTix.TreeController.ItemList);
			if (matchingItems != null)
			{
				fenbeTix.fenbeTix.TreeController.QueueRefresh(true, false, matchingItems);
			}
			ListViewItem listViewItem = fenbeTix.fenbeTix.TreeController.FindItemForNode(child);
			ExplorerView view;
			bool created;
			// If child is null or has no list item, or that item's Tag is null, control goes on to
			// the parent-only path below.
			if ((child = (TreeNode)listViewItem?.Tag) != null)
			{
				fenbeTix.fenbeTix.LastAppliedNode = child;
				if (focus)
				{
					fenbeTix.fenbeTix.TreeController.ItemList.Focus();
				}
				if (open)
				{
					// For a visible root, a new listing is opened on target. If ItemList is null,
					// the null-conditional comparison gives true and the opened item is null.
					if (IsVisibleRoot(target))
					{
						view = fenbeTix.fenbeTix.CreateListing(null, target, null, null, target, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out created);
						if (view != null)
						{
							fenbeTix.fenbeTix.RegisterDocument(view, null);
							fenbeTix.fenbeTix.OpenItem(view, null, target, (view.ItemList?.Items.Count != 0) ? view.ItemList?.Items[0] : null);
						}
						else
						{
							fenbeTix.fenbeTix.OpenItem(null, null, child, listViewItem);
						}
					}
					else
					{
						fenbeTix.fenbeTix.OpenItem(null, null, child, listViewItem);
					}
				}
				// The options panel is given target, which is parent when useParent is true.
				fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode> { target });
				return;
			}
			// Fallback path: the tree view takes focus and parent is opened. The first item of the
			// new view, or else of the controller list, is selected if there is one.
			fenbeTix.fenbeTix.LastAppliedNode = parent;
			if (focus)
			{
				TreeView.Focus();
			}
			if (open)
			{
				view = fenbeTix.fenbeTix.CreateListing(null, parent, null, null, parent, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out created);
				if (view != null)
				{
					fenbeTix.fenbeTix.RegisterDocument(view, null);
					fenbeTix.fenbeTix.OpenItem(view, null, parent, (view.ItemList.Items.Count != 0) ? view.ItemList.Items[0] : null);
				}
				else
				{
					fenbeTix.fenbeTix.OpenItem(null, null, parent, (fenbeTix.fenbeTix.TreeController.ItemList.Items.Count != 0) ? fenbeTix.fenbeTix.TreeController.ItemList.Items[0] : null);
				}
			}
			fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode> { parent });
		}

		/// <summary>
		/// Appends one line and returns the extended text. item.Tag must be a TreeNode whose Tag is
		/// a TreeItem when tags or paths are requested. E.g. number 3 with no tags and no path adds
		/// "3", the GetString191 separator, the item text and a newline.
		/// </summary>
		public string AppendItemText(ListViewItem item, int number, bool withTags, bool withPath, bool fileNameOnly, string text)
		{
			if (number != -1)
			{
				text = text + number + StringTable.GetString191();
			}
			if (withTags)
			{
				text = text + StringTable.Fx() + BuildNodeTags((TreeNode)item.Tag) + StringTable.gb();
			}
			text += item.Text;
			if (withPath)
			{
				if (fileNameOnly)
				{
					text = text + StringTable.WS() + Path.GetFileName(((TreeItem)((TreeNode)item.Tag).Tag).FullPath);
				}
				else
				{
					text = text + StringTable.WS() + ((TreeItem)((TreeNode)item.Tag).Tag).FullPath;
				}
			}
			text += Environment.NewLine;
			return text;
		}

		/// <summary>
		/// Returns GetString0 when the controller list is empty. Otherwise it returns a header of
		/// ActiveNode's path (optionally tagged) and a blank line, then the selected items or, if
		/// none are selected, all items.
		/// </summary>
		public string BuildListingText(int number, bool withTags, bool withPath, bool fileNameOnly)
		{
			string text = StringTable.GetString0();
			if (fenbeTix.fenbeTix.TreeController.ItemList.Items.Count != 0)
			{
				if (withTags)
				{
					text = text + StringTable.Fx() + BuildNodeTags(fenbeTix.fenbeTix.ActiveNode) + StringTable.gb();
				}
				text += fenbeTix.fenbeTix.ActiveNode.FullPath;
				text += Environment.NewLine;
				text += Environment.NewLine;
				if (fenbeTix.fenbeTix.TreeController.ItemList.SelectedItems.Count == 0)
				{
					for (int i = 0; i < fenbeTix.fenbeTix.TreeController.ItemList.Items.Count; i++)
					{
						// number is raised before each item, so passing 0 numbers lines from 1; -1
						// turns numbering off.
						if (number != -1)
						{
							number++;
						}
						text = this.AppendItemText(fenbeTix.fenbeTix.TreeController.ItemList.Items[i], number, withTags, withPath, fileNameOnly, text);
					}
				}
				else
				{
					foreach (ListViewItem selectedItem in fenbeTix.fenbeTix.TreeController.ItemList.SelectedItems)
					{
						if (number != -1)
						{
							number++;
						}
						text = this.AppendItemText(selectedItem, number, withTags, withPath, fileNameOnly, text);
					}
				}
			}
			return text;
		}

		public void RestoreSelection(TreeNode node)
		{
			// Clearing first means the next assignment is a change even when node is already
			// selected.
			TreeView.SelectedNode = null;
			// A null node reselects ActiveNode.
			TreeView.SelectedNode = node ?? fenbeTix.fenbeTix.ActiveNode;
		}

		public void RefreshView()
		{
			fenbeTix.fenbeTix.UiStyle.A(true, false);
		}

		public void RefreshList()
		{
			fenbeTix.fenbeTix.TreeController.AddNodesRecursive(true, RootNode, PendingNodes, null);
		}

		/// <summary>
		/// Does nothing unless ActiveHeader.ScanEnabled and its BaseDirectory exists. In alternate
		/// mode each node's Context.Title text is written to a file. Otherwise the file named by
		/// Context.CurrentName is copied or linked into targetDirectory. With includeFollowing,
		/// adjacent nodes after each node are processed as well.
		/// </summary>
		public void TransferNodes(List<TreeNode> nodes, bool useAlternate, bool includeFollowing, string targetDirectory)
		{
			if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
			{
				// The second and third dialog options carry text only for several nodes, following
				// nodes, or a single node with a non-empty source.
				bool showOptions = includeFollowing || nodes.Count != 1 || (useAlternate ? (((TreeItem)nodes[0].Tag).Context.Title != StringTable.GetString0()) : (((TreeItem)nodes[0].Tag).Context.CurrentName != StringTable.GetString0()));
				// Initial option states come from Priority bits 65536/131072 and 1048576/2097152,
				// chosen by useAlternate.
				MessageDialog dialog = new MessageDialog((useAlternate ? StringTable.Hg() : StringTable.HG()) + StringTable.GetString6140(), useAlternate ? StringTable.GetString6141() : StringTable.GetString0(), StringTable.GetString6142(), Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No, includeFollowing ? StringTable.GetString6143() : StringTable.GetString0(), includeFollowing ? StringTable.GetString6144() : StringTable.GetString0(), false, showOptions ? (StringTable.GetString6145() + (useAlternate ? StringTable.GetString6147() : StringTable.GetString6146()) + StringTable.GetString6148()) : StringTable.GetString0(), showOptions ? (StringTable.GetString6149() + (useAlternate ? StringTable.GetString6147() : StringTable.GetString6146()) + StringTable.GetString6150()) : StringTable.GetString0(), (ActiveHeader.Priority & (useAlternate ? 65536 : 131072)) == 0, StringTable.GetString6151(), StringTable.GetString6152() + (useAlternate ? StringTable.GetString6153() : StringTable.GetString0()), (ActiveHeader.Priority & (useAlternate ? 1048576 : 2097152)) != 0, useAlternate ? ActiveHeader.TertiaryTokens : null, useAlternate ? 2 : 0)
				{
					ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
				};
				DialogResult result = dialog.ShowDialog();
				includeFollowing = dialog.FirstOptionChecked;
				bool updateNodes = dialog.SecondOptionChecked;
				bool asLink = dialog.ThirdOptionChecked;
				int tokenIndex = dialog.SavedComboIndex;
				dialog.Dispose();
				if (result == DialogResult.Yes)
				{
					// Once the user ticks the third option on the overwrite or replace prompt, the
					// stored answer is reused for every later conflict.
					bool askOverwrite = true;
					bool askReplace = true;
					DialogResult overwriteAnswer = DialogResult.Yes;
					DialogResult replaceAnswer = DialogResult.Yes;
					foreach (TreeNode item in nodes)
					{
						result = DialogResult.Yes;
						TreeNode node = item;
						do
						{
							result = DialogResult.Yes;
							string targetPath = StringTable.GetString0();
							string existingPath = StringTable.GetString0();
							bool existingIsLink = false;
							// A node with an empty FullPath or Order 2 gets no target and is
							// skipped, but the loop still moves on to following nodes.
							if (((TreeItem)node.Tag).FullPath != StringTable.GetString0())
							{
								if (((TreeItem)node.Tag).Order == 1)
								{
									// Order 1 drops the source extension. E.g. FullPath ending
									// "track.abc" with CurrentName "notes.txt" gives
									// targetDirectory, the separator, "track" and ".txt".
									targetPath = targetDirectory + StringTable.GetString20() + Path.GetFileNameWithoutExtension(((TreeItem)node.Tag).FullPath);
								}
								else if (((TreeItem)node.Tag).Order != 2)
								{
									targetPath = targetDirectory + StringTable.GetString20() + Path.GetFileName(((TreeItem)node.Tag).FullPath);
								}
							}
							if (targetPath != StringTable.GetString0())
							{
								string sourcePath;
								if (useAlternate)
								{
									sourcePath = ((TreeItem)node.Tag).Context.Title;
									// An empty source clears targetPath, so that node is skipped.
									targetPath = ((sourcePath != StringTable.GetString0()) ? (targetPath + ActiveHeader.TertiaryTokens[tokenIndex]) : StringTable.GetString0());
								}
								else
								{
									sourcePath = ((TreeItem)node.Tag).Context.CurrentName;
									targetPath = ((sourcePath != StringTable.GetString0()) ? (targetPath + Path.GetExtension(sourcePath)) : StringTable.GetString0());
								}
								if (targetPath != StringTable.GetString0())
								{
									if (asLink)
									{
										// The FO suffix marks a link target; the alternate branch
										// strips it again to get the text file path.
										targetPath += StringTable.FO();
									}
									// Priority bit 0x400000 skips the existence check and its
									// prompt; the replace prompt below is skipped too.
									if ((ActiveHeader.Priority & 0x400000) == 0 && File.Exists(targetPath))
									{
										if (askOverwrite)
										{
											// A Cancel button is offered only when several nodes
											// were given.
											MessageDialog overwriteDialog = new MessageDialog(StringTable.GetString6154() + Path.GetFileName(targetPath) + StringTable.GetString6155(), StringTable.aFQ(), StringTable.GetString6156(), Font, SystemIcons.Question, 3, (nodes.Count != 1) ? DialogResult.Cancel : DialogResult.None, DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), false, (nodes.Count != 1 || includeFollowing) ? StringTable.GetString6157() : StringTable.GetString0(), (nodes.Count != 1 || includeFollowing) ? StringTable.GetString6158() : StringTable.GetString0(), false)
											{
												ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
											};
											overwriteAnswer = (result = overwriteDialog.ShowDialog());
											askOverwrite = !overwriteDialog.ThirdOptionChecked;
											overwriteDialog.Dispose();
										}
										else
										{
											result = overwriteAnswer;
										}
									}
									if (result == DialogResult.Yes)
									{
										if (((TreeItem)node.Tag).Order == 1)
										{
											// Looks for an existing file for this node:
											// PrimaryEntries for Order 1 (first argument from bit
											// 0x4000), SecondaryEntries otherwise.
											existingPath = FindMatchingPath((ActiveHeader.Priority & 0x4000) == 0, true, asLink, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryEntries, null, useAlternate ? fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens : fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out existingIsLink);
										}
										else if (((TreeItem)node.Tag).Order != 2)
										{
											existingPath = FindMatchingPath(false, true, asLink, false, fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryEntries, null, useAlternate ? fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens : fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out existingIsLink);
										}
										if (existingPath != StringTable.GetString0())
										{
											// An existing file counts only if it is the same kind
											// (link or not) and a different path. Otherwise
											// existingPath is cleared so it is not recycled later.
											if (existingIsLink == asLink && !targetPath.Equals(existingPath, StringComparison.OrdinalIgnoreCase))
											{
												if ((ActiveHeader.Priority & 0x400000) == 0 & askReplace)
												{
													MessageDialog replaceDialog = new MessageDialog(StringTable.GetString6159() + (existingIsLink ? StringTable.HJ() : StringTable.GetString0()) + StringTable.GetString6160() + (existingIsLink ? StringTable.HJ() : StringTable.GetString0()) + StringTable.GetString6161(), StringTable.aWz(), StringTable.GetString6159() + (existingIsLink ? StringTable.HJ() : StringTable.GetString0()) + StringTable.GetString6162(), Font, SystemIcons.Question, 3, (nodes.Count != 1) ? DialogResult.Cancel : DialogResult.None, DialogResult.Yes, DialogResult.No, StringTable.GetString0(), StringTable.GetString0(), false, (nodes.Count != 1) ? StringTable.GetString6163() : StringTable.GetString0(), (nodes.Count != 1) ? StringTable.GetString6164() : StringTable.GetString0(), false)
													{
														ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
													};
													replaceAnswer = (result = replaceDialog.ShowDialog());
													askReplace = !replaceDialog.ThirdOptionChecked;
													replaceDialog.Dispose();
												}
												else
												{
													result = replaceAnswer;
												}
											}
											else
											{
												existingPath = StringTable.GetString0();
											}
										}
										if (result == DialogResult.Yes)
										{
											bool done = true;
											// From here existingIsLink describes the operation
											// just performed, which picks the wording of the error
											// dialog.
											existingIsLink = asLink;
											if (useAlternate)
											{
												// The text goes to the path without the link suffix;
												// with asLink a shortcut at targetPath then points
												// to it.
												string textPath = asLink ? targetPath.Substring(0, targetPath.Length - StringTable.FO().Length) : targetPath;
												if (ShellUtils.WriteFileText(sourcePath, textPath))
												{
													if (asLink)
													{
														done = ShellUtils.CreateShortcut(textPath, targetPath);
													}
													// The node is recorded in ActiveEntry before and
													// after the change. Its Title is cleared, BoldFlag
													// and bit 62 of Created are set, and ChangeCount bit
													// 0 marks the catalog as changed.
													if (updateNodes & done)
													{
														ActiveEntry.AddNode(StringTable.GetString6165(), ChangeCount, true, node);
														((TreeItem)node.Tag).Context.Title = StringTable.GetString0();
														((TreeItem)node.Tag).Context.Offset |= BoldFlag;
														((TreeItem)node.Tag).Created |= 4611686018427387904L;
														this.ApplyNodeColor(node, false, false);
														ChangeCount |= 1;
														ActiveEntry.AddNode(StringTable.GetString6165(), ChangeCount, false, node);
													}
												}
											}
											else
											{
												// When source and target are the same path, nothing
												// is copied and done stays true.
												if (asLink)
												{
													done = ShellUtils.CreateShortcut(sourcePath, targetPath);
												}
												else if (!sourcePath.Equals(targetPath, StringComparison.OrdinalIgnoreCase))
												{
													done = ShellUtils.CopyOrMoveFile(true, true, sourcePath, targetPath);
												}
												// In plain mode, updating nodes means removing the
												// node through RemoveSelectedChild.
												if (updateNodes & done)
												{
													this.RemoveSelectedChild(node);
												}
											}
											if (!done)
											{
												MessageDialog errorDialog = new MessageDialog((existingIsLink ? StringTable.HI() : StringTable.Sy()) + StringTable.GetString6166() + sourcePath + StringTable.GetString6167(), StringTable.GetString0(), (existingIsLink ? StringTable.HI() : StringTable.Sy()) + StringTable.GetString6168(), Font, SystemIcons.Error, 3, DialogResult.None, (nodes.Count != 1) ? DialogResult.Cancel : DialogResult.None, DialogResult.OK)
												{
													ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
												};
												// With several nodes the error dialog offers Cancel,
												// which stops the whole transfer.
												result = errorDialog.ShowDialog();
												errorDialog.Dispose();
											}
											else if (existingPath != StringTable.GetString0() && Path.GetDirectoryName(existingPath).StartsWith(ActiveHeader.BaseDirectory, StringComparison.OrdinalIgnoreCase))
											{
												ShellUtils.RecycleFile(true, existingPath);
											}
										}
									}
								}
							}
							// Cancel from any prompt ends the inner loop here and then returns
							// from the method.
							if (result == DialogResult.Cancel)
							{
								break;
							}
							// The next node is searched relative to both the starting item and the
							// current node; null ends the inner loop.
							node = FindAdjacentNode(item, true, true, true, false, true, node);
						}
						while (includeFollowing && node != null);
						if (result == DialogResult.Cancel)
						{
							return;
						}
					}
				}
			}
		}
	}
}
