/*
 * Turns clipboard contents into file tree nodes, answers path and state questions about a node
 * through the TreeItem in its Tag, and edits the list of linked items a node keeps in its Context.
 * The methods that change a node's Context all follow the same sequence: an ActiveEntry.AddNode
 * call with true, the change itself, setting the 0x4000000000000000 bit in Created and
 * ChildrenChangedFlag, ApplyNodeColor, RefreshNodeState, setting bit 0 of ChangeCount, and a
 * matching AddNode call with false. Path helpers return the GetString0 value to mean no path and
 * resolve shortcut-extension files through ShellUtils.ResolveShortcutPath. The archive helpers
 * walk a path upward through GetDirectoryPath until it returns null, reading or filling the
 * DirectoryTimes and ArchiveTimestamps dictionaries.
 */
using global::App.Dialogs;
using global::App.FileTree;
using global::App.Ui;
using global::fenbeTix;
using global::System;
using global::System.Collections.Generic;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.IO;
using global::System.Runtime.InteropServices;
using global::System.Text;
using global::System.Threading;
using global::System.Windows.Forms;
namespace Explorer
{
    public partial class NodeHelper : DockForm
    {
        /// <summary>
        /// The file drop list takes priority, and the cut nodes are read only when it is empty.
        /// Both branches are all-or-nothing: one rejected entry makes the method return an empty
        /// list, and clearAfter then clears nothing. For example, a drop list of x.png and
        /// notes.txt, with notes.txt rejected by IsSupportedImage, returns an empty list and leaves
        /// the clipboard as it was.
        /// </summary>
        public List<TreeNode> CollectPastedNodes(bool clearAfter, bool includeLinked)
        {
            var fileDropList = Clipboard.GetFileDropList();
            var result = new List<TreeNode>();
            if (fileDropList.Count != 0)
            {
                foreach (string path in fileDropList)
                {
                    // A fresh matcher per path binds the predicate to this path, so FindIndex can
                    // skip a path that has already been added.
                    var matcher = new FilePathMatcher();
                    matcher.nodeName = path;
                    // Returning here also throws away nodes already built for earlier paths in the
                    // loop.
                    if (!File.Exists(matcher.nodeName) || !fenbeTix.fenbeTix.IsSupportedImage(matcher.nodeName))
                    {
                        return new List<TreeNode>();
                    }
                    // FindIndex returns -1 only when no node already in the result matches, so a
                    // path that appears twice yields a single node.
                    if (result.FindIndex(matcher.MatchesName) == -1)
                    {
                        result.Add(CreateNodeForPath(matcher.nodeName, ExpandableFlag));
                    }
                }
                if (clearAfter)
                {
                    Clipboard.Clear();
                }
                return result;
            }
            else if (fenbeTix.fenbeTix.ClipboardSelection.CutNodes.Count != 0)
            {
                // Entries that are not TreeNode instances are skipped without failing the call.
                foreach (object entry in fenbeTix.fenbeTix.ClipboardSelection.CutNodes)
                {
                    var node = entry as TreeNode;
                    if (node != null)
                    {
                        var holder = new FolderNodeHolder();
                        // A cut node that has the Flag8388608 bit, or whose file path
                        // IsSupportedImage rejects, cannot be pasted as itself. It is either
                        // replaced by its linked items or it aborts the whole call.
                        if ((((TreeItem)node.Tag).Created & Flag8388608) != 0L || !fenbeTix.fenbeTix.IsSupportedImage(GetFilePath(node)))
                        {
                            // Replacement needs includeLinked and a Context current path that
                            // differs from the GetString0 value; otherwise the else branch returns
                            // an empty list.
                            if (includeLinked && ((TreeItem)node.Tag).Context.GetCurrentPath() != Resources.StringTable.GetString0())
                            {
                                foreach (TreeNode linked in ((TreeItem)node.Tag).Context.Items)
                                {
                                    var childMatcher = new ChildNodeMatcher();
                                    childMatcher.referenceNode = linked;
                                    if (result.FindIndex(childMatcher.MatchesReference) == -1)
                                    {
                                        // Each linked item keeps its own Created bits, with
                                        // ExpandableFlag added; duplicates among linked items are
                                        // filtered by ChildNodeMatcher.
                                        result.Add(CreateNodeForPath(((TreeItem)childMatcher.referenceNode.Tag).FullPath, ((TreeItem)childMatcher.referenceNode.Tag).Created | ExpandableFlag));
                                    }
                                }
                                // Skips the code below, so the cut node itself is never added once
                                // its linked items have replaced it.
                                continue;
                            }
                            else
                            {
                                return new List<TreeNode>();
                            }
                        }
                        // This runs for every cut node not replaced by its linked items. A
                        // node whose file path is GetString0 adds nothing here.
                        holder.searchText = GetFilePath(node);
                        // Deduplicates by path text, so a file path that is also a linked item's
                        // path is not added a second time.
                        if (holder.searchText != Resources.StringTable.GetString0() && result.FindIndex(holder.MatchesText) == -1)
                        {
                            result.Add(CreateNodeForPath(holder.searchText, ((TreeItem)node.Tag).Created | ExpandableFlag));
                        }
                    }
                }
                // The cut list is cleared only on this successful path, after all nodes were
                // collected.
                if (clearAfter)
                {
                    fenbeTix.fenbeTix.ClipboardSelection.ClearCutNodes();
                }
                return result;
            }
            // Reached when the drop list and the cut nodes are both empty.
            return new List<TreeNode>();
        }

        /// <summary>
        /// Passes a new results list that the caller never sees. With followResult the selection
        /// still moves to the first result, because the delegate reads that list.
        /// </summary>
        public DialogResult ShowConfirmDialog(TreeNode node, bool selectFirst, bool followResult, bool option, bool allowSkip, ref bool cancelled)
        {
            return ShowConfirmDialogWith(node, selectFirst, followResult, option, allowSkip, ref cancelled, new List<object>());
        }

        /// <summary>
        /// Remembers the selected path before the dialog and restores the selection by path
        /// afterwards. An item keeps its selection even if the dialog changes the order of
        /// Context.Items. With followResult, the first result that is a TreeNode is selected
        /// instead. The start index passed on is 0 when selectFirst is set, otherwise -1.
        /// </summary>
        public DialogResult ShowConfirmDialogWith(TreeNode node, bool selectFirst, bool followResult, bool option, bool allowSkip, ref bool cancelled, List<object> results)
        {
            var owner = GetOwnerFileTree(node);
            // Reads the selection as a path rather than an index, because the index may point
            // elsewhere after the dialog.
            var selectedPath = NodeListForm.GetSelectedPath(((TreeItem)node.Tag).Context.Items, ((TreeItem)node.Tag).Context.SelectedIndex);
            var dialogResult = fenbeTix.fenbeTix.ClipboardSelection.ShowTransferDialog(owner, node, null, Resources.StringTable.GetString6067(), ((TreeItem)node.Tag).Context.Items, selectFirst ? 0 : -1, true, false, true, true, allowSkip, ref cancelled, true, option, true, results);
            if (followResult && results.Count != 0)
            {
                var resultNode = results[0] as TreeNode;
                if (resultNode != null)
                {
                    selectedPath = ((TreeItem)resultNode.Tag).FullPath;
                }
            }
            // Looks the index up again in the current Items list. This call goes through the usual
            // change sequence of SetSelectedIndex, even when the index is the same as before.
            owner.SetSelectedIndex(node, NodeListForm.IndexOfPath(((TreeItem)node.Tag).Context.Items, selectedPath));
            return dialogResult;
        }

        /// <summary>
        /// A node can move only when it is attached to a rooted tree and, in addition, either
        /// HasFlag with 0x2 and true holds or bit 0x2 of Created is clear.
        /// </summary>
        public static bool CanMove(TreeNode node)
        {
            return IsAttachedToTree(node) && ((HasFlag(node, 0x2L, true)) || ((((TreeItem)node.Tag).Created & 0x2L) == 0L));
        }

        /// <summary>
        /// Nodes whose Kind has bit 0 clear are checked from their visible parent, or from the node
        /// itself when that parent is null. The method then recurses through Parent until it
        /// reaches a node with no parent, and each step needs a non-null TreeView. A null node, or
        /// any detached link in the chain, gives false.
        /// </summary>
        public static bool IsAttachedToTree(TreeNode node)
        {
            if (node != null)
            {
                var current = node;
                if ((((TreeItem)node.Tag).Kind & 1) == 0)
                {
                    current = GetVisibleParent(node);
                    if ((current == null))
                    {
                        current = node;
                    }
                }
                if (current.TreeView != null)
                {
                    if (current.Parent == null)
                    {
                        return true;
                    }
                    return IsAttachedToTree(current.Parent);
                }
            }
            return false;
        }

        /// <summary>
        /// Only nodes with Kind 2 and Order 1, or nodes with ArchivedFlag, have a path; &amp;&amp;
        /// binds tighter than ||, so either condition is enough. A shortcut resolves to its target.
        /// If resolution returns the GetString0 value, the node's Name is used instead, so the
        /// result is not the shortcut's own path.
        /// </summary>
        public static string GetNodePath(TreeNode node)
        {
            if (((TreeItem)node.Tag).Kind == 2 && ((TreeItem)node.Tag).Order == 1 || HasFlag(node, ArchivedFlag, false))
            {
                var path = ((TreeItem)node.Tag).FullPath;
                if (Path.GetExtension(path).Equals(Resources.StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase) == true)
                {
                    string target;
                    if ((target = ShellUtils.ResolveShortcutPath(path, 1000)) != Resources.StringTable.GetString0())
                    {
                        path = target;
                    }
                    else
                    {
                        path = ((TreeItem)node.Tag).Name;
                    }
                }
                return path;
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Unlike GetNodePath, there is no Name fallback here. A failed resolution returns whatever
        /// ResolveShortcutPath returned, and non-shortcut paths return the GetString0 value.
        /// </summary>
        public static string GetArchiveName(string path)
        {
            if (Path.GetExtension(path).Equals(Resources.StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase) == true)
            {
                return ShellUtils.ResolveShortcutPath(path, 1000);
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Same condition as GetNodePath but without shortcut resolution, so a shortcut node
        /// returns the shortcut file itself. The null check guards only the first clause, and
        /// HasFlag still receives the node.
        /// </summary>
        public static string GetFilePath(TreeNode node)
        {
            if ((node != null && ((TreeItem)node.Tag).Kind == 2 && ((TreeItem)node.Tag).Order == 1) || HasFlag(node, ArchivedFlag, false))
            {
                return ((TreeItem)node.Tag).FullPath;
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Kind 0 nodes always return FullPath. Kind 1 nodes return it only while bit 0x4 of
        /// Created is clear. Every other node gives the GetString0 value.
        /// </summary>
        public static string GetLocalPath(TreeNode node)
        {
            if (((TreeItem)node.Tag).Kind == 0 || (((TreeItem)node.Tag).Kind == 1 && (((TreeItem)node.Tag).Created & 0x4L) == 0L))
            {
                return ((TreeItem)node.Tag).FullPath;
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Uses the same root test as IsVisibleRoot: a parentless node without ExpandableFlag, or
        /// any Kind 1 node. It also rejects nodes with bit 0x4 set, but it does not require the
        /// node to be in a TreeView.
        /// </summary>
        public static bool IsRootFolder(TreeNode node)
        {
            if (node != null)
            {
                if (((node.Parent == null && (((TreeItem)node.Tag).Created & ExpandableFlag) == 0L) || ((TreeItem)node.Tag).Kind == 1))
                {
                    if (((((TreeItem)node.Tag).Created & 0x4L) == 0L))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static bool IsVisibleRoot(TreeNode node)
        {
            if (node != null && node.TreeView != null)
            {
                if (((node.Parent == null && (((TreeItem)node.Tag).Created & ExpandableFlag) == 0L) || ((TreeItem)node.Tag).Kind == 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every requested bit must be set. For example, flags 0x6 against Created 0x2 is false,
        /// and against 0x7 it is true. Nodes whose Kind has bit 0 clear are always false.
        /// </summary>
        public static bool HasAllFlags(TreeNode node, long flags)
        {
            return (((((TreeItem)node.Tag).Kind & 1) != 0) && ((((TreeItem)node.Tag).Created & flags) == flags));
        }

        /// <summary>
        /// Nodes with a visible parent are openable unless bit 2 of Created is set and HasFlag with
        /// 2 and false fails. Nodes without a visible parent are openable only with ExpandableFlag.
        /// A null node returns false.
        /// </summary>
        public static bool IsOpenable(TreeNode node)
        {
            if (node != null)
            {
                if (GetVisibleParent(node) != null)
                {
                    return ((((TreeItem)node.Tag).Created & 2L) == 0L || HasFlag(node, 2L, false));
                }
                else
                {
                    return ((((TreeItem)node.Tag).Created & ExpandableFlag) != 0L);
                }
            }
            return false;
        }

        /// <summary>
        /// Compares Created, masked with ArchivedFlag + 7, for equality, so a flags value with bits
        /// outside that mask never matches. Unless ShowAllNodes is set, only visible roots are
        /// tested.
        /// </summary>
        public static bool MatchesFlag(TreeNode node, long flags)
        {
            if (node != null)
            {
                if ((fenbeTix.fenbeTix.ShowAllNodes || IsVisibleRoot(node)))
                {
                    return ((((TreeItem)node.Tag).Created & (ArchivedFlag + 7L)) == flags);
                }
            }
            return false;
        }

        /// <summary>
        /// invert turns the any-bit test into a no-bit test. With flags 0x2 and Created 0x4, the
        /// result is false without invert and true with it, provided Kind has bit 0 set.
        /// </summary>
        public static bool HasFlagOrNot(TreeNode node, long flags, bool invert)
        {
            return (((((TreeItem)node.Tag).Kind & 1) != 0) && (((((TreeItem)node.Tag).Created & flags) != 0L) ^ invert));
        }

        /// <summary>
        /// Tries GetFilePath first and falls back to GetLocalPath, so a node that qualifies for
        /// both gets the file path.
        /// </summary>
        public static string GetDisplayName(TreeNode node)
        {
            string path;
            if ((path = GetFilePath(node)) == Resources.StringTable.GetString0())
            {
                path = GetLocalPath(node);
            }
            return path;
        }

        /// <summary>
        /// Matches only the file-name part of each sibling's FullPath. Both sides are lower-cased
        /// with current-culture ToLower, the node itself is skipped, and the first hit wins.
        /// GetVisibleParent must not be null here, or the foreach throws.
        /// </summary>
        public static TreeNode FindSiblingByName(TreeNode node, string name)
        {
            foreach (TreeNode sibling in GetVisibleParent(node).Nodes)
            {
                if ((sibling != node) && Path.GetFileName(((TreeItem)sibling.Tag).FullPath.ToLower()) == name.ToLower())
                {
                    return sibling;
                }
            }
            return null;
        }

        /// <summary>
        /// Searches the children of the TreeItem's own Node, with the same name comparison as
        /// FindSiblingByName.
        /// </summary>
        public static TreeNode FindChildByName(TreeNode node, string name)
        {
            foreach (TreeNode child in ((TreeItem)node.Tag).Node.Nodes)
            {
                if ((child != node) && Path.GetFileName(((TreeItem)child.Tag).FullPath.ToLower()) == name.ToLower())
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// A new path equal to the current FullPath, ignoring case, only shows an error dialog and
        /// changes nothing. Otherwise replaceAll empties the linked items and forces an append. An
        /// index other than -1 rewrites that item's FullPath in place. A non-empty linkPath
        /// replaces that item's own linked list with a single node for linkPath. When newPath is
        /// the GetString0 value, only the flag, color and change updates run.
        /// </summary>
        public void ApplyRename(TreeNode node, string newPath, string linkPath, int index, bool replaceAll)
        {
            if (((TreeItem)node.Tag).FullPath.Equals(newPath, StringComparison.OrdinalIgnoreCase))
            {
                var dialog = new MessageDialog(Resources.StringTable.GetString6068(), Resources.StringTable.GetString0(), Resources.StringTable.GetString6069(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else
            {
                // The true/false AddNode pair with the same label brackets the whole change. The
                // second call sees ChangeCount after bit 0 has been set.
                ActiveEntry.AddNode(Resources.StringTable.GetString6070(), ChangeCount, true, node);
                if (replaceAll)
                {
                    ((TreeItem)node.Tag).Context.Items.Clear();
                    // Setting the index to -1 sends the code to the append branch, because the old
                    // indexes no longer exist.
                    index = -1;
                }
                if (newPath != Resources.StringTable.GetString0())
                {
                    if (index != -1)
                    {
                        ((TreeItem)((TreeItem)node.Tag).Context.Items[index].Tag).FullPath = newPath;
                        if (linkPath != Resources.StringTable.GetString0())
                        {
                            ((TreeItem)((TreeItem)node.Tag).Context.Items[index].Tag).Context.Items.Clear();
                            ((TreeItem)((TreeItem)node.Tag).Context.Items[index].Tag).Context.Add(CreateNodeForPath(linkPath, ExpandableFlag));
                        }
                    }
                    else
                    {
                        ((TreeItem)node.Tag).Context.Add(CreateNodeForPath(newPath, ExpandableFlag));
                        // In the append branch, the link goes to whatever GetSelected returns, and
                        // the method itself does not move the selection.
                        if (linkPath != Resources.StringTable.GetString0()) {
                            ((TreeItem)((TreeItem)node.Tag).Context.GetSelected().Tag).Context.Items.Clear();
                            ((TreeItem)((TreeItem)node.Tag).Context.GetSelected().Tag).Context.Add(CreateNodeForPath(linkPath, ExpandableFlag));
                        }
                    }
                    ((TreeItem)node.Tag).Context.SetSource(newPath, fenbeTix.fenbeTix.MetadataStore.GetFileStamp(newPath));
                }
                ((TreeItem)node.Tag).Context.Flags &= ~0x20000000000L;
                ((TreeItem)node.Tag).Context.Flags |= ChildrenChangedFlag;
                ((TreeItem)node.Tag).Created |= 0x4000000000000000L;
                // Recoloring comes after the flag changes so that ApplyNodeColor sees the
                // 0x4000000000000000 bit it just set.
                ApplyNodeColor(node, false, false);
                RefreshNodeState(node, true, false, true, 0);
                // This sets bit 0 and does not count. ChangeCount 0 becomes 1, 4 becomes 5, and 5
                // stays 5.
                ChangeCount |= 1;
                ActiveEntry.AddNode(Resources.StringTable.GetString6070(), ChangeCount, false, node);
            }
        }

        /// <summary>
        /// Does nothing, and records no AddNode pair, when there are no linked items. After the
        /// removal the selection resets to 0 even if the list is now empty. RemoveAt throws when
        /// SelectedIndex is out of range.
        /// </summary>
        public void RemoveSelectedChild(TreeNode node)
        {
            if (((TreeItem)node.Tag).Context.Items.Count != 0)
            {
                ActiveEntry.AddNode(Resources.StringTable.GetRemoveEntryLabel(), ChangeCount, true, node);
                ((TreeItem)node.Tag).Context.Items.RemoveAt(((TreeItem)node.Tag).Context.SelectedIndex);
                ((TreeItem)node.Tag).Context.SelectedIndex = 0;
                ((TreeItem)node.Tag).Context.Flags |= ChildrenChangedFlag;
                ((TreeItem)node.Tag).Created |= 0x4000000000000000L;
                ApplyNodeColor(node, false, false);
                RefreshNodeState(node, true, false, true, 0);
                ChangeCount |= 1;
                ActiveEntry.AddNode(Resources.StringTable.GetRemoveEntryLabel(), ChangeCount, false, node);
            }
        }

        /// <summary>
        /// Fills panel 6 of TreeRoot. With ShowAlternate on, a node that is not a visible root is
        /// swapped for its visible parent and that parent's linked items. The panel is updated only
        /// if the resulting node is null or a visible root, or if ShowAlternate is off. For
        /// example, when the visible parent is null, the original list is shown with RootNode set
        /// to null.
        /// </summary>
        public void RefreshPanel(List<TreeNode> nodes, TreeNode node)
        {
            if (node != null && !IsVisibleRoot(node) && fenbeTix.fenbeTix.TreeRoot[6].ShowAlternate)
            {
                if ((node = GetVisibleParent(node)) != null)
                {
                    nodes = ((TreeItem)node.Tag).Context.Items;
                }
            }
            if ((node == null) || (fenbeTix.fenbeTix.TreeRoot[6].ShowAlternate == false) || (IsVisibleRoot(node)))
            {
                fenbeTix.fenbeTix.TreeRoot[6].RootNode = node;
                fenbeTix.fenbeTix.TreeRoot[6].NodeList = nodes;
                fenbeTix.fenbeTix.TreeRoot[6].ShowNodes(nodes, true, false, 0L, 0L, Resources.StringTable.GetString0(), false, true, true);
                fenbeTix.fenbeTix.TreeRoot[6].ParentHost2 = null;
            }
        }

        /// <summary>
        /// Creates a new <see cref="TreeNode"/> of a file.
        /// </summary>
        /// <param name="path">The full qualified name of the file.</param>
        /// <param name="nodeFlags">The flags for the <see cref="TreeNode"/>.</param>
        /// <returns>Returns the created <see cref="TreeNode"/>.</returns>
        public TreeNode CreateNodeForPath(string path, long nodeFlags)
        {
            // Local defaults stay in place when the path is neither a file nor a directory entry,
            // so such a node has stamp 0, a zero DateTime, length 0 and Normal attributes.
            long flags = 0L;
            long modificationTime = 0L;
            long modificationTimeNum = 0L;
            // Drops every caller bit outside the mask 0xFE00000000 before ArchivedFlag may be
            // added.
            nodeFlags = nodeFlags & 0xFE00000000L;
            DateTime modificationTimeDateTime = new DateTime(0L);
            FileAttributes fileAttributes = FileAttributes.Normal;
            try
            {
                // Real files get their stamp from MetadataStore and their size and attributes from
                // FileInfo. Paths that GetDirectoryEntry resolves get ArchivedFlag and a stamp of
                // 0 instead.
                if (File.Exists(path))
                {
                    modificationTime = fenbeTix.fenbeTix.MetadataStore.GetFileStamp(path);
                    modificationTimeDateTime = File.GetLastWriteTime(path);
                    modificationTimeNum = new FileInfo(path).Length;
                    fileAttributes = new FileInfo(path).Attributes;
                }
                else
                {
                    var entry = this.GetDirectoryEntry(path, false, true);
                    if (entry != null)
                    {
                        nodeFlags |= ArchivedFlag;
                        modificationTime = 0L;
                        modificationTimeDateTime = entry.Modified;
                        modificationTimeNum = entry.GetLength();
                        fileAttributes = entry.GetAttributes();
                    }
                    else
                    {
                        // Bit 0 of flags marks a path that could not be found. It also goes into
                        // Total.
                        flags |= 1L;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and stack trace and is treated like a
                // missing path, so a node is still returned.
                fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.GetString6071() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                flags |= 1L;
            }
            var node = AddFolderNode(null, 0, -1, modificationTime, flags, path, 1, nodeFlags, modificationTimeDateTime, modificationTimeNum, fileAttributes, 0, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
            ((TreeItem)node.Tag).Total = flags;
            return node;
        }

        /// <summary>
        /// With checkLinked, each child is first tested through its selected linked item. Only if
        /// none qualifies are the children of the TreeItem's Node tested by their own path. A path
        /// qualifies when its lower-cased extension, after shortcut resolution with the Name
        /// fallback, has an ExtensionRegistry entry. The first match wins, and the method returns
        /// null otherwise.
        /// </summary>
        public static TreeNode FindMatchingChild(TreeNode node, bool checkLinked)
        {
            if (node != null)
            {
                if (checkLinked == true)
                {
                    foreach (TreeNode child in node.Nodes)
                    {
                        var item = (TreeItem)child.Tag;
                        if (item.Context.Items.Count != 0)
                        {
                            var linked = item.Context.Items[item.Context.SelectedIndex];
                            var linkedPath = ((TreeItem)linked.Tag).FullPath;
                            if (Path.GetExtension(linkedPath).Equals(Resources.StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase) == true)
                            {
                                string target;
                                if ((target = ShellUtils.ResolveShortcutPath(linkedPath, 1000)) != Resources.StringTable.GetString0())
                                {
                                    linkedPath = target;
                                }
                                else
                                {
                                    linkedPath = ((TreeItem)linked.Tag).Name;
                                }
                            }
                            if (fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(linkedPath).ToLower()) != null)
                            {
                                return child;
                            }
                        }
                    }
                }
                foreach (TreeNode child in ((TreeItem)node.Tag).Node.Nodes)
                {
                    var childPath = ((TreeItem)child.Tag).FullPath;
                    if (Path.GetExtension(childPath).Equals(Resources.StringTable.GetShortcutExtension(), StringComparison.OrdinalIgnoreCase) == true)
                    {
                        string target;
                        if ((target = ShellUtils.ResolveShortcutPath(childPath, 1000)) != Resources.StringTable.GetString0())
                        {
                            childPath = target;
                        }
                        else
                        {
                            childPath = ((TreeItem)child.Tag).Name;
                        }
                    }
                    if (fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(childPath).ToLower()) != null)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the selected linked item when there is one. Otherwise it returns the node
        /// itself, null included.
        /// </summary>
        public static TreeNode GetActiveChild(TreeNode node)
        {
            if (((node != null) && (((TreeItem)node.Tag).Context.Items.Count != 0)))
            {
                return ((TreeItem)node.Tag).Context.GetSelected();
            }
            return node;
        }

        /// <summary>
        /// Stores the index without a range check, so GetSelected and RemoveSelectedChild see
        /// whatever value the caller passes.
        /// </summary>
        public void SetSelectedIndex(TreeNode node, int index)
        {
            ActiveEntry.AddNode(Resources.StringTable.GetSelectEntryLabel(), ChangeCount, true, node);
            ((TreeItem)node.Tag).Context.SelectedIndex = index;
            ((TreeItem)node.Tag).Created |= 0x4000000000000000L;
            ((TreeItem)node.Tag).Context.Flags |= ChildrenChangedFlag;
            ApplyNodeColor(node, false, false);
            RefreshNodeState(node, true, false, true, 0);
            ChangeCount |= 1;
            ActiveEntry.AddNode(Resources.StringTable.GetSelectEntryLabel(), ChangeCount, false, node);
        }

        /// <summary>
        /// Clears first and then sets, so a bit that appears in both ends up set. For example,
        /// Created 0x6 with clearFlags 0x3 and setFlags 0x1 becomes 0x5. The change marker goes on
        /// the parent node, not on the linked item.
        /// </summary>
        public void UpdateChildFlags(TreeNode node, int index, long clearFlags, long setFlags)
        {
            ActiveEntry.AddNode(Resources.StringTable.CachedString831(), ChangeCount, true, node);
            ((TreeItem)((TreeItem)node.Tag).Context.Items[index].Tag).Created &= ~clearFlags;
            ((TreeItem)((TreeItem)node.Tag).Context.Items[index].Tag).Created |= setFlags;
            ((TreeItem)node.Tag).Created |= 0x4000000000000000L;
            ((TreeItem)node.Tag).Context.Flags |= ChildrenChangedFlag;
            ApplyNodeColor(node, false, false);
            RefreshNodeState(node, true, false, true, 0);
            ChangeCount |= 1;
            ActiveEntry.AddNode(Resources.StringTable.CachedString831(), ChangeCount, false, node);
        }

        /// <summary>
        /// reset removes the custom font and color and clears the 0x4000000000000000 bit inside its
        /// own AddNode pair, without touching ChangeCount. The color is chosen in order: any bit of
        /// 0xE0000 gives ErrorColor, then a non-default Context.ForeColor is used as is, then the
        /// rules by Kind and Created.
        /// </summary>
        public void ApplyNodeColor(TreeNode node, bool force, bool reset)
        {
            if (reset)
            {
                ActiveEntry.AddNode(Resources.StringTable.GetString6072(), ChangeCount, true, node);
                node.NodeFont = null;
                ((TreeItem)node.Tag).Context.ForeColor = DefaultColor;
                ((TreeItem)node.Tag).Created &= ~0x4000000000000000L;
                ActiveEntry.AddNode(Resources.StringTable.GetString6072(), ChangeCount, false, node);
            }

            if ((((TreeItem)node.Tag).Created & 0xE0000L) != 0L)
            {
                node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.ErrorColor;
                // Returning early here leaves the node's font as it was.
                return;
            }
            else if (((TreeItem)node.Tag).Context.ForeColor == DefaultColor)
            {
                // With DimUnchanged on and the 0x4000000000000000 bit set, the node gets
                // UnchangedColor unless force is given. Otherwise it goes through the rules by
                // kind.
                if (((!fenbeTix.fenbeTix.ExtensionRegistry.DimUnchanged || (((TreeItem)node.Tag).Created & 0x4000000000000000L) == 0L)) | force)
                {
                    if (((TreeItem)node.Tag).Kind == 1 || node == TreeView.Nodes[0])
                    {
                        // Order 3 is checked before any Created bit, so such a node shows
                        // OfflineColor even when bit 0x1 is set.
                        if (((TreeItem)node.Tag).Order == 3)
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.OfflineColor;
                        }
                        else if ((((TreeItem)node.Tag).Created & 0x1L) != 0L)
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.MissingColor;
                        }
                        else if ((((TreeItem)node.Tag).Created & 0x4L) != 0L)
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.OfflineColor;
                        }
                        else if ((((TreeItem)node.Tag).Created & 0x2L) != 0L)
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.HiddenColor;
                        }
                        else
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.FolderColor;
                        }
                    }
                    else if (((TreeItem)node.Tag).Kind == 2)
                    {
                        if (((TreeItem)node.Tag).Order == 1)
                        {
                            if ((((TreeItem)node.Tag).Created & 0x2L) != 0L)
                            {
                                node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.HiddenColor;
                            }
                            else
                            {
                                node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.FileColor;
                            }
                        }
                        else
                        {
                            node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.EntryColor;
                        }
                    }
                    else
                    {
                        node.ForeColor = Color.Black;
                    }
                }
                else
                {
                    node.ForeColor = fenbeTix.fenbeTix.ExtensionRegistry.UnchangedColor;
                }
            }
            else
            {
                node.ForeColor = ((TreeItem)node.Tag).Context.ForeColor;
            }

            // Bold applies only to nodes with the 0x4000000000000000 bit and only while
            // BoldChanged is on. Other nodes lose any NodeFont.
            if ((((TreeItem)node.Tag).Created & 0x4000000000000000L) != 0L)
            {
                if (fenbeTix.fenbeTix.ExtensionRegistry.BoldChanged)
                {
                    if ((node.NodeFont == null) || (node.NodeFont != fenbeTix.fenbeTix.ModifiedNodeFont))
                    {
                        node.NodeFont = fenbeTix.fenbeTix.ModifiedNodeFont;
                    }
                }
                else
                {
                    node.NodeFont = null;
                }
            }
            else if (node.NodeFont != null)
            {
                node.NodeFont = null;
            }
        }

        /// <summary>
        /// Kind 2 nodes expand themselves, and other nodes expand their visible parent. The return
        /// value is the node's own IsExpanded, which for other kinds reflects only the node itself.
        /// </summary>
        public bool ExpandNode(TreeNode node)
        {
            if (((TreeItem)node.Tag).Kind == 2)
            {
                node.Expand();
            }
            else
            {
                var parentNode = GetVisibleParent(node);
                if (parentNode != null)
                {
                    parentNode.Expand();
                }
            }
            return node.IsExpanded;
        }

        /// <summary>
        /// Paths that MetadataStore does not report as a known archive give the GetString0 value
        /// without any read.
        /// </summary>
        public string LoadEntryContent(string path, long stamp, ref bool abort)
        {
            if (fenbeTix.fenbeTix.MetadataStore.IsKnownArchive(path))
            {
                return fenbeTix.fenbeTix.MetadataStore.ReadEntry(path, stamp, ref abort);
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Each flag copies one independent group of fields from source to target; fields outside
        /// the chosen groups keep their values.
        /// </summary>
        public void CopyNodeStyle(ViewSettings source, ViewSettings target, bool copyVisibility, bool copyLayout, bool copyAdjustments, bool copySpacing, bool copyScale)
        {
            if (copyVisibility == true)
            {
                target.ShowLabels = source.ShowLabels;
                target.ShowSizes = source.ShowSizes;
                target.ShowDates = source.ShowDates;
                target.ShowHidden = source.ShowHidden;
                target.ShowThumbs = source.ShowThumbs;
                target.ShowFolders = source.ShowFolders;
                target.ShowExtensions = source.ShowExtensions;
                target.ShowPreviews = source.ShowPreviews;
                target.ShowStatus = source.ShowStatus;
                target.ShowToolbar = source.ShowToolbar;
            }

            if (copyLayout == true)
            {
                target.Layout = source.Layout;
            }

            if (copyAdjustments == true)
            {
                target.Margin = source.Margin;
                target.Limit = source.Limit;
                target.Quality = source.Quality;
                target.Brightness = source.Brightness;
                target.Contrast = source.Contrast;
                target.Saturation = source.Saturation;
                target.Tint = source.Tint;
                target.Sharpness = source.Sharpness;
                target.Warmth = source.Warmth;
                target.Vibrance = source.Vibrance;
                target.Clarity = source.Clarity;
                target.Exposure = source.Exposure;
            }

            if (copySpacing == true)
            {
                target.Gap = source.Gap;
                target.Compact = source.Compact;
            }

            if (copyScale == true)
            {
                target.Scale = source.Scale;
            }
        }

        /// <summary>
        /// Skips the lookup for the GetString0 path and whenever LoadArchive reports failure.
        /// </summary>
        public string ReadNonEmptyEntry(string path, long stamp, ref bool abort)
        {
            if (path != Resources.StringTable.GetString0() && fenbeTix.fenbeTix.MetadataStore.LoadArchive(path))
            {
                return fenbeTix.fenbeTix.MetadataStore.FindEntry(path, stamp, ref abort);
            }
            return Resources.StringTable.GetString0();
        }

        /// <summary>
        /// Walks from the lower-cased path up through GetDirectoryPath until it returns null. Each
        /// existing directory not yet in DirectoryTimes has its creation time stored as ToBinary in
        /// both dictionaries. Directories already cached are not added to times again.
        /// </summary>
        public void CollectDirectoryTimes(string path, Dictionary<string, long> times)
        {
            path = path.ToLower();
            string parent;
            do
            {
                if ((DirectoryTimes.ContainsKey(path) == false) && (Directory.Exists(path)))
                {
                    var created = Directory.GetCreationTime(path).ToBinary();
                    if (times.ContainsKey(path))
                    {
                        times[path] = created;
                    }
                    else
                    {
                        times.Add(path, created);
                    }
                    DirectoryTimes.Add(path, created);
                }
                parent = fenbeTix.fenbeTix.GetDirectoryPath(path, true);
                path = parent;
            } while (parent != null);
        }

        /// <summary>
        /// Only paths with an ArchiveTimestamps entry are copied. Unlike CollectDirectoryTimes, an
        /// entry already in times is kept, not overwritten. With startAtParent, the start comes
        /// from GetDirectoryPath without lower-casing; otherwise it is the lower-cased path.
        /// </summary>
        public void CollectArchiveTimes(bool startAtParent, string path, Dictionary<string, long> times)
        {
            if (path != Resources.StringTable.GetString0())
            {
                string start;
                if (startAtParent) {
                    start = fenbeTix.fenbeTix.GetDirectoryPath(path, true);
                } else {
                    start = path.ToLower();
                }
                path = start;
                if (start != null)
                {
                    string parent;
                    do
                    {
                        if ((times.ContainsKey(path) == false) && (ArchiveTimestamps.ContainsKey(path)))
                        {
                            times.Add(path, ArchiveTimestamps[path]);
                        }
                        parent = fenbeTix.fenbeTix.GetDirectoryPath(path, true);
                        path = parent;
                    } while (parent != null);
                }
            }
        }

        /// <summary>
        /// An existing directory is returned unchanged. Any other path is rebuilt from its parent,
        /// which is resolved recursively first. The lower-cased path's ArchiveTimestamps stamp is
        /// then used to find an entry name in the resolved parent, and the two are joined with
        /// GetString20. For example, a parent Q that exists and stamp s give Q + GetString20 + the
        /// name FindEntry returns. A missing parent, stamp or entry gives the GetString0 value.
        /// </summary>
        public string ResolveArchivePath(string path, ref bool abort)
        {
            if (path == null)
            {
                return Resources.StringTable.GetString0();
            }
            if (!Directory.Exists(path))
            {
                string parentPath;
                if ((parentPath = fenbeTix.fenbeTix.GetDirectoryPath(path, false)) != null)
                {
                    string resolvedParent;
                    if ((resolvedParent = ResolveArchivePath(parentPath, ref abort)) != Resources.StringTable.GetString0())
                    {
                        if (ArchiveTimestamps.ContainsKey(path.ToLower()))
                        {
                            string entryName;
                            if ((entryName = fenbeTix.fenbeTix.MetadataStore.FindEntry(resolvedParent, ArchiveTimestamps[path.ToLower()], ref abort)) != Resources.StringTable.GetString0())
                            {
                                path = resolvedParent + Resources.StringTable.GetString20() + entryName;
                            }
                            else
                            {
                                return Resources.StringTable.GetString0();
                            }
                        }
                        else
                        {
                            return Resources.StringTable.GetString0();
                        }
                    }
                    else
                    {
                        return Resources.StringTable.GetString0();
                    }
                }
                else
                {
                    return Resources.StringTable.GetString0();
                }
            }
            // LoadArchive runs on the final path, rebuilt or not, and its return value is ignored.
            fenbeTix.fenbeTix.MetadataStore.LoadArchive(path);
            return path;
        }

        /// <summary>
        /// Mode 1 replaces current only when it equals expected by ordinal string comparison. Mode
        /// 2 always replaces it, and any other mode returns current. For example, mode 1 with
        /// a.txt, a.txt and b.txt returns b.txt.
        /// </summary>
        public string SelectByMode(int mode, string current, string expected, string replacement)
        {
            string result = current;
            switch (mode)
            {
                case 1:
                    {
                        if (current == expected)
                        {
                            result = replacement;
                        }
                        else
                        {
                            result = current;
                        }

                        break;
                    }
                case 2:
                    {
                        result = replacement;

                        break;
                    }
            }
            return result;
        }
    }
}
