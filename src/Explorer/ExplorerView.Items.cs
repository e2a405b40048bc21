/*
 * Turns tree nodes into list-view rows and icons, and runs user actions on the selected rows:
 * opening and navigating, batch commands, reordering, sorting, deleting and clipboard copying.
 * Each ListViewItem's Tag holds the TreeNode it was built from, and each TreeNode's Tag holds a
 * TreeItem whose Kind, Order, Created and Total fields decide most branches. Many methods read and
 * replace shared static state such as ItemCatalog, SelectedNode, ActiveNode, LastItem and
 * ClipboardPaths, so the catalog in use can change between calls. Reordering and sorting record an
 * undo entry before and after the tree change and set bits in the owning tree's ChangeCount.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using fenbeTix;
using System.Media;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Specialized;
using App.FileTree;
using App.Dialogs;
using App.Ui;

namespace Explorer
{
    public partial class ExplorerView : DockForm
    {
        /// <summary>
        /// Creates the row from node.Text only when item is null. Sub-items are only ever appended,
        /// so a passed-in item keeps any sub-items it already had and the new columns follow them.
        /// The appended order is position, size, three totals, detail, duration, media text and
        /// media detail, and the column sorting and header code index into that order.
        /// </summary>
        public System.Windows.Forms.ListViewItem BuildListViewItem(System.Windows.Forms.TreeNode node, bool hideIndex, System.Windows.Forms.ListViewItem item)
        {
            if (item == null)
            {
                item = new System.Windows.Forms.ListViewItem(node.Text);
            }
            // The position column gets a fixed string instead of a number when hideIndex is set,
            // or when Created bit 2 is set and NodeHelper.HasFlag(node, 2) is false.
            if ((hideIndex || (((TreeItem)node.Tag).Created & 2L) != 0 && !NodeHelper.HasFlag(node, 2L, false)))
            {
                item.SubItems.Add(Resources.StringTable.GetString21());
            }
            else if (((TreeItem)node.Tag).Kind == 2)
            {
                // When that TreeItem has Created bit 2, numbering starts at 1. Otherwise it is
                // shifted past that node's own children, e.g. Index 0 with 3 children shows "4".
                if ((((TreeItem)((System.Windows.Forms.TreeNode)node.Parent.Tag).Tag).Created & 2L) != 0L)
                {
                    item.SubItems.Add((node.Index + 1).ToString());
                }
                else
                {
                    item.SubItems.Add((node.Index + ((System.Windows.Forms.TreeNode)node.Parent.Tag).Nodes.Count + 1).ToString());
                }
            }
            else
            {
                item.SubItems.Add((node.Index + 1).ToString());
            }
            item.ImageIndex = NodeHelper.GetImageIndex(node);
            // Per-folder mode (PerFolderSettings on and not InTreeMode) takes the scale from the
            // ViewSettings payload of the node's parent; otherwise the shared ColumnSettings.Scale
            // applies.
            int scale = fenbeTix.fenbeTix.ExtensionRegistry.PerFolderSettings && !InTreeMode ? ((ViewSettings)((TreeItem)NodeHelper.GetParentNode(node).Tag).Payload).Scale : ColumnSettings.Scale;
            // The base passed to BuildLabel is ItemCatalog.Progress when SavedFlags contains
            // AltSourceFlag, else the registry's DefaultScale, and it is combined with the chosen
            // scale and the node's ByteSize.
            string sizeText = NodeHelper.BuildLabel(((fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0) ? fenbeTix.fenbeTix.ItemCatalog.Progress : fenbeTix.fenbeTix.ExtensionRegistry.DefaultScale, scale, ((TreeItem)node.Tag).Context.ByteSize);
            // The three totals start from GetString0 and are overwritten by reference in
            // GetItemDetails, so they keep that value if the helper leaves one unset.
            string str_TotalSubdirsInBytes = Resources.StringTable.GetString0();
            string str_TotalFilesInBytes = Resources.StringTable.GetString0();
            string str_TotalFilesAndSubdirsInBytes = Resources.StringTable.GetString0();
            NodeHelper.GetItemDetails(node, ref str_TotalSubdirsInBytes, ref str_TotalFilesInBytes, ref str_TotalFilesAndSubdirsInBytes);
            string detailText = NodeHelper.GetDetailText(node);
            bool hasDuration = false;
            string durationText = fenbeTix.fenbeTix.ItemCatalog.GetDurationText(node, ref hasDuration);
            // Media text and detail are filled by reference in the same way by GetMediaInfo.
            string mediaText = Resources.StringTable.GetString0();
            string mediaDetail = Resources.StringTable.GetString0();
            fenbeTix.fenbeTix.ItemCatalog.GetMediaInfo(node, ref mediaText, ref mediaDetail);
            //Set lv line texts
            item.SubItems.Add(sizeText);
            item.SubItems.Add(str_TotalSubdirsInBytes);
            item.SubItems.Add(str_TotalFilesInBytes);
            item.SubItems.Add(str_TotalFilesAndSubdirsInBytes);
            item.SubItems.Add(detailText);
            item.SubItems.Add(durationText);
            item.SubItems.Add(mediaText);
            item.SubItems.Add(mediaDetail);
            // Copying the node's color and font keeps the row looking like the matching tree node.
            item.ForeColor = node.ForeColor;
            item.Font = node.NodeFont;
            // Other methods rely on this Tag to map selected rows back to tree nodes, for example
            // GetSelectedNodes, OpenItems and CopyNodes.
            item.Tag = node;
            return item;
        }

        /// <summary>
        /// Style 0 gives the classic icon, 1 the flat icon, and any other value the default icon.
        /// GetNodeBitmap uses the result as the fallback for Kind 1 nodes that match none of its
        /// flag cases.
        /// </summary>
        public static Image GetFolderIcon()
        {
            switch (fenbeTix.fenbeTix.ExtensionRegistry.DriveIconStyle)
            {
                case 0:
                    return IconResources.DriveIconClassic();
                case 1:
                    return IconResources.DriveIconFlat();
                default:
                    return IconResources.DriveIconDefault();
            }
        }

        /// <summary>
        /// Only nodes whose Owner differs from GetString0 get an owner icon. If the registry has an
        /// entry keyed by that Owner, the image list is indexed by the entry's Path; otherwise by
        /// the Owner string itself. All other nodes get fallback.
        /// </summary>
        public static Image GetNodeIcon(System.Windows.Forms.TreeNode node, Image fallback)
        {
            if (((TreeItem)node.Tag).Owner != Resources.StringTable.GetString0())
            {
                if (fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName.ContainsKey(((TreeItem)node.Tag).Owner))
                {
                    return fenbeTix.fenbeTix.IconLookup.GetImageList().Images[fenbeTix.fenbeTix.IconLookup.IndexOf(fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName[((TreeItem)node.Tag).Owner].Path)];
                }
                return fenbeTix.fenbeTix.IconLookup.GetImageList().Images[fenbeTix.fenbeTix.IconLookup.IndexOf(((TreeItem)node.Tag).Owner)];
            }
            return fallback;
        }

        /// <summary>
        /// The result can be empty. Selected rows are returned only when CanApplyFlags passes, so a
        /// selection that fails the check yields an empty list rather than CurrentNode. With no
        /// selection the list holds just CurrentNode.
        /// </summary>
        public static List<System.Windows.Forms.TreeNode> GetSelectedNodes(ExplorerView view)
        {
            List<System.Windows.Forms.TreeNode> nodes = new List<System.Windows.Forms.TreeNode>();
            if (view.ItemList.SelectedItems.Count != 0)
            {
                if (view.CanApplyFlags(true, true, true, false, false, 2097167L, 4L, 0L))
                {
                    foreach (System.Windows.Forms.ListViewItem item in view.ItemList.SelectedItems)
                    {
                        nodes.Add((System.Windows.Forms.TreeNode)item.Tag);
                    }
                }
            }
            else
            {
                nodes.Add(view.CurrentNode);
            }
            return nodes;
        }

        /// <summary>
        /// Return the icon of TreeNode.
        /// </summary>
        /// <param name="node">TreeNode.</param>
        public static Image GetNodeBitmap(System.Windows.Forms.TreeNode node)
        {
            Image icon = null;
            // Kind 1 nodes pick an icon from nested bit tests on Created and Total. The test order
            // matters, because earlier bits take precedence over later ones.
            if (((TreeItem)node.Tag).Kind == 1)
            {
                // When Created bit 1 is set, Total bit 2 and then Created bits 268435456 and
                // 134217728 select an icon pair, and NodeHelper.HasFlag(node, 1) chooses the open
                // variant of that pair.
                if ((((TreeItem)node.Tag).Created & 1L) != 0L)
                {
                    if ((((TreeItem)node.Tag).Total & 2L) != 0L)
                    {
                        if ((((TreeItem)node.Tag).Created & 268435456L) != 0L)
                        {
                            if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                            {
                                icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeSharedExtMarkedOpen() : IconResources.VolumeSharedExtMarked();
                            }
                            else
                            {
                                icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeSharedOpen() : IconResources.VolumeSharedExt();
                            }
                        }
                        else if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                        {
                            icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeSharedMarkedOpen() : IconResources.VolumeSharedMarked();
                        }
                        else
                        {
                            icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeSharedOpen() : IconResources.VolumeShared();
                        }
                    }
                    else if ((((TreeItem)node.Tag).Created & 268435456L) != 0L)
                    {
                        if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                        {
                            icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeExtMarkedOpen() : IconResources.VolumeExtMarked();
                        }
                        else
                        {
                            icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeExtOpen() : IconResources.VolumeExt();
                        }
                    }
                    else if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                    {
                        icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeMarkedOpen() : IconResources.VolumeMarked();
                    }
                    else
                    {
                        icon = NodeHelper.HasFlag(node, 1L, false) ? IconResources.VolumeOpen() : IconResources.Volume();
                    }
                }
                else if ((((TreeItem)node.Tag).Created & 4L) != 0L)
                {
                    if ((((TreeItem)node.Tag).Created & 2L) != 0L)
                    {
                        icon = NodeHelper.HasFlag(node, 4L, false) ? IconResources.GroupWithFilesOpen() : IconResources.GroupWithFiles();
                    }
                    else
                    {
                        icon = NodeHelper.HasFlag(node, 4L, false) ? IconResources.GroupOpen() : IconResources.Group();
                    }
                }
                else if ((((TreeItem)node.Tag).Created & 2L) != 0L)
                {
                    if ((((TreeItem)node.Tag).Total & 2L) != 0L)
                    {
                        if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                        {
                            if ((((TreeItem)node.Tag).Created & 2097152L) != 0L)
                            {
                                icon = fenbeTix.fenbeTix.ExtensionRegistry.UseAltMediaIcons ? IconResources.MarkedMediaFolderAlt() : IconResources.MarkedMediaFolder();
                            }
                            else
                            {
                                icon = IconResources.SharedMarkedFolder();
                            }
                        }
                        else if ((((TreeItem)node.Tag).Created & 2097152L) != 0L)
                        {
                            icon = fenbeTix.fenbeTix.ExtensionRegistry.UseAltMediaIcons ? IconResources.SharedMediaFolderAlt() : IconResources.SharedMediaFolder();
                        }
                        else
                        {
                            icon = NodeHelper.HasFlag(node, 2L, false) ? IconResources.SharedFolderOpen() : IconResources.SharedFolder();
                        }
                    }
                    else if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                    {
                        if ((((TreeItem)node.Tag).Created & 2097152L) != 0L)
                        {
                            icon = fenbeTix.fenbeTix.ExtensionRegistry.UseAltMediaIcons ? IconResources.MarkedMediaFolderAlt() : IconResources.MarkedMediaFolder();
                        }
                        else
                        {
                            icon = IconResources.MarkedFolder();
                        }
                    }
                    else if ((((TreeItem)node.Tag).Created & 2097152L) != 0L)
                    {
                        icon = fenbeTix.fenbeTix.ExtensionRegistry.UseAltMediaIcons ? IconResources.MediaFolderAlt() : IconResources.MediaFolder();
                    }
                    else
                    {
                        icon = NodeHelper.HasFlag(node, 2L, false) ? IconResources.FolderOpen() : IconResources.Folder();
                    }
                }
                else
                {
                    // A Kind 1 node matching none of the bit cases gets its owner icon, or the
                    // drive icon for the current style.
                    icon = GetNodeIcon(node, GetFolderIcon());
                }
            }
            else if (((TreeItem)node.Tag).Kind == 2)
            {
                // For Kind 2, Order 2 takes precedence over the marked (Created bit 134217728) and
                // flagged (Total bit 1) icons. Only an unmarked, unflagged file asks the shell for
                // its icon.
                if (((TreeItem)node.Tag).Order == 2)
                {
                    icon = IconResources.LinkedFile();
                }
                else if ((((TreeItem)node.Tag).Created & 134217728L) != 0L)
                {
                    if ((((TreeItem)node.Tag).Total & 1L) != 0L)
                    {
                        icon = IconResources.MarkedFileFlagged();
                    }
                    else
                    {
                        icon = IconResources.MarkedFile();
                    }
                }
                else if ((((TreeItem)node.Tag).Total & 1) != 0)
                {
                    icon = IconResources.FileFlagged();
                }
                else
                {
                    // A shell icon is returned at once and skips the Silver transparency step
                    // below. If the shell gives nothing, icon stays null and UnknownIcon is used
                    // further down.
                    System.Drawing.Bitmap iconBitmap = ShellThumbnails.GetIconWithFlags(((TreeItem)node.Tag).FullPath, NativeMethods.FileInfoFlags.LargeIcon)?.ToBitmap();
                    if (iconBitmap != null) return iconBitmap;
                }
            }
            else if (NodeHelper.GetParentNode(node) == null)
            {
                icon = GetNodeIcon(node, IconResources.RootIcon());
            }
            if (icon == null)
            {
                icon = IconResources.UnknownIcon();
            }
            // Drawing into a new Bitmap means MakeTransparent changes the copy and not the shared
            // resource image, and Silver pixels become transparent.
            Bitmap bitmap = new Bitmap(icon);
            bitmap.MakeTransparent(Color.Silver);
            return bitmap;
        }

        /// <summary>
        /// Rebuilds ClipboardPaths from scratch on every call and returns true only when at least
        /// one existing path was collected.
        /// </summary>
        public static bool ChooseSelectionAction(List<System.Windows.Forms.ListViewItem> items)
        {
            fenbeTix.fenbeTix.ClipboardPaths = new List<string>();
            if (items.Count != 0)
            {
                string path;
                List<string> seen = new List<string>();
                foreach (System.Windows.Forms.ListViewItem item in items)
                {
                    // A node with a non-empty local path is treated as a directory only. If that
                    // directory does not exist, the item is skipped and its file path is never
                    // tried.
                    if ((path = NodeHelper.GetLocalPath((System.Windows.Forms.TreeNode)item.Tag)) != Resources.StringTable.GetString0())
                    {
                        if (Directory.Exists(path))
                        {
                            // Duplicates are found by comparing lower-cased paths, but the casing
                            // of the first occurrence is what gets stored. For example "C:\A"
                            // followed by "c:\a" keeps just "C:\A".
                            if (!seen.Contains(path.ToLower()))
                            {
                                seen.Add(path.ToLower());
                                fenbeTix.fenbeTix.ClipboardPaths.Add(path);
                            }
                        }
                    }
                    else if ((path = NodeHelper.GetFilePath((System.Windows.Forms.TreeNode)item.Tag)) != Resources.StringTable.GetString0())
                    {
                        if (File.Exists(path))
                        {
                            if (!seen.Contains(path.ToLower()))
                            {
                                seen.Add(path.ToLower());
                                fenbeTix.fenbeTix.ClipboardPaths.Add(path);
                            }
                        }
                    }
                }
            }
            if (fenbeTix.fenbeTix.ClipboardPaths.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Takes items[0] as LastItem and ActiveNode, so items must not be empty. The wait cursor
        /// is shown for the whole call and the previous cursor is restored at the end.
        /// </summary>
        public void OpenItems(List<System.Windows.Forms.ListViewItem> items, bool goUp, string toolPath)
        {
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            fenbeTix.fenbeTix.LastItem = items[0];
            if (fenbeTix.fenbeTix.LastItem != null)
            {
                fenbeTix.fenbeTix.ActiveNode = (System.Windows.Forms.TreeNode)fenbeTix.fenbeTix.LastItem.Tag;
                List<System.Windows.Forms.TreeNode> list = new List<System.Windows.Forms.TreeNode>();
                // Kind 2 rows are collected while the loop continues. The first row that is not
                // Kind 2, or any row when goUp is set, is handled and then ends the loop after
                // clearing the collected list. So [file, file] exports both files, while [file,
                // folder] opens only the folder.
                foreach (System.Windows.Forms.ListViewItem item in items)
                {
                    if (goUp)
                    {
                        // In tree mode going up moves from CurrentNode, not from the row, updates
                        // the window icon from the parent's image and reloads the view. At the
                        // root nothing happens.
                        if (InTreeMode)
                        {
                            System.Windows.Forms.TreeNode treeNode = NodeHelper.GetParentNode(CurrentNode);
                            if (treeNode != null)
                            {
                                fenbeTix.fenbeTix.ActiveNode = fenbeTix.fenbeTix.SelectedNode = (CurrentNode = treeNode);
                                Icon = System.Drawing.Icon.FromHandle(new Bitmap(fenbeTix.fenbeTix.NodeImages.GetImageAt(treeNode.ImageIndex)).GetHicon());
                                ReloadNode((System.Windows.Forms.TreeNode)null);
                                ItemList.Focus();
                            }
                        }
                        else
                        {
                            // Outside tree mode the move is recorded in the catalog's navigation
                            // history before the row's node is selected under its visible parent.
                            fenbeTix.fenbeTix.ItemCatalog.RecordNavigation(fenbeTix.fenbeTix.ItemCatalog, NodeHelper.GetVisibleParent((System.Windows.Forms.TreeNode)item.Tag), (System.Windows.Forms.TreeNode)item.Tag);
                            fenbeTix.fenbeTix.ItemCatalog.TrySelectNode(!InTreeMode, NodeHelper.GetVisibleParent((System.Windows.Forms.TreeNode)item.Tag), (System.Windows.Forms.TreeNode)item.Tag, true, true);
                        }
                    }
                    else if (((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Kind == 2)
                    {
                        list.Add((System.Windows.Forms.TreeNode)item.Tag);
                        continue;
                    }
                    else
                    {
                        // An empty toolPath opens the folder inside the application; otherwise
                        // UiStyle.OpenPath opens its full path with the given tool.
                        if (toolPath == Resources.StringTable.GetString0())
                        {
                            if (InTreeMode)
                            {
                                // In tree mode the node is loaded into this view and a refresh is
                                // queued only when GetMatchingItems returns a list.
                                Icon = System.Drawing.Icon.FromHandle(new Bitmap(fenbeTix.fenbeTix.NodeImages.GetImageAt(((System.Windows.Forms.TreeNode)item.Tag).ImageIndex)).GetHicon());
                                LoadNode((System.Windows.Forms.TreeNode)item.Tag, null, false, false, true, true);
                                List<System.Windows.Forms.ListViewItem> matchingItems = GetMatchingItems((System.Windows.Forms.ListView)ItemList);
                                if (matchingItems != null)
                                {
                                    QueueRefresh(true, false, matchingItems);
                                }
                            }
                            else
                            {
                                // A null first node lets ApplyNavigation work out the parent
                                // itself.
                                NavigateToNode(null, (System.Windows.Forms.TreeNode)item.Tag, false, true, true);
                            }
                        }
                        else
                        {
                            fenbeTix.fenbeTix.UiStyle.OpenPath(((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).FullPath, toolPath);
                        }
                    }
                    list.Clear();
                    break;
                }
                // The collected files reach ExportNodes only when the loop ran to the end without
                // handling a non-file row.
                if (list.Count != 0)
                {
                    fenbeTix.fenbeTix.ItemCatalog.ExportNodes(list, toolPath);
                }
            }
            Cursor.Current = current;
        }

        /// <summary>
        /// Same as ApplyNavigation with isSampling set to false.
        /// </summary>
        public static void NavigateToNode(System.Windows.Forms.TreeNode myTreeNode, System.Windows.Forms.TreeNode myTreeNode2, bool reflesh, bool initialize, bool action)
        {
            ApplyNavigation(false, myTreeNode, myTreeNode2, reflesh, initialize, action);
        }

        /// <summary>
        /// Does nothing when the current catalog has no ParentHost. That check is made before
        /// ItemCatalog is replaced by the tree that owns the target.
        /// </summary>
        public static void ApplyNavigation(
            bool isSampling,
            System.Windows.Forms.TreeNode myTreeNode,
            System.Windows.Forms.TreeNode currentNode,
            bool reflesh,
            bool initialize,
            bool action)
        {
            if (((DockForm)fenbeTix.fenbeTix.ItemCatalog).ParentHost != null)
            {
                // A missing parent is resolved with GetParentNode when reflesh is set and with
                // GetVisibleParent otherwise. If none is found, navigation stops before any shared
                // state changes.
                if (myTreeNode == null)
                {
                    System.Windows.Forms.TreeNode treeNode = reflesh ? NodeHelper.GetParentNode(currentNode) : NodeHelper.GetVisibleParent(currentNode);
                    myTreeNode = treeNode;
                    if (treeNode == null)
                        return;
                }
                NodeHelper.PrepareNode(currentNode);
                // From here on ItemCatalog is the file tree owning myTreeNode, so the tab
                // activation and selection below act on that tree.
                fenbeTix.fenbeTix.TreeController = fenbeTix.fenbeTix.dockWindows[0];
                fenbeTix.fenbeTix.ItemCatalog = NodeHelper.GetOwnerFileTree(myTreeNode);
                // IsActive follows action while TrySelectNode runs, and is forced back to true
                // once the scratch and source nodes are stored.
                fenbeTix.fenbeTix.ItemCatalog.IsActive = action;
                ((DockForm)fenbeTix.fenbeTix.ItemCatalog).ParentHost.ActivateTab(((DockForm)fenbeTix.fenbeTix.ItemCatalog).Content);
                fenbeTix.fenbeTix.ItemCatalog.TrySelectNode(isSampling, myTreeNode, currentNode, initialize, action);
                fenbeTix.fenbeTix.ItemCatalog.ScratchNode = myTreeNode;
                fenbeTix.fenbeTix.ItemCatalog.SourceNode = currentNode;
                fenbeTix.fenbeTix.ItemCatalog.IsActive = true;
            }
        }

        /// <summary>
        /// Reads SelectedItems[0], so at least one row must be selected. message, resultCode and
        /// cancelled are passed by reference to every per-file call, so one file's outcome is
        /// visible to the next.
        /// </summary>
        public void RunBatchOperation(string command)
        {
            string message = Resources.StringTable.GetString0();
            int resultCode = 0;
            int position = 1;
            bool cancelled = false;
            bool isSelectedMul = ItemList.SelectedItems.Count >= 2;
            fenbeTix.fenbeTix.LastItem = ItemList.SelectedItems[0];
            fenbeTix.fenbeTix.ActiveNode = (System.Windows.Forms.TreeNode)fenbeTix.fenbeTix.LastItem.Tag;
            fenbeTix.fenbeTix.ItemCatalog.CopyPhase = 0;
            fenbeTix.fenbeTix.ItemCatalog.TotalBytes = 0L;
            // IsProgressFixed is assigned inside the condition, and it is true only for two or
            // more rows. In that case TotalBytes becomes the sum of their lengths, e.g. 10, 20 and
            // 30 give 60.
            if (fenbeTix.fenbeTix.ItemCatalog.IsProgressFixed = ItemList.SelectedItems.Count > 1)
            {
                foreach (System.Windows.Forms.ListViewItem item in ItemList.SelectedItems)
                {
                    fenbeTix.fenbeTix.ItemCatalog.TotalBytes += ((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Length;
                }
            }
            foreach (System.Windows.Forms.ListViewItem item in ItemList.SelectedItems)
            {
                // Kind 2 rows with Created bit 2097152 go through ExtractFileWithPrompt with a
                // 1-based position that counts only those rows. All other rows go through
                // RunOnFile. The first call that returns false ends the whole batch.
                if (((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Kind == 2 && (((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Created & 2097152L) != 0L)
                {
                    if (fenbeTix.fenbeTix.ItemCatalog.ExtractFileWithPrompt(((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).FullPath, command, false, isSelectedMul, ItemList.SelectedItems.Count, position++, ref message, ref resultCode, ref cancelled, false))
                    {
                        continue;
                    }
                    return;
                }
                else if (!fenbeTix.fenbeTix.ItemCatalog.RunOnFile(true, ((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).FullPath, command, ref message, ref resultCode, ref cancelled))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Installs the shared Sorter before sorting. reversed uses ChangeSortColumn and otherwise
        /// SetColumn; the headers are refreshed afterwards so the sort mark follows the column.
        /// </summary>
        public void SortByColumn(int column, bool reversed)
        {
            ItemList.ListViewItemSorter = Sorter;
            if (reversed)
            {
                Sorter.ChangeSortColumn(column);
            }
            else
            {
                Sorter.SetColumn(column);
            }
            ItemList.Sort();
            RefreshColumnHeaders();
        }

        /// <summary>
        /// Takes the owning tree from CurrentNode, not from node. The index is read before Remove,
        /// so after removal the next sibling sits at that index and inserting at index+1 puts node
        /// after it. Siblings A,B,C with A moved give B,A,C. Undo entries bracket the change (true
        /// before, false after), and ChangeCount bit 1 marks the tree as changed.
        /// </summary>
        public void MoveNodeDown(System.Windows.Forms.TreeNode node)
        {
            System.Windows.Forms.TreeNode parent = node.Parent;
            int index = node.Index;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(CurrentNode);
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveDownActionText(), helper.ChangeCount, true, node);
            node.Remove();
            parent.Nodes.Insert(index + 1, node);
            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
            ((TreeItem)node.Tag).Total |= 262144L;
            helper.ApplyNodeColor(node, false, false);
            helper.ChangeCount |= 1;
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveDownActionText(), helper.ChangeCount, false, node);
        }

        /// <summary>
        /// The old index minus one is the slot just before the previous sibling. Siblings A,B,C
        /// with B moved give remove → A,C, then insert at 0 → B,A,C.
        /// </summary>
        public void MoveNodeUp(System.Windows.Forms.TreeNode node)
        {
            System.Windows.Forms.TreeNode parent = node.Parent;
            int index = node.Index;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(CurrentNode);
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveUpActionText(), helper.ChangeCount, true, node);
            node.Remove();
            parent.Nodes.Insert(index - 1, node);
            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
            ((TreeItem)node.Tag).Total |= 262144L;
            helper.ApplyNodeColor(node, false, false);
            helper.ChangeCount |= 1;
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveUpActionText(), helper.ChangeCount, false, node);
        }

        /// <summary>
        /// Same bracketing as MoveNodeDown, but the node is re-added at the end of its parent's
        /// children.
        /// </summary>
        public void ExplorerUi(System.Windows.Forms.TreeNode node)
        {
            System.Windows.Forms.TreeNode parent = node.Parent;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(CurrentNode);
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveLastActionText(), helper.ChangeCount, true, node);
            node.Remove();
            parent.Nodes.Add(node);
            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
            ((TreeItem)node.Tag).Total |= 262144L;
            helper.ApplyNodeColor(node, false, false);
            helper.ChangeCount |= 1;
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveLastActionText(), helper.ChangeCount, false, node);
        }

        /// <summary>
        /// Same bracketing, with the node reinserted at position 0 of its parent.
        /// </summary>
        public void MoveNodeToStart(System.Windows.Forms.TreeNode node)
        {
            System.Windows.Forms.TreeNode parent = node.Parent;
            NodeHelper helper = NodeHelper.GetOwnerFileTree(CurrentNode);
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveFirstActionText(), helper.ChangeCount, true, node);
            node.Remove();
            parent.Nodes.Insert(0, node);
            ((TreeItem)node.Tag).Created |= 4611686018427387904L;
            ((TreeItem)node.Tag).Total |= 262144L;
            helper.ApplyNodeColor(node, false, false);
            helper.ChangeCount |= 1;
            helper.ActiveEntry.AddNode(Resources.StringTable.MoveFirstActionText(), helper.ChangeCount, false, node);
        }

        /// <summary>
        /// Walks the rows in their displayed order and re-appends each qualifying node at the end
        /// of its parent, so the tree children take the list's order and non-qualifying nodes end
        /// up before them. List C,A,B over tree A,B,C gives B,C,A, then C,A,B, then C,A,B... ending
        /// as C,A,B.
        /// </summary>
        public void ArrangeChildren()
        {
            NodeHelper helper = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.SelectedNode);
            helper.ActiveEntry.AddNode(Resources.StringTable.CachedString938(), helper.ChangeCount, true, fenbeTix.fenbeTix.SelectedNode);
            foreach (System.Windows.Forms.ListViewItem item in ItemList.Items)
            {
                // A row qualifies when Created bit 2 is clear or HasFlag(node, 2) is true; each
                // qualifying node gets its own before and after undo entries inside the outer
                // pair.
                if ((((((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Created & 2L) == 0L) || NodeHelper.HasFlag((System.Windows.Forms.TreeNode)item.Tag, 2L, false)))
                {
                    helper.ActiveEntry.AddNode(Resources.StringTable.CachedString938(), helper.ChangeCount, true, (System.Windows.Forms.TreeNode)item.Tag);
                    ((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Created |= 4611686018427387904L;
                    ((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Total |= 262144L;
                    helper.ApplyNodeColor((System.Windows.Forms.TreeNode)item.Tag, false, false);
                    // Nodes whose Kind has bit 1 are moved within SelectedNode's children. Other
                    // nodes are moved within their own parent.
                    if ((((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Kind & 1) != 0)
                    {
                        fenbeTix.fenbeTix.SelectedNode.Nodes.Remove((System.Windows.Forms.TreeNode)item.Tag);
                        fenbeTix.fenbeTix.SelectedNode.Nodes.Add((System.Windows.Forms.TreeNode)item.Tag);
                    }
                    else
                    {
                        System.Windows.Forms.TreeNode parent = ((System.Windows.Forms.TreeNode)item.Tag).Parent;
                        parent.Nodes.Remove((System.Windows.Forms.TreeNode)item.Tag);
                        parent.Nodes.Add((System.Windows.Forms.TreeNode)item.Tag);
                    }
                    fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(Resources.StringTable.CachedString938(), helper.ChangeCount, false, (System.Windows.Forms.TreeNode)item.Tag);
                }
            }
            // ChangeCount bit 1 is set once after the loop, not once per node.
            helper.ChangeCount |= 1;
            helper.ActiveEntry.AddNode(Resources.StringTable.CachedString938(), helper.ChangeCount, false, fenbeTix.fenbeTix.SelectedNode);
        }

        /// <summary>
        /// Walks up from node's parent until it reaches stopNode, adding the ids of each ancestor
        /// that has Created bit 65536 and skipping ids already in the list. Without recursive only
        /// the direct parent is checked. The list passed in is filled and returned.
        /// </summary>
        public List<ulong> CollectItemIds(bool recursive, System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeNode stopNode, List<ulong> ids)
        {
            System.Windows.Forms.TreeNode treeNode = NodeHelper.GetParentNode(node);
            if (treeNode != stopNode)
            {
                if ((((TreeItem)treeNode.Tag).Created & 65536L) != 0L)
                {
                    foreach (ulong id in ((TreeItem)treeNode.Tag).Context.Ids)
                    {
                        if (!ids.Contains(id))
                        {
                            ids.Add(id);
                        }
                    }
                }
                if (recursive)
                {
                    CollectItemIds(recursive, treeNode, stopNode, ids);
                }
            }
            return ids;
        }

        public List<ulong> CollectInheritedIds(System.Windows.Forms.TreeNode node, System.Windows.Forms.TreeNode stopNode, List<ulong> ids)
        {
            System.Windows.Forms.TreeNode treeNode = NodeHelper.GetParentNode(node);
            if (treeNode != stopNode)
            {
                // includeAll is true when a stopNode is given, when node's Created is exactly
                // 65540, or when the parent has Created bit 536870912.
                bool includeAll = (stopNode != null || ((((TreeItem)node.Tag).Created ^ 65540L) == 0L) || ((((TreeItem)treeNode.Tag).Created & 536870912L) != 0L));
                bool recurse = includeAll;
                // Without includeAll, ids are taken only when the parent has bit 65536 and not bit
                // 4. For example Created 65536 is taken, but 65540 masks to 65540 and is skipped.
                if (includeAll || (((TreeItem)treeNode.Tag).Created & 65540L) == 65536L)
                {
                    foreach (ulong id in ((TreeItem)treeNode.Tag).Context.Ids)
                    {
                        if (!ids.Contains(id))
                        {
                            ids.Add(id);
                        }
                    }
                }
                // Without includeAll, the walk continues only when the parent has bit
                // 1099511627776 and not bit 4. Otherwise it stops at this parent.
                if (recurse || (((TreeItem)treeNode.Tag).Created & 1099511627780L) == 1099511627776L)
                {
                    CollectInheritedIds(treeNode, stopNode, ids);
                }
            }
            return ids;
        }

        /// <summary>
        /// With matchAny false every id of node must pass; with matchAny true one passing id is
        /// enough. An id passes when MatchesFilters accepts it, or, when strict is off, when it is
        /// already in ids. A node with no ids passes in all-mode and fails in any-mode.
        /// </summary>
        public bool CanPlaceNode(List<ulong> ids, bool shallow, bool matchAny, bool strict, System.Windows.Forms.TreeNode targetNode, System.Windows.Forms.TreeNode node, Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries)
        {
            bool matched = (matchAny == false);
            System.Windows.Forms.TreeNode currentNode;
            foreach (ulong id in ((TreeItem)node.Tag).Context.Ids)
            {
                bool contained = fenbeTix.fenbeTix.ItemCatalog.MatchesFilters(targetNode, fenbeTix.fenbeTix.MapKeysByExtension(entries, new List<ulong>() { id }));
                if ((ids.Contains(id) | contained) && (!strict | contained))
                {
                    if (!matchAny) continue;
                    matched = true;
                    break;
                }
                else if (!matchAny) return false;
            }
            if (!matched) return false;
            // shallow checks only node itself. Otherwise the check repeats on the parent while
            // that parent has Created bit 4, with strict turned off.
            if (shallow == true) return true;
            currentNode = NodeHelper.GetParentNode(node);
            if (currentNode != null && (((TreeItem)currentNode.Tag).Created & 4L) != 0L)
            {
                return CanPlaceNode(ids, shallow, matchAny, false, targetNode, currentNode, entries);
            }
            return true;
        }

        /// <summary>
        /// An empty first always gives false. In any-mode the result is true as soon as one id of
        /// second is in first; in all-mode every id of second must be in first. With first {1,2}
        /// and second {2,3}, any-mode returns true at 2 and all-mode returns false at 3.
        /// </summary>
        public bool ShareItemIds(TreeItem first, TreeItem second, bool matchAny)
        {
            if (first.Context.Ids.Count == 0) return false;
            foreach (ulong id in second.Context.Ids)
            {
                if (first.Context.Ids.Contains(id))
                {
                    if (matchAny == false) continue;
                    return true;
                }
                else if (matchAny == false) return false;
            }
            return matchAny == false;
        }

        public void RefreshColumnHeaders()
        {
            // Titles are reset from ColumnTitles first, so a mark from an earlier sort is never
            // doubled.
            for (int i = 0; i < ColumnTitles.Length; i++)
            {
                ItemList.Columns[i].Text = ColumnTitles[i];
            }
            // A SortColumn of 10 gets no mark. Any other column is prefixed with the descending or
            // ascending mark for the current Order.
            if (Sorter.SortColumn != 10)
            {
                ItemList.Columns[Sorter.SortColumn].Text = (Sorter.Order == System.Windows.Forms.SortOrder.Descending ? Resources.StringTable.SortDescendingMark() : Resources.StringTable.SortAscendingMark()) + (ItemList.Columns[Sorter.SortColumn].Text);
            }
        }

        private void ToggleSort(int column, bool selectionOnly)
        {
            // Selection-only sorting covers the rows between the first and last selected index,
            // including unselected rows in between, and records no undo entry.
            if (selectionOnly)
            {
                ///sort items by option key.
                if (ItemList.SelectedItems.Count != 0)
                {
                    SortItems(column, true, ItemList.SelectedItems[0].Index, ItemList.SelectedItems[ItemList.SelectedItems.Count - 1].Index);
                }
            }
            else
            {
                ///sort items by selected column title.
                NodeHelper helper = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.SelectedNode);
                // A new undo context replaces ActiveEntry, and it is enabled only when UndoLevels
                // is nonzero.
                helper.ActiveEntry = new ActionContext(Resources.StringTable.SortActionText(), helper.ChangeCount, (fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0), fenbeTix.fenbeTix.SelectedNode);
                helper.ActiveEntry.AddNode(Resources.StringTable.SortActionText(), helper.ChangeCount, true, fenbeTix.fenbeTix.SelectedNode);
                // Order is decided before SetColumn, so GetColumn still returns the previous
                // column. Clicking column 3 twice gives ascending then descending, and switching
                // to column 4 starts ascending again.
                Sorter.Order = ((Sorter.GetColumn() == column && Sorter.Order == System.Windows.Forms.SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
                Sorter.SetColumn(column);
                SortItems(column, false, 0, ItemList.Items.Count - 1);
                RefreshColumnHeaders();
                SaveSortState();
                // In per-folder mode the sort is recorded as an undo range and pushed to history,
                // with ChangeCount bit 2 set when SaveSortOrder is on. In the other modes the
                // range is opened but not pushed.
                if (fenbeTix.fenbeTix.ExtensionRegistry.PerFolderSettings && !InTreeMode)
                {
                    if (fenbeTix.fenbeTix.ExtensionRegistry.SaveSortOrder)
                    {
                        helper.ChangeCount |= 2;
                    }

                    helper.ActiveEntry.AddNode(Resources.StringTable.SortActionText(), helper.ChangeCount, false, fenbeTix.fenbeTix.SelectedNode);
                    helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                }
                else
                {
                    helper.ActiveEntry.BeginRange(helper.ChangeCount, false);
                }
            }
            fenbeTix.fenbeTix.UiStyle.A(true, false);
        }

        public static int GetNodeKind(System.Windows.Forms.ListViewItem item)
        {
            return ((TreeItem)((System.Windows.Forms.TreeNode)item.Tag).Tag).Kind;
        }

        /// <summary>
        /// Returns false when any row's Created has any bit of 917504 set. An empty list returns
        /// true.
        /// </summary>
        public bool CanModifyItems(List<System.Windows.Forms.ListViewItem> items)
        {
            foreach (System.Windows.Forms.ListViewItem item in items)
            {
                if ((((TreeItem)((System.Windows.Forms.TreeNode)item.Tag)?.Tag).Created & 917504L) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        public void ShowNodeMenu(System.Windows.Forms.TreeNode node)
        {
            // Starts ClipboardSelection with no data object and node as the source. The insert
            // index is 0 when DropAtStart is set, otherwise -1.
            fenbeTix.fenbeTix.ClipboardSelection.Begin((System.Windows.Forms.IDataObject)null, node, (System.Windows.Forms.TreeNode)null, fenbeTix.fenbeTix.ExtensionRegistry.DropAtStart ? 0 : -1, false, false, true, false, false, false, false, new List<object>());
        }

        /// <summary>
        /// An empty list shows no dialog. The dialog is disposed right after ShowDialog, and only
        /// Yes continues.
        /// </summary>
        public void ConfirmDelete(List<System.Windows.Forms.ListViewItem> items)
        {
            if (items.Count != 0)
            {
                MessageDialog dialog = new MessageDialog(Resources.StringTable.DeleteConfirmText(), Resources.StringTable.GetString0(), Resources.StringTable.DeleteConfirmTitle(), this.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
                {
                    ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar
                };
                DialogResult dialogResult = dialog.ShowDialog();
                dialog.Dispose();
                if (dialogResult == DialogResult.Yes)
                {
                    NodeHelper helper = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.SelectedNode);
                    foreach (System.Windows.Forms.ListViewItem item in items)
                    {
                        // Each node is also checked by the tree's own ConfirmDelete before
                        // removal, and ChangeCount bit 1 is set for each node that is removed.
                        if (helper.ConfirmDelete(((System.Windows.Forms.TreeNode)item.Tag), false))
                        {
                            helper.RemoveNode(((System.Windows.Forms.TreeNode)item.Tag));
                            helper.ChangeCount |= 1;
                        }
                    }
                    // The clipboard and the pending cut state are cleared after deletion. A
                    // clipboard error is logged as its message and then its stack trace, and is
                    // not rethrown.
                    try
                    {
                        Clipboard.Clear();
                    }
                    catch (Exception ex)
                    {
                        fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.ClipboardClearError() + ex.Message);
                        fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    }
                    fenbeTix.fenbeTix.ClipboardSelection.Reset();
                    fenbeTix.fenbeTix.ClipboardSelection.IsCutPending = false;
                }
            }
        }

        /// <summary>
        /// Empty input leaves the clipboard untouched. When none of the rows resolves to an
        /// existing path, the clipboard is cleared instead of filled. Errors are logged and not
        /// rethrown.
        /// </summary>
        public static void CopyFilePaths(List<System.Windows.Forms.ListViewItem> items)
        {
            try
            {
                if (items.Count != 0)
                {
                    if (ChooseSelectionAction(items))
                    {
                        StringCollection stringCollection = new StringCollection();
                        stringCollection.AddRange(fenbeTix.fenbeTix.ClipboardPaths.ToArray());
                        Clipboard.SetFileDropList(stringCollection);
                    }
                    else
                    {
                        Clipboard.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.CopyPathsError() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
        }

        /// <summary>
        /// The selected nodes go to ItemCatalog.CopyNodes, with cut chosen by the caller. With no
        /// selection the clipboard is cleared.
        /// </summary>
        public void CopyNodes(bool cut)
        {
            try
            {
                List<System.Windows.Forms.TreeNode> list = new List<System.Windows.Forms.TreeNode>();
                foreach (System.Windows.Forms.ListViewItem item in ItemList.SelectedItems)
                {
                    list.Add((System.Windows.Forms.TreeNode)item.Tag);
                }
                if (list.Count != 0)
                {
                    fenbeTix.fenbeTix.ItemCatalog.CopyNodes(list, cut);
                }
                else
                {
                    Clipboard.Clear();
                }
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.CopyNodesError() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
            }
        }

        /// <summary>
        /// Calls ShowConfirmDialog once per row with the same four flags and the same changed flag
        /// by reference, so changed reflects what all the calls did to it.
        /// </summary>
        public void ApplyToSelection(ListView.SelectedListViewItemCollection items, bool first, bool second, bool third, bool fourth, ref bool changed)
        {
            foreach (System.Windows.Forms.ListViewItem item in items)
            {
                fenbeTix.fenbeTix.ItemCatalog.ShowConfirmDialog(((System.Windows.Forms.TreeNode)item.Tag), first, second, third, fourth, ref changed);
            }
        }





    }
}
