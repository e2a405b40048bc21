using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;

namespace Explorer
{
	/// <summary>
	/// The names under which the main window, the trees, the lists, the search panel and the
	/// viewers reach the members of the node list, and the names of the dock window members that
	/// the node list itself uses. Each one stands for the member that does the job.
	/// </summary>
	public sealed partial class NodeListForm
	{
		/// <summary>The list commands that the node list shares with the main file list.</summary>
		private static class ListCommands
		{
			public static bool ChooseSelectionAction(ListView.SelectedListViewItemCollection items)
			{
				return ExplorerView.ChooseSelectionAction(items.Cast<ListViewItem>().ToList());
			}

			public static void CopyFilePaths(ListView.SelectedListViewItemCollection items)
			{
				ExplorerView.CopyFilePaths(items.Cast<ListViewItem>().ToList());
			}
		}

		// The list, its tip and the nodes it shows.
		public ItemListView ItemList
		{
			get { return RecordListView; }
		}
		public ItemListView ContentPanel
		{
			get { return RecordListView; }
		}
		public ToolTip ItemTooltip
		{
			get { return ListToolTip; }
		}
		public int Mode
		{
			get { return FrameKind; }
		}
		public TreeNode RootNode
		{
			get { return CurrentNode; }
			set { CurrentNode = value; }
		}
		public TreeNode SelectedNode
		{
			get { return CurrentNode; }
			set { CurrentNode = value; }
		}
		public TreeNode AlternateRootNode
		{
			get { return BaseNode; }
			set { BaseNode = value; }
		}
		public List<TreeNode> NodeList
		{
			get { return Nodes; }
			set { Nodes = value; }
		}
		// The file list whose items a search result list stands for, if any.
		public ExplorerView ParentHost2;
		public bool IsDetached
		{
			get { return NeverDock; }
			set { NeverDock = value; }
		}

		// The view: details (0), icons (2), thumbnails (4); the thumbnail size and the grid lines.
		public int ViewStyle
		{
			get { return ViewBy; }
		}
		public int ViewSubMode
		{
			get { return ThumbnailSizeIndex; }
		}
		public bool ImageMode
		{
			get { return ShowGridLines; }
		}

		public void SetViewMode(int viewBy, int thumbnailSize, bool gridLines)
		{
			SetView(viewBy, thumbnailSize, gridLines);
		}

		// The columns: which are shown (KeepWidth1..9), their widths (Width1..9, Width1Alt for the
		// name column in icon view), the two list options, and the same values under
		// the names the settings and a new window copy them by (Setting1..19, Column1..19Width).
		public bool KeepWidth1 { get { return ColumnVisible0; } set { ColumnVisible0 = value; } }
		public bool KeepWidth2 { get { return ColumnVisible1; } set { ColumnVisible1 = value; } }
		public bool KeepWidth3 { get { return ColumnVisible2; } set { ColumnVisible2 = value; } }
		public bool KeepWidth4 { get { return ColumnVisible3; } set { ColumnVisible3 = value; } }
		public bool KeepWidth5 { get { return ColumnVisible4; } set { ColumnVisible4 = value; } }
		public bool KeepWidth6 { get { return ColumnVisible5; } set { ColumnVisible5 = value; } }
		public bool KeepWidth7 { get { return ColumnVisible6; } set { ColumnVisible6 = value; } }
		public bool KeepWidth8 { get { return ColumnVisible7; } set { ColumnVisible7 = value; } }
		public bool KeepWidth9 { get { return ColumnVisible8; } set { ColumnVisible8 = value; } }
		public int Width1 { get { return NameColumnWidth; } set { NameColumnWidth = value; } }
		public int Width1Alt { get { return NameColumnWidthIcons; } set { NameColumnWidthIcons = value; } }
		public int Width2 { get { return ColumnWidth1; } set { ColumnWidth1 = value; } }
		public int Width3 { get { return ColumnWidth2; } set { ColumnWidth2 = value; } }
		public int Width4 { get { return ColumnWidth3; } set { ColumnWidth3 = value; } }
		public int Width5 { get { return ColumnWidth4; } set { ColumnWidth4 = value; } }
		public int Width6 { get { return ColumnWidth5; } set { ColumnWidth5 = value; } }
		public int Width7 { get { return ColumnWidth6; } set { ColumnWidth6 = value; } }
		public int Width8 { get { return ColumnWidth7; } set { ColumnWidth7 = value; } }
		public int Width9 { get { return ColumnWidth8; } set { ColumnWidth8 = value; } }
		public int PanelSize { get { return NameColumnWidth; } set { NameColumnWidth = value; } }
		public int PanelSizeAlt { get { return NameColumnWidthIcons; } set { NameColumnWidthIcons = value; } }
		public bool ShowAlternate { get { return OptionFlag; } set { OptionFlag = value; } }
		public int ColumnSetIndex { get { return OptionValue; } set { OptionValue = value; } }

		public bool Setting1 { get { return ColumnVisible0; } set { ColumnVisible0 = value; } }
		public bool Setting2 { get { return ColumnVisible1; } set { ColumnVisible1 = value; } }
		public bool Setting3 { get { return ColumnVisible2; } set { ColumnVisible2 = value; } }
		public bool Setting4 { get { return ColumnVisible3; } set { ColumnVisible3 = value; } }
		public bool Setting5 { get { return ColumnVisible4; } set { ColumnVisible4 = value; } }
		public bool Setting6 { get { return ColumnVisible5; } set { ColumnVisible5 = value; } }
		public bool Setting7 { get { return ColumnVisible6; } set { ColumnVisible6 = value; } }
		public bool Setting8 { get { return ColumnVisible7; } set { ColumnVisible7 = value; } }
		public bool Setting9 { get { return ColumnVisible8; } set { ColumnVisible8 = value; } }
		public bool Setting10 { get { return OptionFlag; } set { OptionFlag = value; } }
		public int Setting11 { get { return ColumnWidth1; } set { ColumnWidth1 = value; } }
		public int Setting12 { get { return ColumnWidth2; } set { ColumnWidth2 = value; } }
		public int Setting13 { get { return ColumnWidth3; } set { ColumnWidth3 = value; } }
		public int Setting14 { get { return ColumnWidth4; } set { ColumnWidth4 = value; } }
		public int Setting15 { get { return ColumnWidth5; } set { ColumnWidth5 = value; } }
		public int Setting16 { get { return ColumnWidth6; } set { ColumnWidth6 = value; } }
		public int Setting17 { get { return ColumnWidth7; } set { ColumnWidth7 = value; } }
		public int Setting18 { get { return ColumnWidth8; } set { ColumnWidth8 = value; } }
		public int Setting19 { get { return OptionValue; } set { OptionValue = value; } }

		public bool Column1Width { get { return Setting1; } set { Setting1 = value; } }
		public bool Column2Width { get { return Setting2; } set { Setting2 = value; } }
		public bool Column3Width { get { return Setting3; } set { Setting3 = value; } }
		public bool Column4Width { get { return Setting4; } set { Setting4 = value; } }
		public bool Column5Width { get { return Setting5; } set { Setting5 = value; } }
		public bool Column6Width { get { return Setting6; } set { Setting6 = value; } }
		public bool Column7Width { get { return Setting7; } set { Setting7 = value; } }
		public bool Column8Width { get { return Setting8; } set { Setting8 = value; } }
		public bool Column9Width { get { return Setting9; } set { Setting9 = value; } }
		public bool Column10Width { get { return Setting10; } set { Setting10 = value; } }
		public int Column11Width { get { return Setting11; } set { Setting11 = value; } }
		public int Column12Width { get { return Setting12; } set { Setting12 = value; } }
		public int Column13Width { get { return Setting13; } set { Setting13 = value; } }
		public int Column14Width { get { return Setting14; } set { Setting14 = value; } }
		public int Column15Width { get { return Setting15; } set { Setting15 = value; } }
		public int Column16Width { get { return Setting16; } set { Setting16 = value; } }
		public int Column17Width { get { return Setting17; } set { Setting17 = value; } }
		public int Column18Width { get { return Setting18; } set { Setting18 = value; } }
		public int Column19Width { get { return Setting19; } set { Setting19 = value; } }

		public void ApplyStyle()
		{
			ArrangeColumns();
		}

		public void ApplyColumnOrder()
		{
			ArrangeColumns();
		}

		public void ApplySettings()
		{
			InitializeView();
		}

		public void ConfigureTooltipDelay()
		{
			SetToolTipWidth();
		}

		/// <summary>Puts back the view that the main window saved at close (ViewStyle, ViewSubMode, ImageMode).</summary>
		public void RestoreView(int viewBy, int thumbnailSize, bool gridLines)
		{
			SetView(viewBy, thumbnailSize, gridLines);
		}

		// Showing the window and filling the list.
		public void ActivateView(bool show)
		{
			ShowFrame(show);
		}

		public bool TryFocusView(bool focus)
		{
			return RestoreFocus(focus);
		}

		public void ResetItemSource(List<TreeNode> nodes, string caption)
		{
			ShowNodes(nodes, true, false, 0L, 0L, caption, false, true, false);
		}

		public void Record(List<TreeNode> nodes, string caption)
		{
			ShowNodes(nodes, true, false, 0L, 0L, caption, false, true, false);
		}

		/// <summary>Selects item and shows its node as a click on it does.</summary>
		public void ActivateItem(ListViewItem item)
		{
			RecordListView.SelectedItems.Clear();
			item.Selected = true;
			item.EnsureVisible();
			if (FrameKind == 6)
			{
				global::fenbeTix.fenbeTix.PopulateListItem(null, global::fenbeTix.fenbeTix.ListViewWriter, CurrentNode, null, al.agl(-1212098233), string.Empty, Nodes, item.Index);
				global::fenbeTix.fenbeTix.PopulateListItem(null, global::fenbeTix.fenbeTix.ViewerLauncher, CurrentNode, null, al.agl(-1212098233), string.Empty, Nodes, item.Index);
			}
			else
			{
				global::fenbeTix.fenbeTix.OpenItem(null, null, (TreeNode)item.Tag, item);
			}
		}

		// The selection of a list of links is kept by path while the list changes.
		public static string GetSelectedPath(List<TreeNode> nodes, int index)
		{
			return index >= 0 && index < nodes.Count ? ((TreeItem)nodes[index].Tag).FullPath : string.Empty;
		}

		// A path that is no longer in the list selects the first entry, as the selection must
		// stay inside a list that has entries.
		public static int IndexOfPath(List<TreeNode> nodes, string path)
		{
			return Math.Max(0, nodes.FindIndex(node => ((TreeItem)node.Tag).FullPath.Equals(path, StringComparison.OrdinalIgnoreCase)));
		}

		// The commands of the list, as a new list window shows and hides them. The commands that
		// this list has stand for them; the others are kept here, outside the tool strip and the
		// menus, since this list has no such command.
		public ToolStripMenuItem RefreshItem { get { return ReloadToolStripMenuItem; } }
		public ToolStripButton RefreshButton { get { return ReloadToolStripButton; } }
		public ToolStripMenuItem CopyMenuItem { get { return CopyToolStripMenuItem; } }
		public ToolStripMenuItem PasteMenuItem { get { return PasteToolStripMenuItem; } }
		public ToolStripMenuItem RenameItem { get { return RenameToolStripMenuItem; } }
		public ToolStripButton DeleteButton { get { return DeleteToolStripButton; } }
		public ToolStripButton MoveButton { get { return MoveUpToolStripButton; } }
		public ToolStripMenuItem OpenMenuItem { get { return OpenToolStripMenuItem; } }
		public ToolStripButton OpenButton { get { return OpenToolStripButton; } }
		public ToolStripMenuItem OpenItemMenuItem { get { return OpenFileFolderToolStripMenuItem; } }
		public ToolStripDropDownButton SortMenuButton { get { return SortDropDownButton; } }
		public ContextMenuStrip SortMenu { get { return SortColumnMenu; } }
		public ContextMenuStrip ViewMenu { get { return ColumnsMenu; } }
		public ToolStripMenuItem LabelMenuItem = new ToolStripMenuItem();
		public ToolStripButton LabelButton = new ToolStripButton();
		public ToolStripMenuItem RefreshMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem ResetItemsMenuItem = new ToolStripMenuItem();
		public ToolStripButton ResetItemsButton = new ToolStripButton();
		public ToolStripMenuItem PropertiesMenuItem = new ToolStripMenuItem();
		public ToolStripButton PropertiesButton = new ToolStripButton();
		public ToolStripMenuItem HelpMenuItem = new ToolStripMenuItem();
		public new ToolStripButton HelpButton = new ToolStripButton();
		public ToolStripMenuItem FilterMenuItem = new ToolStripMenuItem();
		public ToolStripButton FilterButton = new ToolStripButton();
		public ToolStripMenuItem GroupMenuItem = new ToolStripMenuItem();
		public ToolStripButton GroupButton = new ToolStripButton();
		public ToolStripMenuItem SearchMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem RatingMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem NavigateMenuItem = new ToolStripMenuItem();
		public ToolStripDropDownButton NavigateDropDown = new ToolStripDropDownButton();
		public ToolStripMenuItem SpacerMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem MoveMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem ResetEntriesMenuItem = new ToolStripMenuItem();
		public ToolStripDropDownButton NewMenuButton = new ToolStripDropDownButton();
		public ToolStripButton ViewButton = new ToolStripButton();
		public ToolStripButton ZoomButton = new ToolStripButton();
		public ToolStripSeparator ToolbarSeparator1 = new ToolStripSeparator();
		public ToolStripSeparator ToolbarSeparator2 = new ToolStripSeparator();
		public ToolStripButton SaveButton = new ToolStripButton();
		public ToolStripMenuItem IncludeMenuItem = new ToolStripMenuItem();
		public ToolStripMenuItem ExcludeMenuItem = new ToolStripMenuItem();
		public ToolStripStatusLabel StatusLabel = new ToolStripStatusLabel();
	}
}
