using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Explorer
{
	using fg = global::App.FileTree.IconResources;
	using ht = global::App.FileTree.ItemListView;
	partial class NodeListForm
	{
		private System.ComponentModel.IContainer components;
		public App.FileTree.ItemListView RecordListView;
		public ColumnHeader Column0;
		public ColumnHeader Column5;
		public ColumnHeader Column6;
		public ColumnHeader Column7;
		public ToolStripButton ReloadToolStripButton;
		public ContextMenuStrip ListContextMenu;
		public ToolStripMenuItem ReloadToolStripMenuItem;
		public ToolStripButton GotoSourceToolStripButton;
		public ToolStripMenuItem GotoSourceToolStripMenuItem;
		public ColumnHeader Column8;
		public ColumnHeader Column2;
		public ColumnHeader Column3;
		public ColumnHeader Column4;
		public ToolStrip MainToolStrip;
		public ToolStripButton RemoveSelectedToolStripButton;
		public ToolStripMenuItem RemoveSelectedToolStripMenuItem;
		public ToolStripMenuItem PasteToolStripMenuItem;
		public ToolStripButton ClearToolStripButton;
		public ToolStripMenuItem ClearToolStripMenuItem;
		public ToolStripButton PasteToolStripButton;
		public ToolStripButton MarkSelectedToolStripButton;
		public ToolStripMenuItem MarkSelectedToolStripMenuItem;
		public ToolStripButton ClearMarksToolStripButton;
		public ToolStripMenuItem ClearMarksToolStripMenuItem;
		public ToolStripButton ShowMarkedToolStripButton;
		public ToolStripMenuItem ShowMarkedToolStripMenuItem;
		private ToolStripDropDownButton ColumnsDropDownButton;
		public ColumnHeader Column1;
		public ToolStripButton CheckBoxesToolStripButton;
		public ToolStripMenuItem CheckBoxesToolStripMenuItem;
		public ColumnHeader FillerColumn;
		public ToolStripButton ShowInListToolStripButton;
		private ToolStripButton DetailsViewButton;
		private ToolStripButton IconsViewButton;
		private ToolStripSplitButton ThumbnailSizeButton;
		private ContextMenuStrip ThumbnailSizeMenu;
		private ToolStripMenuItem Size16ToolStripMenuItem;
		private ToolStripMenuItem Size32ToolStripMenuItem;
		private ToolStripMenuItem Size64ToolStripMenuItem;
		private ToolStripMenuItem Size128ToolStripMenuItem;
		public ToolTip ListToolTip;
		private ToolStripMenuItem Size256ToolStripMenuItem;
		private ToolStripMenuItem Size512ToolStripMenuItem;
		private ToolStripMenuItem Size8ToolStripMenuItem;
		private ToolStripButton GridLinesToolStripButton;
		private ToolStripSplitButton FontSizeSplitButton;
		private ContextMenuStrip FontSizeMenu;
		private ToolStripMenuItem FontSize0MenuItem;
		private ToolStripMenuItem FontSize1MenuItem;
		private ToolStripMenuItem FontSize2MenuItem;
		private ToolStripMenuItem FontSize3MenuItem;
		private ToolStripMenuItem FontSize4MenuItem;
		private ToolStripMenuItem FontSize5MenuItem;
		public ContextMenuStrip ColumnsMenu;
		public ContextMenuStrip SortColumnMenu;
		private ToolStripMenuItem ShowColumn2MenuItem;
		private ToolStripMenuItem ShowColumn3MenuItem;
		private ToolStripMenuItem ShowColumn4MenuItem;
		private ToolStripMenuItem ShowColumn5MenuItem;
		private ToolStripMenuItem ShowColumn6MenuItem;
		private ToolStripMenuItem ShowColumn7MenuItem;
		private ToolStripMenuItem ShowColumn1MenuItem;
		private ToolStripMenuItem ShowColumn8MenuItem;
		private ToolStripMenuItem SortColumn2MenuItem;
		private ToolStripMenuItem SortColumn3MenuItem;
		private ToolStripMenuItem SortColumn4MenuItem;
		private ToolStripMenuItem SortColumn5MenuItem;
		private ToolStripMenuItem SortColumn6MenuItem;
		private ToolStripMenuItem SortColumn8MenuItem;
		public ToolStripMenuItem AddCellToolStripMenuItem;
		public ToolStripButton AddCellToolStripButton;
		public ToolStripButton DeleteToolStripButton;
		public ToolStripButton MoveUpToolStripButton;
		public ToolStripButton MoveDownToolStripButton;
		public ToolStripButton MoveFirstToolStripButton;
		public ToolStripButton MoveLastToolStripButton;
		public ToolStripDropDownButton SortDropDownButton;
		public ToolStripMenuItem ViewToolStripMenuItem;
		public ToolStripButton OpenToolStripButton;
		public ToolStripMenuItem OpenToolStripMenuItem;
		public ToolStripMenuItem ShowColumn0MenuItem;
		public ToolStripMenuItem CopyToolStripMenuItem;
		public ToolStripButton CopyToolStripButton;
		public ToolStripButton RenameToolStripButton;
		public ToolStripMenuItem RenameToolStripMenuItem;
		public ToolStripMenuItem CopyDataToolStripMenuItem;
		public ContextMenuStrip FileContextMenu;
		public ToolStripMenuItem OpenFileFolderToolStripMenuItem;
		public ToolStripMenuItem CopyReferenceToolStripMenuItem;
		private ToolStripMenuItem OpenFileToolStripMenuItem;
		public ToolStripMenuItem SortColumn0MenuItem;
		public ToolStripMenuItem SortColumn1MenuItem;
		public ToolStripMenuItem SortColumn7MenuItem;
		public ToolStripMenuItem OpenContainingFolderToolStripMenuItem;
		public ToolStripMenuItem AddSeparatingLineToolStripMenuItem;
		public ToolStripButton AddSeparatingLineToolStripButton;
		public ToolStripSplitButton InsertCellSplitButton;
		private ContextMenuStrip InsertCellMenu;
		public ToolStripMenuItem InsertNodeToolStripMenuItem;
		private ToolStripMenuItem InsertRecordToolStripMenuItem;
		public ToolStripMenuItem InsertCellToolStripMenuItem;
		public ToolStripSplitButton DeleteCellSplitButton;
		public ToolStripMenuItem DeleteCellToolStripMenuItem;
		private ContextMenuStrip DeleteCellMenu;
		public ToolStripMenuItem DeleteNodeToolStripMenuItem;
		private ToolStripMenuItem DeleteRecordToolStripMenuItem;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeListForm));
			RecordListView = new ht();
			Column0 = new ColumnHeader();
			Column1 = new ColumnHeader();
			Column2 = new ColumnHeader();
			Column3 = new ColumnHeader();
			Column4 = new ColumnHeader();
			Column5 = new ColumnHeader();
			Column6 = new ColumnHeader();
			Column7 = new ColumnHeader();
			Column8 = new ColumnHeader();
			FillerColumn = new ColumnHeader();
			ListContextMenu = new ContextMenuStrip(components);
			OpenToolStripMenuItem = new ToolStripMenuItem();
			AddSeparatingLineToolStripMenuItem = new ToolStripMenuItem();
			AddCellToolStripMenuItem = new ToolStripMenuItem();
			InsertCellToolStripMenuItem = new ToolStripMenuItem();
			InsertCellMenu = new ContextMenuStrip(components);
			InsertNodeToolStripMenuItem = new ToolStripMenuItem();
			InsertRecordToolStripMenuItem = new ToolStripMenuItem();
			DeleteCellToolStripMenuItem = new ToolStripMenuItem();
			DeleteCellMenu = new ContextMenuStrip(components);
			DeleteNodeToolStripMenuItem = new ToolStripMenuItem();
			DeleteRecordToolStripMenuItem = new ToolStripMenuItem();
			GotoSourceToolStripMenuItem = new ToolStripMenuItem();
			ViewToolStripMenuItem = new ToolStripMenuItem();
			SortColumnMenu = new ContextMenuStrip(components);
			SortColumn0MenuItem = new ToolStripMenuItem();
			SortColumn1MenuItem = new ToolStripMenuItem();
			SortColumn2MenuItem = new ToolStripMenuItem();
			SortColumn3MenuItem = new ToolStripMenuItem();
			SortColumn4MenuItem = new ToolStripMenuItem();
			SortColumn5MenuItem = new ToolStripMenuItem();
			SortColumn6MenuItem = new ToolStripMenuItem();
			SortColumn7MenuItem = new ToolStripMenuItem();
			SortColumn8MenuItem = new ToolStripMenuItem();
			RenameToolStripMenuItem = new ToolStripMenuItem();
			CopyToolStripMenuItem = new ToolStripMenuItem();
			PasteToolStripMenuItem = new ToolStripMenuItem();
			CopyDataToolStripMenuItem = new ToolStripMenuItem();
			OpenContainingFolderToolStripMenuItem = new ToolStripMenuItem();
			RemoveSelectedToolStripMenuItem = new ToolStripMenuItem();
			ClearToolStripMenuItem = new ToolStripMenuItem();
			CheckBoxesToolStripMenuItem = new ToolStripMenuItem();
			MarkSelectedToolStripMenuItem = new ToolStripMenuItem();
			ClearMarksToolStripMenuItem = new ToolStripMenuItem();
			ShowMarkedToolStripMenuItem = new ToolStripMenuItem();
			ReloadToolStripMenuItem = new ToolStripMenuItem();
			SortDropDownButton = new ToolStripDropDownButton();
			MainToolStrip = new ToolStrip();
			ColumnsDropDownButton = new ToolStripDropDownButton();
			ColumnsMenu = new ContextMenuStrip(components);
			ShowColumn0MenuItem = new ToolStripMenuItem();
			ShowColumn1MenuItem = new ToolStripMenuItem();
			ShowColumn2MenuItem = new ToolStripMenuItem();
			ShowColumn3MenuItem = new ToolStripMenuItem();
			ShowColumn4MenuItem = new ToolStripMenuItem();
			ShowColumn5MenuItem = new ToolStripMenuItem();
			ShowColumn6MenuItem = new ToolStripMenuItem();
			ShowColumn7MenuItem = new ToolStripMenuItem();
			ShowColumn8MenuItem = new ToolStripMenuItem();
			DetailsViewButton = new ToolStripButton();
			IconsViewButton = new ToolStripButton();
			ThumbnailSizeButton = new ToolStripSplitButton();
			ThumbnailSizeMenu = new ContextMenuStrip(components);
			Size8ToolStripMenuItem = new ToolStripMenuItem();
			Size16ToolStripMenuItem = new ToolStripMenuItem();
			Size32ToolStripMenuItem = new ToolStripMenuItem();
			Size64ToolStripMenuItem = new ToolStripMenuItem();
			Size128ToolStripMenuItem = new ToolStripMenuItem();
			Size256ToolStripMenuItem = new ToolStripMenuItem();
			Size512ToolStripMenuItem = new ToolStripMenuItem();
			OpenToolStripButton = new ToolStripButton();
			RenameToolStripButton = new ToolStripButton();
			CopyToolStripButton = new ToolStripButton();
			PasteToolStripButton = new ToolStripButton();
			ShowInListToolStripButton = new ToolStripButton();
			GotoSourceToolStripButton = new ToolStripButton();
			AddSeparatingLineToolStripButton = new ToolStripButton();
			DeleteToolStripButton = new ToolStripButton();
			AddCellToolStripButton = new ToolStripButton();
			InsertCellSplitButton = new ToolStripSplitButton();
			DeleteCellSplitButton = new ToolStripSplitButton();
			RemoveSelectedToolStripButton = new ToolStripButton();
			MoveUpToolStripButton = new ToolStripButton();
			MoveDownToolStripButton = new ToolStripButton();
			MoveFirstToolStripButton = new ToolStripButton();
			MoveLastToolStripButton = new ToolStripButton();
			ClearToolStripButton = new ToolStripButton();
			CheckBoxesToolStripButton = new ToolStripButton();
			MarkSelectedToolStripButton = new ToolStripButton();
			ClearMarksToolStripButton = new ToolStripButton();
			ShowMarkedToolStripButton = new ToolStripButton();
			ReloadToolStripButton = new ToolStripButton();
			GridLinesToolStripButton = new ToolStripButton();
			FontSizeSplitButton = new ToolStripSplitButton();
			FontSizeMenu = new ContextMenuStrip(components);
			FontSize0MenuItem = new ToolStripMenuItem();
			FontSize1MenuItem = new ToolStripMenuItem();
			FontSize2MenuItem = new ToolStripMenuItem();
			FontSize3MenuItem = new ToolStripMenuItem();
			FontSize4MenuItem = new ToolStripMenuItem();
			FontSize5MenuItem = new ToolStripMenuItem();
			ListToolTip = new ToolTip(components);
			FileContextMenu = new ContextMenuStrip(components);
			OpenFileFolderToolStripMenuItem = new ToolStripMenuItem();
			CopyReferenceToolStripMenuItem = new ToolStripMenuItem();
			OpenFileToolStripMenuItem = new ToolStripMenuItem();
			ListContextMenu.SuspendLayout();
			InsertCellMenu.SuspendLayout();
			DeleteCellMenu.SuspendLayout();
			SortColumnMenu.SuspendLayout();
			MainToolStrip.SuspendLayout();
			ColumnsMenu.SuspendLayout();
			ThumbnailSizeMenu.SuspendLayout();
			FontSizeMenu.SuspendLayout();
			FileContextMenu.SuspendLayout();
			SuspendLayout();
			// 
			// RecordListView
			// 
			RecordListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			RecordListView.BorderStyle = BorderStyle.None;
			RecordListView.Columns.AddRange(new ColumnHeader[] { Column0, Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, FillerColumn });
			RecordListView.ContextMenuStrip = ListContextMenu;
			RecordListView.FullRowSelect = true;
			RecordListView.HideSelection = false;
			RecordListView.LabelWrap = false;
			RecordListView.Location = new Point(0, 24);
			RecordListView.MultiSelect = false;
			RecordListView.Name = "ListView";
			RecordListView.OwnerDraw = true;
			RecordListView.Size = new Size(675, 185);
			RecordListView.TabIndex = 1;
			ListToolTip.SetToolTip(RecordListView, al.agl(-1212034263));
			RecordListView.UseCompatibleStateImageBehavior = false;
			RecordListView.View = View.Details;
			RecordListView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			RecordListView.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ListView_ColumnWidthChanged);
			RecordListView.ColumnWidthChanging += new ColumnWidthChangingEventHandler(ListView_ColumnWidthChanging);
			RecordListView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(ListView_DrawColumnHeader);
			RecordListView.DrawItem += new DrawListViewItemEventHandler(ListView_DrawItem);
			RecordListView.DrawSubItem += new DrawListViewSubItemEventHandler(ListView_DrawSubItem);
			RecordListView.ItemDrag += new ItemDragEventHandler(ListView_ItemDrag);
			RecordListView.SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
			RecordListView.ClientSizeChanged += new EventHandler(ListView_ClientSizeChanged);
			RecordListView.DragDrop += new DragEventHandler(ListView_DragDrop);
			RecordListView.DragEnter += new DragEventHandler(ListView_DragEnter);
			RecordListView.DragLeave += new EventHandler(ListView_DragLeave);
			RecordListView.DoubleClick += new EventHandler(GotoSource_Click);
			RecordListView.KeyDown += new KeyEventHandler(ListView_KeyDown);
			RecordListView.KeyUp += new KeyEventHandler(ListView_KeyUp);
			RecordListView.MouseClick += new MouseEventHandler(ListView_MouseClick);
			RecordListView.MouseLeave += new EventHandler(ListView_MouseLeave);
			RecordListView.MouseMove += new MouseEventHandler(ListView_MouseMove);
			// 
			// Column0
			// 
			Column0.Text = al.agl(-1212098298);
			Column0.Width = 128;
			// 
			// Column1
			// 
			Column1.Text = al.agl(-1212031086);
			Column1.Width = 66;
			// 
			// Column2
			// 
			Column2.Text = al.agl(-1212031075);
			Column2.TextAlign = HorizontalAlignment.Right;
			Column2.Width = 66;
			// 
			// Column3
			// 
			Column3.Text = al.agl(-1212029660);
			Column3.Width = 66;
			// 
			// Column4
			// 
			Column4.Text = al.agl(-1212031094);
			Column4.Width = 66;
			// 
			// Column5
			// 
			Column5.Text = al.agl(-1212030983);
			Column5.Width = 66;
			// 
			// Column6
			// 
			Column6.Text = al.agl(-1212031004);
			Column6.Width = 66;
			// 
			// Column7
			// 
			Column7.Text = al.agl(-1212097325);
			Column7.Width = 66;
			// 
			// Column8
			// 
			Column8.Text = al.agl(-1212030993);
			Column8.Width = 66;
			// 
			// FillerColumn
			// 
			// This column absorbs the pixels caused by remainders (0 < remainder < 1)
			FillerColumn.Text = string.Empty;
			FillerColumn.Width = 0;
			// 
			// ListContextMenu
			// 
			ListContextMenu.Items.AddRange(new ToolStripItem[] { OpenToolStripMenuItem, AddSeparatingLineToolStripMenuItem, AddCellToolStripMenuItem, InsertCellToolStripMenuItem, DeleteCellToolStripMenuItem, GotoSourceToolStripMenuItem, ViewToolStripMenuItem, RenameToolStripMenuItem, CopyToolStripMenuItem, PasteToolStripMenuItem, CopyDataToolStripMenuItem, OpenContainingFolderToolStripMenuItem, RemoveSelectedToolStripMenuItem, ClearToolStripMenuItem, CheckBoxesToolStripMenuItem, MarkSelectedToolStripMenuItem, ClearMarksToolStripMenuItem, ShowMarkedToolStripMenuItem, ReloadToolStripMenuItem });
			ListContextMenu.Name = "ContextMenuStrip1";
			ListContextMenu.Size = new Size(240, 422);
			ListContextMenu.Opening += new CancelEventHandler(ListContextMenu_Opening);
			// 
			// OpenToolStripMenuItem
			// 
			OpenToolStripMenuItem.Image = fg.dju();
			OpenToolStripMenuItem.ImageTransparentColor = Color.Black;
			OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
			OpenToolStripMenuItem.Size = new Size(239, 22);
			OpenToolStripMenuItem.Text = al.agl(-1212081343);
			OpenToolStripMenuItem.Visible = false;
			OpenToolStripMenuItem.Click += new EventHandler(ToggleOpenMode_Click);
			// 
			// AddSeparatingLineToolStripMenuItem
			// 
			AddSeparatingLineToolStripMenuItem.Enabled = false;
			AddSeparatingLineToolStripMenuItem.Image = fg.dhn();
			AddSeparatingLineToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			AddSeparatingLineToolStripMenuItem.Name = "AddSeparatingLineToolStripMenuItem";
			AddSeparatingLineToolStripMenuItem.Size = new Size(239, 22);
			AddSeparatingLineToolStripMenuItem.Text = al.agl(-1212134048);
			AddSeparatingLineToolStripMenuItem.Visible = false;
			AddSeparatingLineToolStripMenuItem.Click += new EventHandler(GotoSource_Click);
			// 
			// AddCellToolStripMenuItem
			// 
			AddCellToolStripMenuItem.Enabled = false;
			AddCellToolStripMenuItem.Image = fg.djo();
			AddCellToolStripMenuItem.ImageTransparentColor = Color.Silver;
			AddCellToolStripMenuItem.Name = "AddCellToolStripMenuItem";
			AddCellToolStripMenuItem.Size = new Size(239, 22);
			AddCellToolStripMenuItem.Text = al.agl(-1212083066);
			AddCellToolStripMenuItem.Visible = false;
			AddCellToolStripMenuItem.Click += new EventHandler(AddCell_Click);
			// 
			// InsertCellToolStripMenuItem
			// 
			InsertCellToolStripMenuItem.DropDown = InsertCellMenu;
			InsertCellToolStripMenuItem.Enabled = false;
			InsertCellToolStripMenuItem.Image = fg.dig();
			InsertCellToolStripMenuItem.ImageTransparentColor = Color.Silver;
			InsertCellToolStripMenuItem.Name = "InsertCellToolStripMenuItem";
			InsertCellToolStripMenuItem.Size = new Size(239, 22);
			InsertCellToolStripMenuItem.Text = al.agl(-1212083151);
			InsertCellToolStripMenuItem.Visible = false;
			// 
			// InsertCellMenu
			// 
			InsertCellMenu.Items.AddRange(new ToolStripItem[] { InsertNodeToolStripMenuItem, InsertRecordToolStripMenuItem });
			InsertCellMenu.Name = "ToolStrip2";
			InsertCellMenu.OwnerItem = InsertCellToolStripMenuItem;
			InsertCellMenu.Size = new Size(128, 48);
			// 
			// InsertNodeToolStripMenuItem
			// 
			InsertNodeToolStripMenuItem.Image = fg.dig();
			InsertNodeToolStripMenuItem.ImageTransparentColor = Color.Silver;
			InsertNodeToolStripMenuItem.Name = "NodeToolStripMenuItem";
			InsertNodeToolStripMenuItem.Size = new Size(127, 22);
			InsertNodeToolStripMenuItem.Text = al.agl(-1212083134);
			InsertNodeToolStripMenuItem.Click += new EventHandler(InsertCell_Click);
			// 
			// InsertRecordToolStripMenuItem
			// 
			InsertRecordToolStripMenuItem.Name = "RecordToolStripMenuItem";
			InsertRecordToolStripMenuItem.Size = new Size(127, 22);
			InsertRecordToolStripMenuItem.Text = al.agl(-1212082794);
			InsertRecordToolStripMenuItem.Click += new EventHandler(InsertCell_Click);
			// 
			// DeleteCellToolStripMenuItem
			// 
			DeleteCellToolStripMenuItem.DropDown = DeleteCellMenu;
			DeleteCellToolStripMenuItem.Enabled = false;
			DeleteCellToolStripMenuItem.Image = fg.djn();
			DeleteCellToolStripMenuItem.ImageTransparentColor = Color.Silver;
			DeleteCellToolStripMenuItem.Name = "DeleteCellToolStripMenuItem";
			DeleteCellToolStripMenuItem.Size = new Size(239, 22);
			DeleteCellToolStripMenuItem.Text = al.agl(-1212082705);
			DeleteCellToolStripMenuItem.Visible = false;
			// 
			// DeleteCellMenu
			// 
			DeleteCellMenu.Items.AddRange(new ToolStripItem[] { DeleteNodeToolStripMenuItem, DeleteRecordToolStripMenuItem });
			DeleteCellMenu.Name = "ToolStrip2";
			DeleteCellMenu.OwnerItem = DeleteCellToolStripMenuItem;
			DeleteCellMenu.Size = new Size(128, 48);
			// 
			// DeleteNodeToolStripMenuItem
			// 
			DeleteNodeToolStripMenuItem.Image = fg.djn();
			DeleteNodeToolStripMenuItem.ImageTransparentColor = Color.Silver;
			DeleteNodeToolStripMenuItem.Name = "NodeToolStripMenuItem1";
			DeleteNodeToolStripMenuItem.Size = new Size(127, 22);
			DeleteNodeToolStripMenuItem.Text = al.agl(-1212083134);
			DeleteNodeToolStripMenuItem.Click += new EventHandler(DeleteCell_Click);
			// 
			// DeleteRecordToolStripMenuItem
			// 
			DeleteRecordToolStripMenuItem.Name = "RecordToolStripMenuItem1";
			DeleteRecordToolStripMenuItem.Size = new Size(127, 22);
			DeleteRecordToolStripMenuItem.Text = al.agl(-1212082794);
			DeleteRecordToolStripMenuItem.Click += new EventHandler(DeleteCell_Click);
			// 
			// GotoSourceToolStripMenuItem
			// 
			GotoSourceToolStripMenuItem.Enabled = false;
			GotoSourceToolStripMenuItem.Image = fg.djd();
			GotoSourceToolStripMenuItem.ImageTransparentColor = Color.Black;
			GotoSourceToolStripMenuItem.Name = "GotoSourceToolStripMenuItem";
			GotoSourceToolStripMenuItem.Size = new Size(239, 22);
			GotoSourceToolStripMenuItem.Text = al.agl(-1212082850);
			GotoSourceToolStripMenuItem.Click += new EventHandler(GotoSource_Click);
			// 
			// ViewToolStripMenuItem
			// 
			ViewToolStripMenuItem.DropDown = SortColumnMenu;
			ViewToolStripMenuItem.Image = fg.dkm();
			ViewToolStripMenuItem.ImageTransparentColor = Color.Silver;
			ViewToolStripMenuItem.Name = "ViewToolStripMenuItem";
			ViewToolStripMenuItem.Size = new Size(239, 22);
			ViewToolStripMenuItem.Text = al.agl(-1212082497);
			// 
			// SortColumnMenu
			// 
			SortColumnMenu.Items.AddRange(new ToolStripItem[] { SortColumn0MenuItem, SortColumn1MenuItem, SortColumn2MenuItem, SortColumn3MenuItem, SortColumn4MenuItem, SortColumn5MenuItem, SortColumn6MenuItem, SortColumn7MenuItem, SortColumn8MenuItem });
			SortColumnMenu.Name = "ToolStrip4";
			SortColumnMenu.OwnerItem = SortDropDownButton;
			SortColumnMenu.Size = new Size(123, 202);
			SortColumnMenu.Opening += new CancelEventHandler(SortColumnMenu_Opening);
			// 
			// SortColumn0MenuItem
			// 
			SortColumn0MenuItem.Name = "NodeToolStripMenuItem2";
			SortColumn0MenuItem.Size = new Size(122, 22);
			SortColumn0MenuItem.Tag = "0";
			SortColumn0MenuItem.Text = al.agl(-1212098298);
			SortColumn0MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn1MenuItem
			// 
			SortColumn1MenuItem.Name = "RecordTitleToolStripMenuItem";
			SortColumn1MenuItem.Size = new Size(122, 22);
			SortColumn1MenuItem.Tag = "1";
			SortColumn1MenuItem.Text = al.agl(-1212031086);
			SortColumn1MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn2MenuItem
			// 
			SortColumn2MenuItem.Name = "IconToolStripMenuItem";
			SortColumn2MenuItem.Size = new Size(122, 22);
			SortColumn2MenuItem.Tag = "2";
			SortColumn2MenuItem.Text = al.agl(-1212031075);
			SortColumn2MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn3MenuItem
			// 
			SortColumn3MenuItem.Name = "DescriptionToolStripMenuItem";
			SortColumn3MenuItem.Size = new Size(122, 22);
			SortColumn3MenuItem.Tag = "3";
			SortColumn3MenuItem.Text = al.agl(-1212029660);
			SortColumn3MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn4MenuItem
			// 
			SortColumn4MenuItem.Name = "DateToolStripMenuItem";
			SortColumn4MenuItem.Size = new Size(122, 22);
			SortColumn4MenuItem.Tag = "4";
			SortColumn4MenuItem.Text = al.agl(-1212031094);
			SortColumn4MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn5MenuItem
			// 
			SortColumn5MenuItem.Name = "AuthorToolStripMenuItem";
			SortColumn5MenuItem.Size = new Size(122, 22);
			SortColumn5MenuItem.Tag = "5";
			SortColumn5MenuItem.Text = al.agl(-1212030983);
			SortColumn5MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn6MenuItem
			// 
			SortColumn6MenuItem.Name = "KeywordToolStripMenuItem";
			SortColumn6MenuItem.Size = new Size(122, 22);
			SortColumn6MenuItem.Tag = "6";
			SortColumn6MenuItem.Text = al.agl(-1212031004);
			SortColumn6MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn7MenuItem
			// 
			SortColumn7MenuItem.Name = "ColorToolStripMenuItem";
			SortColumn7MenuItem.Size = new Size(122, 22);
			SortColumn7MenuItem.Tag = "7";
			SortColumn7MenuItem.Text = al.agl(-1212097325);
			SortColumn7MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// SortColumn8MenuItem
			// 
			SortColumn8MenuItem.Name = "InfoToolStripMenuItem";
			SortColumn8MenuItem.Size = new Size(122, 22);
			SortColumn8MenuItem.Tag = "8";
			SortColumn8MenuItem.Text = al.agl(-1212030993);
			SortColumn8MenuItem.Click += new EventHandler(SortColumn_Click);
			// 
			// RenameToolStripMenuItem
			// 
			RenameToolStripMenuItem.Enabled = false;
			RenameToolStripMenuItem.Image = fg.dgr();
			RenameToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			RenameToolStripMenuItem.Name = "RenameToolStripMenuItem";
			RenameToolStripMenuItem.Size = new Size(239, 22);
			RenameToolStripMenuItem.Text = al.agl(-1212043693);
			RenameToolStripMenuItem.Visible = false;
			RenameToolStripMenuItem.Click += new EventHandler(Rename_Click);
			// 
			// CopyToolStripMenuItem
			// 
			CopyToolStripMenuItem.Enabled = false;
			CopyToolStripMenuItem.Image = fg.dgq();
			CopyToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
			CopyToolStripMenuItem.Size = new Size(239, 22);
			CopyToolStripMenuItem.Text = al.agl(-1212141522);
			CopyToolStripMenuItem.Visible = false;
			CopyToolStripMenuItem.Click += new EventHandler(Copy_Click);
			// 
			// PasteToolStripMenuItem
			// 
			PasteToolStripMenuItem.Enabled = false;
			PasteToolStripMenuItem.Image = fg.djm();
			PasteToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
			PasteToolStripMenuItem.Size = new Size(239, 22);
			PasteToolStripMenuItem.Text = al.agl(-1212125137);
			PasteToolStripMenuItem.Visible = false;
			PasteToolStripMenuItem.Click += new EventHandler(Paste_Click);
			// 
			// CopyDataToolStripMenuItem
			// 
			CopyDataToolStripMenuItem.Enabled = false;
			CopyDataToolStripMenuItem.ImageTransparentColor = Color.Silver;
			CopyDataToolStripMenuItem.Name = "CopyDataToolStripMenuItem";
			CopyDataToolStripMenuItem.Size = new Size(239, 22);
			CopyDataToolStripMenuItem.Text = al.agl(-1212082208);
			CopyDataToolStripMenuItem.Visible = false;
			CopyDataToolStripMenuItem.Click += new EventHandler(CopyData_Click);
			// 
			// OpenContainingFolderToolStripMenuItem
			// 
			OpenContainingFolderToolStripMenuItem.Enabled = false;
			OpenContainingFolderToolStripMenuItem.Name = "OpenContainingFolderToolStripMenuItem";
			OpenContainingFolderToolStripMenuItem.Size = new Size(239, 22);
			OpenContainingFolderToolStripMenuItem.Text = al.agl(-1212134409);
			OpenContainingFolderToolStripMenuItem.Visible = false;
			OpenContainingFolderToolStripMenuItem.Click += new EventHandler(OpenContainingFolder_Click);
			// 
			// RemoveSelectedToolStripMenuItem
			// 
			RemoveSelectedToolStripMenuItem.Enabled = false;
			RemoveSelectedToolStripMenuItem.Image = fg.dgy();
			RemoveSelectedToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			RemoveSelectedToolStripMenuItem.Name = "FindNavigatorNodeToolStripMenuItem";
			RemoveSelectedToolStripMenuItem.Size = new Size(239, 22);
			RemoveSelectedToolStripMenuItem.Text = al.agl(-1212124756);
			RemoveSelectedToolStripMenuItem.Visible = false;
			RemoveSelectedToolStripMenuItem.Click += new EventHandler(RemoveSelected_Click);
			// 
			// ClearToolStripMenuItem
			// 
			ClearToolStripMenuItem.Enabled = false;
			ClearToolStripMenuItem.Image = fg.dgk();
			ClearToolStripMenuItem.ImageTransparentColor = Color.Silver;
			ClearToolStripMenuItem.Name = "SortToolStripMenuItem";
			ClearToolStripMenuItem.Size = new Size(239, 22);
			ClearToolStripMenuItem.Text = al.agl(-1212082398);
			ClearToolStripMenuItem.Visible = false;
			ClearToolStripMenuItem.Click += new EventHandler(ClearAll_Click);
			// 
			// CheckBoxesToolStripMenuItem
			// 
			CheckBoxesToolStripMenuItem.Image = fg.dfx();
			CheckBoxesToolStripMenuItem.ImageTransparentColor = Color.Silver;
			CheckBoxesToolStripMenuItem.Name = "CheckBoxesToolStripMenuItem";
			CheckBoxesToolStripMenuItem.Size = new Size(239, 22);
			CheckBoxesToolStripMenuItem.Text = al.agl(-1212082330);
			CheckBoxesToolStripMenuItem.Visible = false;
			CheckBoxesToolStripMenuItem.Click += new EventHandler(ToggleCheckBoxes_Click);
			// 
			// MarkSelectedToolStripMenuItem
			// 
			MarkSelectedToolStripMenuItem.Enabled = false;
			MarkSelectedToolStripMenuItem.Image = fg.dfw();
			MarkSelectedToolStripMenuItem.ImageTransparentColor = Color.Silver;
			MarkSelectedToolStripMenuItem.Name = "CheckAllToolStripMenuItem";
			MarkSelectedToolStripMenuItem.Size = new Size(239, 22);
			MarkSelectedToolStripMenuItem.Text = al.agl(-1212130128);
			MarkSelectedToolStripMenuItem.Visible = false;
			MarkSelectedToolStripMenuItem.Click += new EventHandler(MarkSelected_Click);
			// 
			// ClearMarksToolStripMenuItem
			// 
			ClearMarksToolStripMenuItem.Enabled = false;
			ClearMarksToolStripMenuItem.Image = fg.dka();
			ClearMarksToolStripMenuItem.ImageTransparentColor = Color.Silver;
			ClearMarksToolStripMenuItem.Name = "UncheckAllToolStripMenuItem";
			ClearMarksToolStripMenuItem.Size = new Size(239, 22);
			ClearMarksToolStripMenuItem.Text = al.agl(-1212084058);
			ClearMarksToolStripMenuItem.Visible = false;
			ClearMarksToolStripMenuItem.Click += new EventHandler(ClearMarks_Click);
			// 
			// ShowMarkedToolStripMenuItem
			// 
			ShowMarkedToolStripMenuItem.Enabled = false;
			ShowMarkedToolStripMenuItem.ImageTransparentColor = Color.Silver;
			ShowMarkedToolStripMenuItem.Name = "ShowCheckedToolStripMenuItem";
			ShowMarkedToolStripMenuItem.Size = new Size(239, 22);
			ShowMarkedToolStripMenuItem.Text = al.agl(-1212083985);
			ShowMarkedToolStripMenuItem.Visible = false;
			ShowMarkedToolStripMenuItem.Click += new EventHandler(ToggleShowMarked_Click);
			// 
			// ReloadToolStripMenuItem
			// 
			ReloadToolStripMenuItem.Image = fg.dhw();
			ReloadToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			ReloadToolStripMenuItem.Name = "ReloadToolStripMenuItem";
			ReloadToolStripMenuItem.Size = new Size(239, 22);
			ReloadToolStripMenuItem.Text = al.agl(-1212084170);
			ReloadToolStripMenuItem.Click += new EventHandler(Reload_Click);
			// 
			// SortDropDownButton
			// 
			SortDropDownButton.Alignment = ToolStripItemAlignment.Right;
			SortDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			SortDropDownButton.DropDown = SortColumnMenu;
			SortDropDownButton.Image = fg.dkm();
			SortDropDownButton.ImageTransparentColor = Color.Silver;
			SortDropDownButton.Name = "ToolStripViewDropDownButton";
			SortDropDownButton.Size = new Size(29, 20);
			SortDropDownButton.Text = "On selected object";
			SortDropDownButton.ToolTipText = al.agl(-1212034692);
			// 
			// MainToolStrip
			// 
			MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			MainToolStrip.Items.AddRange(new ToolStripItem[] { ColumnsDropDownButton, DetailsViewButton, IconsViewButton, ThumbnailSizeButton, OpenToolStripButton, RenameToolStripButton, CopyToolStripButton, PasteToolStripButton, ShowInListToolStripButton, GotoSourceToolStripButton, AddSeparatingLineToolStripButton, DeleteToolStripButton, AddCellToolStripButton, InsertCellSplitButton, DeleteCellSplitButton, RemoveSelectedToolStripButton, MoveUpToolStripButton, MoveDownToolStripButton, MoveFirstToolStripButton, MoveLastToolStripButton, ClearToolStripButton, CheckBoxesToolStripButton, MarkSelectedToolStripButton, ClearMarksToolStripButton, ShowMarkedToolStripButton, ReloadToolStripButton, SortDropDownButton, GridLinesToolStripButton, FontSizeSplitButton });
			MainToolStrip.Location = new Point(0, 0);
			MainToolStrip.Name = "ToolStripMenu";
			MainToolStrip.Size = new Size(675, 25);
			MainToolStrip.Stretch = true;
			MainToolStrip.TabIndex = 0;
			MainToolStrip.Text = "ToolStrip1";
			MainToolStrip.Click += new EventHandler(FormStatus_Activated);
			// 
			// ColumnsDropDownButton
			// 
			ColumnsDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			ColumnsDropDownButton.DropDown = ColumnsMenu;
			ColumnsDropDownButton.ForeColor = SystemColors.ControlText;
			ColumnsDropDownButton.Image = (Image)resources.GetObject("ToolStripViewButton.Image");
			ColumnsDropDownButton.ImageTransparentColor = Color.Magenta;
			ColumnsDropDownButton.Name = "ToolStripViewButton";
			ColumnsDropDownButton.Size = new Size(68, 22);
			ColumnsDropDownButton.Text = "Columns";
			ColumnsDropDownButton.DropDownOpening += new EventHandler(ColumnsDropDownButton_DropDownOpening);
			// 
			// ColumnsMenu
			// 
			ColumnsMenu.Items.AddRange(new ToolStripItem[] { ShowColumn0MenuItem, ShowColumn1MenuItem, ShowColumn2MenuItem, ShowColumn3MenuItem, ShowColumn4MenuItem, ShowColumn5MenuItem, ShowColumn6MenuItem, ShowColumn7MenuItem, ShowColumn8MenuItem });
			ColumnsMenu.Name = "ContextMenuStrip2";
			ColumnsMenu.OwnerItem = ColumnsDropDownButton;
			ColumnsMenu.Size = new Size(123, 202);
			// 
			// ShowColumn0MenuItem
			// 
			ShowColumn0MenuItem.Checked = true;
			ShowColumn0MenuItem.CheckState = CheckState.Checked;
			ShowColumn0MenuItem.Enabled = false;
			ShowColumn0MenuItem.Name = "NodeToolStripMenuItem3";
			ShowColumn0MenuItem.Size = new Size(122, 22);
			ShowColumn0MenuItem.Text = al.agl(-1212098298);
			// 
			// ShowColumn1MenuItem
			// 
			ShowColumn1MenuItem.Checked = true;
			ShowColumn1MenuItem.CheckState = CheckState.Checked;
			ShowColumn1MenuItem.Name = "RecordTitleToolStripMenuItem1";
			ShowColumn1MenuItem.Size = new Size(122, 22);
			ShowColumn1MenuItem.Text = al.agl(-1212031086);
			ShowColumn1MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn2MenuItem
			// 
			ShowColumn2MenuItem.Checked = true;
			ShowColumn2MenuItem.CheckState = CheckState.Checked;
			ShowColumn2MenuItem.Name = "IconToolStripMenuItem1";
			ShowColumn2MenuItem.Size = new Size(122, 22);
			ShowColumn2MenuItem.Text = al.agl(-1212031075);
			ShowColumn2MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn3MenuItem
			// 
			ShowColumn3MenuItem.Checked = true;
			ShowColumn3MenuItem.CheckState = CheckState.Checked;
			ShowColumn3MenuItem.Name = "DescriptionToolStripMenuItem1";
			ShowColumn3MenuItem.Size = new Size(122, 22);
			ShowColumn3MenuItem.Text = al.agl(-1212029660);
			ShowColumn3MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn4MenuItem
			// 
			ShowColumn4MenuItem.Checked = true;
			ShowColumn4MenuItem.CheckState = CheckState.Checked;
			ShowColumn4MenuItem.Name = "DateToolStripMenuItem1";
			ShowColumn4MenuItem.Size = new Size(122, 22);
			ShowColumn4MenuItem.Text = al.agl(-1212031094);
			ShowColumn4MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn5MenuItem
			// 
			ShowColumn5MenuItem.Checked = true;
			ShowColumn5MenuItem.CheckState = CheckState.Checked;
			ShowColumn5MenuItem.Name = "AuthorToolStripMenuItem1";
			ShowColumn5MenuItem.Size = new Size(122, 22);
			ShowColumn5MenuItem.Text = al.agl(-1212030983);
			ShowColumn5MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn6MenuItem
			// 
			ShowColumn6MenuItem.Checked = true;
			ShowColumn6MenuItem.CheckState = CheckState.Checked;
			ShowColumn6MenuItem.Name = "KeywordToolStripMenuItem1";
			ShowColumn6MenuItem.Size = new Size(122, 22);
			ShowColumn6MenuItem.Text = al.agl(-1212031004);
			ShowColumn6MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn7MenuItem
			// 
			ShowColumn7MenuItem.Checked = true;
			ShowColumn7MenuItem.CheckState = CheckState.Checked;
			ShowColumn7MenuItem.Name = "ColorToolStripMenuItem1";
			ShowColumn7MenuItem.Size = new Size(122, 22);
			ShowColumn7MenuItem.Text = al.agl(-1212097325);
			ShowColumn7MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// ShowColumn8MenuItem
			// 
			ShowColumn8MenuItem.Checked = true;
			ShowColumn8MenuItem.CheckState = CheckState.Checked;
			ShowColumn8MenuItem.Name = "InfoToolStripMenuItem1";
			ShowColumn8MenuItem.Size = new Size(122, 22);
			ShowColumn8MenuItem.Text = al.agl(-1212030993);
			ShowColumn8MenuItem.Click += new EventHandler(ColumnVisibility_Click);
			// 
			// DetailsViewButton
			// 
			DetailsViewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			DetailsViewButton.Image = fg.diq();
			DetailsViewButton.ImageTransparentColor = Color.Silver;
			DetailsViewButton.Name = "ToolStripContentButton";
			DetailsViewButton.Size = new Size(23, 22);
			DetailsViewButton.Tag = "0";
			DetailsViewButton.Text = "Contents";
			DetailsViewButton.ToolTipText = al.agl(-1212032465);
			DetailsViewButton.Click += new EventHandler(ViewMode_Click);
			// 
			// IconsViewButton
			// 
			IconsViewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			IconsViewButton.Image = fg.dho();
			IconsViewButton.ImageTransparentColor = Color.Silver;
			IconsViewButton.Name = "ToolStripIconsButton";
			IconsViewButton.Size = new Size(23, 22);
			IconsViewButton.Tag = "2";
			IconsViewButton.Text = "Icons";
			IconsViewButton.ToolTipText = al.agl(-1212032424);
			IconsViewButton.Click += new EventHandler(ViewMode_Click);
			// 
			// ThumbnailSizeButton
			// 
			ThumbnailSizeButton.AutoSize = false;
			ThumbnailSizeButton.BackgroundImageLayout = ImageLayout.Stretch;
			ThumbnailSizeButton.DropDown = ThumbnailSizeMenu;
			ThumbnailSizeButton.Font = new Font("Bookman Old Style", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			ThumbnailSizeButton.Image = fg.dkv();
			ThumbnailSizeButton.ImageAlign = ContentAlignment.MiddleLeft;
			ThumbnailSizeButton.ImageScaling = ToolStripItemImageScaling.None;
			ThumbnailSizeButton.ImageTransparentColor = Color.Silver;
			ThumbnailSizeButton.Margin = new Padding(0);
			ThumbnailSizeButton.Name = "ToolStripThumbnailSizeButton";
			ThumbnailSizeButton.Size = new Size(60, 22);
			ThumbnailSizeButton.Tag = "0";
			ThumbnailSizeButton.Text = al.agl(-1212033838);
			ThumbnailSizeButton.TextAlign = ContentAlignment.MiddleLeft;
			ThumbnailSizeButton.ToolTipText = al.agl(-1212032105);
			ThumbnailSizeButton.ButtonClick += new EventHandler(ViewMode_Click);
			// 
			// ThumbnailSizeMenu
			// 
			ThumbnailSizeMenu.Items.AddRange(new ToolStripItem[] { Size8ToolStripMenuItem, Size16ToolStripMenuItem, Size32ToolStripMenuItem, Size64ToolStripMenuItem, Size128ToolStripMenuItem, Size256ToolStripMenuItem, Size512ToolStripMenuItem });
			ThumbnailSizeMenu.Name = "ToolStripThumbnailSizeMenu";
			ThumbnailSizeMenu.OwnerItem = ThumbnailSizeButton;
			ThumbnailSizeMenu.Size = new Size(93, 158);
			ThumbnailSizeMenu.Opening += new CancelEventHandler(ThumbnailSizeMenu_Opening);
			// 
			// Size8ToolStripMenuItem
			// 
			Size8ToolStripMenuItem.Name = "Size8ToolStripMenuItem";
			Size8ToolStripMenuItem.Size = new Size(92, 22);
			Size8ToolStripMenuItem.Tag = "5";
			Size8ToolStripMenuItem.Text = "8";
			Size8ToolStripMenuItem.Visible = false;
			// 
			// Size16ToolStripMenuItem
			// 
			Size16ToolStripMenuItem.Name = "Size16ToolStripMenuItem";
			Size16ToolStripMenuItem.Size = new Size(92, 22);
			Size16ToolStripMenuItem.Tag = "6";
			Size16ToolStripMenuItem.Text = "16";
			Size16ToolStripMenuItem.Visible = false;
			Size16ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// Size32ToolStripMenuItem
			// 
			Size32ToolStripMenuItem.Name = "Size32ToolStripMenuItem";
			Size32ToolStripMenuItem.Size = new Size(92, 22);
			Size32ToolStripMenuItem.Tag = "0";
			Size32ToolStripMenuItem.Text = "32";
			Size32ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// Size64ToolStripMenuItem
			// 
			Size64ToolStripMenuItem.Name = "Size64ToolStripMenuItem";
			Size64ToolStripMenuItem.Size = new Size(92, 22);
			Size64ToolStripMenuItem.Tag = "1";
			Size64ToolStripMenuItem.Text = "64";
			Size64ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// Size128ToolStripMenuItem
			// 
			Size128ToolStripMenuItem.Name = "Size128ToolStripMenuItem";
			Size128ToolStripMenuItem.Size = new Size(92, 22);
			Size128ToolStripMenuItem.Tag = "2";
			Size128ToolStripMenuItem.Text = "128";
			Size128ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// Size256ToolStripMenuItem
			// 
			Size256ToolStripMenuItem.Name = "Size256ToolStripMenuItem";
			Size256ToolStripMenuItem.Size = new Size(92, 22);
			Size256ToolStripMenuItem.Tag = "3";
			Size256ToolStripMenuItem.Text = "256";
			Size256ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// Size512ToolStripMenuItem
			// 
			Size512ToolStripMenuItem.Name = "Size512ToolStripMenuItem";
			Size512ToolStripMenuItem.Size = new Size(92, 22);
			Size512ToolStripMenuItem.Tag = "4";
			Size512ToolStripMenuItem.Text = "512";
			Size512ToolStripMenuItem.Click += new EventHandler(ViewMode_Click);
			// 
			// OpenToolStripButton
			// 
			OpenToolStripButton.Image = fg.dju();
			OpenToolStripButton.ImageTransparentColor = Color.Black;
			OpenToolStripButton.Name = "OpenToolStripButton";
			OpenToolStripButton.Size = new Size(66, 22);
			OpenToolStripButton.Text = "Open";
			OpenToolStripButton.ToolTipText = "Launch selected items(s)";
			OpenToolStripButton.Visible = false;
			OpenToolStripButton.Click += new EventHandler(ToggleOpenMode_Click);
			// 
			// RenameToolStripButton
			// 
			RenameToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			RenameToolStripButton.Enabled = false;
			RenameToolStripButton.Image = fg.dgr();
			RenameToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			RenameToolStripButton.ImageTransparentColor = Color.Magenta;
			RenameToolStripButton.Name = "RenameToolStripButton";
			RenameToolStripButton.Size = new Size(23, 22);
			RenameToolStripButton.Text = "Rename";
			RenameToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			RenameToolStripButton.ToolTipText = "Rename node selected";
			RenameToolStripButton.Visible = false;
			RenameToolStripButton.Click += new EventHandler(Rename_Click);
			// 
			// CopyToolStripButton
			// 
			CopyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			CopyToolStripButton.Enabled = false;
			CopyToolStripButton.Image = fg.dgq();
			CopyToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			CopyToolStripButton.ImageTransparentColor = Color.Magenta;
			CopyToolStripButton.Name = "CopyToolStripButton";
			CopyToolStripButton.Size = new Size(23, 22);
			CopyToolStripButton.Text = "Copy";
			CopyToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			CopyToolStripButton.ToolTipText = "Copy data from selected node";
			CopyToolStripButton.Visible = false;
			CopyToolStripButton.Click += new EventHandler(Copy_Click);
			// 
			// PasteToolStripButton
			// 
			PasteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			PasteToolStripButton.Enabled = false;
			PasteToolStripButton.Image = fg.djm();
			PasteToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			PasteToolStripButton.ImageTransparentColor = Color.Magenta;
			PasteToolStripButton.Name = "PasteToolStripButton";
			PasteToolStripButton.Size = new Size(23, 22);
			PasteToolStripButton.Text = "Paste";
			PasteToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			PasteToolStripButton.ToolTipText = "Paste to current node";
			PasteToolStripButton.Visible = false;
			PasteToolStripButton.Click += new EventHandler(Paste_Click);
			// 
			// ShowInListToolStripButton
			// 
			ShowInListToolStripButton.Image = fg.din();
			ShowInListToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			ShowInListToolStripButton.ImageTransparentColor = Color.Silver;
			ShowInListToolStripButton.Name = "ReloadToolStripButton";
			ShowInListToolStripButton.Size = new Size(90, 22);
			ShowInListToolStripButton.Text = "Reload node";
			ShowInListToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			ShowInListToolStripButton.ToolTipText = "Reload children nodes from source";
			ShowInListToolStripButton.Click += new EventHandler(ShowInList_Click);
			// 
			// GotoSourceToolStripButton
			// 
			GotoSourceToolStripButton.Enabled = false;
			GotoSourceToolStripButton.Image = fg.djd();
			GotoSourceToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			GotoSourceToolStripButton.ImageTransparentColor = Color.Black;
			GotoSourceToolStripButton.Name = "LaunchSelectedToolStripButton";
			GotoSourceToolStripButton.Size = new Size(102, 22);
			GotoSourceToolStripButton.Text = "Go to source";
			GotoSourceToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			GotoSourceToolStripButton.ToolTipText = "Go to source node/record selected";
			GotoSourceToolStripButton.Click += new EventHandler(GotoSource_Click);
			// 
			// AddSeparatingLineToolStripButton
			// 
			AddSeparatingLineToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			AddSeparatingLineToolStripButton.Enabled = false;
			AddSeparatingLineToolStripButton.Image = fg.dhn();
			AddSeparatingLineToolStripButton.ImageTransparentColor = Color.Magenta;
			AddSeparatingLineToolStripButton.Name = "AddSeparatingLineToolStripButton";
			AddSeparatingLineToolStripButton.Size = new Size(23, 22);
			AddSeparatingLineToolStripButton.Text = "Add separating line";
			AddSeparatingLineToolStripButton.ToolTipText = "Add separating line";
			AddSeparatingLineToolStripButton.Visible = false;
			AddSeparatingLineToolStripButton.Click += new EventHandler(GotoSource_Click);
			// 
			// DeleteToolStripButton
			// 
			DeleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			DeleteToolStripButton.Enabled = false;
			DeleteToolStripButton.Image = fg.dkp();
			DeleteToolStripButton.ImageTransparentColor = Color.Magenta;
			DeleteToolStripButton.Name = "DeleteCellToolStripButton";
			DeleteToolStripButton.Size = new Size(23, 22);
			DeleteToolStripButton.Text = "Delete";
			DeleteToolStripButton.ToolTipText = "Delete node/record selected";
			DeleteToolStripButton.Visible = false;
			// 
			// AddCellToolStripButton
			// 
			AddCellToolStripButton.Enabled = false;
			AddCellToolStripButton.Image = fg.djo();
			AddCellToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			AddCellToolStripButton.ImageTransparentColor = Color.Silver;
			AddCellToolStripButton.Name = "CheckSelectedToolStripButton";
			AddCellToolStripButton.Size = new Size(123, 20);
			AddCellToolStripButton.Text = "Create cell (comma)";
			AddCellToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			AddCellToolStripButton.ToolTipText = "Create a new cell";
			AddCellToolStripButton.Visible = false;
			AddCellToolStripButton.Click += new EventHandler(AddCell_Click);
			// 
			// InsertCellSplitButton
			// 
			InsertCellSplitButton.Enabled = false;
			InsertCellSplitButton.Image = fg.dig();
			InsertCellSplitButton.ImageTransparentColor = Color.Silver;
			InsertCellSplitButton.Name = "InsertCellToolStripSplitButton";
			InsertCellSplitButton.Size = new Size(124, 20);
			InsertCellSplitButton.Text = "Insert cell";
			InsertCellSplitButton.ToolTipText = al.agl(-1212083311);
			InsertCellSplitButton.Visible = false;
			InsertCellSplitButton.ButtonClick += new EventHandler(InsertCell_Click);
			// 
			// DeleteCellSplitButton
			// 
			DeleteCellSplitButton.Enabled = false;
			DeleteCellSplitButton.Image = fg.djn();
			DeleteCellSplitButton.ImageTransparentColor = Color.Silver;
			DeleteCellSplitButton.Name = "DeleteCellToolStripSplitButton";
			DeleteCellSplitButton.Size = new Size(105, 20);
			DeleteCellSplitButton.Text = "Delete cell";
			DeleteCellSplitButton.ToolTipText = al.agl(-1212083406);
			DeleteCellSplitButton.Visible = false;
			DeleteCellSplitButton.ButtonClick += new EventHandler(DeleteCell_Click);
			// 
			// RemoveSelectedToolStripButton
			// 
			RemoveSelectedToolStripButton.Enabled = false;
			RemoveSelectedToolStripButton.Image = fg.dgy();
			RemoveSelectedToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			RemoveSelectedToolStripButton.ImageTransparentColor = Color.Magenta;
			RemoveSelectedToolStripButton.Name = "OpenContainingFolderToolStripButton";
			RemoveSelectedToolStripButton.Size = new Size(67, 20);
			RemoveSelectedToolStripButton.Text = "Open at";
			RemoveSelectedToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			RemoveSelectedToolStripButton.ToolTipText = "Open folder containing file referenced by node";
			RemoveSelectedToolStripButton.Visible = false;
			RemoveSelectedToolStripButton.Click += new EventHandler(RemoveSelected_Click);
			// 
			// MoveUpToolStripButton
			// 
			MoveUpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			MoveUpToolStripButton.Enabled = false;
			MoveUpToolStripButton.Image = fg.dgv();
			MoveUpToolStripButton.ImageTransparentColor = Color.Black;
			MoveUpToolStripButton.Name = "MoveItemUpToolStripButton";
			MoveUpToolStripButton.Size = new Size(23, 20);
			MoveUpToolStripButton.Text = "Move to first";
			MoveUpToolStripButton.ToolTipText = "Move selected record to first";
			MoveUpToolStripButton.Visible = false;
			MoveUpToolStripButton.Click += new EventHandler(MoveUp_Click);
			// 
			// MoveDownToolStripButton
			// 
			MoveDownToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			MoveDownToolStripButton.Enabled = false;
			MoveDownToolStripButton.Image = fg.dgu();
			MoveDownToolStripButton.ImageTransparentColor = Color.Black;
			MoveDownToolStripButton.Name = "MoveItemDownToolStripButton";
			MoveDownToolStripButton.Size = new Size(23, 20);
			MoveDownToolStripButton.Text = "Move to last";
			MoveDownToolStripButton.ToolTipText = "Move selected record to last";
			MoveDownToolStripButton.Visible = false;
			MoveDownToolStripButton.Click += new EventHandler(MoveDown_Click);
			// 
			// MoveFirstToolStripButton
			// 
			MoveFirstToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			MoveFirstToolStripButton.Enabled = false;
			MoveFirstToolStripButton.Image = fg.dgs();
			MoveFirstToolStripButton.ImageTransparentColor = Color.Black;
			MoveFirstToolStripButton.Name = "MoveItemFirstToolStripButton";
			MoveFirstToolStripButton.Size = new Size(23, 20);
			MoveFirstToolStripButton.Text = "Move up";
			MoveFirstToolStripButton.ToolTipText = al.agl(-1212034910);
			MoveFirstToolStripButton.Visible = false;
			MoveFirstToolStripButton.Click += new EventHandler(MoveUp_Click);
			// 
			// MoveLastToolStripButton
			// 
			MoveLastToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			MoveLastToolStripButton.Enabled = false;
			MoveLastToolStripButton.Image = fg.dgt();
			MoveLastToolStripButton.ImageTransparentColor = Color.Black;
			MoveLastToolStripButton.Name = "MoveItemLastToolStripButton";
			MoveLastToolStripButton.Size = new Size(23, 20);
			MoveLastToolStripButton.Text = "Move down";
			MoveLastToolStripButton.ToolTipText = al.agl(-1212034864);
			MoveLastToolStripButton.Visible = false;
			MoveLastToolStripButton.Click += new EventHandler(MoveDown_Click);
			// 
			// ClearToolStripButton
			// 
			ClearToolStripButton.Enabled = false;
			ClearToolStripButton.Image = fg.dgk();
			ClearToolStripButton.ImageAlign = ContentAlignment.MiddleLeft;
			ClearToolStripButton.ImageTransparentColor = Color.Silver;
			ClearToolStripButton.Name = "CreateSeparatingLineToolStripButton";
			ClearToolStripButton.Size = new Size(79, 20);
			ClearToolStripButton.Text = "Create cell";
			ClearToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			ClearToolStripButton.ToolTipText = al.agl(-1211962178);
			ClearToolStripButton.Visible = false;
			ClearToolStripButton.Click += new EventHandler(ClearAll_Click);
			// 
			// CheckBoxesToolStripButton
			// 
			CheckBoxesToolStripButton.Image = fg.dfx();
			CheckBoxesToolStripButton.ImageTransparentColor = Color.Silver;
			CheckBoxesToolStripButton.Name = "CheckBoxesToolStripButton";
			CheckBoxesToolStripButton.Size = new Size(104, 20);
			CheckBoxesToolStripButton.Text = "Check boxes";
			CheckBoxesToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			CheckBoxesToolStripButton.ToolTipText = "Configure check boxes of navigator";
			CheckBoxesToolStripButton.Visible = false;
			CheckBoxesToolStripButton.Click += new EventHandler(ToggleCheckBoxes_Click);
			// 
			// MarkSelectedToolStripButton
			// 
			MarkSelectedToolStripButton.Enabled = false;
			MarkSelectedToolStripButton.Image = fg.dfw();
			MarkSelectedToolStripButton.ImageTransparentColor = Color.Silver;
			MarkSelectedToolStripButton.Name = "CheckAllToolStripButton";
			MarkSelectedToolStripButton.Size = new Size(138, 20);
			MarkSelectedToolStripButton.Text = "Select all navigator nodes";
			MarkSelectedToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			MarkSelectedToolStripButton.ToolTipText = "Mark all navigator folder nodes";
			MarkSelectedToolStripButton.Visible = false;
			MarkSelectedToolStripButton.Click += new EventHandler(MarkSelected_Click);
			// 
			// ClearMarksToolStripButton
			// 
			ClearMarksToolStripButton.Enabled = false;
			ClearMarksToolStripButton.Image = fg.dka();
			ClearMarksToolStripButton.ImageTransparentColor = Color.Silver;
			ClearMarksToolStripButton.Name = "UncheckAllToolStripButton";
			ClearMarksToolStripButton.Size = new Size(126, 20);
			ClearMarksToolStripButton.Text = "Clear navigator nodes";
			ClearMarksToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			ClearMarksToolStripButton.ToolTipText = "Clear marked navigator folder nodes";
			ClearMarksToolStripButton.Visible = false;
			ClearMarksToolStripButton.Click += new EventHandler(ClearMarks_Click);
			// 
			// ShowMarkedToolStripButton
			// 
			ShowMarkedToolStripButton.Enabled = false;
			ShowMarkedToolStripButton.ImageTransparentColor = Color.Silver;
			ShowMarkedToolStripButton.Name = "ShowCheckedToolStripButton";
			ShowMarkedToolStripButton.Size = new Size(109, 19);
			ShowMarkedToolStripButton.Text = "Show selected";
			ShowMarkedToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			ShowMarkedToolStripButton.ToolTipText = "Show records marked in the navigator";
			ShowMarkedToolStripButton.Visible = false;
			ShowMarkedToolStripButton.Click += new EventHandler(ToggleShowMarked_Click);
			// 
			// ReloadToolStripButton
			// 
			ReloadToolStripButton.Alignment = ToolStripItemAlignment.Right;
			ReloadToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			ReloadToolStripButton.Image = fg.dhv();
			ReloadToolStripButton.ImageTransparentColor = Color.Magenta;
			ReloadToolStripButton.Name = "ReloadToolStripButton1";
			ReloadToolStripButton.Size = new Size(23, 20);
			ReloadToolStripButton.Text = "Reload";
			ReloadToolStripButton.TextAlign = ContentAlignment.MiddleRight;
			ReloadToolStripButton.ToolTipText = "Reload node children";
			ReloadToolStripButton.Click += new EventHandler(Reload_Click);
			// 
			// GridLinesToolStripButton
			// 
			GridLinesToolStripButton.Alignment = ToolStripItemAlignment.Right;
			GridLinesToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			GridLinesToolStripButton.Image = fg.dhu();
			GridLinesToolStripButton.ImageTransparentColor = Color.Silver;
			GridLinesToolStripButton.Name = "ScrollToCurrentToolStripButton";
			GridLinesToolStripButton.Size = new Size(23, 20);
			GridLinesToolStripButton.Text = "Contents";
			GridLinesToolStripButton.ToolTipText = "Scroll to current";
			GridLinesToolStripButton.Click += new EventHandler(ToggleGridLines_Click);
			// 
			// FontSizeSplitButton
			// 
			FontSizeSplitButton.Alignment = ToolStripItemAlignment.Right;
			FontSizeSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			FontSizeSplitButton.DropDown = FontSizeMenu;
			FontSizeSplitButton.Image = fg.dhm();
			FontSizeSplitButton.ImageTransparentColor = Color.Silver;
			FontSizeSplitButton.Name = "ScrollModeToolStripSplitButton";
			FontSizeSplitButton.Size = new Size(32, 20);
			FontSizeSplitButton.Text = al.agl(-1212144930);
			FontSizeSplitButton.ToolTipText = "Mode";
			FontSizeSplitButton.ButtonClick += new EventHandler(NextFontSize_Click);
			// 
			// FontSizeMenu
			// 
			FontSizeMenu.Items.AddRange(new ToolStripItem[] { FontSize0MenuItem, FontSize1MenuItem, FontSize2MenuItem, FontSize3MenuItem, FontSize4MenuItem, FontSize5MenuItem });
			FontSizeMenu.Name = "ToolStripMenuItem1";
			FontSizeMenu.OwnerItem = FontSizeSplitButton;
			FontSizeMenu.Size = new Size(96, 136);
			FontSizeMenu.Opening += new CancelEventHandler(FontSizeMenu_Opening);
			// 
			// FontSize0MenuItem
			// 
			FontSize0MenuItem.Name = "NodeToolStripMenuItem4";
			FontSize0MenuItem.Size = new Size(95, 22);
			FontSize0MenuItem.Tag = "0";
			FontSize0MenuItem.Text = "Node";
			FontSize0MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// FontSize1MenuItem
			// 
			FontSize1MenuItem.Name = "RecordTitleToolStripMenuItem2";
			FontSize1MenuItem.Size = new Size(95, 22);
			FontSize1MenuItem.Tag = "1";
			FontSize1MenuItem.Text = "Record title";
			FontSize1MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// FontSize2MenuItem
			// 
			FontSize2MenuItem.Name = "IconToolStripMenuItem2";
			FontSize2MenuItem.Size = new Size(95, 22);
			FontSize2MenuItem.Tag = "2";
			FontSize2MenuItem.Text = "Icon";
			FontSize2MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// FontSize3MenuItem
			// 
			FontSize3MenuItem.Name = "DescriptionToolStripMenuItem2";
			FontSize3MenuItem.Size = new Size(95, 22);
			FontSize3MenuItem.Tag = "3";
			FontSize3MenuItem.Text = "Description";
			FontSize3MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// FontSize4MenuItem
			// 
			FontSize4MenuItem.Name = "DateToolStripMenuItem2";
			FontSize4MenuItem.Size = new Size(95, 22);
			FontSize4MenuItem.Tag = "4";
			FontSize4MenuItem.Text = "Date";
			FontSize4MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// FontSize5MenuItem
			// 
			FontSize5MenuItem.Name = "AuthorToolStripMenuItem2";
			FontSize5MenuItem.Size = new Size(95, 22);
			FontSize5MenuItem.Tag = "5";
			FontSize5MenuItem.Text = "Author";
			FontSize5MenuItem.Click += new EventHandler(FontSize_Click);
			// 
			// ListToolTip
			// 
			ListToolTip.AutoPopDelay = 5000;
			ListToolTip.InitialDelay = 0;
			ListToolTip.ReshowDelay = 10;
			// 
			// FileContextMenu
			// 
			FileContextMenu.Items.AddRange(new ToolStripItem[] { OpenFileFolderToolStripMenuItem, CopyReferenceToolStripMenuItem, OpenFileToolStripMenuItem });
			FileContextMenu.Name = "ToolStrip5";
			FileContextMenu.Size = new Size(201, 70);
			// 
			// OpenFileFolderToolStripMenuItem
			// 
			OpenFileFolderToolStripMenuItem.Image = (Image)resources.GetObject("OpenFileFolderToolStripMenuItem.Image");
			OpenFileFolderToolStripMenuItem.ImageTransparentColor = Color.Magenta;
			OpenFileFolderToolStripMenuItem.Name = "OpenFileFolderToolStripMenuItem";
			OpenFileFolderToolStripMenuItem.Size = new Size(200, 22);
			OpenFileFolderToolStripMenuItem.Text = al.agl(-1212141522);
			// 
			// CopyReferenceToolStripMenuItem
			// 
			CopyReferenceToolStripMenuItem.Name = "CopyReferenceToolStripMenuItem";
			CopyReferenceToolStripMenuItem.Size = new Size(200, 22);
			CopyReferenceToolStripMenuItem.Text = al.agl(-1212141469);
			// 
			// OpenFileToolStripMenuItem
			// 
			OpenFileToolStripMenuItem.Image = fg.dii();
			OpenFileToolStripMenuItem.ImageTransparentColor = Color.Black;
			OpenFileToolStripMenuItem.Name = "OpenFileToolStripMenuItem";
			OpenFileToolStripMenuItem.Size = new Size(200, 22);
			OpenFileToolStripMenuItem.Text = al.agl(-1212141124);
			// 
			// FormStatus
			// 
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(675, 208);
			Controls.Add(MainToolStrip);
			Controls.Add(RecordListView);
			WindowType = App.Dialogs.DisplayMode.Docked;
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			ShowCloseButton = true;
			Icon = (Icon)resources.GetObject("$this.Icon");
			IsOpen = true;
			Name = "FormStatus";
			TabText = al.agl(-1212068203);
			Text = al.agl(-1212068203);
			Activated += new EventHandler(FormStatus_Activated);
			Deactivate += new EventHandler(FormStatus_Deactivate);
			Load += new EventHandler(FormStatus_Load);
			ListContextMenu.ResumeLayout(false);
			InsertCellMenu.ResumeLayout(false);
			DeleteCellMenu.ResumeLayout(false);
			SortColumnMenu.ResumeLayout(false);
			MainToolStrip.ResumeLayout(false);
			MainToolStrip.PerformLayout();
			ColumnsMenu.ResumeLayout(false);
			ThumbnailSizeMenu.ResumeLayout(false);
			FontSizeMenu.ResumeLayout(false);
			FileContextMenu.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
