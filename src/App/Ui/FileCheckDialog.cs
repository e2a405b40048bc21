/*
 * A Windows Forms dialog that lists files in a three-column details view with checkboxes, where
 * the user checks files one by one or all at once, sorts by clicking a header and then confirms or
 * cancels. Callers run Reload before showing the dialog, fill FileList and read ResultCode
 * afterwards: 1 for OK, -1 for Cancel, and still 0 if the form closes another way. The Shown
 * handler sets isReady, which lets the check handlers refresh the status line. The check and
 * selection handlers share checkedCount so that toggling a multi-row selection refreshes the
 * status once rather than once per row. Hovering a row's first column shows preview popups through
 * shared tip objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using App.FileTree;
using App.Dialogs;

namespace App.Ui
{
	public class FileCheckDialog : Form
	{
		/// <summary>
		/// Holds 1 after OK and -1 after Cancel; Reload resets it to 0.
		/// </summary>
		public int ResultCode;

		/// <summary>
		/// UpdateCounts fills in two placeholder tokens in this text with the checked count and the
		/// total count.
		/// </summary>
		public string StatusTemplate;

		/// <summary>
		/// Set by ShowActionButton and called with CallbackIndex when the action button is clicked.
		/// </summary>
		public DialogHost ItemCallback;

		public int CallbackIndex;

		public ColumnSorter sorter;

		/// <summary>
		/// While false, FileList_ItemChecked skips UpdateCounts. Reload and the bulk check handler
		/// clear it, and Shown sets it.
		/// </summary>
		public bool isReady;

		/// <summary>
		/// Counts checked rows within the current selection; the check and selection handlers both
		/// keep it up to date.
		/// </summary>
		public int checkedCount;

		/// <summary>
		/// Row the popups were last built for, so moving within the same row does not rebuild them;
		/// cleared when the pointer leaves the first column.
		/// </summary>
		public ListViewItem hoveredItem;

		private System.ComponentModel.IContainer components;

		private Button cancelButton;

		public CheckBox optionCheck;

		public ItemListView FileList;

		public ColumnHeader SizeColumn;

		public Label StatusLabel;

		public Button okButton;

		private ColumnHeader extraColumn;

		public CheckBox showHiddenCheck;

		public Button actionButton;

		private App.FileTree.ContextMenu listMenu;

		private App.FileTree.MenuItem checkAllMenuItem;

		private App.FileTree.MenuItem uncheckAllMenuItem;

		private ColumnHeader nameColumn;

		private Button checkAllButton;

		private Button uncheckAllButton;

		private ToolTip toolTip;

		/// <summary>
		/// Passing null for font keeps the font set in InitializeComponent. The sorter gets one
		/// Plain kind for each of the three columns.
		/// </summary>
		public FileCheckDialog(Font font)
		{
			InitializeComponent();

			FileCheckDialog dialog = this;

			ColumnSorter columnSorter = new ColumnSorter();

			columnSorter.SetKinds(new ColumnSorter.ColumnAlignment[3]
			{
				ColumnSorter.ColumnAlignment.Plain,
				ColumnSorter.ColumnAlignment.Plain,
				ColumnSorter.ColumnAlignment.Plain
			});

			dialog.sorter = columnSorter;

			if (font != null)
			{
				Font = font;
			}
		}

		/// <summary>
		/// With isReady false, items checked while the list is being filled do not refresh the
		/// status until the dialog is shown. The image list set here is what the hover code indexes
		/// by ImageIndex.
		/// </summary>
		public void Reload(IconCache icons)
		{
			isReady = false;
			ResultCode = 0;
			StatusTemplate = Resources.StringTable.GetString0();
			optionCheck.Enabled = (okButton.Enabled = true);
			FileList.Items.Clear();
			checkedCount = 0;
			StatusLabel.Text = Resources.StringTable.GetString0();
			FileList.SmallImageList = icons.Images();
		}

		/// <summary>
		/// Header clicks pass toggle true and go through ChangeSortColumn; other callers use
		/// SetColumn. The sorter is assigned before Sort so the ListView compares with it.
		/// </summary>
		public void SortBy(int column, bool toggle)
		{
			FileList.ListViewItemSorter = sorter;
			if (toggle)
			{
				sorter.ChangeSortColumn(column);
			}
			else
			{
				sorter.SetColumn(column);
			}
			FileList.Sort();
			UpdateColumnHeaders();
		}

		/// <summary>
		/// Resets all three headers to their base text first, so the order marker never builds up
		/// on repeated sorts, then prefixes one of two markers to the sort column depending on the
		/// order.
		/// </summary>
		public void UpdateColumnHeaders()
		{
			FileList.Columns[0].Text = Resources.StringTable.eC();
			FileList.Columns[1].Text = Resources.StringTable.wJ();
			FileList.Columns[2].Text = Resources.StringTable.wj();
			FileList.Columns[sorter.SortColumn].Text = ((sorter.Order == SortOrder.Descending) ? Resources.StringTable.wk() : Resources.StringTable.wK()) + FileList.Columns[sorter.SortColumn].Text;
		}

		public void ShowActionButton(DialogHost callback, int index)
		{
			ItemCallback = callback;
			CallbackIndex = index;
			actionButton.Visible = true;
		}

		public void UpdateCounts()
		{
			// OK is available only while at least one row is checked.
			okButton.Enabled = FileList.CheckedItems.Count != 0;
			
			// For example, with 3 of 10 rows checked, the first token becomes "3" and the second
			// becomes "10".
			string text = StatusTemplate.Replace(Resources.StringTable.Fy(), FileList.CheckedItems.Count.ToString());
			text = text.Replace(Resources.StringTable.Fz(), FileList.Items.Count.ToString());
			
			StatusLabel.Text = text;
		}

		private void FileCheckDialog_Load(object sender, EventArgs e)
		{
		}

		private void FileCheckDialog_Shown(object sender, EventArgs e)
		{
			isReady = true;
			UpdateCounts();
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			ResultCode = 1;
			Close();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			ResultCode = -1;
			Close();
		}

		private void FileCheckDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void ActionButton_Click(object sender, EventArgs e)
		{
			if (ItemCallback != null)
			{
				ItemCallback(CallbackIndex);
			}
		}

		/// <summary>
		/// Checking a multi-row selection fires this once per row. For a selected row, the status
		/// refreshes only when checkedCount reaches the selection size, or falls to 0 on
		/// unchecking. For example, 4 selected rows checked together give counts 1 to 4, with one
		/// refresh at 4. A change to an unselected row refreshes at once.
		/// </summary>
		private void FileList_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (e.Item.Selected)
			{
				int count;
				if (e.Item.Checked)
				{
					count = checkedCount + 1;
					checkedCount = count;
					if (count == e.Item.ListView.SelectedItems.Count && isReady)
					{
						UpdateCounts();
					}
				}
				else
				{
					count = checkedCount - 1;
					checkedCount = count;
					if (count == 0 && isReady)
					{
						UpdateCounts();
					}
				}
			}
			else if (isReady)
			{
				UpdateCounts();
			}
		}

		/// <summary>
		/// All four check-all and uncheck-all controls share this handler; the sender decides
		/// whether rows are checked or unchecked. isReady is held false so the loop causes a single
		/// refresh at the end.
		/// </summary>
		private void SetAllChecked_Click(object sender, EventArgs e)
		{
			isReady = false;
			foreach (ListViewItem item in FileList.Items)
			{
				item.Checked = (sender == checkAllMenuItem || sender == checkAllButton);
			}
			isReady = true;
			UpdateCounts();
		}

		private void FileList_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			SortBy(e.Column, true);
		}

		/// <summary>
		/// Adds or removes a checked row from checkedCount as it enters or leaves the selection,
		/// and resets the count to 0 when nothing is selected.
		/// </summary>
		private void FileList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (FileList.SelectedItems.Count == 0)
			{
				checkedCount = 0;
			}
			else if (e.Item.Checked)
			{
				if (e.IsSelected)
				{
					checkedCount++;
				}
				else
				{
					checkedCount--;
				}
			}
		}

		private void FileList_MouseMove(object sender, MouseEventArgs e)
		{
			ListView listView = (ListView)sender;
			ListViewHitTestInfo listViewHitTestInfo = listView.HitTest(e.X, e.Y);
			int cursorX = Cursor.Position.X;
			int cursorY = Cursor.Position.Y;
			ListViewItem item = listViewHitTestInfo.Item;
			if (item != null && item.SubItems[0] == listViewHitTestInfo.SubItem)
			{
				item.ToolTipText = Resources.StringTable.GetString0();
				if (item != hoveredItem)
				{
					// If the pointer is within 8 pixels of the row's top or bottom edge, the
					// popup's Y is moved 8 pixels inside the row. For example, with a row top of
					// 40 and the pointer at 43, Y comes from 48 in screen coordinates.
					if (e.Y - item.Bounds.Top < 8)
					{
						cursorY = listView.PointToScreen(new Point(e.X, item.Bounds.Top + 8)).Y;
					}
					else if (item.Bounds.Top + item.Bounds.Height - e.Y < 8)
					{
						cursorY = listView.PointToScreen(new Point(e.X, item.Bounds.Top + item.Bounds.Height - 8)).Y;
					}
					hoveredItem = item;
					string imagePath = Resources.StringTable.GetString0();
					string fileName;
					string previewText = Resources.StringTable.GetString0();
					string previewTitle = Resources.StringTable.GetString0();
					// The file path is taken from the second column's text.
					string filePath = hoveredItem.SubItems[1].Text;
					Image icon = fenbeTix.fenbeTix.ExtensionRegistry.eol ? null : FileList.SmallImageList.Images[item.ImageIndex];
					if (Path.GetExtension(filePath).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase))
					{
						string shortcutTarget = ShellUtils.ResolveShortcutPath(filePath, 1000);
						if (shortcutTarget != Resources.StringTable.GetString0())
						{
							filePath = shortcutTarget;
						}
					}
					string displayName = fileName = Path.GetFileName(filePath);
					// Extensions known to the registry get an image preview. Extensions found in
					// the combined extension string instead get a text preview of the file's head,
					// read with a limit of 4096, or fixed texts when the file is missing or
					// nothing is read.
					if (fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(filePath).ToLower()) != null)
					{
						imagePath = filePath;
					}
					else if ((fenbeTix.fenbeTix.ExtensionRegistry.exa + Resources.StringTable.GetString191()).IndexOf(Path.GetExtension(filePath)) != -1)
					{
						string fileHead = (File.Exists(filePath) ? ShellUtils.ReadFileHead(filePath, 4096) : Resources.StringTable.wL());
						previewText = fileHead;
						if (fileHead == Resources.StringTable.GetString0())
						{
							previewText = Resources.StringTable.wl();
						}
					}
					// These four values are passed by reference to both show calls, so the text
					// tip receives whatever the preview call left in them.
					int previewLeft = 0;
					int previewTop = 0;
					int previewRight = 0;
					int previewBottom = 0;
					// Each tip is dismissed before it is shown, and dismissed again if its show
					// call returns false.
					if (imagePath != Resources.StringTable.GetString0())
					{
						fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
						fenbeTix.fenbeTix.PreviewTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
						fenbeTix.fenbeTix.PreviewTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
						TreeNode treeNode = new TreeNode(imagePath)
						{
							Tag = new TreeItem
							{
								FullPath = imagePath
							}
						};
						if (!fenbeTix.fenbeTix.PreviewTip.ShowNodes(null, cursorX, cursorY, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, true, true, false, true, false, 0, treeNode, new List<TreeNode> { treeNode }, fileName, icon, fenbeTix.fenbeTix.ExtensionRegistry.PopupColumns, fenbeTix.fenbeTix.ExtensionRegistry.PopupRows, ref previewLeft, ref previewTop, ref previewRight, ref previewBottom))
						{
							fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
						}
					}
					else
					{
						fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
					}
					if (previewText != Resources.StringTable.GetString0())
					{
						// Replaces a token with a run of spaces whose length is
						// ExtensionRegistry.ewz.
						previewText = previewText.Replace(Resources.StringTable.wM(), new string(' ', fenbeTix.fenbeTix.ExtensionRegistry.ewz));
						fenbeTix.fenbeTix.TextTip.Dismiss(50);
						fenbeTix.fenbeTix.TextTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
						fenbeTix.fenbeTix.TextTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
						if (!fenbeTix.fenbeTix.TextTip.ShowSingle(cursorX, cursorY, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, fenbeTix.fenbeTix.ExtensionRegistry.TipMaxWidth, previewTitle, (fenbeTix.fenbeTix.ExtensionRegistry.eoi || !(previewTitle != Resources.StringTable.GetString0())) ? null : FileList.SmallImageList.Images[item.ImageIndex], displayName, previewText, (fenbeTix.fenbeTix.ExtensionRegistry.eom || !(previewText != Resources.StringTable.GetString0())) ? null : FileList.SmallImageList.Images[item.ImageIndex], ref previewLeft, ref previewTop, ref previewRight, ref previewBottom))
						{
							fenbeTix.fenbeTix.TextTip.Dismiss(50);
						}
					}
					else
					{
						fenbeTix.fenbeTix.TextTip.Dismiss(50);
					}
				}
			}
			else
			{
				// Clearing hoveredItem lets the popups appear again when the pointer returns to
				// the same row.
				fenbeTix.fenbeTix.TextTip.Dismiss(50);
				hoveredItem = null;
				fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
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
		/// Sets up the layout. The action button starts hidden until ShowActionButton runs, and the
		/// list's context menu offers the same check-all and uncheck-all actions as the two top
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FileCheckDialog));
			StatusLabel = new Label();
			cancelButton = new Button();
			optionCheck = new CheckBox();
			okButton = new Button();
			actionButton = new Button();
			showHiddenCheck = new CheckBox();
			checkAllButton = new Button();
			uncheckAllButton = new Button();
			FileList = new ItemListView();
			nameColumn = new ColumnHeader();
			SizeColumn = new ColumnHeader();
			extraColumn = new ColumnHeader();
			listMenu = new App.FileTree.ContextMenu();
			checkAllMenuItem = new App.FileTree.MenuItem();
			uncheckAllMenuItem = new App.FileTree.MenuItem();
			toolTip = new ToolTip(components);
			listMenu.SuspendLayout();
			SuspendLayout();
			StatusLabel.AutoSize = true;
			StatusLabel.Location = new Point(8, 6);
			StatusLabel.Name = Resources.StringTable.WF();
			StatusLabel.Size = new Size(32, 15);
			StatusLabel.TabIndex = 3;
			StatusLabel.Text = Resources.StringTable.wm();
			cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelButton.Location = new Point(321, 229);
			cancelButton.Name = Resources.StringTable.un();
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 1;
			cancelButton.Text = Resources.StringTable.CachedString962();
			toolTip.SetToolTip(cancelButton, Resources.StringTable.wN());
			cancelButton.UseVisualStyleBackColor = true;
			cancelButton.Click += CancelButton_Click;
			optionCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			optionCheck.AutoSize = true;
			optionCheck.Location = new Point(8, 232);
			optionCheck.Name = Resources.StringTable.wn();
			optionCheck.Size = new Size(88, 19);
			optionCheck.TabIndex = 7;
			optionCheck.Text = Resources.StringTable.wO();
			toolTip.SetToolTip(optionCheck, Resources.StringTable.wo());
			optionCheck.UseVisualStyleBackColor = true;
			okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			okButton.Location = new Point(396, 229);
			okButton.Name = Resources.StringTable.ud();
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 0;
			okButton.Text = Resources.StringTable.wP();
			toolTip.SetToolTip(okButton, Resources.StringTable.wp());
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += OkButton_Click;
			actionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			actionButton.Location = new Point(246, 229);
			actionButton.Name = Resources.StringTable.um();
			actionButton.Size = new Size(75, 23);
			actionButton.TabIndex = 2;
			actionButton.Text = Resources.StringTable.pY();
			toolTip.SetToolTip(actionButton, Resources.StringTable.wQ());
			actionButton.UseVisualStyleBackColor = true;
			actionButton.Visible = false;
			actionButton.Click += ActionButton_Click;
			showHiddenCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			showHiddenCheck.AutoSize = true;
			showHiddenCheck.Location = new Point(105, 232);
			showHiddenCheck.Name = Resources.StringTable.wq();
			showHiddenCheck.Size = new Size(121, 19);
			showHiddenCheck.TabIndex = 8;
			showHiddenCheck.Text = Resources.StringTable.wR();
			toolTip.SetToolTip(showHiddenCheck, Resources.StringTable.wr());
			showHiddenCheck.UseVisualStyleBackColor = true;
			checkAllButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			checkAllButton.Location = new Point(288, 0);
			checkAllButton.Name = Resources.StringTable.wS();
			checkAllButton.Size = new Size(92, 23);
			checkAllButton.TabIndex = 4;
			checkAllButton.Text = Resources.StringTable.ws();
			toolTip.SetToolTip(checkAllButton, Resources.StringTable.wT());
			checkAllButton.UseVisualStyleBackColor = true;
			checkAllButton.Click += SetAllChecked_Click;
			uncheckAllButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			uncheckAllButton.Location = new Point(379, 0);
			uncheckAllButton.Name = Resources.StringTable.wt();
			uncheckAllButton.Size = new Size(92, 23);
			uncheckAllButton.TabIndex = 5;
			uncheckAllButton.Text = Resources.StringTable.wU();
			toolTip.SetToolTip(uncheckAllButton, Resources.StringTable.wu());
			uncheckAllButton.UseVisualStyleBackColor = true;
			uncheckAllButton.Click += SetAllChecked_Click;
			FileList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			FileList.CheckBoxes = true;
			FileList.Columns.AddRange(new ColumnHeader[]
			{
				nameColumn,
				SizeColumn,
				extraColumn
			});
			FileList.ContextMenuStrip = listMenu;
			FileList.HideSelection = false;
			FileList.Location = new Point(8, 24);
			FileList.Name = Resources.StringTable.wV();
			FileList.ShowItemToolTips = true;
			FileList.Size = new Size(463, 197);
			FileList.Sorting = SortOrder.Ascending;
			FileList.TabIndex = 6;
			FileList.UseCompatibleStateImageBehavior = false;
			FileList.View = View.Details;
			FileList.ColumnClick += FileList_ColumnClick;
			FileList.ItemChecked += FileList_ItemChecked;
			FileList.ItemSelectionChanged += FileList_ItemSelectionChanged;
			FileList.MouseMove += FileList_MouseMove;
			nameColumn.Text = Resources.StringTable.eC();
			nameColumn.Width = 230;
			SizeColumn.Text = Resources.StringTable.wJ();
			SizeColumn.Width = 122;
			extraColumn.Text = Resources.StringTable.wj();
			extraColumn.Width = 99;
			listMenu.Items.AddRange(new ToolStripItem[]
			{
				checkAllMenuItem,
				uncheckAllMenuItem
			});
			listMenu.Name = Resources.StringTable.wv();
			listMenu.RenderMode = ToolStripRenderMode.Professional;
			listMenu.Size = new Size(215, 48);
			checkAllMenuItem.Name = Resources.StringTable.wW();
			checkAllMenuItem.Size = new Size(214, 22);
			checkAllMenuItem.Text = Resources.StringTable.ww();
			checkAllMenuItem.Click += SetAllChecked_Click;
			uncheckAllMenuItem.Name = Resources.StringTable.wX();
			uncheckAllMenuItem.Size = new Size(214, 22);
			uncheckAllMenuItem.Text = Resources.StringTable.wx();
			uncheckAllMenuItem.Click += SetAllChecked_Click;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(480, 257);
			Controls.Add(uncheckAllButton);
			Controls.Add(checkAllButton);
			Controls.Add(FileList);
			Controls.Add(showHiddenCheck);
			Controls.Add(actionButton);
			Controls.Add(okButton);
			Controls.Add(optionCheck);
			Controls.Add(cancelButton);
			Controls.Add(StatusLabel);
			Font = new Font(Resources.StringTable.dz(), 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			Icon = (Icon)componentResourceManager.GetObject(Resources.StringTable.rj());
			MinimumSize = new Size(496, 0);
			Name = Resources.StringTable.wY();
			StartPosition = FormStartPosition.CenterParent;
			Text = Resources.StringTable.wy();
			FormClosing += FileCheckDialog_FormClosing;
			Load += FileCheckDialog_Load;
			Shown += FileCheckDialog_Shown;
			listMenu.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
