/*
 * Runs one tree operation in a dialog, chosen by Mode: 0 adds paths as nodes under the first
 * selected node, 1 updates flags across a subtree, 2 rescans the selected nodes, and 3 compares a
 * folder on disk with them. The constructor stores the caller's nodes, paths and filters, and
 * HandleLoad enables only the control groups that suit the mode and seeds the checkboxes.
 * HandleStartClick turns the ticked options into bit flags and hands the work to the progress
 * panel and the shared fenbeTix.fenbeTix catalog, between a BeginTreeUpdate and EndTreeUpdate
 * pair. On success Mode becomes -1, so Start then closes the form and HandleFormClosing reports
 * OK. While IsProcessing is true, Cancel and closing set JobKeyPressed to Escape and the form
 * stays open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Explorer;

namespace App.Ui
{
    public partial class ImportForm : Form {
        public const int DefaultLimit = 1000;
        /// <summary>
        /// Mode picks the branch in HandleLoad, HandleStartClick and HandleHelpClick. After a
        /// successful run it is set to -1, which turns the next Start click into Close and makes
        /// HandleFormClosing return OK. IsProcessing is true only while a HandleStartClick branch
        /// is running.
        /// </summary>
        public bool IsProcessing = false; public bool Recursive; public int Mode = 0; public int ParentIndex; public List<string> SourcePaths;
        public bool DefaultApplyAll; public DialogResult Result; public int Sequence; public List<ulong> Filters = new List<ulong>(); public List<TreeNode> SelectedNodes; public List<ulong> LinkedIds = new List<ulong>();
        /// <summary>
        /// Read only by the compare branch (Mode 3), which passes it to ClearFlagOnNodes and
        /// MarkMatchingNodes.
        /// </summary>
        public Dictionary<TreeNode, TimestampCache> NodeMap;
        /// <summary>
        /// nodes must hold at least one node whose Tag is a TreeItem, because nodes[0] is cast at
        /// once. A null or empty list throws here, before the form is shown.
        /// </summary>
        public ImportForm(int mode, List<TreeNode> nodes, int parentIndex, bool recursive, List<string> paths, string title, string message, bool applyAll, Dictionary<TreeNode, TimestampCache> nodeMap, List<ulong> filters, int sequence) {
            this.InitializeComponent();
            // LinkedIds starts as the Hashes of the first node's TreeItem. A non-empty list
            // changes the filter button caption and, in Mode 0, restricts the ids handed to
            // AddFileNode. Filters replaces the empty list made by the field initializer.
            this.Mode = mode; this.ParentIndex = parentIndex; this.SourcePaths = paths; this.SelectedNodes = nodes; this.Recursive = recursive; this.Text = title; this.statusLabel.Text = message; this.DefaultApplyAll = applyAll; this.Sequence = sequence; this.Filters = filters; this.startButton.Text = Resources.StringTable.StartText(); this.LinkedIds = ((TreeItem)nodes[0].Tag).Hashes;
            this.NodeMap = nodeMap;
        }
        /// <summary>
        /// Needs Owner to be set, because its location and size are read to centre this form
        /// without a null check.
        /// </summary>
        private void HandleLoad(object sender, EventArgs e) {
            if (fenbeTix.fenbeTix.DialogFont != null) {
                this.Font = fenbeTix.fenbeTix.DialogFont;
            }
            // Centres this form on its owner. For example, an owner at X 100 with width 800 and a
            // form 600 wide gives X = 100 + (800 - 600) / 2 = 200. Y is worked out the same way
            // from the heights.
            this.Location = new Point(this.Owner.Location.X + (this.Owner.Width - this.Width) / 2, this.Owner.Location.Y + (this.Owner.Height - this.Height) / 2);
            // Options 1, 2 and 5 start from bits 134217728, 67108864 and 33554432 of the first
            // node's Created value. The Mode 0 branch of HandleStartClick writes those same bits
            // back from the same checkboxes. Option 3 starts from a registry default.
            this.optionCheck1.Checked = (((TreeItem)this.SelectedNodes[0].Tag).Created & 134217728L) != 0; this.optionCheck2.Checked = (((TreeItem)this.SelectedNodes[0].Tag).Created & 67108864L) != 0; this.optionCheck5.Checked = (((TreeItem)this.SelectedNodes[0].Tag).Created & 33554432L) != 0; this.optionCheck3.Checked = fenbeTix.fenbeTix.ExtensionRegistry.DefaultOption3;
            switch (this.Mode) {
                case 0:
                    // Mode 0 is the only mode that enables modeGroup. Its radios and combo drive
                    // all of the flag building in HandleStartClick.
                    this.modeGroup.Enabled = true; this.archiveGroup.Enabled = true; this.Icon = IconResources.ImportIcon();
                    break;
                case 2:
                    this.rescanGroup.Enabled = true;this.archiveGroup.Enabled = true; this.Icon = IconResources.RescanIcon();
                    // A first node of Kind 2, or a non-recursive run, clears and disables rescan
                    // option 1.
                    if (((TreeItem)this.SelectedNodes[0].Tag).Kind == 2 || !this.Recursive) {
                        this.rescanOption1Check.Enabled = this.rescanOption1Check.Checked = false;
                    }
                    // optionsGroup is set from rescan option 1 only once, at load. The designer
                    // leaves that box unticked, so here it is enabled only if something else
                    // ticked it earlier.
                    this.optionsGroup.Enabled = this.rescanOption1Check.Checked;
                    break;
                case 3:
                    // The compare mode shows its first source path in the read-only path box and
                    // turns the option checkboxes off.
                    this.compareGroup.Enabled = true; this.optionsGroup.Enabled = false; this.pathTextBox.Text = this.SourcePaths[0]; this.Icon = IconResources.CompareIcon();
                    break;
            }
            // Mode 1 has no case above, so no group is enabled for it and only these shared
            // defaults apply. typeCombo index 0 adds no type flags in HandleStartClick.
            this.applyAllCheck.Checked = this.DefaultApplyAll; this.levelCheck.Checked = true; this.levelRadio1.Checked = true; this.AcceptButton = this.startButton; this.CancelButton = this.cancelButton; this.ActiveControl = this.startButton; this.typeCombo.SelectedIndex = 0; this.closeWhenDoneCheck.Checked = fenbeTix.fenbeTix.ExtensionRegistry.CloseWhenDone;
            this.UpdateStartText();
            // The catalog's UI style is switched off while this dialog is open. HandleFormClosing
            // switches it back on, but only once no job is running.
            fenbeTix.fenbeTix.UiStyle.Enabled = false; fenbeTix.fenbeTix.UiStyle.Apply(fenbeTix.fenbeTix.ItemCatalog, false);
        }
        /// <summary>
        /// Sets the filter button caption, not the Start button's, from whether LinkedIds holds any
        /// ids. It runs at load and again after the filter dialog closes, so the caption follows
        /// the list's count at that moment.
        /// </summary>
        public void UpdateStartText() {
            if (this.LinkedIds.Count != 0) {
                this.filterButton.Text = Resources.StringTable.FilterSetText();
            }
            else {
                this.filterButton.Text = Resources.StringTable.FilterNoneText();
            }
        }
        /// <summary>
        /// Each run first empties the catalog's PendingNodes. A form already in Mode -1 just
        /// closes, because its Start button now reads Close.
        /// </summary>
        private void HandleStartClick(object sender, EventArgs e) {
            fenbeTix.fenbeTix.ItemCatalog.PendingNodes.Clear();
            if (this.Mode == -1) {
                this.Close(); return;
            }
            // JobKeyPressed is reset to None at the start of each run. HandleCancelClick and
            // HandleFormClosing set it to Escape while IsProcessing is true. level and depthMode
            // both start at 0.
            int depthMode; int level = (depthMode = 0); bool useLinked = false; bool subOption = false; bool option4; bool ok = true; fenbeTix.fenbeTix.ItemCatalog.TopNodes = this.SelectedNodes; long folderFlags = 0L, itemFlags = 0L, typeFlags = 0L; int folderCount, fileCount; fenbeTix.fenbeTix.JobKeyPressed = Keys.None;
            // The registry is reloaded, then one id-keyed dictionary is built from the catalog's
            // three entry collections. The update and rescan branches use it directly. Its keys
            // are the default id list.
            fenbeTix.fenbeTix.ExtensionRegistry.Reload(); Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>(); fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, false); fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, false); fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.Entries, false);
            // The linked ids are used only while the filter button is enabled and the list is
            // non-empty. HandleModeClick disables the button for radio 3, and for radio 2 with the
            // sub option ticked, so those choices always fall back to every id in entries.
            List<ulong> ids; if (this.filterButton.Enabled && this.LinkedIds.Count != 0) {
                useLinked = true; ids = this.LinkedIds;
            } else {
                ids = new List<ulong>(entries.Keys);
            }
            Dictionary<string, List<ulong>> extensionMap = fenbeTix.fenbeTix.MapKeysByExtension(entries, ids);
            // Start is disabled so it cannot be clicked again during the run. Only the success
            // paths enable it again, after renaming it to Close. The cursor and tree update are
            // restored together at the end.
            Cursor previousCursor = Cursor.Current; Cursor.Current = Cursors.WaitCursor; fenbeTix.fenbeTix.ItemCatalog.BeginTreeUpdate(); this.startButton.Enabled = false;
            bool applyAll = this.applyAllCheck.Checked; bool flatten = this.flattenCheck.Checked;
            bool confirmAdd, confirmOption1, confirmOption2, confirmAddAgain, confirmPath, confirmPathAgain; int index; bool added; TreeNode target; bool promptDone; Dictionary<string, TreeNode> folderNodes; DialogResult archiveChoice; string historyText; bool warned;
            switch (this.Mode) {
                case 0:
                    this.IsProcessing = true;
                    // itemFlags collects the per-item choices: option 1 (only if enabled) gives
                    // 134217728, option 2 gives 67108864, radio 2 gives 1, and option 3 gives
                    // 16777216. Bit 4611686018427387904 is always set.
                    itemFlags |= ((this.optionCheck1.Enabled && this.optionCheck1.Checked) ? 134217728L : 0L);itemFlags |= (this.optionCheck2.Checked ? 67108864L : 0L);itemFlags |= (this.modeRadio2.Checked ? 1L : 0L);itemFlags |= (this.optionCheck3.Checked ? 16777216L : 0L);itemFlags |= 4611686018427387904L;
                    // folderFlags records the radio as bit 1 (radio 2) or bit 2 (radio 3), plus
                    // bit 16777216 when option 3 is ticked and radio 1 is not. depthMode becomes
                    // -1 only when option 5 is both ticked and enabled.
                    folderFlags |= (this.modeRadio2.Checked ? 1L : 0L);folderFlags |= (this.modeRadio3.Checked ? 2L : 0L);folderFlags |= (!this.modeRadio1.Checked && this.optionCheck3.Checked ? 16777216L : 0L);depthMode = ((this.optionCheck5.Checked && this.optionCheck5.Enabled) ? -1 : 0);
                    // With radio 2, folders inherit every item flag plus option 5's bit and the
                    // sub option's bit 268435456. subOption is captured in the same expression for
                    // the later BuildDirectoryNode call.
                    if ((folderFlags & 1L) != 0) {
                        folderFlags |= itemFlags;folderFlags |= (this.optionCheck5.Checked ? 33554432L : 0L);folderFlags |= ((subOption = this.subOptionCheck.Checked) ? 268435456L : 0L);
                    } else {
                        // Radios 1 and 3 always set bit 33554432 on folders. Radio 3 then merges
                        // the item flags, while radio 1 takes its extra flags from typeCombo.
                        folderFlags |= 33554432L;
                        if ((folderFlags & 2L) != 0) {
                            folderFlags |= itemFlags;
                        }
                        else {
                            // Index 0 adds nothing and index 1 only sets subOption. Indexes 2 to 4
                            // add 1, 268435457 or 2, each plus 16777216 when option 3 is ticked.
                            // For example, index 3 with option 3 ticked gives typeFlags 268435457
                            // | 16777216 = 285212673. That value is later ORed into both flag sets
                            // passed to BuildDirectoryNode.
                            switch (this.typeCombo.SelectedIndex) {
                                case 1:
                                    subOption = true;typeFlags |= (this.optionCheck3.Checked ? 16777216L : 0L);break;
                                case 2:
                                    typeFlags |= 1L;typeFlags |= (this.optionCheck3.Checked ? 16777216L : 0L);break;
                                case 3:
                                    typeFlags |= 268435457L;typeFlags |= (this.optionCheck3.Checked ? 16777216L : 0L);break;
                                case 4:
                                    typeFlags |= 2L;typeFlags |= (this.optionCheck3.Checked ? 16777216L : 0L);break;
                            }
                            folderFlags |= 4611686018427387904L;
                        }
                    }
                    option4 = (this.optionCheck4.Checked && this.optionCheck4.Enabled);
                    // Counters are zeroed and every option group is disabled for the run. Path
                    // confirmation is asked only when the catalog's saved flags touch
                    // ExtendedScanMask and the registry's ConfirmOutside setting is on.
                    this.progressPanel.FilesVisited = (this.progressPanel.FoldersVisited = (this.progressPanel.ItemsMatched = 0));this.progressPanel.FilesFound = (this.progressPanel.FoldersFound = 0);this.optionsGroup.Enabled = (this.modeGroup.Enabled = (this.archiveGroup.Enabled = (this.rescanGroup.Enabled = false)));confirmAdd = fenbeTix.fenbeTix.ExtensionRegistry.ConfirmAdd;confirmOption1 = fenbeTix.fenbeTix.ExtensionRegistry.ConfirmAddOption1;confirmOption2 = fenbeTix.fenbeTix.ExtensionRegistry.ConfirmAddOption2;confirmAddAgain = true;confirmPath = (fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.ExtendedScanMask) != 0 && fenbeTix.fenbeTix.ExtensionRegistry.ConfirmOutside;confirmPathAgain = true;
                    // target, promptDone, folderNodes and archiveChoice carry over from one source
                    // path to the next. A target replaced by ResolveDropTarget, or a remembered
                    // archive answer, therefore applies to later paths too.
                    index = 0;added = false;target = this.SelectedNodes[0];promptDone = false;folderNodes = new Dictionary<string, TreeNode>();archiveChoice = DialogResult.OK;
                    foreach (string source in this.SourcePaths) {
                        // innerFile is reset for each path. It is set only when a file is opened
                        // through its parent folder below.
                        string path = source; string innerFile = null; index++;
                        if (fenbeTix.fenbeTix.AcceptPath(path)) {
                            // Any accepted path that is not an existing file is handled as a
                            // folder.
                            string resolved = path; bool isFolder = !File.Exists(path);
                            // In radio 3 mode a file path may be a shortcut. Its resolved target
                            // replaces resolved only when ResolveShortcutPath returns something
                            // other than GetString0.
                            if (this.modeRadio3.Checked && !isFolder) {
                                string shortcutTarget = Resources.StringTable.GetString0();
                                if (Path.GetExtension(resolved).Equals(Resources.StringTable.ShortcutExtension(), StringComparison.OrdinalIgnoreCase)) {
                                    if ((shortcutTarget = ShellUtils.ResolveShortcutPath(resolved, 1000)) != Resources.StringTable.GetString0()) {
                                        resolved = shortcutTarget;
                                    }
                                }
                                // isFolder is reassigned here: it becomes true when the registry
                                // has a file item for the lower-cased extension of the resolved
                                // path, otherwise the path stays a plain file.
                                if (isFolder = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(resolved).ToLower()) != null) {
                                    if (fenbeTix.fenbeTix.ExtensionRegistry.AskArchiveImport && fenbeTix.fenbeTix.ExtensionRegistry.AskArchiveImport) {
                                        MessageDialog dialog = new MessageDialog(Path.GetFileName(path) + Resources.StringTable.ArchivePromptSuffix(), Resources.StringTable.ArchivePromptTitle(), Resources.StringTable.ArchivePromptNote(), this.Font, SystemIcons.Information, fenbeTix.fenbeTix.ImportHelpTopic, 3, DialogResult.Abort, Resources.StringTable.ArchiveButtonText(), DialogResult.Cancel, Resources.StringTable.GetString0(), DialogResult.OK, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false, Resources.StringTable.ArchiveCheckText(), Resources.StringTable.ArchiveCheckTip(), false, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), false);
                                        // If the user ticks the dialog's third option,
                                        // AskArchiveImport is switched off. Later archives then
                                        // skip the prompt and reuse the last archiveChoice, which
                                        // starts as OK.
                                        dialog.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;archiveChoice = dialog.ShowDialog(); fenbeTix.fenbeTix.ExtensionRegistry.AskArchiveImport = !dialog.ThirdOptionChecked; dialog.Dispose();
                                    }
                                    switch (archiveChoice) {
                                        case DialogResult.OK: case DialogResult.Yes:
                                            // OK or Yes redirects to the parent folder. For
                                            // example, source a\b.lnk resolving to x\y.zip gives
                                            // innerFile x\y.zip, resolved a\b.lnk and path a.
                                            // Cancel stops the loop. Any other answer leaves path
                                            // unchanged.
                                            innerFile = resolved; path = Path.GetDirectoryName(resolved = path);
                                            break;
                                        case DialogResult.Cancel:
                                            ok = false;
                                            break;
                                    }
                                }
                            }
                            if (ok) {
                                if (confirmPath) {
                                    // No skips just this path. Yes keeps going, and confirmPath
                                    // takes confirmPathAgain, which the dialog can clear through
                                    // the ref argument to stop asking. Cancel stops the whole
                                    // loop. The second-to-last flag tells the dialog whether more
                                    // than one path was given.
                                    switch (fenbeTix.fenbeTix.ItemCatalog.ConfirmOverwrite(ref confirmPathAgain, Resources.StringTable.ConfirmAddTitle(), resolved, true, !File.Exists(path), !(SourcePaths.Count == 1), false, null)) {
                                        case DialogResult.No:
                                            continue;
                                        case DialogResult.Yes:
                                            confirmPath = confirmPathAgain;
                                            break;
                                        case DialogResult.Cancel:
                                            ok = false;
                                            break;
                                    }
                                }
                            }
                            if (ok) {
                                bool resolveNew = true; bool resolveChanged = false;
                                // ResolveDropTarget may swap the target through its ref flags. A
                                // null result sets ok to false, which ends the loop after
                                // RefreshCounters.
                                if (ok = (target = NodeHelper.ResolveDropTarget(target, null, false, false, ref resolveNew, ref resolveChanged)) != null) {
                                    if (ok) {
                                        if (confirmAdd) {
                                            // Works like the path confirmation above: No skips the
                                            // path, Yes may switch further prompts off through
                                            // confirmAddAgain, and Cancel aborts.
                                            switch (fenbeTix.fenbeTix.ItemCatalog.ConfirmMerge(ref confirmAddAgain, Resources.StringTable.ConfirmAddTitle(), path, isFolder, confirmOption1, confirmOption2, !(SourcePaths.Count == 1), target)) {
                                                case DialogResult.No:
                                                    continue;
                                                case DialogResult.Yes:
                                                    confirmAdd = confirmAddAgain;
                                                    break;
                                                case DialogResult.Cancel:
                                                    ok = false;
                                                    break;
                                            }
                                        }
                                    }
                                    // For folders, and only while Filters is non-empty, the prompt
                                    // appears until promptDone is set through its ref argument.
                                    // Skip buttons are offered only for several paths, and Ignore
                                    // skips just this path. Sequence may change through its ref
                                    // argument before it reaches AddFileNode.
                                    if (ok && !promptDone && this.Filters.Count != 0 && isFolder) {
                                        string skipText = (this.SourcePaths.Count > 1) ? Resources.StringTable.PromptSkipText() : Resources.StringTable.GetString0(); string skipAllText = (this.SourcePaths.Count > 1) ? Resources.StringTable.PromptSkipAllText() : Resources.StringTable.GetString0();
                                        switch (fenbeTix.fenbeTix.ShowPromptDialog(Resources.StringTable.PromptPrefix() + path + Resources.StringTable.PromptSuffix(), ref this.Sequence, skipText, skipAllText, ref promptDone)) {
                                            case DialogResult.Cancel:
                                                ok = false; break;
                                            case DialogResult.Ignore:
                                                continue;
                                        }
                                    }
                                    if (ok) {
                                        // added records that at least one path reached this point.
                                        // The loop must also finish with ok for the run to count
                                        // as done.
                                        added = true;
                                        if (isFolder) {
                                            this.progressPanel.ProgressBar.Minimum = 0; this.progressPanel.ProgressBar.Step = 1;
                                            // Radio 3 adds the folder as a single node without
                                            // scanning its contents. folderNodes keys that node by
                                            // path, so several inner files from the same folder
                                            // share one node.
                                            if (this.modeRadio3.Checked) {
                                                if (!folderNodes.ContainsKey(path)) {
                                                    // The AddNode call with true comes before the node
                                                    // is added and the call with false after it, both
                                                    // with the same label, ChangeCount and target. Every
                                                    // addition in this method uses that pair.
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, target);
                                                    TreeNode folderNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(target, this.ParentIndex, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(path), path, 0, folderFlags, useLinked, ids, new List<ulong>(), Directory.GetLastWriteTime(path), new FileInfo(path).Attributes, 0, Resources.StringTable.GetString0(), this.Filters, this.Sequence);
                                                    ((TreeItem)folderNode.Tag).FileFlags = new FileInfo(((TreeItem)folderNode.Tag).FullPath).Attributes;
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);
                                                    // Maximum and Value are both set to 1, so the bar
                                                    // shows this single step as complete.
                                                    this.progressPanel.ProgressBar.Maximum = (this.progressPanel.ProgressBar.Value = 1); this.statusLabel.Text = Resources.StringTable.StatusAdding(); this.progressPanel.CurrentPathLabel.Text = path; this.progressPanel.FoldersVisited++; this.progressPanel.FoldersFound++; folderNodes.Add(path, folderNode);
                                                }
                                                if (innerFile != null) {
                                                    // An archive file opened through its parent folder
                                                    // is passed as a one-item list, to go under that
                                                    // folder's node. The second argument is true unless
                                                    // ParentIndex is -1.
                                                    fenbeTix.fenbeTix.ItemCatalog.ShowConfirmDialogWith(folderNodes[path], !(this.ParentIndex == -1), true, true, true, ref confirmPath, new List<object>() { innerFile });
                                                }
                                            } else {
                                                this.statusLabel.Text = Resources.StringTable.StatusCounting();
                                                // depthMode becomes 1 only when option 5 asked for
                                                // -1 and typeFlags has bit 2, which means typeCombo
                                                // index 4.
                                                if (depthMode != 0 && (typeFlags & 2L) != 0) {
                                                    depthMode = 1;
                                                }
                                                // The bar maximum is the counted entries plus one,
                                                // and ok is whether that sum is non-zero. A count of
                                                // -1 gives a maximum of 0 and stops the loop without
                                                // adding the folder.
                                                if (ok = (this.progressPanel.ProgressBar.Maximum = this.progressPanel.CountEntries(Resources.StringTable.CountOperationName(), 0, useLinked, depthMode, false, path, ref ok) + 1) != 0) {
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, target);
                                                    TreeNode newFolderNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(target, this.ParentIndex, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(path), path, 0, folderFlags, useLinked, ids, new List<ulong>(), Directory.GetLastWriteTime(path), new FileInfo(path).Attributes, 0, Resources.StringTable.GetString0(), this.Filters, this.Sequence);
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);
                                                    this.statusLabel.Text = Resources.StringTable.StatusAdding();
                                                    // The folder node is added before its contents are
                                                    // built. If BuildDirectoryNode fails, the node is
                                                    // removed again and ok, now false, ends the loop.
                                                    if (!(ok = this.progressPanel.BuildDirectoryNode(Resources.StringTable.CountOperationName(), 2, newFolderNode, option4, subOption, 0L, depthMode, path, folderFlags | typeFlags, itemFlags | typeFlags, useLinked, ids, extensionMap, applyAll, flatten, fenbeTix.fenbeTix.BatchNumber, this.Filters, this.Sequence))) {
                                                        newFolderNode.Remove();
                                                    }
                                                    this.progressPanel.ProgressBar.PerformStep();
                                                }
                                            }
                                        } else {
                                            // A single file gets a node carrying its hash, length,
                                            // time and attributes. itemFlags & ~3L removes bits 1
                                            // and 2, so radio 2's bit never reaches a file.
                                            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFile(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, target);fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(target, fenbeTix.fenbeTix.ExtensionRegistry.UseSubIndex ? 0 : -1, fenbeTix.fenbeTix.BatchNumber, fenbeTix.fenbeTix.HashCache.Compute(path), 0L, path, 1, itemFlags & ~3L, File.GetLastWriteTime(path), new FileInfo(path).Length, new FileInfo(path).Attributes, 0, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), extensionMap, this.Filters, this.Sequence);fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFile(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);Archive2 archive = null;
                                            // Archives are opened only when Apply All is ticked.
                                            // The lower-cased extension is first rewritten by
                                            // replacing the GetString312 text with the archive
                                            // extension, then compared with that extension.
                                            if (applyAll && (Path.GetExtension(path).ToLower().Replace(Resources.StringTable.GetString312(), Resources.StringTable.ArchiveExtension())) == Resources.StringTable.ArchiveExtension()) {
                                                archive = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(path, true, true);
                                            }
                                            if (archive != null) {
                                                this.progressPanel.ProgressBar.Minimum = 0; this.progressPanel.ProgressBar.Step = 1;
                                                if (this.modeRadio3.Checked) {
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, target);
                                                    // In radio 3 mode the archive becomes one node with
                                                    // bit 2097152 added and is not read.
                                                    TreeNode archiveNode = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(target, this.ParentIndex, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(path), path, 0, folderFlags | 2097152L, useLinked, ids, new List<ulong>(), File.GetLastWriteTime(path), new FileInfo(path).Attributes, 0, Resources.StringTable.GetString0(), this.Filters, this.Sequence);
                                                    ((TreeItem)archiveNode.Tag).FileFlags = new FileInfo(((TreeItem)archiveNode.Tag).FullPath).Attributes;
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);
                                                    this.progressPanel.ProgressBar.Maximum = (this.progressPanel.ProgressBar.Value = 1); this.statusLabel.Text = Resources.StringTable.StatusAdding(); this.progressPanel.CurrentPathLabel.Text = path; this.progressPanel.FoldersVisited++; this.progressPanel.FoldersFound++;
                                                } else {
                                                    this.statusLabel.Text = Resources.StringTable.StatusReadingArchive();
                                                    if (depthMode != 0 && (typeFlags & 2L) != 0) {
                                                        depthMode = 1;
                                                    }
                                                    this.progressPanel.ProgressBar.Maximum = 1;fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, target);
                                                    // This root uses parent index -1 and the flags
                                                    // (folderFlags | 2097152 | 2) & ~16777217, which
                                                    // clears bits 16777216 and 1. For example, radio 2
                                                    // with option 3 ticked gives folderFlags 16777217 |
                                                    // 33554432 | 67108864 | 4611686018427387904 (option
                                                    // 2 and the item flags merged for radio 2). That
                                                    // leaves 33554432 | 67108864 | 4611686018427387904 |
                                                    // 2097152 | 2.
                                                    TreeNode archiveRoot = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(target, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(path), path, 0, (folderFlags | 2097152L | 2L) & ~16777217L, useLinked, ids, new List<ulong>(), File.GetLastWriteTime(path), new FileInfo(path).Attributes, 0, Resources.StringTable.GetString0(), this.Filters, this.Sequence);
                                                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.LogAddFolder(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);
                                                    if (flatten) {
                                                        // Entries are added only when Flatten is ticked: the
                                                        // bar grows by the archive's entry count and the
                                                        // archive is reset before reading. A -1 from
                                                        // AddArchiveEntries removes the root but does not
                                                        // set ok to false.
                                                        this.progressPanel.ProgressBar.Maximum += archive.EntryCount();archive.Reset(true);
                                                        if (this.progressPanel.AddArchiveEntries(Resources.StringTable.ArchiveOperationName(), 2, archive, archiveRoot, option4, subOption, 0L, depthMode - 1, path, path, folderFlags | typeFlags, itemFlags | typeFlags, useLinked, ids, extensionMap, flatten, 0, fenbeTix.fenbeTix.BatchNumber) == -1) {
                                                            archiveRoot.Remove();
                                                        }
                                                    }
                                                    this.progressPanel.ProgressBar.PerformStep();
                                                }
                                            } else {
                                                // A plain file is one finished step, so the bar and
                                                // file counters move at once.
                                                this.progressPanel.ProgressBar.Maximum = (this.progressPanel.ProgressBar.Value = 1); this.statusLabel.Text = Resources.StringTable.StatusFileAdded(); this.progressPanel.CurrentPathLabel.Text = path; this.progressPanel.FilesVisited++; this.progressPanel.FilesFound++;
                                            }
                                        }
                                    }
                                    // Leaves the foreach before RefreshCounters, unlike the
                                    // null-target case, which refreshes first and then breaks
                                    // below.
                                    if (!ok) {
                                        break;
                                    }
                                }
                                this.progressPanel.RefreshCounters();
                            }
                        }
                        else {
                            // An invalid path only shows a warning; ok is untouched, so the next
                            // path is still processed.
                            MessageDialog errorDialog = new MessageDialog(path + Resources.StringTable.InvalidPathSuffix(), Resources.StringTable.GetString0(), Resources.StringTable.InvalidPathTitle(), this.Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                            errorDialog.ShowDialog();errorDialog.Dispose();
                        }
                        if (!ok) {
                            break;
                        }
                    }
                    if (ok && added) {
                        // Success ends in Mode -1, which turns Start into Close and later makes
                        // HandleFormClosing return OK. Cancel and Help are disabled at the same
                        // time.
                        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.CachedString803(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, target);this.progressPanel.ProgressBar.Value = this.progressPanel.ProgressBar.Maximum;this.statusLabel.Text = Resources.StringTable.StatusImportDone();this.startButton.Text = Resources.StringTable.CloseText();this.startButton.Enabled = true;this.cancelButton.Enabled = (this.helpButton.Enabled = false);this.Mode = -1;
                    }
                    else {
                        this.statusLabel.Text = Resources.StringTable.StatusImportCancelled();
                    }
                    // BatchNumber advances whether the run succeeded or not, so the next run's
                    // nodes get a new batch number.
                    this.IsProcessing = false;this.SelectedNodes[0].Expand();Application.DoEvents();fenbeTix.fenbeTix.BatchNumber++;
                    break;
                case 1:
                    this.IsProcessing = true;this.progressPanel.FilesFound = (this.progressPanel.FoldersFound = 0);this.progressPanel.FilesVisited = (this.progressPanel.FoldersVisited = (this.progressPanel.ItemsMatched = 0));this.filterButton.Enabled = false;this.statusLabel.Text = Resources.StringTable.StatusUpdating();
                    // The bar maximum comes from counting every folder and file under the first
                    // selected node.
                    folderCount = (fileCount = 0);fenbeTix.fenbeTix.ItemCatalog.CountNodes(this.SelectedNodes[0], true, -1L, ref folderCount, ref fileCount, null);
                    this.progressPanel.ProgressBar.Maximum = folderCount + fileCount;this.progressPanel.ProgressBar.Minimum = 0;this.progressPanel.ProgressBar.Step = 1;
                    // The first selected node's subtree is updated with flag 1152921504606846976,
                    // the entries dictionary and the chosen ids. Failure only sets DialogResult to
                    // Cancel; the status text and Start button stay unchanged.
                    if (!this.progressPanel.UpdateNodeFlags(Resources.StringTable.CachedString988(), this.SelectedNodes[0], 1152921504606846976L, entries, ids)) {
                        this.DialogResult = DialogResult.Cancel;
                    }else {
                        this.progressPanel.ProgressBar.Value = this.progressPanel.ProgressBar.Maximum;this.statusLabel.Text = Resources.StringTable.StatusUpdateDone();this.startButton.Text = Resources.StringTable.CloseText();this.startButton.Enabled = true;this.cancelButton.Enabled = (this.helpButton.Enabled = false);this.Mode = -1;
                    }
                    this.IsProcessing = false;
                    break;
                case 2:
                    this.IsProcessing = true;
                    // level is 1, 2 or 3 from the radios when the level box is ticked, and stays 0
                    // when it is not.
                    if (this.levelCheck.Checked) {
                        if (this.levelRadio1.Checked) {
                            level = 1;
                        }else if (this.levelRadio2.Checked) {
                            level = 2;
                        }else {
                            level = 3;
                        }
                    }
                    option4 = true;this.progressPanel.FilesFound = (this.progressPanel.FoldersFound = 0);this.progressPanel.FilesVisited = (this.progressPanel.FoldersVisited = (this.progressPanel.ItemsMatched = 0));this.filterButton.Enabled = false;this.statusLabel.Text = Resources.StringTable.StatusRescanning();
                    historyText = Resources.StringTable.GetString0();
                    if (this.SelectedNodes.Count == 1) {
                        // A history label is built only for a single selected node. Otherwise
                        // GetString0 is recorded with the node list.
                        historyText = Resources.StringTable.HistoryPrefix() + NodeHelper.BuildNodeTags(this.SelectedNodes[0]) + Resources.StringTable.HistorySeparator() + this.SelectedNodes[0].Text;
                    }
                    fenbeTix.fenbeTix.TreeRoot[2].Record(this.SelectedNodes, historyText);
                    // A recursive rescan starts folderCount at 1, so the bar has one more step
                    // than the counted nodes.
                    fileCount = 0;folderCount = (this.Recursive ? 1 : 0);
                    foreach (TreeNode node in SelectedNodes) {
                        fenbeTix.fenbeTix.ItemCatalog.CountNodes(node, this.Recursive, -1L, ref folderCount, ref fileCount, null);
                    }
                    this.progressPanel.ProgressBar.Maximum = folderCount + fileCount;this.progressPanel.ProgressBar.Minimum = 0;this.progressPanel.ProgressBar.Step = 1;
                    // The hash cache is flushed before the rescan and again after it.
                    this.optionsGroup.Enabled = (this.modeGroup.Enabled = (this.archiveGroup.Enabled = (this.rescanGroup.Enabled = false)));warned = false;fenbeTix.fenbeTix.HashCache.Flush();
                    foreach (TreeNode node in SelectedNodes) {
                        // Each node is rescanned against its own Hashes, which it uses when that
                        // list is non-empty. The first failure stops the loop. warned is set
                        // through its ref argument and is reported once, after a successful
                        // rescan.
                        if (!(ok = this.progressPanel.RescanNode(Resources.StringTable.RescanOperationName(), 1, node, option4, 1152921504606846976L, entries, ((TreeItem)node.Tag).Hashes.Count != 0, ((TreeItem)node.Tag).Hashes, applyAll, flatten, this.rescanOption1Check.Checked, this.rescanOption2Check.Checked, level, this.Recursive, fenbeTix.fenbeTix.BatchNumber, ref warned))) {
                            break;
                        }
                    }
                    fenbeTix.fenbeTix.BatchNumber++;fenbeTix.fenbeTix.HashCache.Flush();
                    if (ok) {
                        this.progressPanel.ProgressBar.Value = this.progressPanel.ProgressBar.Maximum;this.statusLabel.Text = Resources.StringTable.StatusRescanDone();
                        if (warned) {
                            MessageDialog warningDialog = new MessageDialog(Resources.StringTable.RescanWarningText(), Resources.StringTable.GetString0(), Resources.StringTable.RescanWarningTitle(), this.Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                            warningDialog.ShowDialog();warningDialog.Dispose();
                        }
                        this.startButton.Text = Resources.StringTable.CloseText();this.startButton.Enabled = true;this.cancelButton.Enabled = (this.helpButton.Enabled = false);this.Mode = -1;
                    }
                    else {
                        this.statusLabel.Text = Resources.StringTable.StatusRescanCancelled();
                    }
                    this.IsProcessing = false;
                    break;
                case 3:
                    this.IsProcessing = true;this.statusLabel.Text = Resources.StringTable.StatusCounting();this.progressPanel.ProgressBar.Step = 1;this.optionsGroup.Enabled = (this.modeGroup.Enabled = (this.archiveGroup.Enabled = (this.rescanGroup.Enabled = (this.compareGroup.Enabled = false))));
                    // Entries under the first source path are counted with depth -1. On a non-zero
                    // result, flag 1152921504606846976 is cleared on the selected nodes, and
                    // MarkMatchingNodes then sets match results through NodeMap.
                    if (ok = (this.progressPanel.ProgressBar.Maximum = this.progressPanel.CountEntries(Resources.StringTable.CountOperationName(), 0, true, -1, false, this.SourcePaths[0], ref ok) + 1) != 0) {
                        this.statusLabel.Text = Resources.StringTable.StatusComparing();fenbeTix.fenbeTix.ItemCatalog.ClearFlagOnNodes(this.SelectedNodes, this.NodeMap, this.Recursive, 1152921504606846976L);
                        ok = this.progressPanel.MarkMatchingNodes(Resources.StringTable.CompareOperationName(), this.SourcePaths[0], this.compareOptionCheck.Checked, this.NodeMap);
                    }
                    // This final step is taken whether or not the comparison ran.
                    this.progressPanel.ProgressBar.PerformStep();
                    if (ok) {
                        this.progressPanel.ProgressBar.Value = this.progressPanel.ProgressBar.Maximum;this.statusLabel.Text = Resources.StringTable.StatusCompareDone();this.startButton.Text = Resources.StringTable.CloseText();this.startButton.Enabled = true;this.cancelButton.Enabled = (this.helpButton.Enabled = false);this.Mode = -1;
                    }
                    else {
                        this.statusLabel.Text = Resources.StringTable.StatusCompareCancelled();
                    }
                    this.IsProcessing = false;
                    break;
            }
            // Pairs with BeginTreeUpdate at the start of the run and restores the cursor saved
            // then.
            fenbeTix.fenbeTix.ItemCatalog.EndTreeUpdate(); Cursor.Current = previousCursor;
            // Any failure or cancel closes the form, as does a ticked Close When Done box.
            // Otherwise the form stays open with Start now reading Close, and the checkbox is
            // locked so it cannot change afterwards.
            if (this.closeWhenDoneCheck.Checked || !ok) {
                this.Close();
            }
            this.closeWhenDoneCheck.Enabled = false;
        }
        /// <summary>
        /// During a run, Cancel only sets JobKeyPressed to Escape and the form stays open.
        /// Otherwise it closes the form, and HandleFormClosing then reports Cancel unless Mode is
        /// -1.
        /// </summary>
        private void HandleCancelClick(object sender, EventArgs e) {
            if (this.IsProcessing) {
                fenbeTix.fenbeTix.JobKeyPressed = Keys.Escape; return;
            }
            this.Close();
        }
        /// <summary>
        /// Every mode other than 0 and 2, including 1 and -1, opens the compare help topic.
        /// </summary>
        private void HandleHelpClick(object sender, EventArgs e) {
            if (this.Mode == 0) {
                fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.ImportHelpTopic);
            } else if (this.Mode == 2) {
                fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.RescanHelpTopic);
            }else {
                fenbeTix.fenbeTix.ShowHelpTopic(fenbeTix.fenbeTix.CompareHelpTopic);
            }
        }
        /// <summary>
        /// Shared by the three mode radios and the sub option box. Radio 3 disables options 4 and
        /// 5, the combo works only with radio 1 and the sub option only with radio 2. For example,
        /// radio 2 with the sub option ticked leaves options 4 and 5 enabled but disables the combo
        /// and the filter button.
        /// </summary>
        private void HandleModeClick(object sender, EventArgs e) {
            this.optionCheck4.Enabled = (this.optionCheck5.Enabled = !this.modeRadio3.Checked); this.typeCombo.Enabled = this.modeRadio1.Checked; this.subOptionCheck.Enabled = this.modeRadio2.Checked; this.filterButton.Enabled = !(this.modeRadio3.Checked || (this.modeRadio2.Checked && this.subOptionCheck.Checked));
        }
        private void HandleFilterClick(object sender, EventArgs e) {
            // Rebuilds the catalog's id index from the first tree root and stores the folder plus
            // file total in NodeCounter before the filter dialog opens.
            int folderCount; int fileCount; fenbeTix.fenbeTix.ItemCatalog.NodesByKey = fenbeTix.fenbeTix.ItemCatalog.IndexNodesById(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], false, true, -1, out folderCount, out fileCount);
            fenbeTix.fenbeTix.ItemCatalog.NodeCounter = folderCount + fileCount;
            // The dialog gets the three entry collections, LinkedIds and the fresh index.
            // UpdateStartText then sets the caption from LinkedIds' count once the dialog has
            // closed.
            fenbeTix.fenbeTix.NodeOptionsWindow.ShowNodeDetails(Resources.StringTable.FilterDialogTitle(), null, true, false, false, false, false, false, true, true, false, false, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, fenbeTix.fenbeTix.ItemCatalog.Entries, this.LinkedIds, fenbeTix.fenbeTix.ItemCatalog.NodesByKey);
            fenbeTix.fenbeTix.NodeOptionsWindow.ShowDialog();
            this.UpdateStartText();
        }
        private void HandleShown(object sender, EventArgs e) {
            this.Activate();
        }
        /// <summary>
        /// A close during a run is refused and turned into an Escape signal. Otherwise the UI style
        /// is restored and DialogResult is OK only if a run finished with Mode -1. That result is
        /// copied to LastDialogResult.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e) {
            if (this.IsProcessing) {
                fenbeTix.fenbeTix.JobKeyPressed = Keys.Escape;e.Cancel = true;
            }
            else {
                fenbeTix.fenbeTix.UiStyle.Enabled = true;fenbeTix.fenbeTix.UiStyle.Apply(fenbeTix.fenbeTix.ItemCatalog, true);
                this.DialogResult = ((this.Mode == -1) ? DialogResult.OK : DialogResult.Cancel); fenbeTix.fenbeTix.LastDialogResult = this.DialogResult;
            }
        }
        private void HandleApplyAllChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// The level label and the three level radios are enabled exactly when the level box is
        /// ticked.
        /// </summary>
        private void HandleLevelClick(object sender, EventArgs e) {
            this.levelLabel.Enabled = (this.levelRadio1.Enabled = (this.levelRadio2.Enabled = (this.levelRadio3.Enabled = this.levelCheck.Checked)));
        }
        /// <summary>
        /// Disposes the container that holds the tool tip before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
