/*
 * Lets the user replace one path text (From) with another (To) in the stored paths of the selected
 * tree nodes and of the child entries under them. The Load handler fills both combo boxes from the
 * logical drives and the shared recent-path list, and sets option defaults from each node's
 * Created bit 1. OkButton_Click checks both paths, counts the nodes to visit for the progress bar,
 * moves both paths to the front of the recent list, then runs ProcessNodes. ProcessNodes, the
 * Cancel button and the closing handler share IsBusy and fenbeTix.JobKeyPressed, so a cancel
 * request during the work becomes an Escape value that is checked after each node.
 */
namespace App.Ui {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using App.Dialogs;
    using App.FileTree;
    using Resources;
    using Explorer;
    using fenbeTix;

    public class PathRenameForm : Form {
        /// <summary>
        /// Root nodes to process. Every node's Tag is cast to TreeItem without a check.
        /// </summary>
        public List<TreeNode> Nodes;
        /// <summary>
        /// Stays Cancel until ProcessNodes finishes without being cancelled. The closing handler
        /// copies it into DialogResult, and OkButton_Click uses it to tell a first click, which
        /// runs the job, from a later click, which closes the form.
        /// </summary>
        public DialogResult Outcome = DialogResult.Cancel;
        /// <summary>
        /// True only while ProcessNodes runs. Cancel and closing then raise an Escape request
        /// instead of closing the form.
        /// </summary>
        public bool IsBusy;
        private IContainer components;
        public CheckBox ExtraOptionCheck;
        private CheckBox includeLockedCheck;
        private Label itemsCountLabel;
        private Label itemsCaptionLabel;
        private Label modeLabel;
        private RadioButton itemsOnlyRadio;
        private RadioButton foldersOnlyRadio;
        private RadioButton bothRadio;
        private CheckBox requireTargetCheck;
        private Button helpButton;
        private CheckBox hiddenOptionCheck;
        private Label foldersCountLabel;
        private Label foldersCaptionLabel;
        private Button browseFromButton;
        private Button browseToButton;
        private Label titleLabel;
        private ProgressBar progressBar;
        private Button cancelButton;
        private Button okButton;
        private CheckBox skipExistingCheck;
        private Label toLabel;
        private Label fromLabel;
        private CheckBox subfoldersCheck;
        private ComboBox toCombo;
        private ComboBox fromCombo;
        private ToolTip toolTip;
        private FolderBrowserDialog folderBrowser;
        /// <summary>
        /// InitializeComponent runs before Nodes is stored, but nothing reads Nodes until the Load
        /// handler.
        /// </summary>
        public PathRenameForm(List<TreeNode> nodes) {
            this.InitializeComponent();
            this.Nodes = nodes;
        }

        private void PathRenameForm_Load(object sender, EventArgs e) {
            if (fenbeTix.DialogFont != null) {
                this.Font = fenbeTix.DialogFont;
            }
            // Tooltips are shown or hidden according to fenbeTix.ExtensionRegistry.eof.
            this.toolTip.Active = fenbeTix.ExtensionRegistry.eof;
            string[] drives = Directory.GetLogicalDrives();
            for (int i = 0; i < drives.Length; i++) {
                string drive = drives[i];
                this.fromCombo.Items.Add(drive);
                this.toCombo.Items.Add(drive);
            }

            // Recent paths are added only when absent, so a drive that is also in the recent list
            // appears once.
            foreach (string recent in fenbeTix.ExtensionRegistry.eyc) {
                if (!this.fromCombo.Items.Contains(recent)) {
                    this.fromCombo.Items.Add(recent);
                }
                if (!this.toCombo.Items.Contains(recent)) {
                    this.toCombo.Items.Add(recent);
                }
            }

            bool locked;
            bool editable;
            // A node counts as locked when its Created bit 1 is set and NodeHelper.HasFlag(node,
            // 1, false) is false. The first locked node disables the two radios that rename
            // folders, checks itemsOnlyRadio and ends the loop. For example, nodes A (bit clear)
            // and B (bit set, flag false): A leaves the radios enabled, and B disables them.
            foreach (TreeNode node in this.Nodes) {
                RadioButton radio = this.itemsOnlyRadio;
                this.bothRadio.Enabled = editable = this.foldersOnlyRadio.Enabled = (((TreeItem)node.Tag).Created & 1L) == 0L || NodeHelper.HasFlag(node, 1L, false);
                radio.Checked = locked = !editable;
                if (locked) {
                    break;
                }
            }
            this.skipExistingCheck.Checked = true;
            this.requireTargetCheck.Checked = true;
            this.subfoldersCheck.Checked = true;
            // With exactly one node whose bit 1 is set, includeLockedCheck is checked. Its
            // CheckedChanged handler forces subfoldersCheck checked, and both boxes are then
            // disabled so the user cannot change them.
            bool singleLocked = this.Nodes.Count == 1 && (((TreeItem)this.Nodes[0].Tag).Created & 1L) != 0L;
            this.includeLockedCheck.Checked = singleLocked;
            this.subfoldersCheck.Enabled = locked = !singleLocked;
            this.includeLockedCheck.Enabled = locked;
            // The title starts with the single node's text, or a fixed string when there are
            // several nodes.
            this.Text = (this.Nodes.Count == 1 ? this.Nodes[0].Text : StringTable.wZ()) + StringTable.wz();
        }

        /// <summary>
        /// Visits each root and, through NodeHelper.FindAdjacentNode, the nodes after it. For each
        /// node it can rewrite the node's own path and the paths of its Context child entries,
        /// updates the counters and progress bar, and stops early on a confirmed Escape. Returns
        /// Cancel after a confirmed stop and OK otherwise.
        /// </summary>
        public DialogResult ProcessNodes(List<TreeNode> nodes, bool dryRun, bool includeChildren) {
            DialogResult result = DialogResult.OK;
            this.IsBusy = true;
            int stepCount = 0;
            int folderCount = 0;
            int itemCount = 0;
            // Maximum holds the node total that OkButton_Click counted before this call.
            int maximum = this.progressBar.Maximum;
            bool changed;
            bool skipExisting = this.skipExistingCheck.Checked;
            bool requireTarget = this.requireTargetCheck.Checked;
            // itemsOnlyRadio sets only renameItems, foldersOnlyRadio sets only renameFolders, and
            // bothRadio sets both.
            bool renameFolders = !this.itemsOnlyRadio.Checked;
            bool renameItems = !this.foldersOnlyRadio.Checked;
            bool includeLocked = this.includeLockedCheck.Checked;

            foreach (TreeNode root in nodes) {
                TreeNode node = root;
                // A locked root is skipped together with everything after it, unless both
                // includeLocked and includeChildren are set.
                if ((((TreeItem)node.Tag).Created & 1L) == 0L || includeLocked && includeChildren) {
                    do {
                        changed = true;
                        this.progressBar.PerformStep();
                        // The left operand reads stepCount before the increment, and the divisor
                        // uses the new value. With maximum 25, step 0 gives 25 − 1 = 24, so the
                        // divisor is 10 and DoEvents runs. At step 15, 25 − 16 = 9, so the divisor
                        // is 1 and DoEvents runs on every remaining step.
                        if (stepCount++ % (maximum - stepCount > 10 ? 10 : 1) == 0) {
                            Application.DoEvents();
                        }
                        // The lock test is repeated because nodes reached after the root can have
                        // their own bit 1.
                        if ((((TreeItem)node.Tag).Created & 1L) == 0L || includeLocked && includeChildren) {
                            if (renameFolders) {
                                // Replace swaps every occurrence of the From text,
                                // case-sensitively. The case-insensitive comparison that follows
                                // treats a result that differs only in case as no change.
                                string newPath = ((TreeItem)node.Tag).FullPath.Replace(this.fromCombo.Text, this.toCombo.Text);
                                if (((TreeItem)node.Tag).FullPath.Equals(newPath, StringComparison.OrdinalIgnoreCase)) {
                                    changed = false;
                                } else if (((TreeItem)node.Tag).Kind == 1) {
                                    if (!dryRun) {
                                        if (skipExisting && Directory.Exists(((TreeItem)node.Tag).FullPath) || requireTarget && !Directory.Exists(newPath)) {
                                            changed = false;
                                        }
                                    } else {
                                        changed = false;
                                    }
                                } else if (((TreeItem)node.Tag).Kind == 2) {
                                    if (!dryRun) {
                                        if (skipExisting && File.Exists(((TreeItem)node.Tag).FullPath) || (requireTarget && !File.Exists(newPath))) {
                                            changed = false;
                                        }
                                    } else {
                                        changed = false;
                                    }
                                } else {
                                    changed = false;
                                }
                                // Only paths that start with the From text are rewritten. A From
                                // text that occurs only later in the path leaves the node
                                // unchanged even though Replace produced a different string.
                                if (changed && ((TreeItem)node.Tag).FullPath.StartsWith(this.fromCombo.Text)) {
                                    folderCount++;
                                    this.foldersCountLabel.Text = folderCount.ToString();
                                    // The AddNode calls with true before the change and false
                                    // after it bracket the rewrite, both using the current
                                    // ChangeCount.
                                    fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.XA(), fenbeTix.ItemCatalog.ChangeCount, true, node);
                                    ((TreeItem)node.Tag).FullPath = newPath;
                                    fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                                    fenbeTix.ItemCatalog.ChangeCount = fenbeTix.ItemCatalog.ChangeCount | 1;
                                    // When RefreshNodeState returns true, bit 0x4000000000000000
                                    // is set in Created, the colour is applied again and the node
                                    // is expanded.
                                    if (fenbeTix.ItemCatalog.RefreshNodeState(node, true, false, false, 0)) {
                                        TreeItem item = (TreeItem)node.Tag;
                                        item.Created = item.Created | 0x4000000000000000L;
                                        fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                                        fenbeTix.ItemCatalog.ExpandNode(node);
                                    }
                                    fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.XA(), fenbeTix.ItemCatalog.ChangeCount, false, node);
                                }
                            }
                            // changed is reset here, so below it records whether at least one
                            // child entry was rewritten.
                            if (renameItems) {
                                changed = false;
                                int counter = 0;
                                fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.Xa(), fenbeTix.ItemCatalog.ChangeCount, true, node);

                                foreach (TreeNode child in ((TreeItem)node.Tag).Context.Nodes) {
                                    if (counter++ % 10 == 0) {
                                        Application.DoEvents();
                                    }
                                    // For a child, skipExisting tests the child's current file.
                                    // requireTarget then demands that the rewritten file exists.
                                    // Unlike folders, there is no StartsWith test.
                                    if (!skipExisting || !File.Exists(((TreeItem)child.Tag).FullPath)) {
                                        string newItemPath = ((TreeItem)child.Tag).FullPath.Replace(this.fromCombo.Text, this.toCombo.Text);
                                        if (!newItemPath.Equals(((TreeItem)child.Tag).FullPath, StringComparison.OrdinalIgnoreCase)) {
                                            if (!requireTarget || File.Exists(newItemPath)) {
                                                changed = true;
                                                this.itemsCountLabel.Text = (++itemCount).ToString();
                                                ((TreeItem)child.Tag).FullPath = newItemPath;
                                            }
                                        }
                                    }
                                }
                                // The node is recoloured and refreshed once, and only if some
                                // child changed. ChangeCount bit 1 is set the same way as for
                                // folders.
                                if (changed) {
                                    fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                                    fenbeTix.ItemCatalog.ChangeCount = fenbeTix.ItemCatalog.ChangeCount | 1;
                                    if (fenbeTix.ItemCatalog.RefreshNodeState(node, true, false, false, 0)) {
                                        TreeItem item = (TreeItem)node.Tag;
                                        item.Created = item.Created | 0x4000000000000000L;
                                        fenbeTix.ItemCatalog.ApplyNodeColor(node, false, false);
                                        fenbeTix.ItemCatalog.ExpandNode(node);
                                    }
                                }
                                fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.Xa(), fenbeTix.ItemCatalog.ChangeCount, false, node);
                            }
                            // Cancel sets JobKeyPressed to Escape. Breaking here leaves the inner walk of
                            // the current root. The check after the walk then skips later roots.
                            if (fenbeTix.JobKeyPressed == Keys.Escape && fenbeTix.ConfirmDialog(StringTable.XB(), StringTable.Ea(), StringTable.Xb())) {
                                result = DialogResult.Cancel;
                                break;
                            }
                        }
                        // Uses the same arguments as the counting loop in OkButton_Click, so the
                        // walk follows the same node order it counted.
                        node = NodeHelper.FindAdjacentNode(root, true, includeChildren, true, false, true, node);
                    } while (node != null);
                    if (result == DialogResult.Cancel) {
                        break;
                    }
                }
            }
            // IsBusy is cleared before the final DoEvents, so a close request handled there is no
            // longer turned into an Escape request.
            this.IsBusy = false;
            Application.DoEvents();
            return result;
        }

        /// <summary>
        /// The job runs only while Outcome is still Cancel. After a successful run, the next click
        /// skips to Close.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e) {
            if (this.Outcome == DialogResult.Cancel) {
                char[] invalidChars = Path.GetInvalidPathChars();
                // The From text is rejected when it equals StringTable.GetString0() or contains a
                // character from Path.GetInvalidPathChars(). The To text is checked the same way
                // below.
                if (this.fromCombo.Text == StringTable.GetString0() || this.fromCombo.Text.IndexOfAny(invalidChars) > -1) {
                    MessageDialog errorDialog = new MessageDialog(StringTable.XC(), StringTable.GetString0(), StringTable.Xc(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                    errorDialog.ShowDialog();
                    errorDialog.Dispose();
                    return;
                }
                if (this.toCombo.Text == StringTable.GetString0() || this.toCombo.Text.IndexOfAny(invalidChars) > -1) {
                    MessageDialog errorDialog = new MessageDialog(StringTable.XD(), StringTable.GetString0(), StringTable.Xd(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                    errorDialog.ShowDialog();
                    errorDialog.Dispose();
                    return;
                }
                // When the target folder is missing, a warning is shown, and only a No result lets
                // the job go on.
                if (!Directory.Exists(this.toCombo.Text)) {
                    MessageDialog warningDialog = new MessageDialog(StringTable.XE() + (this.requireTargetCheck.Checked ? StringTable.XF() : StringTable.Xe()), StringTable.GetString0(), StringTable.Xf(), this.Font, SystemIcons.Warning, 3, DialogResult.None, this.requireTargetCheck.Checked ? DialogResult.None : DialogResult.No, this.requireTargetCheck.Checked ? DialogResult.OK : DialogResult.Yes) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                    DialogResult answer = warningDialog.ShowDialog();
                    warningDialog.Dispose();
                    if (answer != DialogResult.No) {
                        return;
                    }
                }
                // Clears any earlier Escape so that it does not stop the new run at its first
                // node.
                fenbeTix.JobKeyPressed = Keys.None;
                int total = 0;
                bool includeChildren = this.subfoldersCheck.Checked;
                // Each root is counted, including locked roots that ProcessNodes will skip, plus
                // every node FindAdjacentNode returns until null.
                foreach (TreeNode root in this.Nodes) {
                    TreeNode current = root;
                    while (true) {
                        total++;
                        TreeNode next = NodeHelper.FindAdjacentNode(root, true, includeChildren, true, false, true, current);
                        current = next;
                        if (next == null) {
                            break;
                        }
                    }
                }
                this.progressBar.Maximum = total;
                this.progressBar.Minimum = 0;
                this.progressBar.Step = 1;
                this.okButton.Enabled = false;
                // Both texts are given the StringTable.GetString20() ending, as the browse buttons
                // do, before ProcessNodes uses them in Replace.
                if (!(this.fromCombo.Text.EndsWith(StringTable.GetString20()))) {
                    this.fromCombo.Text += StringTable.GetString20();
                }
                if (!(this.toCombo.Text.EndsWith(StringTable.GetString20()))) {
                    this.toCombo.Text += StringTable.GetString20();
                }
                // Each path is moved to the front of the list, which is capped at 20 entries. With
                // 20 entries and an absent From text, index 19 is removed and the text is inserted
                // at 0, leaving 20. A From text already present is removed first, leaving at most
                // 19, so nothing is trimmed. To is inserted last, so it ends at index 0.
                if (fenbeTix.ExtensionRegistry.eyc.Contains(this.fromCombo.Text)) {
                    fenbeTix.ExtensionRegistry.eyc.RemoveAt(fenbeTix.ExtensionRegistry.eyc.IndexOf(this.fromCombo.Text));
                }
                if (fenbeTix.ExtensionRegistry.eyc.Count >= 20) {
                    fenbeTix.ExtensionRegistry.eyc.RemoveAt(19);
                }
                fenbeTix.ExtensionRegistry.eyc.Insert(0, this.fromCombo.Text);
                if (fenbeTix.ExtensionRegistry.eyc.Contains(this.toCombo.Text)) {
                    fenbeTix.ExtensionRegistry.eyc.RemoveAt(fenbeTix.ExtensionRegistry.eyc.IndexOf(this.toCombo.Text));
                }
                if (fenbeTix.ExtensionRegistry.eyc.Count >= 20) {
                    fenbeTix.ExtensionRegistry.eyc.RemoveAt(19);
                }
                fenbeTix.ExtensionRegistry.eyc.Insert(0, this.toCombo.Text);
                // A cancelled run leaves Outcome as Cancel and falls through to Close.
                if ((this.Outcome = this.ProcessNodes(this.Nodes, false, this.subfoldersCheck.Checked)) != DialogResult.Cancel) {
                    // After success, Cancel is disabled and OK is relabelled, so the user can only
                    // close the form through OK.
                    this.cancelButton.Enabled = false;
                    this.okButton.Text = StringTable.Ve();
                    this.okButton.Enabled = true;
                    this.okButton.Select();
                    return;
                }
            }
            this.Close();
        }

        /// <summary>
        /// While busy, this only sets the Escape request. ProcessNodes checks it after each node
        /// and asks for confirmation.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e) {
            if (this.IsBusy) {
                fenbeTix.JobKeyPressed = Keys.Escape;
                return;
            }
            this.Close();
        }

        /// <summary>
        /// The chosen folder gets the StringTable.GetString20() ending and is added to the sorted
        /// item list.
        /// </summary>
        private void BrowseFromButton_Click(object sender, EventArgs e) {
            this.folderBrowser.Description = StringTable.XG();
            this.folderBrowser.ShowNewFolderButton = false;
            if (this.folderBrowser.ShowDialog() == DialogResult.OK) {
                this.fromCombo.Text = this.folderBrowser.SelectedPath + StringTable.GetString20();
                this.fromCombo.Items.Add(this.folderBrowser.SelectedPath + StringTable.GetString20());
            }
        }

        private void BrowseToButton_Click(object sender, EventArgs e) {
            this.folderBrowser.Description = StringTable.Xg();
            this.folderBrowser.ShowNewFolderButton = false;
            if (this.folderBrowser.ShowDialog() == DialogResult.OK) {
                this.toCombo.Text = this.folderBrowser.SelectedPath + StringTable.GetString20();
                this.toCombo.Items.Add(this.folderBrowser.SelectedPath + StringTable.GetString20());
            }
        }

        /// <summary>
        /// Opens the help topic stored in fenbeTix.PathRenameHelpTopic.
        /// </summary>
        private void HelpButton_Click(object sender, EventArgs e) {
            fenbeTix.ShowHelpTopic(fenbeTix.PathRenameHelpTopic);
        }

        /// <summary>
        /// While busy, closing is refused and turned into an Escape request. Otherwise the form's
        /// DialogResult becomes Outcome.
        /// </summary>
        private void PathRenameForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.IsBusy) {
                fenbeTix.JobKeyPressed = Keys.Escape;
                e.Cancel = true;
                return;
            }
            base.DialogResult = this.Outcome;
        }

        /// <summary>
        /// includeLockedCheck is enabled only while subfoldersCheck is checked, and unchecking
        /// subfolders also unchecks it. For example, when subfolders goes from true to false,
        /// includeLocked becomes disabled and false.
        /// </summary>
        private void SubfoldersCheck_CheckedChanged(object sender, EventArgs e) {
            this.includeLockedCheck.Checked &= !(this.includeLockedCheck.Enabled = this.subfoldersCheck.Checked);
        }

        /// <summary>
        /// Checking includeLocked forces subfolders checked and disables it, and unchecking
        /// re-enables it without changing its state. Together with the handler above, this keeps
        /// includeLocked from being on without subfolders, the only pairing in which ProcessNodes
        /// honours it.
        /// </summary>
        private void IncludeLockedCheck_CheckedChanged(object sender, EventArgs e) {
            this.subfoldersCheck.Checked |= !(this.subfoldersCheck.Enabled = !this.includeLockedCheck.Checked);
        }

        /// <summary>
        /// Only the first dropped path is used, and only when it is an existing directory. No
        /// ending is appended here; OkButton_Click adds it later.
        /// </summary>
        private void PathCombo_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                object data;
                if ((data = e.Data.GetData(DataFormats.FileDrop, false)) != null) {
                    string[] paths = (string[])data;
                    if (Directory.Exists(paths[0])) {
                        ((ComboBox)sender).Text = paths[0];
                    }
                }
            }
        }

        /// <summary>
        /// A file drop is accepted as Copy, and anything else is refused.
        /// </summary>
        private void PathCombo_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Disposes the container that holds the tooltip, then the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. ExtraOptionCheck and hiddenOptionCheck are
        /// created but kept invisible.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PathRenameForm));
            this.ExtraOptionCheck = new CheckBox();
            this.includeLockedCheck = new CheckBox();
            this.itemsCountLabel = new Label();
            this.itemsCaptionLabel = new Label();
            this.modeLabel = new Label();
            this.itemsOnlyRadio = new RadioButton();
            this.foldersOnlyRadio = new RadioButton();
            this.bothRadio = new RadioButton();
            this.requireTargetCheck = new CheckBox();
            this.helpButton = new Button();
            this.hiddenOptionCheck = new CheckBox();
            this.foldersCountLabel = new Label();
            this.foldersCaptionLabel = new Label();
            this.browseFromButton = new Button();
            this.browseToButton = new Button();
            this.titleLabel = new Label();
            this.progressBar = new ProgressBar();
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.skipExistingCheck = new CheckBox();
            this.toLabel = new Label();
            this.fromLabel = new Label();
            this.subfoldersCheck = new CheckBox();
            this.toCombo = new ComboBox();
            this.fromCombo = new ComboBox();
            this.toolTip = new ToolTip(this.components);
            this.folderBrowser = new FolderBrowserDialog();
            base.SuspendLayout();
            this.ExtraOptionCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ExtraOptionCheck.AutoSize = true;
            this.ExtraOptionCheck.Location = new System.Drawing.Point(11, 292);
            this.ExtraOptionCheck.Name = StringTable.XH();
            this.ExtraOptionCheck.Size = new System.Drawing.Size(0xe7, 0x13);
            this.ExtraOptionCheck.TabIndex = 0x31;
            this.ExtraOptionCheck.Text = StringTable.Xh();
            this.ExtraOptionCheck.Visible = false;
            this.includeLockedCheck.AutoSize = true;
            this.includeLockedCheck.Location = new System.Drawing.Point(11, 0xda);
            this.includeLockedCheck.Name = StringTable.XI();
            this.includeLockedCheck.Size = new System.Drawing.Size(0x9b, 0x13);
            this.includeLockedCheck.TabIndex = 40;
            this.includeLockedCheck.Text = StringTable.Xi();
            this.includeLockedCheck.CheckedChanged += new EventHandler(this.IncludeLockedCheck_CheckedChanged);
            this.itemsCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.itemsCountLabel.Location = new System.Drawing.Point(0x157, 0xfb);
            this.itemsCountLabel.Name = StringTable.XJ();
            this.itemsCountLabel.Size = new System.Drawing.Size(70, 0x10);
            this.itemsCountLabel.TabIndex = 0x2c;
            this.itemsCountLabel.Text = StringTable.EG();
            this.itemsCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.itemsCaptionLabel.AutoSize = true;
            this.itemsCaptionLabel.Location = new System.Drawing.Point(0xca, 0xfb);
            this.itemsCaptionLabel.Name = StringTable.Xj();
            this.itemsCaptionLabel.Size = new System.Drawing.Size(0x87, 15);
            this.itemsCaptionLabel.TabIndex = 0x2b;
            this.itemsCaptionLabel.Text = StringTable.XK();
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(8, 0x6b);
            this.modeLabel.Name = StringTable.Xk();
            this.modeLabel.Size = new System.Drawing.Size(0x86, 15);
            this.modeLabel.TabIndex = 0x20;
            this.modeLabel.Text = StringTable.XL();
            this.modeLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.itemsOnlyRadio.AutoSize = true;
            this.itemsOnlyRadio.Location = new System.Drawing.Point(0x11f, 0x87);
            this.itemsOnlyRadio.Name = StringTable.Xl();
            this.itemsOnlyRadio.Size = new System.Drawing.Size(0x7b, 0x13);
            this.itemsOnlyRadio.TabIndex = 0x23;
            this.itemsOnlyRadio.Text = StringTable.XM();
            this.itemsOnlyRadio.UseVisualStyleBackColor = true;
            this.foldersOnlyRadio.AutoSize = true;
            this.foldersOnlyRadio.Location = new System.Drawing.Point(0xb3, 0x87);
            this.foldersOnlyRadio.Name = StringTable.Xm();
            this.foldersOnlyRadio.Size = new System.Drawing.Size(0x5d, 0x13);
            this.foldersOnlyRadio.TabIndex = 0x22;
            this.foldersOnlyRadio.Text = StringTable.XN();
            this.foldersOnlyRadio.UseVisualStyleBackColor = true;
            this.bothRadio.AutoSize = true;
            this.bothRadio.Checked = true;
            this.bothRadio.Location = new System.Drawing.Point(11, 0x87);
            this.bothRadio.Name = StringTable.Xn();
            this.bothRadio.Size = new System.Drawing.Size(0x97, 0x13);
            this.bothRadio.TabIndex = 0x21;
            this.bothRadio.TabStop = true;
            this.bothRadio.Text = StringTable.XO();
            this.bothRadio.UseVisualStyleBackColor = true;
            this.requireTargetCheck.AutoSize = true;
            this.requireTargetCheck.Location = new System.Drawing.Point(11, 180);
            this.requireTargetCheck.Name = StringTable.Xo();
            this.requireTargetCheck.Size = new System.Drawing.Size(0x119, 0x13);
            this.requireTargetCheck.TabIndex = 0x25;
            this.requireTargetCheck.Text = StringTable.XP();
            this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpButton.Location = new System.Drawing.Point(0x105, 0x124);
            this.helpButton.Name = StringTable.um();
            this.helpButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.helpButton.TabIndex = 0x2d;
            this.helpButton.Text = StringTable.pY();
            this.toolTip.SetToolTip(this.helpButton, StringTable.wQ());
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new EventHandler(this.HelpButton_Click);
            this.hiddenOptionCheck.AutoSize = true;
            this.hiddenOptionCheck.Enabled = false;
            this.hiddenOptionCheck.Location = new System.Drawing.Point(0xb1, 0xca);
            this.hiddenOptionCheck.Name = StringTable.Xp();
            this.hiddenOptionCheck.Size = new System.Drawing.Size(0xb2, 0x13);
            this.hiddenOptionCheck.TabIndex = 0x27;
            this.hiddenOptionCheck.Text = StringTable.XQ();
            this.hiddenOptionCheck.UseVisualStyleBackColor = true;
            this.hiddenOptionCheck.Visible = false;
            this.foldersCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.foldersCountLabel.Location = new System.Drawing.Point(0x7e, 0xfb);
            this.foldersCountLabel.Name = StringTable.Xq();
            this.foldersCountLabel.Size = new System.Drawing.Size(70, 0x10);
            this.foldersCountLabel.TabIndex = 0x2a;
            this.foldersCountLabel.Text = StringTable.EG();
            this.foldersCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.foldersCaptionLabel.AutoSize = true;
            this.foldersCaptionLabel.Location = new System.Drawing.Point(10, 0xfb);
            this.foldersCaptionLabel.Name = StringTable.XR();
            this.foldersCaptionLabel.Size = new System.Drawing.Size(110, 15);
            this.foldersCaptionLabel.TabIndex = 0x29;
            this.foldersCaptionLabel.Text = StringTable.Xr();
            this.browseFromButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browseFromButton.Location = new System.Drawing.Point(0x1a8, 0x27);
            this.browseFromButton.Name = StringTable.XS();
            this.browseFromButton.Size = new System.Drawing.Size(60, 0x17);
            this.browseFromButton.TabIndex = 0x1c;
            this.browseFromButton.Text = StringTable.Xs();
            this.toolTip.SetToolTip(this.browseFromButton, StringTable.XT());
            this.browseFromButton.Click += new EventHandler(this.BrowseFromButton_Click);
            this.browseToButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browseToButton.Location = new System.Drawing.Point(0x1a8, 0x47);
            this.browseToButton.Name = StringTable.Xt();
            this.browseToButton.Size = new System.Drawing.Size(60, 0x17);
            this.browseToButton.TabIndex = 0x1f;
            this.browseToButton.Text = StringTable.XU();
            this.toolTip.SetToolTip(this.browseToButton, StringTable.Xu());
            this.browseToButton.Click += new EventHandler(this.BrowseToButton_Click);
            this.titleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titleLabel.BackColor = SystemColors.Desktop;
            this.titleLabel.ForeColor = SystemColors.Control;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = StringTable.Uz();
            this.titleLabel.Size = new System.Drawing.Size(0x1f1, 0x18);
            this.titleLabel.TabIndex = 0x19;
            this.titleLabel.Text = StringTable.XV();
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new System.Drawing.Point(11, 270);
            this.progressBar.Name = StringTable.EF();
            this.progressBar.Size = new System.Drawing.Size(0x1d9, 0x10);
            this.progressBar.TabIndex = 0x30;
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(0x14f, 0x124);
            this.cancelButton.Name = StringTable.un();
            this.cancelButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.cancelButton.TabIndex = 0x2e;
            this.cancelButton.Text = StringTable.CachedString962();
            this.toolTip.SetToolTip(this.cancelButton, StringTable.Xv());
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(0x199, 0x124);
            this.okButton.Name = StringTable.ud();
            this.okButton.Size = new System.Drawing.Size(0x4b, 0x17);
            this.okButton.TabIndex = 0x2f;
            this.okButton.Text = StringTable.uU();
            this.toolTip.SetToolTip(this.okButton, StringTable.XW());
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.skipExistingCheck.AutoSize = true;
            this.skipExistingCheck.Location = new System.Drawing.Point(11, 160);
            this.skipExistingCheck.Name = StringTable.Xw();
            this.skipExistingCheck.Size = new System.Drawing.Size(0x149, 0x13);
            this.skipExistingCheck.TabIndex = 0x24;
            this.skipExistingCheck.Text = StringTable.XX();
            this.toLabel.Location = new System.Drawing.Point(8, 0x47);
            this.toLabel.Name = StringTable.EJ();
            this.toLabel.Size = new System.Drawing.Size(0x81, 0x18);
            this.toLabel.TabIndex = 29;
            this.toLabel.Text = StringTable.Xx();
            this.toLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.fromLabel.Location = new System.Drawing.Point(8, 0x27);
            this.fromLabel.Name = StringTable.dZ();
            this.fromLabel.Size = new System.Drawing.Size(0x81, 0x18);
            this.fromLabel.TabIndex = 0x1a;
            this.fromLabel.Text = StringTable.XY();
            this.fromLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.subfoldersCheck.AutoSize = true;
            this.subfoldersCheck.Location = new System.Drawing.Point(11, 0xc7);
            this.subfoldersCheck.Name = StringTable.ve();
            this.subfoldersCheck.Size = new System.Drawing.Size(0x93, 0x13);
            this.subfoldersCheck.TabIndex = 0x26;
            this.subfoldersCheck.Text = StringTable.Xy();
            this.subfoldersCheck.CheckedChanged += new EventHandler(this.SubfoldersCheck_CheckedChanged);
            this.toCombo.AllowDrop = true;
            this.toCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toCombo.Location = new System.Drawing.Point(0x8f, 0x48);
            this.toCombo.Name = StringTable.XZ();
            this.toCombo.Size = new System.Drawing.Size(0x119, 0x17);
            this.toCombo.Sorted = true;
            this.toCombo.TabIndex = 0x1e;
            this.toCombo.DragDrop += new DragEventHandler(this.PathCombo_DragDrop);
            this.toCombo.DragEnter += new DragEventHandler(this.PathCombo_DragEnter);
            this.fromCombo.AllowDrop = true;
            this.fromCombo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.fromCombo.Location = new System.Drawing.Point(0x8f, 0x28);
            this.fromCombo.Name = StringTable.Xz();
            this.fromCombo.Size = new System.Drawing.Size(0x119, 0x17);
            this.fromCombo.Sorted = true;
            this.fromCombo.TabIndex = 0x1b;
            this.fromCombo.DragDrop += new DragEventHandler(this.PathCombo_DragDrop);
            this.fromCombo.DragEnter += new DragEventHandler(this.PathCombo_DragEnter);
            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new System.Drawing.Size(0x1f1, 320);
            base.Controls.Add(this.ExtraOptionCheck);
            base.Controls.Add(this.includeLockedCheck);
            base.Controls.Add(this.itemsCountLabel);
            base.Controls.Add(this.itemsCaptionLabel);
            base.Controls.Add(this.modeLabel);
            base.Controls.Add(this.itemsOnlyRadio);
            base.Controls.Add(this.foldersOnlyRadio);
            base.Controls.Add(this.bothRadio);
            base.Controls.Add(this.requireTargetCheck);
            base.Controls.Add(this.helpButton);
            base.Controls.Add(this.hiddenOptionCheck);
            base.Controls.Add(this.foldersCountLabel);
            base.Controls.Add(this.foldersCaptionLabel);
            base.Controls.Add(this.browseFromButton);
            base.Controls.Add(this.browseToButton);
            base.Controls.Add(this.titleLabel);
            base.Controls.Add(this.progressBar);
            base.Controls.Add(this.cancelButton);
            base.Controls.Add(this.okButton);
            base.Controls.Add(this.skipExistingCheck);
            base.Controls.Add(this.toLabel);
            base.Controls.Add(this.fromLabel);
            base.Controls.Add(this.subfoldersCheck);
            base.Controls.Add(this.toCombo);
            base.Controls.Add(this.fromCombo);
            this.Font = new System.Drawing.Font(StringTable.dz(), 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Icon = (Icon)resources.GetObject(StringTable.rj());
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = StringTable.xA();
            this.Text = StringTable.XB();
            this.toolTip.SetToolTip(this, StringTable.xa());
            base.FormClosing += new FormClosingEventHandler(this.PathRenameForm_FormClosing);
            base.Load += new EventHandler(this.PathRenameForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
