/*
 * Serves a docked form that shows a tree of nodes. It copies a subtree out of an archive or off
 * disk into a target folder, keeps a navigation history with a cursor, reads values from either a
 * binary or a line-based text reader, and builds the label, type, size, date and attribute strings
 * for nodes. Most node methods cast TreeNode.Tag to TreeItem and branch on its Kind, Order and the
 * Created, Total and Context.Offset bit fields. ExportTree walks disk folders and passes any path
 * that is not on disk to CopyTree, which runs a counting pass and then an extracting pass over the
 * archive while CopyPhase, IsProgressFixed and TotalBytes describe progress. The lookup methods
 * near the end search ActiveHeader.BaseDirectory for names built from a spec plus suffixes,
 * caching hits in dictionaries keyed by lowercased name, and CopyAssociatedFiles places what they
 * find next to a target.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

using App.Ui;
using App.Dialogs;
using App.FileTree;
using Resources;

namespace Explorer
{
    public partial class NodeHelper : DockForm
    {



        /// <summary>
        /// Makes two passes over every entry of the archive opened for rootdir. Pass 0 only counts
        /// the entries that do not pass clctfile.O() and sums their bqe into bPop. Pass 1 creates
        /// folders and extracts files, passing the pass-0 count so the extractor can report
        /// progress. The method returns false when an extraction fails or an exception is caught.
        /// The finally block resets the three progress fields on every exit path, including the
        /// early return from a failed extraction.
        /// </summary>
        public bool CopyTree(bool apponefolder, string rootdir, string mndxdir, ref string clctmessage, ref int clctfilecount, ref bool clctisnetwork)
        {
            // A single opened archive serves both passes, so entries are enumerated twice from the
            // same object.
            Archive2 clctarchive = fenbeTix.fenbeTix.ItemCatalog.OpenArchive(rootdir, true, true);

            int iarch;

            // The counter starts at 1 and is raised before each extraction, so the first extracted
            // file is passed as 2, the second as 3, and so on.
            int igchild = 1;

            int nPop = 0;

            long bPop = 0;

            ArchiveEntry clctfile;

            // subpath keeps this StringTable.GetString0 value unless apponefolder is set. In that
            // case every entry lands directly under mndxdir and the archive's folder layout is
            // dropped.
            string subpath = StringTable.GetString0();

            // absdir is the prefix cut from each entry path to form subpath. When rootdir is
            // itself the archive root, the cut is at rootdir and the contents land without the
            // root's own name. Otherwise the cut is at rootdir's parent, so the selected folder's
            // own name is kept under mndxdir.
            string absdir = (rootdir == GetLastArchiveRoot(rootdir) ? rootdir : Path.GetDirectoryName(rootdir));

            // These fields are set before the try so that the finally block always has matching
            // state to undo.
            CopyPhase = 0;

            IsProgressFixed = true;

            try
            {
                // Pass 0 must finish before pass 1 so that nPop holds the full file count before
                // the first extraction is reported.
                for (int pop = 0; pop < 2; pop++)
                {
                    // The entry index restarts at zero on each pass.
                    iarch = 0;

                    while (clctarchive.v() != iarch)
                    {
                        clctfile = clctarchive.C(iarch++);

                        // The entry's own path is rebuilt under the archive root, with forward
                        // slashes turned into backslashes so it can be compared with rootdir.
                        string entrypath = GetLastArchiveRoot(rootdir) + StringTable.GetString20() + clctfile.g().Replace('/', '\\');

                        // The test matches when rootdir followed by the separator occurs anywhere
                        // inside entrypath, or when rootdir equals the StringTable.GetString0
                        // value, in which case every entry qualifies.
                        if ((entrypath.IndexOf(rootdir + StringTable.GetString20()) != -1 || rootdir == StringTable.GetString0()))
                        {
                            // Entries that pass O() are handled only in pass 1, where they become
                            // folders. They add nothing to the byte or file totals.
                            if (clctfile.O())
                            {
                                if (pop == 1)
                                {
                                    // For a folder entry the substring drops the last character of
                                    // entrypath. For example, with absdir 10 characters long and
                                    // entrypath 20 characters long, subpath is characters 10 to
                                    // 18. The folder is created only when mndxdir plus subpath
                                    // resolves inside mndxdir and does not exist yet.
                                    if (apponefolder)
                                        subpath = entrypath.Substring(absdir.Length, entrypath.Length - absdir.Length - 1);

                                    // See if directory exists in mndx dir

                                    if (IsWithinFolder(mndxdir, mndxdir + subpath) && !Directory.Exists(mndxdir + subpath))
                                        Directory.CreateDirectory(mndxdir + subpath);
                                }
                            }
                            else if (pop == 0)
                            {
                                // Only non-folder entries count toward TotalBytes and the file
                                // count.
                                bPop += clctfile.bqe;
                                nPop++;
                            }
                            else
                            {
                                // For a file entry, subpath runs from the end of absdir to the end
                                // of the entry's directory, so the file is extracted into the
                                // matching relative folder under mndxdir.
                                if (apponefolder)
                                    subpath = entrypath.Substring(absdir.Length, Path.GetDirectoryName(entrypath).Length - absdir.Length);

                                // The counter advances even when the entry is skipped by the next
                                // check, so skipped files still use up a progress position.
                                igchild++;

                                // A file whose target path resolves outside mndxdir, for example
                                // through parent-folder segments in subpath, is skipped rather
                                // than extracted.
                                if (!IsWithinFolder(mndxdir, mndxdir + subpath))
                                    continue;

                                // A false result from the extractor ends the whole copy at once.
                                // The finally block still clears the progress fields.
                                if (!fenbeTix.fenbeTix.ItemCatalog.ExtractFileWithPrompt(entrypath, mndxdir + subpath, false, true, nPop, igchild, ref clctmessage, ref clctfilecount, ref clctisnetwork, false))
                                    return false;
                            }
                        }
                    }
                    // After pass 0 this publishes the byte total for pass 1. Pass 1 writes the
                    // same value again, since bPop no longer changes.
                    TotalBytes = bPop;
                }

                return true;
            }
            catch (Exception e)
            {
                // The exception is logged twice, first its message with the StringTable.BFz prefix
                // and then its stack trace, before the user sees a modal error box.
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.BFz() + e.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, e.StackTrace);
                MessageDialog msgbox = new MessageDialog(e.Message, StringTable.GetString0(), StringTable.BFT(),
                                           Font, SystemIcons.Error, 3,
                                           DialogResult.None, DialogResult.None, DialogResult.OK);
                // The dialog is shown modally and disposed after it closes. The method then
                // returns false just as a failed extraction does.
                msgbox.ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar;
                msgbox.ShowDialog();
                msgbox.Dispose();
                return false;
            }
            finally
            {
                // Clearing TotalBytes, CopyPhase and IsProgressFixed here undoes the setup made
                // before the try, whether the copy succeeded, failed or threw.
                TotalBytes = 0;
                CopyPhase = 0;
                IsProgressFixed = false;
            }
        }

        /// <summary>
        /// Exports rootdir to mndxdir. A file or folder on disk is copied from disk: a folder's
        /// files and subfolders go under its own name when apponefolder is set, and all into
        /// mndxdir otherwise, over any file of the same name there. Anything else lies inside a zip
        /// and is extracted by CopyTree. A failed copy stops the export and returns false.
        /// </summary>
        public bool ExportTree(bool apponefolder, string rootdir, string mndxdir, ref string clctmessage, ref int clctfilecount, ref bool clctisnetwork)
        {
            // A path that exists as a file is copied straight into mndxdir under its own file
            // name, whichever value apponefolder has.
            if (File.Exists(rootdir))
                return ShellUtils.CopyOrMoveFile(true, true, rootdir, Path.Combine(mndxdir, Path.GetFileName(rootdir)));

            // A path that is neither a file nor a folder on disk is taken to lie inside an
            // archive. The rest of the request goes to CopyTree unchanged.
            if (!Directory.Exists(rootdir))
                return CopyTree(apponefolder, rootdir, mndxdir, ref clctmessage, ref clctfilecount, ref clctisnetwork);

            // With apponefolder set, each level of recursion nests under its own folder name, so
            // the disk layout is kept. Without it, target stays mndxdir at every depth and the
            // whole tree is flattened into one folder.
            string target = apponefolder ? Path.Combine(mndxdir, Path.GetFileName(rootdir)) : mndxdir;
            Directory.CreateDirectory(target);

            // Files are exported before subfolders. Each child recurses with target as its
            // destination, so child files reach the File.Exists branch and child folders come back
            // here.
            foreach (string path in Directory.GetFiles(rootdir).Concat(Directory.GetDirectories(rootdir)))
            {
                // The first failure stops the export. Siblings already copied stay in place, and
                // later siblings are not attempted.
                if (!ExportTree(apponefolder, path, target, ref clctmessage, ref clctfilecount, ref clctisnetwork))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Exports one item of a list selection, a file or a folder with its own name, as
        /// ExportTree does.
        /// </summary>
        public bool RunOnFile(bool apponefolder, string rootdir, string mndxdir, ref string clctmessage, ref int clctfilecount, ref bool clctisnetwork)
        {
            // All work is delegated to ExportTree with the same arguments, including the ref
            // counters shared with the extractor.
            return ExportTree(apponefolder, rootdir, mndxdir, ref clctmessage, ref clctfilecount, ref clctisnetwork);
        }

        /// <summary>
        /// Reports whether target is basedir itself or lies below it, after both are resolved to
        /// absolute paths. A null or empty argument resolves to the current directory.
        /// </summary>
        private static bool IsWithinFolder(string basedir, string target)
        {
            char[] seps = { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Trailing separators are trimmed so that a folder written with and without a final
            // separator compares equal. A drive root such as C:\ becomes C:, and the separator
            // added in the prefix test restores it.
            string full = Path.GetFullPath(string.IsNullOrEmpty(basedir) ? "." : basedir).TrimEnd(seps);
            string path = Path.GetFullPath(string.IsNullOrEmpty(target) ? "." : target).TrimEnd(seps);

            // The comparison ignores case. The separator appended to full keeps a sibling from
            // matching: with basedir C:\out, the path C:\out\a passes and C:\out2\a fails.
            return path.Equals(full, StringComparison.OrdinalIgnoreCase) ||
                   path.StartsWith(full + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        //
        // NODE FUNCTIONS
        //
        public void RecordNavigation(NodeHelper currlist, TreeNode node1, TreeNode node2)
        {
            // When no source node is given, a node2 whose Kind has the 1 bit set or is 0 is
            // recorded with a null source. Every other node2 has its visible parent put in as the
            // source, and that parent may itself be null.
            if (node1 == null)
            {
                if ((((TreeItem)node2.Tag).Kind & 1) != 0 || ((TreeItem)node2.Tag).Kind == 0)
                {
                    AddHistoryEntry(currlist, null, node2);

                    return;
                }
            }

            if (node1 == null)
            {
                node1 = GetVisibleParent(node2);
            }

            AddHistoryEntry(currlist, node1, node2);
        }

        public void AddHistoryEntry(NodeHelper currlist, TreeNode node1, TreeNode node2)
        {
            // ExtractCount acts as the history cursor: entries before it are the past and entries
            // at or after it can be reached going forward. A request equal to the entry just
            // before the cursor is ignored, so repeated selection of the same node adds nothing.
            if (ExtractCount == 0 || !History[ExtractCount - 1].Matches(currlist, node1, node2))
            {
                if (History.Count > ExtractCount)
                {
                    // Recording a new step drops every forward entry after the cursor, so going
                    // back and then on to a different node loses the old forward path.
                    History.RemoveRange(ExtractCount, History.Count - ExtractCount);
                }

                History.Insert(ExtractCount++, new NodeLink(currlist, node1, node2));

                // The history holds at most 50 entries. With 50 entries and the cursor at 50, an
                // insert makes 51. The oldest entry is then removed and the cursor moved back to
                // 50, so it still points just past the newest entry.
                if (History.Count > 50)
                {
                    History.RemoveAt(0);
                    ExtractCount--;
                }
            }
        }

        /// <summary>
        /// Tells whether a node currently sits in a TreeView. For nodes whose Kind lacks the 1 bit,
        /// the visible parent's TreeView is checked instead, and the node itself is used when there
        /// is no such parent. A null node gives false.
        /// </summary>
        public bool IsNodeAttached(TreeNode node)
        {
            if (node != null)
            {
                TreeNode pNode = node;

                if ((((TreeItem)node.Tag).Kind & 1) == 0)
                {
                    if ((pNode = GetVisibleParent(node)) == null)
                    {
                        pNode = node;
                    }
                }

                return pNode.TreeView != null;
            }
            return false;
        }

        /// <summary>
        /// Returns the text before the first StringTable.GetString20 separator. A path that holds
        /// no separator returns the StringTable.GetString0 value, not the whole path.
        /// </summary>
        public static string GetFirstSegment(string path)
        {
            int index = path.IndexOf(StringTable.GetString20());

            if (index != -1)
            {
                return path.Substring(0, index);
            }
            return StringTable.GetString0();
        }

        /// <summary>
        /// Every Read*2 helper below takes the reader as object and casts it by the binary flag:
        /// BinaryReader when true, StreamReader otherwise. A reader of the other type throws
        /// InvalidCastException. In text mode each value is one line of the stream.
        /// </summary>
        public static string ReadString2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadString();
            }
            return ((StreamReader)reader).ReadLine();
        }

        public static byte ReadByte2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadByte();
            }
            // In text mode Convert.ToByte parses the line. A null line at end of stream gives 0, a
            // value above 255 throws OverflowException, and text that is not a number throws
            // FormatException. The numeric helpers below behave the same way for their own ranges.
            return Convert.ToByte(((StreamReader)reader).ReadLine());
        }

        /// <summary>
        /// This helper has no text mode, so the reader must always be a BinaryReader whatever
        /// format the caller is reading.
        /// </summary>
        public static byte[] ReadBytes2(object reader, int count)
        {
            return ((BinaryReader)reader).ReadBytes(count);
        }

        public static short ReadInt162(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadInt16();
            }
            return Convert.ToInt16(((StreamReader)reader).ReadLine());
        }

        public static ushort ReadUInt162(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadUInt16();
            }
            return Convert.ToUInt16(((StreamReader)reader).ReadLine());
        }

        public static int ReadInt322(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadInt32();
            }
            return Convert.ToInt32(((StreamReader)reader).ReadLine());
        }

        public static uint ReadUInt322(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadUInt32();
            }
            return Convert.ToUInt32(((StreamReader)reader).ReadLine());
        }

        public static long ReadInt642(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadInt64();
            }
            return Convert.ToInt64(((StreamReader)reader).ReadLine());
        }

        public static ulong ReadUInt642(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadUInt64();
            }
            return Convert.ToUInt64(((StreamReader)reader).ReadLine());
        }

        public static float ReadSingle2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadSingle();
            }
            // Convert.ToSingle, like the double and decimal helpers below, parses with the current
            // culture, so the decimal separator expected in the line depends on the machine's
            // settings.
            return Convert.ToSingle(((StreamReader)reader).ReadLine());
        }

        public static double ReadDouble2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadDouble();
            }
            return Convert.ToDouble(((StreamReader)reader).ReadLine());
        }

        public static decimal ReadDecimal2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadDecimal();
            }
            return Convert.ToDecimal(((StreamReader)reader).ReadLine());
        }

        public static bool ReadBoolean2(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).ReadBoolean();
            }
            // In text mode every line other than the StringTable.EG value reads as true, including
            // the null returned at end of stream.
            return ((StreamReader)reader).ReadLine() != StringTable.EG();
        }

        /// <summary>
        /// Both branches return -1 when no further character is available. BinaryReader.PeekChar
        /// also returns -1 when the stream cannot seek.
        /// </summary>
        public static int PeekValue(object reader, bool binary)
        {
            if (binary)
            {
                return ((BinaryReader)reader).PeekChar();
            }
            return ((StreamReader)reader).Peek();
        }

        /// <summary>
        /// Closes whichever reader type the binary flag names. The cast must match, as in the read
        /// helpers.
        /// </summary>
        public static void CloseReader(object reader, bool binary)
        {
            if (binary)
            {
                ((BinaryReader)reader).Close();
                return;
            }
            ((StreamReader)reader).Close();
        }

        /// <summary>
        /// Only items whose kind has either of its two lowest bits set, or whose flags do, take
        /// part in name interning. Every other call returns finder unchanged.
        /// </summary>
        public ItemFinder InternNode(int kind, long flags, string name, ItemFinder finder)
        {
            if ((kind & 3) != 0 || (flags & 3L) != 0L)
            {
                // Keys are lowercased, so names differing only in case share one registry slot.
                string key = name.ToLower();

                // With ChildrenChangedFlag set, an unregistered finder yields to any finder
                // already stored under the same name, or is stored itself when the name is free. A
                // finder that is already registered is returned as it is. ContainsValue scans
                // every stored value, so this costs time in proportion to the registry's size.
                if ((flags & ChildrenChangedFlag) != 0L)
                {
                    if (!FindersByKey.ContainsValue(finder))
                    {
                        if (FindersByKey.ContainsKey(key))
                        {
                            return FindersByKey[key];
                        }
                        FindersByKey.Add(key, finder);
                    }
                }
                else if (FindersByKey.ContainsValue(finder))
                {
                    // Without the flag, a registered finder yields a new ItemFinder built from the
                    // one stored under this name, or from itself when none is stored there.
                    return new ItemFinder(FindersByKey.ContainsKey(key) ? FindersByKey[key] : finder);
                }
            }
            return finder;
        }

        /// <summary>
        /// Only expand == true does anything. The first time a form that is neither nested in a
        /// pane nor open is expanded, it is marked open before InitializeComponent runs, so later
        /// calls skip initialization and only activate the content.
        /// </summary>
        public void SetExpanded(bool expand)
        {
            if (expand)
            {
                // The non-short-circuit & evaluates both properties, but the result is the same as
                // && because neither read has a side effect shown here.
                if (!base.IsNestedInPane & !base.IsOpen)
                {
                    base.IsOpen = true;
                    InitializeComponent();
                }
                ActivateContent();
            }
        }

        public void NotifyChanged()
        {
            // Asks the hosting container to redraw this form's tab.
            base.ParentHost.RefreshTab(base.Content);
        }

        /// <summary>
        /// A null node gets the fixed StringTable.BfA text. Otherwise the label is the
        /// StringTable.Fx text, the node's tags, the StringTable.gb text and the node's Text, in
        /// that order.
        /// </summary>
        public static string GetNodeLabel(TreeNode node)
        {
            if (node == null)
            {
                return StringTable.BfA();
            }
            return StringTable.Fx() + BuildNodeTags(node) + StringTable.gb() + node.Text;
        }

        /// <summary>
        /// A Kind of 0 gives only the StringTable.BfD tag. For other kinds, exactly one primary tag
        /// is chosen from the Created bits in the order 4, then 1, then 2, and after that from
        /// Order == 2 or the default. Kind-specific and flag tags are appended afterwards.
        /// </summary>
        public static string BuildNodeTags(TreeNode node)
        {
            string nodetype1 = StringTable.GetString0(), nodetype2 = StringTable.GetString0();

            if (((TreeItem)node.Tag).Kind != 0)
            {
                // The 4 bit takes precedence. Created == 6 gives the StringTable.ajX and
                // StringTable.Bfa tags, while Created == 3 lacks the 4 bit and gives only the
                // StringTable.BfB tag, since the 2 bit is never checked once the 1 bit matches.
                if ((((TreeItem)node.Tag).Created & 4L) != 0)
                {
                    nodetype1 += StringTable.ajX();

                    if ((((TreeItem)node.Tag).Created & 2L) != 0)
                        nodetype1 += StringTable.Bfa();
                }
                else
                if ((((TreeItem)node.Tag).Created & 1L) != 0)
                {
                    nodetype1 += StringTable.BfB();
                }
                else
                if ((((TreeItem)node.Tag).Created & 2L) != 0)
                {
                    nodetype1 += StringTable.Bfa();
                }
                else
                if (((TreeItem)node.Tag).Order == 2)
                {
                    nodetype1 += StringTable.SS();
                }
                else
                {
                    nodetype1 += StringTable.Bfb();

                    // The owner's registered name is looked up only in this default branch, so
                    // nodetype2 stays at the StringTable.GetString0 value for every other branch
                    // when the Kind == 1 suffix is added below.
                    if (fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName.ContainsKey(((TreeItem)node.Tag).Owner) == true)
                        nodetype2 = StringTable.FP() + fenbeTix.fenbeTix.ExtensionRegistry.ItemsByName[((TreeItem)node.Tag).Owner].Name + StringTable.GetString51();
                }

                // Kind 1 and Kind 2 add different suffixes. Only Kind 1 includes the owner text
                // collected above.
                if (((TreeItem)node.Tag).Kind == 1)
                {
                    nodetype1 = nodetype1 + StringTable.gy() + nodetype2;
                }
                if (((TreeItem)node.Tag).Kind == 2)
                {
                    nodetype1 += StringTable.Hi();
                }
                // These three Created flags are checked one after another, so any combination of
                // them appends all the matching tags.
                if ((((TreeItem)node.Tag).Created & 268435456L) != 0)
                {
                    nodetype1 += StringTable.BfC();
                }
                if ((((TreeItem)node.Tag).Created & 134217728L) != 0)
                {
                    nodetype1 += StringTable.Bfc();
                }
                if ((((TreeItem)node.Tag).Created & ArchivedFlag) != 0)
                {
                    nodetype1 += StringTable.xk();
                }
            }
            else
            {
                nodetype1 += StringTable.BfD();
            }

            return nodetype1;
        }

        /// <summary>
        /// Every branch reads node.ImageIndex, so the result equals that property for any Kind or
        /// Created value. The Tag is still cast, so a Tag that is not a TreeItem throws
        /// InvalidCastException.
        /// </summary>
        public static int GetImageIndex(TreeNode node)
        {
            int icolIndex;

            if (((TreeItem)node.Tag).Kind == 2)
            {
                icolIndex = node.ImageIndex;
            }
            else
            if ((((TreeItem)node.Tag).Created & 1L) != 0)
            {
                icolIndex = node.ImageIndex;
            }
            else
            if ((((TreeItem)node.Tag).Created & 2L) != 0)
            {
                icolIndex = node.ImageIndex;
            }
            else
            if ((((TreeItem)node.Tag).Created & 4L) != 0)
            {
                icolIndex = node.ImageIndex;
            }
            else
            {
                icolIndex = node.ImageIndex;
            }

            return icolIndex;
        }

        /// <summary>
        /// Builds the attribute string from the Total, Created and Context.Offset bits. nodetype1
        /// collects the text, and nodetype2 holds the separator to put before the next item that
        /// uses one. nodetype2 starts at the StringTable.GetString0 value and becomes
        /// StringTable.CachedString996 after the first such item, so only later items are preceded
        /// by it. allowdir is set from whether any attribute was added, before the prefixes at the
        /// end are applied.
        /// </summary>
        public string BuildAttributeText(TreeNode node, ref bool allowdir)
        {
            string nodetype1 = StringTable.GetString0(), nodetype2 = StringTable.GetString0();

            // The pinned, Flag1024 and similar markers in this first group are appended without a
            // separator, so they run straight into the text that follows.
            if ((((TreeItem)node.Tag).Total & FlagPinned) != 0)
            {
                nodetype1 += StringTable.Bfd();
            }

            // Only one of these three branches applies. Flag1024 in Total takes precedence over
            // the Created bits under the 393216 mask, and those take precedence over Flag524288.
            if ((((TreeItem)node.Tag).Total & Flag1024) != 0)
            {
                nodetype1 += StringTable.BfE();
            }
            else
            if ((((TreeItem)node.Tag).Created & 393216L) != 0)
            {
                nodetype1 += StringTable.Bfe();
            }
            else
            if ((((TreeItem)node.Tag).Created & Flag524288) != 0)
            {
                nodetype1 += StringTable.BfF();
            }

            if ((((TreeItem)node.Tag).Created & 134217728L) != 0)
            {
                nodetype1 += StringTable.Bff();
            }

            if ((((TreeItem)node.Tag).Total & Flag2048) != 0)
            {
                nodetype1 += StringTable.BfG();
            }

            // Bit 1 of Total, then bit 2, then the remaining case choose one main state. Under bit
            // 2, any of the three lowest Created bits selects StringTable.SV instead of
            // StringTable.Bfg. Only the last case also checks the archive flags and IsOutsideRoot.
            if ((((TreeItem)node.Tag).Total & 1L) != 0)
            {
                nodetype1 += StringTable.Sv();
                nodetype2 = StringTable.CachedString996();
            }
            else if ((((TreeItem)node.Tag).Total & 2L) != 0)
            {
                if ((((TreeItem)node.Tag).Created & 7L) != 0)
                {
                    nodetype1 += StringTable.SV();
                    nodetype2 = StringTable.CachedString996();
                }
                else
                {
                    nodetype1 += StringTable.Bfg();
                    nodetype2 = StringTable.CachedString996();
                }
            }
            else
            {
                if ((((TreeItem)node.Tag).Total & Flag4294967296) != 0)
                {
                    nodetype1 += StringTable.BfH();
                }
                else if ((((TreeItem)node.Tag).Total & ArchiveFlag) != 0)
                {
                    nodetype1 += StringTable.Bfh();
                }

                if (IsOutsideRoot(node))
                {
                    nodetype1 += StringTable.BfI();
                }
            }

            // When Flag2199023255552 is set in Context.Offset, its text is added after the pending
            // separator. The other Offset marker and the inside-root check in the else branch are
            // then skipped.
            if ((((TreeItem)node.Tag).Context.Offset & Flag2199023255552) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.Bfi();
                nodetype2 = StringTable.CachedString996();
            }
            else
            {
                if ((((TreeItem)node.Tag).Context.Offset & Flag34359738368) != 0)
                {
                    nodetype1 += StringTable.BfJ();
                }

                // The inside-root marker needs a CurrentName that differs from the
                // StringTable.GetString0 value and that IsInsideRoot accepts with its second
                // argument false.
                if (((TreeItem)node.Tag).Context.CurrentName != StringTable.GetString0() && IsInsideRoot(((TreeItem)node.Tag).Context.CurrentName, false))
                {
                    nodetype1 += StringTable.Bfj();
                }
            }

            if ((((TreeItem)node.Tag).Total & Flag1099511627776) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfK();
                nodetype2 = StringTable.CachedString996();
            }
            else if ((((TreeItem)node.Tag).Total & ExpandableFlag) != 0)
            {
                nodetype1 += StringTable.Bfk();
            }

            if ((((TreeItem)node.Tag).Total & Flag4398046511104) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfL();
                nodetype2 = StringTable.CachedString996();
            }

            // Flag16 and the Total 4 bit are exclusive, with Flag16 preferred. Order == 2 swaps
            // the StringTable.Su text for StringTable.Bfl.
            if ((((TreeItem)node.Tag).Total & Flag16) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + (((TreeItem)node.Tag).Order != 2 ? StringTable.Su() : StringTable.Bfl());
                nodetype2 = StringTable.CachedString996();
            }
            else if ((((TreeItem)node.Tag).Total & 4L) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.St();
                nodetype2 = StringTable.CachedString996();
            }

            // Only the first of ExpandFlag, Flag64 and the Total 8 bit that is set contributes, in
            // that order.
            if ((((TreeItem)node.Tag).Total & ExpandFlag) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.SU();
                nodetype2 = StringTable.CachedString996();
            }
            else if ((((TreeItem)node.Tag).Total & Flag64) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfM();
                nodetype2 = StringTable.CachedString996();
            }
            else if ((((TreeItem)node.Tag).Total & 8L) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.Bfm();
                nodetype2 = StringTable.CachedString996();
            }

            if ((((TreeItem)node.Tag).Total & DirtyFlag) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfN();
                nodetype2 = StringTable.CachedString996();
            }
            if ((((TreeItem)node.Tag).Total & CheckedFlag) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.Bfn();
                nodetype2 = StringTable.CachedString996();
            }
            if ((((TreeItem)node.Tag).Context.Offset & AutoExpandFlag) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfO();
                nodetype2 = StringTable.CachedString996();
            }
            if ((((TreeItem)node.Tag).Total & Flag17592186044416) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.Bfo();
                nodetype2 = StringTable.CachedString996();
            }
            if ((((TreeItem)node.Tag).Context.Offset & Flag140737488355328) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.BfP();
                nodetype2 = StringTable.CachedString996();
            }
            // This last item of the group leaves nodetype2 unchanged, because the bracketed group
            // below resets it and nothing else reads it afterwards.
            if ((((TreeItem)node.Tag).Total & Flag70368744177664) != 0)
            {
                nodetype1 = nodetype1 + nodetype2 + StringTable.Bfp();
            }

            // The bracketed group runs when any bit under these two masks is set. StringTable.Gl
            // goes before the first item and StringTable.GB between later items, and
            // StringTable.BfR closes the group once the items are written.
            if ((((TreeItem)node.Tag).Context.Offset & 25903104L) != 0 || (((TreeItem)node.Tag).Total & 41193472L) != 0)
            {
                nodetype2 = StringTable.Gl();

                if ((((TreeItem)node.Tag).Total & EditedFlag) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.si();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & Flag262144) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.aZt();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & Flag33554432) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.BfQ();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & Flag1048576) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.sJ();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & ArchivedFlag) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.Ev();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & Flag4194304) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.ajp();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & BoldFlag) != 0)
                {
                    // As in the Flag16 case, Order == 2 selects the StringTable.SS text in place
                    // of StringTable.Hg.
                    nodetype1 = nodetype1 + nodetype2 + (((TreeItem)node.Tag).Order != 2 ? StringTable.Hg() : StringTable.SS());
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & ChildrenChangedFlag) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.HG();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & Flag16384) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.Bfq();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & Flag131072) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.aLo();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & Flag524288) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.CachedString871();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Context.Offset & Flag8388608) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.ajN();
                    nodetype2 = StringTable.GB();
                }
                if ((((TreeItem)node.Tag).Total & Flag32768) != 0)
                {
                    nodetype1 = nodetype1 + nodetype2 + StringTable.wJ();
                }

                nodetype1 += StringTable.BfR();
            }

            // allowdir is true exactly when some attribute was added above. The Created prefixes
            // below do not affect it.
            allowdir = (nodetype1 != StringTable.GetString0());

            // Each prefix is put in front of the text built so far, so a later check lands in
            // front of an earlier one. With ExpandFlag and Flag8388608 both set in Created, the
            // string begins with the StringTable.BfS text followed by the StringTable.Bfr text.
            if ((((TreeItem)node.Tag).Created & ExpandFlag) != 0)
            {
                nodetype1 = StringTable.Bfr() + nodetype1;
            }

            if ((((TreeItem)node.Tag).Created & Flag8388608) != 0)
            {
                nodetype1 = StringTable.BfS() + nodetype1;
            }

            if ((((TreeItem)node.Tag).Created & Flag4294967296) != 0)
            {
                nodetype1 = StringTable.Bfs() + nodetype1;
            }

            if ((((TreeItem)node.Tag).Created & Flag1099511627776) != 0)
            {
                nodetype1 = StringTable.BfT() + nodetype1;
            }

            // The Created bits under this mask must equal ExpandableFlag exactly. Overlapping with
            // it is not enough, so other bits of the mask being set as well leaves the
            // StringTable.Bft prefix out.
            if ((((TreeItem)node.Tag).Created & 25769803776L) == ExpandableFlag)
            {
                nodetype1 = StringTable.Bft() + nodetype1;
            }

            return nodetype1;
        }

        /// <summary>
        /// Fills size, type and date for a tree node. Kind 2 nodes with Order 1 get all three from
        /// the TreeItem. Kind 2 nodes with any Order other than 1 or 2 leave the three ref
        /// arguments as the caller passed them.
        /// </summary>
        public static void GetItemDetails(TreeNode node, ref string flsize, ref string fltype, ref string fldate)
        {
            if (((TreeItem)node.Tag).Kind == 2)
            {
                if (((TreeItem)node.Tag).Order == 1)
                {
                    // Length is cast to float before formatting, so sizes above 16,777,216 bytes
                    // are rounded to the nearest float value. The display keeps one decimal, so
                    // this rounding rarely shows.
                    flsize = fenbeTix.fenbeTix.FormatFileSize((float)((TreeItem)node.Tag).Length, 1024, StringTable.BFx(), 1);

                    fltype = fenbeTix.fenbeTix.GetRegisteredFileType(Path.GetExtension(((TreeItem)node.Tag).FullPath));

                    if ((((TreeItem)node.Tag).Created & ArchivedFlag) != 0)
                        fltype += StringTable.xk();

                    // Modified holds the binary form of a DateTime, decoded with
                    // DateTime.FromBinary, which also restores its Kind, before it is formatted
                    // with the configured DateFormat.
                    fldate = DateTime.FromBinary(((TreeItem)node.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat);
                }
                else
                if (((TreeItem)node.Tag).Order == 2)
                {
                    flsize = StringTable.GetString0();
                    fltype = BuildNodeTags(node);
                    fldate = DateTime.FromBinary(((TreeItem)node.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat);
                }
            }
            else
            {
                flsize = StringTable.GetString0();
                fltype = BuildNodeTags(node);
                // Non-Kind-2 nodes get a date only when FullPath differs from the
                // StringTable.GetString0 value. Otherwise the date is set to that value rather
                // than left untouched.
                if (((TreeItem)node.Tag).FullPath != StringTable.GetString0())
                    fldate = DateTime.FromBinary(((TreeItem)node.Tag).Modified).ToString(fenbeTix.fenbeTix.DateFormat);
                else
                    fldate = StringTable.GetString0();
            }
        }

        /// <summary>
        /// Fills the same three fields from the file system. A path that is neither a file nor a
        /// folder leaves all three ref arguments unchanged.
        /// </summary>
        public static void GetPathDetails(string refpath, ref string flsize, ref string fltype, ref string fldate)
        {
            if (File.Exists(refpath) == true)
            {
                FileInfo fileI = new FileInfo(refpath);

                flsize = fenbeTix.fenbeTix.FormatFileSize((float)fileI.Length, 1024, StringTable.BFx(), 1);
                fltype = fenbeTix.fenbeTix.GetRegisteredFileType(Path.GetExtension(refpath));
                fldate = fileI.LastWriteTime.ToString(fenbeTix.fenbeTix.DateFormat);
            }
            else
            if (Directory.Exists(refpath) == true)
            {
                DirectoryInfo dirI = new DirectoryInfo(refpath);

                flsize = StringTable.GetString0();
                // Folders get no size and the fixed StringTable.gy text as their type.
                fltype = StringTable.gy();
                fldate = dirI.LastWriteTime.ToString(fenbeTix.fenbeTix.DateFormat);
            }
        }

        public void GetNodeNames(TreeNode node, ref string filename, ref string directory)
        {
            // A file whose path Reset title emptied has neither name nor folder.
            if (((TreeItem)node.Tag).Order == 1 && ((TreeItem)node.Tag).FullPath != StringTable.GetString0())
            {
                filename = Path.GetFileName(((TreeItem)node.Tag).FullPath);

                // Path.GetDirectoryName returns null for a root path, so directory can come back
                // null here and in the Order == 2 branch.
                directory = Path.GetDirectoryName(((TreeItem)node.Tag).FullPath);
            }
            else
            if (((TreeItem)node.Tag).Order == 2)
            {
                filename = Path.GetFileName(((TreeItem)node.Tag).FullPath);

                directory = Path.GetDirectoryName(((TreeItem)node.Tag).FullPath);
            }
            else
            if ((((TreeItem)node.Tag).Created & 6L) == 6L)
            {
                filename = StringTable.GetString0();

                directory = StringTable.GetString0();

                if (((TreeItem)node.Tag).Context.ItemIds.Count != 0)
                {
                    ulong tnumb = ((TreeItem)node.Tag).Context.ItemIds[0];

                    ClassDataControl.NodeEntry pimage;

                    if ((pimage = ClassDataControl.FindEntryById(tnumb, PrimaryEntries)) != null || (pimage = ClassDataControl.FindEntryById(tnumb, SecondaryItems)) != null)
                    {
                        directory = pimage.Path;
                    }
                }
            }
            else
            if (((TreeItem)node.Tag).Kind == 1)
            {
                filename = StringTable.GetString0();

                directory = ((TreeItem)node.Tag).FullPath;
            }
            else
            {
                filename = StringTable.GetString0();

                directory = StringTable.GetString0();
            }
        }

        /// <summary>
        /// With NestAllDirectly set, or for Kind 1 nodes, the TreeView path is used, joined by the
        /// TreeView's PathSeparator. A Kind 2 node with a parent instead takes its path from the
        /// parent's Tag, which is cast to TreeNode, not TreeItem. All other cases return the
        /// StringTable.GetString0 value.
        /// </summary>
        public static string GetNodeFullPath(TreeNode node)
        {
            if (node != null)
            {
                if (fenbeTix.fenbeTix.NestAllDirectly || ((TreeItem)node.Tag).Kind == 1)
                {
                    return node.FullPath;
                }
                if (((TreeItem)node.Tag).Kind == 2 && node.Parent != null)
                {
                    return ((TreeNode)node.Parent.Tag).FullPath + StringTable.GetString20() + node.Text;
                }
            }
            return StringTable.GetString0();
        }

        /// <summary>
        /// Builds a key by walking from node up to the root. Each level puts its Index and Text and
        /// the StringTable.GetString20 separator in front of the text built so far. node2 is used
        /// only at the first level, because the recursion passes null. For a node at index 1 named
        /// b under a root at index 0 named a, the key reads 0a, separator, 1b, separator, then the
        /// node2 part and extend.
        /// </summary>
        public static string BuildPathKey(TreeNode node, TreeNode node2, string extend)
        {
            if (node != null)
            {
                // node2 adds its Text only when it differs from node. Its Index is included too
                // when Created lacks both the 2 and 4 bits or when node2 is a visible root.
                return BuildPathKey(node.Parent, null, node.Index.ToString() + node.Text + StringTable.GetString20() + (node2 != null && node != node2 ? ((((TreeItem)node2.Tag).Created & 6L) == 0 || IsVisibleRoot(node2) ? node2.Index.ToString() : StringTable.GetString0()) + node2.Text : StringTable.GetString0()) + extend);
            }

            return extend;
        }

        /// <summary>
        /// Searches directory1 and then each subfolder, depth first, for filename1. Without a list,
        /// the first hit is returned, and a file in a folder wins over one in its subfolders. With
        /// a list, every hit is added once and the search covers the whole tree, so the
        /// StringTable.GetString0 value is always returned.
        /// </summary>
        public static string FindFileRecursive(string directory1, string filename1, List<string> gkxfmdetect)
        {
            string pathname;

            pathname = directory1 + StringTable.GetString20() + filename1;

            if (File.Exists(pathname) == true)
            {
                if (gkxfmdetect != null)
                {
                    if (!gkxfmdetect.Contains(pathname))
                        gkxfmdetect.Add(pathname);
                }
                else
                {
                    return pathname;
                }
            }

            // GetDirectories throws when directory1 does not exist or cannot be read. The
            // exception is not caught here, so it reaches the caller.
            DirectoryInfo dir = new DirectoryInfo(directory1);

            foreach (DirectoryInfo dirinfo in dir.GetDirectories())
            {
                if ((pathname = FindFileRecursive(dirinfo.FullName, filename1, gkxfmdetect)) != StringTable.GetString0())
                {
                    return pathname;
                }
            }

            return StringTable.GetString0();
        }

        /// <summary>
        /// Fills dictInstall with every file under directory, keyed by lowercased file name, each
        /// key listing all full paths with that name. Subfolders are indexed before the folder's
        /// own files. icount is raised by one per file and adds to whatever count the caller passed
        /// in.
        /// </summary>
        public static void IndexFiles(ref int icount, string directory, Dictionary<string, List<string>> dictInstall)
        {
            DirectoryInfo directoryinfo = new DirectoryInfo(directory);

            foreach (DirectoryInfo dirinfo in directoryinfo.GetDirectories())
            {
                IndexFiles(ref icount, dirinfo.FullName, dictInstall);
            }

            foreach (FileInfo metainfo in directoryinfo.GetFiles())
            {
                string lowerfilename = Path.GetFileName(metainfo.FullName).ToLower();

                if (dictInstall.ContainsKey(lowerfilename))
                {
                    dictInstall[lowerfilename].Add(metainfo.FullName);
                }
                else
                {
                    dictInstall.Add(lowerfilename, new List<string> { metainfo.FullName });
                }

                icount = icount + 1;
            }
        }

        public static string FindFileIndexed(string directory1, string filename1, Dictionary<string, List<string>> dictInstalled, bool isupdate, bool isnew)
        {
            // When isnew and isupdate are both set, a name already in the dictionary is answered
            // from the first stored path without touching the disk. That stored path may be the
            // StringTable.GetString0 value placed by the miss branch below, which is also the
            // not-found result.
            if (isnew && isupdate && dictInstalled != null && dictInstalled.ContainsKey(filename1.ToLower()))
            {
                return dictInstalled[filename1.ToLower()][0];
            }

            string pathname = directory1 + StringTable.GetString20() + filename1;

            if (File.Exists(pathname))
            {
                // With a dictionary, a hit is recorded under its lowercased name. It is returned
                // only when isupdate is set. Otherwise the search goes on into subfolders, so
                // every copy of the name gets recorded, and the method ends by returning the
                // StringTable.GetString0 value.
                if (dictInstalled != null)
                {
                    string lowerfilename = Path.GetFileName(pathname).ToLower();

                    if (dictInstalled.ContainsKey(lowerfilename))
                    {
                        dictInstalled[lowerfilename].Add(pathname);
                    }
                    else
                    {
                        dictInstalled.Add(lowerfilename, new List<string> { pathname });
                    }

                    if (isupdate)
                        return pathname;
                }
                else
                {
                    return pathname;
                }
            }

            DirectoryInfo directoryinfo = new DirectoryInfo(directory1);

            foreach (DirectoryInfo dirinfo in directoryinfo.GetDirectories())
            {
                // Recursive calls pass isnew as false, so the cache shortcut and the miss record
                // apply only at the top level.
                if ((pathname = FindFileIndexed(dirinfo.FullName, filename1, dictInstalled, isupdate, false)) != StringTable.GetString0())
                {
                    return pathname;
                }
            }

            // A miss at the top level with both flags set stores the StringTable.GetString0 value
            // under the name, so the next call with both flags returns at once instead of walking
            // the folder tree again.
            if (isnew && isupdate && dictInstalled != null)
            {
                if (!dictInstalled.ContainsKey(filename1.ToLower()))
                    dictInstalled.Add(filename1.ToLower(), new List<string> { StringTable.GetString0() });
            }

            return StringTable.GetString0();
        }

        /// <summary>
        /// Once the filter gate passes, tries filename plus each install suffix in turn. When
        /// dictMeta is given, this only copies matching dictMeta lists into dictInstalled, which
        /// must then be non-null, and finds nothing. Otherwise it searches the base directory and
        /// may read a companion file. When no suffix yields a path, skmetainfo is returned,
        /// including when skmetainfo is null. A failed gate gives the StringTable.GetString0 value.
        /// </summary>
        public string FindMatchingPath(bool ispath, bool isupdrep, bool isupd, bool isnew, string mndxfolder, Dictionary<string, List<string>> dictInstalled,
                                                     List<string> installdirs, Dictionary<string, List<string>> dictMeta, string skmetapath, string skmetainfo, out bool ismeta)
        {
            ismeta = false;

            if (ActiveHeader.ScanEnabled && mndxfolder != StringTable.GetString0() && skmetapath != StringTable.GetString0())
            {
                // Flag bit 0x1000 of ActiveHeader.Priority is used for path lookups and 0x2000
                // otherwise. Its result goes to MatchesFilter as the last argument.
                if (fenbeTix.fenbeTix.MatchesFilter(mndxfolder, skmetapath + StringTable.ff(), RegexOptions.IgnoreCase,
                                            false, (ActiveHeader.Priority & (ispath ? 0x00001000 : 0x00002000)) != 0))
                {
                    if (skmetainfo != null)
                    {
                        // Path lookups drop the extension of skmetapath before suffixes are added,
                        // while other lookups keep the full file name.
                        string filename = ispath ? Path.GetFileNameWithoutExtension(skmetapath) : Path.GetFileName(skmetapath);
                        string filepath = StringTable.GetString0();

                        string defpath2;

                        foreach (string upddir in installdirs)
                        {
                            if (dictMeta != null)
                            {
                                string metafile = (filename + upddir).ToLower();

                                if (dictMeta.ContainsKey(metafile) && !dictInstalled.ContainsKey(metafile))
                                    dictInstalled.Add(metafile, dictMeta[metafile]);

                                if (isupd)
                                {
                                    // With isupd, the StringTable.FO-suffixed name is carried over
                                    // from dictMeta as well as the plain one.
                                    metafile += StringTable.FO();

                                    if (dictMeta.ContainsKey(metafile) && !dictInstalled.ContainsKey(metafile))
                                        dictInstalled.Add(metafile, dictMeta[metafile]);
                                }
                            }
                            else
                            {
                                if (Directory.Exists(ActiveHeader.BaseDirectory))
                                {
                                    // isnew is passed as both isupdate and isnew, so the cache
                                    // shortcut and the miss record apply only for new lookups. A
                                    // plain hit is returned at once unless isupd is set, in which
                                    // case the FO-suffixed companion is still checked and may
                                    // replace it.
                                    if ((filepath = FindFileIndexed(ActiveHeader.BaseDirectory, filename + upddir, dictInstalled, isnew, isnew)) != StringTable.GetString0() && !isupd)
                                    {
                                        return filepath;
                                    }

                                    if ((defpath2 = FindFileIndexed(ActiveHeader.BaseDirectory, filename + upddir + StringTable.FO(), dictInstalled, isnew, isnew)) != StringTable.GetString0())
                                    {
                                        string pathname;

                                        // With isupdrep, the companion's own path is used and
                                        // ismeta becomes true. Otherwise ismeta is true only when
                                        // reading the start of the companion through
                                        // ShellUtils.ReadFileHead gives text, and that text
                                        // becomes the result.
                                        if ((ismeta = isupdrep) == true)
                                            filepath = defpath2;
                                        else
                                        if ((ismeta = (pathname = ShellUtils.ReadFileHead(defpath2, 1000)) != StringTable.GetString0()) == true)
                                            filepath = pathname;
                                    }
                                }
                            }

                            // filepath is never reset, but a non-blank value returns here within
                            // the same iteration, so each suffix starts from the
                            // StringTable.GetString0 value.
                            if (filepath != StringTable.GetString0())
                                return filepath;
                        }
                    }

                    return skmetainfo;
                }
            }

            return StringTable.GetString0();
        }

        /// <summary>
        /// Uses the same gate as FindMatchingPath but checks fixed paths under the base directory
        /// instead of searching. A plain file returns its path, a StringTable.FO companion returns
        /// the text read from its start when that text differs from the StringTable.GetString0
        /// value, and defaultpath is returned when no suffix gives a result.
        /// </summary>
        public string FindInSearchPaths(bool ispath, string mndxfolder, List<string> installdirs, string skmetapath, string defaultpath)
        {
            if (ActiveHeader.ScanEnabled && mndxfolder != StringTable.GetString0() && skmetapath != StringTable.GetString0())
            {
                if (fenbeTix.fenbeTix.MatchesFilter(mndxfolder, skmetapath + StringTable.ff(), RegexOptions.IgnoreCase,
                                            false, (ActiveHeader.Priority & (ispath ? 0x00001000 : 0x00002000)) != 0))
                {
                    string folderpath = ActiveHeader.BaseDirectory + StringTable.GetString20() + (ispath ? Path.GetFileNameWithoutExtension(skmetapath) : Path.GetFileName(skmetapath));

                    foreach (string upddir in installdirs)
                    {
                        if (File.Exists(folderpath + upddir))
                        {
                            return folderpath + upddir;
                        }

                        if (File.Exists(folderpath + upddir + StringTable.FO()))
                        {
                            string folderline;

                            if ((folderline = ShellUtils.ReadFileHead(folderpath + upddir + StringTable.FO(), 1000)) != StringTable.GetString0())
                            {
                                return folderline;
                            }
                        }
                    }
                    return defaultpath;
                }
            }

            return StringTable.GetString0();
        }

        /// <summary>
        /// Does nothing unless scanning is enabled and ActiveHeader.Mode is not 0. Two lookups run
        /// in order, first with TertiaryTokens and then with QuaternaryTokens. Each match is placed
        /// under the base directory, named after targetname with the extension of the found path,
        /// but only where no item of that name exists yet.
        /// </summary>
        public void CopyAssociatedFiles(bool toRoot, string targetname, string filenamespec)
        {
            if (ActiveHeader.ScanEnabled && ActiveHeader.Mode != 0)
            {
                string defpath1;

                bool isMeta;

                // The null dictionary makes FindFileIndexed return the first match on disk.
                // Passing the StringTable.GetString0 value as skmetainfo means a passed gate with
                // no match gives that same value, which the comparison skips.
                if ((defpath1 = this.FindMatchingPath(toRoot, false, false, false, toRoot ? ActiveHeader.PrimaryEntries : ActiveHeader.SecondaryEntries, null,
                                  ActiveHeader.TertiaryTokens, null, filenamespec, StringTable.GetString0(), out isMeta)) != StringTable.GetString0())
                {
                    string skfolderloc = ActiveHeader.BaseDirectory + StringTable.GetString20() +
                                        (toRoot ? Path.GetFileNameWithoutExtension(targetname) : Path.GetFileName(targetname)) +
                                                     Path.GetExtension(defpath1);

                    // toRoot selects the existence test: a file test when true, a folder test when
                    // false. The item found is handed to ShellUtils.CopyOrMoveFile in mode 1 and
                    // to ShellUtils.RenameFileSafe in mode 2. Any other mode does nothing.
                    if (toRoot ? !File.Exists(skfolderloc) : !Directory.Exists(skfolderloc))
                    {
                        if (ActiveHeader.Mode == 1)
                        {
                            ShellUtils.CopyOrMoveFile(true, true, defpath1, skfolderloc);
                        }
                        else
                        if (ActiveHeader.Mode == 2)
                        {
                            ShellUtils.RenameFileSafe(defpath1, skfolderloc);
                        }
                    }
                }
                if ((defpath1 = this.FindMatchingPath(toRoot, false, false, false, toRoot ? ActiveHeader.PrimaryEntries : ActiveHeader.SecondaryEntries, null,
                                  ActiveHeader.QuaternaryTokens, null, filenamespec, StringTable.GetString0(), out isMeta)) != StringTable.GetString0())
                {
                    // Unlike the first lookup, this name always drops targetname's extension,
                    // whatever toRoot is.
                    string skreftargetloc = ActiveHeader.BaseDirectory + StringTable.GetString20() +
                                               Path.GetFileNameWithoutExtension(targetname) + Path.GetExtension(defpath1);

                    if (toRoot ? !File.Exists(skreftargetloc) : !Directory.Exists(skreftargetloc))
                    {
                        if (ActiveHeader.Mode == 1)
                        {
                            ShellUtils.CopyOrMoveFile(true, true, defpath1, skreftargetloc);
                            return;
                        }
                        else
                        if (ActiveHeader.Mode == 2)
                        {
                            ShellUtils.RenameFileSafe(defpath1, skreftargetloc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the list in order and returns the first node whose TreeItem.FullPath equals
        /// strpath, ignoring case, or null when none does.
        /// </summary>
        public static TreeNode FindNodeByPath(List<TreeNode> ltnd, string strpath)
        {
            foreach (TreeNode tnd in ltnd)
            {
                if (((TreeItem)tnd.Tag).FullPath.Equals(strpath, StringComparison.OrdinalIgnoreCase))
                {
                    return tnd;
                }
            }
            return null;
        }
    }
}
