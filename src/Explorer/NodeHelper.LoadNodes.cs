/*
 * Writes saved tree entries to a binary stream and rebuilds TreeView nodes from a saved node
 * stream whose layout depends on a version number. WriteEntries and WriteEntry both write the same
 * six fields per entry, in the same order, after rewriting each path relative to a base path.
 * LoadNodes reads one record per node through the ReadX2 helpers, fills a new TreeItem, attaches
 * the node under av, and then reads the next record's path. The shared fenbeTix.fenbeTix state
 * carries the current path, the read counter and the progress UI between this loop and AddNodes,
 * so ReadNodePath must already hold the first record's path when LoadNodes is called.
 */
#pragma warning disable IDE1006

using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using App.FileTree;
using App.Dialogs;

namespace Explorer
{
    public partial class NodeHelper : DockForm
    {
        #region GLOBAL VARIABLES

        #region Win32 calls and wrappers




        #endregion
        #endregion

        #region STATIC FUNCTIONS

        /// <summary>
        /// Same as WriteEntry(BinaryWriter au, NodeEntry av, String aw) but this
        /// operates on a list of entries instead of one entry.
        /// </summary>
        /// <param name="au"></param>
        /// <param name="aw"></param>
        /// <param name="av"></param>
        public static void WriteEntries(BinaryWriter au, List<ClassDataControl.NodeEntry> av, String aw)
        {
            // ax is the folder that holds aw. For each kept entry after the first, the part of its
            // path that follows ax is appended to the first entry's path. When aw equals
            // GetString0, ax takes that same value and nothing is rewritten.
            String ax = aw != Resources.StringTable.GetString0() ? Path.GetDirectoryName(aw) : Resources.StringTable.GetString0();
            for (int ay = 0; ay < av.Count; ay++)
            {
                // The first entry is written as is, and so is any entry when it or aw equals
                // GetString0. The filter below applies only to the other entries.
                if (ay == 0 || av[ay].Path == Resources.StringTable.GetString0() || aw == Resources.StringTable.GetString0())
                {
                    au.Write(av[ay].Path);
                }
                else
                {
                    // Both sides get the same GetString20 suffix, so an entry passes when its path
                    // equals aw or begins with aw followed by that suffix. Skipped entries write
                    // nothing at all, so the stream holds only the entries that pass.
                    if (!(av[ay].Path + Resources.StringTable.GetString20()).StartsWith(aw + Resources.StringTable.GetString20()))
                    {
                        continue;
                    }
                    // Example: aw = "C:\a\b" gives ax = "C:\a". An entry "C:\a\b\c" keeps "\b\c"
                    // after ax, which is then appended to av[0].Path.
                    au.Write(av[0].Path + av[ay].Path.Substring(ax.Length));
                }
                // These five fields follow the path in the same order as in WriteEntry. A reader
                // of this stream depends on that order.
                au.Write(av[ay].IsExpanded);
                au.Write(av[ay].Stamp);
                au.Write(av[ay].Tag.Id);
                au.Write(av[ay].Tag.IsChecked);
                au.Write(av[ay].Tag.Path);
            }
        }

        /// <summary> Writes one entry: its path, relative to the folder of the
        /// given base path, followed by its stored values.
        /// </summary>
        /// <param name="au">Before calling this function the caller must 
        /// initialize the file stream and binary writer to point to the
        /// proper location.</param>
        /// <param name="av"></param>
        public static void WriteEntry(BinaryWriter au, ClassDataControl.NodeEntry av, String aw)
        {
            // An entry is written only if aw equals GetString0, its own path equals GetString0, or
            // its path starts with aw. Any other entry leaves the stream unchanged.
            if (aw == Resources.StringTable.GetString0() || av.Path == Resources.StringTable.GetString0() || av.Path.StartsWith(aw))
            {
                // The path is cut after the folder of aw plus GetString20, or kept whole when aw
                // equals GetString0. Example: with aw = "C:\a\b", the cut length is that of "C:\a"
                // plus GetString20. An empty path is written as GetString0.
                au.Write(av.Path.Length != 0 ? av.Path.Substring(aw != Resources.StringTable.GetString0() ? (Path.GetDirectoryName(aw) + Resources.StringTable.GetString20()).Length : 0) : Resources.StringTable.GetString0());
                au.Write(av.IsExpanded);
                au.Write(av.Stamp);
                au.Write(av.Tag.Id);
                au.Write(av.Tag.IsChecked);
                au.Write(av.Tag.Path);
            }
        }

        #endregion

        /// <summary>
        /// From the reader, builds tree nodes of saved directories and files.
        /// </summary>
        /// <param name="av">The node that receives the loaded nodes.</param>
        /// <param name="aw">The version of the saved file.</param>
        /// <param name="ax">True if the first node read belongs to av itself.</param>
        /// <param name="bb">Collects the linked files that could not be found.</param>
        /// <returns>True if the directories and files could be loaded.</returns>
        public bool LoadNodes(object au, TreeNode av, int aw, bool ax, bool ay, String az, Dictionary<ulong, List<ClassDataControl.NodeEntry>> ba, List<String> bb, String bc, int bd, int be)
        {
            // bf is set from the first boolean of each record and decides whether the node is
            // expanded once its children are loaded.
            bool bf;
            bool bg = true;
            // bh is passed to every ReadX2 call, so each field is read in the encoding chosen by
            // this version test.
            bool bh = aw >= 20000;
            // The wait cursor is used only when there is no ProgressWindow to report to.
            if (fenbeTix.fenbeTix.UiStyle.ProgressWindow == null)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            // The loop keeps taking entries while each read path is a child of bc, or while the
            // first entry belongs to av. It stops on an error or when ReadNodePath equals GetString20. The
            // non-short-circuit | means GetParentPath is always called.
            while ((fenbeTix.fenbeTix.GetParentPath(fenbeTix.fenbeTix.ReadNodePath) == bc | ax) && bg && fenbeTix.fenbeTix.ReadNodePath != Resources.StringTable.GetString20())
            {
                TreeNode bi;
                // When ax is set, the current record describes av itself, so no new node is
                // created and the read counter is not advanced.
                if (ax)
                {
                    bi = av;
                }
                else
                {
                    // NodesRead never goes past NodesInFile, even if the stream holds more entries than were
                    // counted.
                    if (fenbeTix.fenbeTix.NodesRead < fenbeTix.fenbeTix.NodesInFile)
                    {
                        ++fenbeTix.fenbeTix.NodesRead;
                    }
                    // The node's text is the last segment of the record's path. The node is not
                    // yet attached to the tree.
                    bi = new TreeNode(fenbeTix.fenbeTix.GetLastSegment(fenbeTix.fenbeTix.ReadNodePath));
                    // Progress is refreshed every NodesInFile / 1000 + 10 nodes. For example, NodesInFile = 50000
                    // refreshes every 60 nodes. When NodesInFile = 0 the divisor is still 10, so it is
                    // never zero.
                    if (fenbeTix.fenbeTix.NodesRead % (fenbeTix.fenbeTix.NodesInFile / 1000 + 10) == 0)
                    {
                        if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null)
                        {
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.DetailLabel.Text = (fenbeTix.fenbeTix.NodesRead.ToString() + Resources.StringTable.GetString19() + fenbeTix.fenbeTix.NodesInFile.ToString()) + Resources.StringTable.WS() + bi.Text;
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.InfoPanel.Value = fenbeTix.fenbeTix.NodesRead;
                            fenbeTix.fenbeTix.UiStyle.ProgressWindow.DetailLabel.Update();
                        }
                        else
                        {
                            fenbeTix.fenbeTix.UiStyle.ProgressBar.Value = fenbeTix.fenbeTix.NodesRead;
                        }
                        Application.DoEvents();
                    }

                    // A ProgressWindow whose KeepOpen is false cancels the load before this
                    // record's fields are read. The new node is then neither registered nor
                    // attached.
                    if (fenbeTix.fenbeTix.UiStyle.ProgressWindow != null && !fenbeTix.fenbeTix.UiStyle.ProgressWindow.KeepOpen)
                    {
                        return false;
                    }
                }
                // When ax is true, NodesRead has not been advanced, so av is registered under the current
                // count.
                NodesById.Add(fenbeTix.fenbeTix.NodesRead, bi);
                // Each node starts with a blank TreeItem that carries bd. The reads below fill it
                // in place.
                bi.Tag = new TreeItem(bi, bd, 0L, 0, 0, 0L, null, Resources.StringTable.GetString0(), 0L, 0L, Resources.StringTable.GetString0(), FileAttributes.Normal, null, null, 0, Resources.StringTable.GetString0(), 0L);
                try
                {
                    // From here the fields must be read in exactly the order and under the same
                    // version tests used when they were written. One read too many or too few
                    // shifts every later field.
                    bf = ReadBoolean2(au, bh);
                    Color bj = Color.FromArgb(ReadInt322(au, bh));
                    if (ax)
                    {
                        bi.ForeColor = bj;
                        // For av's own record, the int in this slot is the stream version when aw
                        // arrives as 0. Every version test below then uses that read value.
                        // Otherwise the slot holds the Kind.
                        if (aw == 0)
                        {
                            aw = ReadInt322(au, bh);
                        }
                        else
                        {
                            ((TreeItem)bi.Tag).Kind = ReadInt322(au, bh);
                        }
                        ((TreeItem)bi.Tag).Created = Flag33554432;
                    }
                    else
                    {
                        ((TreeItem)bi.Tag).Context.HighlightColor = bj;
                        ((TreeItem)bi.Tag).Kind = ReadInt322(au, bh);
                        ((TreeItem)bi.Tag).Created = 0L;
                    }
                    ((TreeItem)bi.Tag).Order = ReadInt322(au, bh);
                    // Created is merged with a value that is 64-bit from version 20800 on and
                    // 32-bit from 1100 up to that version.
                    if (aw >= 1100)
                    {
                        if (aw >= 20800)
                        {
                            ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | ReadInt642(au, bh);
                        }
                        else
                        {
                            ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | ReadInt322(au, bh);
                            // Records older than 20000 have their Created value masked with a
                            // fixed constant after the merge.
                            if (aw < 20000)
                            {
                                ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created & -1912602625L;
                            }
                        }
                    }
                    // From 20400 on, each record carries an owner path, which is lower-cased
                    // before it is used.
                    if (aw >= 20400)
                    {
                        ((TreeItem)bi.Tag).Owner = ReadString2(au, bh).ToLower();
                        if (((TreeItem)bi.Tag).Owner != Resources.StringTable.GetString0())
                        {
                            if (File.Exists(((TreeItem)bi.Tag).Owner))
                            {
                                // When the owner file exists, its small and large icons are
                                // registered under the key bn from DescribeFile, and Owner is
                                // replaced by that key. Many nodes with the same owner then share
                                // one icon entry and one display name.
                                int bl = fenbeTix.fenbeTix.IconLookup.a(((TreeItem)bi.Tag).Owner);
                                int bm = fenbeTix.fenbeTix.LargeIconLookup.a(((TreeItem)bi.Tag).Owner);
                                String bn = fenbeTix.fenbeTix.DescribeFile(((TreeItem)bi.Tag).Owner);
                                fenbeTix.fenbeTix.IconLookup.A(bn, bl, 3);
                                fenbeTix.fenbeTix.LargeIconLookup.A(bn, bm, 3);
                                if (fenbeTix.fenbeTix.IconLookup.a(bn) != 0 && !fenbeTix.fenbeTix.OwnerIconKeys.Contains(bn))
                                {
                                    fenbeTix.fenbeTix.OwnerIconKeys.Add(bn);
                                }
                                if (!DisplayNames.ContainsKey(bn))
                                {
                                    // The display name is taken from ExtensionRegistry when the
                                    // owner path is listed there, and from the file name
                                    // otherwise. It is added only on the first sight of the key.
                                    DisplayNames.Add(bn, fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName.ContainsKey(((TreeItem)bi.Tag).Owner) ? fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName[((TreeItem)bi.Tag).Owner].Name : Path.GetFileName(((TreeItem)bi.Tag).Owner));
                                }
                                ((TreeItem)bi.Tag).Owner = bn;
                            }
                            else
                            {
                                // A missing owner is passed to both icon lookups with a flag that
                                // is true only for versions above 20400.
                                fenbeTix.fenbeTix.IconLookup.A(((TreeItem)bi.Tag).Owner, (aw > 20400));
                                fenbeTix.fenbeTix.LargeIconLookup.A(((TreeItem)bi.Tag).Owner, (aw > 20400));
                                // bb collects each missing owner once, no matter how many nodes
                                // refer to it.
                                if (!bb.Contains(((TreeItem)bi.Tag).Owner))
                                {
                                    bb.Add(((TreeItem)bi.Tag).Owner);
                                }
                            }
                        }
                    }
                    if (aw >= 1200)
                    {
                        // The int bo is always consumed, even when no ViewSettings object is
                        // built, so that the stream stays aligned.
                        int bo = ReadInt322(au, bh);
                        // From 21700 on, bo == 1 means a full ViewSettings block follows, and any
                        // other value means none. Older streams pack the settings into bo itself,
                        // but only for av or Kind 1 nodes: Layout is bo & 7, Compact is bit 8, and
                        // Gap is bo >> 4. Example: bo = 53 gives Layout 5, Compact false and Gap
                        // 3.
                        if (aw >= 21700)
                        {
                            if (bo == 1)
                            {
                                ((TreeItem)bi.Tag).Payload = new ViewSettings();
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Layout = ReadInt162(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Padding = ReadInt162(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Gap = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Compact = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Margin = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Scale = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Quality = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Limit = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Brightness = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Contrast = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Saturation = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Tint = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Sharpness = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Warmth = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Vibrance = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Exposure = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).Clarity = ReadInt322(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowIcons = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowLabels = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowSizes = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowDates = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowHidden = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowThumbs = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowFolders = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowExtensions = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowPreviews = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowStatus = ReadBoolean2(au, bh);
                                ((ViewSettings)((TreeItem)bi.Tag).Payload).ShowToolbar = ReadBoolean2(au, bh);
                            }
                        }
                        else if (ax || ((TreeItem)bi.Tag).Kind == 1)
                        {
                            ((TreeItem)bi.Tag).Payload = new ViewSettings();
                            ((ViewSettings)((TreeItem)bi.Tag).Payload).Layout = (bo & 7);
                            ((ViewSettings)((TreeItem)bi.Tag).Payload).Gap = (bo >> 4);
                            ((ViewSettings)((TreeItem)bi.Tag).Payload).Compact = (bo & 8) != 0;
                        }
                    }
                    // The modified time is stored as text up to 20700 and as a 64-bit value after
                    // that.
                    if (aw >= 6100)
                    {
                        if (aw <= 20700)
                        {
                            String cn = ReadString2(au, bh);
                            String bp = cn;
                            DateTime bq;
                            // Text that does not parse is dropped without error. A parsed time is
                            // stored as DateTime.ToBinary and also sets FlagPinned.
                            if (cn != Resources.StringTable.GetString0() && DateTime.TryParse(bp, out bq))
                            {
                                ((TreeItem)bi.Tag).Modified = bq.ToBinary();
                                ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | FlagPinned;
                            }
                        }
                        else
                        {
                            ((TreeItem)bi.Tag).Modified = ReadInt642(au, bh);
                        }
                    }
                    // Offset exists only from 20800 on.
                    if (aw >= 20800)
                    {
                        ((TreeItem)bi.Tag).Offset = ReadInt642(au, bh);
                    }
                    // FullPath is always present. The aEO token in it is replaced by az, so stored
                    // paths are resolved against the folder the caller passes in.
                    if ((((TreeItem)bi.Tag).FullPath = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                    {
                        // Up to 21500, a set Order bit 2 replaces the stored path with
                        // CachedString799 followed by |Modified|. If Modified is long.MinValue,
                        // Math.Abs throws, and the catch below ends the load.
                        if (aw <= 21500 && (((TreeItem)bi.Tag).Order & 2) != 0)
                        {
                            ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | ChildrenChangedFlag;
                            ((TreeItem)bi.Tag).FullPath = Resources.StringTable.CachedString799() + Math.Abs(((TreeItem)bi.Tag).Modified).ToString();
                        }
                        ((TreeItem)bi.Tag).FullPath = ((TreeItem)bi.Tag).FullPath.Replace(Resources.StringTable.aEO(), az);
                    }
                    // Name is stored only from 31900 on, and its aEO token is resolved the same
                    // way as in FullPath.
                    if (aw >= 31900)
                    {
                        if ((((TreeItem)bi.Tag).Name = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                        {
                            ((TreeItem)bi.Tag).Name = ((TreeItem)bi.Tag).Name.Replace(Resources.StringTable.aEO(), az);
                        }
                    }
                    // From 20000 on, Length and the file attributes follow. The attributes are
                    // read as a UInt32 and cast through int.
                    if (aw >= 20000)
                    {
                        ((TreeItem)bi.Tag).Length = ReadInt642(au, bh);
                        ((TreeItem)bi.Tag).FileFlags = (FileAttributes)(int)ReadUInt322(au, bh);
                        if (aw >= 21100)
                        {
                            ((TreeItem)bi.Tag).Context.Sequence = ReadInt322(au, bh);
                        }
                        // bt is used only by the single-link layout below. In the 20800 to 30099
                        // range it holds that link's position.
                        long bt = 0L;
                        if (aw >= 20800 && aw < 30100)
                        {
                            bt = ReadInt642(au, bh);
                        }
                        // From 30100 on, a list of linked paths follows. Each path is followed by
                        // its 64-bit position, and the list ends at the first string equal to
                        // GetString0.
                        if (aw >= 30100)
                        {
                            ((TreeItem)bi.Tag).Context.CurrentIndex = ReadInt322(au, bh);
                            String bu;
                            while ((bu = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                            {
                                String bv = bu.Replace(Resources.StringTable.aEO(), az);
                                TreeNode bw = CreateNodeForPath(bv, ExpandableFlag);
                                ((TreeItem)bi.Tag).Context.AddNodeIfAbsent(bw);
                                ((TreeItem)bi.Tag).Context.SetPosition(bv, ReadInt642(au, bh));
                                // From 30200 on, each linked node's Created value is read and
                                // masked with a fixed constant.
                                if (aw >= 30200)
                                {
                                    ((TreeItem)bw.Tag).Created = ReadInt642(au, bh);
                                    ((TreeItem)bw.Tag).Created = ((TreeItem)bw.Tag).Created & -16777217L;
                                }
                                // From 31900 on, each linked node also carries a name, its own
                                // CurrentIndex and a nested list with the same terminator. Nested
                                // items always carry a Created value, since 31900 is above 30200.
                                if (aw >= 31900)
                                {
                                    if ((bu = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                                    {
                                        bu = bu.Replace(Resources.StringTable.aEO(), az);
                                    }
                                    ((TreeItem)bw.Tag).Name = bu;
                                    ((TreeItem)bw.Tag).Context.CurrentIndex = ReadInt322(au, bh);
                                    while ((bu = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                                    {
                                        bv = bu.Replace(Resources.StringTable.aEO(), az);
                                        TreeNode bx = CreateNodeForPath(bv, ExpandableFlag);
                                        ((TreeItem)bw.Tag).Context.AddNodeIfAbsent(bx);
                                        ((TreeItem)bw.Tag).Context.SetPosition(bv, ReadInt642(au, bh));
                                        ((TreeItem)bx.Tag).Created = ReadInt642(au, bh);
                                        ((TreeItem)bx.Tag).Created = ((TreeItem)bx.Tag).Created & -16777217L;
                                        // Each nested item ends with its name. A name equal to
                                        // GetString0 is stored without the token replacement.
                                        if ((bu = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                                        {
                                            bu = bu.Replace(Resources.StringTable.aEO(), az);
                                        }
                                        ((TreeItem)bx.Tag).Name = bu;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Before 30100 there is at most one linked path, positioned at bt. For
                            // versions below 20800 that position stays 0.
                            String by;
                            if ((by = ReadString2(au, bh)) != Resources.StringTable.GetString0())
                            {
                                String bz = by.Replace(Resources.StringTable.aEO(), az);
                                ((TreeItem)bi.Tag).Context.AddNodeIfAbsent(CreateNodeForPath(bz, ExpandableFlag));
                                ((TreeItem)bi.Tag).Context.SetPosition(bz, bt);
                            }
                        }
                    }
                    String bk;
                    // A title equal to GetString6095 starts a multi-line title. The next string is
                    // appended, then each further line is added after a newline until
                    // GetString6096 is read.
                    if ((bk = ReadString2(au, bh)) == Resources.StringTable.GetString6095())
                    {
                        ((TreeItem)bi.Tag).Context.Title += ReadString2(au, bh);
                        while ((bk = ReadString2(au, bh)) != Resources.StringTable.GetString6096())
                        {
                            ((TreeItem)bi.Tag).Context.Title += Environment.NewLine;
                            ((TreeItem)bi.Tag).Context.Title += bk;
                        }
                    }
                    else
                    {
                        ((TreeItem)bi.Tag).Context.Title = bk;
                    }

                    if (aw >= 20000)
                    {
                        // From 20000 on, two id lists follow, each as a count followed by that
                        // many 64-bit ids. A count of 0 reads nothing more.
                        int ca = ReadInt322(au, bh);
                        ulong cb;
                        if (ca != 0)
                        {
                            for (int cc = 0; cc < ca; ++cc)
                            {
                                // A nonzero result from TryInsertEntry keeps the id on the node,
                                // and a result of 2 also sets DirtyFlag on Total.
                                int dn = TryInsertEntry(Entries, Resources.StringTable.awP(), ba, cb = ReadUInt642(au, bh));
                                if (dn != 0)
                                {
                                    ((TreeItem)bi.Tag).Context.ItemIds.Add(cb);
                                }
                                if (dn == 2)
                                {
                                    ((TreeItem)bi.Tag).Total = ((TreeItem)bi.Tag).Total | DirtyFlag;
                                }
                            }
                        }
                        ca = ReadInt322(au, bh);
                        if (ca != 0)
                        {
                            for (int cd = 0; cd < ca; ++cd)
                            {
                                // The second list works the same way, but it fills Hashes and sets
                                // CheckedFlag on a result of 2.
                                int du = TryInsertEntry(Entries, Resources.StringTable.GetString6093(), ba, cb = ReadUInt642(au, bh));
                                if (du != 0)
                                {
                                    ((TreeItem)bi.Tag).Hashes.Add(cb);
                                }
                                if (du == 2)
                                {
                                    ((TreeItem)bi.Tag).Total = ((TreeItem)bi.Tag).Total | CheckedFlag;
                                }
                            }
                        }
                    }
                    else if (((TreeItem)bi.Tag).Kind == 1)
                    {
                        ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | Flag33554432;
                    }
                    ((TreeItem)bi.Tag).Context = InternNode(((TreeItem)bi.Tag).Order, ((TreeItem)bi.Tag).Created, ((TreeItem)bi.Tag).FullPath, ((TreeItem)bi.Tag).Context);
                    // By this point Context has been replaced by the object InternNode returned
                    // for this node's Order, Created and FullPath. Later writes go to that object.
                    if (!ax)
                    {
                        // In streams up to 21500, a non-default color read for a child node is
                        // applied again to the interned Context.
                        if (aw <= 21500 && bj != DefaultColor)
                        {
                            ((TreeItem)bi.Tag).Context.HighlightColor = bj;
                        }
                        // When NestAllDirectly is set or the node has Kind 1, it goes directly under av.
                        // Otherwise it is added under the node stored in av's TreeItem.
                        if (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)bi.Tag).Kind == 1)
                        {
                            av.Nodes.Add(bi);
                        }
                        else
                        {
                            ((TreeItem)av.Tag).Node.Nodes.Add(bi);
                        }
                    }
                    // Streams older than 3000 and nodes with the default color get their color
                    // from ApplyNodeColor. Any other node shows its stored highlight color.
                    if (((TreeItem)bi.Tag).Context.HighlightColor == DefaultColor || aw < 3000)
                    {
                        ((TreeItem)bi.Tag).Context.HighlightColor = DefaultColor;
                        ApplyNodeColor(bi, true, false);
                    }
                    else
                    {
                        bi.ForeColor = ((TreeItem)bi.Tag).Context.HighlightColor;
                    }
                    // When RefreshNodeState reports a change, the node is marked with bd + 1, may
                    // get its Mode set, is recolored and expanded, and bit 1 of ChangeCount
                    // records that something changed.
                    if (RefreshNodeState(bi, (((TreeItem)bi.Tag).Created & 134217728L) != 0L, false, true, fenbeTix.fenbeTix.ExtensionRegistry.epj))
                    {
                        ((TreeItem)bi.Tag).Index = bd + 1;
                        if ((((TreeItem)bi.Tag).Total & AutoExpandFlag) != 0L)
                        {
                            ((TreeItem)bi.Tag).Context.Mode = (bd + 1);
                        }
                        ((TreeItem)bi.Tag).Created = ((TreeItem)bi.Tag).Created | 4611686018427387904L;
                        ApplyNodeColor(bi, false, false);
                        bi.Expand();
                        ChangeCount = ChangeCount | 1;
                    }
                    // While fewer than NodesInFile entries have been counted, the next path is read. Its
                    // children are loaded recursively with the previous path as their parent.
                    // Setting ReadNodePath to GetString20 ends the loop at 109.
                    if (fenbeTix.fenbeTix.NodesInFile != fenbeTix.fenbeTix.NodesRead)
                    {
                        // ce keeps this record's path so that AddNodes can use it as the parent of
                        // the records that follow.
                        String ce = fenbeTix.fenbeTix.ReadNodePath;
                        fenbeTix.fenbeTix.ReadNodePath = fenbeTix.fenbeTix.ReadFolderPath + ReadString2(au, bh);
                        // AddNodes is called only for av, for Kind 1 nodes, or when
                        // NestAllDirectly is set. For any other node, the next record is taken by
                        // this loop if its parent path still equals bc. A false result stops the
                        // load at once.
                        if ((ax || fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)bi.Tag).Kind == 1) && !(bg = AddNodes(au, bi, aw, false, ay, az, ba, bb, ce, bd, be)))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        fenbeTix.fenbeTix.ReadNodePath = Resources.StringTable.GetString20();
                    }
                    // Expanding happens after the children are read, so the nodes are already
                    // present when the node opens.
                    if (bf)
                    {
                        bi.Expand();
                    }
                    // Only the first pass can stand for av, so later records in this loop always
                    // create new nodes.
                    ax = false;
                }
                catch (Exception cg)
                {
                    // Any exception while reading a record is logged with its message and stack
                    // trace. Clearing bg then ends the loop, and nodes already attached stay in
                    // the tree.
                    fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.GetString6097() + cg.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, cg.StackTrace);
                    bg = false;
                }
            }
            // The result is true only if no record failed. Cancelling through the ProgressWindow
            // and a failed AddNodes return false earlier.
            return bg;
        }
    }
}
