/*
 * Shows the contents of a catalog tree node as rows of a WinForms list, and handles that list's
 * toolbar, menu, keyboard and drag events. LoadNode does most of the work: it takes the node's
 * view settings, lays out the view mode and columns through ApplyViewMode and ApplyColumnOrder,
 * and fills rows from tree children, a folder on disk, an archive or the nodes gathered by
 * AddNodesRecursive. It then sorts the rows with SortItems and writes counts into the window
 * title. Selection survives a reload through NodeList, which LoadNode builds before it clears the
 * rows; ContainsNode matches rows that are rebuilt on every load against NodeList by path. Several
 * handlers change nodes through the shared fenbeTix state and then call ReloadNode, and
 * ItemRefreshQueue runs background refresh jobs that a caller can stop and wait for.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using App.Ui;
using App.FileTree;
using App.Dialogs;
using Resources;

namespace Explorer
{
    public partial class ExplorerView : DockForm
    {
        /// <summary>
        /// Compares rows for SortItems; LoadNode sets its column and order from the node's view
        /// settings, and SaveSortState writes them back into those settings.
        /// </summary>
        public ColumnSorter Sorter;
        /// <summary>
        /// True while LoadNode fills the list: it is set before the rows are added and cleared once
        /// the title counts are written.
        /// </summary>
        public bool IsLoaded;
        public bool IsCompact;
        /// <summary>
        /// Nodes whose rows LoadNode selects again after a refill; it is rebuilt at the start of
        /// every LoadNode call and read by ContainsNode.
        /// </summary>
        public List<TreeNode> NodeList;
        public bool InTreeMode;
        /// <summary>
        /// LoadNode sets CurrentNode, NextNode and ItemList.Tag to the node it is given, and sets
        /// LastNode to the node it goes on to list.
        /// </summary>
        public TreeNode CurrentNode;
        public TreeNode NextNode;
        public TreeNode LastNode;
        public ItemListView ItemList;
        public AddressBox AddressBox;
        public App.FileTree.MenuItem Format;
        private App.FileTree.MenuItem homeButton;

        [DllImport("user32.dll")]
        static extern Int32 SendMessage(IntPtr hWnd, uint Msg, Int32 wParam, Int32 lParam);
        [DllImport("user32.dll")]
        static extern Int32 ShowWindow(IntPtr hWnd, uint nCmdShow);
        [DllImport("user32.dll")]
        public static extern IntPtr PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SendInput(uint numberOfInputs, InputItem[] inputs, int sizeOfInputStructure);
        [StructLayout(LayoutKind.Sequential)]
        public struct InputItem
        {
        }
        /// <summary>
        /// LoadNode empties this together with the rows before it refills the list.
        /// </summary>
        public List<Int32> ItemIndexes = new List<Int32>();

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern IntPtr SendMessage(IntPtr hWnd, Int32 Msg, Int32 wParam, IntPtr lParam);

        /// <summary>
        /// Replaced on each load, either by the node's own payload or by the registry defaults, so
        /// SaveColumnWidth and SaveSortState write into whichever settings object LoadNode picked
        /// last.
        /// </summary>
        public ViewSettings ColumnSettings;
        /// <summary>
        /// Texts of the scale menu items in menu order; the Scale setting indexes this array to
        /// label AddressBox.
        /// </summary>
        public string[] SortLabels;
        /// <summary>
        /// Maps the stored Gap position to a list column; because it is the identity over 0 to 9,
        /// Gap and the column number are the same.
        /// </summary>
        public static int[] SortColumns = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 };
        // ViewMode is 0 for the detail list, 2 for the detail list with thumbnails and 4 for the
        // thumbnail tiles; PreviousViewMode holds the tile size step and ActiveViewIndex the index
        // of the list font size.
        public int ViewMode;
        public int PreviousViewMode;
        public int ActiveViewIndex;
        public bool IsUpdating;
        public bool IsSelectionPending;
        public bool IsColumnResizing;
        public bool IsResizingColumns;
        public bool IsExpanded;
        public int HoverX;
        public int ColumnCount;
        public int ThumbnailSize;
        public int ThumbnailHeight;
        public string[] ColumnTitles;
        public object LastSelection;
        public ListViewItem FirstItem;
        public List<ListViewItem> PendingItems;
        public TreeNode editingNode;
        public TreeNode lastSelectedNode;
        public ShellUtils.ImeAwareTextBox BoundItems;
        public App.Dialogs.IconCache IconCache;
        /// <summary>
        /// Queue of the background refresh jobs; a cancel through it waits for every queued job to
        /// finish.
        /// </summary>
        public ItemRefreshQueue DragState = new ItemRefreshQueue();
        private Cursor savedCursor;
        /// <summary>
        /// Starts at -1, which matches no column index.
        /// </summary>
        private int hotColumn = -1;

        public ExplorerView()
        {
            // Creates ItemList, the menus and the buttons that the rest of the constructor uses,
            // so it has to run first.
            InitializeComponent();
            Sorter = new ColumnSorter();
            ColumnSettings = new ViewSettings();
            // The thumbnail views draw their pictures themselves; this list only gives the rows
            // and tiles their size.
            IconCache = new App.Dialogs.IconCache(components, NativeMethods.FileInfoFlags.LargeIcon);
            // ApplyViewMode resizes this shared image list for the thumbnail modes; until then the
            // images are 128 by 128 pixels at 32-bit depth.
            IconCache.Images().ImageSize = new Size(128, 128);
            IconCache.Images().ColorDepth = ColorDepth.Depth32Bit;
            DropDownButton.DropDown = ContextMenuDrop;
            // RefreshColumnHeaders restores these titles before it marks the sorted column.
            ColumnTitles = new string[ItemList.Columns.Count];
            for (int i = 0; i < ColumnTitles.Length; i++)
            {
                ColumnTitles[i] = ItemList.Columns[i].Text;
            }
            // The handlers read the menu tags back: the column items as boxed column numbers, the
            // scale, font size and tile size items as numbers in strings. The scale items' texts
            // are the labels shown in AddressBox.
            for (int i = 0; i < contextMenuMain.Items.Count; i++)
            {
                contextMenuMain.Items[i].Tag = i;
            }
            SortLabels = new string[ContextMenuBackground.Items.Count];
            for (int i = 0; i < SortLabels.Length; i++)
            {
                ContextMenuBackground.Items[i].Tag = i.ToString();
                SortLabels[i] = ContextMenuBackground.Items[i].Text;
            }
            // AddressBox.Tag keeps the scale index and its text shows the matching label; Scale
            // has to be a valid index into SortLabels, which holds one label per background menu
            // item.
            AddressBox.Text = SortLabels[(int)(AddressBox.Tag = ColumnSettings.Scale)];
            for (int i = 0; i < contextMenuSearch.Items.Count; i++)
            {
                contextMenuSearch.Items[i].Tag = i.ToString();
            }
            // The two hidden entries of the tile size menu keep their tags; the visible ones are
            // the sizes 0 to 4.
            for (int i = 2; i < contextMenuList.Items.Count; i++)
            {
                // Item 2 gets "0", item 3 gets "1" and so on, so each visible item's tag is its
                // tile size step as text.
                contextMenuList.Items[i].Tag = (i - 2).ToString();
            }
            // The tile button carries the current size step as text, in the same form
            // ApplyViewMode gives it later.
            viewLargeButton.Tag = PreviousViewMode.ToString();
        }

        //Method for showing the directory contents
        public bool LoadNode(TreeNode thisNode, TreeNode activeNode, bool skipSort, bool messages, bool waitCursor, bool showErrors)
        {
            // Becomes false only when a folder is missing or cannot be read. An archive read
            // failure, an early return for a detached node, or an exception caught at the end
            // leave it as it was.
            bool resu = true;

            try
            {
                // virtualNode keeps the result of the virtual-node bit test for the title counts
                // at the end. foldnum counts the nodes gathered for a virtual node, and filenum
                // and shownnum count the files found and shown when an extension filter applies.
                bool virtualNode = false;
                int foldnum = 0;
                int filenum = 0;
                int shownnum = 0;

                Cursor cursr;

                // With a null thisNode, CurrentNode is reloaded as it stands.
                if (thisNode != null)
                {
                    ItemList.Tag = NextNode = CurrentNode = thisNode;
                }

                NodeList = new List<TreeNode>();
                if (activeNode != null)
                {
                    // activeNode is reselected only when it is not the node being listed; the
                    // listed node has no row of its own.
                    if (CurrentNode != activeNode)
                    {
                        NodeList.Add(activeNode);
                    }
                }
                else if (thisNode == null)
                {
                    // Only a plain reload, with both nodes null, keeps the rows that are selected
                    // now. They have to be read here because ItemList.Items.Clear below drops
                    // them. With thisNode given and activeNode null, nothing is reselected.
                    foreach (ListViewItem lvi in ItemList.SelectedItems)
                    {
                        NodeList.Add((TreeNode)lvi.Tag);
                    }
                }

                // A node without a TreeView has been taken out of its tree. The list is then left
                // as it is and true is returned.
                if (CurrentNode == null || CurrentNode.TreeView == null)
                {
                    return resu;
                }

                LastNode = CurrentNode;
                ItemList.Items.Clear();
                ItemIndexes.Clear();
                // With per-node settings on, the node's TreeItem payload must hold a ViewSettings,
                // or the cast throws and the outer catch only logs the error.
                ColumnSettings = fenbeTix.fenbeTix.ExtensionRegistry.UseNodeSettings ? (ViewSettings)((TreeItem)CurrentNode.Tag).Payload : fenbeTix.fenbeTix.ExtensionRegistry.DefaultViewSettings;

                // Layout comes before the columns because ApplyColumnOrder picks the name column's
                // width by the ViewMode that ApplyViewMode sets.
                ApplyViewMode(ColumnSettings.Layout, ColumnSettings.Padding, IsCompact);

                ApplyColumnOrder();

                fenbeTix.fenbeTix.ResizeColumn(ItemList, 10, fenbeTix.fenbeTix.ExtensionRegistry.AutoResizeColumns);

                // Gap indexes SortColumns and Compact picks descending order. For example, Gap 2
                // with Compact true sorts on column 2 in descending order.
                Sorter.SetOrder(SortOrder.None);
                Sorter.SetColumn(SortColumns[ColumnSettings.Gap]);
                Sorter.SetOrder(ColumnSettings.Compact ? SortOrder.Descending : SortOrder.Ascending);
                IsLoaded = true;
                // Scale must index SortLabels; a value out of range throws, and the outer catch
                // ends the load.
                AddressBox.Text = SortLabels[(int)(AddressBox.Tag = ColumnSettings.Scale)];

                // The item sorter is detached so that each added row keeps its place; the rows are
                // sorted once by SortItems after the fill.
                ItemList.SortColumn = ItemList.SearchColumn = 0;
                ItemList.SkipNotification = true;
                ItemList.ListViewItemSorter = null;

                // The title is built in pieces: the tab text and the node's path now, the node's
                // own text after the fill, then the counts.
                this.Text = TabText + StringTable.TitlePathPrefix() + NodeHelper.GetNodeFullPath(CurrentNode) + StringTable.TitlePathSuffix();

                // The cursor in use is saved here and put back after the counts are written.
                cursr = Cursor.Current;
                if (waitCursor)
                {
                    Cursor.Current = Cursors.WaitCursor;
                }

                // This outer bulk update stays open through the whole fill; it closes after the
                // counts, and the sort opens and closes a nested one inside it.
                BeginBulkUpdate();

                // Bit 4 of Created marks the node as virtual; the assignment keeps that result for
                // the title counts.
                if (virtualNode = (((TreeItem)CurrentNode.Tag).Created & 4L) != 0)             //virtual refolder node
                {
                    // With bit 2 set and at least one id in the node's context, the first id names
                    // a catalog entry. Every entry that shares that entry's Path becomes a child
                    // of this node before the matching nodes are gathered.
                    if ((((TreeItem)CurrentNode.Tag).Created & 2L) != 0 && ((TreeItem)CurrentNode.Tag).Context.Ids.Count != 0 && ((TreeItem)CurrentNode.Tag).Context.Ids.Count != 0)
                    {
                        ulong firstDBid = ((TreeItem)CurrentNode.Tag).Context.Ids[0];
                        ClassDataControl.NodeEntry idbRec;
                        // The primary entries are searched first, and the secondary items only
                        // when the primary entries have no match; the same order holds for the
                        // path filter below.
                        if ((idbRec = ClassDataControl.FindEntryById(firstDBid, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries)) != null || (idbRec = ClassDataControl.FindEntryById(firstDBid, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems)) != null)
                        {
                            List<ClassDataControl.NodeEntry> brethList;
                            if ((brethList = ClassDataControl.FilterEntriesByPath(idbRec.Path, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries)).Count != 0 || (brethList = ClassDataControl.FilterEntriesByPath(idbRec.Path, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems)).Count != 0)
                            {
                                foreach (ClassDataControl.NodeEntry brh in brethList)
                                {
                                    // Children are looked up by their Name key against the entry's
                                    // Path, so an existing child is recoloured instead of a second
                                    // one being added.
                                    TreeNode[] fnd = CurrentNode.Nodes.Find(brh.Path, false);
                                    if (fnd.Length != 0)
                                    {
                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(fnd[0], false, false);
                                    }
                                    else
                                    {
                                        // When messages is set, the node creation is bracketed by
                                        // two status calls on the catalog's active entry, the
                                        // first with true and the second with false; the archive
                                        // and folder branches below do the same.
                                        if (messages)
                                        {
                                            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.RefolderScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, CurrentNode);
                                        }

                                        // The new child takes the leaf name of the entry's path as
                                        // its text and the full path as its key, and gets an id
                                        // list that holds only the entry's Tag.Id.
                                        TreeNode fnd2 = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(CurrentNode, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, ClassDataControl.LeafName(brh.Path), brh.Path, 0, 2717908998L, false, new List<ulong>(), new List<ulong> { brh.Tag.Id }, DateTime.Now, FileAttributes.Normal, 0, StringTable.GetString0(), new List<ulong>(), 0);
                                        if (messages)
                                        {
                                            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.RefolderScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, CurrentNode);
                                        }

                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(fnd2, false, false);
                                    }
                                }
                            }
                        }
                    }
                    // In collecting mode AddNodesRecursive clears nnodes and fills it with every
                    // node that qualifies for this virtual node.
                    List<TreeNode> nnodes = new List<TreeNode>();
                    AddNodesRecursive(true, CurrentNode, nnodes, NodeList);

                    // Unless linked nodes are hidden, the node's own children are listed, followed
                    // by the linked nodes under its TreeItem.Node whose Order is 2.
                    if (!fenbeTix.fenbeTix.HideLinkedNodes)
                    {
                        foreach (TreeNode fold in CurrentNode.Nodes)
                        {
                            BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                        }

                        foreach (TreeNode fold in ((TreeItem)CurrentNode.Tag).Node.Nodes)
                        {
                            if (((TreeItem)fold.Tag).Order == 2)
                            {
                                BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                            }
                        }
                    }

                    // Only the gathered nodes count toward the folder total in the title; the
                    // children and linked rows added above do not.
                    foldnum = nnodes.Count;

                    // Gathered nodes are the only rows here built with true as the second argument
                    // of BuildListViewItem.
                    foreach (TreeNode brh in nnodes)
                    {
                        BuildListViewItem(brh, true, ItemList.Items.Add(((TreeItem)brh.Tag).FullPath, brh.Text, brh.ImageIndex)).Selected = NodeList.Contains(brh);
                    }

                    // Without an active catalog filter, the catalog remembers this node and its
                    // gathered nodes, and tree root 5 shows the same nodes under a title built
                    // from the node's path and text.
                    if (!fenbeTix.fenbeTix.ItemCatalog.FilterActive)
                    {
                        fenbeTix.fenbeTix.ItemCatalog.RefolderParent = CurrentNode;
                        fenbeTix.fenbeTix.ItemCatalog.RefolderChildren = nnodes;
                        fenbeTix.fenbeTix.TreeRoot[5].ShowNodes(fenbeTix.fenbeTix.ItemCatalog.RefolderChildren, true, false, 0L, 0L, StringTable.RefolderTitlePrefix() + NodeHelper.GetNodeFullPath(CurrentNode) + StringTable.TitlePathSuffix() + CurrentNode.Text, false, true, false);
                    }
                }
                else
                {
                    int ddddr;
                    string fname;
                    Archive2 jar;
                    ArchiveEntry item;
                    string NdRulName, val;
                    Int32 negDir;
                    string cPath;
                    TreeNode[] fnd;
                    TreeNode nsu;
                    TreeNode[] brFind;
                    TreeNode nsu2, nsu3, ttn2;
                    FileInfo[] fi;
                    DirectoryInfo[] dii;
                    DirectoryInfo dirInf;

                    // Bit 2 without bit 4: the node stands for a real folder or archive whose
                    // contents are read now.
                    if ((((TreeItem)CurrentNode.Tag).Created & 2L) != 0)
                    {
                        ((TreeItem)CurrentNode.Tag).Total &= -2049L;
                        if ((((TreeItem)CurrentNode.Tag).Created & 2097152L) != 0) //normal archive refolder..
                        {
                            try
                            {
                                // ddddr is the index of the next archive entry; GetEntry is called
                                // with it and then it is incremented.
                                ddddr = 0;
                                fname = StringTable.GetString0();

                                // When the archive cannot be opened no entries are listed, but the
                                // shortcut and linked rows after the loop are still added.
                                if ((jar = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(((TreeItem)CurrentNode.Tag).FullPath, true, true)) != null)
                                {
                                    NdRulName = StringTable.GetString0();
                                    val = ((TreeItem)CurrentNode.Tag).FullPath;
                                    negDir = 0;
                                    while (jar.Count() != ddddr) //iterate through all the zip records
                                    {
                                        item = jar.GetEntry(ddddr++);
                                        // negDir is the length of the archive path plus one
                                        // separator character, so the substring below starts at
                                        // the first name inside it.
                                        negDir = val.Length + 1;
                                        fname = NodeHelper.DirectoryOf(val) + StringTable.GetString20() + item.FullName().Replace('/', '\\');
                                        // Entries below the archive path, and longer than it plus
                                        // the separator, give their first segment after it as the
                                        // name of an immediate child folder.
                                        if (fname.IndexOf(val) == 0 && fname.Length > negDir)
                                        {
                                            if ((NdRulName = NodeHelper.GetFirstSegment(fname.Substring(negDir, fname.Length - negDir))) != StringTable.GetString0())
                                            {
                                                cPath = val + StringTable.GetString20() + NdRulName;
                                                fnd = CurrentNode.Nodes.Find(cPath, false);
                                                if (fnd.Length != 0)
                                                {
                                                    // Many entries share one first segment, such as a\x
                                                    // and a\y. Checking the row key keeps a single row
                                                    // per child folder.
                                                    if (ItemList.Items.Find(cPath, false).Length == 0)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(fnd[0], false, false);
                                                        BuildListViewItem(fnd[0], false, ItemList.Items.Add(((TreeItem)fnd[0].Tag).FullPath, fnd[0].Text, fnd[0].ImageIndex)).Selected = NodeList.Contains(fnd[0]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (messages)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ArchiveScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, CurrentNode);
                                                    }

                                                    // The node is created under CurrentNode, so later
                                                    // entries with the same first segment find it
                                                    // through Nodes.Find.
                                                    nsu = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(CurrentNode, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(cPath), cPath, 0, 35651586L | fenbeTix.fenbeTix.ToNativeAttributes(item.Attributes()), false, ((TreeItem)CurrentNode.Tag).Hashes, new List<ulong>(), item.LastModified(), item.Attributes(), 0, StringTable.GetString0(), new List<ulong>(), 0);

                                                    if (messages)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ArchiveScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, CurrentNode);
                                                    }

                                                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(nsu, false, false);
                                                    // A node created during this load cannot be in
                                                    // NodeList, which was filled before it existed, so
                                                    // its row is not selected.
                                                    BuildListViewItem(nsu, false, ItemList.Items.Add(cPath, nsu.Text, nsu.ImageIndex));
                                                }
                                            }
                                        }
                                        // Dropping the last character of a directory entry's path
                                        // makes Path.GetDirectoryName give its parent rather than
                                        // the directory itself.
                                        if (item.IsDirectory())
                                        {
                                            fname = fname.Remove(fname.Length - 1);
                                        }
                                        // Entries that lie directly inside the archive path get
                                        // their own row: folders as tree children, files as
                                        // throwaway nodes.
                                        if (Path.GetDirectoryName(fname) == val | val == StringTable.GetString0())
                                        {
                                            if (item.IsDirectory())
                                            {
                                                // An existing child folder is reused and gets a row
                                                // only if it has none yet, because the first-segment
                                                // pass may already have added one.
                                                brFind = CurrentNode.Nodes.Find(fname, false);
                                                if (brFind.Length != 0)
                                                {
                                                    if (ItemList.Items.Find(((TreeItem)brFind[0].Tag).FullPath, false).Length == 0)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(brFind[0], false, false);
                                                        BuildListViewItem(brFind[0], false, ItemList.Items.Add(((TreeItem)brFind[0].Tag).FullPath, brFind[0].Text, brFind[0].ImageIndex)).Selected = NodeList.Contains(brFind[0]);
                                                    }
                                                }
                                                else
                                                {
                                                    if (messages)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ArchiveScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, CurrentNode);
                                                    }

                                                    nsu2 = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(CurrentNode, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(fname), fname, 0, 35651586L | fenbeTix.fenbeTix.ToNativeAttributes(item.Attributes()), false, ((TreeItem)CurrentNode.Tag).Hashes, new List<ulong>(), item.LastModified(), item.Attributes(), 0, StringTable.GetString0(), new List<ulong>(), 0);

                                                    if (messages)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.ArchiveScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, CurrentNode);
                                                    }

                                                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(nsu2, false, false);
                                                    BuildListViewItem(nsu2, false, ItemList.Items.Add(((TreeItem)nsu2.Tag).FullPath, nsu2.Text, nsu2.ImageIndex));
                                                }
                                            }
                                            else
                                            {
                                                // File entries are added under a throwaway holder
                                                // that carries a copy of the node's data, so files
                                                // become rows without entering the tree.
                                                ttn2 = new TreeNode
                                                {
                                                    Tag = fenbeTix.fenbeTix.ItemCatalog.CreateNodeData(CurrentNode, (TreeItem)CurrentNode.Tag)
                                                };
                                                // The flag value gains 8388608 when the entry is not
                                                // stored, on top of 2097154 and the entry's
                                                // converted attributes.
                                                nsu3 = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(ttn2, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fname, 1, 2097154L | (item.IsNotStored() ? 8388608L : 0L) | fenbeTix.fenbeTix.ToNativeAttributes(item.Attributes()), item.LastModified(), item.Size(), item.Attributes(), 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
                                                fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(nsu3, false, false);
                                                // The node is new on every load, so its selection is
                                                // matched by path through ContainsNode rather than
                                                // by reference.
                                                BuildListViewItem(nsu3, false, ItemList.Items.Add(((TreeItem)nsu3.Tag).FullPath, nsu3.Text, nsu3.ImageIndex)).Selected = ContainsNode(nsu3);
                                            }
                                        }
                                    }
                                }

                                foreach (TreeNode fil in CurrentNode.Nodes)
                                {
                                    // A child is listed when its lowercased extension, after
                                    // GetString312 is replaced by ShortcutExtension, equals
                                    // ShortcutExtension.
                                    if (Path.GetExtension(((TreeItem)fil.Tag).FullPath).ToLower().Replace(StringTable.GetString312(), StringTable.ShortcutExtension()) == StringTable.ShortcutExtension())
                                    {
                                        BuildListViewItem(fil, false, ItemList.Items.Add(((TreeItem)fil.Tag).FullPath, fil.Text, fil.ImageIndex)).Selected = NodeList.Contains(fil);
                                    }
                                }
                                // Only linked nodes with Order 2 are added in the refolder
                                // branches; the normal branch below adds them all.
                                if (!fenbeTix.fenbeTix.HideLinkedNodes)
                                {
                                    foreach (TreeNode fold in ((TreeItem)CurrentNode.Tag).Node.Nodes)
                                    {
                                        if (((TreeItem)fold.Tag).Order == 2)
                                        {
                                            BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                                        }
                                    }
                                }
                            }
                            catch (Exception exc)
                            {
                                // The error text and the stack trace are logged as two separate
                                // messages.
                                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.ArchiveReadError() + exc.Message);
                                fenbeTix.fenbeTix.LogMessage(0, false, exc.StackTrace);
                                // When bit 134217728 is clear, the user is told (if showErrors is
                                // set) and the node gets the 2048 failure mark; resu stays true on
                                // an archive failure.
                                if ((((TreeItem)CurrentNode.Tag).Created & 134217728L) == 0)
                                {
                                    if (showErrors)
                                    {
                                        MessageDialog stc20 = new MessageDialog(StringTable.ArchiveReadErrorText(), StringTable.GetString0(), StringTable.ArchiveReadErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                                        stc20.ShowDialog();
                                        stc20.Dispose();
                                    }
                                    ((TreeItem)CurrentNode.Tag).Total |= 2048L;
                                }
                            }
                        }
                        else
                        {
                            // A missing folder lists nothing from disk, returns false and shows a
                            // dialog if showErrors is set; it does not set the 2048 mark.
                            if (!Directory.Exists(((TreeItem)CurrentNode.Tag).FullPath))
                            {
                                resu = false;
                                if (showErrors)
                                {
                                    MessageDialog stc20 = new MessageDialog(((TreeItem)CurrentNode.Tag).FullPath + StringTable.FolderMissingText(), StringTable.GetString0(), StringTable.FolderMissingCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                                    stc20.ShowDialog();
                                    stc20.Dispose();
                                }
                            }
                            else
                            {
                                try
                                {
                                    dirInf = new DirectoryInfo(((TreeItem)CurrentNode.Tag).FullPath);

                                    // Subfolders are read from disk only when bit 33554432 is set;
                                    // files are listed either way.
                                    if ((((TreeItem)CurrentNode.Tag).Created & 33554432L) != 0)
                                    {
                                        dii = dirInf.GetDirectories();

                                        if (dii.Length != 0)
                                        {
                                            foreach (DirectoryInfo dirshu in dii)
                                            {
                                                // Paths that AcceptPath rejects get no node and no
                                                // row.
                                                if (fenbeTix.fenbeTix.AcceptPath(dirshu.FullName))
                                                {
                                                    TreeNode[] dtFound = CurrentNode.Nodes.Find(dirshu.FullName, false);
                                                    if (dtFound.Length != 0)
                                                    {
                                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(dtFound[0], false, false);
                                                        BuildListViewItem(dtFound[0], false, ItemList.Items.Add(((TreeItem)dtFound[0].Tag).FullPath, dtFound[0].Text, dtFound[0].ImageIndex)).Selected = NodeList.Contains(dtFound[0]);
                                                    }
                                                    else
                                                    {
                                                        if (messages)
                                                        {
                                                            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.FolderScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, true, CurrentNode);
                                                        }

                                                        // Subfolders missing from the tree are created as
                                                        // children of CurrentNode, with flags 33554434
                                                        // combined with their converted attributes.
                                                        nsu3 = fenbeTix.fenbeTix.ItemCatalog.AddFileNode(CurrentNode, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, fenbeTix.fenbeTix.GetLastSegment(dirshu.FullName), dirshu.FullName, 0, 33554434L | fenbeTix.fenbeTix.ToNativeAttributes(File.GetAttributes(dirshu.FullName)), false, ((TreeItem)CurrentNode.Tag).Hashes, new List<ulong>(), Directory.GetLastWriteTime(dirshu.FullName), new FileInfo(dirshu.FullName).Attributes, 0, StringTable.GetString0(), new List<ulong>(), 0);

                                                        if (messages)
                                                        {
                                                            fenbeTix.fenbeTix.ItemCatalog.ActiveEntry.AddNode(StringTable.FolderScanStatus(), fenbeTix.fenbeTix.ItemCatalog.ChangeCount, false, CurrentNode);
                                                        }

                                                        fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(nsu3, false, false);
                                                        BuildListViewItem(nsu3, false, ItemList.Items.Add(((TreeItem)nsu3.Tag).FullPath, nsu3.Text, nsu3.ImageIndex));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The linked rows go between the folder rows and the file
                                    // rows.
                                    if (!fenbeTix.fenbeTix.HideLinkedNodes)
                                    {
                                        foreach (TreeNode fold in ((TreeItem)CurrentNode.Tag).Node.Nodes)
                                        {
                                            if (((TreeItem)fold.Tag).Order == 2)
                                            {
                                                BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                                            }
                                        }
                                    }

                                    // Files become throwaway nodes, as archive file entries do,
                                    // and are not added to the tree.
                                    fi = dirInf.GetFiles();
                                    if (fi.Length != 0)
                                    {
                                        // One holder is shared by every file node of this folder,
                                        // whereas the normal branch below creates one holder per
                                        // file.
                                        TreeNode temmmp2 = new TreeNode
                                        {
                                            Tag = fenbeTix.fenbeTix.ItemCatalog.CreateNodeData(CurrentNode, (TreeItem)CurrentNode.Tag)
                                        };

                                        foreach (FileInfo filese in fi)
                                        {
                                            nsu = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(temmmp2, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, filese.FullName, 1, 2L | fenbeTix.fenbeTix.ToNativeAttributes(File.GetAttributes(filese.FullName)), File.GetLastWriteTime(filese.FullName), new FileInfo(filese.FullName).Length, new FileInfo(filese.FullName).Attributes, 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
                                            fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(nsu, false, false);
                                            BuildListViewItem(nsu, false, ItemList.Items.Add(((TreeItem)nsu.Tag).FullPath, nsu.Text, nsu.ImageIndex)).Selected = ContainsNode(nsu);
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // Unlike the archive case, a folder read failure sets resu to
                                    // false as long as bit 134217728 is clear.
                                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.FolderReadError() + exc.Message);
                                    fenbeTix.fenbeTix.LogMessage(0, false, exc.StackTrace);
                                    if ((((TreeItem)CurrentNode.Tag).Created & 134217728L) == 0)
                                    {
                                        resu = false;
                                        if (showErrors)
                                        {
                                            MessageDialog stc20 = new MessageDialog(StringTable.FolderReadErrorText() + exc.Message, StringTable.GetString0(), StringTable.FolderReadErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                                            stc20.ShowDialog();
                                            stc20.Dispose();
                                        }

                                        ((TreeItem)CurrentNode.Tag).Total |= 2048L;
                                    }
                                }
                            }
                        }
                    }
                    else     // Normal (non-refolder) nodes
                    {
                        // A normal node lists its tree children first, and lists them even when
                        // linked nodes are hidden.
                        foreach (TreeNode fold in CurrentNode.Nodes)
                        {
                            BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                        }

                        // Hiding linked nodes also skips the disk and archive file listing,
                        // because both sit inside this check.
                        if (!fenbeTix.fenbeTix.HideLinkedNodes)
                        {
                            // Bit 268435456 asks for the files of the node's folder or archive to
                            // be listed as well.
                            if ((((TreeItem)CurrentNode.Tag).Created & 268435456L) != 0)
                            {
                                ((TreeItem)CurrentNode.Tag).Total &= -2049L;
                                bool filtered = false;
                                Dictionary<string, List<ulong>> extensions = new Dictionary<string, List<ulong>>();
                                // A node with hashes filters its files: the ids of all three
                                // catalog collections are grouped, and MapKeysByExtension keeps
                                // the extensions tied to the node's hashes.
                                if (((TreeItem)CurrentNode.Tag).Hashes.Count != 0)
                                {
                                    Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                                    fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, false);
                                    fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, false);
                                    fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.Entries, false);
                                    filtered = true;
                                    extensions = fenbeTix.fenbeTix.MapKeysByExtension(entries, ((TreeItem)CurrentNode.Tag).Hashes);
                                }

                                try
                                {
                                    // In an archive, only non-directory entries whose parent path
                                    // equals the node's path, ignoring case, are listed.
                                    if ((((TreeItem)CurrentNode.Tag).Created & 2097152L) != 0)
                                    {
                                        int entryIndex = 0;
                                        string entryPath = StringTable.GetString0();
                                        Archive2 archive = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(((TreeItem)CurrentNode.Tag).FullPath, true, true);
                                        if (archive != null)
                                        {
                                            while (archive.Count() != entryIndex)
                                            {
                                                ArchiveEntry entry = archive.GetEntry(entryIndex++);
                                                entryPath = NodeHelper.DirectoryOf(((TreeItem)CurrentNode.Tag).FullPath) + StringTable.GetString20() + entry.FullName().Replace('/', '\\');
                                                if (!entry.IsDirectory() && ((TreeItem)CurrentNode.Tag).FullPath.ToLower() == Path.GetDirectoryName(entryPath).ToLower())
                                                {
                                                    // Each entry gets its own holder, so the file rows
                                                    // never enter the tree.
                                                    TreeNode holder = new TreeNode
                                                    {
                                                        Tag = fenbeTix.fenbeTix.ItemCatalog.CreateNodeData(CurrentNode, (TreeItem)CurrentNode.Tag)
                                                    };
                                                    TreeNode entryNode = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(holder, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, entryPath, 1, 2097154L | (entry.IsNotStored() ? 8388608L : 0L) | fenbeTix.fenbeTix.ToNativeAttributes(entry.Attributes()), entry.LastModified(), entry.Size(), entry.Attributes(), 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
                                                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(entryNode, false, false);
                                                    BuildListViewItem(entryNode, false, ItemList.Items.Add(((TreeItem)entryNode.Tag).FullPath, entryNode.Text, entryNode.ImageIndex)).Selected = ContainsNode(entryNode);
                                                }
                                            }
                                        }
                                    }
                                    else if (Directory.Exists(((TreeItem)CurrentNode.Tag).FullPath))
                                    {
                                        TreeNode folderHolder = new TreeNode();
                                        folderHolder.Tag = fenbeTix.fenbeTix.ItemCatalog.CreateNodeData(CurrentNode, (TreeItem)CurrentNode.Tag);
                                        DirectoryInfo folderInfo = new DirectoryInfo(((TreeItem)CurrentNode.Tag).FullPath);
                                        FileInfo[] files = folderInfo.GetFiles();
                                        if (files.Length != 0)
                                        {
                                            // filenum counts every file only when a filter
                                            // applies, so the title shows a found and shown count
                                            // in that case alone.
                                            if (filtered)
                                            {
                                                filenum = files.Length;
                                            }

                                            foreach (FileInfo file in files)
                                            {
                                                TreeNode holder = new TreeNode
                                                {
                                                    Tag = fenbeTix.fenbeTix.ItemCatalog.CreateNodeData(CurrentNode, (TreeItem)CurrentNode.Tag)
                                                };
                                                // FileInfo.Extension includes the leading dot, so
                                                // the keys of the extension map have to be
                                                // lowercased and dotted, such as ".jpg".
                                                if (!filtered || extensions.ContainsKey(file.Extension.ToLower()))
                                                {
                                                    TreeNode fileNode = fenbeTix.fenbeTix.ItemCatalog.AddFolderNode(holder, -1, fenbeTix.fenbeTix.BatchNumber, 0L, 0L, file.FullName, 1, 2L | fenbeTix.fenbeTix.ToNativeAttributes(File.GetAttributes(file.FullName)), File.GetLastWriteTime(file.FullName), new FileInfo(file.FullName).Length, new FileInfo(file.FullName).Attributes, 0, StringTable.GetString0(), StringTable.GetString0(), new Dictionary<string, List<ulong>>(), new List<ulong>(), 0);
                                                    fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(fileNode, false, false);
                                                    BuildListViewItem(fileNode, false, ItemList.Items.Add(((TreeItem)fileNode.Tag).FullPath, fileNode.Text, fileNode.ImageIndex)).Selected = ContainsNode(fileNode);
                                                    // Example: a folder with 12 files, of which 5 have a
                                                    // mapped extension, ends with filenum 12 and
                                                    // shownnum 5.
                                                    shownnum++;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exc)
                                {
                                    // The same failure handling as for folder reads applies: resu
                                    // becomes false, a dialog is shown if showErrors is set, and
                                    // the 2048 mark is set unless bit 134217728 is set.
                                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.FileListError() + exc.Message);
                                    fenbeTix.fenbeTix.LogMessage(0, false, exc.StackTrace);
                                    if ((((TreeItem)CurrentNode.Tag).Created & 134217728L) == 0)
                                    {
                                        resu = false;
                                        if (showErrors)
                                        {
                                            MessageDialog stc20 = new MessageDialog(StringTable.FolderReadErrorText(), StringTable.GetString0(), StringTable.FolderReadErrorCaption(), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
                                            stc20.ShowDialog();
                                            stc20.Dispose();
                                        }

                                        ((TreeItem)CurrentNode.Tag).Total |= 2048L;
                                    }
                                }
                            }

                            // Here every linked node is listed, whatever its Order.
                            foreach (TreeNode fold in ((TreeItem)CurrentNode.Tag).Node.Nodes)
                            {
                                BuildListViewItem(fold, false, ItemList.Items.Add(((TreeItem)fold.Tag).FullPath, fold.Text, fold.ImageIndex)).Selected = NodeList.Contains(fold);
                            }
                        }
                    }
                }
                // The node's own text follows the path that was put in the title before the fill.
                this.Text = this.Text + CurrentNode.Text;

                BeginBulkUpdate();
                if (!skipSort)
                {
                    // Sorts every row, from 0 to Count - 1; an empty list gives 0 to -1, which
                    // sorts nothing. The headers are then marked for the sorted column.
                    SortItems(Sorter.GetColumn(), false, 0, ItemList.Items.Count - 1);
                    RefreshColumnHeaders();
                }
                EndBulkUpdate();

                // A virtual node reports how many nodes were gathered, or NoFolders when there
                // were none; any other node reports its row count, or only GetString0 when the
                // list is empty.
                if (virtualNode)
                {
                    this.Text = this.Text + StringTable.FolderCountPrefix() + (foldnum != 0 ? StringTable.GetString21() + foldnum.ToString() + StringTable.ItemCountSuffix() : StringTable.NoFolders());
                }
                else
                {
                    this.Text = this.Text + (ItemList.Items.Count == 0 ? StringTable.GetString0() : StringTable.CachedString870() + ItemList.Items.Count.ToString() + StringTable.ItemCountSuffix());
                }

                // With 12 files found and 5 shown, the title gets the prefix, 12, the middle text,
                // 5 and the suffix.
                if (filenum != 0)
                {
                    this.Text = this.Text + StringTable.FileCountPrefix() + filenum.ToString() + StringTable.FileCountMiddle() + shownnum.ToString() + StringTable.FileCountSuffix();
                }

                Cursor.Current = cursr;
                // Closes the bulk update opened before the fill, so the list redraws here.
                EndBulkUpdate();
                IsLoaded = false;
                // The busy marker in the title is swapped for the idle marker once the list is
                // filled.
                this.Text = this.Text.Replace(StringTable.BusyMarker(), StringTable.IdleMarker());
                BeginBulkUpdate();
                EndBulkUpdate();

                // The first selected row is scrolled into view; with no selection, the listed node
                // is handed on as fenbeTix.PendingNode.
                if (ItemList.SelectedItems.Count != 0)
                {
                    ItemList.SelectedItems[0].EnsureVisible();
                }
                else
                {
                    fenbeTix.fenbeTix.PendingNode = CurrentNode;
                }
            }
            catch (Exception exc)
            {
                // Any exception during the load is logged, and the method returns resu as it stood
                // at that point.
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.LoadNodeError() + exc.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, exc.StackTrace);
            }

            return resu;
        }

        //Method for collecting the child nodes of a virtual refolder node
        public bool AddNodesRecursive(bool itemRetrieved, TreeNode startrefNode, List<TreeNode> itemColl, List<TreeNode> actvList)
        {
            // Collecting mode (itemRetrieved true) returns true only when the start node
            // qualifies. Probe mode returns true when a qualifying node is in actvList, and also
            // when the start node does not qualify at all.
            bool stopAfter = !itemRetrieved;

            if (itemRetrieved)
            {
                // The collection is emptied even when the start node does not qualify, so a caller
                // never gets nodes left from an earlier call.
                itemColl.Clear();
            }

            // Only a node still in a tree, with bit 4 set and at least one id in its context, is
            // scanned.
            if (startrefNode != null && startrefNode.TreeView != null && (((TreeItem)startrefNode.Tag).Created & 4L) != 0 && ((TreeItem)startrefNode.Tag).Context.Ids.Count != 0)
            {
                // From here on the result flips: collecting returns true, and probing returns
                // false unless a match is found in actvList.
                stopAfter = itemRetrieved;
                TreeNode firstIdaTv = NodeHelper.FindAncestorWithFlag(startrefNode, 4L, false);
                TreeNode theNode = firstIdaTv;
                // When the ancestor found with the flag search set to true has bit 65536,
                // inheritFrom is the first ancestor, and CollectInheritedIds and CanPlaceNode then
                // take inherited ids into account.
                TreeNode inheritFrom = (((TreeItem)NodeHelper.FindAncestorWithFlag(startrefNode, 4L, true).Tag).Created & 65536L) != 0 ? firstIdaTv : null;

                // The ids of all three catalog collections are gathered again on every call, and
                // the extension map is built from a copy of the start node's ids.
                Dictionary<ulong, List<ClassDataControl.NodeEntry>> entries = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
                fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, false);
                fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, false);
                fenbeTix.fenbeTix.AddEntriesById(entries, fenbeTix.fenbeTix.ItemCatalog.Entries, false);
                Dictionary<string, List<ulong>> extensions = fenbeTix.fenbeTix.MapKeysByExtension(entries, new List<ulong>(((TreeItem)startrefNode.Tag).Context.Ids));

                // The walk starts at the first ancestor and visits the nodes that FindAdjacentNode
                // gives in turn; its third argument follows bit 33554432 of the same ancestor that
                // the inheritance test uses.
                while ((theNode = NodeHelper.FindAdjacentNode(firstIdaTv, true, (((TreeItem)NodeHelper.FindAncestorWithFlag(startrefNode, 4L, true).Tag).Created & 33554432L) != 0, true, false, true, theNode)) != null)
                {
                    // Nodes that are themselves virtual are passed over, so one virtual node never
                    // gathers another.
                    if ((((TreeItem)theNode.Tag).Created & 4L) == 0)           // if it's not an another refolder... then, cool
                    {
                        List<ulong> anothrefoldrRefoldDbs = CollectInheritedIds(theNode, inheritFrom, new List<ulong>(((TreeItem)theNode.Tag).Context.Ids));
                        // A node is a candidate when it carries inherited ids or when its file
                        // matches the extension map.
                        if (anothrefoldrRefoldDbs.Count != 0 || fenbeTix.fenbeTix.ItemCatalog.MatchesFilters(theNode, extensions))
                        {
                            // Bits 2147483648 and 536870912 of the start node are passed to
                            // CanPlaceNode as includeSubsToo and showGoodStuffOnly.
                            bool includeSubsToo = (((TreeItem)startrefNode.Tag).Created & 2147483648L) != 0;
                            bool showGoodStuffOnly = (((TreeItem)startrefNode.Tag).Created & 536870912L) != 0;
                            if (CanPlaceNode(anothrefoldrRefoldDbs, includeSubsToo, showGoodStuffOnly, inheritFrom != null, theNode, startrefNode, entries))
                            {
                                if (itemRetrieved)
                                {
                                    itemColl.Add(theNode);
                                }
                                else if (actvList.Contains(theNode))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return stopAfter;
        }

        public string FormatSize(int nbr)
        {
            string resu = StringTable.GetString0();

            // The scale comes from the catalog's Progress when its saved flags include
            // AltSourceFlag, and from the registry's default scale otherwise.
            CommandMenuItem efm = (fenbeTix.fenbeTix.ItemCatalog.SavedFlags & NodeHelper.AltSourceFlag) != 0 ? fenbeTix.fenbeTix.ItemCatalog.Progress : fenbeTix.fenbeTix.ExtensionRegistry.DefaultScale;

            // A zero value returns the GetString0 text whatever the scale kind, and so does a kind
            // outside 0 to 3.
            if (nbr != 0)
            {
                switch (efm.Kind)
                {
                    case 0:
                        // Kind 0 repeats the mark, so 3 gives three copies of Level2Mark.
                        for (int es = 0; es < nbr; es++)
                        {
                            resu += efm.Level2Mark;
                        }
                        break;
                    // Kind 1 groups values by twenty: 1 to 20 give 1 and 45 gives 3, each followed
                    // by the Level3Symbol.
                    case 1: resu = ((nbr - 1) / 20 + 1).ToString() + StringTable.GetString21() + efm.Level3Symbol; break;
                    case 2: resu = nbr.ToString() + StringTable.GetString21() + efm.Level1Symbol; break;
                    // Kind 3 picks one label per ten values: 1 to 10 give label 0 and 95 gives
                    // label 9, so Level0Labels must cover (nbr - 1) / 10.
                    case 3: resu = efm.Level0Labels[(nbr - 1) / 10]; break;
                }
            }

            return resu;
        }

        /// <summary>
        /// Runs the refresh workers of QueueRefresh on the thread pool and keeps each job with its
        /// finished signal, so a cancel can wait for the running ones.
        /// </summary>
        public class ItemRefreshQueue
        {
            /// <summary>
            /// Each queued job is paired with the event its worker sets when it ends. Only the
            /// calling thread touches this list; workers touch only their own holder and event.
            /// </summary>
            private readonly List<KeyValuePair<RefreshJobHolder, System.Threading.AutoResetEvent>> jobs = new List<KeyValuePair<RefreshJobHolder, System.Threading.AutoResetEvent>>();

            /// <summary>
            /// Counts the jobs queued since the last cancel, finished ones included.
            /// </summary>
            public int A()
            {
                return jobs.Count;
            }

            /// <summary>
            /// Asks every job to stop, resumes paused ones and waits until each has finished.
            /// </summary>
            public void a()
            {
                // Setting the stop flag and clearing the pause flag lets a paused worker see the
                // stop; WaitOne then blocks the caller until that worker has set its event.
                foreach (KeyValuePair<RefreshJobHolder, System.Threading.AutoResetEvent> job in jobs)
                {
                    job.Key.A.A = true;
                    job.Key.A.a = false;
                    // For a job that has already finished, the event is still set, so WaitOne
                    // returns at once.
                    job.Value.WaitOne();
                }
                // After the waits every job has ended, so the list starts empty for the next
                // queue.
                jobs.Clear();
            }

            /// <summary>
            /// The first argument must be the RefreshJobHolder that the callback gets.
            /// </summary>
            public void A(System.Threading.WaitCallback callback, params object[] args)
            {
                // The first argument has to be the holder, or the cast throws before anything is
                // queued; the other arguments are not used.
                RefreshJobHolder holder = (RefreshJobHolder)args[0];
                System.Threading.AutoResetEvent done = new System.Threading.AutoResetEvent(false);
                // The job is registered before it is queued, so a cancel that follows straight
                // away already waits for it.
                jobs.Add(new KeyValuePair<RefreshJobHolder, System.Threading.AutoResetEvent>(holder, done));
                System.Threading.ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        callback(holder);
                    }
                    finally
                    {
                        // The finished signal is set even when the callback throws, so a cancel
                        // never waits on a worker that has already stopped.
                        done.Set();
                    }
                });
            }
        }

        /// <summary>
        /// One refresh job: A stops it (the worker also sets it when it ends), a pauses it, ekc
        /// holds the rows to redraw, ekd the thumbnail width and eke the UI style it was queued
        /// under.
        /// </summary>
        public class ItemFormatter
        {
            /// <summary>
            /// Both flags are volatile because the UI thread writes them while a worker thread
            /// polls them.
            /// </summary>
            public volatile bool A;
            public volatile bool a;
            public List<ListViewItem> ekc;
            public int ekd;
            public object eke;
        }

        public class RefreshJobHolder
        {
            /// <summary>
            /// Wraps one job so that it can be passed as the single object a WaitCallback receives.
            /// </summary>
            public RefreshJobHolder(ItemFormatter job)
            {
                A = job;
            }

            public ItemFormatter A;
        }

        public void BeginBulkUpdate()
        {
            ItemList.BeginUpdate();
        }

        /// <summary>
        /// Bulk updates nest; the list redraws when the outermost one ends.
        /// </summary>
        public void EndBulkUpdate()
        {
            ItemList.EndUpdate();
        }

        /// <summary>
        /// Reloads node, or the current node when node is null, keeping the selected rows.
        /// </summary>
        public void ReloadNode(TreeNode node)
        {
            // Passes no active node, no sort skip and no status messages, with the wait cursor and
            // error dialogs on. With a non-null node NodeList stays empty, so no row is
            // reselected.
            LoadNode(node, null, false, false, true, true);
        }

        /// <summary>
        /// Throwaway file nodes are built anew on every load, so a row is matched with NodeList
        /// by its full path, case ignored.
        /// </summary>
        public bool ContainsNode(TreeNode node)
        {
            // Relies on NodeList as LoadNode last built it; the first matching path, ignoring
            // case, returns true.
            foreach (TreeNode listed in NodeList)
            {
                if (((TreeItem)listed.Tag).FullPath.Equals(((TreeItem)node.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sorts the rows first to last by column, in the sorter's order and with its column
        /// kinds; an empty list gives 0 to -1, which sorts nothing. With arrange set the tree then
        /// takes the new row order through ArrangeChildren.
        /// </summary>
        public void SortItems(int column, bool arrange, int first, int last)
        {
            // The sorter compares on its own column, so it is pointed at column for this sort.
            int sortColumn = Sorter.SortColumn;
            // The sorter's own column is put back afterwards, so a sort on another column does not
            // change what LoadNode or SaveSortState see.
            Sorter.SortColumn = column;
            // The rows are copied into an ArrayList so that a range can be sorted; with first 2
            // and last 5, four rows are sorted and rows 0 and 1 keep their places.
            System.Collections.ArrayList rows = new System.Collections.ArrayList(ItemList.Items);
            rows.Sort(first, last - first + 1, Sorter);
            Sorter.SortColumn = sortColumn;
            List<ListViewItem> selected = new List<ListViewItem>();
            foreach (ListViewItem item in ItemList.SelectedItems)
            {
                selected.Add(item);
            }
            BeginBulkUpdate();
            // Clearing the list drops the selection, so the selected rows were saved first and are
            // selected again once they are back in the list.
            ItemList.Items.Clear();
            // No item sorter is set after LoadNode, so the rows keep the order of the sorted
            // array.
            ItemList.Items.AddRange((ListViewItem[])rows.ToArray(typeof(ListViewItem)));
            foreach (ListViewItem item in selected)
            {
                item.Selected = true;
            }
            EndBulkUpdate();
            if (arrange)
            {
                ArrangeChildren();
            }
        }

        /// <summary>
        /// Keeps the sort where LoadNode reads it back: Gap is the sorted column's position in
        /// SortColumns and Compact marks a descending order.
        /// </summary>
        public void SaveSortState()
        {
            // With SortColumns being the identity, Gap becomes the column number itself; a column
            // outside 0 to 9 gives -1.
            ColumnSettings.Gap = Array.IndexOf(SortColumns, Sorter.SortColumn);
            ColumnSettings.Compact = Sorter.Order == SortOrder.Descending;
        }

        /// <summary>
        /// The name column keeps one width for the detail list and one for the thumbnail detail
        /// list; columns 1 to 9 keep theirs in the fields that OnColumnToggleClick restores.
        /// </summary>
        public void SaveColumnWidth(int column, int width)
        {
            // Column numbers outside 0 to 9 are ignored.
            switch (column)
            {
                case 0:
                    if (ViewMode == 2)
                    {
                        ColumnSettings.Quality = width;
                    }
                    else
                    {
                        ColumnSettings.Margin = width;
                    }
                    break;
                case 1: ColumnSettings.Brightness = width; break;
                case 2: ColumnSettings.Contrast = width; break;
                case 3: ColumnSettings.Saturation = width; break;
                case 4: ColumnSettings.Tint = width; break;
                case 5: ColumnSettings.Sharpness = width; break;
                case 6: ColumnSettings.Warmth = width; break;
                case 7: ColumnSettings.Clarity = width; break;
                case 8: ColumnSettings.Vibrance = width; break;
                case 9: ColumnSettings.Exposure = width; break;
            }
        }

        /// <summary>
        /// Visible columns take the display positions in column order and hidden ones go to the
        /// end with no width; the name column keeps at least 128 pixels, and column 10 is left at
        /// 0 for ResizeColumn to fill.
        /// </summary>
        public void ApplyColumnOrder()
        {
            // Column 0, the name, is always shown; the nine flags control columns 1 to 9 in order.
            bool[] visible = { true, ColumnSettings.ShowSizes, ColumnSettings.ShowDates, ColumnSettings.ShowHidden, ColumnSettings.ShowThumbs, ColumnSettings.ShowFolders, ColumnSettings.ShowExtensions, ColumnSettings.ShowStatus, ColumnSettings.ShowPreviews, ColumnSettings.ShowToolbar };
            // The name column's width depends on the mode: Quality in the thumbnail detail list
            // (mode 2), Margin otherwise.
            int[] widths = { ViewMode == 2 ? ColumnSettings.Quality : ColumnSettings.Margin, ColumnSettings.Brightness, ColumnSettings.Contrast, ColumnSettings.Saturation, ColumnSettings.Tint, ColumnSettings.Sharpness, ColumnSettings.Warmth, ColumnSettings.Clarity, ColumnSettings.Vibrance, ColumnSettings.Exposure };
            int position = 0;
            for (int i = 0; i < visible.Length; i++)
            {
                // For example, with column 1 hidden and column 2 shown, column 0 gets position 0,
                // column 1 goes to the last position and column 2 takes position 1.
                ItemList.Columns[i].DisplayIndex = visible[i] ? position++ : ItemList.Columns.Count - 1;
            }
            for (int i = 0; i < visible.Length; i++)
            {
                ItemList.Columns[i].Width = visible[i] ? widths[i] : 0;
            }
            // The minimum applies after the stored widths, so a stored name width below 128 is
            // shown as 128.
            if (NameColumn.Width < 128)
            {
                NameColumn.Width = 128;
            }
            AnchorColumn.Width = 0;
        }

        /// <summary>
        /// Mode 0 shows the detail list with the node icons, mode 2 the detail list with
        /// thumbnails as tall as the name column allows, mode 4 the tiles of ThumbnailSizes[size].
        /// The size is kept in PreviousViewMode and the tile button's Tag; compact draws the grid
        /// lines of the detail list and the separators of the thumbnail views.
        /// </summary>
        public void ApplyViewMode(int mode, int size, bool compact)
        {
            // The mode, size step and compact flag are kept in the fields, the menu checks and the
            // tile button before the list changes, so handlers read the same values.
            ViewMode = mode;
            PreviousViewMode = size;
            IsCompact = compact;
            viewListItem.Checked = mode == 0;
            smallIconsItem.Checked = mode == 2;
            GridMenuItem.Checked = compact;
            viewLargeButton.Tag = size.ToString();
            // Sorting from the toolbar is offered only in the plain detail list.
            sortButton.Enabled = mode == 0;
            ItemList.BeginUpdate();
            switch (mode)
            {
                case 2:
                    // The view goes through LargeIcon so that the rows take the new image height.
                    ItemList.View = View.LargeIcon;
                    ItemList.GridLines = false;
                    ItemList.LabelWrap = false;
                    // ClampSize is given the stored name width and the list's client height; the
                    // result sets the square thumbnail size for this mode.
                    int imageSize = fenbeTix.fenbeTix.ClampSize(ColumnSettings.Quality, ItemList.ClientSize.Height);
                    IconCache.Images().ImageSize = new Size(imageSize, imageSize);
                    ItemList.SmallImageList = ItemList.LargeImageList = IconCache.Images();
                    NameColumn.Width = ColumnSettings.Quality;
                    ItemList.View = View.Details;
                    break;
                case 4:
                    ItemList.GridLines = false;
                    ItemList.LabelWrap = true;
                    // size must be a valid index into ThumbnailSizes, which the tile menu's tags 0
                    // to 4 provide.
                    IconCache.Images().ImageSize = new Size(fenbeTix.fenbeTix.ThumbnailSizes[size], fenbeTix.fenbeTix.ThumbnailSizes[size]);
                    ItemList.LargeImageList = IconCache.Images();
                    ItemList.View = View.LargeIcon;
                    break;
                // Every mode other than 2 and 4 falls back to the detail list with the shared node
                // icons.
                default:
                    ItemList.View = View.LargeIcon;
                    ItemList.GridLines = compact;
                    ItemList.LabelWrap = false;
                    ItemList.SmallImageList = ItemList.LargeImageList = fenbeTix.fenbeTix.IconLookup.GetImageList();
                    NameColumn.Width = ColumnSettings.Margin;
                    ItemList.View = View.Details;
                    break;
            }
            ItemList.EndUpdate();
        }

        /// <summary>
        /// The icon and thumbnail views are painted whole by PaintItem, so only the detail list
        /// lets the cells draw themselves, and not during a bulk change.
        /// </summary>
        public void PaintSubItem(object sender, DrawListViewSubItemEventArgs e, bool skipDraw, ColumnSorter sorter, int viewMode, bool drawSeparator, int fontSizeIndex)
        {
            if (viewMode != 2 && viewMode != 4 && !skipDraw)
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Sets the list font to FontSizes[index]; without a shell font the list keeps its font.
        /// </summary>
        public void SetFontSize(int index)
        {
            // The index is kept even when no shell font exists, so the font menu still checks the
            // chosen size.
            ActiveViewIndex = index;
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                // index must be a valid index into FontSizes; the menu tags and the wrap in
                // OnNextFontSizeClick keep it in range.
                ItemList.Font = new Font(fenbeTix.fenbeTix.DialogFont.FontFamily, fenbeTix.fenbeTix.FontSizes[index], FontStyle.Regular);
            }
        }

        /// <summary>
        /// Lays out a view from its settings before the first load: font size, view mode and
        /// columns.
        /// </summary>
        public void ResetLayout()
        {
            // The view mode comes before the columns because ApplyColumnOrder reads ViewMode to
            // choose the name column width.
            SetFontSize(ActiveViewIndex);
            ApplyViewMode(ColumnSettings.Layout, ColumnSettings.Padding, IsCompact);
            ApplyColumnOrder();
        }

        /// <summary>
        /// Sends TTM_SETDELAYTIME (1048) with TTDT_AUTOMATIC (0) to the native window of HelpTip,
        /// read through its non-public handle property; a configured delay of 0 gives 9999 ms.
        /// </summary>
        public void ApplyToolTipDelay()
        {
            // The member is named by a hidden string; it is absent under the string stand-in and under Mono, so nothing is sent then.
            if (typeof(ToolTip).GetProperty(StringTable.ToolTipHandleName(), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) == null) return;
            SendMessage((IntPtr)typeof(ToolTip).InvokeMember(StringTable.ToolTipHandleName(), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetProperty, null, HelpTip, null),
                1048U, 0, fenbeTix.fenbeTix.ExtensionRegistry.ToolTipDelay != 0 ? fenbeTix.fenbeTix.ExtensionRegistry.ToolTipDelay : 9999);
        }

        /// <summary>
        /// A floating view that was closed is opened again before its content is activated.
        /// </summary>
        public void SetActive(bool active)
        {
            // Deactivation does nothing here.
            if (active)
            {
                if (!IsNestedInPane & !IsOpen)
                {
                    IsOpen = true;
                }
                ActivateContent();
            }
        }

        /// <summary>
        /// Returns true when the view is open and activation was asked for. A view inside the main
        /// window is left as it is; otherwise its hosting form is shown without activation (8 is
        /// SW_SHOWNA), or the content is focused or activated when there is no hosting form.
        /// </summary>
        public bool TryFocusActive(bool active)
        {
            if (IsOpen & active)
            {
                if (IsNestedInPane)
                {
                    if (Content.TopLevelControl is fenbeTix.fenbeTix)
                    {
                        return true;
                    }
                    if (Content.FindForm() != null)
                    {
                        ShowWindow(Content.FindForm().Handle, 8u);
                    }
                    else
                    {
                        Content.Focus();
                    }
                }
                else if (Content.FindForm() != null)
                {
                    ShowWindow(Content.FindForm().Handle, 8u);
                }
                else
                {
                    ActivateContent();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the per-folder view settings and reloads the list with the settings that now
        /// apply.
        /// </summary>
        public void SetTreeVisible(bool perFolder)
        {
            fenbeTix.fenbeTix.ExtensionRegistry.PerFolderViews = perFolder;
            // The reload rereads the settings from the node or from the defaults, whichever now
            // applies, and keeps the selected rows.
            ReloadNode(null);
        }

        /// <summary>
        /// Keeps the selected rows in PendingItems, to be selected again once the view is back.
        /// </summary>
        public void SaveSelection()
        {
            // The list holds the row objects themselves, not their positions.
            PendingItems = new List<ListViewItem>();
            foreach (ListViewItem item in ItemList.SelectedItems)
            {
                PendingItems.Add(item);
            }
        }

        /// <summary>
        /// Restarts the selection timer, so OnSelectionTimerTick handles the selected row, or the
        /// current node when nothing is selected, after interval ms; with reopen set, the node
        /// opened last is opened again.
        /// </summary>
        public void ScheduleSelection(int interval, bool reopen)
        {
            if (reopen)
            {
                fenbeTix.fenbeTix.LastOpenedNode = null;
            }
            // Stopping first makes the new interval count from this call rather than from an
            // earlier start.
            DelayTimer.Stop();
            DelayTimer.Interval = interval;
            // The Tag holds either a ListViewItem or a TreeNode, so the tick handler has to check
            // which one it got.
            DelayTimer.Tag = ItemList.SelectedItems.Count != 0 ? (object)ItemList.SelectedItems[0] : CurrentNode;
            DelayTimer.Enabled = true;
            DelayTimer.Start();
        }

        /// <summary>
        /// Shared by the button that opens the item menu and by the menu's items. The first group
        /// of items picks the default action kept in the extension registry; the mark and group
        /// items change the selected entries in the current node's list the way the main window's
        /// context items do, the current-entry item makes the selected entry the current one, and
        /// the icon item applies the entries' icons.
        /// </summary>
        private void ApplyFileAction(object sender, EventArgs e)
        {
            // Events stay off while the action runs and are turned on again after the toolbar
            // update.
            fenbeTix.fenbeTix.EventsEnabled = false;
            // -1 means no change. Mark-setting senders set mark and group senders set group, and
            // any other sender falls through to the branches below.
            long mark = -1L;
            long group = -1L;
            if (sender == MoveButton)
            {
                // MoveButton is checked while the mark bit is clear, so a click sets it.
                mark = MoveButton.Checked ? 17179869184L : 0L;
            }
            else if (sender == OpenButton)
            {
                mark = 0L;
            }
            else if (sender == pasteButton)
            {
                mark = 17179869184L;
            }
            else if (sender == BackButton)
            {
                group = 68719476736L;
            }
            else if (sender == ForwardButton)
            {
                group = 137438953472L;
            }
            else if (sender == PropertiesButton)
            {
                group = 206158430208L;
            }
            else if (sender == ShareButton)
            {
                group = 274877906944L;
            }
            else if (sender == ItemMenu)
            {
                group = 549755813888L;
            }
            else if (sender == refreshButton)
            {
                group = 0L;
            }
            // The selection is copied because the actions and the reload that follows change the
            // list.
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (ListViewItem item in ItemList.SelectedItems)
            {
                items.Add(item);
            }
            // The drop-down button only opens its menu; any mark or group value is ignored for it.
            if (sender == DropDownButton)
            {
                DropDownButton.ShowDropDown();
            }
            else if (sender == ExportButton)
            {
                // Node images are updated for the selection, and a reload then shows them.
                UpdateNodeImages(items);
                ReloadNode(null);
            }
            else if (sender == homeButton || mark != -1L || group != -1L)
            {
                // The home button passes true as the third argument and no mark or group; the
                // other senders pass the value they chose.
                ApplyListItemChanges(items, false, sender == homeButton, false, false, mark, group);
                ReloadNode(null);
            }
            else
            {
                // Only the default-action items reach this branch; their Tag has to be a string,
                // or the cast throws.
                fenbeTix.fenbeTix.ExtensionRegistry.DefaultAction = (string)((ToolStripItem)sender).Tag;
            }
            fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
            fenbeTix.fenbeTix.EventsEnabled = true;
        }

        /// <summary>
        /// Toolbar cut and copy of the selected rows.
        /// </summary>
        private void OnCutCopyClick(object sender, EventArgs e)
        {
            fenbeTix.fenbeTix.EventsEnabled = false;
            // The boolean is true only when the sender is FilterCheckItem.
            CopyNodes(sender == FilterCheckItem);
            fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
            fenbeTix.fenbeTix.EventsEnabled = true;
        }

        private void OnNextFontSizeClick(object sender, EventArgs e)
        {
            // Wraps to the first size; with four sizes, index 3 goes back to 0.
            SetFontSize((ActiveViewIndex + 1) % fenbeTix.fenbeTix.FontSizes.Length);
        }

        private void OnFontSizeClick(object sender, EventArgs e)
        {
            // The tag is the index text the constructor gave each item of the font size menu.
            SetFontSize(int.Parse((string)((ToolStripItem)sender).Tag));
        }

        private void OnFontSizeMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (ToolStripMenuItem item in contextMenuSearch.Items)
            {
                // Exactly the item whose index matches ActiveViewIndex is checked.
                item.Checked = int.Parse((string)item.Tag) == ActiveViewIndex;
            }
        }

        private void OnEditBoxClick(object sender, EventArgs e)
        {
            // The inline editor opens only over a focused list.
            if (ItemList.SelectedItems.Count == 1)
            {
                ItemList.Focus();
                BeginEditItem(ItemList.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Starts a drag of the selected rows. When they resolve to files or folders on disk the
        /// drag carries their paths as a file drop; otherwise the nodes in DragSource are dropped
        /// inside the program.
        /// </summary>
        private void BeginItemDrag(object sender, ItemDragEventArgs e)
        {
            // A drag starts only while a mouse button is down and at least one row is selected.
            if (Control.MouseButtons != MouseButtons.None && ItemList.SelectedItems.Count != 0)
            {
                List<ListViewItem> items = new List<ListViewItem>();
                fenbeTix.fenbeTix.DragSourceNode = CurrentNode;
                fenbeTix.fenbeTix.DragSelection.Items.Clear();
                foreach (ListViewItem item in ItemList.SelectedItems)
                {
                    items.Add(item);
                    fenbeTix.fenbeTix.DragSelection.Items.Add((TreeNode)item.Tag);
                }
                // ChooseSelectionAction runs first, and only when it returns true is
                // ClipboardPaths read for the file drop.
                DataObject data = ChooseSelectionAction(items) ? new DataObject(DataFormats.FileDrop, fenbeTix.fenbeTix.ClipboardPaths.ToArray()) : new DataObject(DataFormats.Locale, fenbeTix.fenbeTix.DragSelection.Items);
                // DoDragDrop blocks until the drop ends, so the lines after it run once the drag
                // is over.
                ItemList.DoDragDrop(data, DragDropEffects.Copy);
                fenbeTix.fenbeTix.IsInternalDrag = false;
                // While the drop menu is open its items still need the dragged nodes.
                if (!fenbeTix.fenbeTix.UiStyle.DropMenu.Visible)
                {
                    // Otherwise the dragged nodes are cleared so that a later drag does not carry
                    // them.
                    fenbeTix.fenbeTix.DragSelection.Items.Clear();
                }
            }
        }

        /// <summary>
        /// The row under the pointer becomes the drop target; the effect is the one given on
        /// entering the list.
        /// </summary>
        private void HandleDragOver(object sender, DragEventArgs e)
        {
            Point point = ItemList.PointToClient(new Point(e.X, e.Y));
            // In the detail lists x is 0, so a pointer anywhere along a row still finds that row
            // through its first column; the tile view needs the real x. No row under the pointer
            // gives null.
            fenbeTix.fenbeTix.DropTargetItem = ItemList.GetItemAt(ViewMode == 4 ? point.X : 0, point.Y);
            // Copy is offered while dragged nodes are held or when file paths are being dropped;
            // anything else is refused.
            e.Effect = fenbeTix.fenbeTix.DragSelection.Items.Count != 0 || e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnKeyDownDelete(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && ItemList.SelectedItems.Count != 0)
            {
                fenbeTix.fenbeTix.EventsEnabled = false;
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (ListViewItem item in ItemList.SelectedItems)
                {
                    items.Add(item);
                }
                // The removal is one step of the catalog's history, as Edit > Remove's is.
                NodeHelper helper = NodeHelper.GetOwnerFileTree(fenbeTix.fenbeTix.SelectedNode);
                // The history entry is opened before the deletion, so the changes ConfirmDelete
                // makes fall inside its range.
                helper.ActiveEntry = new ActionContext(StringTable.CachedString807(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, (object)fenbeTix.fenbeTix.SelectedNode);
                ConfirmDelete(items);
                // The range is closed and pushed after the deletion, and the reload then shows the
                // remaining rows.
                helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                ReloadNode(null);
                fenbeTix.fenbeTix.EventsEnabled = true;
            }
        }

        /// <summary>
        /// Enter opens the selected row as a double click does, Backspace goes up to the parent.
        /// </summary>
        private void OnKeyDownNavigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ItemList.SelectedItems.Count != 0)
            {
                // Only the first selected row is opened.
                OpenItems(new List<ListViewItem>() { ItemList.SelectedItems[0] }, false, StringTable.GetString0());
            }
            else if (e.KeyCode == Keys.Back)
            {
                OpenItem(sender, e);
            }
        }

        private void OnKeyPressIgnored(object sender, KeyPressEventArgs e)
        {
            // Enter is handled on key up; taking its key press keeps the list from beeping.
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
            }
        }

        private void OnEnterFocus(object sender, EventArgs e)
        {
            // Focus on the view is passed to the list, so keyboard handling goes through the
            // list's own handlers.
            if (!ItemList.Focused)
            {
                ItemList.Focus();
            }
            fenbeTix.fenbeTix.UiStyle.UpdateToolbar(true, false);
        }

        private void OnFocusIdle(object sender, EventArgs e)
        {
        }

        private void OnViewRefreshed(object sender, EventArgs e)
        {
            // Selected rows are painted differently with and without focus.
            ItemList.Refresh();
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            // The list shares the item menu of the catalog trees (as NodeHelper gives its tree at
            // Load); the menu's Opening tells the list from the tree by its source control.
            ItemList.ContextMenuStrip = (ContextMenuStrip)fenbeTix.fenbeTix.UiStyle.ActiveMenu;
            // Sets the font size, the view mode and the columns from the current settings without
            // reloading the rows.
            ResetLayout();
        }
    }
}
