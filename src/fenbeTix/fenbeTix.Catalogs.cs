/*
 * Opens, loads, saves and closes tree documents, and keeps the open windows consistent with them.
 * The active document is the shared ItemCatalog; the open ones are kept in treePages. OpenDocument
 * and AddDocument swap in a new NodeHelper and put the previous one back if loading or docking
 * fails. Any change of document goes through ConfirmDiscardChanges, which may call SaveDocument,
 * which falls back to SaveDocumentAs. After nodes are removed, the cleanup helpers check the node
 * each window shows and close the hosting form when that node is no longer in a tree. Extension
 * indexes map file extensions to entry ids and are used when files are added.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Explorer;
using static System.IO.Path;

namespace fenbeTix
	{
	public partial class fenbeTix: Form
		{
		/// <summary>
		/// Gathers entries by id from three sources in order: the caller's list, then
		/// ItemCatalog.SecondaryItems, then ItemCatalog.Entries. It then maps every collected id by
		/// extension. Because the method is static and reads ItemCatalog, a catalog must be set
		/// before it is called.
		/// </summary>
		public static Dictionary<string, List<ulong>> BuildExtensionIndex(List<ClassDataControl.NodeEntry> entries, bool includeAll)
			{
			Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
			AddEntriesById(entriesById, entries, includeAll);
			AddEntriesById(entriesById, ItemCatalog.SecondaryItems, includeAll);
			AddEntriesById(entriesById, ItemCatalog.Entries, includeAll);
			// All keys are passed, so every id that AddEntriesById stored takes part in the
			// mapping.
			return MapKeysByExtension(entriesById, new List<ulong>(entriesById.Keys));
			}
		/// <summary>
		/// Builds a lookup from extension key to the ids whose entries list that extension. Ids
		/// missing from entriesById are skipped. Each key's list holds no duplicates. Example: one
		/// entry for id 7 with Extensions ".txt.log" yields parts "txt" and "log". Id 7 is then
		/// added under the prefixed key for each part.
		/// </summary>
		public static Dictionary<string, List<ulong>> MapKeysByExtension(Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById, List<ulong> ids)
			{

			Dictionary<string, List<ulong>> result = new Dictionary<string, List<ulong>>();
			foreach(ulong id in ids)
				{
				if(entriesById.ContainsKey(id))
					{
					foreach(ClassDataControl.NodeEntry entry in entriesById[id])
						{
						// Entries whose Extensions equals GetString0 add no keys.
						if(entry.Tag.Extensions != Resources.StringTable.GetString0())
							{
							// The first character is dropped before splitting, so a leading dot
							// does not produce an empty first part.
							string[] parts = entry.Tag.Extensions.Substring(1).Split(new char[] { '.' });
							foreach(string part in parts)
								{
								// AddFiles looks keys up with the lowercased result of
								// Path.GetExtension. The prefix plus the part must take that form
								// to match. The parts themselves are not lowercased here.
								string key = Resources.StringTable.GetString191() + part;
								if(result.ContainsKey(key))
									{
									// One id can own several entries, and several entries can name
									// the same extension, so membership is checked before adding.
									if(!result[key].Contains(id))
										{
										result[key].Add(id);
										}
									}
								else
									{
									result.Add(key, new List<ulong>());
									result[key].Add(id);
									}
								// Shared entries also put their Stamp under the same key, so a
								// key's list can mix ids and stamps. The same duplicate check
								// applies to both.
								if(entry.Tag.IsShared)
									{
									if(!result[key].Contains(entry.Stamp))
										{
										result[key].Add(entry.Stamp);
										}
									}
								}
							}
						}
					}
				}
			return result;
			}
		/// <summary>
		/// Returns false when the path is neither an existing file nor an existing directory, or
		/// when starting the process throws. In the program branch, the result stays true from the
		/// existence check unless an exception occurs. When programPath equals GetString0, the path
		/// itself is started. Otherwise the given program is started with the path appended to
		/// GetString342 as its arguments.
		/// </summary>
		public bool OpenPath(string path, string programPath)
			{
			bool exists = File.Exists(path) || Directory.Exists(path);
			bool result = exists;
			if(!exists)
				{
				MessageDialog missingDialog = new MessageDialog(path + Resources.StringTable.String665(), Resources.StringTable.GetString0(), Resources.StringTable.String666(), UiStyle.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
				missingDialog.ShowDialog();
				missingDialog.Dispose();
				}
			else if(programPath != Resources.StringTable.GetString0())
				{
				try
					{
					ProcessStartInfo programStart = new ProcessStartInfo()
						{
						FileName = programPath,
						Arguments = Resources.StringTable.GetString342() + path,
						WorkingDirectory = GetDirectoryName(programPath) ?? Resources.StringTable.GetString0()
						};
					Process.Start( programStart );
					}
				catch(Exception programError)
					{
					// The message and the stack trace are logged as two entries with different
					// flags before the dialog is shown.
					LogMessage(0, true, Resources.StringTable.String667() + programError.Message);
					LogMessage(0, false, programError.StackTrace);
					MessageDialog programDialog = new MessageDialog(GetFileName(path) + Resources.StringTable.String668(), Resources.StringTable.GetString0(), Resources.StringTable.String669(), UiStyle.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
					programDialog.ShowDialog();
					programDialog.Dispose();
					result = false;
					}
				}
			else
				{
				try
					{
					ProcessStartInfo pathStart = new ProcessStartInfo()
						{
						FileName = path,
						WorkingDirectory = GetDirectoryName(path) ?? Resources.StringTable.GetString0()
						};
					Process.Start( pathStart );
					result = true;
					}
				catch(Exception pathError)
					{
					LogMessage(0, true, Resources.StringTable.String670() + pathError.Message);
					LogMessage(0, false, pathError.StackTrace);
					MessageDialog pathDialog = new MessageDialog(GetFileName(path) + Resources.StringTable.String671(), Resources.StringTable.GetString0(), Resources.StringTable.String666(), UiStyle.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
					pathDialog.ShowDialog();
					pathDialog.Dispose();
					result = false;
					}
				}
			return result;
			}
		public static void ResetPending(int milliseconds)
			{
			}
		/// <summary>
		/// Creates a new empty document and docks it as the active one. IsDocking is true only for
		/// the DockContent call and is reset on both branches. On success the page is recorded and
		/// DocumentCounter advances, so the next BuildTree gets a new number. On failure the
		/// previous catalog is restored, and the counter and treePages stay unchanged.
		/// </summary>
		public bool AddDocument(int mode)
			{
			NodeHelper previous = ItemCatalog;
			ItemCatalog = new NodeHelper();
			BuildTree(DocumentCounter, mode);
			ItemCatalog.IsDocking = true;
			if(DockHost.MainPanel.DockContent(ItemCatalog, DockStyle.Fill))
				{
				treePages.Add(ItemCatalog);
				DocumentCounter++;
				}
			else
				{
				ItemCatalog.IsDocking = false;
				LogMessage(0, true, Resources.StringTable.String672());
				ItemCatalog = previous;
				MessageDialog errorDialog = new MessageDialog(Resources.StringTable.String673(), Resources.StringTable.GetString0(), Resources.StringTable.String674(), UiStyle.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
				errorDialog.ShowDialog();
				errorDialog.Dispose();
				return false;
				}
			ItemCatalog.IsDocking = false;
			return true;
			}
		/// <summary>
		/// Returns true whether or not a file was chosen or opened. The remembered folder moves
		/// only after OpenDocument succeeds, so a failed open keeps the last good folder.
		/// </summary>
		public bool ShowOpenDialog(int mode)
			{
			bool result = true;
			OpenDialog.FileName = Resources.StringTable.GetString0();
			OpenDialog.FilterIndex = 1;
			OpenDialog.Filter = FileFilter + Resources.StringTable.String675();

			if(OpenDialog.ShowDialog() == DialogResult.OK && OpenDocument(OpenDialog.FileName, mode))
				{
				OpenDialog.InitialDirectory = GetDirectoryName(OpenDialog.FileName);
				}
			return result;
			}
		/// <summary>
		/// With ChangeCount at zero this returns true without asking. Yes proceeds only if
		/// SaveDocument succeeds. No proceeds without saving. Cancel, or any other dialog result
		/// that is neither Yes nor Cancel, goes on as follows: Cancel stops, and the rest proceed.
		/// </summary>
		public bool ConfirmDiscardChanges()
			{
			bool proceed = true;
			if(ItemCatalog.ChangeCount != 0)
				{
				MessageDialog questionDialog = new MessageDialog(GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + Resources.StringTable.String676(), Resources.StringTable.String677(), Resources.StringTable.String678(), Font, SystemIcons.Question, 3, DialogResult.Yes, DialogResult.No, DialogResult.Cancel) { ShowInTaskbar = ShowInTaskbar };
				DialogResult answer = questionDialog.ShowDialog();
				questionDialog.Dispose();
				if(answer == DialogResult.Yes)
					{
					proceed = SaveDocument();
					}
				else if(answer == DialogResult.Cancel)
					{
					proceed = false;
					}
				}
			return proceed;
			}
		/// <summary>
		/// Despite the name, this reads the file at path into ItemCatalog through LoadIndex, after
		/// ConfirmDiscardChanges has allowed it. On success the root tag is marked as backed by
		/// that file, with Kind 1, Order 0 and FullPath set to path, and its versions are set. The
		/// tree is focused whatever the outcome.
		/// </summary>
		public bool SaveToPath(string path, bool asNew, int mode)
			{
			bool result;
			// If the user cancels here, nothing is loaded and no error is shown; false is returned
			// after focusing.
			if(result = ConfirmDiscardChanges())
				{
				if(ExtensionRegistry.ListOnSave != 0)
					{
					// When ListOnSave is nonzero, the current top node is handed to TreeRoot[2]
					// with a label built from its tags and text, before the catalog is reloaded.
					TreeRoot[2].ResetItemSource(new List<TreeNode>() { ItemCatalog.TreeView.Nodes[0] }, Resources.StringTable.String567() + NodeHelper.BuildNodeTags(ItemCatalog.TreeView.Nodes[0]) + Resources.StringTable.String679() + ItemCatalog.TreeView.Nodes[0].Text);
					ItemCatalog.ExpandedNodes = new List<TreeNode>() { ItemCatalog.TreeView.Nodes[0] };
					}
				if(result = ItemCatalog.LoadIndex(path, null, asNew, mode))
					{
					((TreeItem)ItemCatalog.TreeView.Tag).Kind = 1;
					((TreeItem)ItemCatalog.TreeView.Tag).Order = 0;
					((TreeItem)ItemCatalog.TreeView.Tag).FullPath = path;
					// The chained assignment gives SavedVersion and Depth the same value, the
					// registry's CurrentVersion.
					ItemCatalog.SavedVersion = ItemCatalog.Depth = ExtensionRegistry.CurrentVersion;
					ExtensionRegistry.SetItemSelected(((TreeItem)ItemCatalog.TreeView.Tag).FullPath, true);
					LoadRecentButtons();
					if(!ExtensionRegistry.OwnerDrawNodes)
						{
						ItemCatalog.ApplyNodeColor(ItemCatalog.TreeView.Nodes[0], false, true);
						}
					if(ItemCatalog.AutoExport.Enabled)
						{
						// Auto export is checked only when enabled. A missing folder produces one
						// warning, and the setting is then switched off in memory.
						if(!Directory.Exists(ItemCatalog.AutoExport.Folder))

							{
							MessageDialog warningDialog = new MessageDialog(path + Resources.StringTable.String680(), Resources.StringTable.String681(), Resources.StringTable.String682(), Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
							warningDialog.ShowDialog();
							warningDialog.Dispose();
							ItemCatalog.AutoExport.Enabled = false;
							}
						}
					}
				else
					{
					MessageDialog errorDialog = new MessageDialog(path + Resources.StringTable.String683(), Resources.StringTable.GetString0(), Resources.StringTable.String684(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
					errorDialog.ShowDialog();
					errorDialog.Dispose();
					}
				}
			ItemCatalog.TreeView.Focus();
			return result;
			}
		/// <summary>
		/// If another open document already has this path, that document is activated instead of
		/// being loaded twice. Otherwise a new catalog is built and loaded through SaveToPath while
		/// the old one is frozen: its updates are suspended and its form and controls are disabled.
		/// On failure the old catalog becomes active again. The unlock steps after loading mirror
		/// the lock steps before it, so both paths leave the UI re-enabled.
		/// </summary>
		public bool OpenDocument(string path, int mode)
			{
			bool result;
			if(result = CheckFileExists(path))
				{
				NodeHelper existing = FindTreeForPath(path, null);
				if(existing == null)
					{
					ActivationEnabled = false;
					existing = ItemCatalog;
					existing.BeginTreeUpdate();
					ItemCatalog = new NodeHelper();
					ItemCatalog.BeginTreeUpdate();
					BuildTree(DocumentCounter, mode);
					SyncEnabled = false;
					SetControlsEnabled(existing, false);
					SetFormEnabled(existing, false);
					// Owner drawing is off during loading. On success the mode is restored from
					// OwnerDrawNodes.
					ItemCatalog.TreeView.DrawMode = TreeViewDrawMode.Normal;
					// Toggle is called once here and once after loading, so the two calls pair up
					// whatever the outcome.
					RedrawLock.Toggle();
					if(result = SaveToPath(path, true, mode))
						{
						ItemCatalog.IsDocking = true;
						DockHost.MainPanel.DockContent(ItemCatalog, DockStyle.Fill);
						ItemCatalog.IsDocking = false;
						CaptureTreeNodes(ItemCatalog);
						treePages.Add(ItemCatalog);
						((DockForm)ItemCatalog).TabText = ItemCatalog.Text = GetFileNameWithoutExtension(path);
						ItemCatalog.TreeView.DrawMode = ExtensionRegistry.OwnerDrawNodes ? TreeViewDrawMode.OwnerDrawText : TreeViewDrawMode.Normal;
						// SavedVersion is set to CurrentVersion here, so the version test below
						// compares the registry's current version, not the file's.
						ItemCatalog.SavedVersion = ItemCatalog.Depth = ExtensionRegistry.CurrentVersion;
						DocumentCounter++;
						if(ItemCatalog.ShowOpenNotice)
							{
							MessageDialog noticeDialog = new MessageDialog(Resources.StringTable.String685() + ItemCatalog.Text + Resources.StringTable.String686(), Resources.StringTable.GetString0(), Resources.StringTable.String687(), Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false) { ShowInTaskbar = ShowInTaskbar };
							noticeDialog.ShowDialog();
							noticeDialog.Dispose();
							}
						else if(ItemCatalog.SavedVersion < 20800)
							{
							ReservedHook();
							}
						}
					else
						{
						ItemCatalog = existing;
						}
					// Runs on both outcomes, undoing the disabling done before loading.
					RedrawLock.Toggle();
					SyncEnabled = true;
					SetFormEnabled(existing, true);
					SetControlsEnabled(existing, true);
					existing.EndTreeUpdate();
					ItemCatalog.EndTreeUpdate();
					}
				else
					{
					ItemCatalog = existing;
					ItemCatalog.SetExpanded(true);
					}
				}
			// Focus is given only when the active tree has nodes.
			if(ItemCatalog.TreeView?.Nodes.Count != 0)
				{
				ItemCatalog.TreeView.Focus();
				}
			// Reset even when CheckFileExists failed and the flag was never cleared.
			ActivationEnabled = true;
			return result;
			}
		/// <summary>
		/// Only File.Exists is checked, so a directory path fails here and is reported as missing.
		/// </summary>
		public bool CheckFileExists(string path)
			{
			if(!File.Exists(path))
				{
				MessageDialog errorDialog = new MessageDialog(path + Resources.StringTable.String688(), Resources.StringTable.GetString0(), Resources.StringTable.String684(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
				errorDialog.ShowDialog();
				errorDialog.Dispose();
				return false;
				}
			return true;
			}
		/// <summary>
		/// Returns true only when the document was actually removed. The top and active nodes are
		/// read before the confirmation, which can save. The recent-files entry records which node
		/// was active. When this was the only page, a fresh empty document replaces it and false is
		/// returned.
		/// </summary>
		public bool CloseDocument(int mode)
			{
			bool closed;
			TreeNode topNode = ItemCatalog.RootNode;
			TreeNode activeNode = ItemCatalog.SourceNode;

			if(closed = ConfirmDiscardChanges())
				{
				string key = ((TreeItem)ItemCatalog.TreeView.Tag).FullPath.ToLower();

				// Removing and then inserting at index 0 moves an existing entry to the front
				// instead of listing it twice.
				if(ExtensionRegistry.RecentFiles.Contains(key))
					{
					ExtensionRegistry.RecentFiles.Remove(key);
					}
				// The stored value is the path key from the top node to the active node.
				// GetString20 is appended when they are the same node.
				ExtensionRegistry.RecentFiles.Insert(0, key, NodeHelper.BuildPathKey(topNode, activeNode, Resources.StringTable.GetString0()) + (topNode == activeNode ? Resources.StringTable.GetString20() : Resources.StringTable.GetString0()));
				if(treePages.Count > 1)
					{
					treePages.Remove(ItemCatalog);
					}
				else
					{
					DocumentCounter = 1;
					// The postfix increment passes 1 to BuildTree and leaves the counter at 2.
					BuildTree(DocumentCounter++, mode);
					// The assignments run right to left, so every listed navigation reference ends
					// up on the new tree's first node.
					dockWindows[0].lastSelectedNode = dockWindows[0].NextNode = dockWindows[0].CurrentNode = RootNode = CurrentNode = HomeNode = ItemCatalog.SourceNode = ItemCatalog.RootNode = ItemCatalog.TreeView.Nodes[0];
					ResetNavigation();
					OpenItem(null, null, RootNode, null);
					closed = false;
					}
				PendingSelection = null;
				}
			return closed;
			}
		private void OnExitRequested(object sender, EventArgs e)
			{
			ItemCatalog.Close();
			}
		/// <summary>
		/// Redirects windows whose current node has left its tree to the node recorded in that
		/// node's tag. TreeNode.TreeView is null once a node is removed. Window 0 gets one fallback
		/// step and is never closed. Other tree-mode windows that are hosted, and whose fallback is
		/// also missing or detached, have their hosting form closed.
		/// </summary>
		public static void RepairNodeReferences()
			{
			if(dockWindows[0].CurrentNode != null && dockWindows[0].CurrentNode.TreeView == null)
				{
				dockWindows[0].CurrentNode = ((TreeItem)dockWindows[0].CurrentNode.Tag).PrevNode;
				}
			int index = 1;
			while(dockWindows.Count > index)
				{
				if(dockWindows[index].InTreeMode && ((DockForm)dockWindows[index]).ParentHost != null
				 && dockWindows[index].CurrentNode != null)
					{
					if(dockWindows[index].CurrentNode.TreeView == null)
						{
						dockWindows[index].CurrentNode = dockWindows[index].NextNode = ((TreeItem)dockWindows[index].CurrentNode.Tag).PrevNode;
						if(dockWindows[index].CurrentNode?.TreeView == null)
							{
							if(((DockForm)dockWindows[index]).ParentHost.FindForm() is var hostForm && hostForm != null)
								{
								hostForm.Close();
								}
							// The index is not advanced. If closing removed this window from
							// dockWindows, the next window now sits at this index. If it did not,
							// this slot is checked again with its updated CurrentNode.
							continue;
							}
						}
					}
				index++;
				}
			}
		public static void CloseOrphanedFileWindows()
			{
			// The keys are copied first because nodeLists is modified inside the loop. Unhosted
			// windows are dropped from the map. Hosted windows whose root node is detached have
			// their host form closed.
			List<NodeListForm> windows = nodeLists.Keys.ToList();
			foreach(NodeListForm window in windows)
				{
				if(((DockForm)window).ParentHost != null)
					{
					if(!NodeHelper.IsAttachedToTree(window.RootNode))
						{
						((DockForm)window).ParentHost.FindForm().Close();
						}
					}
				else
					{
					nodeLists.Remove(window);
					}
				}
			}
		public static void CloseOrphanedFolderWindows()
			{
			// Iterates over a copy so that removing from browsers during the loop is allowed.
			// Hosted browsers whose source node is detached are closed, and unhosted ones are
			// dropped.
			foreach(BrowserForm browser in browsers.ToList())
				{
				if(((DockForm)browser).ParentHost != null)
					{
					if(!NodeHelper.IsAttachedToTree(browser.SourceNode))
						{
						((DockForm)browser).ParentHost.FindForm().Close();
						}
					}
				else
					{
					browsers.Remove(browser);
					}
				}
			}

		public static void CloseAllWindows()
			{
			// Passing null keeps no browser, because every listed browser differs from null.
			CloseWindowsExcept(null);
			}

		/// <summary>
		/// Clears the three shared viewers, then handles every browser except keep. A hosted
		/// browser whose non-null source node is detached is closed and its selection reset. Other
		/// hosted browsers stay open but are emptied. Unhosted browsers are removed from the list.
		/// </summary>
		public static void CloseWindowsExcept(BrowserForm keep)
			{
			ViewDefaults.ClearContent(true);
			ListViewWriter.ClearContent(true);
			ViewerLauncher.ClearContent(true);
			foreach(BrowserForm browser in browsers.ToList())
				{
				if(browser != keep)
					{
					if(((DockForm)browser).ParentHost != null)
						{
						if(browser.SourceNode != null && !NodeHelper.IsAttachedToTree(browser.SourceNode))
							{
							((DockForm)browser).ParentHost.FindForm().Close();
							ResetSelection(browser);
							}
						else
							{
							browser.ClearContent(true);
							}
						}
					else
						{
						browsers.Remove(browser);
						}
					}
				}
			}
		/// <summary>
		/// Relinks a node to a new location, choosing the dialog from the node's tag. Order 1 uses
		/// a file picker. Created bit 1 uses a DirectoryPickerForm. Created bit 4 clear uses a
		/// folder dialog. Otherwise nothing happens. answer starts at Yes, so a skipped check
		/// counts as approval. Each accepted change is bracketed by two ActiveEntry.AddNode calls,
		/// first with true and then with false, and sets ChangeCount bit 1 and Total bit 32768.
		/// Returns whether anything changed.
		/// </summary>
		private bool EditNodeContents(TreeNode node)
			{
			bool changed = false;
			DialogResult answer = DialogResult.Yes;
			bool askLinked = true;

			bool checkReferences = ExtensionRegistry.CheckReferences;
			bool checkFiles = ExtensionRegistry.CheckFiles;
			bool checkFolders = ExtensionRegistry.CheckFolders;
			bool askExternal = true;
			if(((TreeItem)node.Tag).Order == 1)
				{
				OpenDialog.InitialDirectory = GetDirectoryName(((TreeItem)node.Tag).FullPath);
				OpenDialog.FileName = GetFileName(((TreeItem)node.Tag).FullPath);
				OpenDialog.Title = Resources.StringTable.String689() + GetFileName(((TreeItem)node.Tag).FullPath) + Resources.StringTable.GetString51();
				OpenDialog.Multiselect = false;
				OpenDialog.FilterIndex = 1;
				OpenDialog.Filter = Resources.StringTable.String690();
				OpenDialog.RestoreDirectory = true;

				// Choosing the same path, compared case-insensitively, changes nothing.
				if(OpenDialog.ShowDialog() == DialogResult.OK
				 && !string.Equals(((TreeItem)node.Tag).FullPath, OpenDialog.FileName,
					StringComparison.OrdinalIgnoreCase))
					{
					// The overwrite check runs only when the saved flags include ExtendedScanMask
					// and CheckLinks is on. The merge check runs only when reference checking is
					// on and the previous answer was Yes.
					if((ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && ExtensionRegistry.CheckLinks)
						{
						answer = ItemCatalog.ConfirmOverwrite(ref askLinked, Resources.StringTable.String691(), OpenDialog.FileName, false, false, false, true, null);
						}
					if(checkReferences && answer == DialogResult.Yes)
						{
						answer = ItemCatalog.ConfirmMerge(ref askExternal, Resources.StringTable.String691(), OpenDialog.FileName, false, checkFiles, checkFolders, false, NodeHelper.GetDisplayNode(node));
						}
					if(answer == DialogResult.Yes)
						{
						ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String692(), ItemCatalog.ChangeCount, true, node);
						((TreeItem)node.Tag).FullPath = OpenDialog.FileName;
						ItemCatalog.ChangeCount |= 1;
						ItemCatalog.RefreshNodeState(node, true, false, true, 0);
						((TreeItem)node.Tag).Total |= 32768;
						((TreeItem)node.Tag).Total &= ~1L;
						((TreeItem)node.Tag).Created |= 4611686018427387904L;
						ItemCatalog.ApplyNodeColor(node, false, false);
						ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String692(), ItemCatalog.ChangeCount, false, node);
						changed = true;
						}
					}
				OpenDialog.Dispose();
				}
			else if((((TreeItem)node.Tag).Created & (1)) != 0)
				{
				if(ExtensionRegistry.ShowRelinkHint)
					{
					MessageDialog hintDialog = new MessageDialog(Resources.StringTable.String693(), Resources.StringTable.GetString0(), Resources.StringTable.String694(), Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.String695(), Resources.StringTable.String696(), false) { ShowInTaskbar = ShowInTaskbar };
					hintDialog.ShowDialog();
					// Checking the dialog's third option turns this hint off for later calls.
					ExtensionRegistry.ShowRelinkHint = !hintDialog.ThirdOptionChecked;
					hintDialog.Dispose();
					}
				DirectoryPickerForm picker = new DirectoryPickerForm(node) { ShowInTaskbar = ShowInTaskbar };
				// Only the change bookkeeping is done here; FullPath is not assigned in this
				// branch.
				if(changed = picker.ShowDialog() == DialogResult.OK)
					{
					ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String697(), ItemCatalog.ChangeCount, true, node);
					ItemCatalog.ChangeCount |= 1;
					((TreeItem)node.Tag).Total |= 32768;
					ItemCatalog.ApplyNodeColor(node, false, false);
					ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String697(), ItemCatalog.ChangeCount, false, node);
					}
				}
			else if((((TreeItem)node.Tag).Created & (4)) == 0)
				{
				FolderDialog.Description = Resources.StringTable.String698();
				FolderDialog.SelectedPath = ((TreeItem)node.Tag).FullPath;
				FolderDialog.ShowNewFolderButton = false;
				if(FolderDialog.ShowDialog() == DialogResult.OK
				 && !string.Equals(((TreeItem)node.Tag).FullPath, FolderDialog.SelectedPath, StringComparison.OrdinalIgnoreCase))
					{
					// selectedPath feeds only the two confirmation calls below. The relinking and
					// the stored FullPath use FolderDialog.SelectedPath.
					string selectedPath = FolderDialog.SelectedPath;
					if (selectedPath.EndsWith(Resources.StringTable.GetString20()))
						{
						selectedPath = selectedPath.Replace(Resources.StringTable.GetString20(), Resources.StringTable.GetString0());
						}
					if ((ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && ExtensionRegistry.CheckLinks)
						{
						answer = ItemCatalog.ConfirmOverwrite(ref askLinked, Resources.StringTable.String691(), selectedPath, false, true, false, true, null);
						}
					if(checkReferences && answer == DialogResult.Yes)
						{
						answer = ItemCatalog.ConfirmMerge(ref askExternal, Resources.StringTable.String691(), selectedPath, true, checkFiles, checkFolders, false, NodeHelper.GetDisplayNode(node));
						}
					if(answer == DialogResult.Yes)
						{
						// Created bit 2 marks a node with linked nodes. Cancel serves as "not
						// asked yet". The first linked path that would change triggers one Yes/No
						// question, and that answer applies to all remaining linked nodes. The
						// node's children are cleared whichever way the user answers.
						if((((TreeItem)node.Tag).Created & 2) != 0)
							{
							answer = DialogResult.Cancel;
							foreach(TreeNode linked in ((TreeItem)node.Tag).Context.LinkedNodes)
								{
								// Each linked node's path and base path have the old folder prefix
								// replaced by the new folder, limited to one replacement.
								string newPath = ReplaceLimited(((TreeItem)linked.Tag).FullPath, ((TreeItem)node.Tag).FullPath, FolderDialog.SelectedPath, 1, true);
								string newBasePath = ReplaceLimited(((TreeItem)linked.Tag).Context.BasePath(), ((TreeItem)node.Tag).Context.BasePath(), FolderDialog.SelectedPath, 1, true);
								if(!string.Equals(newPath, ((TreeItem)linked.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
									{
									if(answer == DialogResult.Cancel)
										{
										MessageDialog relinkDialog = new MessageDialog(Resources.StringTable.String699() + GetFileName(newPath) + Resources.StringTable.String700(), Resources.StringTable.String701(), Resources.StringTable.String702(), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = ShowInTaskbar };
										answer = relinkDialog.ShowDialog();
										relinkDialog.Dispose();
										}
									if(answer == DialogResult.Yes)
										{
										// The linked node's position is found by reference, so
										// equal-looking nodes are not confused.
										ItemCatalog.ApplyRename(node, newPath, newBasePath, ((TreeItem)node.Tag).Context.LinkedNodes.FindIndex(item=>object.ReferenceEquals(item, linked)), false);
										}
									}
								}
							node.Nodes.Clear();
							}
						// The relink answer does not gate this step. The node's own path changes
						// once the earlier confirmations have passed.
						ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String703(), ItemCatalog.ChangeCount, true, node);
						ItemCatalog.ChangeCount |= 1;
						((TreeItem)node.Tag).FullPath = FolderDialog.SelectedPath;
						ItemCatalog.RefreshNodeState(node, true, false, true, 0);
						((TreeItem)node.Tag).Total |= 32768;
						ItemCatalog.ApplyNodeColor(node, false, false);
						ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String703(), ItemCatalog.ChangeCount, false, node);
						changed = true;
						}
					}
				}
			if(changed)
				{
				// After any change, the root is recolored with different arguments so the whole
				// tree reflects it.
				ItemCatalog.ApplyNodeColor(ItemCatalog.TreeView.Nodes[0], false, true);
				}
			return changed;
			}
		/// <summary>
		/// Despite the name, this loads the chosen file into the tree at node through LoadIndex,
		/// with merge passed through. It returns false only when LoadIndex fails. Cancelling the
		/// picker or answering No returns true.
		/// </summary>
		public bool ExportNode(TreeNode node, bool merge, int mode)
			{
			bool result = true;
			OpenDialog.FileName = Resources.StringTable.GetString0();
			OpenDialog.FilterIndex = 1;
			OpenDialog.Title = Resources.StringTable.String704();
			OpenDialog.Filter = FileFilter + Resources.StringTable.String675();
			if(OpenDialog.ShowDialog() == DialogResult.OK)
				{
				MessageDialog questionDialog = new MessageDialog(Resources.StringTable.String705() + node.Text + Resources.StringTable.String706() + GetFileName(OpenDialog.FileName) + Resources.StringTable.String707(), Resources.StringTable.String708(), Resources.StringTable.String704(), Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No)
					{ ShowInTaskbar = ShowInTaskbar
					};
				DialogResult answer = questionDialog.ShowDialog();
				questionDialog.Dispose();
				if(answer == DialogResult.Yes)
					{
					if(!(result = ItemCatalog.LoadIndex(OpenDialog.FileName, node, merge, mode)))
						{
						MessageDialog errorDialog = new MessageDialog(OpenDialog.FileName + Resources.StringTable.String709(), Resources.StringTable.GetString0(), Resources.StringTable.String710(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
						errorDialog.ShowDialog();
						errorDialog.Dispose();
						}
					}
				}
			return result;
			}
		/// <summary>
		/// Starts in the document's folder when Kind is nonzero, otherwise in the application
		/// folder. If another open document already has the chosen path, that document is activated
		/// and false is returned. Moving a document that has ExtendedScanMask to a different folder
		/// asks first, and No aborts. A failed SaveWorkspace returns false without a message here.
		/// </summary>
		public bool SaveDocumentAs()
			{
			SaveDialog.DefaultExt = Resources.StringTable.String711();
			SaveDialog.Title = Resources.StringTable.String712() + GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + Resources.StringTable.GetString51();
			if(((TreeItem)ItemCatalog.TreeView.Tag).Kind != 0)
				{
				SaveDialog.InitialDirectory = GetDirectoryName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath);
				}
			else
				{
				SaveDialog.InitialDirectory = Application.StartupPath;
				}
			SaveDialog.FileName = GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath);
			SaveDialog.FilterIndex = 1;
			SaveDialog.Filter = FileFilter + Resources.StringTable.String675();

			if(SaveDialog.ShowDialog() == DialogResult.OK)
				{
				NodeHelper existing = FindTreeForPath(SaveDialog.FileName, ItemCatalog);
				if(existing == null)
					{
					if(((TreeItem)ItemCatalog.TreeView.Tag).Kind != 0 
						&& (ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 
						&& ((TreeItem)ItemCatalog.TreeView.Tag).FullPath.ToLower() != SaveDialog.FileName.ToLower() 
						&& GetDirectoryName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath).ToLower() != GetDirectoryName(SaveDialog.FileName).ToLower())
						{
						DialogResult answer = DialogResult.Yes;
						MessageDialog questionDialog = new MessageDialog(Resources.StringTable.String713(), Resources.StringTable.String677(), Resources.StringTable.String714(), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
							{
							ShowInTaskbar = ShowInTaskbar
							};
						answer = questionDialog.ShowDialog();
						questionDialog.Dispose();
						if(answer == DialogResult.No)
							{
							return false;
							}
						}
					// Cleared so the whole tree is written with full paths, unlike SaveNodeAs,
					// which sets a prefix.
					PendingNodePath = Resources.StringTable.GetString0();
					// The last argument tells SaveWorkspace whether the target is the document's
					// current file.
					if(ItemCatalog.SaveWorkspace(SaveDialog.FileName, null, ((TreeItem)ItemCatalog.TreeView.Tag).FullPath.Equals(SaveDialog.FileName, StringComparison.OrdinalIgnoreCase)))
						{
						((TreeItem)ItemCatalog.TreeView.Tag).FullPath = SaveDialog.FileName;
						((TreeItem)ItemCatalog.TreeView.Tag).Kind = 1;
						((TreeItem)ItemCatalog.TreeView.Tag).Order = 0;
						ExtensionRegistry.SetItemSelected(((TreeItem)ItemCatalog.TreeView.Tag).FullPath, true);
						LoadRecentButtons();
						SelectRootNode(true);
						return true;
						}
					}
				else
					{
					ItemCatalog = existing;
					ItemCatalog.SetExpanded(true);
					}
				}
			return false;
			}
		/// <summary>
		/// Kind 0 means the document has no file yet, so Save As is used instead. SelectRootNode
		/// and NotifyChanged run even when saving failed.
		/// </summary>
		public bool SaveDocument()
			{
			bool saved;
			if(((TreeItem)ItemCatalog.TreeView.Tag).Kind != 0)
				{
				PendingNodePath = Resources.StringTable.GetString0();
				if(!(saved = ItemCatalog.SaveWorkspace(((TreeItem)ItemCatalog.TreeView.Tag).FullPath, null, true)))
					{
					MessageDialog errorDialog = new MessageDialog(GetFileName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath) + Resources.StringTable.String715(), Resources.StringTable.GetString0(), Resources.StringTable.String716(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = ShowInTaskbar };
					errorDialog.ShowDialog();
					errorDialog.Dispose();
					}
				}
			else
				{
				saved = SaveDocumentAs();
				}
			SelectRootNode(true);
			ItemCatalog.NotifyChanged();
			return saved;
			}
		/// <summary>
		/// Writes only the branch under node to a new file. If the path belongs to another open
		/// document, that document is activated instead. It returns true once the user confirms,
		/// without checking SaveWorkspace's result. PendingNodePath stays set afterwards;
		/// SaveDocument and SaveDocumentAs clear it before their own writes.
		/// </summary>
		public bool SaveNodeAs(TreeNode node)
			{
			SaveDialog.Title = Resources.StringTable.String717();
			SaveDialog.DefaultExt = Resources.StringTable.String711();
			SaveDialog.InitialDirectory = GetDirectoryName(((TreeItem)ItemCatalog.TreeView.Tag).FullPath);
			SaveDialog.FileName = Resources.StringTable.String718();
			SaveDialog.FilterIndex = 1;
			SaveDialog.Filter = FileFilter + Resources.StringTable.String675();
			if(SaveDialog.ShowDialog() == DialogResult.OK)
				{
				NodeHelper existing = FindTreeForPath(SaveDialog.FileName, ItemCatalog);
				if(existing == null)
					{
					MessageDialog questionDialog = new MessageDialog(Resources.StringTable.String719() + node.Text + Resources.StringTable.String720() + GetFileName(SaveDialog.FileName) + Resources.StringTable.String721(), Resources.StringTable.String722(), Resources.StringTable.String717(), Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No) 
						{ ShowInTaskbar = ShowInTaskbar };
					DialogResult answer = questionDialog.ShowDialog();
					questionDialog.Dispose();
					if(answer == DialogResult.Yes)
						{
						// The path of the branch's parent plus a separator is cut from every stored
						// path, so the branch is the root of the written file.
						PendingNodePath = NodeHelper.GetVisibleParent(node).FullPath + Resources.StringTable.GetString20();
						ItemCatalog.SaveWorkspace(SaveDialog.FileName, node, ((TreeItem)ItemCatalog.TreeView.Tag).FullPath.Equals(SaveDialog.FileName, StringComparison.OrdinalIgnoreCase));
						return true;
						}
					}
				else
					{
					ItemCatalog = existing;
					ItemCatalog.SetExpanded(true);
					}
				}
			return false;
			}
		/// <summary>
		/// Adds the chosen files under parent and gives each new node the ids indexed for its
		/// extension. The index is built like BuildExtensionIndex, but from PrimaryEntries instead
		/// of a caller's list. With DereferenceLinks off, a shortcut file is returned as itself
		/// rather than as its target. The return value is the result of the last AddFileNode call,
		/// so it is null when that last file was not added.
		/// </summary>
		public TreeNode AddFiles(TreeNode parent, int mode)
			{
			TreeNode added = null;
			OpenDialog.FileName = Resources.StringTable.GetString0();
			OpenDialog.Title = Resources.StringTable.String723();
			OpenDialog.Multiselect = true;
			OpenDialog.FilterIndex = 1;
			OpenDialog.DereferenceLinks = false;
			OpenDialog.Filter = Resources.StringTable.String690();
			if(OpenDialog.ShowDialog() == DialogResult.OK)
				{
				Dictionary<ulong, List<ClassDataControl.NodeEntry>> entriesById = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
				AddEntriesById(entriesById, ItemCatalog.PrimaryEntries, false);
				AddEntriesById(entriesById, ItemCatalog.SecondaryItems, false);
				AddEntriesById(entriesById, ItemCatalog.Entries, false);
				Dictionary<string, List<ulong>> idsByExtension = MapKeysByExtension(entriesById, new List<ulong>(entriesById.Keys));
				// The wait cursor and the suspended tree updates are undone after the loop, so the
				// tree redraws once for all files.
				Cursor previousCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				ItemCatalog.BeginTreeUpdate();
				foreach(string fileName in OpenDialog.FileNames)
					{
					if((added = ItemCatalog.AddFileNode(parent, fileName, mode)) != null)
						{
						if(idsByExtension.ContainsKey(GetExtension(fileName).ToLower()))
							{
							((TreeItem)added.Tag).Context.SharedIds = idsByExtension[GetExtension(fileName).ToLower()].ToList();
							}
						}
					}
				Cursor.Current = previousCursor;
				ItemCatalog.EndTreeUpdate();
				}
			return added;
			}
		public TreeNode PassThrough(TreeNode node)
			{
			return node;
			}
		/// <summary>
		/// Adds a chosen folder under parent through ShowModalChoice. Subfolders are included at
		/// depth 0 or excluded with -1, according to IncludeSubfolders. A folder refused by
		/// ConfirmOutsideFolder, with result -1, or a cancelled dialog returns the selected node
		/// instead of parent.
		/// </summary>
		public TreeNode AddFolder(TreeNode parent, List<ulong> ids, int mode)
			{
			FolderDialog.Description = Resources.StringTable.String724();
			FolderDialog.ShowNewFolderButton = false;
			if(FolderDialog.ShowDialog() == DialogResult.OK
				&& ConfirmOutsideFolder(FolderDialog.SelectedPath, Resources.StringTable.String725(), true, false) != -1)
				{

				// The index reported after recording the opening entry marks where this
				// operation's history starts.
				int historyId = ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String726(), ItemCatalog.ChangeCount, true, parent).GetLastIndex();
				int previousFlags = ItemCatalog.ChangeCount;
				List<string> paths = new List<string>();
				List<TreeNode> parents = new List<TreeNode>();
				paths.Add(FolderDialog.SelectedPath);
				parents.Add(parent);
				if(ShowModalChoice(0, parents, ExtensionRegistry.IncludeSubfolders ? 0 : -1, true, paths, Resources.StringTable.String727(), Resources.StringTable.String728(), false, null, ids, mode) == DialogResult.Cancel)
					{
					// On cancel, ChangeCount goes back to its earlier value and history is cut
					// back to the opening entry. On success, a closing entry is recorded instead.
					ItemCatalog.ChangeCount = previousFlags;
					ItemCatalog.ActiveEntry.TruncateTo(historyId);
					}
				else
					{
					ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.String726(), ItemCatalog.ChangeCount, false, parent);
					}
				return parent;
				}
			return ItemCatalog.TreeView.SelectedNode;
			}
		}
	}
