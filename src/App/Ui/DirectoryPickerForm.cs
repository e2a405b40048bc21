/*
 * Lets the user pick a target folder for the tree node given to the constructor, then rewrites the
 * paths of that node's subtree from the source path to the target. OnFormLoad counts the subtree
 * to size the progress bar, and the browse, drop and text handlers decide when OK is enabled. The
 * first OK click asks for confirmation, opens a new ActionContext in ItemCatalog, runs ProcessTree
 * and pushes the history entry. From then on Cancelled is true: OK closes the form with
 * DialogResult.OK, and Cancel only sets JobKeyPressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Explorer;

namespace App.Ui
{
	public class DirectoryPickerForm : Form
	{
		/// <summary>
		/// Its Tag must be a TreeItem, because the load, browse and OK paths cast it without a
		/// check.
		/// </summary>
		public TreeNode SourceNode;

		/// <summary>
		/// False until OnOkClick starts the job, then true for the rest of the form's life; it
		/// decides what OK and Cancel do.
		/// </summary>
		public bool Cancelled;

		private IContainer components;

		private ToolTip toolTip;

		private FolderBrowserDialog folderBrowserDialog;

		private CheckBox includeItemsCheckBox;

		private Label sourcePathLabel;

		private Label countLabel;

		private TextBox targetPathTextBox;

		private Label sourceCaptionLabel;

		private Button helpButton;

		private Label countCaptionLabel;

		private ProgressBar progressBar;

		private Label statusLabel;

		private Label targetCaptionLabel;

		private Button browseButton;

		private Button cancelButton;

		private Button okButton;

		public DirectoryPickerForm(TreeNode sourceNode)
		{
			InitializeComponent();
			SourceNode = sourceNode;
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			if (fenbeTix.fenbeTix.DialogFont != null)
			{
				Font = fenbeTix.fenbeTix.DialogFont;
			}
			int countA = 0;
			int countB = 0;
			sourcePathLabel.Text = ((TreeItem)SourceNode.Tag).FullPath;
			okButton.Enabled = false;
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ActiveControl = okButton;
			// Maximum is the returned node count plus one, so a count of 40 gives 41; countLabel
			// and ProcessTree's count text both show this Maximum.
			progressBar.Maximum = fenbeTix.fenbeTix.ItemCatalog.CountAndTagNodes(SourceNode, true, 1L, ref countA, ref countB, null) + 1;
			progressBar.Minimum = 0;
			progressBar.Step = 1;
			targetPathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(targetPathTextBox, false);
			countLabel.Text = Resources.StringTable.aKA() + progressBar.Maximum;
		}

		/// <summary>
		/// Visits rootNode and then each node that FindAdjacentNode returns after the current one,
		/// until it returns null, stepping the bar once per node; it returns true on every path.
		/// </summary>
		public bool ProcessTree(TreeNode rootNode)
		{
			int num = 0;
			TreeNode treeNode = rootNode;
			string text = ((TreeItem)rootNode.Tag).FullPath;
			string text2 = ((TreeItem)rootNode.Tag).Context.CurrentName;
			string text3 = targetPathTextBox.Text;
			// Count text suffix: after the third moved node, countLabel shows 3, then
			// GetString19(), then Maximum.
			string text4 = Resources.StringTable.GetString19() + progressBar.Maximum;
			if (text3.EndsWith(Resources.StringTable.GetString20()))
			{
				text3 = text3.Replace(Resources.StringTable.GetString20(), Resources.StringTable.GetString0());
			}
			while (true)
			{
				progressBar.PerformStep();
				// Child entries are renamed only while the checkbox is on, as it is by default,
				// and only when the node's CurrentName differs from GetString0().
				if (includeItemsCheckBox.Checked && ((TreeItem)treeNode.Tag).Context.CurrentName != Resources.StringTable.GetString0())
				{
					for (int i = 0; i < ((TreeItem)treeNode.Tag).Context.Nodes.Count; i++)
					{
						string text5 = fenbeTix.fenbeTix.ReplaceLimited(((TreeItem)((TreeItem)treeNode.Tag).Context.Nodes[i].Tag).FullPath, text, text3, 1, true);
						string text6 = fenbeTix.fenbeTix.ReplaceLimited(((TreeItem)((TreeItem)treeNode.Tag).Context.Nodes[i].Tag).Context.CurrentName, text2, text3, 1, true);
						// A path that ReplaceLimited returns unchanged, even if only the letter
						// case differs, gets no ApplyRename.
						if (!string.Equals(text5, ((TreeItem)((TreeItem)treeNode.Tag).Context.Nodes[i].Tag).FullPath, StringComparison.OrdinalIgnoreCase))
						{
							fenbeTix.fenbeTix.ItemCatalog.ApplyRename(treeNode, text5, text6, i, false);
						}
					}
				}
				// Only nodes with bit 0 of Created set are moved; the AddNode calls before (true)
				// and after (false) the change record the node in ActiveEntry.
				if ((((TreeItem)treeNode.Tag).Created & 1) != 0L)
				{
					fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKa(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, treeNode);
					((TreeItem)treeNode.Tag).FullPath = fenbeTix.fenbeTix.ReplaceLimited(((TreeItem)treeNode.Tag).FullPath, text, text3, 1, true);
					num++;
					countLabel.Text = num + text4;
					fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(treeNode, false, false);
					// When RefreshNodeState returns true, bit 62 of Created and bit 15 of Total
					// are set, and the colour is applied again after the flag change.
					if (fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(treeNode, true, false, true, 0))
					{
						((TreeItem)treeNode.Tag).Created |= 4611686018427387904L;
						((TreeItem)treeNode.Tag).Total |= 32768L;
						fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(treeNode, false, false);
					}
					fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.aKa(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, treeNode);
				}
				// Pumps messages every tenth processed node so the window repaints and a Cancel
				// click can set JobKeyPressed; num stays unchanged on unmarked nodes, so while it is a
				// multiple of 10 every step pumps.
				if (num % 10 == 0)
				{
					Application.DoEvents();
				}
				TreeNode treeNode2 = NodeHelper.FindAdjacentNode(rootNode, true, true, true, false, true, treeNode);
				if (treeNode2 != null)
				{
					treeNode = treeNode2;
					continue;
				}
				break;
			}
			// A last message pump, because the loop can end between the every-tenth pumps; for
			// example, 23 moved nodes end on 3.
			Application.DoEvents();
			return true;
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			folderBrowserDialog.Description = Resources.StringTable.aKB();
			folderBrowserDialog.SelectedPath = ((TreeItem)SourceNode.Tag).FullPath;
			folderBrowserDialog.ShowNewFolderButton = false;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// Assigning Text fires OnTargetTextChanged, which enables OK; this check then has
				// the final say, so choosing the source folder itself, in any letter case, leaves
				// OK off.
				if ((targetPathTextBox.Text = folderBrowserDialog.SelectedPath) != Resources.StringTable.GetString0() && !string.Equals(((TreeItem)SourceNode.Tag).FullPath, folderBrowserDialog.SelectedPath, StringComparison.OrdinalIgnoreCase))
				{
					okButton.Enabled = true;
				}
				else
				{
					okButton.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Before the job, Cancel closes the form. During the job, it is reached through the
		/// DoEvents pumps in ProcessTree and only sets JobKeyPressed to Escape. After the job, the
		/// button is disabled.
		/// </summary>
		private void OnCancelClick(object sender, EventArgs e)
		{
			if (Cancelled)
			{
				fenbeTix.fenbeTix.JobKeyPressed = Keys.Escape;
			}
			else
			{
				base.DialogResult = DialogResult.Cancel;
			}
		}

		private void OnOkClick(object sender, EventArgs e)
		{
			if (!Cancelled)
			{
				string text = targetPathTextBox.Text;
				// This trimmed copy feeds only the two prompts; ProcessTree trims the text box
				// again itself.
				if (text.EndsWith(Resources.StringTable.GetString20()))
				{
					text = text.Replace(Resources.StringTable.GetString20(), Resources.StringTable.GetString0());
				}
				DialogResult dialogResult = DialogResult.Yes;
				bool firstConfirmed = true;
				bool checkTarget = fenbeTix.fenbeTix.ExtensionRegistry.epw;
				bool targetOption = fenbeTix.fenbeTix.ExtensionRegistry.epx;
				bool showGridLines = fenbeTix.fenbeTix.ExtensionRegistry.ShowGridLinesSetting;
				bool secondConfirmed = true;
				// Each prompt runs only when its option is on, and the merge prompt only after the
				// first one answered Yes; any answer other than Yes leaves the form open with
				// nothing changed.
				if ((fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && fenbeTix.fenbeTix.ExtensionRegistry.ept)
				{
					dialogResult = fenbeTix.fenbeTix.ItemCatalog.ConfirmOverwrite(ref firstConfirmed, Resources.StringTable.gh(), text, true, true, false, true, null);
				}
				if (checkTarget && dialogResult == DialogResult.Yes)
				{
					dialogResult = fenbeTix.fenbeTix.ItemCatalog.ConfirmMerge(ref secondConfirmed, Resources.StringTable.gh(), text, true, targetOption, showGridLines, false, NodeHelper.GetVisibleParent(SourceNode));
				}
				if (dialogResult == DialogResult.Yes)
				{
					Cursor current = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					fenbeTix.fenbeTix.ItemCatalog.BeginTreeUpdate();
					fenbeTix.fenbeTix.JobKeyPressed = Keys.None;
					// OK is disabled and Cancelled is set before ProcessTree, so messages pumped
					// during the walk cannot start a second run and Cancel becomes the escape
					// signal.
					okButton.Enabled = false;
					Cancelled = true;
					statusLabel.Text = Resources.StringTable.aKb();
					// ProcessTree's AddNode calls write into this new ActiveEntry; PushHistory
					// then stores the range that BeginRangeWithValue returns for it.
					fenbeTix.fenbeTix.ItemCatalog.ActiveEntry = new ActionContext(Resources.StringTable.aKC(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.OpacityPercent != 0, SourceNode);
					ProcessTree(SourceNode);
					fenbeTix.fenbeTix.ItemCatalog.PushHistory(fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.BeginRangeWithValue(fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, SourceNode));
					statusLabel.Text = Resources.StringTable.aKc();
					okButton.Text = Resources.StringTable.Ve();
					okButton.Enabled = true;
					toolTip.SetToolTip(okButton, Resources.StringTable.aKD());
					cancelButton.Enabled = false;
					fenbeTix.fenbeTix.ItemCatalog.EndTreeUpdate();
					Cursor.Current = current;
				}
			}
			else
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// The text box is read-only, so its text only comes from the browse dialog or a drop.
		/// </summary>
		private void OnTargetTextChanged(object sender, EventArgs e)
		{
			if (targetPathTextBox.Text != Resources.StringTable.GetString0())
			{
				okButton.Enabled = true;
			}
			else
			{
				okButton.Enabled = false;
			}
		}

		private void OnHelpClick(object sender, EventArgs e)
		{
			fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.DirectoryPickerHelpTopic);
		}

		/// <summary>
		/// Only the first dropped path counts, and only if it is an existing directory.
		/// </summary>
		private void OnTargetDragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				object data;
				if ((data = e.Data.GetData(DataFormats.FileDrop, autoConvert: false)) != null)
				{
					string[] array = (string[])data;
					if (Directory.Exists(array[0]))
					{
						targetPathTextBox.Text = array[0];
					}
				}
			}
		}

		private void OnTargetDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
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

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DirectoryPickerForm));
			toolTip = new ToolTip(components);
			includeItemsCheckBox = new CheckBox();
			targetPathTextBox = new TextBox();
			helpButton = new Button();
			browseButton = new Button();
			cancelButton = new Button();
			okButton = new Button();
			folderBrowserDialog = new FolderBrowserDialog();
			sourcePathLabel = new Label();
			countLabel = new Label();
			sourceCaptionLabel = new Label();
			countCaptionLabel = new Label();
			progressBar = new ProgressBar();
			statusLabel = new Label();
			targetCaptionLabel = new Label();
			SuspendLayout();
			includeItemsCheckBox.AutoSize = true;
			includeItemsCheckBox.Checked = true;
			includeItemsCheckBox.CheckState = CheckState.Checked;
			includeItemsCheckBox.Location = new Point(8, 188);
			includeItemsCheckBox.Name = Resources.StringTable.vM();
			includeItemsCheckBox.Size = new Size(149, 16);
			includeItemsCheckBox.TabIndex = 27;
			includeItemsCheckBox.Text = Resources.StringTable.aKd();
			toolTip.SetToolTip(includeItemsCheckBox, Resources.StringTable.aKE());
			includeItemsCheckBox.UseVisualStyleBackColor = true;
			targetPathTextBox.AllowDrop = true;
			targetPathTextBox.BackColor = SystemColors.Window;
			targetPathTextBox.Location = new Point(90, 79);
			targetPathTextBox.Name = Resources.StringTable.aKe();
			targetPathTextBox.ReadOnly = true;
			targetPathTextBox.Size = new Size(259, 19);
			targetPathTextBox.TabIndex = 15;
			targetPathTextBox.TabStop = false;
			toolTip.SetToolTip(targetPathTextBox, Resources.StringTable.aKF());
			targetPathTextBox.TextChanged += OnTargetTextChanged;
			targetPathTextBox.DragDrop += OnTargetDragDrop;
			targetPathTextBox.DragEnter += OnTargetDragEnter;
			helpButton.Location = new Point(187, 184);
			helpButton.Name = Resources.StringTable.um();
			helpButton.Size = new Size(75, 23);
			helpButton.TabIndex = 19;
			helpButton.Text = Resources.StringTable.vz();
			toolTip.SetToolTip(helpButton, Resources.StringTable.wQ());
			helpButton.UseVisualStyleBackColor = true;
			helpButton.Click += OnHelpClick;
			browseButton.Location = new Point(349, 78);
			browseButton.Name = Resources.StringTable.xC();
			browseButton.Size = new Size(60, 21);
			browseButton.TabIndex = 16;
			browseButton.Text = Resources.StringTable.Xs();
			toolTip.SetToolTip(browseButton, Resources.StringTable.aKf());
			browseButton.Click += OnBrowseClick;
			cancelButton.Location = new Point(262, 184);
			cancelButton.Name = Resources.StringTable.un();
			cancelButton.Size = new Size(75, 23);
			cancelButton.TabIndex = 18;
			cancelButton.Text = Resources.StringTable.CachedString962();
			toolTip.SetToolTip(cancelButton, Resources.StringTable.aKG());
			cancelButton.Click += OnCancelClick;
			okButton.Location = new Point(337, 184);
			okButton.Name = Resources.StringTable.WB();
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 17;
			okButton.Text = Resources.StringTable.uU();
			toolTip.SetToolTip(okButton, Resources.StringTable.XW());
			okButton.Click += OnOkClick;
			sourcePathLabel.Location = new Point(88, 32);
			sourcePathLabel.Name = Resources.StringTable.aKg();
			sourcePathLabel.Size = new Size(312, 40);
			sourcePathLabel.TabIndex = 21;
			sourcePathLabel.UseMnemonic = false;
			countLabel.Location = new Point(88, 128);
			countLabel.Name = Resources.StringTable.Xq();
			countLabel.Size = new Size(100, 16);
			countLabel.TabIndex = 25;
			countLabel.Text = Resources.StringTable.EG();
			countLabel.TextAlign = ContentAlignment.MiddleLeft;
			sourceCaptionLabel.ImageAlign = ContentAlignment.TopLeft;
			sourceCaptionLabel.Location = new Point(16, 32);
			sourceCaptionLabel.Name = Resources.StringTable.XR();
			sourceCaptionLabel.Size = new Size(72, 16);
			sourceCaptionLabel.TabIndex = 26;
			sourceCaptionLabel.Text = Resources.StringTable.aKH();
			sourceCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			countCaptionLabel.Location = new Point(16, 128);
			countCaptionLabel.Name = Resources.StringTable.Uz();
			countCaptionLabel.Size = new Size(72, 16);
			countCaptionLabel.TabIndex = 24;
			countCaptionLabel.Text = Resources.StringTable.aKh();
			countCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			progressBar.Location = new Point(8, 152);
			progressBar.Name = Resources.StringTable.EF();
			progressBar.Size = new Size(403, 16);
			progressBar.TabIndex = 23;
			statusLabel.BackColor = SystemColors.InfoText;
			statusLabel.ForeColor = SystemColors.Control;
			statusLabel.Location = new Point(0, 0);
			statusLabel.Name = Resources.StringTable.aKI();
			statusLabel.Size = new Size(424, 24);
			statusLabel.TabIndex = 22;
			statusLabel.Text = Resources.StringTable.aKi();
			statusLabel.TextAlign = ContentAlignment.MiddleCenter;
			targetCaptionLabel.ImageAlign = ContentAlignment.TopLeft;
			targetCaptionLabel.Location = new Point(16, 80);
			targetCaptionLabel.Name = Resources.StringTable.dZ();
			targetCaptionLabel.Size = new Size(72, 16);
			targetCaptionLabel.TabIndex = 20;
			targetCaptionLabel.Text = Resources.StringTable.aKJ();
			targetCaptionLabel.TextAlign = ContentAlignment.MiddleLeft;
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(419, 214);
			base.Controls.Add(includeItemsCheckBox);
			base.Controls.Add(sourcePathLabel);
			base.Controls.Add(countLabel);
			base.Controls.Add(targetPathTextBox);
			base.Controls.Add(sourceCaptionLabel);
			base.Controls.Add(helpButton);
			base.Controls.Add(countCaptionLabel);
			base.Controls.Add(progressBar);
			base.Controls.Add(statusLabel);
			base.Controls.Add(targetCaptionLabel);
			base.Controls.Add(browseButton);
			base.Controls.Add(cancelButton);
			base.Controls.Add(okButton);
			base.Icon = (Icon)componentResourceManager.GetObject(Resources.StringTable.rj());
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = Resources.StringTable.aKj();
			base.StartPosition = FormStartPosition.CenterParent;
			Text = Resources.StringTable.aKC();
			base.Load += OnFormLoad;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
