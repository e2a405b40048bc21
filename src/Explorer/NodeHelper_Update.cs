/*
 * Reconciles a tree node's TreeItem with the file system or an archive, then picks the node's
 * icon. RefreshNodeState first walks the link list kept in Context.Children, then branches on Kind
 * and the Created bits: Kind 2 items checked with File.Exists, Created bit 1 entries, bit 4
 * groups, bit 2 folders and archives, and the remaining root-style items. The file, entry, folder
 * and root branches test existence and, when searchMode is nonzero, try to relocate a missing
 * target through ResolveArchivePath followed by LoadEntryContent or ReadNonEmptyEntry. Outcomes
 * are kept as bits in Total, Created and Context.StateFlags, and RefreshNode is a guard in front
 * of RefreshNodeState.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using App.Dialogs;
using App.FileTree;
using App.Ui;
using Strings = Resources.StringTable;

namespace Explorer
{
    public partial class NodeHelper : DockForm
    {
        /// <summary>
        /// Refreshes a node after its item was edited, as RefreshNodeState does. An item whose
        /// path was reset names nothing on the disk to check, and keeps its state and icon.
        /// </summary>
        public bool RefreshNode(TreeNode node, bool skipFrozen, bool reportChanges, bool refreshArchive, int searchMode)
        {
            // The && short-circuits, so when FullPath equals Strings.GetString0() RefreshNodeState
            // is not called at all and false comes back with the node's flags and icon untouched;
            // any other path returns RefreshNodeState's own result unchanged.
            return ((TreeItem)node.Tag).FullPath != Strings.GetString0() && RefreshNodeState(node, skipFrozen, reportChanges, refreshArchive, searchMode);
        }

        /// <summary>
        /// Refreshes the state of a tree node from the file system or its archive, tries to
        /// relocate items that were moved and selects the icon of the node
        /// </summary>
        /// <param name="node">The tree node to refresh</param>
        /// <param name="skipFrozen">true to leave nodes marked as frozen unchecked</param>
        /// <param name="reportChanges">true to mark found differences and report them</param>
        /// <param name="refreshArchive">passed on when looking up archive entries</param>
        /// <param name="searchMode">0 disables the search for moved items</param>
        /// <returns>true if the node was modified</returns>
        public bool RefreshNodeState(TreeNode node, bool skipFrozen, bool reportChanges, bool refreshArchive,
            int searchMode)
        {
            // Accumulates the return value. Each branch that records a difference or applies a
            // relocation sets it, usually right beside adding FlagPinned to Total.
            bool changed = false;
            // node.Tag must hold a TreeItem: another type throws InvalidCastException here, and a
            // null Tag makes item null, which fails on the next line.
            TreeItem item = (TreeItem)node.Tag;

            // Any bit of the mask 917504 in Created short-circuits the whole refresh: only a
            // locked icon is set (the root variant for Kind 1), nothing on disk is checked, no
            // flag is cleared, and the ResolveIconIndex override at the end is skipped too, since
            // the method returns false here.
            if ((item.Created & 917504L) != 0L)
            {
                if (item.Kind == 1)
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.LockedRootIcon;
                else
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.LockedItemIcon;
                return (false);
            }

            // These two bits are cleared before any check, so after the call they describe only
            // this pass: Total's bit comes back through Flag70368744177664 and the context's bit
            // through Flag140737488355328, each set only when a lookup reported remapped.
            item.Total &= ~70368744177664L;
            item.Context.StateFlags &= ~140737488355328L;

            // The frozen test repeats before every existence check below: an item with Created bit
            // 134217728 is skipped only when skipFrozen is true, so passing false checks frozen
            // items like any other.
            if ((item.Created & 134217728L) == 0L || !skipFrozen)
            {
                // Only a context with a real path has its link children walked; otherwise the
                // context's state bits in 2233382993920 are cleared in one step at the else
                // branch.
                if (item.Context.GetPath() != Strings.GetString0())
                {
                    bool anyMissing = false;

                    // Each child node of the context stands for a link whose TreeItem is checked.
                    // A link that is not a file but is found by GetDirectoryEntry jumps straight
                    // to the next child, so it skips the linked-path check, the
                    // CollectDirectoryTimes call and the missing count below.
                    for (int i = 0; i < item.Context.Children.Count; i++)
                    {
                        TreeItem link = (TreeItem)item.Context.Children[i].Tag;
                        bool exists;

                        if (!(exists = File.Exists(link.FullPath)))
                        {
                            if (GetDirectoryEntry(link.FullPath, false, true) != null)
                                continue;

                            // Relocation lookup, repeated in every branch: the parent folder goes
                            // through ResolveArchivePath; if the result is not
                            // Strings.GetString0(), the old name is tried under it, joined with
                            // Strings.GetString20(). Failing that, LoadEntryContent is asked for a
                            // name matching the recorded stamp, and its result replaces fileName.
                            // For folder F and name N mapped to F2, F2 + separator + N is tried
                            // first, then F2 + separator + the returned name.
                            if (searchMode != 0)
                            {
                                bool remapped = false;
                                string fileName = Path.GetFileName(link.FullPath);
                                string folder = fenbeTix.fenbeTix.GetDirectoryPath(link.FullPath, false);
                                if (folder != null)
                                {
                                    if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                        exists = File.Exists(folder + Strings.GetString20() + fileName);
                                    if (!exists)
                                        exists = (fileName = LoadEntryContent(folder, item.Context.GetStamp(link.FullPath), ref remapped)) != Strings.GetString0();
                                    if (exists)
                                    {
                                        // The non-short-circuit | evaluates both sides. The
                                        // relocation is applied only when Created bit 1 is clear
                                        // or reportChanges is true; otherwise exists is reset to
                                        // false so the link still counts as missing below.
                                        if ((item.Created & 1L) == 0L | reportChanges)
                                        {
                                            // The old link's child list is saved before the child
                                            // node is replaced, then attached to the new TreeItem,
                                            // so nodes under the relocated link survive the swap.
                                            List<TreeNode> children = link.Context.Children;
                                            item.Context.Children[i] = CreateNodeForPath(folder + Strings.GetString20() + fileName, ExpandableFlag);
                                            link = (TreeItem)item.Context.Children[i].Tag;
                                            link.Context.Children = children;
                                            link.Total |= Flag17592186044416;
                                            item.Context.StateFlags |= AutoExpandFlag;
                                            item.Total |= AutoExpandFlag;
                                            item.Total |= FlagPinned;
                                            changed = true;
                                        }
                                        else
                                            exists = false;
                                    }
                                }
                                // remapped is recorded on the context even when no target was
                                // found or the relocation was refused, because this test sits
                                // outside the if (exists) block.
                                if (remapped)
                                    item.Context.StateFlags |= Flag140737488355328;
                            }
                        }
                        else if (searchMode != 0 && item.Index < item.Context.Level)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }

                        // Second level: the link's own context path is checked the same way. A
                        // relocated target replaces link.Context.Children[0] rather than the link
                        // itself. Because exists is reassigned here, a link with such a path
                        // counts as present or missing below by this second check.
                        string linkedPath = link.Context.GetPath();
                        if (linkedPath != null && linkedPath != Strings.GetString0())
                        {
                            if (!(exists = File.Exists(linkedPath)) && searchMode != 0)
                            {
                                bool linkedRemapped = false;
                                string linkedName = Path.GetFileName(linkedPath);
                                string linkedFolder = fenbeTix.fenbeTix.GetDirectoryPath(link.Context.GetPath(), false);
                                if (linkedFolder != null)
                                {
                                    if ((linkedFolder = ResolveArchivePath(linkedFolder, ref linkedRemapped)) != Strings.GetString0())
                                        exists = File.Exists(linkedFolder + Strings.GetString20() + linkedName);
                                    if (!exists)
                                        exists = (linkedName = LoadEntryContent(linkedFolder, link.Context.GetStamp(link.Context.GetPath()), ref linkedRemapped)) != Strings.GetString0();
                                    if (exists)
                                    {
                                        if ((item.Created & 1L) == 0L | reportChanges)
                                        {
                                            link.Context.Children[0] = CreateNodeForPath(linkedFolder + Strings.GetString20() + linkedName, ExpandableFlag);
                                            link.Total |= Flag17592186044416;
                                            item.Context.StateFlags |= AutoExpandFlag;
                                            item.Total |= AutoExpandFlag;
                                            item.Total |= FlagPinned;
                                            changed = true;
                                        }
                                        else
                                            exists = false;
                                    }
                                }
                            }
                        }

                        // Gathers directory times for the folder of the item's context path into
                        // ArchiveTimestamps; it runs once per link child with the same folder.
                        CollectDirectoryTimes(fenbeTix.fenbeTix.GetDirectoryPath(item.Context.GetPath(), false), ArchiveTimestamps);

                        // A link found after being missing (Total bit 1 set) gets a fresh Offset
                        // from CreationStamps.ForFile and Flag4294967296 to mark its return; bit 1
                        // is then cleared. A link still missing only sets anyMissing.
                        if (exists)
                        {
                            if ((link.Total & 1L) != 0L)
                            {
                                link.Offset = fenbeTix.fenbeTix.CreationStamps.ForFile(link.FullPath);
                                link.Total |= Flag4294967296;
                            }
                            link.Total &= ~1L;
                        }
                        else
                            anyMissing = true;
                    }

                    // Trace over three passes: pass 1 has a missing link, so Flag2199023255552 is
                    // set and 34359738368 cleared; pass 2 finds every link, so Flag34359738368 is
                    // set and 2199023255552 cleared; pass 3 finds every link again and 34359738368
                    // stays set, since only a pass with a missing link clears it.
                    if (anyMissing)
                    {
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                        item.Context.StateFlags |= Flag2199023255552;
                        item.Context.StateFlags &= ~34359738368L;
                    }
                    else
                    {
                        if ((item.Context.StateFlags & Flag2199023255552) != 0L)
                        {
                            item.Context.StateFlags |= Flag34359738368;
                            if (reportChanges)
                            {
                                item.Total |= FlagPinned;
                                changed = true;
                            }
                        }
                        item.Context.StateFlags &= ~2199023255552L;
                    }
                }
                else
                    item.Context.StateFlags &= ~2233382993920L;
            }

            // Kind 2 items are checked only when Order is 1; any other Order gets the placeholder
            // icon with no disk check.
            if (item.Kind == 2)
            {
                if (item.Order == 1)
                {
                    // Starts true so that, when Created bit 2 is set, the file test below is
                    // skipped and the item is treated as present.
                    bool exists = true;
                    if ((item.Created & 134217728L) == 0L || !skipFrozen)
                    {
                        // Archived item: GetDirectoryEntry looks up the entry, passing
                        // refreshArchive through. An entry found after Flag1099511627776 had
                        // marked it missing gets ExpandableFlag, and that missing bit is cleared.
                        if ((item.Created & ArchivedFlag) != 0L)
                        {
                            ArchiveEntry entry = GetDirectoryEntry(item.FullPath, refreshArchive, true);
                            if (entry != null)
                            {
                                if ((item.Total & Flag1099511627776) != 0L)
                                    item.Total |= ExpandableFlag;
                                item.Total &= ~1099511627776L;
                                if (reportChanges)
                                {
                                    // Dates are compared as text in DateFormat, so differences the
                                    // format does not show are ignored. A stored Modified of 0
                                    // takes the entry's time silently; only a nonzero earlier
                                    // value sets Total bit 4 and changed. Created bit
                                    // 1152921504606846976 is cleared whenever the time is
                                    // replaced.
                                    if (string.Compare(entry.GetModified().ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) != 0)
                                    {
                                        if (item.Modified != 0L)
                                        {
                                            item.Total |= 4L;
                                            changed = true;
                                        }
                                        item.Modified = entry.GetModified().ToBinary();
                                        item.Created &= ~1152921504606846976L;
                                    }
                                    // Any bit of 8589934596 in Total, including one just set
                                    // above, pins the item.
                                    if ((item.Total & 8589934596L) != 0L)
                                    {
                                        item.Total |= FlagPinned;
                                        changed = true;
                                    }
                                }
                                // Length and attributes come from the archive entry whether or not
                                // reportChanges is set.
                                item.Length = entry.GetLength();
                                item.FileFlags = entry.GetAttributes();
                            }
                            else
                            {
                                // A missing archive entry sets Flag1099511627776, which the found
                                // branch above tests to detect its return, and clears the Total
                                // bit 8589934592.
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                                item.Total |= Flag1099511627776;
                                item.Total &= ~8589934592L;
                            }
                        }
                        else
                        {
                            // The on-disk file test runs only when Created bit 2 is clear.
                            if ((item.Created & 2L) == 0L)
                            {
                                if (!(exists = File.Exists(item.FullPath)) && searchMode != 0)
                                {
                                    string fileName = Path.GetFileName(item.FullPath);
                                    string folder = fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false);
                                    if (folder != null)
                                    {
                                        bool remapped = false;
                                        if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                            exists = File.Exists(folder + Strings.GetString20() + fileName);
                                        if (!exists)
                                            exists = (fileName = LoadEntryContent(folder, item.Offset, ref remapped)) != Strings.GetString0();
                                        if (exists)
                                        {
                                            // && binds tighter than ||: the relocation applies
                                            // when Created bit 1 is clear, or when reportChanges
                                            // is true and no sibling already has the new full
                                            // path; otherwise exists is reset so the item is
                                            // treated as missing.
                                            if ((item.Created & 1L) == 0L || reportChanges && FindSiblingByName(node, folder + Strings.GetString20() + fileName) == null)
                                            {
                                                // SelectByMode picks the new node text from the
                                                // current text, the old file name and the found
                                                // name, according to searchMode; EditedFlag is set
                                                // only when the text really changes.
                                                string label = SelectByMode(searchMode, node.Text, Path.GetFileName(item.FullPath), fileName);
                                                if (node.Text != label)
                                                {
                                                    item.Total |= EditedFlag;
                                                    node.Text = label;
                                                }
                                                // Hint keeps the old path, and FullPath takes the
                                                // new one. InternNode then derives the context from
                                                // Order, Created and the new path, and
                                                // CopyAssociatedFiles receives new and old paths,
                                                // with true here.
                                                item.Hint = item.FullPath;
                                                item.FullPath = folder + Strings.GetString20() + fileName;
                                                item.Total |= Flag17592186044416;
                                                item.Total |= FlagPinned;
                                                item.Context = InternNode(item.Order, item.Created, item.FullPath, item.Context);
                                                CopyAssociatedFiles(true, item.FullPath, item.Hint);
                                                changed = true;
                                            }
                                            else
                                                exists = false;
                                            // Unlike the link check above, remapped is recorded on
                                            // Total here only when a target was found.
                                            if (remapped)
                                                item.Total |= Flag70368744177664;
                                        }
                                    }
                                }
                                CollectDirectoryTimes(fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false), ArchiveTimestamps);
                            }

                            // For a present file, Offset is refreshed from CreationStamps.ForFile.
                            // A file that was missing (Total bit 1) gets Flag4294967296 and, with
                            // reportChanges, is pinned; bit 1 is then cleared.
                            if (exists)
                            {
                                item.Offset = fenbeTix.fenbeTix.CreationStamps.ForFile(item.FullPath);
                                if ((item.Total & 1L) != 0L)
                                {
                                    item.Total |= Flag4294967296;
                                    if (reportChanges)
                                    {
                                        item.Total |= FlagPinned;
                                        changed = true;
                                    }
                                }
                                item.Total &= ~1L;
                                // string.Compare orders the two formatted texts, so the stored
                                // time moves back only when the disk time's text sorts before it
                                // in DateFormat.
                                if (string.Compare(File.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) < 0)
                                    item.Modified = File.GetLastWriteTime(item.FullPath).ToBinary();
                                // First fill of Modified is not reported: if the previous step
                                // already copied the disk time the texts now match; otherwise the
                                // stored value is 0, so the time is stored without bit 4,
                                // FlagPinned or changed.
                                if (reportChanges)
                                {
                                    if (string.Compare(File.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) != 0)
                                    {
                                        if (item.Modified != 0L)
                                        {
                                            item.Total |= 4L;
                                            item.Total |= FlagPinned;
                                            changed = true;
                                        }
                                        item.Modified = File.GetLastWriteTime(item.FullPath).ToBinary();
                                        item.Created &= ~1152921504606846976L;
                                    }
                                }
                                // Length and attributes are read from disk only for a present
                                // file.
                                FileInfo info = new FileInfo(item.FullPath);
                                item.Length = info.Length;
                                item.FileFlags = info.Attributes;
                            }
                            else
                            {
                                // Missing file: Total bit 1 is set and Flag4294967296 cleared, so
                                // when the file returns the bit 1 test above sets Flag4294967296
                                // again.
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                                item.Total |= 1L;
                                item.Total &= ~4294967296L;
                            }
                        }
                    }
                    // The icon comes from IconLookup for the current FullPath, whether or not the
                    // file was found or the check skipped.
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIndex(item.FullPath);
                }
                else
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.PlaceholderIcon;
            }
            else if ((item.Created & 1L) != 0L)
            {
                if ((item.Created & 134217728L) == 0L || !skipFrozen)
                {
                    if ((item.Created & ArchivedFlag) != 0L)
                    {
                        ArchiveEntry entry = GetDirectoryEntry(item.FullPath + Strings.GetString20(), refreshArchive, true);
                        if (entry != null)
                            item.FileFlags = entry.GetAttributes();
                        else
                        {
                            if (reportChanges)
                            {
                                item.Total |= FlagPinned;
                                changed = true;
                            }
                            item.Total |= Flag1099511627776;
                            item.Total &= ~8589934592L;
                        }
                    }
                    else
                    {
                        bool exists;
                        // This branch searches only when both searchMode is nonzero and
                        // reportChanges is true.
                        if (!(exists = Directory.Exists(item.FullPath)) && searchMode != 0 && reportChanges)
                        {
                            string folderName = Path.GetFileName(item.FullPath);
                            string folder = fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false);
                            if (folder != null)
                            {
                                bool remapped = false;
                                if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                    exists = Directory.Exists(folder + Strings.GetString20() + folderName);
                                if (!exists)
                                    exists = (folderName = ReadNonEmptyEntry(folder, item.Offset, ref remapped)) != Strings.GetString0();
                                if (exists)
                                {
                                    // exists is reset and set true again only when no sibling has
                                    // the bare folder name, so a name clash leaves the folder
                                    // treated as missing.
                                    exists = false;
                                    if (FindSiblingByName(node, folderName) == null)
                                    {
                                        string label = SelectByMode(searchMode, node.Text, Path.GetFileName(item.FullPath), folderName);
                                        if (node.Text != label)
                                        {
                                            item.Total |= EditedFlag;
                                            node.Text = label;
                                        }
                                        item.Hint = item.FullPath;
                                        item.FullPath = folder + Strings.GetString20() + folderName;
                                        item.Total |= Flag17592186044416;
                                        item.Total |= FlagPinned;
                                        item.Context = InternNode(item.Order, item.Created, item.FullPath, item.Context);
                                        CopyAssociatedFiles(false, item.FullPath, item.Hint);
                                        exists = changed = true;
                                    }
                                }
                                if (remapped)
                                    item.Total |= Flag70368744177664;
                            }
                        }
                        // Runs on FullPath as it stands now, which is the new path if the folder
                        // was just relocated.
                        CollectDirectoryTimes(item.FullPath, ArchiveTimestamps);

                        // Folders mark absence with Total bit 2: a return sets ArchiveFlag and,
                        // with reportChanges, pins the item. Offset comes from
                        // CreationStamps.ForDirectory, and Modified moves back by the same text
                        // order as for files.
                        if (exists)
                        {
                            item.FileFlags = new FileInfo(item.FullPath).Attributes;
                            item.Offset = fenbeTix.fenbeTix.CreationStamps.ForDirectory(item.FullPath);
                            if (string.Compare(Directory.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) < 0)
                                item.Modified = Directory.GetLastWriteTime(item.FullPath).ToBinary();
                            if ((item.Total & 2L) != 0L)
                            {
                                item.Total |= ArchiveFlag;
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                            }
                            item.Total &= ~2L;
                        }
                        else
                        {
                            // Missing folder: bit 2 is set and the Total bit 17179869184 cleared.
                            if (reportChanges)
                            {
                                item.Total |= FlagPinned;
                                changed = true;
                            }
                            item.Total |= 2L;
                            item.Total &= ~17179869184L;
                        }
                    }
                }

                // A non-empty Owner decides the icon through IconLookup; an index of 0 from that
                // lookup sets Flag4398046511104 and pins when reportChanges is set.
                if (item.Owner != Strings.GetString0())
                {
                    if (fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner) == 0)
                    {
                        item.Total |= Flag4398046511104;
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                    }
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner);
                }
                else if (HasFlag(node, 1L, false))
                {
                    if ((item.Created & 268435456L) != 0L)
                    {
                        if ((item.Created & ArchivedFlag) != 0L)
                            node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MissingMarkedArchiveLinkIcon;
                        else
                            node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MissingMarkedLinkIcon;
                    }
                    else if ((item.Created & ArchivedFlag) != 0L)
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MissingArchiveLinkIcon;
                    else
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MissingLinkIcon;
                }
                else if ((item.Created & 268435456L) != 0L)
                {
                    if ((item.Created & ArchivedFlag) != 0L)
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MarkedArchiveLinkIcon;
                    else
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MarkedLinkIcon;
                }
                else if ((item.Created & ArchivedFlag) != 0L)
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ArchiveLinkIcon;
                else
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.LinkIcon;
            }
            else if ((item.Created & 4L) != 0L)
            {
                // Total bit 128 is cleared first, so it ends set only if a lookup below sets
                // DirtyFlag or the empty-list case sets 130.
                item.Total &= ~128L;
                if (item.Context.LinkedIds.Count != 0)
                {
                    // With Created bit 2 clear, ids found in PrimaryEntries, SecondaryItems or
                    // Entries are skipped, and the first unknown id sets DirtyFlag and ends the
                    // loop. With bit 2 set, the first id decides: ids [a, b] with a found clear
                    // bit 2 (and set ArchiveFlag if it was set), and b is not looked at.
                    foreach (ulong id in item.Context.LinkedIds)
                    {
                        if (ClassDataControl.FindEntryById(id, PrimaryEntries) != null ||
                            ClassDataControl.FindEntryById(id, SecondaryItems) != null ||
                            ClassDataControl.FindEntryById(id, Entries) != null)
                        {
                            if ((item.Created & 2L) == 0L)
                                continue;
                            if ((item.Total & 2L) != 0L)
                            {
                                item.Total |= ArchiveFlag;
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                            }
                            item.Total &= ~2L;
                            break;
                        }
                        if ((item.Created & 2L) != 0L)
                            item.Total |= 2L;
                        item.Total |= DirtyFlag;
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                        break;
                    }
                }
                else if ((item.Created & 2L) != 0L)
                {
                    // An empty id list on an item with Created bit 2 sets the Total bits in 130
                    // and pins when reportChanges is set.
                    item.Total |= 130L;
                    if (reportChanges)
                    {
                        item.Total |= FlagPinned;
                        changed = true;
                    }
                }

                if (item.Owner != Strings.GetString0())
                {
                    if (fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner) == 0)
                    {
                        item.Total |= Flag4398046511104;
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                    }
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner);
                }
                else if (HasFlag(node, 6L, false))
                    node.ImageIndex = node.SelectedImageIndex = (item.Created & 2L) != 0L ? fenbeTix.fenbeTix.MissingFolderGroupIcon : fenbeTix.fenbeTix.MissingGroupIcon;
                else
                    node.ImageIndex = node.SelectedImageIndex = (item.Created & 2L) != 0L ? fenbeTix.fenbeTix.FolderGroupIcon : fenbeTix.fenbeTix.GroupIcon;
            }
            else if ((item.Created & 2L) != 0L)
            {
                // Created bit 2 items: archived ones are checked only when HasFlag(node,
                // ArchivedFlag, false) holds, so an archived item without it keeps its flags and
                // only gets its icon and attributes refreshed.
                if ((item.Created & 134217728L) == 0L || !skipFrozen)
                {
                    bool exists;
                    if ((item.Created & ArchivedFlag) != 0L)
                    {
                        if (HasFlag(node, ArchivedFlag, false))
                        {
                            // Here a found target is applied at once: neither reportChanges nor
                            // Created bit 1 nor a sibling clash is tested.
                            if (!(exists = File.Exists(item.FullPath)) && searchMode != 0)
                            {
                                bool remapped = false;
                                string fileName = Path.GetFileName(item.FullPath);
                                string folder = fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false);
                                if (folder != null)
                                {
                                    if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                        exists = File.Exists(folder + Strings.GetString20() + fileName);
                                    if (!exists)
                                        exists = (fileName = LoadEntryContent(folder, item.Offset, ref remapped)) != Strings.GetString0();
                                    if (exists)
                                    {
                                        string label = SelectByMode(searchMode, node.Text, Path.GetFileName(item.FullPath), fileName);
                                        if (node.Text != label)
                                        {
                                            item.Total |= EditedFlag;
                                            node.Text = label;
                                        }
                                        item.Hint = item.FullPath;
                                        item.FullPath = folder + Strings.GetString20() + fileName;
                                        item.Total |= Flag17592186044416;
                                        item.Total |= FlagPinned;
                                        item.Context = InternNode(item.Order, item.Created, item.FullPath, item.Context);
                                        CopyAssociatedFiles(false, item.FullPath, item.Hint);
                                        changed = true;
                                    }
                                }
                                if (remapped)
                                    item.Total |= Flag70368744177664;
                            }

                            // Existence is decided again by GetDirectoryEntry with refresh forced
                            // to true, so the File.Exists result above only steers the relocation.
                            exists = GetDirectoryEntry(item.FullPath + Strings.GetString20(), true, true) != null;
                            CollectDirectoryTimes(fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false), ArchiveTimestamps);

                            if (exists)
                            {
                                item.FileFlags = new FileInfo(item.FullPath).Attributes;
                                // Offset is taken straight from File.GetCreationTime here rather
                                // than from CreationStamps.
                                item.Offset = File.GetCreationTime(item.FullPath).ToBinary();
                                if (string.Compare(File.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) < 0)
                                    item.Modified = File.GetLastWriteTime(item.FullPath).ToBinary();
                                // An archive found after Flag1099511627776 had marked it missing
                                // gets ExpandableFlag, and with reportChanges it is pinned.
                                if ((item.Total & Flag1099511627776) != 0L)
                                {
                                    item.Total |= ExpandableFlag;
                                    if (reportChanges)
                                    {
                                        item.Total |= FlagPinned;
                                        changed = true;
                                    }
                                }
                                item.Total &= ~1099511627776L;
                                // Same reporting rule as for files: a formatted time difference
                                // sets bit 4 and pins only when a nonzero time was stored.
                                if (reportChanges)
                                {
                                    if (string.Compare(File.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) != 0)
                                    {
                                        if (item.Modified != 0L)
                                        {
                                            item.Total |= 4L;
                                            item.Total |= FlagPinned;
                                            changed = true;
                                        }
                                        item.Modified = File.GetLastWriteTime(item.FullPath).ToBinary();
                                        item.Created &= ~1152921504606846976L;
                                    }
                                }
                            }
                            else
                            {
                                // A missing archive sets Flag1099511627776 and clears the Total
                                // bit 8589934592.
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                                item.Total |= Flag1099511627776;
                                item.Total &= ~8589934592L;
                            }
                        }
                    }
                    else
                    {
                        // Plain folders: a relocation is applied whenever a target is found, with
                        // no reportChanges or sibling test.
                        if (!(exists = Directory.Exists(item.FullPath)) && searchMode != 0)
                        {
                            bool remapped = false;
                            string folderName = Path.GetFileName(item.FullPath);
                            string folder = fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false);
                            if (folder != null)
                            {
                                if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                    exists = Directory.Exists(folder + Strings.GetString20() + folderName);
                                if (!exists)
                                    exists = (folderName = ReadNonEmptyEntry(folder, item.Offset, ref remapped)) != Strings.GetString0();
                                if (exists)
                                {
                                    string label = SelectByMode(searchMode, node.Text, Path.GetFileName(item.FullPath), folderName);
                                    if (node.Text != label)
                                    {
                                        item.Total |= EditedFlag;
                                        node.Text = label;
                                    }
                                    item.Hint = item.FullPath;
                                    item.FullPath = folder + Strings.GetString20() + folderName;
                                    item.Total |= Flag17592186044416;
                                    item.Total |= FlagPinned;
                                    item.Context = InternNode(item.Order, item.Created, item.FullPath, item.Context);
                                    CopyAssociatedFiles(false, item.FullPath, item.Hint);
                                    changed = true;
                                }
                                if (remapped)
                                    item.Total |= Flag70368744177664;
                            }
                        }
                        // Collects times for the folder's own path, which is the new path after a
                        // relocation.
                        CollectDirectoryTimes(item.FullPath, ArchiveTimestamps);

                        // Same found and missing bookkeeping with Total bit 2 as in the Created
                        // bit 1 branch, but Offset comes from Directory.GetCreationTime.
                        if (exists)
                        {
                            item.FileFlags = new FileInfo(item.FullPath).Attributes;
                            item.Offset = Directory.GetCreationTime(item.FullPath).ToBinary();
                            if (string.Compare(Directory.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) < 0)
                                item.Modified = Directory.GetLastWriteTime(item.FullPath).ToBinary();
                            if ((item.Total & 2L) != 0L)
                            {
                                item.Total |= ArchiveFlag;
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                            }
                            item.Total &= ~2L;
                        }
                        else
                        {
                            if (reportChanges)
                            {
                                item.Total |= FlagPinned;
                                changed = true;
                            }
                            item.Total |= 2L;
                            item.Total &= ~17179869184L;
                        }
                    }
                }

                if (item.Owner != Strings.GetString0())
                {
                    if (fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner) == 0)
                    {
                        item.Total |= Flag4398046511104;
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                    }
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner);
                }
                else if (HasFlag(node, 2L, false))
                {
                    // AltArchiveIcons chooses between the two missing-archive icons; a missing
                    // plain folder always gets MissingFolderIcon.
                    if ((item.Created & ArchivedFlag) != 0L)
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ExtensionRegistry.AltArchiveIcons ? fenbeTix.fenbeTix.AltMissingArchiveIcon : fenbeTix.fenbeTix.MissingArchiveIcon;
                    else
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.MissingFolderIcon;
                }
                else if ((item.Created & ArchivedFlag) != 0L)
                {
                    // A present archive that ContainsFolder reports on gets AltArchiveFolderIcon
                    // only when AltArchiveIcons is set; every other archive gets ArchiveIcon.
                    if (ContainsFolder(item.FullPath))
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ExtensionRegistry.AltArchiveIcons ? fenbeTix.fenbeTix.AltArchiveFolderIcon : fenbeTix.fenbeTix.ArchiveIcon;
                    else
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ArchiveIcon;
                }
                else
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.FolderIcon;

                // Attributes are read after the icon for every item in this branch, frozen or
                // skipped ones included.
                item.FileFlags = new FileInfo(item.FullPath).Attributes;
            }
            else
            {
                // Only Kind 1 items and top-level nodes are checked on disk, and archived ones are
                // skipped. A path equal to Strings.GetString0() clears the Total bits in
                // 17179869186 at once.
                if (item.Kind == 1 || node.Parent == null)
                {
                    if (item.FullPath != Strings.GetString0())
                    {
                        if ((item.Created & ArchivedFlag) == 0L)
                        {
                            bool exists;
                            if (!(exists = Directory.Exists(item.FullPath)) && searchMode != 0)
                            {
                                bool remapped = false;
                                string folderName = Path.GetFileName(item.FullPath);
                                string folder = fenbeTix.fenbeTix.GetDirectoryPath(item.FullPath, false);
                                if (folder != null)
                                {
                                    if ((folder = ResolveArchivePath(folder, ref remapped)) != Strings.GetString0())
                                        exists = Directory.Exists(folder + Strings.GetString20() + folderName);
                                    if (!exists)
                                        exists = (folderName = ReadNonEmptyEntry(folder, item.Offset, ref remapped)) != Strings.GetString0();
                                    if (exists)
                                    {
                                        // Relocation works as for folders, except that no
                                        // InternNode call follows, so item.Context keeps its
                                        // value.
                                        string label = SelectByMode(searchMode, node.Text, Path.GetFileName(item.FullPath), folderName);
                                        if (node.Text != label)
                                        {
                                            item.Total |= EditedFlag;
                                            node.Text = label;
                                        }
                                        item.Hint = item.FullPath;
                                        item.FullPath = folder + Strings.GetString20() + folderName;
                                        item.Total |= Flag17592186044416;
                                        item.Total |= FlagPinned;
                                        CopyAssociatedFiles(false, item.FullPath, item.Hint);
                                        changed = true;
                                    }
                                }
                                if (remapped)
                                    item.Total |= Flag70368744177664;
                            }
                            CollectDirectoryTimes(item.FullPath, ArchiveTimestamps);

                            // The found and missing bookkeeping is the same as for folders, with
                            // Total bit 2 marking absence.
                            if (exists)
                            {
                                item.FileFlags = new FileInfo(item.FullPath).Attributes;
                                item.Offset = Directory.GetCreationTime(item.FullPath).ToBinary();
                                if (string.Compare(Directory.GetLastWriteTime(item.FullPath).ToString(fenbeTix.fenbeTix.DateFormat), DateTime.FromBinary(item.Modified).ToString(fenbeTix.fenbeTix.DateFormat)) < 0)
                                    item.Modified = Directory.GetLastWriteTime(item.FullPath).ToBinary();
                                if ((item.Total & 2L) != 0L)
                                {
                                    item.Total |= ArchiveFlag;
                                    if (reportChanges)
                                    {
                                        item.Total |= FlagPinned;
                                        changed = true;
                                    }
                                }
                                item.Total &= ~2L;
                            }
                            else
                            {
                                if (reportChanges)
                                {
                                    item.Total |= FlagPinned;
                                    changed = true;
                                }
                                item.Total |= 2L;
                                item.Total &= ~17179869184L;
                            }
                        }
                    }
                    else
                        item.Total &= ~17179869186L;
                }

                // Flag4398046511104 is cleared here before the Owner check, so for these items it
                // reflects only the current pass.
                item.Total &= ~4398046511104L;

                if (item.Owner != Strings.GetString0())
                {
                    if (fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner) == 0)
                    {
                        item.Total |= Flag4398046511104;
                        if (reportChanges)
                        {
                            item.Total |= FlagPinned;
                            changed = true;
                        }
                    }
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIndex(item.Owner);
                }
                else if (item.Kind == 1)
                {
                    if (node.IsExpanded)
                    {
                        if ((item.Created & ArchivedFlag) != 0L)
                            node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ArchiveRootIcon;
                        else
                            node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.FolderOpenIcons[fenbeTix.fenbeTix.ExtensionRegistry.FolderIconStyle];
                    }
                    else if ((item.Created & ArchivedFlag) != 0L)
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.ArchiveRootIcon;
                    else
                        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.FolderClosedIcons[fenbeTix.fenbeTix.ExtensionRegistry.FolderIconStyle];
                }
                else
                    node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.RootItemIcon;
            }

            // When UseDefaultIcons is off, the index chosen by any branch is passed through
            // ResolveIconIndex; only the locked early return skips this.
            if (!fenbeTix.fenbeTix.ExtensionRegistry.UseDefaultIcons)
                node.ImageIndex = node.SelectedImageIndex = ResolveIconIndex(node, node.ImageIndex);

            // true when any step above marked the node as modified.
            return (changed);
        }
    }
}
