/*
 * Opens tree items in an external application and saves the tree in a binary format. To open an
 * item, the code first makes a time-stamped copy in the temp folder, either by copying the file
 * from disk or by extracting it from an archive entry (asking for a password when the entry is
 * encrypted). It then passes the copy to fenbeTix.UiStyle.OpenPath and records it in
 * fenbeTix.TempFiles. ExportNodes decides, from the first selected node alone, whether to open a
 * linked item, extract to a chosen folder, or open all selected paths in one call. The add methods
 * create nodes through the AddFolderNode and AddFileNode overloads, bracketed by a wait cursor and
 * BeginTreeUpdate/EndTreeUpdate. For saving, WriteTree walks the tree depth-first and writes a
 * relative path and expansion state before each WriteNode record, and WriteNode numbers the nodes
 * in order through NodesById.
 */
namespace Explorer
{
    using global::App.Ui;
    using global::Definitions;
    using global::App.FileTree;
    using global::App.Dialogs;
    using global::Resources;
    using global::fenbeTix;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Security.Cryptography;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Forms;
    using global::System.Xml;

    public partial class NodeHelper : DockForm
    {



        /// <summary>
        /// Returns true only for an item whose Order is 1 and whose copy OpenPath reports as
        /// opened. Any other Order, a cancelled password prompt, a missing source or a failed
        /// lookup returns false. Exceptions outside the password loop are logged by the outer
        /// catch, which also returns false.
        /// </summary>
        public bool ExportNode(TreeNode node, string application)
        {
            try
            {
                TreeItem item = (TreeItem)node.Tag;
                if (item.Order == 1)
                {
                    bool proceed = true;
                    // The prefix starts as the GetString0 value and changes to GetString6111 only
                    // for the shortcut extension, so the missing-file dialog wording depends on
                    // which kind of path failed.
                    string prefix = StringTable.GetString0();
                    string sourcePath = item.FullPath;
                    if (Path.GetExtension(sourcePath).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                    {
                        prefix = StringTable.GetString6111();
                        string target;
                        // When ResolveShortcutPath returns something other than the GetString0
                        // value, that target is used; otherwise the item's Name is taken as the
                        // path to check.
                        if ((target = ShellUtils.ResolveShortcutPath(sourcePath, 1000)) != StringTable.GetString0())
                        {
                            sourcePath = target;
                        }
                        else
                        {
                            sourcePath = item.Name;
                        }
                    }
                    // This check runs before the archive branch, so it also applies to archived
                    // items, whose sourcePath is still item.FullPath unless it had the shortcut
                    // extension.
                    if (!File.Exists(sourcePath))
                    {
                        MessageDialog missing = new MessageDialog(prefix + StringTable.GetString6112(), StringTable.GetString0(), prefix + StringTable.GetString6113(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                        missing.ShowDialog();
                        missing.Dispose();
                        return false;
                    }
                    // The temp name is built from the temp folder, the file name without
                    // extension, InstanceTag, FormatDateTime of now, the seconds padded to two
                    // digits and the milliseconds padded to three, then the original extension.
                    // For example, second 7 and millisecond 45 give "07" and "045". DateTime.Now
                    // is read three separate times.
                    string tempPath = fenbeTix.ExtensionRegistry.TempFolder + StringTable.GetString20() + Path.GetFileNameWithoutExtension(item.FullPath) + StringTable.String550() + fenbeTix.InstanceTag + StringTable.GetString6114() + fenbeTix.FormatDateTime(DateTime.Now) + DateTime.Now.Second.ToString().PadLeft(2, '0') + DateTime.Now.Millisecond.ToString().PadLeft(3, '0') + StringTable.GetString51() + Path.GetExtension(item.FullPath);
                    // A leftover file with the same name is removed first. Its attributes are
                    // reset to Archive because File.Delete throws on a read-only file, and
                    // ReadOnlyTempFiles can leave copies read-only.
                    if (File.Exists(tempPath))
                    {
                        File.SetAttributes(tempPath, FileAttributes.Archive);
                        File.Delete(tempPath);
                        fenbeTix.TempFiles.Remove(tempPath);
                    }
                    if ((item.Created & ArchivedFlag) != 0L)
                    {
                        if (File.Exists(tempPath))
                        {
                            File.SetAttributes(tempPath, FileAttributes.Archive);
                            File.Delete(tempPath);
                            fenbeTix.TempFiles.Remove(tempPath);
                        }
                        ItemInfo info;
                        // Both lookups must succeed; a null from either returns false without
                        // showing a dialog. info supplies the fallback password (Description) and
                        // mode (Size) when the item has none of its own.
                        if ((info = this.LoadFolder(item.FullPath, true, true)) == null)
                        {
                            return false;
                        }
                        ArchiveEntry entry;
                        if ((entry = this.GetDirectoryEntry(item.FullPath, true, true)) == null)
                        {
                            return false;
                        }
                        entry.SetMode(Direction.Option2);
                        // Only encrypted entries go through the password loop; other entries are
                        // extracted once, below.
                        if (entry.IsEncrypted())
                        {
                            bool rememberChoice = true;
                            // isLinked comes from bit 2 of Created. When it is set, a working
                            // password is not written back onto the item itself.
                            bool isLinked = (item.Created & 2L) != 0L;
                            int mode;
                            string password;
                            // The item's own Note and Rank are used when Note differs from the
                            // GetString0 value; otherwise the stored values on info are used.
                            if (item.Note != StringTable.GetString0())
                            {
                                password = item.Note;
                                mode = item.Rank;
                            }
                            else
                            {
                                password = info.Description;
                                mode = info.Size;
                            }
                            // The loop shows the password dialog whenever the password equals the
                            // GetString0 value. Cancelling sets proceed to false and leaves the
                            // loop, so the method returns false. An extraction exception shows the
                            // error, clears the password and prompts again. A call that returns
                            // without producing the file also clears the password and prompts
                            // again. Only a produced file ends the loop with proceed still true.
                            while (proceed)
                            {
                                if (password == StringTable.GetString0())
                                {
                                    // The dialog starts from the current mode and remember choice.
                                    // rememberChoice starts as true, so a password that works
                                    // without a prompt is also saved to info.
                                    PasswordDialog passwordDialog = new PasswordDialog(isLinked, StringTable.GetString4727(), item.FullPath, StringTable.GetString0(), mode, true, rememberChoice, false, this.Font) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                                    passwordDialog.SetCallback(new DialogHost(fenbeTix.ShowHelpTopic), fenbeTix.PasswordHelpTopic);
                                    proceed = passwordDialog.ShowDialog() == DialogResult.OK;
                                    if (proceed)
                                    {
                                        password = passwordDialog.Password;
                                        mode = passwordDialog.SelectedMode;
                                        rememberChoice = passwordDialog.RememberChoice;
                                    }
                                    passwordDialog.Dispose();
                                }
                                if (!proceed)
                                {
                                    break;
                                }
                                try
                                {
                                    entry.ExtractTo(Path.GetDirectoryName(tempPath), tempPath, password);
                                }
                                catch (Exception ex)
                                {
                                    fenbeTix.LogMessage(0, true, StringTable.GetString5965() + ex.Message);
                                    fenbeTix.LogMessage(0, false, ex.StackTrace);
                                    MessageDialog failure = new MessageDialog(ex.Message, StringTable.GetString0(), StringTable.GetString5966(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                                    failure.ShowDialog();
                                    failure.Dispose();
                                    password = StringTable.GetString0();
                                    continue;
                                }
                                if (File.Exists(tempPath))
                                {
                                    if (!isLinked)
                                    {
                                        // The password is kept only when mode is nonzero. With
                                        // mode 0, Note is set to the GetString0 value, so the next
                                        // export prompts again unless info supplies one.
                                        item.Note = mode != 0 ? password : StringTable.GetString0();
                                        item.Rank = mode;
                                    }
                                    // With rememberChoice set, the password and mode are also
                                    // stored on info, from which other items fall back to them
                                    // when they have no Note of their own.
                                    if (rememberChoice)
                                    {
                                        info.Description = mode != 0 ? password : StringTable.GetString0();
                                        info.Size = mode;
                                    }
                                    break;
                                }
                                password = StringTable.GetString0();
                            }
                        }
                        else
                        {
                            // Without encryption there is no retry; an extraction exception goes
                            // to the outer catch and the method returns false.
                            entry.ExtractTo(Path.GetDirectoryName(tempPath), tempPath);
                        }
                    }
                    else
                    {
                        // A plain file is copied from the resolved sourcePath, overwriting any
                        // file of the same name.
                        File.Copy(sourcePath, tempPath, true);
                    }
                    // proceed is false here only when the password prompt was cancelled.
                    if (proceed)
                    {
                        if (fenbeTix.ExtensionRegistry.ReadOnlyTempFiles)
                        {
                            File.SetAttributes(tempPath, FileAttributes.ReadOnly);
                        }
                        // The temp path is added to TempFiles whether or not OpenPath succeeds, so
                        // the copy is tracked in both cases; the method returns OpenPath's result.
                        proceed = fenbeTix.UiStyle.OpenPath(tempPath, application);
                        fenbeTix.TempFiles.Add(tempPath);
                    }
                    return proceed;
                }
            }
            catch (Exception ex)
            {
                fenbeTix.LogMessage(0, true, StringTable.GetString6115() + ex.Message);
                fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Unlike ExportNode, this variant does no existence check, shortcut resolution or password
        /// prompt, and returns true after OpenPath without looking at its result. The temp name is
        /// built before the try, so exceptions while building it reach the caller instead of the
        /// log.
        /// </summary>
        public bool ExportNodeDirect(TreeNode node, string application)
        {
            TreeItem item = (TreeItem)node.Tag;
            string tempPath = fenbeTix.ExtensionRegistry.TempFolder + StringTable.GetString20() + Path.GetFileNameWithoutExtension(item.FullPath) + StringTable.String550() + fenbeTix.InstanceTag + StringTable.GetString6114() + fenbeTix.FormatDateTime(DateTime.Now) + DateTime.Now.Second.ToString().PadLeft(2, '0') + DateTime.Now.Millisecond.ToString().PadLeft(3, '0') + StringTable.GetString51() + Path.GetExtension(item.FullPath);
            try
            {
                if (File.Exists(tempPath))
                {
                    File.SetAttributes(tempPath, FileAttributes.Archive);
                    File.Delete(tempPath);
                    fenbeTix.TempFiles.Remove(tempPath);
                }
                // Archived items with Order 1 are extracted with ExtractFile, and other Order 1
                // items are copied from FullPath.
                if (item.Order == 1 && (item.Created & ArchivedFlag) != 0L)
                {
                    ArchiveEntry entry;
                    if ((entry = this.GetDirectoryEntry(item.FullPath, true, true)) == null)
                    {
                        return false;
                    }
                    // An encrypted entry only produces an error dialog; this path never asks for a
                    // password, so nothing is extracted.
                    if (entry.IsEncrypted())
                    {
                        MessageDialog encrypted = new MessageDialog(StringTable.GetString6116(), StringTable.GetString0(), StringTable.GetString6117(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                        encrypted.ShowDialog();
                        encrypted.Dispose();
                    }
                    else
                    {
                        entry.ExtractFile(tempPath);
                    }
                }
                else if (item.Order == 1)
                {
                    File.Copy(item.FullPath, tempPath, true);
                }
                if (fenbeTix.ExtensionRegistry.ReadOnlyTempFiles)
                {
                    File.SetAttributes(tempPath, FileAttributes.ReadOnly);
                }
                fenbeTix.UiStyle.OpenPath(tempPath, application);
                fenbeTix.TempFiles.Add(tempPath);
                return true;
            }
            catch (Exception ex)
            {
                fenbeTix.LogMessage(0, true, StringTable.GetString6118() + ex.Message);
                fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Every decision is based on nodes[0]; the rest of the list is used only in the final
        /// plain-file branch. An empty list throws on the first line.
        /// </summary>
        public void ExportNodes(List<TreeNode> nodes, string application)
        {
            TreeItem first = (TreeItem)nodes[0].Tag;
            if (first.Order == 1)
            {
                DialogResult choice = DialogResult.Yes;
                // The ancestor is looked up with flag 2 and with whether the first item itself has
                // bit 2 set; bit 67108864 on either that ancestor or the first item triggers the
                // linked question.
                TreeItem ancestor = (TreeItem)FindAncestorWithFlag(nodes[0], 2L, (first.Created & 2L) != 0L).Tag;
                if ((ancestor.Created & 67108864L) != 0L || (first.Created & 67108864L) != 0L)
                {
                    // choice starts as Yes, so when AskBeforeOpeningLinked is off the linked case
                    // goes straight to ExportNode for the first node.
                    if (fenbeTix.ExtensionRegistry.AskBeforeOpeningLinked)
                    {
                        MessageDialog question = new MessageDialog(StringTable.GetString6119(), StringTable.GetString0(), StringTable.GetString6120(), this.Font, SystemIcons.Question, 3, DialogResult.Yes, DialogResult.No, DialogResult.Cancel, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.String695(), StringTable.GetString6121(), false) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                        choice = question.ShowDialog();
                        // Ticking the dialog's third option turns off this question for later
                        // calls.
                        fenbeTix.ExtensionRegistry.AskBeforeOpeningLinked = !question.ThirdOptionChecked;
                        question.Dispose();
                    }
                    if (choice == DialogResult.Cancel)
                    {
                        return;
                    }
                    // Yes opens only the first node through ExportNode. No falls through to the
                    // archive or plain-file handling below.
                    if (choice == DialogResult.Yes)
                    {
                        this.ExportNode(nodes[0], application);
                        return;
                    }
                }
                // For archived items, only Cancel stops here. A choice left at Yes or No from
                // earlier continues to the folder picker.
                if ((first.Created & ArchivedFlag) != 0L)
                {
                    if (fenbeTix.ExtensionRegistry.AskBeforeExtracting)
                    {
                        MessageDialog question = new MessageDialog(StringTable.GetString6122(), StringTable.GetString6123(), StringTable.GetString6124(), this.Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.OK, DialogResult.Cancel, StringTable.GetString0(), StringTable.GetString0(), false, StringTable.String695(), StringTable.String696(), false) { ShowInTaskbar = fenbeTix.DialogsInTaskbar };
                        choice = question.ShowDialog();
                        fenbeTix.ExtensionRegistry.AskBeforeExtracting = !question.ThirdOptionChecked;
                        question.Dispose();
                    }
                    if (choice == DialogResult.Cancel)
                    {
                        return;
                    }
                    // The picker opens in the directory of NormalizeArchivePath applied to the
                    // first item's path.
                    FolderPickerForm picker = new FolderPickerForm(nodes[0].Text + StringTable.GetString6125(), false, false, Path.GetDirectoryName(NormalizeArchivePath(first.FullPath)));
                    if (picker.ShowDialog() == DialogResult.OK)
                    {
                        string lastPath = StringTable.GetString0();
                        int answer = 0;
                        bool applyToAll = false;
                        // The && short-circuits, so OpenPath runs only if extraction returned
                        // true, on the file name inside the chosen folder. The picker's
                        // default-folder setting and the folder are saved only when both
                        // extraction and opening succeed. Only the first node is extracted.
                        if (fenbeTix.ItemCatalog.ExtractFileWithPrompt(first.FullPath, picker.SelectedPath, false, false, 1, 1, ref lastPath, ref answer, ref applyToAll, true) && fenbeTix.UiStyle.OpenPath(picker.SelectedPath + StringTable.GetString20() + Path.GetFileName(first.FullPath), application))
                        {
                            fenbeTix.ExtensionRegistry.UseDefaultExtractFolder = picker.UseDefaultPath;
                            fenbeTix.ExtensionRegistry.AddExtractFolder(picker.SelectedPath);
                        }
                    }
                    picker.Dispose();
                    return;
                }
                // For plain files, every selected path is joined with the GetString21 separator
                // and passed to OpenPath in one call. Shortcuts are resolved, falling back to the
                // item's Name.
                string paths = StringTable.GetString0();
                foreach (TreeNode node in nodes)
                {
                    // The separator is appended whenever paths already holds text, before the
                    // current node is checked.
                    if (paths != StringTable.GetString0())
                    {
                        paths += StringTable.GetString21();
                    }
                    string path = ((TreeItem)node.Tag).FullPath;
                    if (Path.GetExtension(path).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                    {
                        string target;
                        if ((target = ShellUtils.ResolveShortcutPath(path, 1000)) != StringTable.GetString0())
                        {
                            path = target;
                        }
                        else if ((path = ((TreeItem)node.Tag).Name) == StringTable.GetString0())
                        {
                            continue;
                        }
                    }
                    paths += path;
                }
                // If no path was collected, nothing is opened.
                if (paths != StringTable.GetString0())
                {
                    fenbeTix.UiStyle.OpenPath(paths, application);
                    return;
                }
            }
            else
            {
                // An Order 2 item shows its properties instead of being opened; any other Order
                // opens FullPath directly, without a temp copy.
                if (first.Order == 2)
                {
                    ShowProperties(nodes[0]);
                    return;
                }
                fenbeTix.UiStyle.OpenPath(first.FullPath, application);
            }
        }

        /// <summary>
        /// Adds a file node at position 0 when InsertAtTop is set, otherwise -1. The id comes from
        /// CreationStamps.GetId(path), the kind is 1, and ChildrenChangedFlag is set when
        /// MarkNewFiles is on. Time, length and attributes are read from disk; new
        /// FileInfo(path).Length throws FileNotFoundException if the file is absent, so path must
        /// name an existing file.
        /// </summary>
        public TreeNode AddFileNode(TreeNode parent, string path, int level)
        {
            return this.AddFolderNode(parent, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, level, fenbeTix.CreationStamps.GetId(path), 0L, path, 1, fenbeTix.ExtensionRegistry.MarkNewFiles ? ChildrenChangedFlag : 0L, File.GetLastWriteTime(path), new FileInfo(path).Length, new FileInfo(path).Attributes, 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
        }

        /// <summary>
        /// Adds a node for a directory path, named from GetLastSegment(path), with the caller's
        /// kind and size and the directory's last write time and attributes.
        /// </summary>
        public TreeNode AddDirectoryNode(TreeNode parent, int level, int kind, int size, string path)
        {
            return this.AddFileNode(parent, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, level, 0L, 0L, fenbeTix.GetLastSegment(path), path, kind, size, false, new List<ulong>(), new List<ulong>(), Directory.GetLastWriteTime(path), new FileInfo(path).Attributes, 0, StringTable.GetString0(), new List<ulong>(), 0);
        }

        /// <summary>
        /// Creates a node with a name from MakeUniqueName, based on NewFolderName and
        /// NewFolderStart under parent. It has the GetString0 value as its path, the current time
        /// and Normal attributes. The wait cursor is restored before EndTreeUpdate.
        /// </summary>
        public TreeNode AddNewNode(TreeNode parent, int level, long flags)
        {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.BeginTreeUpdate();
            string name = MakeUniqueName(parent.Text, 1, 0, parent, fenbeTix.ExtensionRegistry.NewFolderName, fenbeTix.ExtensionRegistry.NewFolderStart);
            TreeNode created = this.AddFileNode(parent, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, level, 0L, 0L, name, StringTable.GetString0(), 0, flags, false, new List<ulong>(), new List<ulong>(), DateTime.Now, FileAttributes.Normal, 0, StringTable.GetString0(), new List<ulong>(), 0);
            Cursor.Current = previousCursor;
            this.EndTreeUpdate();
            return created;
        }

        /// <summary>
        /// Same as AddNewNode, but uses the caller's name without making it unique and places id as
        /// the only entry of the second list argument.
        /// </summary>
        public TreeNode AddNodeWithId(TreeNode parent, int level, long flags, ulong id, string name)
        {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.BeginTreeUpdate();
            TreeNode created = this.AddFileNode(parent, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, level, 0L, 0L, name, StringTable.GetString0(), 0, flags, false, new List<ulong>(), new List<ulong> { id }, DateTime.Now, FileAttributes.Normal, 0, StringTable.GetString0(), new List<ulong>(), 0);
            Cursor.Current = previousCursor;
            this.EndTreeUpdate();
            return created;
        }

        /// <summary>
        /// Builds the prompt from the first node's text and shows ShowModalChoice in mode 2,
        /// returning the user's DialogResult.
        /// </summary>
        public DialogResult ApplyRenames(List<TreeNode> nodes)
        {
            string message = StringTable.GetString48() + nodes[0].Text + StringTable.GetString6126();
            return fenbeTix.ShowModalChoice(2, nodes, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, true, null, message, StringTable.GetString1733(), false, null, null, 0);
        }

        /// <summary>
        /// Shows ShowModalChoice in mode 3 with the given names and per-node timestamps, returning
        /// the user's DialogResult.
        /// </summary>
        public DialogResult ConfirmOverwrite(List<TreeNode> nodes, List<string> names, Dictionary<TreeNode, TimestampCache> timestamps)
        {
            return fenbeTix.ShowModalChoice(3, nodes, fenbeTix.ExtensionRegistry.InsertAtTop ? 0 : -1, true, names, StringTable.GetString2301(), StringTable.GetString5332(), false, timestamps, null, 0);
        }

        /// <summary>
        /// extraOption is both input and output: it sets the form's checkbox before showing and
        /// receives the checkbox state afterwards. TreeView updates stay suspended while the form
        /// is open.
        /// </summary>
        public DialogResult ShowPropertiesDialog(List<TreeNode> nodes, ref bool extraOption)
        {
            Cursor previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            TreeView.BeginUpdate();
            PathRenameForm form = new PathRenameForm(nodes);
            form.ExtraOptionCheck.Checked = extraOption;
            DialogResult result = form.ShowDialog();
            form.Dispose();
            Cursor.Current = previousCursor;
            TreeView.EndUpdate();
            extraOption = form.ExtraOptionCheck.Checked;
            return result;
        }

        /// <summary>
        /// Writes an int count followed by one string key and one long value per entry. In each
        /// key, rootPath is replaced through ReplaceLimited, so the saved keys do not depend on
        /// where the root lives.
        /// </summary>
        public void WriteCounts(BinaryWriter writer, string rootPath, Dictionary<string, long> counts)
        {
            writer.Write(counts.Count);
            foreach (string key in counts.Keys)
            {
                writer.Write(fenbeTix.ReplaceLimited(key, rootPath, StringTable.GetString3148(), 1, true));
                writer.Write(counts[key]);
            }
        }

        /// <summary>
        /// Assigns item.Level from the current NodesById count, so records are numbered in write
        /// order. A key already present makes Add throw, which is logged and returns false.
        /// </summary>
        public bool WriteNode(BinaryWriter writer, TreeNode node, string rootPath, List<string> owners)
        {
            try
            {
                TreeItem item = (TreeItem)node.Tag;
                item.Level = NodesById.Count;
                NodesById.Add(item.Level, node);
                writer.Write(item.Context.ForeColor.ToArgb());
                writer.Write(item.Kind);
                writer.Write(item.Order);
                // Bit 62 of Created is masked out of the written value, so it is never saved.
                writer.Write(item.Created & ~0x4000000000000000L);
                writer.Write(item.Owner);
                // Collects Owner values whose GetSourceKind is 3 into owners, adding each one only
                // once.
                if (fenbeTix.IconLookup.GetSourceKind(item.Owner) == 3 && !owners.Contains(item.Owner))
                {
                    owners.Add(item.Owner);
                }
                // A leading int marks whether ViewSettings follows: 1 followed by all its fields,
                // with Layout and Padding narrowed to short, or 0 with nothing else.
                ViewSettings settings = item.Payload as ViewSettings;
                if (settings != null)
                {
                    writer.Write(1);
                    writer.Write((short)settings.Layout);
                    writer.Write((short)settings.Padding);
                    writer.Write(settings.Gap);
                    writer.Write(settings.Compact);
                    writer.Write(settings.Margin);
                    writer.Write(settings.Scale);
                    writer.Write(settings.Quality);
                    writer.Write(settings.Limit);
                    writer.Write(settings.Brightness);
                    writer.Write(settings.Contrast);
                    writer.Write(settings.Saturation);
                    writer.Write(settings.Tint);
                    writer.Write(settings.Sharpness);
                    writer.Write(settings.Warmth);
                    writer.Write(settings.Vibrance);
                    writer.Write(settings.Exposure);
                    writer.Write(settings.Clarity);
                    writer.Write(settings.ShowIcons);
                    writer.Write(settings.ShowLabels);
                    writer.Write(settings.ShowSizes);
                    writer.Write(settings.ShowDates);
                    writer.Write(settings.ShowHidden);
                    writer.Write(settings.ShowThumbs);
                    writer.Write(settings.ShowFolders);
                    writer.Write(settings.ShowExtensions);
                    writer.Write(settings.ShowPreviews);
                    writer.Write(settings.ShowStatus);
                    writer.Write(settings.ShowToolbar);
                }
                else
                {
                    writer.Write(0);
                }
                writer.Write(item.Modified);
                writer.Write(item.Offset);
                // FullPath and Name are made relative with the same ReplaceLimited call used by
                // WriteCounts.
                writer.Write(fenbeTix.ReplaceLimited(item.FullPath, rootPath, StringTable.GetString3148(), 1, true));
                writer.Write(item.Length);
                writer.Write(item.FileFlags.GetHashCode());
                writer.Write(item.Context.IconIndex);
                writer.Write(fenbeTix.ReplaceLimited(item.Name, rootPath, StringTable.GetString3148(), 1, true));
                writer.Write(item.Context.Label);
                // Each linked node is written as path, offset, Created, name and label, followed
                // by its own linked nodes without labels. Each inner list ends with a GetString0
                // string, and the outer list ends with one more. Only these two levels are
                // written.
                foreach (TreeNode linked in item.Context.LinkedNodes)
                {
                    TreeItem linkedItem = (TreeItem)linked.Tag;
                    writer.Write(fenbeTix.ReplaceLimited(linkedItem.FullPath, rootPath, StringTable.GetString3148(), 1, true));
                    writer.Write(linkedItem.Offset);
                    writer.Write(linkedItem.Created);
                    writer.Write(fenbeTix.ReplaceLimited(linkedItem.Name, rootPath, StringTable.GetString3148(), 1, true));
                    writer.Write(linkedItem.Context.Label);
                    foreach (TreeNode nested in linkedItem.Context.LinkedNodes)
                    {
                        TreeItem nestedItem = (TreeItem)nested.Tag;
                        writer.Write(fenbeTix.ReplaceLimited(nestedItem.FullPath, rootPath, StringTable.GetString3148(), 1, true));
                        writer.Write(nestedItem.Offset);
                        writer.Write(nestedItem.Created);
                        writer.Write(fenbeTix.ReplaceLimited(nestedItem.Name, rootPath, StringTable.GetString3148(), 1, true));
                    }
                    writer.Write(StringTable.GetString0());
                }
                writer.Write(StringTable.GetString0());
                // A memo is enclosed between the GetString6095 and GetString6096 strings; no memo
                // is written as a single GetString0 string instead.
                if (item.Context.Memo != StringTable.GetString0())
                {
                    writer.Write(StringTable.GetString6095());
                    writer.Write(item.Context.Memo);
                    writer.Write(StringTable.GetString6096());
                }
                else
                {
                    writer.Write(StringTable.GetString0());
                }
                // Both id lists are written as an int count followed by that many ulongs.
                writer.Write(item.Context.LinkedIds.Count);
                foreach (ulong id in item.Context.LinkedIds)
                {
                    writer.Write(id);
                }
                writer.Write(item.Hashes.Count);
                foreach (ulong hash in item.Hashes)
                {
                    writer.Write(hash);
                }
            }
            catch (Exception ex)
            {
                fenbeTix.LogMessage(0, true, StringTable.GetString6127() + ex.Message);
                fenbeTix.LogMessage(0, false, ex.StackTrace);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes each node as a relative path, its expansion state and then its WriteNode record,
        /// before any child. For example, a root with two childless children, written with
        /// NodesById empty, gets Level 0 and the children 1 and 2. Any failing step returns false
        /// all the way up.
        /// </summary>
        public bool WriteTree(BinaryWriter writer, TreeNode node, string rootPath, List<string> owners, bool clearMarks, Dictionary<string, long> counts)
        {
            try
            {
                // node.FullPath must start with fenbeTix.RootPath. A shorter path makes Substring
                // throw, and the method then returns false.
                string relativePath = node.FullPath.Substring(fenbeTix.RootPath.Length);
                writer.Write(relativePath);
                writer.Write(node.IsExpanded);
                TreeItem item = (TreeItem)node.Tag;
                // With clearMarks, bit 62 is cleared on the item itself and the node is
                // recoloured; WriteNode masks that bit from the file in both cases.
                if (clearMarks && (item.Created & 0x4000000000000000L) != 0L)
                {
                    item.Created &= ~0x4000000000000000L;
                    this.ApplyNodeColor(node, true, false);
                }
                if (!this.WriteNode(writer, node, rootPath, owners))
                {
                    return false;
                }
                // Children are walked only when bit 2 of Created is clear.
                if ((item.Created & 2L) == 0L)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        if (!this.WriteTree(writer, child, rootPath, owners, clearMarks, counts))
                        {
                            return false;
                        }
                    }
                }
                // The nodes under item.Node follow the children unless SkipFileNodes is set. If
                // Created has neither bit 2 nor bit 4, every one of them is written; otherwise
                // only those with Order 2.
                if (!fenbeTix.SkipFileNodes)
                {
                    foreach (TreeNode fileNode in item.Node.Nodes)
                    {
                        if ((item.Created & 6L) == 0L | ((TreeItem)fileNode.Tag).Order == 2)
                        {
                            // These entries are keyed by the parent's relative path, the
                            // GetString20 separator and the node's own Text, not by their
                            // FullPath.
                            writer.Write(relativePath + StringTable.GetString20() + fileNode.Text);
                            writer.Write(fileNode.IsExpanded);
                            if (!this.WriteNode(writer, fileNode, rootPath, owners))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fenbeTix.LogMessage(0, true, StringTable.GetString6128() + ex.Message);
                fenbeTix.LogMessage(0, false, ex.StackTrace);
                return false;
            }
            return true;
        }
    }


}
