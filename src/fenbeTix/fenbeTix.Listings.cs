/*
 * Works out what the viewers show for a tree node and builds sorted list views of nodes.
 * ReadNodeInfo resolves a node's file, link and text values from its TreeItem tag and the flags of
 * ItemCatalog.ActiveHeader. OpenNode and OpenItem use that result to call PopulateListItem or a
 * viewer's ShowNode, and CollectSupportedNodes uses it to gather nodes whose file extension has a
 * registered file item. BuildListing creates an ExplorerView for a node and, when a sub-table is
 * asked for, recurses into the child nodes, passes each child listing's primary node with the
 * parent to a confirm dialog, and restores the shared progress bar and busy label afterwards.
 * Before an extension is checked, a shortcut file is resolved to its target, and the item's Name
 * is used when that returns the GetString0 value.
 */
using App.Dialogs;
using App.FileTree;
using Explorer;
using Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TreeNode = System.Windows.Forms.TreeNode;
using ListViewItem = System.Windows.Forms.ListViewItem;
using ListView = System.Windows.Forms.ListView;
using Keys = System.Windows.Forms.Keys;
using ContextMenu = App.FileTree.ContextMenu;
using MenuItem = App.FileTree.MenuItem;

namespace fenbeTix
{
    public partial class fenbeTix : Form
    {
        #region Methods
        /// <summary>
        /// Every out value is assigned before the try block, so callers get usable values even when
        /// a lookup throws. The method returns true on every path, including after an exception has
        /// been caught and logged, so callers' if-tests always pass, possibly with partly updated
        /// values.
        /// </summary>
        public static bool ReadNodeInfo(TreeNode node, bool getAlt, out string file, out string fileLabel, out string linkLabel, out string caption, out string textLabel, out string folderCaption, out string displayText, out int linkIndex, out List<TreeNode> links)
        {
            // The GetString0 value marks "not set"; all later tests in this method and its callers
            // compare against it.
            file = fileLabel = StringTable.GetString0();
            links = new List<TreeNode>();
            // When bit 8589934592 of Created is clear, links comes from the node's context. If
            // that list is empty but the context has a target, a single file node is made for the
            // target, with the same bit added to the node's Created bits.
            if ((((TreeItem)node.Tag).Created & 8589934592) == 0)
            {
                if ((links = ((TreeItem)node.Tag).Context.Links).Count == 0 && ((TreeItem)node.Tag).Context.GetTarget() != StringTable.GetString0())
                    links = new List<TreeNode> { ItemCatalog.AddFileNode(((TreeItem)node.Tag).Context.GetTarget(), ((TreeItem)node.Tag).Created | 8589934592) };
            }
            // linkCount is taken here, so the later reassignments of links do not change it.
            int linkCount = ItemFinder.CountVisible(links, false, true);
            // linkIndex starts at the context's selection and is reset to 0 only when a header
            // flag replaces the links below.
            linkIndex = ((TreeItem)node.Tag).Context.SelectedIndex;
            caption = ((TreeItem)node.Tag).Context.Caption;
            folderCaption = StringTable.GetString0();
            displayText = caption;
            string linkTarget = StringTable.GetString0(), altText = StringTable.GetString0();
            linkLabel = StringTable.String740();
            textLabel = StringTable.String741();
            string altFile;
            bool linkMissing = false, textMissing = false;

            try
            {
                // Order picks how the lookups run. Order 1 uses PrimaryFilter, with header flag
                // 16384 deciding the first argument. Order 2 only copies caption into
                // folderCaption. Any other order uses FallbackFilter with false as the first
                // argument.
                if (((TreeItem)node.Tag).Order == 1)
                {
                    file = ((TreeItem)node.Tag).FullPath;
                    // For Order 1, the link lookup runs only when the text-filter lookup finds a
                    // path; otherwise linkTarget keeps the GetString0 value.
                    if ((altFile = ItemCatalog.FindMatchingPath((ItemCatalog.ActiveHeader.Flags & 16384) == 0, false, (ItemCatalog.ActiveHeader.Flags & 1048576) != 0, false, ItemCatalog.ActiveHeader.PrimaryFilter, null, ItemCatalog.ActiveHeader.TextFilter, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out textMissing)) != StringTable.GetString0())
                    {
                        linkTarget = ItemCatalog.FindMatchingPath((ItemCatalog.ActiveHeader.Flags & 16384) == 0, false, (ItemCatalog.ActiveHeader.Flags & 2097152) != 0, false, ItemCatalog.ActiveHeader.PrimaryFilter, null, ItemCatalog.ActiveHeader.LinkFilter, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out linkMissing);
                    }
                }
                else if (((TreeItem)node.Tag).Order != 2)
                {
                    linkTarget = ItemCatalog.FindMatchingPath(false, false, (ItemCatalog.ActiveHeader.Flags & 2097152) != 0, false, ItemCatalog.ActiveHeader.FallbackFilter, null, ItemCatalog.ActiveHeader.LinkFilter, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out linkMissing);
                }
                else
                {
                    folderCaption = caption;
                }

                // The text lookup runs again to fill altText. getAlt decides whether the file is
                // read or the String742 placeholder is used, so CollectSupportedNodes, which
                // passes false, never reads file contents.
                if (((TreeItem)node.Tag).Order == 1)
                {
                    if ((altFile = ItemCatalog.FindMatchingPath((ItemCatalog.ActiveHeader.Flags & 16384) == 0, false, (ItemCatalog.ActiveHeader.Flags & 1048576) != 0, false, ItemCatalog.ActiveHeader.PrimaryFilter, null, ItemCatalog.ActiveHeader.TextFilter, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out textMissing)) != StringTable.GetString0())
                    {
                        altText = (getAlt ? ShellUtils.ReadFileText(altFile) : StringTable.String742());
                    }
                }
                else if (((TreeItem)node.Tag).Order != 2)
                {
                    if ((altFile = ItemCatalog.FindMatchingPath(false, false, (ItemCatalog.ActiveHeader.Flags & 1048576) != 0, false, ItemCatalog.ActiveHeader.FallbackFilter, null, ItemCatalog.ActiveHeader.TextFilter, null, ((TreeItem)node.Tag).FullPath, StringTable.GetString0(), out textMissing)) != StringTable.GetString0())
                    {
                        altText = (getAlt ? ShellUtils.ReadFileText(altFile) : StringTable.String742());
                    }
                }

                // && binds tighter than ||, so this runs when no link is visible, or when flag
                // 131072 is set and a link target was found. Example: linkCount 2, flag set and
                // linkTarget at the GetString0 value means the block is skipped.
                if ((linkCount == 0) || (ItemCatalog.ActiveHeader.Flags & 131072) != 0 && linkTarget != StringTable.GetString0())
                {
                    // String744 is chosen when the lookup reported the file as missing, and
                    // String743 otherwise.
                    linkLabel = (linkMissing ? StringTable.String744() : StringTable.String743());
                    // Flag 32 replaces links with one file node for linkTarget and selects it with
                    // index 0.
                    if ((ItemCatalog.ActiveHeader.Flags & 32) != 0 && linkTarget != StringTable.GetString0())
                    {
                        links = new List<TreeNode> { ItemCatalog.AddFileNode(linkTarget, 8589934592) };
                        linkIndex = 0;
                    }
                    // Flag 64 also adds a file node for linkTarget through AddFileNode and resets
                    // linkIndex to 0.
                    if ((ItemCatalog.ActiveHeader.Flags & 64) != 0 && linkTarget != StringTable.GetString0())
                    {
                        List<TreeNode> tN = new List<TreeNode>(); tN.Add(ItemCatalog.AddFileNode(linkTarget, 8589934592)); linkIndex = 0;
                    }
                }
                // Same precedence: this runs when caption is empty, or when flag 65536 is set and
                // altText was found. Flag 2 copies altText into caption and flag 4 into
                // displayText; both can apply together.
                if ((caption == StringTable.GetString0()) || (ItemCatalog.ActiveHeader.Flags & 65536) != 0 && altText != StringTable.GetString0())
                {
                    textLabel = (textMissing ? StringTable.String744() : StringTable.String743());
                    if ((ItemCatalog.ActiveHeader.Flags & 2) != 0)
                    {
                        caption = altText;
                    }
                    if ((ItemCatalog.ActiveHeader.Flags & 4) != 0)
                    {
                        displayText = altText;
                    }
                }
                // file is only set for Order 1 nodes, so fileLabel stays at the GetString0 value
                // for every other order.
                if (file != StringTable.GetString0())
                {
                    fileLabel = StringTable.String745();
                    // A file whose extension matches String548, compared without case, is resolved
                    // as a shortcut with 1000 as the second argument. The resolved path and the
                    // String746 label are used only if that path exists on disk; otherwise the
                    // original path and String745 stay.
                    if (Path.GetExtension(file).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                    {
                        string newFile;
                        if ((newFile = ShellUtils.ResolveShortcutPath(file, 1000)) == StringTable.GetString0()) newFile = ((TreeItem)node.Tag).Name;
                        if (newFile != StringTable.GetString0() && File.Exists(newFile))
                        {
                            file = newFile;
                            fileLabel = StringTable.String746();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Each error is logged twice: the message with true as the second argument, then
                // the stack trace with false.
                LogMessage(0, true, StringTable.String747() + ex.Message); LogMessage(0, false, ex.StackTrace);
            }

            return true;
        }

        /// <summary>
        /// Adds the first listed item of each child node to that child's links
        /// </summary>
        public static void FillChildNodes(TreeNode tN, int sortColumn, SortOrder sortOrder)
        {
            // Each direct child gets a listing with no sub-tables and a recursion level of 0, and
            // that listing is passed to RegisterDocument. The first item after sorting becomes an
            // extra entry in the child's context links, and a child whose listing is empty gets no
            // entry.
            foreach (TreeNode node in tN.Nodes)
            {
                bool traversalCancelled = false;
                // A fresh cancel flag is made for each child, so a cancel in one child does not
                // stop the others.
                ExplorerView listing = BuildListing(null, node, null, null, node, sortColumn, sortOrder, 0, 0, 0, false, false, false, false, false, false, false, true, true, ref traversalCancelled, out _);
                RegisterDocument(listing, null);
                ListView tempLV = listing?.ItemList;
                if (tempLV != null && tempLV.Items.Count > 0)
                {
                    ((TreeItem)node.Tag).Context.Links.Add((TreeNode)tempLV.Items[0].Tag);
                }
            }
        }

        /// <summary>
        /// Creates a sorted list view of a node and, if requested, links the first listed item of each sub-node to it
        /// </summary>
        public static ExplorerView CreateListing(NodeHelper o, TreeNode rootNodeT, TreeNode container, TreeNode overArg, object RootNodeArg, int sortColumn, SortOrder sortOrder, long hideFilter, int maxLinks, int recursionLevel, bool showSubTable, bool doNotAdjust, bool keepBusyState, bool showSubTablesInChildren, bool refreshPaths, bool getSecondaryValues, bool showProgress, bool addSplitterInSubs, bool addSplitterAboveButtons, out bool failed)
        {
            // CreateListing gives each top-level call its own cancel flag, which BuildListing then
            // shares by ref through the whole recursion.
            bool traversalCancelled = false;
            return BuildListing(o, rootNodeT, container, overArg, RootNodeArg, sortColumn, sortOrder, hideFilter, maxLinks, recursionLevel, showSubTable, doNotAdjust, keepBusyState, showSubTablesInChildren, refreshPaths, getSecondaryValues, showProgress, addSplitterInSubs, addSplitterAboveButtons, ref traversalCancelled, out failed);
        }

        /// <summary>
        /// Creates a sorted list view of a node and, if requested, links the first listed item of each sub-node to it
        /// </summary>
        public static ExplorerView BuildListing(NodeHelper o, TreeNode rootNodeT, TreeNode container, TreeNode overArg, object RootNodeArg, int sortColumn, SortOrder sortOrder, long hideFilter, int maxLinks, int recursionLevel, bool showSubTable, bool doNotAdjust, bool keepBusyState, bool showSubTablesInChildren, bool refreshPaths, bool getSecondaryValues, bool showProgress, bool addSplitterInSubs, bool addSplitterAboveButtons, ref bool traversalCancelled, out bool failed)
        {

            failed = false;

            // Returns null for a missing node. Escape is only checked when a sub-table was
            // requested.
            if (rootNodeT == null || (showSubTable && UiStyle.IsKeyDown(Keys.Escape, true)))
                return null;

            // The level is reduced on entry, and children are visited only when the result is not
            // 0. Starting at 1 lists no children. Starting at 2 visits the children once, and they
            // then stop at 0. A start of 0 or less never reaches 0, so the walk goes down to the
            // leaves.
            recursionLevel--;
            TreeNode RootNodeT = rootNodeT;

            ExplorerView bc = new ExplorerView();
            bc.SaveLayoutOnClose = false;
            bc.StateKey = StringTable.String748();
            bc.InTreeMode = ExtensionRegistry.OpenInTreeMode;
            // With UseNodeSettings the node's Payload must hold a ViewSettings, or the cast
            // throws.
            bc.ColumnSettings = ExtensionRegistry.UseNodeSettings ? (ViewSettings)((TreeItem)RootNodeT.Tag).Payload : ExtensionRegistry.DefaultViewSettings;
            // The view index and compact state are copied from dockWindows[0], so that window must
            // exist.
            bc.ActiveViewIndex = dockWindows[0].ActiveViewIndex;
            bc.IsCompact = dockWindows[0].IsCompact;
            bc.ShowInTaskbar = false;
            bc.TabText = StringTable.String749() + ItemCatalog.TabText + StringTable.GetString51();
            bc.Owner = ItemCatalog;
            bc.LastNode = overArg;
            bc.WindowType = DisplayMode.Document;

            ((TreeItem)RootNodeT.Tag).PrevNode = null;

            bc.ResetLayout();
            bc.ItemList.BackColor = ExtensionRegistry.ListBackColor;
            bc.ItemList.FullRowSelect = ExtensionRegistry.ListFullRowSelect;
            bc.ApplyToolTipDelay();
            bc.AddressBox.Enabled = false;
            // After LoadNode fills ItemList, the list view's own sorting is turned off, so only
            // bc.Sorter decides the order.
            bc.LoadNode(RootNodeT, container, true, true, addSplitterInSubs, addSplitterAboveButtons);
            bc.ItemList.Sorting = SortOrder.None;
            bc.ItemList.ListViewItemSorter = null;

            // A sortColumn of -1 keeps the sorter's stored column and order; any other value
            // forces the given column and order.
            if (sortColumn != -1)
            {
                bc.Sorter.SetColumn(sortColumn);
                bc.Sorter.Order = sortOrder;
            }
            else
            {
                bc.Sorter.SetColumn(bc.Sorter.GetSortColumnIndex());
                bc.Sorter.Order = bc.Sorter.GetOrder();
            }

            // Sorts the whole range from 0 to Count - 1; on an empty list the end index is -1.
            bc.SortItems(bc.Sorter.GetColumn(), false, 0, bc.ItemList.Items.Count - 1);
            // ItemList.Tag holds RootNodeArg, which recursive calls and FillChildNodes set to the
            // node being listed.
            bc.ItemList.Tag = RootNodeArg;

            System.GC.Collect();

            // The sub-table work needs a NodeHelper. The busy label and the progress bar settings
            // are saved first so the finally block can put them back.
            if (showSubTable && o != null)
            {
                string BusyFormMsg = UiStyle.BusyLabel.Text;
                int d1 = UiStyle.ProgressBar.Minimum, d2 = UiStyle.ProgressBar.Maximum, d3 = UiStyle.ProgressBar.Value;
                bool d4 = UiStyle.ProgressBar.Visible;


                try
                {
                    if (showProgress)
                    {
                        // Maximum grows by the number of direct children, and each child visited
                        // below advances Value by 1.
                        UiStyle.ProgressBar.Maximum += RootNodeT.Nodes.Count;
                        UiStyle.ProgressBar.Visible = true;
                    }

                    if (refreshPaths) o.RefreshPath(RootNodeT);

                    if (recursionLevel != 0)
                    {
                        foreach (TreeNode cl in RootNodeT.Nodes)
                        {
                            UiStyle.ProgressBar.Increment(1);
                            if (refreshPaths) o.RefreshPath(cl);
                            // A child is skipped when its Created bits share any bit with
                            // hideFilter; a hideFilter of 0 skips none.
                            if ((((TreeItem)cl.Tag).Created & hideFilter) == 0)
                            {
                                // The child receives showSubTablesInChildren as its own
                                // showSubTable, so when that is false the children are listed but
                                // not descended into. failed is overwritten by each child's
                                // result.
                                ExplorerView subView = BuildListing(o, cl, null, null, cl, sortColumn, sortOrder, hideFilter, maxLinks, recursionLevel, showSubTablesInChildren, doNotAdjust, keepBusyState, showSubTablesInChildren, refreshPaths, getSecondaryValues, showProgress, addSplitterInSubs, addSplitterAboveButtons, ref traversalCancelled, out failed);
                                if (subView != null)
                                {

                                    // A link is attached only when getSecondaryValues is set or
                                    // the node has fewer links than maxLinks. Example: maxLinks 1
                                    // with one link already present skips this, and maxLinks 0
                                    // skips it unless getSecondaryValues is set.
                                    if ((getSecondaryValues || ((TreeItem)RootNodeT.Tag).Context.Links.Count < maxLinks))
                                    {
                                        // The found node is passed with the parent to UiStyle.C,
                                        // then a confirm dialog runs; Cancel there ends the whole
                                        // listing with null.
                                        TreeNode found = ExplorerView.FindPrimaryNode(subView.ItemList, true);
                                        if (found != null)
                                        {
                                            UiStyle.C(RootNodeT, found);
                                            if (o.ShowConfirmDialog(RootNodeT, false, !doNotAdjust, true, true, ref traversalCancelled) == DialogResult.Cancel)
                                                return null;
                                        }
                                    }
                                    // The child view is only needed for its primary node, so it is
                                    // disposed here. A null child result aborts with null.
                                    subView.Dispose();
                                }
                                else
                                {
                                    return null;
                                }
                            }

                            // Escape is checked after each child, so the user can stop a long walk
                            // between children.
                            if (UiStyle.IsKeyDown(Keys.Escape, true))
                                return null;
                        }
                    }

                    // After the children, the node itself is listed again without sub-tables, and
                    // its own primary node goes through the same link and confirm steps.
                    if ((getSecondaryValues || ((TreeItem)RootNodeT.Tag).Context.Links.Count < maxLinks))
                    {
                        ExplorerView subView = BuildListing(o, RootNodeT, null, null, RootNodeT, sortColumn, sortOrder, hideFilter, 0, 0, false, false, false, false, false, false, false, addSplitterInSubs, addSplitterAboveButtons, ref traversalCancelled, out failed);
                        if (subView != null)
                        {
                            TreeNode found2 = ExplorerView.FindPrimaryNode(subView.ItemList, true);
                            if (found2 != null)
                            {
                                UiStyle.C(RootNodeT, found2);
                                if (o.ShowConfirmDialog(RootNodeT, false, !doNotAdjust, true, true, ref traversalCancelled) == DialogResult.Cancel)
                                    return null;
                            }
                            subView.Dispose();
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception sets failed and returns null; the finally block still restores
                    // the progress state.
                    LogMessage(0, true, StringTable.CachedString750() + ex.Message); LogMessage(0, false, ex.StackTrace);
                    failed = true;
                    return null;
                }
                finally
                {
                    // With keepBusyState the caller's values are left in place. Otherwise the
                    // label and progress bar get back the values saved on entry to this call.
                    if (!keepBusyState)
                    {
                        UiStyle.BusyLabel.Text = BusyFormMsg;
                        UiStyle.ProgressBar.Minimum = d1;
                        UiStyle.ProgressBar.Maximum = d2;
                        UiStyle.ProgressBar.Value = d3;
                        UiStyle.ProgressBar.Visible = d4;
                    }
                    System.GC.Collect();
                }
            }
            // Escape is checked once more before the finished view is returned, again only in
            // sub-table mode.
            if (showSubTable && UiStyle.IsKeyDown(Keys.Escape, true))
                return null;


            return bc;
        }

        /// <summary>
        /// Sets Minimum, Maximum and Value in that order. Value must lie between min and max, or
        /// ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        public void SetProgress(int min, int max, int value, bool visible)
        {
            UiStyle.ProgressBar.Minimum = min;
            UiStyle.ProgressBar.Maximum = max;
            UiStyle.ProgressBar.Value = value;
            UiStyle.ProgressBar.Visible = visible;
        }

        /// <summary>
        /// Check whether an image can be shown
        /// </summary>
        public static bool HasSupportedFile(TreeNode treeNode)
        {
            // A visible root is checked by its context target and any other node by its FullPath,
            // both lowercased. The result is true only when the extension, after any shortcut
            // resolution, has a registered file item.
            if (treeNode != null)
            {
                string file = (NodeHelper.IsVisibleRoot(treeNode) ? ((TreeItem)treeNode.Tag).Context.GetTarget().ToLower() : ((TreeItem)treeNode.Tag)?.FullPath.ToLower());
                if (file != null)
                {
                    if (Path.GetExtension(file).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                    {
                        // An unresolved shortcut falls back to the item's Name, matching
                        // ReadNodeInfo.
                        if ((file = ShellUtils.ResolveShortcutPath(file, 1000)) == StringTable.GetString0()) file = ((TreeItem)treeNode.Tag).Name;
                    }

                    if (file != StringTable.GetString0() && ExtensionRegistry.GetFileItem(Path.GetExtension(file)) != null) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows a node in the given viewer
        /// </summary>
        public static void OpenNode(ExplorerView view, BrowserForm viewer, TreeNode treeNode, ListViewItem item)
        {
            // Routes in priority order: links, caption text, folder caption, the linked file, and
            // finally a plain ShowNode. Each viewer call gets a label built as String567, the
            // label text and String618.
            if (treeNode == null) return;

            try
            {
                string tmp_File, tmp_FileLabel, tmp_LinkLabel, tmp_Caption, tmp_TextLabel, tmp_FolderCaption, tmp_DisplayText; int tmp_LinkIndex; List<TreeNode> tmp_Links;
                if (ReadNodeInfo(treeNode, true, out tmp_File, out tmp_FileLabel, out tmp_LinkLabel, out tmp_Caption, out tmp_TextLabel, out tmp_FolderCaption, out tmp_DisplayText, out tmp_LinkIndex, out tmp_Links))
                {
                    // Links win when the viewer's LinkMode is 1 and links exist, and either
                    // ViewDefaults.PreferLinks is set or there is no caption.
                    if (viewer.LinkMode == 1 && tmp_Links.Count != 0 && (ViewDefaults.PreferLinks || tmp_Caption == StringTable.GetString0()))
                    {
                        // When PreferLinks is off, a caption-less node with a file shows that file
                        // as a single node instead of its links.
                        PopulateListItem(view, viewer, treeNode, item, StringTable.String567() + tmp_LinkLabel + StringTable.String618(), StringTable.GetString0(), (ViewDefaults.PreferLinks || tmp_File == StringTable.GetString0() ? tmp_Links : new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) }), tmp_LinkIndex);
                    }
                    else if (viewer.LinkMode == 1 && tmp_Caption != StringTable.GetString0())
                    {
                        // The file node is added only when PreferLinks is on and a file exists;
                        // otherwise the caption shows with no nodes.
                        PopulateListItem(view, viewer, treeNode, item, StringTable.String567() + tmp_TextLabel + StringTable.String618(), tmp_Caption, (ViewDefaults.PreferLinks && tmp_File != StringTable.GetString0() ? new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) } : new List<TreeNode>()), 0);
                    }
                    else if (tmp_FolderCaption != StringTable.GetString0())
                    {
                        PopulateListItem(view, viewer, treeNode, item, StringTable.CachedString751(), tmp_FolderCaption, new List<TreeNode>(), 0);
                    }
                    else if (ExtensionRegistry.ShowLinkedFiles)
                    {
                        PopulateListItem(view, viewer, treeNode, item, StringTable.String567() + tmp_FileLabel + StringTable.String618(), StringTable.GetString0(), (tmp_File != StringTable.GetString0() ? new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) } : new List<TreeNode>()), 0);
                    }
                    else
                    {
                        viewer.ShowNode(treeNode, item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(0, true, StringTable.CachedString752() + ex.Message); LogMessage(0, false, ex.StackTrace);
            }
        }

        /// <summary>
        /// Clears the node shown in one viewer or in all of them
        /// </summary>
        public static void ResetSelection(BrowserForm lvw)
        {
            // A null argument clears ListViewWriter, ViewerLauncher and ViewDefaults. A specific
            // viewer gets ShowNode(null, null).
            if (lvw == null || lvw == ListViewWriter) ListViewWriter.ShowNode(null, null);
            if (lvw == null || lvw == ViewerLauncher) ViewerLauncher.ShowNode(null, null);
            if (lvw == null) lvw = ViewDefaults;
            lvw.ShowNode(null, null);
        }

        /// <summary>
        /// Shows a node in one viewer or in all of them
        /// </summary>
        public static void OpenItem(ExplorerView view, BrowserForm viewer, TreeNode treeNode, ListViewItem item)
        {
            // A null viewer updates ListViewWriter, ViewerLauncher and the default viewer in turn.
            // A specific viewer runs only its own block and returns after it.
            if (treeNode == null) return;

            try
            {
                string tmp_File, tmp_FileLabel, tmp_LinkLabel, tmp_Caption, tmp_TextLabel, tmp_FolderCaption, tmp_DisplayText; int tmp_LinkIndex; List<TreeNode> tmp_Links;
                if (ReadNodeInfo((item != null && treeNode == item.Tag ? (TreeNode)item.Tag : treeNode), true, out tmp_File, out tmp_FileLabel, out tmp_LinkLabel, out tmp_Caption, out tmp_TextLabel, out tmp_FolderCaption, out tmp_DisplayText, out tmp_LinkIndex, out tmp_Links))
                {
                    // Visible roots get a prefix built from their node tags and text, which goes
                    // in front of every label below; other nodes get the GetString0 value.
                    string relPath = (NodeHelper.IsVisibleRoot(treeNode) ? StringTable.String567() + NodeHelper.BuildNodeTags(treeNode) + StringTable.String618() + treeNode.Text : StringTable.GetString0());

                    if (viewer == null || viewer == ListViewWriter)
                    {
                        // ListViewWriter takes links whenever its LinkMode is 1 and links exist,
                        // without checking any preference or caption.
                        if (ListViewWriter.LinkMode == 1 && tmp_Links.Count != 0)
                        {
                            PopulateListItem(view, ListViewWriter, treeNode, item, relPath + StringTable.String567() + tmp_LinkLabel + StringTable.String618(), StringTable.GetString0(), tmp_Links, tmp_LinkIndex);
                        }
                        else if (ExtensionRegistry.PreviewLinkedImages && tmp_File != StringTable.GetString0() && (ExtensionRegistry.GetFileItem(Path.GetExtension(tmp_File).ToLower()) != null || FrameToolPath != null && (ExtensionRegistry.PreviewExtensions + StringTable.String583()).IndexOf(Path.GetExtension(tmp_File) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1))
                        {
                            // The preview branch is taken when the file's extension has a
                            // registered file item, or when FrameToolPath is set and the extension
                            // is in PreviewExtensions. Adding String583 to both the list and the
                            // extension means that text must follow the extension for a match.
                            PopulateListItem(view, ListViewWriter, treeNode, item, relPath + StringTable.String567() + tmp_FileLabel + StringTable.String618(), StringTable.GetString0(), (tmp_File != StringTable.GetString0() ? new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) } : new List<TreeNode>()), 0);
                        }
                        else if (NodeHelper.IsVisibleRoot(treeNode))
                        {
                            PopulateListItem(view, ListViewWriter, treeNode, item, relPath, StringTable.GetString0(), tmp_Links, tmp_LinkIndex);
                        }
                        else
                        {
                            ListViewWriter.ShowNode(treeNode, item);
                        }
                        // A specific viewer has been handled, so the remaining viewers are left
                        // alone.
                        if (viewer != null) return;
                    }
                    if (viewer == null || viewer == ViewerLauncher)
                    {
                        // ViewerLauncher shows the caption text when its LinkMode is 1, before it
                        // considers a linked file in ViewerExtensions.
                        if (ViewerLauncher.LinkMode == 1 && tmp_Caption != StringTable.GetString0())
                        {
                            PopulateListItem(view, ViewerLauncher, treeNode, item, relPath + StringTable.String567() + tmp_TextLabel + StringTable.String618(), tmp_Caption, new List<TreeNode>(), 0);
                        }
                        else if (ExtensionRegistry.OpenLinkedInViewer && tmp_File != StringTable.GetString0() && (ExtensionRegistry.ViewerExtensions + StringTable.String583()).IndexOf(Path.GetExtension(tmp_File) + StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            PopulateListItem(view, ViewerLauncher, treeNode, item, relPath + StringTable.String567() + tmp_FileLabel + StringTable.String618(), StringTable.GetString0(), (tmp_File != StringTable.GetString0() ? new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) } : new List<TreeNode>()), 0);
                        }
                        else if (tmp_FolderCaption != StringTable.GetString0())
                        {
                            PopulateListItem(view, ViewerLauncher, treeNode, item, relPath + StringTable.CachedString751(), tmp_FolderCaption, new List<TreeNode>(), 0);
                        }
                        else if (NodeHelper.IsVisibleRoot(treeNode))
                        {
                            PopulateListItem(view, ViewerLauncher, treeNode, item, relPath, StringTable.GetString0(), new List<TreeNode>(), 0);
                        }
                        else
                        {
                            ViewerLauncher.ShowNode(treeNode, item);
                        }
                        if (viewer != null) return;
                    }
                    // Unmatched or null viewers fall through to ViewDefaults, and here the
                    // viewer's own PreferLinks decides between links and caption.
                    if (viewer == null) viewer = ViewDefaults;
                    {
                        if (viewer.LinkMode == 1 && tmp_Links.Count != 0 && (viewer.PreferLinks || tmp_Caption == StringTable.GetString0()))
                        {
                            PopulateListItem(view, viewer, treeNode, item, relPath + StringTable.String567() + tmp_LinkLabel + StringTable.String618(), StringTable.GetString0(), tmp_Links, tmp_LinkIndex);
                        }
                        else if (viewer.LinkMode == 1 && tmp_Caption != StringTable.GetString0())
                        {
                            PopulateListItem(view, viewer, treeNode, item, relPath + StringTable.String567() + tmp_TextLabel + StringTable.String618(), tmp_Caption, new List<TreeNode>(), 0);
                        }
                        else if (tmp_FolderCaption != StringTable.GetString0())
                        {
                            PopulateListItem(view, viewer, treeNode, item, relPath + StringTable.CachedString751(), tmp_FolderCaption, new List<TreeNode>(), 0);
                        }
                        else if (ExtensionRegistry.ShowLinkedFiles)
                        {
                            // The file label in brackets is added only when fileLabel is set, so
                            // non-file nodes show only their path prefix.
                            PopulateListItem(view, viewer, treeNode, item, relPath + (tmp_FileLabel != StringTable.GetString0() ? StringTable.String567() + tmp_FileLabel + StringTable.String618() : StringTable.GetString0()), StringTable.GetString0(), (tmp_File != StringTable.GetString0() ? new List<TreeNode>() { ItemCatalog.AddFileNode(tmp_File, 8589934592) } : new List<TreeNode>()), 0);
                        }
                        else if (NodeHelper.IsVisibleRoot(treeNode))
                        {
                            PopulateListItem(view, viewer, treeNode, item, relPath, StringTable.GetString0(), tmp_Links, tmp_LinkIndex);
                        }
                        else
                        {
                            ViewDefaults.ShowNode(treeNode, item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage(0, true, StringTable.CachedString753() + ex.Message); LogMessage(0, false, ex.StackTrace);
            }
        }

        /// <summary>
        /// Add every item whose image can be shown to the lists of suitable images
        /// </summary>
        public void RegisterSupportedNodes(ListView LV)
        {
            // Each item's Tag must be a TreeNode whose Tag is a TreeItem. Supported nodes are
            // added to both ListViewWriter and ViewDefaults, and each add resets CurrentIndex to
            // 0. Nothing checks for duplicates, so a second call adds the same nodes again.
            foreach (ListViewItem CurrentListViewItem in LV.Items)
            {
                string file = ((TreeItem)((TreeNode)CurrentListViewItem.Tag).Tag).FullPath;
                if (Path.GetExtension(file).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                {
                    string newFile;
                    if ((newFile = ShellUtils.ResolveShortcutPath(file, 1000)) != StringTable.GetString0()) file = newFile; else file = ((TreeItem)((TreeNode)CurrentListViewItem.Tag).Tag).Name;
                }
                if (file != StringTable.GetString0() && ExtensionRegistry.GetFileItem(Path.GetExtension(file).ToLower()) != null)
                {
                    ListViewWriter.SupportedNodes.Add((TreeNode)CurrentListViewItem.Tag); ListViewWriter.CurrentIndex = 0;
                    ViewDefaults.SupportedNodes.Add((TreeNode)CurrentListViewItem.Tag); ViewDefaults.CurrentIndex = 0;
                }
            }
        }

        /// <summary>
        /// The current node is used only when RefreshArrays is false and the current node is not
        /// the root; every other case selects the root.
        /// </summary>
        public static void SelectRootNode(bool RefreshArrays)
        {
            NodeOptionsPanel.UpdateSelection(true, false, false, new List<TreeNode>() { RefreshArrays == false && UiStyle.CurrentNode != UiStyle.RootNode ? UiStyle.CurrentNode : UiStyle.RootNode });
        }

        /// <summary>
        /// Only RequestType 0 or 1 collects nodes; any other value returns an empty list.
        /// ReadNodeInfo is called with getAlt false, so no alternative text files are read.
        /// </summary>
        public List<TreeNode> CollectSupportedNodes(ListView LV, int RequestType)
        {
            List<TreeNode> tN = new List<TreeNode>();
            TreeNode node;
            for (int k = 0; k < LV.Items.Count && k >= 0; k++)
            {
                string file; int tmp_LinkIndex; List<TreeNode> tmp_Links;
                if (ReadNodeInfo((node = (TreeNode)LV.Items[k].Tag), false, out file, out _, out _, out _, out _, out _, out _, out tmp_LinkIndex, out tmp_Links))
                {
                    if (RequestType == 0 || RequestType == 1)
                    {
                        if (tmp_Links.Count != 0)
                        {
                            // With links present, the selected link replaces the item's node, so
                            // tmp_LinkIndex must lie within the links list.
                            node = tmp_Links[tmp_LinkIndex];
                            file = ((TreeItem)node.Tag).FullPath;
                        }
                        if (Path.GetExtension(file).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase))
                        {
                            string newFile;
                            if ((newFile = ShellUtils.ResolveShortcutPath(file, 1000)) != StringTable.GetString0()) file = newFile; else file = ((TreeItem)node.Tag).Name;
                        }
                        if ((file != StringTable.GetString0() && ExtensionRegistry.GetFileItem(Path.GetExtension(file).ToLower()) != null))
                        {
                            tN.Add(node);
                        }
                    }
                }
            }

            return tN;
        }

        public bool RenameNode(TreeNode rootNodeT, string newtags, bool updateEvenIfNoChange)
        {
            // Runs when the owner text changes or updateEvenIfNoChange forces it, and returns
            // whether anything was written.
            if (((TreeItem)rootNodeT.Tag).Owner != newtags || updateEvenIfNoChange)
            {
                // The helper comes from RootNode, not from rootNodeT.
                NodeHelper helper = NodeHelper.GetOwnerFileTree(RootNode);
                // An entry is added before the change (true) and again after it (false), each with
                // the current ChangeCount.
                helper.ActiveEntry.AddNode(StringTable.CachedString754(), helper.ChangeCount, true, rootNodeT);
                ((TreeItem)rootNodeT.Tag).Owner = newtags;
                ((TreeItem)rootNodeT.Tag).Total |= 4194304;
                helper.ChangeCount |= 1;
                ((TreeItem)rootNodeT.Tag).Created |= 4611686018427387904;

                // Colour and node state are refreshed after the flag bits are set, so they see the
                // new state.
                helper.ApplyNodeColor(rootNodeT, false, false);
                helper.RefreshNodeState(rootNodeT, true, false, true, 0);
                helper.ActiveEntry.AddNode(StringTable.CachedString754(), helper.ChangeCount, false, rootNodeT);
                return true;
            }
            return false;
        }

        public ContextMenu CreateFolderMenu(string file, bool addEmptyItemIfNotExit, EventHandler clickHandler)
        {
            // GetDirectories throws DirectoryNotFoundException when the folder does not exist, so
            // file must name an existing folder.
            DirectoryInfo[] dirs = new DirectoryInfo(file).GetDirectories();
            // The click handler is kept in the menu's Tag, and Opening calls PopulateDropDown. The
            // first item stands for the folder itself and carries clickHandler directly.
            ContextMenu tssi = new ContextMenu() { Text = Path.GetFileName(file), Tag = clickHandler };
            tssi.Opening += PopulateDropDown;
            MenuItem X = new MenuItem() { Text = Path.GetFileName(file), Tag = file, ShowCheckMark = ExtensionRegistry.MenuStyle };
            X.Click += clickHandler;
            X.Image = IconResources.Folder(); X.ImageTransparentColor = Color.Silver;
            tssi.Items.Add(X);

            if (dirs.Length != 0)
            {
                tssi.Items.Add(new ToolStripSeparator());

                foreach (DirectoryInfo Dep in dirs)
                {
                    // Subfolder items carry their full path in Tag and their name after the
                    // CachedString755 prefix.
                    MenuItem X2 = new MenuItem() { Text = StringTable.CachedString755() + Dep.Name, Tag = Dep.FullName, ShowCheckMark = ExtensionRegistry.MenuStyle };
                    tssi.Items.Add(X2);
                }

                return tssi;
            }

            // With no subfolders, the one-item menu is returned only when addEmptyItemIfNotExit is
            // set; otherwise null.
            if (!addEmptyItemIfNotExit) return null;
            else
                return tssi;
        }
        #endregion

        #region Misc

        /// <summary>
        /// Choices 1 and 2 set the kind mask in redirectColumn to 1 and 2, and choice 3 sets it to
        /// 0. Any other choice leaves redirectColumn unchanged. The Ignore button is offered only when a
        /// filename is given.
        /// </summary>
        public static DialogResult ShowPromptDialog(string msg, ref int redirectColumn, string filename, string file, ref bool cancelLoad)
        {
            MessageDialog dialog = new MessageDialog(msg + StringTable.CachedString756(), StringTable.CachedString757(), StringTable.CachedString758(), UiStyle.Font, System.Drawing.SystemIcons.Question, 3, (filename != StringTable.GetString0() ? DialogResult.Ignore : DialogResult.None), DialogResult.Cancel, DialogResult.OK, 1, StringTable.String719(), StringTable.CachedString759(), StringTable.CachedString760(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), StringTable.GetString0(), false, filename, file, cancelLoad) { ShowInTaskbar = DialogsInTaskbar };
            DialogResult ret = dialog.ShowDialog();
            // cancelLoad is read back from the dialog's third option after it closes, so the
            // caller sees the user's choice even on Cancel.
            cancelLoad = dialog.ThirdOptionChecked;
            switch (dialog.SelectedChoice)
            {
                case 1: redirectColumn = 1; break;
                case 2: redirectColumn = 2; break;
                case 3: redirectColumn = 0; break;
            }
            // The dialog is disposed only after its choice and check state have been read.
            dialog.Dispose();
            return ret;
        }

        #endregion

    }
}
