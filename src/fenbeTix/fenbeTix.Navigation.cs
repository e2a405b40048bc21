/*
 * Form handlers for view options, sorting, navigation history, undo/redo replay, folder export,
 * paste and rename, plus a few Win32 window helpers. Most handlers bracket their work with IsBusy
 * set to false and then true; the paste, new-folder and update handlers instead restore the value
 * they saved on entry. Folder navigation uses ItemCatalog.History with the 1-based ExtractCount.
 * Undo/redo uses HistoryItems with CurrentIndex, which counts the applied steps. Context-menu
 * handlers share the contextNode, contextListItem and contextParentNode fields. The closing
 * handler and the paste and rename handlers clear these fields. A periodic refresh, started by
 * StartFolderWatch, refreshes the docked windows and re-picks TreeController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Explorer;
using Resources;
using FileTree = App.FileTree;

namespace fenbeTix
{
public partial class fenbeTix : Form
{
	private void ToggleEoiOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// One chained assignment flips the stored setting and mirrors the new value into the menu
		// check, so the two cannot drift apart.
		this.jumpToFoldersMenuItem.Checked = ExtensionRegistry.JumpToFolders = !ExtensionRegistry.JumpToFolders;
		this.IsBusy = true;
	}

	/// <summary>
	/// Toggling the window-position option also re-runs layout and closes the open windows. When
	/// the tree is shown, it repaints the tree so the new setting takes effect at once.
	/// </summary>
	private void ToggleEspOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.keepPositionMenuItem.Checked = ExtensionRegistry.KeepWindowPosition = !ExtensionRegistry.KeepWindowPosition;
		// Two menu items show this option, and both are kept in sync from the stored value.
		this.keepPositionMenuItem2.Checked = ExtensionRegistry.KeepWindowPosition;
		this.UpdateLayout();
		CloseAllWindows();
		if(ExtensionRegistry.TreeVisible)
		{
			ItemCatalog.TreeView.Refresh();
		}
		this.IsBusy = true;
	}

	private void ToggleErrOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.minimizeToTrayMenuItem.Checked = ExtensionRegistry.MinimizeToTray = !ExtensionRegistry.MinimizeToTray;
		this.IsBusy = true;
	}

	private void ToggleErsOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.confirmOnCloseMenuItem.Checked = ExtensionRegistry.ConfirmOnClose = !ExtensionRegistry.ConfirmOnClose;
		this.IsBusy = true;
	}

	private void ToggleEqsOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.alternateLayoutMenuItem.Checked = ExtensionRegistry.AlternateLayout = !ExtensionRegistry.AlternateLayout;
		this.IsBusy = true;
	}

	/// <summary>
	/// Runs as the sort menu opens, so the checks always reflect the stored state. SortMode 0 means
	/// a keyed sort whose direction decides ascending or descending, and -1 means unsorted.
	/// Example: SortMode -1 clears both direction checks whatever SortDirection holds.
	/// </summary>
	private void UpdateSortMenuChecks(object sender, CancelEventArgs e)
	{
		this.IsBusy = false;
		this.sortAscendingMenuItem.Checked = ExtensionRegistry.SortMode == 0 && ExtensionRegistry.SortDirection == SortOrder.Ascending;
		this.sortDescendingMenuItem.Checked = ExtensionRegistry.SortMode == 0 && ExtensionRegistry.SortDirection == SortOrder.Descending;
		this.sortNoneMenuItem.Checked = ExtensionRegistry.SortMode == - 1;
		this.foldersFirstMenuItem.Checked = ExtensionRegistry.FoldersFirst;
		this.IsBusy = true;
	}

	private void ToggleErnOption(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// Only the stored flag changes here; UpdateSortMenuChecks copies it to
		// foldersFirstMenuItem the next time the menu opens.
		ExtensionRegistry.FoldersFirst = !ExtensionRegistry.FoldersFirst;
		this.IsBusy = true;
	}

	/// <summary>
	/// Each if assigns the item's Checked to whether it was the sender, so after the three tests
	/// just the clicked item stays checked.
	/// </summary>
	private void SetSortOrder(object sender, EventArgs e)
	{
		this.IsBusy = false;
		if(this.sortAscendingMenuItem.Checked = sender == (object)this.sortAscendingMenuItem)
		{
			ExtensionRegistry.SortMode = 0;
			ExtensionRegistry.SortDirection = SortOrder.Ascending;
		}
		if(this.sortDescendingMenuItem.Checked = sender == (object)this.sortDescendingMenuItem)
		{
			ExtensionRegistry.SortMode = 0;
			ExtensionRegistry.SortDirection = SortOrder.Descending;
		}
		if(this.sortNoneMenuItem.Checked = sender == (object)this.sortNoneMenuItem)
		{
			ExtensionRegistry.SortMode = - 1;
			ExtensionRegistry.SortDirection = SortOrder.None;
		}
		else
		{
			// The else belongs to the unsorted test, so it runs for ascending and descending. It
			// re-sorts the list view last clicked, from index 0 to Count - 1, when that view's
			// parent is an ExplorerView.
			ExplorerView view = this.lastClickedItem?.ListView?.Parent as ExplorerView;
			if(view != null)
			{
				view.Sorter.Order = sender == (object)this.sortAscendingMenuItem?SortOrder.Ascending:SortOrder.Descending;
				view.SortItems(ExtensionRegistry.SortMode,false,0,view.ItemList.Items.Count - 1);
			}
		}
		// The new mode and direction are pushed to the three docked windows first, and then each
		// is refreshed so it redraws in the new order.
		ViewDefaults.SetSortMode(ExtensionRegistry.SortMode,ExtensionRegistry.SortDirection);
		ListViewWriter.SetSortMode(ExtensionRegistry.SortMode,ExtensionRegistry.SortDirection);
		ViewerLauncher.SetSortMode(ExtensionRegistry.SortMode,ExtensionRegistry.SortDirection);
		ViewDefaults.RefreshContents();
		ListViewWriter.RefreshContents();
		ViewerLauncher.RefreshContents();
		this.IsBusy = true;
	}

	private void ShowPreviewScaleDialog(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// The dialog limits the value to 1 through 5. If it is cancelled, the stored PreviewScale
		// is left unchanged. The dialog is disposed in both cases.
		NumberInputDialog dialog = new NumberInputDialog(){Text=StringTable.CachedString965(),MinValue=1,MaxValue=5,CurrentValue=ExtensionRegistry.PreviewScale,ShowInTaskbar=this.ShowInTaskbar};
		if(dialog.ShowDialog() == DialogResult.OK)
		{
			ExtensionRegistry.PreviewScale = dialog.CurrentValue;
		}
		dialog.Dispose();
		this.IsBusy = true;
	}

	private void ShowPreviewSizeDialog(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// Same pattern as the scale dialog, with a range of 1 through 100 for PreviewSize.
		NumberInputDialog dialog = new NumberInputDialog(){Text=StringTable.CachedString966(),MinValue=1,MaxValue=100,CurrentValue=ExtensionRegistry.PreviewSize,ShowInTaskbar=this.ShowInTaskbar};
		if(dialog.ShowDialog() == DialogResult.OK)
		{
			ExtensionRegistry.PreviewSize = dialog.CurrentValue;
		}
		dialog.Dispose();
		this.IsBusy = true;
	}

	private void ToggleErePanel(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.showPanelMenuItem.Checked = ExtensionRegistry.ShowPanel = !ExtensionRegistry.ShowPanel;
		this.IsBusy = true;
	}

	/// <summary>
	/// Runs as the menu opens, rebuilding each label from a fixed prefix plus the current number.
	/// Example: a PreviewScale of 3 shows the prefix followed by "3".
	/// </summary>
	private void UpdateMenuLabels(object sender, CancelEventArgs e)
	{
		this.IsBusy = false;
		this.previewScaleMenuItem.Text = StringTable.CachedString967() + ExtensionRegistry.PreviewScale.ToString();
		this.previewSizeMenuItem.Text = StringTable.CachedString968() + ExtensionRegistry.PreviewSize.ToString();
		this.useCurrentFolderMenuItem.Checked = ExtensionRegistry.UseCurrentFolder;
		this.useTempFolderMenuItem.Checked = ExtensionRegistry.UseTempFolder;
		this.IsBusy = true;
	}

	private void IgnoreClick(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Reads the window value at index HitCode.Minus20, ORs in one bit (134217728, which is
	/// 0x08000000) and writes the result back. The read-modify-write keeps every other bit as it
	/// was.
	/// </summary>
	private void SetClipChildrenStyle(IntPtr handle)
	{
		uint style = GetWindowLong(handle, HitCode.Minus20);
		style |= 134217728u;
		SetWindowLong(handle, HitCode.Minus20, style);
	}

	/// <summary>
	/// Passes the form's own Left, Top, Width and Height to SetWindowPos, so the call does not move
	/// or resize the form. UpdateWindow then forces an immediate repaint.
	/// </summary>
	private static void ApplyFrameStyle(Form form)
	{
		ShowWindow(form.Handle, 4);
		SetWindowPos(form.Handle.ToInt32(), -1, form.Left, form.Top, form.Width, form.Height, 16u);
		UpdateWindow(form.Handle);
	}

	/// <summary>
	/// A WinForms timer ticks on the UI thread once per second. Each tick polls whether the current
	/// process is responding.
	/// </summary>
	private void StartResponseTimer()
	{
		this.responseTimer = new System.Windows.Forms.Timer(){Interval=1000};
		this.responseTimer.Tick+=new EventHandler(this.CheckProcessResponding);
		this.responseTimer.Start();
	}

	/// <summary>
	/// Records a hang by setting wasNotResponding. RunPeriodicRefresh reads this flag to skip
	/// bringing the form to the front, and its finally block clears the flag again.
	/// </summary>
	private void CheckProcessResponding(object sender, EventArgs e)
	{
		Process process = Process.GetCurrentProcess();
		if(!process.Responding)
		{
			this.wasNotResponding = true;
			return;
		}
		if(this.wasNotResponding)
		{
			bool stillResponding = process.Responding;
		}
	}

	public void RestoreWindowState()
	{
		ShowWindow(this.Handle, 8);
	}

	/// <summary>
	/// Does nothing until StartFolderWatch has set isWatching, and for one second after
	/// watchStartTime. Example: a watch started at 10:00:00.500 first refreshes on a tick at or
	/// after 10:00:01.500.
	/// </summary>
	private void RunPeriodicRefresh(object sender, EventArgs e)
	{
		if(!this.isWatching || DateTime.Now < this.watchStartTime.AddSeconds(1))
		{
			return;
		}
		Cursor previousCursor = Cursor.Current;
		try
		{
			this.isRefreshing = true;
			// Keeps the tree that was current before any DoEvents below. Message pumping can run
			// handlers that replace ItemCatalog.
			NodeHelper catalog = ItemCatalog;
			this.SetFormEnabled(ItemCatalog,this.treeEnabled);
			// On exit, the method only resets the pending flags and the last-closed time, and
			// leaves the cursor and TopMost alone.
			if(this.isExiting)
			{
				this.doEventsPending = false;
				this.IsBusy = true;
				DockHelper.LastClosedTime = default(DateTime);
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				if(!this.wasNotResponding && ExtensionRegistry.BringToFrontOnRefresh)
				{
					if((DateTime.Now - DockHelper.LastClosedTime).Seconds>1)
					{
						this.TopMost = true;
						this.PruneClosedForms();
					}
				}
				// A docked window is refreshed only when it is open, nested in a pane and hosted
				// inside this form. Floating windows are skipped.
				if(((DockForm)ViewDefaults).IsOpen && ((DockForm)ViewDefaults).IsNestedInPane && ((DockForm)ViewDefaults).Content.TopLevelControl is fenbeTix)
				{
					ViewDefaults.RefreshContents();
				}
				if(((DockForm)ListViewWriter).IsOpen && ((DockForm)ListViewWriter).IsNestedInPane && ((DockForm)ListViewWriter).Content.TopLevelControl is fenbeTix)
				{
					ListViewWriter.RefreshContents();
				}
				if(((DockForm)ViewerLauncher).IsOpen && ((DockForm)ViewerLauncher).IsNestedInPane && ((DockForm)ViewerLauncher).Content.TopLevelControl is fenbeTix)
				{
					ViewerLauncher.RefreshContents();
				}
				this.refreshCompleted = true;
				DockHelper.LastClosedTime = DateTime.Now;
				if(this.doEventsPending)
				{
					Application.DoEvents();
				}
				// If DoEvents swapped in a tree that has since been disposed, the catalog is
				// re-derived from the node of the first dock window.
				if(ItemCatalog != catalog && ItemCatalog.IsDisposed)
				{
					ItemCatalog = NodeHelper.GetOwnerFileTree(dockWindows[0].CurrentNode);
				}
				if(this.doEventsPending)
				{
					Application.DoEvents();
				}
				// The first dock window always becomes TreeController. A pending selection, or a
				// full refresh request, is then scheduled with the arguments 100 and false.
				TreeController = dockWindows[0];
				if(TreeController.IsSelectionPending || this.contextState.RefreshAll)
				{
					TreeController.ScheduleSelection(100,false);
				}
			}
		}
		catch(Exception ex)
		{
			// Errors are logged with their message and stack trace rather than rethrown, so one
			// failed tick does not stop later ticks.
			LogMessage(0,true,StringTable.CachedString969() + ex.Message);
			LogMessage(0,false,ex.StackTrace);
		}
		finally
		{
			// TopMost is reset here because the refresh branch may have set it. The cursor is
			// restored to the one captured before the try.
			if(!this.isExiting)
			{
				this.doEventsPending = false;
				this.TopMost = false;
				this.A(true, false);
				Cursor.Current = previousCursor;
			}
			this.wasNotResponding = false;
		}
	}

	/// <summary>
	/// Sends the registered message to this form's own window, with a 1000 ms timeout. isWatching
	/// becomes true only when the call returns non-zero, and the refresh flags and start time are
	/// reset first.
	/// </summary>
	private void StartFolderWatch(object sender, EventArgs e)
	{
		uint message = RegisterWindowMessage(StringTable.CachedString970());
		this.isRefreshing = false;
		this.refreshCompleted = false;
		this.watchStartTime = DateTime.Now;
		UIntPtr result;
		if(this.isWatching = SendMessageTimeout(this.Handle, message, UIntPtr.Zero, IntPtr.Zero, NodeFlags.Bit1, 1000u, out result) != IntPtr.Zero)
		{
			this.SetFormEnabled(ItemCatalog,true);
			TreeController.editingNode = null;
		}
	}

	/// <summary>
	/// Clicking activates the form only when it has no minimize box.
	/// </summary>
	private void ActivateOnMouseDown(object sender, MouseEventArgs e)
	{
		if(!this.MinimizeBox)
		{
			this.Activate();
		}
	}

	private void ShowPropertiesDialog(object sender, EventArgs e)
	{
		this.IsBusy = false;
		NodeHelper helper = NodeHelper.GetOwnerFileTree(this.RootNode);
		// Focus is read before the picker opens, because the modal picker takes focus. The tree or
		// the list that had focus then decides which operation runs.
		bool treeFocused = helper.TreeView.Focused;
		bool listFocused = TreeController.ItemList.Focused;
		// The picker's caption differs by focus. It starts in the parent directory of the root
		// node's resolved full path.
		FolderPickerForm picker = new FolderPickerForm(treeFocused?this.CurrentNode.Text + StringTable.CachedString972():StringTable.CachedString971(),treeFocused,true,Path.GetDirectoryName(NodeHelper.ResolvePath(((FileTree.TreeItem)this.RootNode.Tag).FullPath))){Owner = this,ShowInTaskbar=this.ShowInTaskbar};
		if(picker.ShowDialog() == DialogResult.OK)
		{
			this.statusDialog = new StatusDialog(){TopLevel = true,StartPosition = FormStartPosition.CenterParent,Owner = this,ShowInTaskbar=false};
			string message = StringTable.GetString0();
			int count = 0;
			bool cancelled = false;
			// The tree and its controls are disabled while the export or batch operation runs, and
			// re-enabled afterwards in the reverse order.
			this.treeEnabled = false;
			this.SetControlsEnabled(helper,false);
			this.SetFormEnabled(helper,false);
			if(treeFocused)
			{
				helper.ExportTree(picker.OptionChecked,((FileTree.TreeItem)this.CurrentNode.Tag).FullPath,picker.SelectedPath,ref message,ref count,ref cancelled);
			}
			else if(listFocused)
			{
				TreeController.RunBatchOperation(picker.SelectedPath);
			}
			// Pumps messages ten times, with a 50 ms sleep each time, so about half a second of
			// pending UI work drains before the status dialog closes.
			for(int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			this.treeEnabled = true;
			this.SetFormEnabled(helper,true);
			this.SetControlsEnabled(helper,true);
			this.statusDialog.Close();
			this.statusDialog = null;
			// The picker's UseDefaultPath choice is stored. A chosen path is saved only when the
			// default path is not used.
			if(!(ExtensionRegistry.UseDefaultPath = picker.UseDefaultPath))
			{
				ExtensionRegistry.SaveDefaultPath(picker.SelectedPath);
			}
			this.A(true, false);
		}
		picker.Dispose();
		this.IsBusy = true;
	}

	private void HandleBlankEvent(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// ExtractCount is a 1-based position in History. The loop steps back past entries whose node
	/// is detached or cannot be re-added. If it reaches position 1 without a usable entry, it
	/// disables the back button and returns without moving.
	/// </summary>
	private void NavigateBackward(object sender, EventArgs e)
	{
		this.IsBusy = false;
		int index = ItemCatalog.ExtractCount;
		try
		{
			do
			{
				if(index <= 1)
				{
					this.backButton.Enabled = false;
					return;
				}
				index--;
			}
			while(!(ItemCatalog.IsNodeAttached(ItemCatalog.History[index - 1].Node) & TreeController.AddNodesRecursive(false,ItemCatalog.History[index - 1].ParentNode,null,new List<TreeNode>(){ItemCatalog.History[index - 1].Node})));
			// The position is committed only after a usable entry is found. The node is then
			// selected, and the parent itself is selected when the node equals the parent or is
			// null.
			ItemCatalog.ExtractCount = index;
			TreeNode parent = ItemCatalog.History[ItemCatalog.ExtractCount - 1].ParentNode;
			TreeNode node = ItemCatalog.History[ItemCatalog.ExtractCount - 1].Node;
			ItemCatalog.TrySelectNode(parent == node || node == null,parent,node,true,true);
		}
		finally
		{
			this.IsBusy = true;
		}
	}

	/// <summary>
	/// Mirrors NavigateBackward, stepping forward past unusable entries. If it reaches
	/// History.Count, it returns without changing the position; for example, with Count 5 and
	/// ExtractCount 3 it tries History[3] and then History[4].
	/// </summary>
	private void NavigateForward(object sender, EventArgs e)
	{
		this.IsBusy = false;
		int index = ItemCatalog.ExtractCount;
		try
		{
			do
			{
				if(ItemCatalog.History.Count == index)
				{
					return;
				}
				index++;
			}
			while(!(ItemCatalog.IsNodeAttached(ItemCatalog.History[index - 1].Node) & TreeController.AddNodesRecursive(false,ItemCatalog.History[index - 1].ParentNode,null,new List<TreeNode>(){ItemCatalog.History[index - 1].Node})));
			ItemCatalog.ExtractCount = index;
			TreeNode parent = ItemCatalog.History[ItemCatalog.ExtractCount - 1].ParentNode;
			TreeNode node = ItemCatalog.History[ItemCatalog.ExtractCount - 1].Node;
			ItemCatalog.TrySelectNode(parent == node || node == null,parent,node,true,true);
		}
		finally
		{
			this.IsBusy = true;
		}
	}

	/// <summary>
	/// Lists history newest first. Entries with a null node are skipped. Unusable entries get a
	/// different prefix and are disabled, with no click handler.
	/// </summary>
	private void RebuildDropDownMenu(object sender, EventArgs e)
	{
		this.IsBusy = false;
		FileTree.ContextMenu menu = new FileTree.ContextMenu();
		for(int i = ItemCatalog.History.Count; i != 0; i--)
		{
			if(ItemCatalog.History[i - 1].Node != null)
			{
				bool available = ItemCatalog.IsNodeAttached(ItemCatalog.History[i - 1].Node) & TreeController.AddNodesRecursive(false,ItemCatalog.History[i - 1].ParentNode,null,new List<TreeNode>(){ItemCatalog.History[i - 1].Node});
				string text = available?StringTable.GetString0():StringTable.CachedString973();
				try
				{
					// ShortHistoryNames shows just the parent and node texts. Otherwise the
					// parent's full path is used, or the node's own full path when there is no
					// parent.
					if(available && ExtensionRegistry.ShortHistoryNames)
					{
						text += ItemCatalog.History[i - 1].ParentNode != null?ItemCatalog.History[i - 1].ParentNode.Text + StringTable.GetString20() + ItemCatalog.History[i - 1].Node.Text:ItemCatalog.History[i - 1].Node.Text;
					}
					else
					{
						text += ItemCatalog.History[i - 1].ParentNode != null?ItemCatalog.History[i - 1].ParentNode.FullPath + StringTable.GetString20() + ItemCatalog.History[i - 1].Node.Text:ItemCatalog.History[i - 1].Node.FullPath;
					}
				}
				catch(Exception ex)
				{
					LogMessage(0,false,StringTable.CachedString974() + ex.Message);
					LogMessage(0,false,ex.StackTrace);
					// If building the text throws, the entry is logged and shown as unavailable
					// under its plain node text instead of failing the whole menu.
					available = false;
					text = StringTable.CachedString973() + ItemCatalog.History[i - 1].Node.Text;
				}
				ToolStripItem item = menu.Items.Add(text.Replace(StringTable.String539(),StringTable.String540()));
				// The Tag holds the 1-based position i, so OnHistoryItemClicked can assign it
				// directly to ExtractCount.
				item.Tag = i;
				if(item.Enabled = available)
				{
					item.Click += new EventHandler(this.OnHistoryItemClicked);
				}
				item.Image = ExtensionRegistry.UseSystemIcons?IconLookup.GetImageList().Images[ItemCatalog.History[i - 1].Node.ImageIndex]:ItemCatalog.TreeView.ImageList.Images[ItemCatalog.History[i - 1].Node.ImageIndex];
				// The current position is marked with a background color, black in dark mode and
				// cyan otherwise. Other items may take the node's foreground color.
				if(i == ItemCatalog.ExtractCount)
				{
					item.BackColor = ExtensionRegistry.DarkMode?Color.Black:Color.Cyan;
				}
				else if(ExtensionRegistry.ColorHistoryItems)
				{
					item.ForeColor = ItemCatalog.History[i - 1].Node.ForeColor;
				}
			}
		}
		// The same menu instance is shared by the back button, the history button and the menu
		// item.
		this.backButton.DropDown = menu;
		this.historyButton.DropDown = menu;
		this.historyMenuItem.DropDown = menu;
		this.IsBusy = true;
	}

	private void OnHistoryItemClicked(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// Jumps straight to the chosen 1-based position, with no availability check; the item was
		// enabled only if it was usable when the menu was built.
		ItemCatalog.ExtractCount = (int)((ToolStripItem)sender).Tag;
		TreeNode parent = ItemCatalog.History[ItemCatalog.ExtractCount - 1].ParentNode;
		TreeNode node = ItemCatalog.History[ItemCatalog.ExtractCount - 1].Node;
		ItemCatalog.TrySelectNode(parent == node || node == null,parent,node,true,true);
		this.IsBusy = true;
	}

	/// <summary>
	/// Lists applied steps from CurrentIndex - 1 down to 0. Each item's Tag is its 0-based index,
	/// which makes NavigateToHistoryItem undo back through that entry.
	/// </summary>
	private void BuildBackMenu(object sender, EventArgs e)
	{
		this.IsBusy = false;
		FileTree.ContextMenu menu = new FileTree.ContextMenu(){Tag = -1};
		for(int i = ItemCatalog.CurrentIndex; i != 0; i--)
		{
			ToolStripItem item = menu.Items.Add(ItemCatalog.HistoryItems[i - 1].label.Replace(StringTable.String539(),StringTable.String540()));
			item.Tag = i - 1;
			item.Click += new EventHandler(this.NavigateToHistoryItem);
		}
		this.undoButton.DropDown = menu;
		this.IsBusy = true;
	}

	/// <summary>
	/// Lists the not-yet-applied steps from CurrentIndex up to EntryCount - 1, oldest first. Each
	/// Tag is the 0-based index to redo through.
	/// </summary>
	private void BuildForwardMenu(object sender, EventArgs e)
	{
		this.IsBusy = false;
		FileTree.ContextMenu menu = new FileTree.ContextMenu(){Tag = -1};
		for(int i = ItemCatalog.CurrentIndex; i != ItemCatalog.EntryCount; i++)
		{
			ToolStripItem item = menu.Items.Add(ItemCatalog.HistoryItems[i].label.Replace(StringTable.String539(),StringTable.String540()));
			item.Tag = i;
			item.Click += new EventHandler(this.NavigateToHistoryItem);
		}
		this.redoButton.DropDown = menu;
		this.IsBusy = true;
	}

	/// <summary>
	/// From the menu item, every step is listed. From the undo button, only steps with i at or
	/// below CurrentIndex are listed, and from other senders only steps above it. Example: with
	/// CurrentIndex 3 and EntryCount 5, undo shows the tags 2, 1 and 0, and redo shows 4 and 3.
	/// </summary>
	private void BuildNavigationMenu(object sender, EventArgs e)
	{
		this.IsBusy = false;
		bool fromMenuItem = sender == (object)this.undoHistoryMenuItem;
		bool fromUndoButton = sender == (object)this.undoButton;
		FileTree.ContextMenu menu = new FileTree.ContextMenu();
		for(int i = ItemCatalog.EntryCount; i != 0; i--)
		{
			if(fromMenuItem || (fromUndoButton && i <= ItemCatalog.CurrentIndex || !fromUndoButton && i > ItemCatalog.CurrentIndex))
			{
				FileTree.MenuItem item = new FileTree.MenuItem(ItemCatalog.HistoryItems[i - 1].label.Replace(StringTable.String539(),StringTable.String540())){Tag = i - 1,ShowCheckMark = ExtensionRegistry.DarkMode};
				menu.Items.Add(item);
				// The last applied step is highlighted and given no click handler.
				if(fromMenuItem && i == ItemCatalog.CurrentIndex)
				{
					// XOR with 16777215 (0xFFFFFF) flips the red, green and blue bits but keeps
					// alpha. For example, opaque white FFFFFFFF becomes opaque black FF000000.
					item.BackColor = Color.FromArgb(item.BackColor.ToArgb() ^ 16777215);
					item.ForeColor = Color.FromArgb(item.ForeColor.ToArgb() ^ 16777215);
					item.Select();
				}
				else
				{
					item.Click += new EventHandler(this.NavigateToHistoryItem);
				}
			}
		}
		this.undoHistoryMenuItem.DropDown = menu;
		this.redoButton.DropDown = menu;
		this.undoButton.DropDown = menu;
		this.IsBusy = true;
	}

	/// <summary>
	/// A Tag at or above CurrentIndex means redo. The target is then incremented so CurrentIndex
	/// ends just past the chosen step. Example: with CurrentIndex 2, Tag 3 applies steps 2 and 3
	/// and ends at 4, while Tag 0 undoes steps 1 and 0 and ends at 0.
	/// </summary>
	private void NavigateToHistoryItem(object sender, EventArgs e)
	{
		this.IsBusy = false;
		int target = (int)((ToolStripItem)sender).Tag;
		bool forward = target >= ItemCatalog.CurrentIndex;
		bool changed = false;
		if(forward)
		{
			target++;
		}
		// Tree updates are suspended, the active entry is marked pending and IsExtracting is set,
		// so the replayed steps are not recorded as new steps.
		ItemCatalog.BeginTreeUpdate();
		ItemCatalog.ActiveEntry.isPending = true;
		ItemCatalog.IsExtracting = true;
		TreeNode node = null;
		while(ItemCatalog.CurrentIndex != target)
		{
			if(forward)
			{
				// Redo applies the step at CurrentIndex and then advances. Undo applies the step
				// at CurrentIndex - 1 and then steps back. Each step recolors the node it touched.
				ItemCatalog.ChangeCount = ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex].ApplyToUnselected(ref changed);
				node = (TreeNode)ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex].secondaryValue;
				ItemCatalog.CurrentIndex++;
			}
			else
			{
				ItemCatalog.ChangeCount = ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex - 1].ApplyToSelected(ref changed);
				node = (TreeNode)ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex - 1].primaryValue;
				ItemCatalog.CurrentIndex--;
			}
			ItemCatalog.ApplyNodeColor(node,false,false);
		}
		// Replacing the active entry discards the pending context used during the replay.
		ItemCatalog.ActiveEntry = new ActionContext();
		if(node != null)
		{
			// Selection returns to the last touched node when that node is a visible root, and
			// otherwise to its visible parent.
			ItemCatalog.RestoreSelection(NodeHelper.IsVisibleRoot(node)?node:NodeHelper.GetVisibleParent(node));
		}
		// Held until the selection is restored, whose expanding records no step of its own.
		ItemCatalog.IsExtracting = false;
		ItemCatalog.TreeView.Refresh();
		ItemCatalog.EndTreeUpdate();
		// After the replay, node references are repaired and orphaned file and folder windows are
		// closed. Only then is the view reloaded, with the flag showing whether any step reported
		// a change.
		RepairNodeReferences();
		CloseOrphanedFileWindows();
		CloseOrphanedFolderWindows();
		this.ReloadView(ItemCatalog,null,null,true,true,true,false,true,changed,true,true);
		CloseAllWindows();
		this.IsBusy = true;
	}

	private IEnumerable<string> EnumerateCategories()
	{
		return new ReversePathEnumerator(-2);
	}

	private IEnumerable<string> EnumerateLabels()
	{
		return new PathEnumerator(-2);
	}

	/// <summary>
	/// Undoes a fixed number of steps from CurrentIndex, using the same replay as
	/// NavigateToHistoryItem. Example: with CurrentIndex 5 and 2 steps, it applies steps 4 and 3
	/// and ends at 3. It shows a wait cursor throughout.
	/// </summary>
	private void GoBackSteps(int steps)
	{
		int target = ItemCatalog.CurrentIndex - steps;
		bool changed = false;
		Cursor previousCursor = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
		ItemCatalog.BeginTreeUpdate();
		ItemCatalog.ActiveEntry.isPending = true;
		// As in NavigateToHistoryItem, the replay and the restored selection record no steps.
		ItemCatalog.IsExtracting = true;
		TreeNode node = null;
		while(ItemCatalog.CurrentIndex != target)
		{
			ItemCatalog.ChangeCount = ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex - 1].ApplyToSelected(ref changed);
			node = (TreeNode)ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex - 1].primaryValue;
			ItemCatalog.ApplyNodeColor(node,false,false);
			ItemCatalog.CurrentIndex--;
		}
		// Unlike the redo path, this keeps the current ActiveEntry and only clears its pending
		// flag.
		ItemCatalog.ActiveEntry.isPending = false;
		if(node != null)
		{
			ItemCatalog.RestoreSelection(NodeHelper.IsVisibleRoot(node)?node:NodeHelper.GetVisibleParent(node));
		}
		ItemCatalog.IsExtracting = false;
		ItemCatalog.TreeView.Refresh();
		ItemCatalog.EndTreeUpdate();
		Cursor.Current = previousCursor;
		RepairNodeReferences();
		CloseOrphanedFileWindows();
		CloseOrphanedFolderWindows();
		this.ReloadView(ItemCatalog,null,null,true,true,true,false,true,changed,true,true);
		CloseAllWindows();
	}

	/// <summary>
	/// Redoes a number of steps forward from CurrentIndex. Example: with CurrentIndex 2 and 3
	/// steps, it applies steps 2, 3 and 4 and ends at 5. Afterwards it replaces ActiveEntry, as
	/// NavigateToHistoryItem does.
	/// </summary>
	private void GoForwardSteps(int steps)
	{
		int target = steps + ItemCatalog.CurrentIndex;
		bool changed = false;
		Cursor previousCursor = Cursor.Current;
		Cursor.Current = Cursors.WaitCursor;
		ItemCatalog.BeginTreeUpdate();
		ItemCatalog.ActiveEntry.isPending = true;
		ItemCatalog.IsExtracting = true;
		TreeNode node = null;
		while(ItemCatalog.CurrentIndex != target)
		{
			ItemCatalog.ChangeCount = ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex].ApplyToUnselected(ref changed);
			node = (TreeNode)ItemCatalog.HistoryItems[ItemCatalog.CurrentIndex].secondaryValue;
			ItemCatalog.ApplyNodeColor(node,false,false);
			ItemCatalog.CurrentIndex++;
		}
		ItemCatalog.ActiveEntry = new ActionContext();
		if(node != null)
		{
			ItemCatalog.RestoreSelection(NodeHelper.IsVisibleRoot(node)?node:NodeHelper.GetVisibleParent(node));
		}
		ItemCatalog.IsExtracting = false;
		ItemCatalog.TreeView.Refresh();
		ItemCatalog.EndTreeUpdate();
		Cursor.Current = previousCursor;
		RepairNodeReferences();
		CloseOrphanedFileWindows();
		CloseOrphanedFolderWindows();
		this.ReloadView(ItemCatalog,null,null,true,true,true,false,true,changed,true,true);
		CloseAllWindows();
	}

	/// <summary>
	/// Builds a drop-down panel with a multi-select list above a count label, filled from the given
	/// items. It returns before showing anything when the sequence is empty.
	/// </summary>
	private void ShowListDropDown(ToolStripSplitButton button, string template, IEnumerable<string> items, SelectionCallback callback)
	{
		PopupContext popup = new PopupContext();
		popup.Callback = callback;
		popup.CountTemplate = template;
		int width = 208;
		int listHeight = 181;
		int labelHeight = 29;
		Panel panel = new Panel(){Size = new Size(width, labelHeight + listHeight),Padding = new Padding(0),Margin = new Padding(0),BorderStyle = BorderStyle.FixedSingle};
		// The label's top is listHeight - 2, which is 179, inside a panel 29 + 181 = 210 pixels
		// tall. This places the label at the bottom of the panel.
		popup.CountLabel = new Label(){Size = new Size(width, labelHeight),Location = new Point(1, listHeight - 2),TextAlign = ContentAlignment.MiddleCenter,Text = string.Format(StringTable.CachedString975(), popup.CountTemplate),Padding = new Padding(0),Margin = new Padding(0)};
		popup.ItemList = new ListBox(){Size = new Size(width, listHeight),Location = new Point(1, 1),SelectionMode = SelectionMode.MultiSimple,ScrollAlwaysVisible = true,Padding = new Padding(0),Margin = new Padding(0),BorderStyle = BorderStyle.None,Font = this.listFont};
		foreach(string item in items)
		{
			popup.ItemList.Items.Add(item);
		}
		if(popup.ItemList.Items.Count == 0)
		{
			return;
		}
		// The first item is preselected, which matches the starting counts of 1 set after the
		// drop-down is shown.
		popup.ItemList.SelectedIndex = 0;
		ToolStripControlHost host = new ToolStripControlHost(panel){Size = panel.Size,Margin = new Padding(0)};
		popup.DropDown = new ToolStripDropDown(){Padding = new Padding(0)};
		popup.DropDown.Items.Add(host);
		panel.Controls.Add(popup.ItemList);
		panel.Controls.Add(popup.CountLabel);
		// In dark mode, the panel, the list and the drop-down are themed and recolored. A blocker
		// is attached to the list's window handle.
		if(ExtensionRegistry.DarkMode)
		{
			SetWindowTheme(panel.Handle, StringTable.CachedString976(), null);
			panel.BackColor = NodeHelper.DarkChromeColor;
			ShellUtils.ContextMenuBlocker blocker = new ShellUtils.ContextMenuBlocker();
			blocker.AssignHandle(popup.ItemList.Handle);
			SetWindowTheme(popup.ItemList.Handle, StringTable.CachedString976(), null);
			popup.ItemList.BackColor = NodeHelper.DeepChromeColor;
			popup.ItemList.ForeColor = SystemColors.Control;
			SetWindowTheme(popup.DropDown.Handle, StringTable.CachedString976(), null);
			popup.DropDown.ForeColor = SystemColors.Control;
		}
		// The button's bounds are relative to its tool strip. Adding the strip's Left and Top
		// places the drop-down under the button in this form's coordinates.
		popup.DropDown.Show(this, new Point(button.Bounds.Left + button.Owner.Left, button.Bounds.Bottom + button.Owner.Top));
		popup.ChosenCount = 1;
		popup.LastCount = 1;
		// Clicking confirms the selection, mouse movement updates it and losing focus cancels it.
		// All three are handled by the popup context, not by this form.
		popup.ItemList.Click += new EventHandler(popup.ConfirmSelection);
		popup.ItemList.MouseMove += new MouseEventHandler(popup.UpdateSelection);
		popup.ItemList.LostFocus += new EventHandler(popup.CancelSelection);
		popup.ItemList.Focus();
	}

	/// <summary>
	/// Walks the subtree depth first, parent before children, showing one message box per node.
	/// </summary>
	private void ShowNodeMessages(TreeNode node)
	{
		MessageBox.Show(node.Text);
		foreach(TreeNode child in node.Nodes)
		{
			this.ShowNodeMessages(child);
		}
	}

	private void OnNoOpEvent(object sender, EventArgs e)
	{
	}

	private void OnUnusedEvent(object sender, EventArgs e)
	{
	}

	private void RunWithFlagSet(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// Sets the cut flag on DragSelection before delegating, so the called handler sees a cut
		// instead of a copy.
		DragSelection.IsCut = true;
		this.PerformRun(sender, e);
		this.IsBusy = true;
	}

	public void PerformRun(object sender, EventArgs e)
	{
	}

	private void RunWithAlternateFlag(object sender, EventArgs e)
	{
		this.IsBusy = false;
		DragSelection.IsCut = true;
		this.ReloadTreeAndList(sender, e);
		this.IsBusy = true;
	}

	/// <summary>
	/// Saves the caller's IsBusy and restores it on exit, so this method can run nested inside
	/// handlers that have already changed it.
	/// </summary>
	public void ReloadTreeAndList(object sender, EventArgs e)
	{
		bool wasBusy = this.IsBusy;
		this.IsBusy = false;
		bool fromReloadItem = sender == (object)this.reloadTreeMenuItem || sender == (object)this.reloadListMenuItem;
		NodeHelper helper = NodeHelper.GetOwnerFileTree(this.contextNode);
		// Opens an undo entry whose label depends on whether clipboard data exists and on the cut
		// flag. The entry records only when UndoLevels is non-zero.
		helper.ActiveEntry = new ActionContext((this.clipboardData != null?StringTable.CachedString978():StringTable.CachedString977()) + StringTable.CachedString979() + (DragSelection.IsCut?StringTable.CachedString981():StringTable.CachedString980()),helper.ChangeCount,ExtensionRegistry.UndoLevels != 0,NodeHelper.GetVisibleParent(this.dropTargetNode));
		List<object> added = new List<object>();
		// PasteNodes fills the added list. The first added node may become the new root, and the
		// list is used at the end to select the new items.
		DragSelection.PasteNodes(this.clipboardData,this.contextNode,(TreeNode)this.contextListItem?.Tag,this.pasteMode,true,this.pasteOption,this.pasteIncludeSubfolders,this.pasteCreateFolder,this.pasteIncludeFiles,false,fromReloadItem,added);
		helper.PushHistory(helper.ActiveEntry.BeginRangeWithValue(helper.ChangeCount,false,this.contextNode));
		// The new root depends on where the context came from. It may be the pasted target, the
		// first added node, or the first dock window's node when there was no context parent.
		if(this.RootNode.Parent == null && ((FileTree.TreeItem)this.RootNode.Tag).Kind != 0)
		{
			this.RootNode = this.contextListItem != null || added.Count == 0?this.contextNode:(TreeNode)added[0];
		}
		else if(this.contextParentNode == null)
		{
			this.RootNode = dockWindows[0].CurrentNode;
		}
		else if(this.contextParentNode.TreeView == null)
		{
			if(this.RootNode == this.contextParentNode)
			{
				this.RootNode = added.Count == 0?this.contextNode:(TreeNode)added[0];
			}
			else if(this.RootNode == this.contextNode)
			{
				this.RootNode = added.Count == 0?this.contextNode:(TreeNode)added[0];
				helper.RestoreSelection(this.RootNode);
				helper.RefreshView();
			}
		}
		this.contextNode = null;
		this.contextPending = false;
		this.contextListItem = null;
		this.contextParentNode = null;
		object target = sender;
		ListView listView = null;
		bool focusList = true;
		// Menu items carry the target control in their Tag. The list is then refreshed without
		// taking focus, while a direct list sender is also focused.
		FileTree.MenuItem menuItem = sender as FileTree.MenuItem;
		if(menuItem != null)
		{
			target = menuItem.Tag;
			focusList = false;
		}
		ListView targetList = target as ListView;
		if(targetList != null)
		{
			listView = targetList;
			listView.Refresh();
			if(focusList)
			{
				listView.Focus();
			}
		}
		else
		{
			// For a tree target, the root is reselected and the tree repainted. The added items
			// are then selected in the controller's list.
			TreeView targetTree = target as TreeView;
			if(targetTree != null)
			{
				helper.RestoreSelection(this.RootNode);
				helper.RefreshView();
				targetTree.Refresh();
				listView = TreeController.ItemList;
			}
		}
		RepairNodeReferences();
		this.UpdateLayout();
		CloseAllWindows();
		// DragSelection is reset before the new items are selected, and the busy state is restored
		// last.
		DragSelection.Reset();
		SelectListItems(listView, added);
		this.IsBusy = wasBusy;
	}

	private void CreateNewFolder(object sender, EventArgs e)
	{
		bool wasBusy = this.IsBusy;
		this.IsBusy = false;
		// Records one undo entry labelled for a new folder. The paste runs with no list item and a
		// fresh list of added nodes, driven by the paste flags that CreateFolderFromMenu sets.
		NodeHelper helper = NodeHelper.GetOwnerFileTree(this.contextNode);
		helper.ActiveEntry = new ActionContext(StringTable.CachedString982(),helper.ChangeCount,ExtensionRegistry.UndoLevels != 0,this.contextNode);
		DragSelection.PasteNodes(this.clipboardData,this.contextNode,null,this.pasteMode,true,this.pasteOption,this.pasteIncludeSubfolders,this.pasteCreateFolder,this.pasteIncludeFiles,false,false,new List<object>());
		helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount,false));
		helper.RefreshView();
		RepairNodeReferences();
		this.UpdateLayout();
		CloseAllWindows();
		DragSelection.Reset();
		this.IsBusy = wasBusy;
	}

	private void RenameSelectedItem(object sender, EventArgs e)
	{
		this.IsBusy = false;
		NodeHelper helper = NodeHelper.GetOwnerFileTree(this.renameTargetNode);
		helper.ActiveEntry = new ActionContext(StringTable.CachedString983(),helper.ChangeCount,ExtensionRegistry.UndoLevels != 0,this.contextNode);
		bool applyToAll = true;
		// The rename happens only when ConfirmPaste returns Yes. The undo entry is then pushed,
		// and CurrentNode is set to RootNode before that node is reselected.
		if(DragSelection.ConfirmPaste(helper,this.renameTargetNode,this.clipboardData,StringTable.CachedString984(),((FileTree.TreeItem)this.renameTargetNode.Tag).Context.Entries,-1,true,true,true,true,true,ref applyToAll,true,sender == (object)this.renameMenuItem,true,new List<object>()) == DialogResult.Yes)
		{
			helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount,false));
			helper.RestoreSelection(this.CurrentNode = this.RootNode);
		}
		// The shared context fields are cleared whatever the dialog returned.
		this.contextNode = null;
		this.contextPending = false;
		this.contextListItem = null;
		this.contextParentNode = null;
		this.UpdateLayout();
		CloseAllWindows();
		DragSelection.Reset();
		this.IsBusy = true;
	}

	public void CreateFolderFromMenu(object sender, EventArgs e)
	{
		this.IsBusy = false;
		// The "all" menu item sets both files and subfolders. These flags remain set in the fields
		// after CreateNewFolder returns.
		this.pasteCreateFolder = true;
		this.pasteIncludeFiles = sender == (object)this.newFolderWithFilesMenuItem || sender == (object)this.newFolderWithAllMenuItem;
		this.pasteIncludeSubfolders = sender == (object)this.newFolderWithSubfoldersMenuItem || sender == (object)this.newFolderWithAllMenuItem;
		this.CreateNewFolder(sender, e);
		this.IsBusy = true;
	}

	/// <summary>
	/// When the menu closes for any reason except an item click, the shared context is dropped and
	/// the source control is repainted. After an item click, the context is kept for the item's
	/// handler to use.
	/// </summary>
	private void OnContextMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
	{
		this.IsBusy = false;
		if(e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
		{
			this.contextNode = null;
			this.contextPending = false;
			this.contextParentNode = null;
			this.contextListItem = null;
			DragSelection.Reset();
			ListView listView = ((ContextMenuStrip)sender).Tag as ListView;
			if(listView != null)
			{
				listView.Refresh();
			}
			else
			{
				// For a tree source, the selection is reset to the root node, which also becomes
				// CurrentNode.
				TreeView tree = ((ContextMenuStrip)sender).Tag as TreeView;
				if(tree != null)
				{
					tree.SelectedNode = this.CurrentNode = this.RootNode;
					tree.Refresh();
				}
			}
		}
		this.contextMenuOpen = false;
		this.IsBusy = true;
	}

	private void OnContextMenuOpening(object sender, EventArgs e)
	{
		this.IsBusy = false;
		this.contextMenuOpen = true;
		this.IsBusy = true;
	}

	private void ConfirmAndDelete(object sender, EventArgs e)
	{
		bool wasBusy = this.IsBusy;
		this.IsBusy = false;
		DialogResult result = DialogResult.Yes;
		// The confirmation is skipped only when SuppressPrompt is set and AlternateMode is off.
		// Answering Yes stores the dialog's second option as the new SuppressPrompt.
		if(!ExtensionRegistry.SuppressPrompt || ExtensionRegistry.AlternateMode)
		{
			MessageDialog dialog = new MessageDialog(this.appTitle + (ExtensionRegistry.AlternateMode?StringTable.CachedString985():StringTable.GetString21()) + StringTable.CachedString986(),StringTable.CachedString987(),this.appTitle + (ExtensionRegistry.AlternateMode?StringTable.CachedString985():StringTable.GetString21()) + StringTable.CachedString988(),this.Font,
				SystemIcons.Question,
				this.dialogContext,3,DialogResult.Abort,StringTable.CachedString812(),DialogResult.Yes,StringTable.GetString0(),DialogResult.No,StringTable.GetString0(),StringTable.GetString0(),StringTable.GetString0(),false,this.appTitle + StringTable.CachedString989(),StringTable.CachedString990(),ExtensionRegistry.SuppressPrompt || ExtensionRegistry.AlternateMode,StringTable.GetString0(),StringTable.GetString0(),false,StringTable.GetString0(),StringTable.GetString0(),false){ShowInTaskbar = this.ShowInTaskbar};
			if((result = dialog.ShowDialog()) == DialogResult.Yes)
			{
				ExtensionRegistry.SuppressPrompt = dialog.SecondOptionChecked;
			}
			dialog.Dispose();
		}
		if(result == DialogResult.Yes)
		{
			// The alternate source is used when the alternate menu item was the sender. An error
			// dialog is shown when CheckForUpdates returns false.
			if(!this.CheckForUpdates(sender == (object)this.alternateSourceMenuItem?this.alternateSource:this.primarySource,this.downloadInfoUrl,sender == (object)this.alternateSourceMenuItem || ExtensionRegistry.AlternateMode))
			{
				MessageDialog error = new MessageDialog(StringTable.CachedString991(),StringTable.GetString0(),this.appTitle + StringTable.String530(),this.Font,
					SystemIcons.Error,
					3,DialogResult.None,DialogResult.None,DialogResult.OK){ShowInTaskbar = this.ShowInTaskbar};
				error.ShowDialog();
				error.Dispose();
			}
		}
		// Restores the IsBusy value saved on entry instead of forcing it to true.
		this.IsBusy = wasBusy;
	}
}
}
