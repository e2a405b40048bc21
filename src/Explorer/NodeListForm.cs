/*
 * Fills a docked, owner-drawn ListView with tree nodes, one row per node, and handles its toolbar,
 * menus, drag and drop and hover tips; FrameKind picks which commands apply. ShowNodes is the
 * central path: it filters the given nodes by two bit masks, can walk each node's descendants, and
 * builds rows through AddNodeItem and AddItem between BeginFill and EndFill, then reselects the
 * row that was selected before. In kind 6 the rows are an ordered sequence owned by CurrentNode.
 * Each edit there opens an ActionContext on the owning view from eh.GetOwnerFileTree, changes the
 * nodes, rebuilds with ShowNodes, flags CurrentNode as changed and pushes a history range. View
 * state (ViewBy, ThumbnailSizeIndex, FontSizeIndex, column widths and visibility) is kept in
 * public fields that SetView and ArrangeColumns apply. The column-width events keep those fields
 * in step and have fenbeTix.ResizeColumn resize the filler column at index 9.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Explorer
{
	using fenbeTix = global::fenbeTix.fenbeTix;
	using eh = global::Explorer.NodeHelper;
	using fc = global::App.FileTree.TreeItem;
	using fd = global::App.FileTree.ViewSettings;
	using fu = global::App.Ui.ActionContext;
	using fg = global::App.FileTree.IconResources;
	public sealed partial class NodeListForm : App.Dialogs.DockForm
	{
		/// <summary>
		/// Chooses the behaviour of this list. Kind 4 edits fenbeTix.ItemCatalog.MatchedNodes, kind
		/// 5 tracks ItemCatalog.RootNode, and kind 6 edits the sequence of CurrentNode with undo
		/// history. The value also indexes fenbeTix.NodeListHelpTopics, so it must lie within that
		/// array.
		/// </summary>
		public int FrameKind;
		public TreeNode BaseNode = new TreeNode();
		/// <summary>
		/// The node whose sequence the list shows in kind 6. Kind 6 handlers dereference it and its
		/// Tag without a null check, so it must be set before those commands can run; its
		/// ddv.CurrentIndex is read as a row index.
		/// </summary>
		public TreeNode CurrentNode;
		/// <summary>
		/// The list last given to BeginFill or ClearNodes, and compared by reference in ShowNodes
		/// to skip a refill. Handlers change it in place and then call ShowNodes with pForce true.
		/// ShowNodes also removes detached nodes from it, and SyncNodesFromItems rebuilds it in row
		/// order.
		/// </summary>
		public List<TreeNode> Nodes = new List<TreeNode>();
		/// <summary>
		/// Re-entrancy guard for ListView_ColumnWidthChanged. Resizing the filler column inside
		/// that handler raises the same event again.
		/// </summary>
		public bool ColumnWidthUpdating;
		/// <summary>
		/// True between a ColumnWidthChanging event and the matching ColumnWidthChanged. Only
		/// widths changed while it is set are stored, and ClientSizeChanged skips the filler resize
		/// while it is set.
		/// </summary>
		public bool ColumnWidthChanging;
		/// <summary>
		/// View mode applied by SetView. 2 is details with thumbnails sized by the name column, 4
		/// is large-icon thumbnails, and every other value is details with the shared small icons.
		/// </summary>
		public int ViewBy;
		/// <summary>
		/// Index into fenbeTix.ThumbnailSizes. It is written as a string into
		/// ThumbnailSizeButton.Tag in mode 4.
		/// </summary>
		public int ThumbnailSizeIndex;
		public bool ShowGridLines;
		// Lists the chosen node alone instead of all top nodes.
		public bool ShowCheckBoxes;
		/// <summary>
		/// Flipped by ToggleOpenMode_Click together with the check marks of its menu item and
		/// button.
		/// </summary>
		public bool OpenMode;
		/// <summary>
		/// Index into fenbeTix.FontSizes, so it must stay below that array's length. It is also
		/// passed to PaintNodeListSubItem.
		/// </summary>
		public int FontSizeIndex;
		/// <summary>
		/// Row index captured on KeyDown in view mode 4. KeyUp compares it with the focused row to
		/// tell whether the key already moved the focus.
		/// </summary>
		public int FocusedIndex;
		// Set while the list is the active dock window.
		public bool Pending;
		/// <summary>
		/// Cursor captured by BeginFill and put back by EndFill, so the two calls must come in
		/// pairs.
		/// </summary>
		public Cursor SavedCursor;
		public string Caption = string.Empty;
		/// <summary>
		/// Text appended to TabText in the window title by BeginFill, EndFill and RefreshItems.
		/// </summary>
		public string FilterCaption = string.Empty;
		/// <summary>
		/// Name-column width for the details modes. NameColumnWidthIcons holds the one for mode 2,
		/// where it also sets the thumbnail height.
		/// </summary>
		public int NameColumnWidth = 128;
		public int NameColumnWidthIcons = 128;
		/// <summary>
		/// Last user-set widths of columns 1 to 8. They are restored when a hidden column is shown
		/// again, because a hidden column has width 0.
		/// </summary>
		public int ColumnWidth1 = 66;
		public int ColumnWidth2 = 66;
		public int ColumnWidth3 = 66;
		public int ColumnWidth4 = 66;
		public int ColumnWidth5 = 66;
		public int ColumnWidth6 = 66;
		public int ColumnWidth7 = 66;
		public int ColumnWidth8 = 66;
		/// <summary>
		/// Visibility of columns 0 to 8. ArrangeColumns moves a hidden column to display index 9
		/// and gives it width 0.
		/// </summary>
		public bool ColumnVisible0 = true;
		public bool ColumnVisible1 = true;
		public bool ColumnVisible2 = true;
		public bool ColumnVisible3 = true;
		public bool ColumnVisible4 = true;
		public bool ColumnVisible5 = true;
		public bool ColumnVisible6 = true;
		public bool ColumnVisible7 = true;
		public bool ColumnVisible8 = true;
		public bool OptionFlag;
		public int OptionValue;
		public App.Dialogs.IconCache ThumbnailImageList;
		public App.Ui.ColumnSorter ItemSorter;
		public OrderedDictionary Settings = new OrderedDictionary();
		/// <summary>
		/// The list gets the ColumnSorter for columns 0 to 8; that array has nine entries, one per
		/// column. Column 1 is set to ordinal name order and column 2 to text order. Kind 6 starts
		/// with column 1 as the sort column.
		/// </summary>
		public NodeListForm(string pPathLayout, int pId)
		{
			InitializeComponent();
			PerformLayout();
			StateKey = pPathLayout;
			FrameKind = pId;
			ItemSorter = new App.Ui.ColumnSorter();
			ItemSorter.SetKinds(new App.Ui.ColumnSorter.ColumnAlignment[] { App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameOrdinal, App.Ui.ColumnSorter.ColumnAlignment.Text, App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameNatural, App.Ui.ColumnSorter.ColumnAlignment.NameNatural });
			// The cache gets the form's components container; Dispose disposes that container.
			ThumbnailImageList = new App.Dialogs.IconCache(components, App.Dialogs.NativeMethods.FileInfoFlags.LargeIcon);
			// The 128 pixel size and 32-bit depth are only starting values; SetView and the
			// column-width handlers set ImageSize again.
			ThumbnailImageList.Images().ImageSize = new Size(128, 128);
			ThumbnailImageList.Images().ColorDepth = ColorDepth.Depth32Bit;
			// Attaching the sorter here means rows added outside BeginFill and EndFill are kept in
			// sort order.
			RecordListView.ListViewItemSorter = ItemSorter;
			if (FrameKind == 6)
			{
				ItemSorter.ChangeSortColumn(1);
			}

			var ListViewStripRenderer = new ToolStripProfessionalRenderer();
			ListViewStripRenderer.RoundedEdges = false;
			MainToolStrip.Renderer = ListViewStripRenderer;
		}

		/// <summary>
		/// Showing the dock window does not take focus from the window that had it.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get
			{
				return true;
			}
		}

		private void FormStatus_Load(object sender, EventArgs e)
		{
			InitializeView();
		}

		/// <summary>
		/// Called on Load.
		/// </summary>
		public void InitializeView()
		{
			// FontSizeIndex indexes fenbeTix.FontSizes, so it must stay within that array's bounds.
			SetFontSize(fenbeTix.FontSizes[FontSizeIndex]);
			// The ShowColumn items get boxed int tags here, while the Designer gives them none.
			// ColumnVisibility_Click casts these tags with (int), unlike the sort and size menus,
			// whose string tags are read with int.Parse.
			ShowColumn0MenuItem.Tag = 0;
			ShowColumn1MenuItem.Tag = 1;
			ShowColumn2MenuItem.Tag = 2;
			ShowColumn3MenuItem.Tag = 3;
			ShowColumn4MenuItem.Tag = 4;
			ShowColumn5MenuItem.Tag = 5;
			ShowColumn6MenuItem.Tag = 6;
			ShowColumn7MenuItem.Tag = 7;
			ShowColumn8MenuItem.Tag = 8;
			SetToolTipWidth();
			CheckBoxesToolStripMenuItem.Checked = CheckBoxesToolStripButton.Checked = ShowCheckBoxes;
			// Storing the form in the host's Tag lets code that holds only the host reach this
			// list.
			if (ParentHost != null)
			{
				ParentHost.Tag = this;
			}
		}

		public void ApplyFontSize()
		{
			SetFontSize(fenbeTix.FontSizes[FontSizeIndex]);
		}

		/// <summary>
		/// Does nothing while fenbeTix.CurrentFontName is null. Otherwise the menus, the toolbar
		/// and the form take that font as it is, and only the list gets the same family at
		/// pSingleSize.
		/// </summary>
		public void SetFontSize(float pSingleSize)
		{
			if (fenbeTix.CurrentFontName != null)
			{
				ListContextMenu.Font = ColumnsMenu.Font = MainToolStrip.Font = Font = fenbeTix.CurrentFontName;
				RecordListView.Font = new Font(fenbeTix.CurrentFontName.FontFamily, pSingleSize, FontStyle.Regular);
			}
		}

		/// <summary>
		/// A false pFlag does nothing. A true one reopens a closed window that is not nested in a
		/// pane, then activates it.
		/// </summary>
		public void ShowFrame(bool pFlag)
		{
			if (pFlag)
			{
				if (!IsOpen & !IsNestedInPane)
				{
					IsOpen = true;
				}
				ActivateContent();
			}
		}

		/// <summary>
		/// Returns true when focus was handled. A host whose top-level control is the main fenbeTix
		/// form is left as it is. Otherwise the hosting form is shown without activation, or the
		/// window is activated by itself when it has no host form.
		/// </summary>
		public bool RestoreFocus(bool pFlag)
		{
			if (IsNestedInPane & pFlag)
			{
                if (IsOpen)
                {
                    if (Content.TopLevelControl is fenbeTix)
                    {
                        return true;
                    }
                    if (Content.FindForm() != null)
                    {
                        // ShowWindow command 8 is SW_SHOWNA: it shows the window in its current
                        // state without activating it.
                        ShowWindow(Content.FindForm().Handle, 8u);
                    }
                    else
                    {
                        Content.Focus();
                    }
                }
                else if (Content.FindForm() != null)
                {
                    ShowWindow(Content.FindForm().Handle, 8u);
                }
                else
                {
                    ActivateContent();
                }
                // Every nested path returns true, even when it only left focus alone.
                return true;
            }
			return false;
		}

		/// <summary>
		/// Used by SetToolTipWidth alone.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern int SendMessage(IntPtr p0, uint p1, int p2, int p3);


		[DllImport("user32.dll", EntryPoint = "ShowWindow")]
		private static extern int ShowWindow(IntPtr p0, uint p1);
		/// <summary>
		/// For column 0 the caller's clamped pWidth goes to the icons or details slot, depending on
		/// ViewBy. Columns 1 to 8 ignore pWidth and store the column's current width. Any other
		/// index, such as the filler's 9, stores nothing. For example, dragging the name column to
		/// 100 in mode 2 arrives here as 128 and sets NameColumnWidthIcons to 128.
		/// </summary>
		public void StoreColumnWidth(int pIndex, int pWidth)
		{
			switch (pIndex)
			{
			    case 0:
					if (ViewBy == 2)
					{
						NameColumnWidthIcons = pWidth;
					}
					else
					{
						NameColumnWidth = pWidth;
					}
					break;
				case 1:
					ColumnWidth1 = RecordListView.Columns[1].Width;
					break;
				case 2:
					ColumnWidth2 = RecordListView.Columns[2].Width;
					break;
				case 3:
					ColumnWidth3 = RecordListView.Columns[3].Width;
					break;
				case 4:
					ColumnWidth4 = RecordListView.Columns[4].Width;
					break;
				case 5:
					ColumnWidth5 = RecordListView.Columns[5].Width;
					break;
				case 6:
					ColumnWidth6 = RecordListView.Columns[6].Width;
					break;
				case 7:
					ColumnWidth7 = RecordListView.Columns[7].Width;
					break;
				case 8:
					ColumnWidth8 = RecordListView.Columns[8].Width;
					break;
			}
        }
        public void ArrangeColumns()
        {
			// Visible columns take consecutive display positions from 0, and hidden ones are sent
			// to 9, the last of ten positions. For example, with only column 2 hidden, columns 0
			// and 1 take 0 and 1, column 2 goes to 9, and columns 3 to 8 end at 2 to 7.
			int zDisplayIndex = 0;
			Column0.DisplayIndex = ColumnVisible0 ? zDisplayIndex++ : 9;
			Column1.DisplayIndex = ColumnVisible1 ? zDisplayIndex++ : 9;
			Column2.DisplayIndex = ColumnVisible2 ? zDisplayIndex++ : 9;
			Column3.DisplayIndex = ColumnVisible3 ? zDisplayIndex++ : 9;
			Column4.DisplayIndex = ColumnVisible4 ? zDisplayIndex++ : 9;
			Column5.DisplayIndex = ColumnVisible5 ? zDisplayIndex++ : 9;
			Column6.DisplayIndex = ColumnVisible6 ? zDisplayIndex++ : 9;
			Column7.DisplayIndex = ColumnVisible7 ? zDisplayIndex++ : 9;
			Column8.DisplayIndex = ColumnVisible8 ? zDisplayIndex++ : 9;
			// The name column cannot be hidden; its width is the slot for the current mode, with a
			// floor of 128.
			Column0.Width = ViewBy == 2 ? NameColumnWidthIcons : NameColumnWidth;
			if (Column0.Width < 128)
			{
				Column0.Width = 128;
			}
			Column1.Width = ColumnVisible1 ? ColumnWidth1 : 0;
			Column2.Width = ColumnVisible2 ? ColumnWidth2 : 0;
            Column3.Width = ColumnVisible3 ? ColumnWidth3 : 0;
            Column4.Width = ColumnVisible4 ? ColumnWidth4 : 0;
            Column5.Width = ColumnVisible5 ? ColumnWidth5 : 0;
            Column6.Width = ColumnVisible6 ? ColumnWidth6 : 0;
            Column7.Width = ColumnVisible7 ? ColumnWidth7 : 0;
            Column8.Width = ColumnVisible8 ? ColumnWidth8 : 0;
			// The filler is reset to zero here; fenbeTix.ResizeColumn, called with index 9 after layout
			// changes, sizes it again.
			FillerColumn.Width = 0;            
		}
		/// <summary>
		/// Builds the row for one node and adds it to the list. The display format comes from the
		/// ViewSettings of eh.GetDisplayNode when ExtensionRegistry.bjy is set and that node
		/// exists, and from the registry default otherwise. The label is built from
		/// ItemCatalog.Progress when SavedFlags has eh.AltSourceFlag and from DefaultScale
		/// otherwise, with the node's ddv.Sequence.
		/// </summary>
		public ListViewItem AddNodeItem(TreeNode pNode, string pPictureDisplayFormat)
		{
			int zDisplayFormat = fenbeTix.ExtensionRegistry.bjy && eh.GetDisplayNode(pNode) != null ? ((fd)((fc)eh.GetDisplayNode(pNode).Tag).ddg).dee : fenbeTix.ExtensionRegistry.DefaultViewSettings.dee;
			string zDate = eh.BuildLabel((fenbeTix.ItemCatalog.SavedFlags & eh.AltSourceFlag) != 0 ? fenbeTix.ItemCatalog.Progress : fenbeTix.ExtensionRegistry.DefaultScale, zDisplayFormat, ((fc)pNode.Tag).ddv.Sequence);

			string zColorRed = string.Empty;
			string zColorGreen = string.Empty;
			string zColorBlue = string.Empty;
			eh.GetItemDetails(pNode, ref zColorRed, ref zColorGreen, ref zColorBlue);
			string zColor = eh.DescribeFlags(pNode);

			string zLinkNode = string.Empty;
			string zKeywords = string.Empty;
			fenbeTix.ItemCatalog.GetNodeNames(pNode, ref zLinkNode, ref zKeywords);

			// AddItem puts its arguments into columns 1 to 8 in order. So the label goes to column
			// 1, the three GetItemDetails strings to 2 to 4, DescribeFlags to 5,
			// pPictureDisplayFormat to 6 and the two names to 7 and 8, the same layout
			// RefreshItems writes.
			return AddItem(pNode, zDate, zColorRed, zColorGreen, zColorBlue, zColor, pPictureDisplayFormat, zLinkNode, zKeywords);
		}

		public void ShowNodes(List<TreeNode> pNodes, bool pForce, bool pShowFrame, long pPropertyFilter0, long pPropertyFilter1, string pRecordFilter, bool pIncludeDescendants, bool pIncludeAll, bool pSortByTitle)
		{
			bool zUpdate;
			// Passing the same list object without pForce leaves the rows as they are. Handlers
			// that changed Nodes in place therefore pass pForce true.
			if (pForce == false && ReferenceEquals(Nodes, pNodes))
			{
				return;
			}

			switch (FrameKind)
			{
				case 5:
					// In kind 5 the mark commands are enabled only while ItemCatalog.RootNode is
					// attached to a tree. A detached root also forces IsArchiveOpen off, and the
					// Show Marked check mark then mirrors IsArchiveOpen.
					ClearMarksToolStripButton.Enabled = ClearMarksToolStripMenuItem.Enabled = ShowMarkedToolStripMenuItem.Enabled = ShowMarkedToolStripButton.Enabled = zUpdate = eh.IsAttachedToTree(fenbeTix.ItemCatalog.RootNode);
					if (zUpdate == false)
					{
						fenbeTix.ItemCatalog.IsArchiveOpen = false;
					}
					ShowMarkedToolStripMenuItem.Checked = ShowMarkedToolStripButton.Checked = zUpdate = fenbeTix.ItemCatalog.IsArchiveOpen;
					break;
				case 6:
					// In kind 6 the list is disabled when CurrentNode fails eh.IsVisibleRoot, and
					// a fixed caption replaces the filter. Otherwise the list's Tag keeps the
					// node's current index.
					RecordListView.Enabled = zUpdate = eh.IsVisibleRoot(CurrentNode);
					if (zUpdate == false)
					{
						pRecordFilter = al.agl(-1212097941);
					}
					else
					{
						RecordListView.Tag = ((fc)CurrentNode.Tag).ddv.CurrentIndex;
					}
					break;
			}
			if (pSortByTitle)
			{
				SortByColumn(1, true);
			}
			// The loop walks this copy because it removes detached nodes from pNodes while it
			// runs.
			var zNodes = new List<TreeNode>(pNodes);
			// The caption is the explicit filter if there is one, then CurrentNode's label, then
			// the only node's label when exactly one is given, then a generic text for several
			// nodes. It is empty when there is nothing.
			if (pRecordFilter != string.Empty)
			{
				FilterCaption = pRecordFilter;
			}
			else if (CurrentNode != null)
			{
				FilterCaption = al.agl(-1212100661) + eh.GetNodeLabel(CurrentNode) + al.agl(-1212106481);
			}
			else if (zNodes.Count != 0)
			{
				FilterCaption = pNodes.Count == 1 ? al.agl(-1212100661) + eh.GetNodeLabel(pNodes[0]) + al.agl(-1212106481) : al.agl(-1212081495);
			}
			else
			{
				FilterCaption = string.Empty;
			}
			var zCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			RecordListView.BeginUpdate();
			TreeNode zSelectedNode = null;
			ListViewItem zSelectedItem = null;
			// The selected row is remembered by its node so that the new row for the same node can
			// be selected after the rebuild.
			if (RecordListView.SelectedItems.Count == 1)
			{
				zSelectedNode = (TreeNode)RecordListView.SelectedItems[0].Tag;
			}
			// BeginFill makes pNodes the new Nodes, clears the rows and detaches the sorter, so
			// the removals below also shrink Nodes.
			BeginFill(pNodes, FilterCaption);
			int zCount = 0;
			foreach (TreeNode zNode0 in zNodes)
			{
				// Outside kind 6, a node no longer attached to a tree is removed from the caller's
				// list for good.
				if (eh.IsAttachedToTree(zNode0) == false && FrameKind != 6)
				{
					pNodes.Remove(zNode0);
					continue;
				}
				var zNode1 = zNode0;
				while (zNode1 != null)
				{
					// A node passes when its ddq or ddv.Offset bits share a bit with
					// pPropertyFilter0, and its ddb shares a bit with pPropertyFilter1; a mask of
					// 0 passes every node. For example, ToggleCheckBoxes_Click passes 0 and 32, so
					// only nodes with bit 32 in ddb get rows.
					if (((((fc)zNode1.Tag).ddq | ((fc)zNode1.Tag).ddv.Offset) & pPropertyFilter0) != 0L || pPropertyFilter0 == 0L)
					{
						if ((((fc)zNode1.Tag).ddb & pPropertyFilter1) != 0L || pPropertyFilter1 == 0L)
						{
							ListViewItem zItem;
							bool zDisplay = false;
							// BuildAttributeText gives the column 6 text and reports through
							// zDisplay whether the node should show. pIncludeAll shows the node
							// regardless.
							string zPictureSize = fenbeTix.ItemCatalog.BuildAttributeText(zNode1, ref zDisplay);
							if (pIncludeAll | zDisplay)
							{
								zItem = AddNodeItem(zNode1, zPictureSize);
								if (ReferenceEquals(zNode1, zSelectedNode))
								{
									zSelectedItem = zItem;
								}
							}
						}
					}
					zCount++;
					// Without descendants each listed node yields at most one row. With them,
					// FindAdjacentNode steps onward from zNode1 under zNode0 until it returns
					// null.
					if (pIncludeDescendants == false)
					{
						break;
					}
					TreeNode zNode2 = eh.FindAdjacentNode(zNode0, true, true, true, false, true, zNode1);
					zNode1 = zNode2;
				}
			}
			// With no CurrentNode and nothing left to show, Nodes becomes a new empty list.
			if (CurrentNode == null && pNodes.Count == 0)
			{
				ClearNodes(new List<TreeNode>(), FilterCaption);
			}
			// EndFill reattaches the sorter, which sorts the rows once, and writes the title with
			// the item count.
			EndFill(ItemCountText());
			if (zSelectedItem != null)
			{
				zSelectedItem.Selected = true;
				zSelectedItem.EnsureVisible();
			}
			ShowFrame(pShowFrame);
			// BeginFill saved the wait cursor set just above, so EndFill leaves the wait cursor
			// on; this line puts back the cursor from before the call.
			System.Windows.Forms.Cursor.Current = zCursor;
			RecordListView.EndUpdate();
			RecordListView.BeginUpdate();
			RecordListView.EndUpdate();
		}

		public void SetToolTipWidth()
		{
			// The member is named by a hidden string; it is absent under the string stand-in and under Mono, so nothing is sent then.
			if (typeof(ToolTip).GetProperty(al.agl(-1212031987), BindingFlags.Instance | BindingFlags.NonPublic) == null) return;
			// The value of the non-public ToolTip property is used as the window handle. Message
			// 1048 is TTM_SETMAXTIPWIDTH, which sets the wrap width to ExtensionRegistry.bne, or
			// to 9999 when bne is 0.
			SendMessage((IntPtr)typeof(ToolTip).InvokeMember(al.agl(-1212031987), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty, null, ListToolTip, null), 1048, 0, fenbeTix.ExtensionRegistry.bne != 0 ? fenbeTix.ExtensionRegistry.bne : 9999);
		}

		/// <summary>
		/// Rewrites the cells of the existing rows in place instead of rebuilding the list. Rows
		/// whose node is detached are removed, and so is every row in kind 6; they are collected
		/// first because the Items collection cannot change during the foreach.
		/// </summary>
		public void RefreshItems()
		{
			var zRemoveItems = new List<ListViewItem>();
			foreach (ListViewItem zItem in RecordListView.Items)
			{
				var zNode = ((TreeNode)zItem.Tag);
				if (eh.IsAttachedToTree(zNode) && FrameKind != 6)
				{
					zItem.SubItems[0].Text = zNode.Text;
					TreeNode zVolumeNode;
					// Unlike AddNodeItem, the fallback format here is
					// TreeController.ColumnSettings. The per-node format is used only when bjy is
					// set and the tree controller is not in tree mode.
					int zDisplayFormat = (fenbeTix.ExtensionRegistry.bjy && fenbeTix.TreeController.InTreeMode == false ? (zVolumeNode = eh.GetDisplayNode(zNode)) != null ? ((fd)((fc)zVolumeNode.Tag).ddg).dee : fenbeTix.TreeController.ColumnSettings.dee : fenbeTix.TreeController.ColumnSettings.dee);
					string zDate = eh.BuildLabel((fenbeTix.ItemCatalog.SavedFlags & eh.AltSourceFlag) != 0 ? fenbeTix.ItemCatalog.Progress : fenbeTix.ExtensionRegistry.DefaultScale, zDisplayFormat, ((fc)zNode.Tag).ddv.Sequence);

					string zColorRed = string.Empty;
					string zColorGreen = string.Empty;
					string zColorBlue = string.Empty;
					eh.GetItemDetails(zNode, ref zColorRed, ref zColorGreen, ref zColorBlue);
					zItem.SubItems[1].Text = zDate;
					zItem.SubItems[2].Text = zColorRed;
					zItem.SubItems[3].Text = zColorGreen;
					zItem.SubItems[4].Text = zColorBlue;
					zItem.SubItems[5].Text = eh.DescribeFlags(zNode);

					bool zDisplay = false;
					zItem.SubItems[6].Text = fenbeTix.ItemCatalog.BuildAttributeText(zNode, ref zDisplay);

					string zLinkNode = string.Empty;
					string zKeywords = string.Empty;
					fenbeTix.ItemCatalog.GetNodeNames(zNode, ref zLinkNode, ref zKeywords);
					zItem.SubItems[7].Text = zLinkNode;
					zItem.SubItems[8].Text = zKeywords;

					zItem.ImageIndex = zNode.ImageIndex;
					zItem.ForeColor = zNode.ForeColor;
					zItem.Font = zNode.NodeFont;
				}
				else
				{
					zRemoveItems.Add(zItem);
				}
			}
			foreach (ListViewItem zItem in zRemoveItems)
			{
				zItem.Remove();
			}
			// The title is rebuilt because rows may have been removed.
			Text = (TabText + al.agl(-1212093363) + FilterCaption + ItemCountText()).Replace(al.agl(-1212102787), al.agl(-1212102811));
		}

		/// <summary>
		/// Filters the current Nodes again, always forcing the rebuild.
		/// </summary>
		public void ShowNodes(long pPropertyFilter0, long pPropertyFilter1, string pRecordFilter, bool pIncludeDescendants, bool pIncludeAll, bool pSortByTitle)
		{
			ShowNodes(Nodes, true, false, pPropertyFilter0, pPropertyFilter1, pRecordFilter, pIncludeDescendants, pIncludeAll, pSortByTitle);
		}
		public string ItemCountText()
		{
			return RecordListView.Items.Count != 0 ? (al.agl(-1212119247) + RecordListView.Items.Count.ToString() + al.agl(-1212081512)) : al.agl(-1212081413);
		}

		/// <summary>
		/// Stores the view state, then applies it with painting suspended and the list disabled.
		/// Only the matching view button ends up checked.
		/// </summary>
		public void SetView(int pViewBy, int pThumbnailsSize, bool pGridLines)
		{
			ViewBy = pViewBy;
			ThumbnailSizeIndex = pThumbnailsSize;
			ShowGridLines = pGridLines;
        
			DetailsViewButton.Checked = IconsViewButton.Checked = false;
			GridLinesToolStripButton.Checked = pGridLines;
			ThumbnailSizeButton.BackgroundImage = null;
			RecordListView.BeginUpdate();
			RecordListView.Enabled = false;
			// pThumbnailsSize indexes fenbeTix.ThumbnailSizes and is used even in non-thumbnail views, so it
			// must always be within that array's bounds.
			int zSize = fenbeTix.ThumbnailSizes[pThumbnailsSize];
			switch (pViewBy)
			{
				case 0:
				case 1:
				case 3:
				default:
					// The details modes pass through LargeIcon and end in Details with the shared
					// icon list, so both image lists point to fenbeTix.IconLookup.
					RecordListView.View = View.LargeIcon;
					RecordListView.GridLines = pGridLines;
					RecordListView.LabelEdit = false;
					RecordListView.LabelWrap = false;
					RecordListView.SmallImageList = RecordListView.LargeImageList = fenbeTix.IconLookup.Images();
					RecordListView.Columns[0].Width = NameColumnWidth;
					RecordListView.View = View.Details;
					DetailsViewButton.Checked = true;
					FontSizeSplitButton.Enabled = true;
					break;
				case 2:
					RecordListView.View = View.LargeIcon;
					RecordListView.GridLines = false;
					RecordListView.LabelEdit = false;
					RecordListView.LabelWrap = false;
					// In mode 2 the thumbnail edge is ClampSize of the name-column width against
					// the client height. In WinForms, setting ImageSize discards the images
					// already in the list.
					int zSizeIconHeight = fenbeTix.ClampSize(NameColumnWidthIcons, RecordListView.ClientSize.Height);
					ThumbnailImageList.Images().ImageSize = new Size(zSizeIconHeight, zSizeIconHeight);
					RecordListView.SmallImageList = RecordListView.LargeImageList = ThumbnailImageList.Images();
					RecordListView.Columns[0].Width = NameColumnWidthIcons;
					RecordListView.View = View.Details;
					IconsViewButton.Checked = true;
					FontSizeSplitButton.Enabled = false;
					break;
				case 4:
					RecordListView.GridLines = false;
					RecordListView.LabelEdit = false;
					RecordListView.LabelWrap = true;
					// Mode 4 is the only mode that shows fenbeTix.ThumbnailSizes[pThumbnailsSize]
					// pixel thumbnails. The index is stored as a string in the button's Tag, which
					// ViewMode_Click parses and ThumbnailSizeMenu_Opening compares with the menu
					// tags.
					ThumbnailImageList.Images().ImageSize = new Size(zSize, zSize);
					RecordListView.LargeImageList = ThumbnailImageList.Images();
					RecordListView.View = View.LargeIcon;
					ThumbnailSizeButton.BackgroundImage = fg.dfu();
					ThumbnailSizeButton.Tag = pThumbnailsSize.ToString();
					FontSizeSplitButton.Enabled = false;
					break;
			}
			// The button caption shows the pixel size for the stored index in every mode.
			ThumbnailSizeButton.Text = zSize.ToString();
			RecordListView.Enabled = true;
			RecordListView.EndUpdate();
        }
        /// <summary>
        /// Replaces Nodes and the caption and empties the rows, without touching the title or the
        /// sorter.
        /// </summary>
        public void ClearNodes(List<TreeNode> pNodes, string pFilterCaption)
		{
			Nodes = pNodes;
			FilterCaption = pFilterCaption;
			RecordListView.Items.Clear();
		}

		/// <summary>
		/// Must be followed by EndFill, which undoes the cursor, the update suspension and the
		/// detached sorter. The sorter is removed so that added rows are not sorted one by one.
		/// </summary>
		public void BeginFill(List<TreeNode> pNodes, string pFilterCaption)
		{
			Nodes = pNodes;
			SavedCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			RecordListView.BeginUpdate();
			Text = (TabText + al.agl(-1212093363) + (FilterCaption = pFilterCaption)).Replace(al.agl(-1212102787), al.agl(-1212102811));
			RecordListView.Items.Clear();
			RecordListView.ListViewItemSorter = null;
		}

        public ListViewItem AddItem(TreeNode pTag, string pName, string pRed, string pGreen, string pBlue, string pColorName, string pDateMod, string pRecordLink, string pKeywords)
		{
			// The row keeps its node in Tag, which every handler casts back to TreeNode.
			var zItem = new ListViewItem(pTag.Text) { Tag = pTag, ForeColor = pTag.ForeColor, Font = pTag.NodeFont };
			zItem.SubItems.Add(pName);
			zItem.SubItems.Add(pRed);
			zItem.SubItems.Add(pGreen);
			zItem.SubItems.Add(pBlue);
			zItem.SubItems.Add(pColorName);
			zItem.SubItems.Add(pDateMod);
			zItem.SubItems.Add(pRecordLink);
			zItem.SubItems.Add(pKeywords);
			zItem.ImageIndex = eh.GetImageIndex(pTag);
			RecordListView.Items.Add(zItem);
			return zItem;
        }
        public void EndFill(string pItemCount)
		{
			// In WinForms, setting ListViewItemSorter sorts the rows, so the filled list is sorted
			// once here.
			RecordListView.ListViewItemSorter = ItemSorter;
			RecordListView.EndUpdate();
			System.Windows.Forms.Cursor.Current = SavedCursor;
			Text = (TabText + al.agl(-1212093363) + FilterCaption + pItemCount).Replace(al.agl(-1212102787), al.agl(-1212102811));
		}

		public int ItemCount()
		{
			return RecordListView.Items.Count;
		}
		/// <summary>
		/// A true flag goes through ColumnSorter.ChangeSortColumn and a false one through
		/// SetColumn. The list is then sorted and the header captions show the new sort marker.
		/// </summary>
		public void SortByColumn(int pColumnIndex, bool pOrderByAscendent)
		{
			RecordListView.ListViewItemSorter = ItemSorter;
			if (pOrderByAscendent)
			{
				ItemSorter.ChangeSortColumn(pColumnIndex);
			}
			else
			{
				ItemSorter.SetColumn(pColumnIndex);
			}
			RecordListView.Sort();
			UpdateColumnCaptions();
		}
		/// <summary>
		/// Clears and refills the same Nodes object in row order, so references to it stay valid.
		/// Kind 6 handlers call it after moving or sorting rows so that the stored order matches
		/// the screen.
		/// </summary>
		private void SyncNodesFromItems()
		{
			Nodes.Clear();
			foreach (ListViewItem pItem in RecordListView.Items)
			{
				Nodes.Add((TreeNode)pItem.Tag);
			}
		}

		public void ReloadNodes()
		{
			ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, true);
		}

		/// <summary>
		/// In thumbnail mode 4, with no modifier and one row selected, remembers that row before
		/// the key moves the focus.
		/// </summary>
		private void ListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (ViewBy == 4 & !e.Alt & !e.Control & !e.Shift && RecordListView.SelectedItems.Count == 1)
			{
				FocusedIndex = RecordListView.SelectedItems[0].Index;
				RecordListView.SelectedItems[0].Focused = true;
			}
		}
		private void ListView_KeyUp(object sender, KeyEventArgs e)
		{
			// If the key left the focus on the remembered row, the row is moved by hand. For
			// example, with 5 rows and FocusedIndex 2, Right selects row 3; at row 4 Right does
			// nothing, and at row 0 Left does nothing.
			if (ViewBy == 4 & !e.Alt & !e.Control & !e.Shift && RecordListView.SelectedItems.Count > 0 && FocusedIndex < RecordListView.Items.Count)
			{
				if ((e.KeyData & Keys.Right) == Keys.Right)
				{
					if (FocusedIndex == RecordListView.FocusedItem.Index && FocusedIndex + 1 != RecordListView.Items.Count)
					{
						RecordListView.SelectedItems.Clear();
						RecordListView.Items[FocusedIndex + 1].Selected = true;
						RecordListView.Items[FocusedIndex + 1].Focused = true;
						RecordListView.EnsureVisible(FocusedIndex + 1);
					}
				}
				else if ((e.KeyData & Keys.Left) == Keys.Left && FocusedIndex == RecordListView.FocusedItem.Index && FocusedIndex != 0)
				{
					RecordListView.SelectedItems.Clear();
					RecordListView.Items[FocusedIndex - 1].Selected = true;
					RecordListView.Items[FocusedIndex - 1].Focused = true;
					RecordListView.EnsureVisible(FocusedIndex - 1);
				}
			}
		}
		public void UpdateColumnCaptions()
		{
			// All nine captions are reset first, so only the current sort column carries one of
			// the two order prefixes. Column 0 has a different caption in kind 6.
			RecordListView.Columns[0].Text = FrameKind == 6 ? al.agl(-1212097325) : al.agl(-1212098298);
			RecordListView.Columns[1].Text = al.agl(-1212031086);
			RecordListView.Columns[2].Text = al.agl(-1212031075);
			RecordListView.Columns[3].Text = al.agl(-1212029660);
			RecordListView.Columns[4].Text = al.agl(-1212031094);
			RecordListView.Columns[5].Text = al.agl(-1212030983);
			RecordListView.Columns[6].Text = al.agl(-1212031004);
			RecordListView.Columns[7].Text = al.agl(-1212097325);
			RecordListView.Columns[8].Text = al.agl(-1212029639);
			RecordListView.Columns[ItemSorter.SortColumn].Text = (ItemSorter.Order == SortOrder.Descending ? al.agl(-1212089939) : al.agl(-1212089950)) + RecordListView.Columns[ItemSorter.SortColumn].Text;
		}

		private void ToggleOpenMode_Click(object sender, EventArgs e)
		{
			OpenToolStripMenuItem.Checked = OpenToolStripButton.Checked = OpenMode = !OpenMode;
		}
		private void GotoSource_Click(object sender, EventArgs e)
		{
			// This handler is also wired to double-click, which an empty selection can reach.
			if (RecordListView.SelectedItems.Count == 0)
			{
				return;
			}
			if (FrameKind == 6)
			{
				// In kind 6, double-click and go-to-source use only the first selected item.
				fenbeTix.dockWindows[0].OpenItems(new List<ListViewItem> { RecordListView.SelectedItems[0] }, false, String.Empty);
			}
			else if (GotoSourceToolStripButton.Visible && RecordListView.SelectedItems[0] != null)
			{
				// The view to activate is found through the node's display node, or the node
				// itself when it has none. The node's TreeView Tag holds an item whose ddr field
				// is cast to eh. That tab is activated, the node becomes fenbeTix.ActiveNode, and
				// the move is recorded and selected there.
				TreeNode zRootNode;
				TreeNode zNode = (TreeNode)RecordListView.SelectedItems[0].Tag;
				if ((zRootNode = eh.GetDisplayNode(zNode)) == null)
				{
					zRootNode = zNode;
				}
				TreeView zView = zRootNode.TreeView;
				eh zMDI = (eh)((fc)zView.Tag).ddr;
				zMDI.ParentHost.ActivateTab(zMDI.Content);
				fenbeTix.ActiveNode = (TreeNode)RecordListView.SelectedItems[0].Tag;
				fenbeTix.ItemCatalog.RecordNavigation(zMDI, (TreeNode)null, fenbeTix.ActiveNode);
				fenbeTix.ItemCatalog.TrySelectNode(fenbeTix.TreeController.InTreeMode == false, (TreeNode)null, fenbeTix.ActiveNode, true, false);
			}
		}
		/// <summary>
		/// Selects, in TreeController.ItemList, every row whose node is listed here and deselects
		/// all the others. A node is dropped from the set when it is found, so the tree controller
		/// is activated only if at least one node matched. For example, 3 nodes here with 2 found
		/// leave a count of 1, not 3.
		/// </summary>
		private void ShowInList_Click(object sender, EventArgs e)
		{
			var zSelectedNodes = new List<TreeNode>();
			foreach (ListViewItem zItem in RecordListView.Items)
			{
				zSelectedNodes.Add((TreeNode)zItem.Tag);
			}
			int zCount = zSelectedNodes.Count;
			if (zCount != 0)
			{
				fenbeTix.TreeController.ItemList.BeginUpdate();
				foreach (ListViewItem zItem in fenbeTix.TreeController.ItemList.Items)
				{
					if (zItem.Selected = zSelectedNodes.Contains((TreeNode)zItem.Tag))
					{
						zSelectedNodes.Remove((TreeNode)zItem.Tag);
					}
				}
				fenbeTix.TreeController.ItemList.EndUpdate();
			}
			if (zSelectedNodes.Count != zCount)
			{
				fenbeTix.TreeController.ActivateContent();
			}
		}
		private void RemoveSelected_Click(object sender, EventArgs e)
		{
			// In kind 6 an undoable step is opened and the state before the change is recorded
			// with AddNode(true). The selected nodes are then removed from Nodes and the list is
			// rebuilt.
			if (FrameKind == 6)
			{
				eh zVolumeView = eh.GetOwnerFileTree(CurrentNode);
				zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212104417), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
				zVolumeView.ActiveEntry.AddNode(al.agl(-1212104417), zVolumeView.ChangeCount, true, CurrentNode);
			}
			foreach (ListViewItem zItem in RecordListView.SelectedItems)
			{
				Nodes.Remove((TreeNode)zItem.Tag);
			}
			ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
			if (FrameKind == 6)
			{
				((fc)CurrentNode.Tag).ddb |= 0x4000000000000000L;
				((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
				eh zVolumeView = eh.GetOwnerFileTree(CurrentNode);
				zVolumeView.ChangeCount |= 1;
				zVolumeView.ApplyNodeColor(CurrentNode, false, false);
				zVolumeView.RefreshNodeState(CurrentNode, true, false, true, 0);
				zVolumeView.ActiveEntry.AddNode(al.agl(-1212104417), zVolumeView.ChangeCount, false, CurrentNode);
				zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
				fenbeTix.UiStyle.UpdateNode(CurrentNode);
			}
			fenbeTix.UiStyle.UpdateCommands(true, false);
		}
		private void ClearAll_Click(object sender, EventArgs e)
		{
			// The dialog is disposed before its answer is used. Any answer other than Yes changes
			// nothing.
			var zQuestionDialog = new App.Dialogs.MessageDialog(al.agl(-1212104308) + (FrameKind == 4 ? al.agl(-1212081470) : al.agl(-1212098233)) + al.agl(-1212081615), string.Empty, al.agl(-1212081624), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
			DialogResult zDialogResult = zQuestionDialog.ShowDialog();
			zQuestionDialog.Dispose();
			if (zDialogResult == DialogResult.Yes)
			{
				if (FrameKind == 4)
				{
					// Kind 4 replaces MatchedNodes with a new empty list and shows it. The fresh
					// reference makes ShowNodes adopt it as Nodes.
					fenbeTix.ItemCatalog.MatchedNodes = new List<TreeNode>();
					ShowNodes(fenbeTix.ItemCatalog.MatchedNodes, true, false, 0, 0, string.Empty, false, true, false);
				}
				else if (FrameKind == 6)
				{
					// Kind 6 empties Nodes inside an undoable step and finishes with the same flag
					// and history sequence as RemoveSelected_Click.
					eh zVolumeView = eh.GetOwnerFileTree(CurrentNode);
					zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081643), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
					zVolumeView.ActiveEntry.AddNode(al.agl(-1212081643), zVolumeView.ChangeCount, true, CurrentNode);
					Nodes.Clear();
					ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
					((fc)CurrentNode.Tag).ddb |= 0x4000000000000000L;
					((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
					zVolumeView.ChangeCount |= 1;
					zVolumeView.ApplyNodeColor(CurrentNode, false, false);
					zVolumeView.RefreshNodeState(CurrentNode, true, false, true, 0);
					zVolumeView.ActiveEntry.AddNode(al.agl(-1212104417), zVolumeView.ChangeCount, false, CurrentNode);
					zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
					fenbeTix.UiStyle.UpdateNode(CurrentNode);
				}
				fenbeTix.UiStyle.UpdateCommands(true, false);
			}
        }
        private void ToggleCheckBoxes_Click(object sender, EventArgs e)
		{
			// The list and the check marks of the menu item and the button follow the new value.
			// Descendants are included, and filter1 32 keeps only nodes with that ddb bit.
			CheckBoxesToolStripMenuItem.Checked = CheckBoxesToolStripButton.Checked = ShowCheckBoxes = !ShowCheckBoxes;
			// The filter caption names the first node shown so far; an empty list gives no node.
			ShowNodes(ShowCheckBoxes == false ? fenbeTix.ItemCatalog.TopNodes : new List<TreeNode>() { fenbeTix.CurrentFolder }, true, false, 0, 32, eh.GetNodeLabel(Nodes.Count != 0 ? Nodes[0] : null), true, true, false);
        }
        private void MarkSelected_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			// The expand calls are batched between BeginTreeUpdate and EndTreeUpdate. The list is
			// then filtered again the way ToggleCheckBoxes_Click filters it, with the caption
			// taken from the first node in Nodes.
			fenbeTix.ItemCatalog.BeginTreeUpdate();
			foreach (ListViewItem zItem in RecordListView.SelectedItems)
			{
				fenbeTix.ItemCatalog.SetExpandedState((TreeNode)zItem.Tag, true, true);
			}
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			fenbeTix.ItemCatalog.EndTreeUpdate();
			ShowNodes(0, 32, eh.GetNodeLabel(Nodes[0]), true, true, false);
		}
		private void ClearMarks_Click(object sender, EventArgs e)
		{
			// Selects ItemCatalog.RootNode through TrySelectNode.
			fenbeTix.ItemCatalog.TrySelectNode(true, (TreeNode)null, fenbeTix.ItemCatalog.RootNode, true, false);
		}
		private void ToggleShowMarked_Click(object sender, EventArgs e)
		{
			// The new state is the inverse of the button's check mark and is written to
			// IsArchiveOpen and both check marks at once.
			ShowMarkedToolStripMenuItem.Checked = ShowMarkedToolStripButton.Checked = fenbeTix.ItemCatalog.IsArchiveOpen = !ShowMarkedToolStripButton.Checked;
		}
		private void AddCell_Click(object sender, EventArgs e)
		{
			// Uses the first selected row, and UpdateCommands enables this command only when
			// exactly one row is selected. That row's index becomes CurrentNode's selected index
			// as one undoable step.
			var zVolumeView = eh.GetOwnerFileTree(CurrentNode);
			zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081550), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			zVolumeView.SetSelectedIndex(CurrentNode, RecordListView.SelectedItems[0].Index);
			zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
			fenbeTix.UiStyle.UpdateNode(CurrentNode);
		}
		private void InsertCell_Click(object sender, EventArgs e)
		{
			// The split button toggles the 0x400000000 ddb bit of each selected node, the Record
			// menu item sets it, and the Node menu item clears it. For example, with the split
			// button, a selected node that has the bit loses it while one without it gains it.
			bool zShowHide = sender == InsertCellSplitButton;
			bool zShow = sender == InsertRecordToolStripMenuItem;
			var zVolumeView = eh.GetOwnerFileTree(CurrentNode);
			zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081583), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081583), zVolumeView.ChangeCount, true, CurrentNode);
			foreach (ListViewItem zItem in RecordListView.SelectedItems)
			{
				if (zShowHide)
				{
					zShow = (((fc)((TreeNode)zItem.Tag).Tag).ddb & 0x400000000L) == 0L;
				}
				if (zShow)
				{
					((fc)((TreeNode)zItem.Tag).Tag).ddb |= 0x400000000L;
				}
				else
				{
					((fc)((TreeNode)zItem.Tag).Tag).ddb &= ~0x400000000L;
				}
			}
			ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
			((fc)CurrentNode.Tag).ddb |= 0x4000000000000000L;
			((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
			zVolumeView.ChangeCount |= 1;
			zVolumeView.ApplyNodeColor(CurrentNode, false, false);
			zVolumeView.RefreshNodeState(CurrentNode, true, false, true, 0);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081583), zVolumeView.ChangeCount, false, CurrentNode);
			zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
			fenbeTix.UiStyle.UpdateNode(CurrentNode);
        }
		private void DeleteCell_Click(object sender, EventArgs e)
		{
			// Works like InsertCell_Click but on the 0x800000000 ddb bit. The split button toggles
			// it per node, the Record item sets it and the Node item clears it.
			bool zSelectOption = sender == DeleteCellSplitButton;
			bool zSelect = sender == DeleteRecordToolStripMenuItem;
			var zVolumeView = eh.GetOwnerFileTree(CurrentNode);
			zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081224), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081224), zVolumeView.ChangeCount, true, CurrentNode);
			foreach (ListViewItem zItem in RecordListView.SelectedItems)
			{
				if (zSelectOption)
				{
					zSelect = (((fc)((TreeNode)zItem.Tag).Tag).ddb & 0x800000000L) == 0L;
				}
				if (zSelect)
				{
					((fc)((TreeNode)zItem.Tag).Tag).ddb |= 0x800000000L;
				}
				else
				{
					((fc)((TreeNode)zItem.Tag).Tag).ddb &= ~0x800000000L;
				}
			}
			ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
			((fc)CurrentNode.Tag).ddb |= 0x4000000000000000L;
			((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
			zVolumeView.ChangeCount |= 1;
			zVolumeView.ApplyNodeColor(CurrentNode, false, false);
			zVolumeView.RefreshNodeState(CurrentNode, true, false, true, 0);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081224), zVolumeView.ChangeCount, false, CurrentNode);
			zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
			fenbeTix.UiStyle.UpdateNode(CurrentNode);
		}
		private void MoveUp_Click(object sender, EventArgs e)
		{
			// The row at CurrentNode's current index is captured before the move. Writing back its
			// new Index keeps the current index on the same row. For example, with current row 2
			// moved up, the row lands at 1 and the index becomes 1; if row 3 moves up over it, the
			// current row shifts to 3.
			ListViewItem zItem = RecordListView.Items[((fc)CurrentNode.Tag).ddv.CurrentIndex];
			ListViewItem zSelectedItem = RecordListView.SelectedItems[0];
			// Move First goes to 0 and the other sender goes one row up. UpdateCommands disables
			// both for row 0.
			int zIndex = sender == MoveFirstToolStripButton ? 0 : zSelectedItem.Index - 1;
			var zVolumeView = eh.GetOwnerFileTree(CurrentNode);
			zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081277), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			RecordListView.SelectedItems[0].Remove();
			RecordListView.Items.Insert(zIndex, zSelectedItem);
			zVolumeView.SetSelectedIndex(CurrentNode, zItem.Index);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, true, CurrentNode);
			SyncNodesFromItems();
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, false, CurrentNode);
			zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
			fenbeTix.UiStyle.UpdateNode(CurrentNode);
		}
		private void MoveDown_Click(object sender, EventArgs e)
		{
			ListViewItem zItem = RecordListView.Items[((fc)CurrentNode.Tag).ddv.CurrentIndex];
			ListViewItem zSelectedItem = RecordListView.SelectedItems[0];
			// Both targets are computed before the row is removed. With 5 rows, Move Last gives 4,
			// and after removal Insert(4) appends. Moving row 1 down gives 2, which after removal
			// is just past the row that was 2.
			int zIndex = sender == MoveLastToolStripButton ? RecordListView.Items.Count - 1 : zSelectedItem.Index + 1;
			var zVolumeView = eh.GetOwnerFileTree(CurrentNode);
			zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081277), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			RecordListView.SelectedItems[0].Remove();
			RecordListView.Items.Insert(zIndex, zSelectedItem);
			zVolumeView.SetSelectedIndex(CurrentNode, zItem.Index);
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, true, CurrentNode);
			SyncNodesFromItems();
			zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, false, CurrentNode);
			zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
			fenbeTix.UiStyle.UpdateNode(CurrentNode);
		}
		/// <summary>
		/// The context item copies its visibility and enabled state from the toolbar button, which
		/// UpdateCommands keeps current.
		/// </summary>
		private void ListContextMenu_Opening(object sender, CancelEventArgs e)
		{
			RemoveSelectedToolStripMenuItem.Visible = RemoveSelectedToolStripButton.Visible;
			RemoveSelectedToolStripMenuItem.Enabled = RemoveSelectedToolStripButton.Enabled;
		}
		private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Clicks on the filler column 9 are ignored.
			if (e.Column != 9)
			{
				if (FrameKind == 6)
				{
					// In kind 6 a header sort reorders the sequence itself. It is recorded as an
					// undoable step, CurrentNode's index follows the same row, and Nodes is synced
					// to the new order.
					ListViewItem zItem = RecordListView.Items[((fc)CurrentNode.Tag).ddv.CurrentIndex];
					eh zVolumeView = eh.GetOwnerFileTree(CurrentNode);
					zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081185), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
					SortByColumn(e.Column, true);
					zVolumeView.SetSelectedIndex(CurrentNode, zItem.Index);
					zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, true, CurrentNode);
					SyncNodesFromItems();
					zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, false, CurrentNode);
					zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
					fenbeTix.UiStyle.UpdateNode(CurrentNode);
				}
				else
				{
					SortByColumn(e.Column, true);
				}
				fenbeTix.UiStyle.UpdateCommands(true, false);
			}
		}
		private void SortColumnMenu_Opening(object sender, CancelEventArgs e)
		{
			foreach (ToolStripMenuItem zItem in SortColumnMenu.Items)
			{
				// The captions are copied from the headers, so the sorted column shows its order
				// prefix here too.
				zItem.Text = RecordListView.Columns[int.Parse((string)zItem.Tag)].Text;
			}
		}
		private void SortColumn_Click(object sender, EventArgs e)
		{
			if (FrameKind == 6)
			{
				ListViewItem zItem = RecordListView.Items[((fc)CurrentNode.Tag).ddv.CurrentIndex];
				eh zVolumeView = eh.GetOwnerFileTree(CurrentNode);
				zVolumeView.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081185), zVolumeView.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
				// Same recorded reorder as ListView_ColumnClick, with the column read from the
				// item's string Tag.
				SortByColumn(int.Parse((string)((ToolStripMenuItem)sender).Tag), true);
				zVolumeView.SetSelectedIndex(CurrentNode, zItem.Index);
				zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, true, CurrentNode);
				SyncNodesFromItems();
				zVolumeView.ActiveEntry.AddNode(al.agl(-1212081154), zVolumeView.ChangeCount, false, CurrentNode);
				zVolumeView.PushHistory(zVolumeView.ActiveEntry.BeginRange(zVolumeView.ChangeCount, false));
				fenbeTix.UiStyle.UpdateNode(CurrentNode);
			}
			else
			{
				SortByColumn(int.Parse((string)((ToolStripMenuItem)sender).Tag), true);
			}
			fenbeTix.UiStyle.UpdateCommands(true, false);
        }
        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			fenbeTix.UiStyle.UpdateCommands(true, false);
		}
		private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}
		/// <summary>
		/// Paint events can still arrive after the form is disposed; they are dropped.
		/// </summary>
		private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			// Drawing is done by TreeController.PaintNodeListItem. In mode 2 it also receives
			// FrameKind as a string.
			fenbeTix.TreeController.PaintNodeListItem(sender, e, ViewBy, ShowGridLines, fenbeTix.TreeController.IsColumnResizing, fenbeTix.ExtensionRegistry.bif, ViewBy == 2 ? FrameKind.ToString() : string.Empty);
		}
		private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}
			fenbeTix.TreeController.PaintNodeListSubItem(sender, e, ItemSorter, ViewBy, FontSizeIndex);
		}

        private void NextFontSize_Click(object sender, EventArgs e)
        {
            // Steps to the next size and wraps; with six sizes, index 5 goes back to 0.
            FontSizeIndex = (FontSizeIndex + 1) % fenbeTix.FontSizes.Length;
            SetFontSize(fenbeTix.FontSizes[FontSizeIndex]);
        }
        private void FontSize_Click(object sender, EventArgs e)
        {
            FontSizeIndex = int.Parse((string)((ToolStripMenuItem)sender).Tag);
            SetFontSize(fenbeTix.FontSizes[FontSizeIndex]);
        }
        private void FontSizeMenu_Opening(object sender, CancelEventArgs e)
        {
            // Checks only the item whose Tag equals FontSizeIndex.
            FontSize0MenuItem.Checked = int.Parse((string)FontSize0MenuItem.Tag).Equals(FontSizeIndex);
            FontSize1MenuItem.Checked = int.Parse((string)FontSize1MenuItem.Tag).Equals(FontSizeIndex);
            FontSize2MenuItem.Checked = int.Parse((string)FontSize2MenuItem.Tag).Equals(FontSizeIndex);
            FontSize3MenuItem.Checked = int.Parse((string)FontSize3MenuItem.Tag).Equals(FontSizeIndex);
            FontSize4MenuItem.Checked = int.Parse((string)FontSize4MenuItem.Tag).Equals(FontSizeIndex);
            FontSize5MenuItem.Checked = int.Parse((string)FontSize5MenuItem.Tag).Equals(FontSizeIndex);
        }
        private void ToggleGridLines_Click(object sender, EventArgs e)
        {
            // The new grid setting is the inverse of the button's check mark, and SetView writes
            // it back to the button. Modes 2 and 4 keep ShowGridLines but draw no lines.
            SetView(ViewBy, ThumbnailSizeIndex, GridLinesToolStripButton.Checked == false);
            RecordListView.Focus();
        }
        private void Reload_Click(object sender, EventArgs e)
        {
            // Shows the entry of fenbeTix.NodeListHelpTopics for this FrameKind.
            fenbeTix.ShowHelpTopic(fenbeTix.NodeListHelpTopics[FrameKind]);
        }
		private void ListView_MouseLeave(object sender, EventArgs e)
		{
			fenbeTix.TextTip.Dismiss(50);
			fenbeTix.PreviewTip.Dismiss(50);
		}
		private void ListView_MouseMove(object sender, MouseEventArgs e)
		{
			var zForm = (ListView)sender;
			ListViewItem zLV;
			var zLVHitTest = zForm.HitTest(e.X, e.Y);
			int zPosX = System.Windows.Forms.Cursor.Position.X;
			int zPosY = System.Windows.Forms.Cursor.Position.Y;
			// The built-in tooltip is switched off; hover text goes through fenbeTix.TextTip and
			// PreviewTip.
			ListToolTip.Active = false;
			if ((zLV = zLVHitTest.Item) != null)
			{
				// In mode 2 only the name cell triggers a tip.
				if (ViewBy != 2 || ReferenceEquals(zLV.SubItems[0], zLVHitTest.SubItem))
				{
					int zPointerY = e.Y;
					// The tip's y position is kept at least 8 pixels inside the row. For a row
					// with top 100 and height 40, a pointer at 103 places it at 108 and a pointer
					// at 137 at 132, both converted to screen coordinates.
					if (zPointerY - zLV.Bounds.Top < 8)
					{
						zPosY = zForm.PointToScreen(new Point(e.X, zLV.Bounds.Top + 8)).Y;
					}
					else if (zLV.Bounds.Top + zLV.Bounds.Height - e.Y < 8)
					{
						zPosY = zForm.PointToScreen(new Point(e.X, zLV.Bounds.Top + zLV.Bounds.Height - 8)).Y;
					}
					zLV.ToolTipText = string.Empty;
					TreeNode zNode = (TreeNode)zLV.Tag;
					// In LargeIcon view the hit test gives no sub-item, so only column 0 is
					// checked, with a width of the image width plus 94.
					ListViewItem.ListViewSubItem zLVSubItem = zLVHitTest.SubItem != null ? zLVHitTest.SubItem : zLVHitTest.Item.SubItems[0];
					int zSubItems = zLVHitTest.SubItem != null ? zLV.SubItems.Count : 1;
					// Hovering over the same node again returns at once, so the tips are built
					// once per node and not on every move.
					if (ReferenceEquals(zNode, fenbeTix.HoverNode))
					{
						return;
					}
					bool zIsBranch = false;
					int zTypeLevel = 0;
					fenbeTix.HoverNode = zNode;
					var zItemData = new List<TreeNode>();
					string zColorName = string.Empty;
					string zColor = string.Empty;
					string zTitle = string.Empty;
					string zDescription = string.Empty;
					string zLinkNode = string.Empty;
					string zMessage = string.Empty;
					Image zIcon;
					Image zLinkIcon;
					fenbeTix.ItemCatalog.ApplyNodeDisplay(zNode, ref zColorName, ref zColor, ref zIsBranch, ref zTypeLevel, ref zItemData, ref zTitle, ref zDescription, ref zLinkNode, out zIcon, out zLinkIcon);
					fenbeTix.UiStyle.StatusLabel.Text = (al.agl(-1212101279) + zDescription + al.agl(-1212093363) + zLinkNode).Replace(al.agl(-1212102787), al.agl(-1212102811));
					bool zItemValidToSearch = true;
					// In details mode 0, or when bgk is off, a node with no preview data can
					// preview itself. This needs dde equal to 1 and the 0x400000000 ddb bit clear,
					// and uses ddi's file name as title; such a preview is marked as not
					// searchable. In the other modes the preview data is dropped.
					if (ViewBy == 0 || fenbeTix.ExtensionRegistry.bgk == false)
					{
						if (zItemData.Count == 0)
						{
							if (((fc)zNode.Tag).dde == 1 && (((fc)zNode.Tag).ddb & 0x400000000L) == 0L)
							{
								zItemData = new List<TreeNode>() { zNode };
								zTitle = Path.GetFileName(((fc)zNode.Tag).ddi);
							}
							zItemValidToSearch = false;
						}
					}
					else
					{
						zItemData.Clear();
					}
					int zMsgLeft = 0;
					int zMsgTop = 0;
					int zMsgRight = 0;
					int zMsgBottom = 0;
					if (zLVHitTest.Item != null)
					{
						int zWidth = 0;
						var zScroll = new App.Dialogs.NativeMethods.ScrollInfo();
						zScroll.Size = (uint)Marshal.SizeOf(zScroll);
						// Mask 23 is SIF_RANGE, SIF_PAGE, SIF_POS and SIF_TRACKPOS, and bar 0 is
						// SB_HORZ, so zScroll.Position is the horizontal scroll offset.
						zScroll.Mask = 23u;
						App.Dialogs.NativeMethods.GetScrollInfo(zForm.Handle, 0, ref zScroll);
						// The column widths are added up in column order until the hovered
						// sub-item is reached, which gives that column's left edge as zWidth.
						for (var zSubItem = 0; zSubItem < zSubItems; zSubItem++)
						{
							int zColWidth = zLVHitTest.SubItem != null ? zForm.Columns[zSubItem].Width : zForm.LargeImageList.ImageSize.Width + 94;
							if (ReferenceEquals(zLV.SubItems[zSubItem], zLVSubItem))
							{
								// The colour part of the tip is dropped when bgm is off, or for
								// any column other than the name column when bgj is on.
								if (fenbeTix.ExtensionRegistry.bgm == false || (zSubItem != 0 && fenbeTix.ExtensionRegistry.bgj))
								{
									zColor = zColorName = string.Empty;
								}
								// The preview appears only when TipMode is not 0 and either the
								// cursor is on the name column or bgi is off; it is dismissed when
								// it has no data or ShowNodes fails.
								if (fenbeTix.UiStyle.TipMode != 0 && (zSubItem == 0 || fenbeTix.ExtensionRegistry.bgi == false))
								{
									fenbeTix.PreviewTip.Dismiss(50);
									fenbeTix.TextTip.TextColor = fenbeTix.ExtensionRegistry.bjb;
									fenbeTix.PreviewTip.BackgroundColor = fenbeTix.ExtensionRegistry.bjc;
									if (zItemData.Count == 0 || fenbeTix.PreviewTip.ShowNodes(null, zPosX, zPosY, fenbeTix.ExtensionRegistry.PopupMode, true, zItemValidToSearch, zIsBranch, true, false, zTypeLevel, zLV, zItemData, zTitle, zLinkIcon, fenbeTix.ExtensionRegistry.PreviewWidth, fenbeTix.ExtensionRegistry.PreviewHeight, ref zMsgLeft, ref zMsgTop, ref zMsgRight, ref zMsgBottom) == false)
									{
										fenbeTix.PreviewTip.Dismiss(50);
									}
								}
								else
								{
									fenbeTix.PreviewTip.Dismiss(50);
								}
								if (fenbeTix.ExtensionRegistry.bgl && ViewBy != 2)
								{
									using (var zGraphics = Graphics.FromImage(new Bitmap(Width, zForm.SmallImageList.ImageSize.Height)))
									{
										var zFormat = new StringFormat();
										// The text is measured to see whether the visible part of
										// the cell cuts it off. The name column keeps 16 pixels
										// for its icon, and that reserve grows by what runs past
										// the right edge or is scrolled past on the left.
										SizeF zTextSize = zGraphics.MeasureString(zLVSubItem.Text, zForm.Font, Width, zFormat);
										int zTextByLineCount = 0;
										if (zSubItem == 0)
										{
											zTextByLineCount = 16;
										}
										int zExceedWidth = zWidth + zColWidth - zScroll.Position;
										if (zExceedWidth > zForm.Bounds.Width)
										{
											zTextByLineCount -= (zForm.Bounds.Width - zWidth - zColWidth + zScroll.Position);
										}
										else if ((zWidth + zTextByLineCount + 2) < zScroll.Position)
										{
											App.Ui.ColumnSorter.ColumnAlignment zType = ItemSorter.SortKinds[zSubItem];
											if (zType == App.Ui.ColumnSorter.ColumnAlignment.Size || zType == App.Ui.ColumnSorter.ColumnAlignment.Text)
											{
												zTextByLineCount += (zScroll.Position - zWidth);
											}
											else
											{
												zTextByLineCount = zColWidth;
											}
										}
										// A tip is shown when the text is wider than the space
										// left. For example, with a 66 pixel column, no reserve
										// and 80 pixel text, 66 - 0 + 4 = 70 is less than 80, so
										// the tip shows, with the column caption before the text
										// unless bgn is set.
										if (zColWidth - zTextByLineCount + 4 < zTextSize.Width)
										{
											zMessage = (fenbeTix.ExtensionRegistry.bgn ? string.Empty : (al.agl(-1212100661) + zForm.Columns[zSubItem].Text) + al.agl(-1212032978)) + zLVSubItem.Text;
										}
										break;
									}
								}
							}
							zWidth += zColWidth;
						}
					}
					else
					{
						zColor = zColorName = string.Empty;
					}
					if (zMessage != string.Empty || zColor != string.Empty)
					{
						// Each '|' in the colour text becomes ExtensionRegistry.boi spaces before
						// the single text tip is shown.
						zColor = zColor.Replace("|", new string(' ', fenbeTix.ExtensionRegistry.boi));
						fenbeTix.TextTip.Dismiss(50);
						fenbeTix.TextTip.TextColor = fenbeTix.ExtensionRegistry.bjb;
						fenbeTix.TextTip.BackgroundColor = fenbeTix.ExtensionRegistry.bjc;
						if (fenbeTix.TextTip.ShowSingle(zPosX, zPosY, fenbeTix.ExtensionRegistry.biz, fenbeTix.ExtensionRegistry.bne, zMessage, fenbeTix.ExtensionRegistry.bgo || zMessage == string.Empty ? null : fenbeTix.IconLookup.Images().Images[zNode.ImageIndex], zColorName, zColor, fenbeTix.ExtensionRegistry.bgs || zColor == string.Empty ? null : zIcon, ref zMsgLeft, ref zMsgTop, ref zMsgRight, ref zMsgBottom) == false)
						{
							fenbeTix.TextTip.Dismiss(50);
						}
						return;
					}
					fenbeTix.TextTip.Dismiss(50);
					return;
				}
			}
			fenbeTix.TextTip.Dismiss(50);
			// Leaving every row clears HoverNode, so the same node shows its tip again when the
			// cursor comes back.
			fenbeTix.HoverNode = null;
			fenbeTix.PreviewTip.Dismiss(50);
			if (zForm.MultiSelect)
			{
				fenbeTix.UiStyle.StatusLabel.Text = al.agl(-1212033001);
				if (zForm.SelectedIndices.Count != 0)
				{
					fenbeTix.UiStyle.StatusLabel.Text += zForm.SelectedItems.Count.ToString() + al.agl(-1212032835);
				}
			}
		}
		private void ListView_MouseClick(object sender, MouseEventArgs e)
		{
			// Only a click on a row that was already selected acts. Kind 6 passes the row index of
			// Nodes to two targets; the other kinds open the row's node.
			ListViewItem zItem = ((ListView)sender).GetItemAt(e.X, e.Y);
			// GetItemAt returns null over empty space.
			if (zItem != null && zItem.Selected)
			{
				if (FrameKind == 6)
				{
					fenbeTix.PopulateListItem(null, fenbeTix.ListViewWriter, CurrentNode, null, al.agl(-1212098233), string.Empty, Nodes, zItem.Index);
					fenbeTix.PopulateListItem(null, fenbeTix.ViewerLauncher, CurrentNode, null, al.agl(-1212098233), string.Empty, Nodes, zItem.Index);
				}
				else
				{
					fenbeTix.OpenItem(null, null, (TreeNode)zItem.Tag, null);
				}
			}
        }
        /// <summary>
        /// Also wired to the toolbar's Click, so clicking the toolbar focuses the list and
        /// refreshes the command states.
        /// </summary>
        public void FormStatus_Activated(object sender, EventArgs e)
        {
            if (RecordListView.Focused == false)
            {
                RecordListView.Focus();
            }
            UpdateCommands();
        }
		private void Paste_Click(object sender, EventArgs e)
		{
			eh zMDI = null;
			// Only kind 6 opens an undoable step and passes its owning view; the five flags passed
			// to PasteItems are true exactly in kind 6.
			if (FrameKind == 6)
			{
				zMDI = eh.GetOwnerFileTree(CurrentNode);
				zMDI.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212115501), zMDI.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
			}
			if (fenbeTix.ClipboardSelection.PasteItems(zMDI, CurrentNode, (IDataObject)null, al.agl(-1212104014), Nodes, FrameKind == 6, FrameKind == 6, FrameKind == 6, FrameKind == 6, FrameKind == 6))
			{
				// On success the list is rebuilt from Nodes. In kind 6 CurrentNode's item gets
				// flag bit 0x1000000 and the range is pushed to history.
				ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
				if (FrameKind == 6)
				{
					((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
					zMDI.PushHistory(zMDI.ActiveEntry.BeginRange(zMDI.ChangeCount, false));
				}
				fenbeTix.UiStyle.UpdateNode(CurrentNode);
				fenbeTix.UiStyle.UpdateCommands(true, false);
			}
		}
		private void ColumnsDropDownButton_DropDownOpening(object sender, EventArgs e)
		{
			ShowColumn0MenuItem.Checked = ColumnVisible0;
			ShowColumn1MenuItem.Checked = ColumnVisible1;
			ShowColumn2MenuItem.Checked = ColumnVisible2;
			ShowColumn3MenuItem.Checked = ColumnVisible3;
			ShowColumn4MenuItem.Checked = ColumnVisible4;
			ShowColumn5MenuItem.Checked = ColumnVisible5;
			ShowColumn6MenuItem.Checked = ColumnVisible6;
			ShowColumn7MenuItem.Checked = ColumnVisible7;
			ShowColumn8MenuItem.Checked = ColumnVisible8;
		}
		private void ColumnVisibility_Click(object sender, EventArgs e)
		{
			if (ReferenceEquals(sender, ShowColumn1MenuItem))
			{
				if (ColumnVisible1 = !ColumnVisible1)
				{
					// The display index is computed from the column's own index (the int Tag set
					// in InitializeView) and the filler's position. For example, after
					// ArrangeColumns with only column 3 hidden, column 3 sits at 9 and the filler
					// at 8, so showing it gives 3 + 9 - 9 - (8 - 8) = 3.
					Column1.DisplayIndex = (int)ShowColumn1MenuItem.Tag + 9 - Column1.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column1.Width = ColumnWidth1;
				}
				else
				{
					Column1.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn1MenuItem.Tag - Column1.DisplayIndex);
					Column1.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn2MenuItem))
			{
				if (ColumnVisible2 = !ColumnVisible2)
				{
					Column2.DisplayIndex = (int)ShowColumn2MenuItem.Tag + 9 - Column2.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column2.Width = ColumnWidth2;
				}
				else
				{
					Column2.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn2MenuItem.Tag - Column2.DisplayIndex);
					Column2.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn3MenuItem))
			{
				if (ColumnVisible3 = !ColumnVisible3)
				{
					Column3.DisplayIndex = (int)ShowColumn3MenuItem.Tag + 9 - Column3.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column3.Width = ColumnWidth3;
				}
				else
				{
					Column3.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn3MenuItem.Tag - Column3.DisplayIndex);
					Column3.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn4MenuItem))
			{
				if (ColumnVisible4 = !ColumnVisible4)
				{
					Column4.DisplayIndex = (int)ShowColumn4MenuItem.Tag + 9 - Column4.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column4.Width = ColumnWidth4;
				}
				else
				{
					Column4.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn4MenuItem.Tag - Column4.DisplayIndex);
					Column4.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn5MenuItem))
			{
				if (ColumnVisible5 = !ColumnVisible5)
				{
					Column5.DisplayIndex = (int)ShowColumn5MenuItem.Tag + 9 - Column5.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column5.Width = ColumnWidth5;
				}
				else
				{
					Column5.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn5MenuItem.Tag - Column5.DisplayIndex);
					Column5.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn6MenuItem))
			{
				if (ColumnVisible6 = !ColumnVisible6)
				{
					Column6.DisplayIndex = (int)ShowColumn6MenuItem.Tag + 9 - Column6.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column6.Width = ColumnWidth6;
				}
				else
				{
					Column6.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn6MenuItem.Tag - Column6.DisplayIndex);
					Column6.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn7MenuItem))
			{
				if (ColumnVisible7 = !ColumnVisible7)
				{
					Column7.DisplayIndex = (int)ShowColumn7MenuItem.Tag + 9 - Column7.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column7.Width = ColumnWidth7;
				}
				else
				{
					Column7.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn7MenuItem.Tag - Column7.DisplayIndex);
					Column7.Width = 0;
				}
			}
			else if (ReferenceEquals(sender, ShowColumn8MenuItem))
			{
				if (ColumnVisible8 = !ColumnVisible8)
				{
					Column8.DisplayIndex = (int)ShowColumn8MenuItem.Tag + 9 - Column8.DisplayIndex - ((int)ShowColumn8MenuItem.Tag - FillerColumn.DisplayIndex);
					Column8.Width = ColumnWidth8;
				}
				else
				{
					Column8.DisplayIndex = FillerColumn.DisplayIndex + ((int)ShowColumn8MenuItem.Tag - Column8.DisplayIndex);
					Column8.Width = 0;
				}
			}
			// ArrangeColumns then sets all positions and widths from the visibility fields and the
			// filler is resized. The dropdown is opened again so several columns can be toggled in
			// a row.
			RecordListView.BeginUpdate();
			RecordListView.EndUpdate();
			ArrangeColumns();
			fenbeTix.ResizeColumn(RecordListView, 9, fenbeTix.ExtensionRegistry.biv);
			ColumnsDropDownButton.ShowDropDown();
			RecordListView.Refresh();
        }
        private void ListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            ColumnWidthChanging = true;
            if (RecordListView.Columns.Count != 0)
            {
                // Dragging the name column below 128 is cancelled and the width set back to 128.
                // In mode 2 the thumbnail size follows the drag while it goes on.
                if (e.ColumnIndex == 0)
                {
                    if (e.NewWidth < 128)
                    {
                        e.Cancel = true;
                        e.NewWidth = RecordListView.Columns[e.ColumnIndex].Width = 128;
                    }
                    if (ViewBy == 2)
                    {
                        int zSizeIconHeight = fenbeTix.ClampSize(e.NewWidth, RecordListView.ClientSize.Height);
                        ThumbnailImageList.Images().ImageSize = new Size(zSizeIconHeight, zSizeIconHeight);
                    }
                }
            }
        }
        private void ListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // The guard stops the event raised again by the filler resize below from running this
            // code a second time.
            if (ColumnWidthUpdating)
            {
                return;
            }
            ColumnWidthUpdating = true;
            if (RecordListView.Columns.Count != 0)
            {
                int zWidth = RecordListView.Columns[e.ColumnIndex].Width;
                // Only a user drag (ColumnWidthChanging set) on a real column stores its width.
                // Changes made by code, such as ArrangeColumns, resize only the filler.
                if (e.ColumnIndex != 9 && ColumnWidthChanging)
                {
                    if (e.ColumnIndex == 0)
                    {
                        if (zWidth < 128)
                        {
                            zWidth = 128;
                        }
                        if (ViewBy == 2)
                        {
                            int zSizeIconHeight = fenbeTix.ClampSize(zWidth, RecordListView.ClientSize.Height);
                            ThumbnailImageList.Images().ImageSize = new Size(zSizeIconHeight, zSizeIconHeight);
                        }
                    }
                    StoreColumnWidth(e.ColumnIndex, zWidth);
                }
                fenbeTix.ResizeColumn(RecordListView, 9, fenbeTix.ExtensionRegistry.biv);
            }
            // Both flags are cleared so the next programmatic width change is not taken for a
            // drag.
            ColumnWidthUpdating = ColumnWidthChanging = false;
        }
        private void ListView_ClientSizeChanged(object sender, EventArgs e)
        {
            // The filler is fitted again whenever the list changes size, except during a column
            // drag.
            if (RecordListView.Columns.Count != 0 && ColumnWidthChanging == false)
            {
                fenbeTix.ResizeColumn(RecordListView, 9, fenbeTix.ExtensionRegistry.biv);
            }
        }
        private void ViewMode_Click(object sender, EventArgs e)
        {
            int zViewBy = ViewBy;
            int zThumbnailsSize = ThumbnailSizeIndex;
            // The details and icons buttons keep the current thumbnail index. The thumbnail button
            // reads its stored index and, when mode 4 is already active, steps to the next one, so
            // (4 + 1) % 5 goes back to 0. A size menu item uses its own Tag.
            if (ReferenceEquals(sender, DetailsViewButton))
            {
                zViewBy = 0;
                zThumbnailsSize = ThumbnailSizeIndex;
            }
            else if (ReferenceEquals(sender, IconsViewButton))
            {
                zViewBy = 2;
                zThumbnailsSize = ThumbnailSizeIndex;
            }
            else if (ReferenceEquals(sender, ThumbnailSizeButton))
            {
                zViewBy = 4;
                zThumbnailsSize = int.Parse(ThumbnailSizeButton.Tag.ToString());
                if (ViewBy == 4)
                {
                    zThumbnailsSize = (zThumbnailsSize + 1) % 5;
                }
            }
            else if (sender is ToolStripMenuItem)
            {
                zViewBy = 4;
                zThumbnailsSize = int.Parse(((ToolStripMenuItem)sender).Tag.ToString());
            }
            SetView(zViewBy, zThumbnailsSize, ShowGridLines);
            // The filler column is fitted to the new layout and focus goes back to the list.
            fenbeTix.ResizeColumn(RecordListView, 9, fenbeTix.ExtensionRegistry.biv);
            RecordListView.Focus();
        }
        private void ThumbnailSizeMenu_Opening(object sender, CancelEventArgs e)
        {
            // The Tags are strings, so Equals compares the text of the menu Tag with
            // ThumbnailSizeButton.Tag, which starts as "0" and is set by SetView.
            Size8ToolStripMenuItem.Checked = Size8ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size16ToolStripMenuItem.Checked = Size16ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size32ToolStripMenuItem.Checked = Size32ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size64ToolStripMenuItem.Checked = Size64ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size128ToolStripMenuItem.Checked = Size128ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size256ToolStripMenuItem.Checked = Size256ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
            Size512ToolStripMenuItem.Checked = Size512ToolStripMenuItem.Tag.Equals(ThumbnailSizeButton.Tag);
        }
        public void UpdateCommands()
        {
            // Enables commands from the selection for each kind; kind 5 and kinds not listed
            // change nothing here. For example, in kind 6 with 3 rows and row 0 selected, Move Up
            // and Move First are disabled and Move Down and Move Last are enabled.
            switch (FrameKind)
            {
                case 0:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        break;
                    }
                case 2:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        break;
                    }
                case 1:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        break;
                    }
                case 3:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count == 1;
                        MarkSelectedToolStripMenuItem.Enabled = MarkSelectedToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        break;
                    }
                case 4:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count == 1;
                        RemoveSelectedToolStripMenuItem.Enabled = RemoveSelectedToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        ClearToolStripMenuItem.Enabled = ClearToolStripButton.Enabled = RecordListView.Items.Count != 0;
                        // In kind 4, Paste depends only on whether ClipboardSelection holds any
                        // nodes. In kind 6 it asks CanPasteNodes whether they fit the current
                        // sequence.
                        PasteToolStripMenuItem.Enabled = PasteToolStripButton.Enabled = fenbeTix.ClipboardSelection.SelectedNodes.Count != 0;
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count == 1;
                        break;
                    }
                case 6:
                    {
                        GotoSourceToolStripMenuItem.Enabled = GotoSourceToolStripButton.Enabled = RecordListView.SelectedItems.Count == 1;
                        RemoveSelectedToolStripMenuItem.Enabled = RemoveSelectedToolStripButton.Enabled = RecordListView.SelectedItems.Count != 0;
                        ClearToolStripMenuItem.Enabled = ClearToolStripButton.Enabled = RecordListView.Items.Count != 0;
                        PasteToolStripMenuItem.Enabled = PasteToolStripButton.Enabled = fenbeTix.ClipboardSelection.CanPasteNodes(Nodes, (IDataObject)null, true, false, false, false);
                        AddCellToolStripMenuItem.Enabled = AddCellToolStripButton.Enabled = RecordListView.SelectedItems.Count == 1;
                        MoveUpToolStripButton.Enabled = MoveFirstToolStripButton.Enabled = RecordListView.SelectedItems != null && RecordListView.SelectedItems.Count == 1 && RecordListView.SelectedItems[0].Index != 0;
                        MoveDownToolStripButton.Enabled = MoveLastToolStripButton.Enabled = RecordListView.SelectedItems != null && RecordListView.SelectedItems.Count == 1 && RecordListView.SelectedItems[0].Index != RecordListView.Items.Count - 1;
                        break;
                    }
            }
        }
        private void ListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (FrameKind == 6)
            {
                // Only kind 6 starts drags, and only while a mouse button is down and rows are
                // selected. The selection is copied into DragSelection so the drop target can read
                // it.
                if (Control.MouseButtons != MouseButtons.None && RecordListView.SelectedItems.Count != 0)
                {
                    eh.GetOwnerFileTree(CurrentNode);
                    fenbeTix.IsInternalDrag = fenbeTix.NodeDragActive = true;
                    fenbeTix.DragSelection.Reset();
                    fenbeTix.DragSelection.CopyItems(CurrentNode, RecordListView.SelectedItems);
                    // ChooseSelectionAction decides whether the drag carries file paths as a
                    // FileDrop or the nodes under the Locale data format. DoDragDrop returns only
                    // when the drag ends.
                    if (ListCommands.ChooseSelectionAction(RecordListView.SelectedItems))
                    {
                        var zData = new DataObject(DataFormats.FileDrop, fenbeTix.ClipboardPaths.ToArray());
                        RecordListView.DoDragDrop(zData, DragDropEffects.Copy);
                    }
                    else
                    {
                        var zData = new DataObject(DataFormats.Locale, fenbeTix.DragSelection.SelectedNodes);
                        RecordListView.DoDragDrop(zData, DragDropEffects.Copy);
                    }
                    fenbeTix.IsInternalDrag = fenbeTix.NodeDragActive = false;
                    // The drag selection is kept while DropMenu is still visible and cleared
                    // otherwise.
                    if (fenbeTix.UiStyle.DropMenu.Visible == false)
                    {
                        fenbeTix.DragSelection.Reset();
                    }
                }
            }
        }
        private void ListView_DragDrop(object sender, DragEventArgs e)
        {
            // A drop on a kind 6 list with an attached CurrentNode pastes as one undoable step.
            // Otherwise only an internal drag of TreeNodes is taken.
            if (FrameKind == 6 && eh.IsAttachedToTree(CurrentNode))
            {
                var zMDI = eh.GetOwnerFileTree(CurrentNode);
                zMDI.ActiveEntry = new App.Ui.ActionContext(al.agl(-1212081348), zMDI.ChangeCount, fenbeTix.ExtensionRegistry.bih != 0, CurrentNode);
                if (fenbeTix.DragSelection.PasteItems(zMDI, CurrentNode, e.Data, al.agl(-1212104014), Nodes, true, true, true, true, true))
                {
                    ShowNodes(Nodes, true, false, 0, 0, string.Empty, false, true, false);
                    ((fc)CurrentNode.Tag).ddv.Offset |= 0x1000000;
                    zMDI.PushHistory(zMDI.ActiveEntry.BeginRange(zMDI.ChangeCount, false));
                }
                fenbeTix.UiStyle.UpdateNode(CurrentNode);
            }
            else if (fenbeTix.DragSelection.SelectedNodes.Count != 0 && fenbeTix.IsInternalDrag && fenbeTix.DragSelection.SelectedNodes[0].GetType() == typeof(TreeNode))
            {
                if (FrameKind == 4)
                {
                    // Kind 4 adds the dropped nodes to MatchedNodes without duplicates. Kind 5
                    // makes the first dropped node the new RootNode and lists the nodes collected
                    // from it by AddNodesRecursive.
                    foreach (TreeNode zNode in fenbeTix.DragSelection.SelectedNodes)
                    {
                        if (fenbeTix.ItemCatalog.MatchedNodes.Contains(zNode) == false)
                        {
                            fenbeTix.ItemCatalog.MatchedNodes.Add(zNode);
                        }
                    }
                    ShowNodes(fenbeTix.ItemCatalog.MatchedNodes, true, false, 0, 0, string.Empty, false, true, false);
                }
                else if (FrameKind == 5)
                {
                    fenbeTix.ItemCatalog.RootNode = (TreeNode)fenbeTix.DragSelection.SelectedNodes[0];
                    fenbeTix.ItemCatalog.PendingNodes = new List<TreeNode>();
                    fenbeTix.TreeController.AddNodesRecursive(true, fenbeTix.ItemCatalog.RootNode, fenbeTix.ItemCatalog.PendingNodes, new List<TreeNode>());
                    ShowNodes(fenbeTix.ItemCatalog.PendingNodes, true, false, 0, 0, string.Empty, false, true, false);
                }
            }
            // The internal-drag flag is cleared on every drop, whatever the result.
            fenbeTix.IsInternalDrag = false;
            fenbeTix.UiStyle.UpdateCommands(true, false);
        }
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            // The effect chosen here decides whether DragDrop runs. DropMenuMode is 1 when the
            // drop is accepted and 0 otherwise; kinds not handled below leave the effect as it is.
            fenbeTix.IsInternalDrag = true;
            if (FrameKind == 4)
            {
                if (fenbeTix.DragSelection.SelectedNodes.Count != 0)
                {
                    e.Effect = DragDropEffects.Copy;
                    fenbeTix.DropMenuMode = 1;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    fenbeTix.DropMenuMode = 0;
                }
            }
            else if (FrameKind == 5)
            {
                // Kind 5 accepts exactly one node whose ddb has bit 0x4 and that is not already
                // the root.
                if (fenbeTix.DragSelection.SelectedNodes.Count == 1 && (((fc)((TreeNode)fenbeTix.DragSelection.SelectedNodes[0]).Tag).ddb & 0x4L) != 0L && ReferenceEquals(fenbeTix.ItemCatalog.RootNode, (TreeNode)fenbeTix.DragSelection.SelectedNodes[0]) == false)
                {
                    e.Effect = DragDropEffects.Copy;
                    fenbeTix.DropMenuMode = 1;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    fenbeTix.DropMenuMode = 0;
                }
            }
            else if (FrameKind == 6)
            {
                // Kind 6 accepts dragged nodes or dropped files, but only when CanPasteNodes
                // allows them into the sequence.
                if (fenbeTix.DragSelection.SelectedNodes.Count != 0 || e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    if (fenbeTix.DragSelection.CanPasteNodes(Nodes, e.Data, true, false, false, false))
                    {
                        e.Effect = DragDropEffects.Copy;
                        fenbeTix.DropMenuMode = 1;
                        return;
                    }
                }
                e.Effect = DragDropEffects.None;
                fenbeTix.DropMenuMode = 0;
            }
        }
        private void ListView_DragLeave(object sender, EventArgs e)
        {
            fenbeTix.IsInternalDrag = false;
        }
        private void FormStatus_Deactivate(object sender, EventArgs e)
        {
        }
        private void Rename_Click(object sender, EventArgs e)
        {
            // Passes the selected rows, together with CurrentNode, to ClipboardSelection.CutItems,
            // then refreshes the commands.
            fenbeTix.ClipboardSelection.CutItems(CurrentNode, RecordListView.SelectedItems);
            fenbeTix.UiStyle.UpdateCommands(true, false);
        }
        private void Copy_Click(object sender, EventArgs e)
        {
            fenbeTix.ClipboardSelection.CopyItems(CurrentNode, RecordListView.SelectedItems);
            fenbeTix.UiStyle.UpdateCommands(true, false);
        }
        private void CopyData_Click(object sender, EventArgs e)
        {
            ListCommands.CopyFilePaths(RecordListView.SelectedItems);
            fenbeTix.UiStyle.UpdateCommands(true, false);
        }
        private void OpenContainingFolder_Click(object sender, EventArgs e)
        {
            // Uses the first selected row. An empty path from eh.GetFilePath does nothing. The
            // path is quoted so that a path with spaces reaches the started process as one
            // argument. A path with no file behind it shows an error dialog instead.
            var zNode = (TreeNode)RecordListView.SelectedItems[0].Tag;
            string zFilePath;
            if ((zFilePath = eh.GetFilePath(zNode)) != string.Empty)
            {
                if (File.Exists(zFilePath))
                {
                    System.Diagnostics.Process.Start(al.agl(-1212119457), al.agl(-1212119118) + "\"" + zFilePath + "\"");
                }
                else
                {
                    var zErrorDialog = new App.Dialogs.MessageDialog(zFilePath + al.agl(-1212119135), string.Empty, al.agl(-1212101192), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = false };
                    zErrorDialog.ShowDialog();
                    zErrorDialog.Dispose();
                }
            }
        }
    }
}
