using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Linq;
namespace Explorer
{
    public partial class NodeHelper : App.Dialogs.DockForm
    {



        /// <summary>
        /// Runs a confirmed scan over the given start nodes. The followNext argument only picks
        /// which third-option texts go into the confirmation dialog; both walks use the value the
        /// dialog returns in ThirdOptionChecked. Matching uses TertiaryTokens when searchTertiary
        /// is set and QuaternaryTokens when searchQuaternary is set; both can run for the same node
        /// and add to one result dictionary. With onlyDuplicates, only result keys holding more
        /// than one path are offered.
        /// </summary>
        public void IndexSelectedNodes(List<TreeNode> nodes, bool searchTertiary, bool searchQuaternary, bool onlyDuplicates, bool followNext)
        {
            // Nothing is scanned unless scanning is enabled and the base directory exists. FileJobRunning is
            // still reset at the end.
            if (ActiveHeader.ScanEnabled && Directory.Exists(ActiveHeader.BaseDirectory))
            {
                // The title and message fragments are picked from onlyDuplicates and a three-way
                // choice: both search flags set gives GetString0, only searchTertiary gives EU,
                // and searchTertiary clear gives Et whatever searchQuaternary is. The same choice
                // reappears in the result dialog title.
                App.Dialogs.MessageDialog dialog = new App.Dialogs.MessageDialog((onlyDuplicates ? Resources.StringTable.GetString6219() : Resources.StringTable.uX()) +
                   (searchTertiary ? (searchQuaternary ? Resources.StringTable.GetString0() : Resources.StringTable.EU()) : Resources.StringTable.Et()) +
                   Resources.StringTable.GetString6220() +
                   (searchTertiary ? (searchQuaternary ? Resources.StringTable.GetString0() : Resources.StringTable.EU()) : Resources.StringTable.Et()) +
                   Resources.StringTable.GetString6221(),
                    Resources.StringTable.GetString6222(),
                   (onlyDuplicates ? Resources.StringTable.GetString6219() : Resources.StringTable.uX()) +
                   (searchTertiary ? (searchQuaternary ? Resources.StringTable.GetString0() : Resources.StringTable.EU()) : Resources.StringTable.Et()) +
                   Resources.StringTable.GetString6223(),
                   Font,
                   SystemIcons.Question,
                   2,
                   DialogResult.None,
                   DialogResult.Yes,
                   DialogResult.No,
                   Resources.StringTable.GetString0(),
                   Resources.StringTable.GetString0(),
                   false,
                   followNext ? Resources.StringTable.GetString6224() : Resources.StringTable.GetString0(),
                   followNext ? Resources.StringTable.GetString6225() : Resources.StringTable.GetString0(),
                   false
                   )
                { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                // ThirdOptionChecked is read before Dispose, and from here on it replaces
                // followNext for both walks below.
                DialogResult result = dialog.ShowDialog();
                followNext = dialog.ThirdOptionChecked;
                dialog.Dispose();


                // Any answer other than Yes skips the scan and goes straight to the final reset of
                // FileJobRunning.
                if (result == DialogResult.Yes)
                {
                    // This first pass only counts the nodes the second pass will visit, to size
                    // the progress bar; both passes step the same way, so total equals the number
                    // of nodes processed when nothing cancels. Example: two start nodes with
                    // followNext false give total 2.
                    int total = 0;
                    foreach (TreeNode start in nodes)
                    {
                        TreeNode current = start;
                        while (true)
                        {
                            total++;
                            bool more;
                            TreeNode next;
                            // The & does not short-circuit, so FindAdjacentNode is evaluated even
                            // when followNext is false; the loop still breaks because the whole
                            // test is false. With followNext set, the walk goes on from start
                            // through each node FindAdjacentNode returns for current, until it
                            // returns null.
                            if ((more = followNext) & (next = FindAdjacentNode(start, true, true, true, false, true, current)) != null)
                            {
                                current = next;
                            }
                            else
                            {
                                break;
                            }
                        }

                    }

                    // The directory is indexed once into fileIndex before the walk, and every
                    // FindMatchingPath call below receives that same index.
                    int fileCount = 0;
                    Dictionary<string, List<string>> fileIndex = new Dictionary<string, List<string>>();
                    IndexFiles(ref fileCount, ActiveHeader.BaseDirectory, fileIndex);

                    // The catalog's controls and form stay disabled through the scan and the
                    // result dialog; they are re-enabled at the end of this branch, also after a
                    // cancel.
                    fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(fenbeTix.fenbeTix.ItemCatalog, false);
                    fenbeTix.fenbeTix.UiStyle.SetFormEnabled(fenbeTix.fenbeTix.ItemCatalog, false);


                    // FileJobRunning doubles as the cancel flag: it is checked after each DoEvents
                    // and again between start nodes.
                    fenbeTix.fenbeTix.FileJobRunning = true;
                    fenbeTix.fenbeTix.UiStyle.BusyLabel.Text = Resources.StringTable.GetString6216();

                    fenbeTix.fenbeTix.UiStyle.BusyLabel.Visible = true;
                    // Progress runs from 0 to total, and index reaches total on the last node, so
                    // a finished scan fills the bar.
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = 0;
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Minimum = 0;
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Step = 1;
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Maximum = total;
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = true;

                    // Collects FindMatchingPath results; each key maps to a list of paths, and a
                    // list longer than one counts as a duplicate group.
                    Dictionary<string, List<string>> matches = new Dictionary<string, List<string>>();
                    // index is 1-based and counts the node being processed, matching the 1..total
                    // range shown in the status text.
                    int index = 1;
                    foreach (TreeNode start in nodes)
                    {
                        TreeNode current = start;
                        while (true)
                        {
                            // Updates the UI only every (index / 1000 + 10)th node, with integer
                            // division, plus on each of the last ten nodes. Example with total 25:
                            // updates at index 10 and at 16 through 25; near index 5010 the step
                            // is 15, so 5010 updates. The gap widens by one per thousand nodes,
                            // keeping DoEvents calls sparse on large walks.
                            if ((index % ((index / 1000) + 10) == 0) || ((total - index) < 10))
                            {
                                fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = (Resources.StringTable.GetString6217() + index.ToString() + Resources.StringTable.GetString19() + total.ToString() + Resources.StringTable.WS() + current.Text);
                                fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = index;
                                // DoEvents lets pending UI input run, and FileJobRunning is checked right
                                // after. Anything that clears FileJobRunning during these events stops the
                                // scan at the current node and skips the result list.
                                Application.DoEvents();
                            }

                            // A cancel stops before current is matched, and the check after the
                            // inner loop then skips the remaining start nodes.
                            if (!fenbeTix.fenbeTix.FileJobRunning)
                            {
                                break;
                            }

                            // Nodes are told apart by TreeItem.Order: order 1 matches against
                            // PrimaryEntries, with the first argument true only when bit 16384 of
                            // ActiveHeader.Priority is clear; order 2 is skipped; any other order
                            // matches against SecondaryEntries with that argument false. Every
                            // walked node must carry a TreeItem in Tag, or the cast throws. The
                            // found result is not read.
                            if (searchTertiary)
                            {
                                if (((App.FileTree.TreeItem)current.Tag).Order == 1)
                                {
                                    FindMatchingPath((ActiveHeader.Priority & 16384) == 0,
                                       true, true, false,
                                       fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryEntries,
                                        matches,
                                       fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens,
                                       fileIndex,
                                        ((App.FileTree.TreeItem)current.Tag).FullPath, Resources.StringTable.GetString0(), out bool found);
                                }
                                else if (((App.FileTree.TreeItem)current.Tag).Order != 2)
                                {
                                    FindMatchingPath(false,
                                        true, true, false,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryEntries,
                                        matches,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.TertiaryTokens,
                                         fileIndex,
                                        ((App.FileTree.TreeItem)current.Tag).FullPath, Resources.StringTable.GetString0(), out bool found);
                                }
                            }

                            // Same split as above, but through ItemCatalog's FindMatchingPath with
                            // QuaternaryTokens; results from both searches land in the same
                            // matches dictionary.
                            if (searchQuaternary)
                            {
                                if (((App.FileTree.TreeItem)current.Tag).Order == 1)
                                {
                                    fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(
                               (ActiveHeader.Priority & 16384) == 0,
                                        true, true, false,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.PrimaryEntries,
                                        matches,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens,
                                         fileIndex,
                                        ((App.FileTree.TreeItem)current.Tag).FullPath, Resources.StringTable.GetString0(), out bool found);
                                }
                                else if (((App.FileTree.TreeItem)current.Tag).Order != 2)
                                {
                                    fenbeTix.fenbeTix.ItemCatalog.FindMatchingPath(
                                        false,
                                        true, true, false,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.SecondaryEntries,
                                        matches,
                                         fenbeTix.fenbeTix.ItemCatalog.ActiveHeader.QuaternaryTokens,
                                         fileIndex,
                                        ((App.FileTree.TreeItem)current.Tag).FullPath, Resources.StringTable.GetString0(), out bool found);
                                }
                            }

                            // The step after matching mirrors the counting pass, so index stays in
                            // step with total.
                            index++;
                            bool more;
                            TreeNode next;
                            if ((more = followNext) & (next = FindAdjacentNode(start, true, true, true, false, true, current)) != null)
                            {
                                current = next;
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Leaves the outer loop too when the inner walk stopped for a cancel.
                        if (!fenbeTix.fenbeTix.FileJobRunning)
                        {
                            break;
                        }
                    }

                    fenbeTix.fenbeTix.UiStyle.BusyLabel.Text = Resources.StringTable.GetString0();
                    // A cancelled scan shows no result list. Before the list opens, events are
                    // pumped ten times with 50 ms pauses, about half a second, so pending repaints
                    // and input are handled first.
                    if (fenbeTix.fenbeTix.FileJobRunning)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }

                        // Example: keys holding [a, b] and [c] give a, b with onlyDuplicates and
                        // a, b, c without. Paths come out in the dictionary's key order.
                        List<string> paths = new List<string>();
                        foreach (string key in matches.Keys)
                        {
                            if (!onlyDuplicates || (matches[key].Count > 1))
                            {
                                paths.AddRange(matches[key]);
                            }
                        }
                        // Passing GetString0 as the target selects the recycle path in
                        // ShowFileSelectionDialog; the option box starts ticked and every item
                        // starts unchecked. That method sets FileJobRunning, and the reset at the
                        // end of this method clears it.
                        this.ShowFileSelectionDialog((onlyDuplicates ? Resources.StringTable.GetString6219() : Resources.StringTable.uX()) +
                   (searchTertiary ? (searchQuaternary ? Resources.StringTable.GetString0() : Resources.StringTable.EU()) : Resources.StringTable.Et()) +
                   Resources.StringTable.GetString6226(),
                            true, false,
                            paths,
                            Resources.StringTable.GetString0());
                    }
                    // Busy label, progress bar and status are hidden or reset after both finished
                    // and cancelled scans.
                    fenbeTix.fenbeTix.UiStyle.BusyLabel.Visible = false;
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = false;
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = Resources.StringTable.GetString0();

                    fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(fenbeTix.fenbeTix.ItemCatalog, true);
                    fenbeTix.fenbeTix.UiStyle.SetFormEnabled(fenbeTix.fenbeTix.ItemCatalog, true);
                }
            }
            // FileJobRunning is cleared on every exit, including when the dialog was declined.
            fenbeTix.fenbeTix.FileJobRunning = false;
        }


        /// <summary>
        /// Fills the shared FileCheckWindow with the given files, shows it modally and, when it
        /// closes with ResultCode 1, processes each checked entry. A targetDirectory other than
        /// GetString0 selects CopyOrMoveFile into that directory; otherwise each file goes to
        /// RecycleFileOptions with the window's option box state. Processing stops at the first
        /// call that returns false, the first exception, or once FileJobRunning is cleared during
        /// DoEvents. The method sets FileJobRunning but does not clear it, and its only return
        /// gives true.
        /// </summary>
        public bool ShowFileSelectionDialog(string title, bool optionChecked, bool checkItems, List<string> files, string targetDirectory)
        {
            // action labels both the OK button and the status lines, and depends only on whether a
            // target directory was given.
            string action = (targetDirectory != Resources.StringTable.GetString0()) ? Resources.StringTable.CachedString981() : Resources.StringTable.Qw();


            // The window is reloaded with the same IconLookup that supplies the item ImageIndex
            // values below.
            fenbeTix.fenbeTix.FileCheckWindow.Reload(fenbeTix.fenbeTix.IconLookup);
            fenbeTix.fenbeTix.FileCheckWindow.ShowActionButton(new App.Dialogs.DialogHost(fenbeTix.fenbeTix.ShowHelpTopic), fenbeTix.fenbeTix.FileCheckHelpTopic);

            // BeginUpdate pairs with EndUpdate just before the window opens, so the list redraws
            // once after all items are added.
            fenbeTix.fenbeTix.FileCheckWindow.FileList.BeginUpdate();
            fenbeTix.fenbeTix.FileCheckWindow.ShowInTaskbar = false;
            fenbeTix.fenbeTix.FileCheckWindow.Text = title;

            fenbeTix.fenbeTix.FileCheckWindow.optionCheck.Checked = optionChecked;
            // The option box only matters on the recycle path, where its state is passed to
            // RecycleFileOptions, so it is hidden when a target directory is given.
            fenbeTix.fenbeTix.FileCheckWindow.optionCheck.Visible = (targetDirectory == Resources.StringTable.GetString0());
            fenbeTix.fenbeTix.FileCheckWindow.showHiddenCheck.Visible = false;
            fenbeTix.fenbeTix.FileCheckWindow.StatusTemplate = action + Resources.StringTable.GetString6227();
            fenbeTix.fenbeTix.FileCheckWindow.okButton.Text = action;

            foreach (string file in files)
            {
                // Files whose directory does not start with BaseDirectory, compared ignoring case,
                // are left out of the list without notice.
                if (Path.GetDirectoryName(file).StartsWith(ActiveHeader.BaseDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    // Columns are file name, full path and a type text; SubItems[1], the full
                    // path, is what the processing loop reads as the source file, so this column
                    // order must stay.
                    ListViewItem item = new ListViewItem(Path.GetFileName(file));
                    fenbeTix.fenbeTix.FileCheckWindow.FileList.Items.Add(item);
                    item.SubItems.Add(file);
                    // The type column takes HJ for files with the FO extension, compared ignoring
                    // case, and Hi for all others.
                    item.SubItems.Add((Path.GetExtension(file).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase) ? Resources.StringTable.HJ() : Resources.StringTable.Hi()));
                    // Example: a path ending in a.txt followed by the FO extension gives the icon
                    // key a.txt, the bare name with FO removed; other files use their full path as
                    // the key.
                    item.ImageIndex = fenbeTix.fenbeTix.IconLookup.a((Path.GetExtension(file).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase) ? Path.GetFileName(Path.GetFileNameWithoutExtension(file)) : file));
                    item.Checked = checkItems;
                }
            }

            // OK starts enabled only when some item is checked on entry, so with checkItems false
            // it opens disabled.
            fenbeTix.fenbeTix.FileCheckWindow.StatusLabel.Text = action + Resources.StringTable.GetString6228() + fenbeTix.fenbeTix.FileCheckWindow.FileList.Items.Count.ToString();
            fenbeTix.fenbeTix.FileCheckWindow.okButton.Enabled = (fenbeTix.fenbeTix.FileCheckWindow.FileList.CheckedItems.Count != 0);
            fenbeTix.fenbeTix.FileCheckWindow.FileList.EndUpdate();
            // ResultCode is read after the modal window closes; only 1 starts processing, anything
            // else returns without touching files.
            fenbeTix.fenbeTix.FileCheckWindow.ShowDialog();

            if (fenbeTix.fenbeTix.FileCheckWindow.ResultCode == 1)
            {
                // The previous cursor is saved here and restored after the pause at the end of
                // processing.
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                fenbeTix.fenbeTix.FileJobRunning = true;

                fenbeTix.fenbeTix.UiStyle.BusyLabel.Text = Resources.StringTable.GetString6216();
                fenbeTix.fenbeTix.UiStyle.BusyLabel.Visible = true;
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = 0;
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Minimum = 0;
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Step = 1;
                // The bar counts checked entries and advances only after an entry went through
                // without a stop.
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Maximum = fenbeTix.fenbeTix.FileCheckWindow.FileList.CheckedItems.Count;
                fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = true;

                foreach (ListViewItem item in fenbeTix.fenbeTix.FileCheckWindow.FileList.CheckedItems)
                {
                    try
                    {
                        if (targetDirectory != Resources.StringTable.GetString0())
                        {
                            // The destination is targetDirectory, then GetString20, then the
                            // source's file name. A false result from CopyOrMoveFile or from
                            // RecycleFileOptions ends the loop, leaving later checked files
                            // untouched.
                            if (!global::App.Dialogs.ShellUtils.CopyOrMoveFile(false, true, item.SubItems[1].Text, targetDirectory + Resources.StringTable.GetString20() + Path.GetFileName(item.SubItems[1].Text)))
                            {
                                break;
                            }
                        }
                        else if (!global::App.Dialogs.ShellUtils.RecycleFileOptions(item.SubItems[1].Text, false, fenbeTix.fenbeTix.FileCheckWindow.optionCheck.Checked, false))
                        {
                            break;
                        }

                        // The cancel check comes after the file call, so the file in hand is
                        // processed but not counted on the bar.
                        if (!fenbeTix.fenbeTix.FileJobRunning)
                        {
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception is logged with its message and stack trace and ends the
                        // loop; files handled before it stay handled.
                        fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.GetString6229() + ex.Message);
                        fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                        break;
                    }

                    // DoEvents after each file repaints the bar and status and lets other handlers
                    // clear FileJobRunning.
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Increment(1);
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = action + fenbeTix.fenbeTix.UiStyle.ProgressBar.Value.ToString() + Resources.StringTable.GetString19() + fenbeTix.fenbeTix.UiStyle.ProgressBar.Maximum.ToString() + Resources.StringTable.WS() + item.SubItems[1].Text;
                    Application.DoEvents();
                }

                fenbeTix.fenbeTix.UiStyle.BusyLabel.Text = Resources.StringTable.GetString0();

                // The same half-second event pump as at the end of a scan runs before the cursor
                // is restored.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Cursor.Current = previousCursor;
            }
            return true;
        }


        /// <summary>
        /// Records the tree's selection as FocusedNode when the form is deactivated. With no
        /// selection the tree must hold at least one root node, or Nodes[0] throws.
        /// </summary>
        public void OnFormDeactivated(object sender, EventArgs e)
        {
            // Selection première node si aucune node sélectionnée
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // The assignment inside the test stores the selection first, so FocusedNode keeps it
            // whenever it is not null.
            if ((fenbeTix.fenbeTix.FocusedNode = TreeView.SelectedNode) == null)
                fenbeTix.fenbeTix.FocusedNode = TreeView.Nodes[0];
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Hides both the text tooltip and the preview tooltip; no panel widths are changed here.
        /// </summary>
        private void ResetPanelWidths(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            fenbeTix.fenbeTix.TextTip.Dismiss(50);
            fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        public void HandleMouseMove(object sender, MouseEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            TreeView tree = (TreeView)sender;
            // Hit-testing at x = 1 finds the node on the pointer's row wherever the pointer is
            // horizontally, including beside or past the label.
            TreeNode node = tree.GetNodeAt(1, e.Y);

            // Tooltip positions use the screen cursor position, not the event's client
            // coordinates.
            int cursorX = Cursor.Position.X;
            int cursorY = Cursor.Position.Y;

            if (node != null)
            {
                // The Y used for tooltips is pulled at least 8 pixels inside the node row.
                // Example: for a row with top 40 and height 20, a pointer at client Y 43 becomes
                // 48 and one at Y 57 becomes 52, each converted to screen coordinates.
                if ((((e.Y - node.Bounds.Top) < 8)))
                {
                    // Make Sure the current mouse position is not too close to the label edit area of the node.
                    cursorY = tree.PointToScreen(new Point(e.X, node.Bounds.Top + 8)).Y;
                }
                else if ((((node.Bounds.Top + node.Bounds.Height) - e.Y) < 8))
                {
                    // Make Sure the current mouse position is not too close to the label edit area of the node.
                    cursorY = tree.PointToScreen(new Point(e.X, (node.Bounds.Top + node.Bounds.Height) - 8)).Y;
                }

                // extraSize widens the hover area by the width of the text drawn after the label,
                // when owner drawing and eqi are on and the item's Context.Sequence is not 0. The
                // bitmap only provides a Graphics for MeasureText; what is drawn into it is
                // discarded with it.
                Size extraSize = new Size(0, 0);
                if (((((fenbeTix.fenbeTix.ExtensionRegistry.TreeOwnerDraw && fenbeTix.fenbeTix.ExtensionRegistry.eqi)) && (((App.FileTree.TreeItem)node.Tag).Context.Sequence != 0))))
                {
                    TreeNode parentNode = GetVisibleParent(node);
                    if (((parentNode != null)))
                    {
                        // The scale comes from the visible parent's ViewSettings payload when esp
                        // is on, so that parent's Payload must be a ViewSettings then; otherwise
                        // the current TreeController's ColumnSettings.Scale is used.
                        int columnScale = fenbeTix.fenbeTix.ExtensionRegistry.esp ? ((App.FileTree.ViewSettings)((App.FileTree.TreeItem)parentNode.Tag).Payload).Scale : fenbeTix.fenbeTix.TreeController.ColumnSettings.Scale;
                        // The first BuildLabel argument is Progress when SavedFlags has
                        // AltSourceFlag, else DefaultScale; the clipped-label tip below makes the
                        // same choice.
                        string label = BuildLabel(((SavedFlags & AltSourceFlag) != 0 ? Progress : fenbeTix.fenbeTix.ExtensionRegistry.DefaultScale), columnScale, ((App.FileTree.TreeItem)node.Tag).Context.Sequence);

                        if ((label != Resources.StringTable.GetString0()))
                        {
                            using (Bitmap bitmap = new Bitmap(((TreeView)sender).Width + 10, ((TreeView)sender).Font.Height + 10))
                            {
                                using (Graphics gfx = Graphics.FromImage(bitmap))
                                {
                                    TextRenderer.DrawText(gfx, (Resources.StringTable.Gl() + label + Resources.StringTable.GetString51()), ((TreeView)sender).Font, new Point(0, 0), Color.Black);
                                    extraSize = TextRenderer.MeasureText(gfx, (Resources.StringTable.Gl() + label + Resources.StringTable.GetString51()), ((TreeView)sender).Font);
                                }
                            }
                        }
                    }
                }

                // Example: a label at X 20 with width 80 and 30 pixels of extra text gives a hover
                // area from 20 to 130.
                Rectangle bounds = new Rectangle(node.Bounds.X, node.Bounds.Y, node.Bounds.Width + extraSize.Width, node.Bounds.Height);
                // LabelHoverNode remembers the node under the label for HandleMouseUp. It is null when the
                // pointer is beside the label.
                fenbeTix.fenbeTix.LabelHoverNode = bounds.Contains(e.X, e.Y) ? node : null;

                // The node's own ToolTipText is emptied on each move; tooltips here come from
                // TextTip and PreviewTip instead.
                node.ToolTipText = Resources.StringTable.GetString0();
                // Tooltips are rebuilt only when the hovered node changes. TipNode is cleared when the
                // pointer leaves all nodes, so coming back rebuilds them.
                if (((object)node != (object)fenbeTix.fenbeTix.TipNode))
                {
                    fenbeTix.fenbeTix.TipNode = node;

                    bool hasPreview = false;
                    int previewIndex = 0;
                    List<TreeNode> previewNodes = new List<TreeNode>();
                    string noteTitle = Resources.StringTable.GetString0();
                    string noteText = Resources.StringTable.GetString0();
                    string previewText = Resources.StringTable.GetString0();
                    string statusName = Resources.StringTable.GetString0();
                    string detailText = Resources.StringTable.GetString0();
                    string statusValue = Resources.StringTable.GetString0();
                    string tipText = Resources.StringTable.GetString0();
                    // ApplyNodeDisplay fills the note, preview and status values from ScratchNode
                    // and the hovered node, and supplies the note and preview images.
                    ApplyNodeDisplay(ScratchNode, node, ref noteTitle, ref noteText, ref hasPreview, ref previewIndex, ref previewNodes, ref previewText, ref statusName, ref detailText, ref statusValue, out Image noteImage, out Image previewImage);

                    // The status line is rebuilt when the hovered node changes, with Fj replaced
                    // by FK, and a visible progress bar is hidden.
                    fenbeTix.fenbeTix.UiStyle.StatusLabel.Text = (Resources.StringTable.Ft() + statusName + Resources.StringTable.GetString21() + statusValue).Replace(Resources.StringTable.Fj(), Resources.StringTable.FK());
                    fenbeTix.fenbeTix.UiStyle.ProgressBar.Visible = false;

                    // The note is kept only when eog is on and either the pointer is over the
                    // widened label, or full-row select is on with eod off.
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.eog || (!bounds.Contains(e.X, e.Y) && (!fenbeTix.fenbeTix.ExtensionRegistry.TreeFullRowSelect || fenbeTix.fenbeTix.ExtensionRegistry.eod)))
                    {
                        noteTitle = Resources.StringTable.GetString0();
                        noteText = Resources.StringTable.GetString0();
                    }

                    // These four values are passed by reference to PreviewTip.ShowNodes and then
                    // to TextTip.ShowSingle, so whatever the first call writes reaches the second.
                    int tipX = 0;
                    int tipY = 0;
                    int tipWidth = 0;
                    int tipHeight = 0;

                    // No preview while IsRenaming is set, which happens for the duration of a rename, or
                    // when there are no preview nodes or PreviewDelay is 0. Every branch that does not show
                    // it calls PreviewTip.A(50).
                    if (!fenbeTix.fenbeTix.IsRenaming && (previewNodes.Count != 0) && (fenbeTix.fenbeTix.UiStyle.PreviewDelay != 0))
                    {
                        // The preview needs the pointer over the widened label, or full-row select
                        // on with eoc off. An old preview is dismissed before a new one is shown,
                        // and again if ShowNodes returns false.
                        if (((bounds.Contains(e.X, e.Y) || ((fenbeTix.fenbeTix.ExtensionRegistry.TreeFullRowSelect) && !fenbeTix.fenbeTix.ExtensionRegistry.eoc))))
                        {
                            fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                            fenbeTix.fenbeTix.PreviewTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
                            fenbeTix.fenbeTix.PreviewTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;

                            if (!fenbeTix.fenbeTix.PreviewTip.ShowNodes(ScratchNode, cursorX, cursorY, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, true,
                                true, true, true,
                                hasPreview, previewIndex, node, previewNodes, previewText, previewImage, fenbeTix.fenbeTix.ExtensionRegistry.PopupColumns, fenbeTix.fenbeTix.ExtensionRegistry.PopupRows, ref tipX, ref tipY, ref tipWidth, ref tipHeight))
                            {
                                fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                            }
                        }
                        else
                        {
                            fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                        }
                    }
                    else
                    {
                        fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
                    }

                    // tipText is built only when eof is on, the pointer is over the label, and the
                    // label is cut off: its X is negative, or the tree width minus X minus 16 is
                    // less than its width. Example: tree width 200, X 50 and width 150 give 134 <
                    // 150, so the full text is offered.
                    if (((fenbeTix.fenbeTix.ExtensionRegistry.eof && bounds.Contains(e.X, e.Y))))
                    {
                        if ((((bounds.X < 0) || ((tree.Bounds.Width - bounds.X) - 16 < bounds.Width))))
                        {
                            string suffix = Resources.StringTable.GetString0();
                            TreeNode visibleParent = GetVisibleParent(node);
                            if (((fenbeTix.fenbeTix.ExtensionRegistry.TreeOwnerDraw && fenbeTix.fenbeTix.ExtensionRegistry.eqi && ((visibleParent != null)))))
                            {
                                int parentScale = fenbeTix.fenbeTix.ExtensionRegistry.esp ? ((App.FileTree.ViewSettings)((App.FileTree.TreeItem)visibleParent.Tag).Payload).Scale : fenbeTix.fenbeTix.TreeController.ColumnSettings.Scale;
                                suffix = BuildLabel(((SavedFlags & AltSourceFlag) != 0 ? Progress : fenbeTix.fenbeTix.ExtensionRegistry.DefaultScale), parentScale, ((App.FileTree.TreeItem)node.Tag).Context.Sequence);
                                if (suffix != Resources.StringTable.GetString0())
                                {
                                    // The suffix is wrapped in Gl and GetString51 only when
                                    // BuildLabel returned something other than GetString0.
                                    suffix = Resources.StringTable.Gl() + suffix + Resources.StringTable.GetString51();
                                }
                            }
                            // The GetString6230 prefix is left out when eoh is on.
                            tipText = (fenbeTix.fenbeTix.ExtensionRegistry.eoh ? Resources.StringTable.GetString0() : Resources.StringTable.GetString6230()) + node.Text + suffix + Resources.StringTable.GetString178();
                        }
                    }
                    if (!fenbeTix.fenbeTix.IsRenaming)
                    {
                        // No text tip is shown unless at least one of tipText, detailText or
                        // noteText differs from GetString0.
                        if (((tipText != Resources.StringTable.GetString0()) || (detailText != Resources.StringTable.GetString0()) || (noteText != Resources.StringTable.GetString0())))
                        {
                            // Each wM in the note becomes ewz spaces.
                            noteText = noteText.Replace(Resources.StringTable.wM(), new string(' ', (fenbeTix.fenbeTix.ExtensionRegistry.ewz)));
                            fenbeTix.fenbeTix.TextTip.Dismiss(50);
                            fenbeTix.fenbeTix.TextTip.TextColor = fenbeTix.fenbeTix.ExtensionRegistry.TipTextColor;
                            fenbeTix.fenbeTix.TextTip.BackgroundColor = fenbeTix.fenbeTix.ExtensionRegistry.TipFillColor;
                            // The body is tipText, followed by aZx and detailText when there is
                            // detail. The node icon is left out when eoi is on or both tipText and
                            // detailText equal GetString0, and the note image is left out when eom
                            // is on or the note text equals GetString0.
                            if ((!fenbeTix.fenbeTix.TextTip.ShowSingle(cursorX, cursorY, fenbeTix.fenbeTix.ExtensionRegistry.PopupMode, fenbeTix.fenbeTix.ExtensionRegistry.TipMaxWidth, tipText + ((detailText != Resources.StringTable.GetString0()) ? (Resources.StringTable.aZx() + detailText) : Resources.StringTable.GetString0()),
                                (fenbeTix.fenbeTix.ExtensionRegistry.eoi || ((tipText == Resources.StringTable.GetString0()) && (detailText == Resources.StringTable.GetString0()))) ? null : fenbeTix.fenbeTix.IconLookup.A().Images[node.ImageIndex],
                                noteTitle, noteText, (fenbeTix.fenbeTix.ExtensionRegistry.eom || (noteText == Resources.StringTable.GetString0())) ? null : noteImage,
                                ref tipX, ref tipY, ref tipWidth, ref tipHeight)))
                            {
                                fenbeTix.fenbeTix.TextTip.Dismiss(50);
                            }
                        }

                        else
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
                // Leaving all nodes clears both tips and both remembered nodes.
                fenbeTix.fenbeTix.TextTip.Dismiss(50);
                fenbeTix.fenbeTix.LabelHoverNode = null;
                fenbeTix.fenbeTix.TipNode = null;
                fenbeTix.fenbeTix.PreviewTip.Dismiss(50);
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        private void OnTreeMouseIdle(object sender, MouseEventArgs e)
        {
        }

        private void HandleMouseUp(object sender, MouseEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // The remembered node becomes the selection on mouse up only when eon and eqi are on,
            // IsInternalDrag is off, and it differs from the current selection. LabelHoverNode is cleared on every mouse
            // up.
            if (((fenbeTix.fenbeTix.ExtensionRegistry.TreeOwnerDraw && fenbeTix.fenbeTix.ExtensionRegistry.eqi && !fenbeTix.fenbeTix.IsInternalDrag && (fenbeTix.fenbeTix.LabelHoverNode != null)) && ((object)fenbeTix.fenbeTix.LabelHoverNode != (object)TreeView.SelectedNode)))
            {
                TreeView.SelectedNode = fenbeTix.fenbeTix.LabelHoverNode;
            }
            fenbeTix.fenbeTix.LabelHoverNode = null;
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Records the click and drives selection changes; nothing happens during an internal drag.
        /// A ContextMenuSource left by an earlier click is passed to SelectItem when it is an
        /// ExplorerView, and is cleared either way before this click is handled. A right-click
        /// moves the selection to the clicked node; a left-click on the node already selected
        /// reloads its listing.
        /// </summary>
        public void HandleNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;

            if (!fenbeTix.fenbeTix.IsInternalDrag)
            {
                fenbeTix.fenbeTix.LastClickX = e.X;
                fenbeTix.fenbeTix.LastClickY = e.Y;
                fenbeTix.fenbeTix.LastClickButton = e.Button;

                if ((fenbeTix.fenbeTix.ContextMenuSource != null) && (fenbeTix.fenbeTix.ContextMenuSource is ExplorerView))
                    fenbeTix.fenbeTix.SelectItem(fenbeTix.fenbeTix.ContextMenuSource);

                fenbeTix.fenbeTix.ContextMenuSource = null;

                if (e.Button == MouseButtons.Right)
                {
                    // ContextMenuSource is set before the selection moves, so OnNodeSelect skips the load if it
                    // runs for this change.
                    if (!fenbeTix.fenbeTix.ExtensionRegistry.epc && (TreeView.SelectedNode != null))
                        fenbeTix.fenbeTix.ContextMenuSource = TreeView.SelectedNode;

                    // With epc on, ContextMenuSource stays null here, so a selection change
                    // handled by OnNodeSelect loads the listing for the clicked node.
                    TreeView.SelectedNode = e.Node;
                }
                else if ((e.Button == MouseButtons.Left))
                {
                    if ((object)TreeView.SelectedNode == (object)e.Node)
                    {
                        bool hadEditNode = fenbeTix.fenbeTix.RenameCandidate != null;

                        // Clicking the node that is already selected raises no selection change,
                        // so the listing is reloaded explicitly. OnNodeSelect always sets RenameCandidate to
                        // the node, so if no node was armed before, RenameCandidate is cleared again. A first
                        // click on the selected node then does not arm a rename.
                        OnNodeSelect(sender, new TreeViewEventArgs(e.Node));

                        if (!hadEditNode)
                            fenbeTix.fenbeTix.RenameCandidate = null;
                        // The document host becomes LastActiveDock after the explicit reload.
                        fenbeTix.fenbeTix.LastActiveDock = fenbeTix.fenbeTix.documentHost;
                    }

                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;

        }

        /// <summary>
        /// Loads the listing for the newly selected node, in order: stop the old controller's
        /// timer, point FocusedNode, ActiveNode, ScratchNode and SourceNode at the node, update the
        /// options panel and TreeRoot[3], refresh the panel and history, switch TreeController to
        /// dockWindows[0] and load the node into it, queue a refresh of its matching items, then
        /// create, register and open a listing view. Skipped during an internal drag.
        /// </summary>
        public void OnNodeSelect(object sender, TreeViewEventArgs e)
        {
            // The previous HandlersEnabled value is saved and restored, not forced to true.
            // HandleNodeMouseClick calls this method while it has HandlersEnabled cleared, and HandlersEnabled must stay
            // false until that caller finishes.
            bool wasEnabled = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;

            // Does nothing while ContextMenuSource holds a node saved by a right-click, so moving the selection
            // with the right button does not reload the listing.
            if (!fenbeTix.fenbeTix.IsInternalDrag && (fenbeTix.fenbeTix.ContextMenuSource == null))
            {
                // The delay timer of the outgoing controller is stopped before TreeController is
                // replaced with dockWindows[0].
                fenbeTix.fenbeTix.TreeController.DelayTimer.Stop();

                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                fenbeTix.fenbeTix.FocusedNode = fenbeTix.fenbeTix.ActiveNode = ScratchNode = SourceNode = e.Node;
                fenbeTix.fenbeTix.NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode>() { e.Node });

                // TreeRoot[3] is shown the nodes GetSelectedNodes derives from this node, with
                // ExpandFlag and the node's label.
                fenbeTix.fenbeTix.TreeRoot[3].ShowNodes(GetSelectedNodes(e.Node), false, false, 0, ExpandFlag, GetNodeLabel(e.Node), true, true, false);

                RefreshPanel(((App.FileTree.TreeItem)e.Node.Tag).Context.Nodes, e.Node);
                AddHistoryEntry(fenbeTix.fenbeTix.ItemCatalog, null, e.Node);

                fenbeTix.fenbeTix.TreeController = fenbeTix.fenbeTix.dockWindows[0];
                fenbeTix.fenbeTix.TreeController.Owner = fenbeTix.fenbeTix.ItemCatalog;

                // loaded, the result of LoadNode, is passed on to CreateListing.
                bool loaded = fenbeTix.fenbeTix.TreeController.LoadNode(e.Node,
                                null,
                                false,
                                false,
                                true,
                                true);

                // A null list from GetMatchingItems skips the queued refresh.
                List<ListViewItem> matchingItems = fenbeTix.fenbeTix.TreeController.GetMatchingItems(fenbeTix.fenbeTix.TreeController.ItemList);
                if (((matchingItems != null)))
                    fenbeTix.fenbeTix.TreeController.QueueRefresh(true,
                                     false,
                                     matchingItems);

                ExplorerView view = fenbeTix.fenbeTix.CreateListing(null,
                                e.Node,
                                null,
                                e.Node,
                                e.Node,
                                fenbeTix.fenbeTix.ExtensionRegistry.SortColumn,
                                fenbeTix.fenbeTix.ExtensionRegistry.SortDirection,
                                0,
                                0,
                                0,
                                false,
                                false,
                                false,
                                false,
                                false,
                                false,
                                false,
                                true,
                                loaded,
                                out _);

                // With no view, nothing is registered or opened. Otherwise the view's first item
                // is opened, or null is passed when its list is missing or empty.
                if ((view != null))
                {
                    fenbeTix.fenbeTix.RegisterDocument(view, null);

                    ListView itemList = view.ItemList;
                    fenbeTix.fenbeTix.OpenItem(view, null, e.Node, ((itemList != null) && (itemList.Items.Count != 0)) ? itemList.Items[0] : null);
                }

                fenbeTix.fenbeTix.UiStyle.A(true, false);

                // RenameCandidate is set last, arming this node for a rename on the next click.
                fenbeTix.fenbeTix.RenameCandidate = e.Node;

                // The wait cursor is set and restored only inside this branch, so a skipped
                // selection leaves the cursor alone.
                Cursor.Current = previousCursor;
            }
            fenbeTix.fenbeTix.HandlersEnabled = wasEnabled;
        }

        /// <summary>
        /// Before a node expands, a new ActionContext is put in ActiveEntry unless the current one
        /// is enabled, and the node is added to it; the after-event handlers append the node again
        /// and may push the entry to history. A new entry's undo flag is on only when UndoLevels is
        /// not 0. Nothing is recorded while IsExtracting is set.
        /// </summary>
        private void OnNodeExpanding(object sender, TreeViewCancelEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if (!IsExtracting)
            {
                if (!ActiveEntry.isEnabled)
                    ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.GetString6231(), ChangeCount, false, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, e.Node);
                ActiveEntry.AddNode(Resources.StringTable.GetString6231(), ChangeCount, true, e.Node);
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        private void OnNodeCollapsed(object sender, TreeViewEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // Icons change only for items whose Kind is not 2, whose Created has none of its low
            // three bits set, and whose Owner equals GetString0. Kind other than 1 gets the CD
            // image for both states; Kind 1 gets an icon from the set indexed by eyj, and only
            // when owner drawing is off.
            if ((((App.FileTree.TreeItem)e.Node.Tag).Kind != 2) && ((((App.FileTree.TreeItem)e.Node.Tag).Created & 0x7) == 0) && ((((App.FileTree.TreeItem)e.Node.Tag).Owner == Resources.StringTable.GetString0())))
            {
                if (((App.FileTree.TreeItem)e.Node.Tag).Kind != 1)
                {
                    e.Node.ImageIndex = fenbeTix.fenbeTix.CD;
                    e.Node.SelectedImageIndex = fenbeTix.fenbeTix.CD;
                }
                else if (!fenbeTix.fenbeTix.ExtensionRegistry.TreeOwnerDraw)
                {
                    e.Node.ImageIndex = e.Node.SelectedImageIndex = ResolveIconIndex(e.Node, fenbeTix.fenbeTix.FolderOpenIcons[fenbeTix.fenbeTix.ExtensionRegistry.eyj]);
                }
            }
            if (!IsExtracting)
            {
                // The node is appended with false; when isAltEnabled is on, the range from
                // BeginRange goes onto the history and the UI is refreshed through UiStyle.A.
                ActiveEntry.AppendNode(Resources.StringTable.GetString6231(), ChangeCount, false, e.Node);
                if (ActiveEntry.isAltEnabled)
                {
                    PushHistory(ActiveEntry.BeginRange(ChangeCount, false));
                    fenbeTix.fenbeTix.UiStyle.A(true, false);
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Opens or extends ActiveEntry before a collapse the same way OnNodeExpanding does before
        /// an expand, with its own string key.
        /// </summary>
        private void OnNodeCollapsing(object sender, TreeViewCancelEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if (!IsExtracting)
            {
                if (!ActiveEntry.isEnabled)
                    ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.GetString6232(), ChangeCount, false, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, e.Node);
                ActiveEntry.AddNode(Resources.StringTable.GetString6232(), ChangeCount, true, e.Node);
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Mirrors OnNodeCollapsed after an expand: the same icon rule with the other eyj-indexed
        /// icon set, then the same history step.
        /// </summary>
        public void OnNodeExpanded(object sender, TreeViewEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if ((((App.FileTree.TreeItem)e.Node.Tag).Kind != 2) && ((((App.FileTree.TreeItem)e.Node.Tag).Created & 0x7) == 0) && ((((App.FileTree.TreeItem)e.Node.Tag).Owner == Resources.StringTable.GetString0())))
            {
                if (((App.FileTree.TreeItem)e.Node.Tag).Kind != 1)
                {
                    e.Node.ImageIndex = fenbeTix.fenbeTix.CD;
                    e.Node.SelectedImageIndex = fenbeTix.fenbeTix.CD;
                }
                else if (!fenbeTix.fenbeTix.ExtensionRegistry.TreeOwnerDraw)
                {
                    e.Node.ImageIndex = e.Node.SelectedImageIndex = ResolveIconIndex(e.Node, fenbeTix.fenbeTix.FolderClosedIcons[fenbeTix.fenbeTix.ExtensionRegistry.eyj]);
                }
            }
            if (!IsExtracting)
            {
                ActiveEntry.AppendNode(Resources.StringTable.GetString6232(), ChangeCount, false, e.Node);
                if (ActiveEntry.isAltEnabled)
                {
                    PushHistory(ActiveEntry.BeginRange(ChangeCount, false));
                    fenbeTix.fenbeTix.UiStyle.A(true, false);
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Replaces the tree's built-in label editor with an ImeAwareTextBox kept in CurrentState,
        /// whose edits go to HandleEditRequest. The built-in edit is cancelled on every path that
        /// reaches the end, the accepted one included, so the new name does not come from the
        /// tree's own editor. A thrown exception is logged and leaves the node armed in
        /// RenameCandidate.
        /// </summary>
        private void HandleLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            try
            {
                // A rename goes ahead only on the node armed in RenameCandidate. Otherwise the edit is
                // cancelled and this node is armed, so a second attempt on it proceeds. A node
                // with Created bit 2 set is also refused unless HasFlag accepts it.
                if ((fenbeTix.fenbeTix.RenameCandidate != e.Node) || ((!HasFlag(e.Node, 0x7, true)) && (((App.FileTree.TreeItem)e.Node.Tag).Created & 2) != 0))
                {
                    e.CancelEdit = true;
                    fenbeTix.fenbeTix.RenameCandidate = e.Node;
                }
                else
                {
                    // Each accepted rename starts a fresh ActionContext, unlike expand and
                    // collapse, which reuse an enabled one.
                    ActiveEntry = new App.Ui.ActionContext(Resources.StringTable.aZP(), ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, e.Node);

                    // IsRenaming stays set while the rename box is open and suppresses the hover tooltips
                    // and preview.
                    fenbeTix.fenbeTix.IsRenaming = true;

                    // The bitmap only supplies a Graphics for MeasureString, with the layout
                    // capped at 2000 pixels wide.
                    Bitmap bitmap = new Bitmap(2000, e.Node.Bounds.Height);
                    try
                    {
                        using (Graphics gfx = Graphics.FromImage(bitmap))
                        {
                            StringFormat format = new StringFormat();
                            SizeF textSize = gfx.MeasureString(e.Node.Text, e.Node.NodeFont ?? TreeView.Font, 2000, format);
                            // Example: client width 300, node left 120 and text measuring 250 give
                            // 180, so the box is 186 wide; it sits 1 pixel left of and 2 pixels
                            // above the node and is 2 pixels taller.
                            int available = TreeView.ClientSize.Width - e.Node.Bounds.Left;
                            if (textSize.Width > available) textSize.Width = available;
                            CurrentState = new App.Dialogs.ShellUtils.ImeAwareTextBox(TreeView, TreeView.ImeMode, fenbeTix.fenbeTix.ExtensionRegistry.erl, e.Node, e.Node.Text, e.Node.Index, (int)textSize.Width + 6, e.Node.Bounds.Height + 2, e.Node.Bounds.Left - 1, e.Node.Bounds.Top - 2)
                            {
                                TextAlign = HorizontalAlignment.Left,
                                Font = e.Node.NodeFont ?? TreeView.Font
                            };
                        }
                        // PendingFocus is set on the tree before the box is shown and its handler
                        // attached.
                        TreeView.PendingFocus = true;
                        CurrentState.AddImeHandler(this.HandleEditRequest);
                        CurrentState.Show();
                        // Focused once the tree's own edit has ended: under Mono the tree opens and
                        // focuses an edit box of its own before this event, and takes the focus
                        // back as it closes that box, which would commit this one at once.
                        TreeView.BeginInvoke(new Action(() => CurrentState?.Focus()));
                    }
                    finally
                    {
                        // The bitmap is released in finally, so it goes even when creating or
                        // showing the box throws and the catch below runs.
                        if (bitmap != null) ((IDisposable)bitmap).Dispose();
                    }
                    fenbeTix.fenbeTix.UiStyle.A(true, false);
                }
            }
            catch (Exception ex)
            {
                // On failure the node stays armed, so another edit attempt on it is let through.
                fenbeTix.fenbeTix.RenameCandidate = e.Node;
                fenbeTix.fenbeTix.LogMessage(0, false, Resources.StringTable.GetString6233() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
            e.CancelEdit = true;
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }
    }
}
