/*
 * A modal dialog for editing an ordered list of file entries, each a key mapped to a display name.
 * LoadItems fills the list from a caller-owned dictionary and marks entries whose key is an Owner
 * somewhere in the catalog tree. Files come in through the Add drop-down's registered and recent
 * entries, an open-file dialog, or drag and drop. Each row keeps its key both as the ListViewItem
 * name and in a ListItemTag. OK rewrites the caller's dictionary in on-screen order. UpdateButtons
 * keeps the buttons and their matching context-menu items in step with the selection and item
 * count.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.FileTree;
using Resources;

namespace App.Ui
{
	public class FileListForm : Form
	{
		/// <summary>
		/// Wraps the list view's in-place edit control while a label edit is open; set in
		/// BeforeLabelEdit and released and cleared in AfterLabelEdit.
		/// </summary>
		private LabelEditWindow editWindow = null;
		/// <summary>
		/// Set to itemListView by LoadItems; most handlers work through this field, so LoadItems
		/// must run before the form is shown.
		/// </summary>
		public ListView CurrentList = null;
		/// <summary>
		/// Index of the item whose label edit was last started, or -1 when none is pending;
		/// BeforeLabelEdit uses it to tell a first edit request from a repeat on the same item.
		/// </summary>
		public int EditIndex = -1;
		/// <summary>
		/// The caller's dictionary, held by reference; OkButton_Click clears and refills it in
		/// place, so the caller sees the result without a return value.
		/// </summary>
		public Dictionary<string, string> DisplayNames = null;
		private IContainer components = null;
		private global::App.FileTree.MenuItem addMenuItem;
		private Label headerLabel;
		private ListView itemListView;
		private ColumnHeader nameColumn;
		private ContextMenuStrip listContextMenu;
		private Button moveDownButton;
		private Button moveUpButton;
		private Button removeButton;
		private Button addButton;
		private Label countLabel;
		private Label countCaptionLabel;
		private OpenFileDialog openFileDialog;
		private ToolTip toolTip;
		private global::App.FileTree.MenuItem removeMenuItem;
		private global::App.FileTree.MenuItem moveUpMenuItem;
		private global::App.FileTree.MenuItem moveDownMenuItem;
		private ToolStripSeparator menuSeparator;
		private Button helpButton;
		private Button cancelButton;
		private Button okButton;
		private ContextMenuStrip addDropDown;
		private global::App.FileTree.MenuItem recentMenuItem;
		private ToolStripSeparator addSeparator;
		private ContextMenuStrip recentDropDown;
		private global::App.FileTree.MenuItem browseMenuItem;
		private ColumnHeader stateColumn;
		private global::App.FileTree.MenuItem renameMenuItem;
		
		/// <summary>
		/// Per-row data: Path is the entry key, also used as the item name. Flagged is true when
		/// that key is an Owner in the catalog tree, and UpdateButtons then disables removal of
		/// that row.
		/// </summary>
		public class ListItemTag
		{
			public string Path = StringTable.GetString0();
			public bool Flagged = false;
			
			public ListItemTag(string path, bool flagged)
			{
				Path = path;
				Flagged = flagged;
			}
		}
		
		public FileListForm()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Uses the shared dialog font when one is set. Both the accept and cancel keys are bound
		/// to cancelButton, and focus starts on it.
		/// </summary>
		private void FileListForm_Load(object sender, EventArgs e)
		{
			if (fenbeTix.fenbeTix.DialogFont != null)
			{
				Font = fenbeTix.fenbeTix.DialogFont;
			}
			
			addDropDown.Hide();
			
			AcceptButton = cancelButton;
			CancelButton = cancelButton;
			
			ActiveControl = cancelButton;
		}
		
		/// <summary>
		/// Names must be non-null, and the catalog tree must have a first node whose nodes carry
		/// TreeItem tags. The loop visits nodes via FindAdjacentNode from Nodes[0] until it returns
		/// null, gathering each distinct Owner other than StringTable.GetString0(). Each dictionary
		/// entry then becomes a row keyed by its key, with the state column and Flagged set when
		/// the key is among those owners.
		/// </summary>
		public void LoadItems(string title, Dictionary<string, string> names)
		{
			Text = title;
			
			itemListView.SmallImageList = fenbeTix.fenbeTix.IconLookup.A();
			
			DisplayNames = names;
			
			// OK stays disabled until an add, remove, move or label change.
			okButton.Enabled = false;
			
			CurrentList = itemListView;
			CurrentList.Items.Clear();
			
			List<string> usedKeys = new List<string>();
			
			TreeNode node = fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], root = node, next = null;
			
			do
			{
				if (((TreeItem)node.Tag).Owner != StringTable.GetString0() && !usedKeys.Contains(((TreeItem)node.Tag).Owner))
				{
					usedKeys.Add(((TreeItem)node.Tag).Owner);
				}
				
				next = Explorer.NodeHelper.FindAdjacentNode(root, true, true, true, false, true, node);
				
				node = next;
			}
			while (next != null);
			
			foreach (string key in DisplayNames.Keys)
			{
				ListViewItem item = CurrentList.Items.Add(key, DisplayNames[key], fenbeTix.fenbeTix.IconLookup.a(key));

				item.SubItems.Add(usedKeys.Contains(key) ? StringTable.Yd() : StringTable.GetString0());

				item.Tag = new ListItemTag(key, usedKeys.Contains(key));
			}
			
			UpdateButtons();
		}
		
		/// <summary>
		/// Rebuilds DisplayNames from row order, mapping each tag's Path to the row text. Add would
		/// throw on a repeated key, but each add path keeps keys unique in the list. Each key is
		/// also appended to OwnerIconKeys if absent, which feeds the recent submenu next time.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e)
		{
			DisplayNames.Clear();
			
			foreach (ListViewItem item in itemListView.Items)
			{
				DisplayNames.Add(((ListItemTag)item.Tag).Path, item.Text);

				if (!fenbeTix.fenbeTix.OwnerIconKeys.Contains(((ListItemTag)item.Tag).Path))
				{
					fenbeTix.fenbeTix.OwnerIconKeys.Add(((ListItemTag)item.Tag).Path);
				}
			}
			
			DialogResult = DialogResult.OK;
		}
		
		private void CancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		
		private void HelpButton_Click(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.FileListHelpTopic);
		}
		
		/// <summary>
		/// Adds a row named by key, so ListView.Items.ContainsKey can find it later. The add
		/// controls are disabled once the count equals exactly 10000.
		/// </summary>
		private ListViewItem AddItem(ListView listView, string text, string key)
		{
			ListViewItem item = listView.Items.Add(key, text, fenbeTix.fenbeTix.IconLookup.a(key));

			item.SubItems.Add(StringTable.GetString0());

			item.Tag = new ListItemTag(key, false);
			
			okButton.Enabled = true;

			addButton.Enabled = addMenuItem.Enabled = !(listView.Items.Count == 10000);
			
			return item;
		}
		
		/// <summary>
		/// The key comes from DescribeFile(path). When a row already has that key, FindDuplicate
		/// has already told the user, and that existing row is returned so callers still scroll to
		/// and select it. Otherwise the path's small and large icons are registered under the key
		/// before the row is created, so the row's icon lookup finds them.
		/// </summary>
		private ListViewItem AddFile(ListView listView, string text, string path)
		{
			ListViewItem item = null;
			
			string key = fenbeTix.fenbeTix.DescribeFile(path);
			
			if ((item = FindDuplicate(listView, text, key)) == null)
			{
				fenbeTix.fenbeTix.IconLookup.A(key, fenbeTix.fenbeTix.IconLookup.a(path), 3);
				fenbeTix.fenbeTix.LargeIconLookup.A(key, fenbeTix.fenbeTix.LargeIconLookup.a(path), 3);

				item = AddItem(listView, text, key);
			}
			
			return item;
		}
		
		/// <summary>
		/// Compares tag Paths, not display text. On a match it shows a modal error naming the file
		/// and returns the first matching row.
		/// </summary>
		private ListViewItem FindDuplicate(ListView listView, string text, string key)
		{
			foreach (ListViewItem item in listView.Items)
			{
				if (((ListItemTag)item.Tag).Path == key)
				{
					global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(Path.GetFileName(text) + StringTable.YE(), StringTable.GetString0(), StringTable.Ye(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
					{
						Owner = this
					};

					dialog.ShowDialog();

					dialog.Dispose();
					
					return item;
				}
			}
			
			return null;
		}
		
		private void AddButton_Click(object sender, EventArgs e)
		{
			addDropDown.Show(addButton, new Point(0, addButton.Height));
		}
		
		/// <summary>
		/// Removes the single selected row only after the user answers Yes to a confirmation. The
		/// list view regains focus and EditIndex resets either way.
		/// </summary>
		private void RemoveButton_Click(object sender, EventArgs e)
		{
			ListView listView = CurrentList;

			if (listView.SelectedItems.Count == 1)
			{
				global::App.Dialogs.MessageDialog dialog = new global::App.Dialogs.MessageDialog(listView.SelectedItems[0].Text + StringTable.YF(), StringTable.Yf(), StringTable.YG(), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
				{
					Owner = this
				};
				DialogResult result = dialog.ShowDialog();

				dialog.Dispose();

				if (result == DialogResult.Yes)
				{
					listView.SelectedItems[0].Remove();
					
					addButton.Enabled = addMenuItem.Enabled = !(listView.Items.Count == 10000);
					
					countLabel.Text = listView.Items.Count.ToString();
					
					okButton.Enabled = true;
				}
			}
			
			listView.Focus();

			EditIndex = -1;
		}

		/// <summary>
		/// Removes the row and reinserts it one place higher, then reselects it, since removal
		/// drops the selection. Index 0 is never valid here; UpdateButtons disables this action for
		/// the first row.
		/// </summary>
		private void MoveUp_Click(object sender, EventArgs e)
		{
			ListView listView = itemListView;

			if (listView.SelectedItems.Count == 1)
			{
				int index = listView.SelectedIndices[0];

				ListViewItem item = listView.Items[index];

				listView.Items.RemoveAt(index);
				listView.Items.Insert(index - 1, item).EnsureVisible();

				listView.Focus();

				item.Selected = true;

				okButton.Enabled = true;
			}
		}
		
		/// <summary>
		/// Mirror of MoveUp_Click, reinserting one place lower. UpdateButtons disables it for the
		/// last row.
		/// </summary>
		private void MoveDown_Click(object sender, EventArgs e)
		{
			ListView listView = itemListView;

			if (listView.SelectedItems.Count == 1)
			{
				int index = listView.SelectedIndices[0];

				ListViewItem item = listView.Items[index];

				listView.Items.RemoveAt(index);
				listView.Items.Insert(index + 1, item).EnsureVisible();

				listView.Focus();

				item.Selected = true;

				okButton.Enabled = true;
			}
		}
		
		/// <summary>
		/// A second begin-edit request for the same index, with no reset in between, is cancelled
		/// and clears EditIndex, so the next request edits. For a new index it records the index
		/// and attaches to the edit control to apply the list view's IME mode.
		/// </summary>
		private void ListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
		{
			if (EditIndex != e.Item)
			{
				EditIndex = e.Item;

				editWindow = LabelEditWindow.AttachTo((ListView)sender);

				if (editWindow != null)
				{
					editWindow.SetImeMode(((ListView)sender).ImeMode);
				}
			}
			else
			{
				e.CancelEdit = true;

				EditIndex = -1;
			}
		}

		/// <summary>
		/// The edit control's IME mode is copied back to the list view before the handle is
		/// released. A null label or one equal to StringTable.GetString0() cancels the edit. A
		/// changed label enables OK.
		/// </summary>
		private void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			if (editWindow != null)
			{
				((ListView)sender).ImeMode = editWindow.GetImeMode();

				editWindow.ReleaseHandle();

				editWindow = null;
			}

			if (e.Label == StringTable.GetString0() || e.Label == null)
			{
				e.CancelEdit = true;
				
				return;
			}
			
			if (itemListView.Items[e.Item].Text != e.Label)
			{
				okButton.Enabled = true;
			}
		}
		
		private void ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
			
			EditIndex = -1;
		}
		
		/// <summary>
		/// The menu item's Tag holds the registered record's path, set in AddDropDown_Opening, so
		/// this goes through AddFile, including the duplicate check.
		/// </summary>
		private void RegisteredItem_Click(object sender, EventArgs e)
		{
			ListViewItem item = AddFile(CurrentList, ((ToolStripItem)sender).Text, (string)((ToolStripItem)sender).Tag);
			
			countLabel.Text = CurrentList.Items.Count.ToString();
			
			item.EnsureVisible();
			
			item.Selected = true;
		}
		
		/// <summary>
		/// The Tag here is already a row key from OwnerIconKeys, so no DescribeFile or duplicate
		/// check is applied. The recent submenu only offers keys not already in the list.
		/// </summary>
		private void RecentItem_Click(object sender, EventArgs e)
		{
			ListViewItem item = AddItem(CurrentList, ((ToolStripItem)sender).Text, (string)((ToolStripItem)sender).Tag);

			countLabel.Text = CurrentList.Items.Count.ToString();

			item.EnsureVisible();
			
			item.Selected = true;
		}
		
		/// <summary>
		/// Adds every chosen file inside BeginUpdate/EndUpdate under a wait cursor, then selects
		/// the last row returned, which may be an existing duplicate.
		/// </summary>
		private void BrowseMenuItem_Click(object sender, EventArgs e)
		{
			openFileDialog.Title = StringTable.Yg();

			openFileDialog.Multiselect = true;

			openFileDialog.FilterIndex = 1;

			openFileDialog.Filter = StringTable.CachedString857();

			openFileDialog.FileName = StringTable.GetString0();
			
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ListViewItem lastItem = null;

				Cursor previousCursor = Cursor.Current;
				
				Cursor.Current = Cursors.WaitCursor;
				
				itemListView.BeginUpdate();
				
				foreach (string fileName in openFileDialog.FileNames)
				{
					lastItem = AddFile(CurrentList, fenbeTix.fenbeTix.GetFileLabel(fileName), fileName);
				}
				
				countLabel.Text = CurrentList.Items.Count.ToString();
				
				if (lastItem != null)
				{
					lastItem.EnsureVisible();
					
					lastItem.Selected = true;
				}
				
				itemListView.EndUpdate();
				
				Cursor.Current = previousCursor;
			}
			
			CurrentList.Focus();

			EditIndex = -1;
		}
		
		/// <summary>
		/// The first three drop-down items, recent, browse and the separator, are fixed. Everything
		/// after them is rebuilt on each opening, so entries and click handlers do not pile up. At
		/// most 20 registered records are listed. Each is disabled when its icon index is 0 or its
		/// key is already in the list.
		/// </summary>
		private void AddDropDown_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			while (addDropDown.Items.Count > 3)
			{
				addDropDown.Items.RemoveAt(3);
			}
			
			if (fenbeTix.fenbeTix.ExtensionRegistry.SourceItems.Count > 0)
			{
				for (int i = 0; i < 20; i++)
				{
					if (i < fenbeTix.fenbeTix.ExtensionRegistry.SourceItems.Count)
					{
						Record record = fenbeTix.fenbeTix.ExtensionRegistry.SourceItems[i];
						
						ToolStripItem menuItem = addDropDown.Items.Add(record.Name, fenbeTix.fenbeTix.IconLookup.A().Images[fenbeTix.fenbeTix.IconLookup.a(record.Path)]);
						menuItem.Enabled = fenbeTix.fenbeTix.IconLookup.a(record.Path) != 0 && !CurrentList.Items.ContainsKey(fenbeTix.fenbeTix.DescribeFile(record.Path));
						
						menuItem.Tag = record.Path;
						menuItem.Click += new System.EventHandler(this.RegisteredItem_Click);
					}
				}
			}
			else
			{
				addDropDown.Items.Add(StringTable.FN());
			}
			
			// The recent submenu is rebuilt the same way, skipping keys already present. It is
			// disabled when nothing remains.
			recentDropDown.Items.Clear();
			
			if (fenbeTix.fenbeTix.OwnerIconKeys.Count > 0)
			{
				foreach (string path in fenbeTix.fenbeTix.OwnerIconKeys)
				{
					if (!CurrentList.Items.ContainsKey(path))
					{
						ToolStripItem menuItem = recentDropDown.Items.Add(Path.GetFileName(path), fenbeTix.fenbeTix.IconLookup.C(path));

						menuItem.Tag = path;

						menuItem.Click += new System.EventHandler(this.RecentItem_Click);
					}
				}
			}
			
			recentMenuItem.Enabled = recentDropDown.Items.Count > 0;
		}
		
		/// <summary>
		/// The assignment inside the if also sets rename's enabled state. For example, with 3 rows
		/// and index 2 selected, Up is on (2 &gt; 0) and Down is off (2 == 3 - 1). With a single
		/// row, both are off because Count &gt; 1 fails.
		/// </summary>
		public void UpdateButtons()
		{
			countLabel.Text = CurrentList.Items.Count.ToString();
			
			addButton.Enabled = addMenuItem.Enabled = itemListView.Items.Count < 10000;
			
			if (renameMenuItem.Enabled = itemListView.SelectedItems.Count > 0)
			{
				removeButton.Enabled = removeMenuItem.Enabled = !((ListItemTag)itemListView.SelectedItems[0].Tag).Flagged;
				moveUpButton.Enabled = moveUpMenuItem.Enabled = itemListView.SelectedIndices[0] > 0 && itemListView.Items.Count > 1;
				moveDownButton.Enabled = moveDownMenuItem.Enabled = !(itemListView.SelectedIndices[0] == itemListView.Items.Count - 1) && itemListView.Items.Count > 1;
			}
			else
			{
				moveDownMenuItem.Enabled = moveDownButton.Enabled = false;
				moveUpMenuItem.Enabled = moveUpButton.Enabled = false;
				removeMenuItem.Enabled = removeButton.Enabled = false;
			}
		}
		
		/// <summary>
		/// Only paths that exist as files are added, and adding stops once the list holds 20 rows.
		/// Further dropped files are skipped silently.
		/// </summary>
		private void ListView_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				object data;
				
				if ((data = e.Data.GetData(DataFormats.FileDrop, false)) != null)
				{
					ListViewItem lastItem = null;

					Cursor previousCursor = Cursor.Current;
					
					Cursor.Current = Cursors.WaitCursor;
					
					itemListView.BeginUpdate();
					
					foreach (string fileName in (string[])data)
					{
						if (File.Exists(fileName) && ((ListView)sender).Items.Count < 20)
						{
							lastItem = AddFile((ListView)sender, fenbeTix.fenbeTix.GetFileLabel(fileName), fileName);
						}
					}
					
					countLabel.Text = CurrentList.Items.Count.ToString();

					if (lastItem != null)
					{
						lastItem.EnsureVisible();
						
						lastItem.Selected = true;
					}
					
					itemListView.EndUpdate();
					
					Cursor.Current = previousCursor;
					
					((ListView)sender).Focus();
										
					EditIndex = -1;
				}
			}
		}
		
		/// <summary>
		/// A copy effect is offered only for file drops while the list has fewer than 20 rows,
		/// matching the limit in ListView_DragDrop.
		/// </summary>
		private void ListView_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop) && ((ListView)sender).Items.Count < 20)
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		
		/// <summary>
		/// Resetting EditIndex first keeps BeforeLabelEdit from treating this as a repeat request
		/// and cancelling it.
		/// </summary>
		private void RenameMenuItem_Click(object sender, EventArgs e)
		{
			if (itemListView.SelectedItems.Count > 0)
			{
				EditIndex = -1;
				
				itemListView.SelectedItems[0].BeginEdit();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds and wires all controls. The drop-down's initial three items must stay first,
		/// because AddDropDown_Opening keeps exactly the first three and discards the rest.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();

			ComponentResourceManager resources = new ComponentResourceManager(typeof(FileListForm));
			
			headerLabel = new Label();
			itemListView = new ListView();
			nameColumn = new ColumnHeader();
			stateColumn = new ColumnHeader();
			listContextMenu = new ContextMenuStrip(components);
			addMenuItem = new global::App.FileTree.MenuItem();
			addDropDown = new ContextMenuStrip(components);
			recentMenuItem = new global::App.FileTree.MenuItem();
			recentDropDown = new ContextMenuStrip(components);
			browseMenuItem = new global::App.FileTree.MenuItem();
			addSeparator = new ToolStripSeparator();
			removeMenuItem = new global::App.FileTree.MenuItem();
			renameMenuItem = new global::App.FileTree.MenuItem();
			menuSeparator = new ToolStripSeparator();
			moveUpMenuItem = new global::App.FileTree.MenuItem();
			moveDownMenuItem = new global::App.FileTree.MenuItem();
			moveDownButton = new Button();
			moveUpButton = new Button();
			removeButton = new Button();
			addButton = new Button();
			countLabel = new Label();
			countCaptionLabel = new Label();
			openFileDialog = new OpenFileDialog();
			toolTip = new ToolTip(components);
			helpButton = new Button();
			cancelButton = new Button();
			okButton = new Button();
			listContextMenu.SuspendLayout();
			addDropDown.SuspendLayout();
			
			SuspendLayout();
			
			headerLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			headerLabel.BackColor = SystemColors.InfoText;
			headerLabel.ForeColor = SystemColors.Control;
			headerLabel.Location = new Point(0, 0);
			headerLabel.Name = StringTable.EJ();
			headerLabel.Size = new Size(518, 23);
			headerLabel.TabIndex = 27;
			headerLabel.Text = StringTable.YH();
			headerLabel.TextAlign = ContentAlignment.MiddleCenter;
			
			itemListView.AllowDrop = true;
			itemListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			itemListView.Columns.AddRange(new ColumnHeader[] {

				nameColumn,

				stateColumn});
			itemListView.ContextMenuStrip = listContextMenu;
			itemListView.FullRowSelect = true;
			itemListView.GridLines = true;
			itemListView.HideSelection = false;
			itemListView.LabelEdit = true;
			itemListView.Location = new Point(6, 55);
			itemListView.MultiSelect = false;
			itemListView.Name = StringTable.Yh();
			itemListView.Size = new Size(506, 155);
			itemListView.TabIndex = 4;
			itemListView.UseCompatibleStateImageBehavior = false;
			itemListView.View = View.Details;
			itemListView.AfterLabelEdit += new LabelEditEventHandler(this.ListView_AfterLabelEdit);
			itemListView.BeforeLabelEdit += new LabelEditEventHandler(this.ListView_BeforeLabelEdit);
			itemListView.SelectedIndexChanged += new EventHandler(this.ListView_SelectedIndexChanged);
			itemListView.DragDrop += new DragEventHandler(this.ListView_DragDrop);
			itemListView.DragEnter += new DragEventHandler(this.ListView_DragEnter);

			nameColumn.Text = StringTable.YI();
			nameColumn.Width = 342;
			
			stateColumn.Text = StringTable.Yi();
			stateColumn.Width = 133;
			
			listContextMenu.Items.AddRange(new ToolStripItem[] {

				addMenuItem,

				removeMenuItem,

				renameMenuItem,

				menuSeparator,

				moveUpMenuItem,

				moveDownMenuItem});
			listContextMenu.Name = StringTable.YJ();
			listContextMenu.RenderMode = ToolStripRenderMode.Professional;
			listContextMenu.Size = new Size(181, 142);
			
			addMenuItem.DropDown = addDropDown;

			addMenuItem.Name = StringTable.Yj();
			addMenuItem.Size = new Size(180, 22);

			addMenuItem.Text = StringTable.YK();
			addMenuItem.Click += new EventHandler(this.AddButton_Click);

			addDropDown.Items.AddRange(new ToolStripItem[] {

				recentMenuItem,
				
				browseMenuItem,
				
				addSeparator});
			addDropDown.Name = StringTable.Yk();
			addDropDown.RenderMode = ToolStripRenderMode.Professional;
			addDropDown.Size = new Size(201, 54);
			addDropDown.Opening += new System.ComponentModel.CancelEventHandler(this.AddDropDown_Opening);
			
			recentMenuItem.DropDown = recentDropDown;

			recentMenuItem.Name = StringTable.mC();
			recentMenuItem.Size = new Size(200, 22);

			recentMenuItem.Text = StringTable.mc();
			
			recentDropDown.Name = StringTable.YL();
			recentDropDown.RenderMode = ToolStripRenderMode.Professional;
			recentDropDown.Size = new Size(61, 4);
			
			browseMenuItem.Name = StringTable.md();
			browseMenuItem.Size = new Size(200, 22);
			browseMenuItem.Text = StringTable.mE();
			browseMenuItem.Click += new EventHandler(this.BrowseMenuItem_Click);
			
			addSeparator.Name = StringTable.Qq();
			addSeparator.Size = new Size(197, 6);
			
			removeMenuItem.Enabled = false;

			removeMenuItem.Name = StringTable.Yl();
			removeMenuItem.Size = new Size(180, 22);

			removeMenuItem.Text = StringTable.YM();
			removeMenuItem.Click += new EventHandler(this.RemoveButton_Click);
			
			renameMenuItem.Enabled = false;

			renameMenuItem.Name = StringTable.Mo();
			renameMenuItem.Size = new Size(180, 22);
			renameMenuItem.Text = StringTable.Ym();
			renameMenuItem.Click += new EventHandler(this.RenameMenuItem_Click);
			
			menuSeparator.Name = StringTable.CachedString1044();
			menuSeparator.Size = new Size(177, 6);
			
			moveUpMenuItem.Enabled = false;

			moveUpMenuItem.Name = StringTable.YN();
			moveUpMenuItem.Size = new Size(180, 22);

			moveUpMenuItem.Text = StringTable.Yn();
			moveUpMenuItem.Click += new EventHandler(this.MoveUp_Click);
			
			moveDownMenuItem.Enabled = false;

			moveDownMenuItem.Name = StringTable.YO();
			moveDownMenuItem.Size = new Size(180, 22);

			moveDownMenuItem.Text = StringTable.Yo();
			moveDownMenuItem.Click += new EventHandler(this.MoveDown_Click);
			
			moveDownButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			moveDownButton.Enabled = false;
			moveDownButton.Location = new Point(436, 31);
			moveDownButton.Name = StringTable.YP();
			moveDownButton.Size = new Size(76, 23);
			moveDownButton.TabIndex = 3;
			moveDownButton.Text = StringTable.Yp();
			toolTip.SetToolTip(moveDownButton, StringTable.YQ());
			moveDownButton.UseVisualStyleBackColor = true;
			moveDownButton.Click += new EventHandler(this.MoveDown_Click);
			
			moveUpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			moveUpButton.Enabled = false;
			moveUpButton.Location = new Point(361, 31);
			moveUpButton.Name = StringTable.Yq();
			moveUpButton.Size = new Size(76, 23);
			moveUpButton.TabIndex = 2;
			moveUpButton.Text = StringTable.YR();
			toolTip.SetToolTip(moveUpButton, StringTable.Yr());
			moveUpButton.UseVisualStyleBackColor = true;
			moveUpButton.Click += new EventHandler(this.MoveUp_Click);
			
			removeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			removeButton.Enabled = false;
			removeButton.Location = new Point(286, 31);
			removeButton.Name = StringTable.YS();
			removeButton.Size = new Size(76, 23);
			removeButton.TabIndex = 1;
			removeButton.Text = StringTable.Ys();
			toolTip.SetToolTip(removeButton, StringTable.YT());
			removeButton.UseVisualStyleBackColor = true;
			removeButton.Click += new EventHandler(this.RemoveButton_Click);
			
			addButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			addButton.Location = new Point(211, 31);
			addButton.Name = StringTable.Yt();
			addButton.Size = new Size(76, 23);
			addButton.TabIndex = 0;
			addButton.Text = StringTable.YK();
			toolTip.SetToolTip(addButton, StringTable.YU());
			addButton.UseVisualStyleBackColor = true;
			addButton.Click += new EventHandler(this.AddButton_Click);
			
			countLabel.AutoSize = true;
			countLabel.Location = new Point(65, 36);
			countLabel.Name = StringTable.Yu();
			countLabel.Size = new Size(11, 12);
			countLabel.TabIndex = 34;
			countLabel.Text = StringTable.EG();
			
			countCaptionLabel.AutoSize = true;
			countCaptionLabel.Location = new Point(12, 36);
			countCaptionLabel.Name = StringTable.YV();
			countCaptionLabel.Size = new Size(47, 12);
			countCaptionLabel.TabIndex = 33;
			countCaptionLabel.Text = StringTable.Yv();
			
			openFileDialog.FileName = StringTable.We();
			
			helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			helpButton.Location = new Point(288, 213);
			helpButton.Name = StringTable.um();
			helpButton.Size = new Size(75, 25);
			helpButton.TabIndex = 7;
			helpButton.Text = StringTable.pY();
			toolTip.SetToolTip(helpButton, StringTable.YW());
			helpButton.UseVisualStyleBackColor = true;
			helpButton.Click += new EventHandler(this.HelpButton_Click);
			
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.Location = new Point(363, 213);
			cancelButton.Name = StringTable.un();
			cancelButton.Size = new Size(75, 25);
			cancelButton.TabIndex = 6;
			cancelButton.Text = StringTable.CachedString962();
			toolTip.SetToolTip(cancelButton, StringTable.Yw());
			cancelButton.Click += new EventHandler(this.CancelButton_Click);
			
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Enabled = false;
			okButton.Location = new Point(438, 213);
			okButton.Name = StringTable.ud();
			okButton.Size = new Size(75, 25);
			okButton.TabIndex = 5;
			okButton.Text = StringTable.CachedString875();
			toolTip.SetToolTip(okButton, StringTable.YX());
			okButton.Click += new EventHandler(this.OkButton_Click);
			
			base.AutoScaleMode = AutoScaleMode.None;
			
			ClientSize = new Size(518, 243);
			Controls.Add(helpButton);
			Controls.Add(cancelButton);
			Controls.Add(okButton);
			Controls.Add(countLabel);
			Controls.Add(countCaptionLabel);
			Controls.Add(moveDownButton);
			Controls.Add(moveUpButton);
			Controls.Add(removeButton);
			Controls.Add(addButton);
			Controls.Add(itemListView);
			Controls.Add(headerLabel);
			Icon = (Icon)resources.GetObject(StringTable.rj());
			MinimizeBox = false;
			MinimumSize = new Size(416, 198);
			Name = StringTable.Yx();
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.Yx();
			Load += new System.EventHandler(this.FileListForm_Load);

			listContextMenu.ResumeLayout(false);
			addDropDown.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// NativeWindow subclassed onto the list view's in-place edit control, found as a child
		/// window by the class name StringTable.ayR(). It saves and applies that control's IME
		/// mode.
		/// </summary>
		private class LabelEditWindow : NativeWindow
		{
			private bool hasSavedImeMode = false;
			private ImeMode savedImeMode;
			
			private LabelEditWindow()
			{
			}

			[DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
			
			private static extern IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);
			
			/// <summary>
			/// Returns null when no matching child window exists. Callers must check for it, as
			/// ListView_BeforeLabelEdit does.
			/// </summary>
			public static LabelEditWindow AttachTo(ListView listView)
			{
				LabelEditWindow window = null;

				IntPtr handle = FindWindowEx(listView.Handle, IntPtr.Zero, StringTable.ayR(), null);
				
				if (handle != IntPtr.Zero)
				{
					window = new LabelEditWindow();

					window.AssignHandle(handle);
				}
				
				return window;
			}
			
			/// <summary>
			/// On message 8 the current IME mode is captured before base handling. GetImeMode can
			/// then return that saved value instead of querying the handle.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				if (m.Msg == 8)
				{
					savedImeMode = ImeContext.GetImeMode(Handle);
					hasSavedImeMode = true;
				}
				base.WndProc(ref m);
			}
			
			public ImeMode GetImeMode()
			{
				if (hasSavedImeMode)
				{
					return savedImeMode;
				}
				
				return ImeContext.GetImeMode(Handle);
			}

			public void SetImeMode(ImeMode mode)
			{
				ImeContext.SetImeStatus(mode, Handle);
			}
		}
	}
}
