/*
 * Extends the NodeHelper dock form with helpers for tree nodes whose Tag holds a TreeItem with
 * bit-flag fields (Created, Total), a Kind, an Order and a linked second collection of nodes
 * (TreeItem.Node). FindAdjacentNode is the shared stepping function. Most walkers here (counting,
 * indexing, marking, flag clearing) start at a root, step through its subtree in pre-order until
 * it returns null, and stop after the first node when their walk flag is false. Other members
 * build overlay icons from the flag bits and cache them in IconLookup, recompute child flags and
 * colours, file NodeEntry lists under groups keyed by 64-bit ids, rebuild tree nodes from such
 * lists, and read or write saved state. Long walks show the wait cursor and then restore the
 * cursor that was active before.
 */
namespace Explorer;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Resources;

public partial class NodeHelper : DockForm
{



    /// <summary>
    /// Builds a suffix from the node's flag bits, adding one StringTable piece for each condition
    /// that holds, and returns an icon index with the matching overlays. If no condition holds, the
    /// suffix stays empty and av is returned unchanged. Otherwise the composed icon is cached in
    /// IconLookup under a key made of a fixed prefix, av and the lowercased suffix, so a later call
    /// with the same base index and flags reuses it. Example: av = 5 with only the first two
    /// conditions gives the key prefix + "5" + lower(piece6073 + piece6074).
    /// </summary>
    public int ResolveIconIndex(TreeNode au, int av)
    {
        string aw = StringTable.GetString0();
        bool bf = false;
        bool bg = false;
        bool bh = false;

        // ax needs a non-null path, Kind 2 and an extension equal to String548, ignoring case.
        // Path.GetExtension includes the leading dot.
        var ax = ((TreeItem)au.Tag).FullPath != null && ((TreeItem)au.Tag).Kind == 2 && Path.GetExtension(((TreeItem)au.Tag).FullPath).Equals(StringTable.String548(), StringComparison.OrdinalIgnoreCase);
        if (ax)
        {
            aw += StringTable.GetString6073();
        }

        var ay = (((TreeItem)au.Tag).Created & 4294967296L) != 0L;
        if (ay)
        {
            aw += StringTable.GetString6074();
        }

        var az = (((TreeItem)au.Tag).Created & 1099511627776L) != 0L;
        if (az)
        {
            aw += StringTable.GetString6075();
        }

        var ba = (((TreeItem)au.Tag).Created & 65536L) != 0L;
        if (ba)
        {
            aw += StringTable.GetString6076();
        }

        // Mask 536870916 is 4 plus 536870912. Comparing with 4 needs bit 4 set and the 536870912
        // bit clear, while the next test needs both bits set. If Owner is empty, neither test
        // passes.
        var bb = ((((TreeItem)au.Tag).Created & 536870916L) == 4L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0());
        if (bb)
        {
            aw += StringTable.GetString6077();
        }

        var bc = ((((TreeItem)au.Tag).Created & 536870916L) == 536870916L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0());
        if (bc)
        {
            aw += StringTable.GetString6078();
        }

        var bd = (((TreeItem)au.Tag).Created & 2L) != 0L && ((TreeItem)au.Tag).Owner != StringTable.GetString0();
        if (bd)
        {
            aw += StringTable.GetString6079();
        }

        // Mask 268435457 is 1 plus 268435456. The four tests split nodes that have bit 1 by
        // whether 268435456 is also set and by HasFlag(au, 1, false). The else-chain keeps the
        // cases exclusive, and both HasFlag-true cases set bf and add the same piece 6081.
        var be = ((((TreeItem)au.Tag).Created & 268435457L) == 1L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0()) && HasFlag(au, 1L, false) == false;
        if (be)
        {
            aw += StringTable.GetString6080();
        }
        else
        {
            bf = ((((TreeItem)au.Tag).Created & 268435457L) == 1L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0()) && HasFlag(au, 1L, false);
            if (bf)
            {
                aw += StringTable.GetString6081();
            }
            else
            {
                bg = ((((TreeItem)au.Tag).Created & 268435457L) == 268435457L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0()) && HasFlag(au, 1L, false) == false;
                if (bg)
                {
                    aw += StringTable.GetString6082();
                }
                else
                {
                    bf = ((((TreeItem)au.Tag).Created & 268435457L) == 268435457L) & (((TreeItem)au.Tag).Owner != StringTable.GetString0()) && HasFlag(au, 1L, false);
                    if (bf)
                    {
                        aw += StringTable.GetString6081();
                    }
                }
            }
        }

        var bi = (((TreeItem)au.Tag).Created & 134217728L) != 0L;
        if (bi)
        {
            aw += StringTable.GetString6083();
        }

        var bn = (((TreeItem)au.Tag).Created & 32L) != 0L;
        if (bn)
        {
            aw += StringTable.GetString6084();
        }

        bool bj;
        // bj is tested only for Kind 2 items or items with any bit of 2097159 (bits 1, 2, 4 and
        // 2097152) in Created. For all other items it is false and Total is not examined.
        if (((TreeItem)au.Tag).Kind == 2 || (((TreeItem)au.Tag).Created & 2097159L) != 0L)
        {
            bj = (((TreeItem)au.Tag).Total & 1099511627779L) != 0L;
            if (bj)
            {
                aw += StringTable.GetString6085();
            }
        }
        else
        {
            bj = false;
        }

        bool bk;
        bool cf;
        // When ExtensionRegistry.OverlaysEnabled is off, this overlay is skipped. The || chain
        // short-circuits, so GetConflictKind runs only when the mask tests fail and SavedFlags has
        // an ExtendedScanMask bit. It is passed the parent directory of the tree root's path.
        if (fenbeTix.fenbeTix.ExtensionRegistry.OverlaysEnabled)
        {
            cf = (((TreeItem)au.Tag).Total & 75866302320067L) != 0L || (((TreeItem)au.Tag).Context.StateFlags & 142936511610880L) != 0L || (((TreeItem)au.Tag).Created & 917504L) != 0L || ((SavedFlags & ExtendedScanMask) != 0 && GetConflictKind(ShellUtils.GetParentDirectory(((TreeItem)TreeView.Tag).FullPath, false), true, au, false) != 0);
            if (cf)
            {
                aw += StringTable.GetString6086();
            }
        }
        else
        {
            cf = false;
        }

        bk = cf;
        bool bs = (((TreeItem)au.Tag).Total & 35218757730304L) != 0L;
        if (bs)
        {
            aw += StringTable.GetString6087();
        }

        bool bl = (((TreeItem)au.Tag).Total & 1152921504606846976L) != 0L;
        if (bl)
        {
            aw += StringTable.GetString6088();
        }

        bool bm = (((TreeItem)au.Tag).Total & 281474976710656L) != 0L;
        if (bm)
        {
            aw += StringTable.GetString6089();
        }

        bool bn1 = (((TreeItem)au.Tag).Created & 17179869184L) != 0L;
        if (bn1)
        {
            aw += StringTable.GetString6090();
        }

        if (aw != StringTable.GetString0())
        {
            string bo = StringTable.GetString191() + av + aw.ToLower();
            // On a cache hit, the stored index replaces av and nothing is composed.
            var bp = fenbeTix.fenbeTix.IconLookup.GetEntries().ContainsKey(bo);
            if (bp)
            {
                av = fenbeTix.fenbeTix.IconLookup.GetEntries()[bo].Index;
            }
            else if (((TreeItem)au.Tag).Owner != StringTable.GetString0())
            {
                // Without a cached image, a node with an Owner gets overlays composed on the
                // owner's icon. This happens only when the owner is not yet in IconLookup or its
                // state is non-zero; otherwise av is returned unchanged. The index from AddIcon
                // becomes the result.
                var bq = fenbeTix.fenbeTix.IconLookup.Contains(((TreeItem)au.Tag).Owner) == false || fenbeTix.fenbeTix.IconLookup.GetState(((TreeItem)au.Tag).Owner) != 0;
                if (bq)
                {
                    av = fenbeTix.fenbeTix.IconLookup.AddIcon(bo, fenbeTix.fenbeTix.ApplyOverlays(fenbeTix.fenbeTix.IconLookup.GetIcon(((TreeItem)au.Tag).Owner), ax, ay, az, ba, bb, bc, bd, be, bf, bg, bh, bi, bn, bj, bl, bs, bk, bm, bn1), Color.Transparent, 2);
                }
            }
            else
            {
                // A node without an Owner gets overlays composed on the image already stored at
                // index av.
                av = fenbeTix.fenbeTix.IconLookup.AddIcon(bo, fenbeTix.fenbeTix.ApplyOverlays(fenbeTix.fenbeTix.IconLookup.GetImageAt(av), ax, ay, az, ba, bb, bc, bd, be, bf, bg, bh, bi, bn, bj, bl, bs, bk, bm, bn1), Color.Transparent, 2);
            }
        }

        return av;
    }

    /// <summary>
    /// Visits each child of au's linked collection. With av, it re-derives Created bit 131072 from
    /// the parent's 268435456 bit; with aw, it re-derives bit 524288 from the parent's Hashes.
    /// Colour and catalog state are then refreshed. A child whose flags changed gets Created bit
    /// 4611686018427387904 and a second colour pass. Returns true if any child changed.
    /// </summary>
    public bool RefreshNodeFlags(TreeNode au, bool av, bool aw)
    {
        bool ax = false;
        var ay = (((TreeItem)au.Tag).Created & 268435456L) != 0L;
        // When the parent has hashes, ids from the catalog's three lists are gathered and
        // MapKeysByExtension turns them into a lookup keyed by extension. The aw pass uses that
        // lookup.
        bool az = ((TreeItem)au.Tag).Hashes.Count != 0;
        Dictionary<ulong, List<ClassDataControl.NodeEntry>> ba = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
        Dictionary<string, List<ulong>> bb = new Dictionary<string, List<ulong>>();
        if (az)
        {
            fenbeTix.fenbeTix.AddEntriesById(ba, fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries, false);
            fenbeTix.fenbeTix.AddEntriesById(ba, fenbeTix.fenbeTix.ItemCatalog.SecondaryItems, false);
            fenbeTix.fenbeTix.AddEntriesById(ba, fenbeTix.fenbeTix.ItemCatalog.Entries, false);
            bb = fenbeTix.fenbeTix.MapKeysByExtension(ba, ((TreeItem)au.Tag).Hashes);
        }

        Cursor bc = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        foreach (TreeNode be in ((TreeItem)au.Tag).Node.Nodes)
        {
            bool bf = false;
            if (av)
            {
                // Each flag change is wrapped in ActiveEntry.AddNode calls: true before, false
                // after, with the same key and ChangeCount.
                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, true, be);
                // Under a parent with bit 268435456, children without Created bit 4 and with an
                // Order other than 2 get bit 131072 set and Total bit 1024 cleared. Otherwise
                // 131072 is cleared; if it had been set, 1024 is restored and the child counts as
                // changed. Setting the bit is never reported as a change; only restoring is.
                if (ay)
                {
                    if ((((TreeItem)be.Tag).Created & 4L) == 0L && ((TreeItem)be.Tag).Order != 2)
                    {
                        ((TreeItem)be.Tag).Total &= -1025L;
                        ((TreeItem)be.Tag).Created |= 131072L;
                    }
                }
                else
                {
                    if ((((TreeItem)be.Tag).Created & 131072L) != 0L)
                    {
                        ((TreeItem)be.Tag).Total |= 1024L;
                        bf = true;
                    }

                    ((TreeItem)be.Tag).Created &= -131073L;
                }

                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, false, be);
            }

            if (aw)
            {
                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, true, be);
                // A child passes when the parent has no hashes or the child's lowercased extension
                // is a key of bb. Passing clears 524288; if the bit had been set, Total 1024 is
                // restored and the child is marked as changed. A failing child gets 524288 set and
                // 1024 cleared, under the same bit-4 and Order rule as the av pass.
                if (!az || az & bb.ContainsKey(Path.GetExtension(((TreeItem)be.Tag).FullPath).ToLower()))
                {
                    if ((((TreeItem)be.Tag).Created & 524288L) != 0L)
                    {
                        ((TreeItem)be.Tag).Total |= 1024L;
                        bf = true;
                    }

                    ((TreeItem)be.Tag).Created &= -524289L;
                }
                else
                {
                    if ((((TreeItem)be.Tag).Created & 4L) == 0L && ((TreeItem)be.Tag).Order != 2)
                    {
                        ((TreeItem)be.Tag).Total &= -1025L;
                        ((TreeItem)be.Tag).Created |= 524288L;
                    }
                }

                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, false, be);
            }

            fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor(be, false, false);
            // RefreshNodeState's result is OR-ed in, so a state change on the catalog side also
            // marks the child.
            bf = bf | fenbeTix.fenbeTix.ItemCatalog.RefreshNodeState(be, true, false, true, 0);
            if (bf)
            {
                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, true, be);
                ((TreeItem)be.Tag).Created |= 4611686018427387904L;
                ApplyNodeColor(be, false, false);
                ax = true;
                ActiveEntry.AddNode(StringTable.GetString6091(), ChangeCount, false, be);
            }
        }

        Cursor.Current = bc;
        return ax;
    }

    /// <summary>
    /// Returns the node in au that is the same object as av's Tag node. Failing that, it returns a
    /// node whose non-empty FullPath equals, ignoring case, the FullPath or Context.GetPath() of
    /// av's node. An identity match ends the scan at once. A path match ends it only when aw is
    /// false, so with aw true the last path match wins unless an identity match comes later. A null
    /// list or item gives null.
    /// </summary>
    public static TreeNode FindMatchingNode(List<TreeNode> au, ListViewItem av, bool aw)
    {
        TreeNode ax = null;

        if (au != null && av != null)
        {
            foreach (TreeNode az in au)
            {
                if ((TreeNode)av.Tag == az)
                {
                    ax = az;
                    break;
                }
                else if (((TreeItem)az.Tag).FullPath != StringTable.GetString0() && ((((TreeItem)((TreeNode)av.Tag).Tag).FullPath.Equals(((TreeItem)az.Tag).FullPath, StringComparison.OrdinalIgnoreCase)) || ((TreeItem)((TreeNode)av.Tag).Tag).Context.GetPath().Equals(((TreeItem)az.Tag).FullPath, StringComparison.OrdinalIgnoreCase)))
                {
                    ax = az;
                    if (aw == false)
                    {
                        break;
                    }
                }
            }
        }

        return ax;
    }

    /// <summary>
    /// Descends one level from a node whose Kind has bit 1 set or that has no parent; any other
    /// node is returned as given. aw prefers the first node of the linked collection. Otherwise av
    /// allows au's own first child, which also needs ax or Created bit 2 clear. When au itself is
    /// returned, callers know no descent happened.
    /// </summary>
    public static TreeNode EnterFirstChild(TreeNode au, bool av, bool aw, bool ax)
    {
        if (((((TreeItem)au.Tag).Kind & 1) != 0) || au.Parent == null)
        {
            if ((((TreeItem)au.Tag).Node.GetNodeCount(av) != 0) & aw)
            {
                return ((TreeItem)au.Tag).Node.FirstNode;
            }
            else if (((au.GetNodeCount(av) != 0) & av) && (ax || (((TreeItem)au.Tag).Created & 2L) == 0L))
            {
                return au.FirstNode;
            }
        }

        return au;
    }

    /// <summary>
    /// Counterpart of EnterFirstChild for the last child. It prefers au's own children over the
    /// linked collection and acts only when aw is set or Created bit 2 is clear. When nothing
    /// qualifies it returns au, which FindAdjacentNode uses as the stop signal for repeated
    /// descent.
    /// </summary>
    public static TreeNode GetLastChild(TreeNode au, bool av, bool aw)
    {
        if (aw || (((TreeItem)au.Tag).Created & 2L) == 0L)
        {
            if (au.GetNodeCount(av) != 0)
            {
                return au.LastNode;
            }
            else if (((TreeItem)au.Tag).Node.GetNodeCount(av) != 0)
            {
                return ((TreeItem)au.Tag).Node.LastNode;
            }
        }
        return au;
    }

    /// <summary>
    /// Counts au's own children plus those of its linked collection; a null node counts as 0.
    /// </summary>
    public int CountChildNodes(TreeNode au, bool av) => au == null ? 0 : au.GetNodeCount(av) + ((TreeItem)au.Tag).Node.GetNodeCount(av);

    /// <summary>
    /// Returns the next sibling when there is one. For a last node whose Kind lacks bit 1, when av
    /// is set and the GetVisibleParent node has children, it starts from that node's first child
    /// and descends through EnterFirstChild. A last node with Kind bit 1 moves to its parent's next
    /// sibling. Otherwise the result is null.
    /// </summary>
    public static TreeNode GetNextNode(TreeNode au, bool av)
    {
        if (au.NextNode == null)
        {
            if ((((TreeItem)au.Tag).Kind & 1) == 0 && GetVisibleParent(au) != null && (GetVisibleParent(au).GetNodeCount(false) != 0 & av))
            {
                return EnterFirstChild(GetVisibleParent(au).FirstNode, true, true, false);
            }
            else if ((((TreeItem)au.Tag).Kind & 1) != 0)
            {
                return au.Parent.NextNode;
            }
        }

        return au.NextNode;
    }

    /// <summary>
    /// Returns the previous sibling, with one exception. For a first node with Kind bit 1 clear and
    /// bit 2 set, when av is true and the GetVisibleParent node has children, it returns the
    /// LastNode of the TreeNode stored in the Tag of that node's linked collection.
    /// </summary>
    public static TreeNode GetPreviousNode(TreeNode au, bool av) => au.PrevNode != null || ((((TreeItem)au.Tag).Kind & 1) != 0 || (((TreeItem)au.Tag).Kind & 2) == 0 || (GetVisibleParent(au).GetNodeCount(false) == 0 | av == false)) ? au.PrevNode : ((TreeNode)((TreeItem)GetVisibleParent(au).Tag).Node.Tag).LastNode;

    /// <summary>
    /// Takes one step from the current node ba inside the subtree of root au: forward when av is
    /// true, backward otherwise. It returns null when the step would leave au's subtree or land on
    /// au. Callers pass (au, true, true, true, false, true, ba) and loop until null to visit the
    /// subtree in pre-order. ax, az and ay control which children EnterFirstChild and GetLastChild
    /// may enter.
    /// </summary>
    public static TreeNode FindAdjacentNode(TreeNode au, bool av, bool aw, bool ax, bool ay, bool az, TreeNode ba)
    {
        TreeNode bb;

        TreeNode bc = ba;
        if (av)
        {
            // Step from a node whose Kind lacks bit 1 and that has a parent. The root itself ends
            // the walk; otherwise the result is the next sibling. After the last sibling, the step
            // goes to the first child of the GetVisibleParent node. If that node has no children
            // while aw is set, or has Created bit 2, the walk climbs ancestors for the first next
            // sibling and gives null on reaching au. With aw false, this after-last-sibling path
            // gives null.
            if (((((TreeItem)ba.Tag).Kind & 1) == 0) & ba.Parent != null)
            {
                if (ba == au)
                {
                    bc = null;
                }
                else if ((bc = ba.NextNode) == null)
                {
                    TreeNode be = GetVisibleParent(ba);
                    bc = be;
                    bb = be;
                    if (be != null)
                    {
                        bc = bc.FirstNode;
                        if ((bc == null & aw) || (((TreeItem)bb.Tag).Created & 2L) != 0L)
                        {
                            bc = null;
                            if (bb != au)
                            {
                                while (bc == null)
                                {
                                    bc = bb.NextNode;
                                    if (bc == null)
                                    {
                                        bb = bb.Parent;
                                        if (bb == au)
                                        {
                                            bc = null;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (bc == au | aw == false)
                        {
                            bc = null;
                        }
                    }
                }
            }
            else if (((((TreeItem)ba.Tag).Kind & 1) != 0 | ba.Parent == null))
            {
                // When az is false and ba is not the root, ax is cleared. As a result, only the
                // root's linked collection can be entered.
                if (az == false && au != ba)
                {
                    ax = false;
                }

                TreeNode bi = EnterFirstChild(ba, az, ax, ay);
                bb = bi;
                bc = bi;
                // No descent happened. The root itself, or aw false, gives null. Otherwise the
                // walk climbs from ba to the first ancestor with a next sibling and stops with
                // null when the parent is au.
                if (bi == ba)
                {
                    if (bc == au | aw == false)
                    {
                        bc = null;
                    }
                    else if ((bc = bb.NextNode) == null)
                    {
                        while (bc == null)
                        {
                            if (bb.Parent == au)
                            {
                                bc = null;
                                break;
                            }
                            bc = (bb = bb.Parent).NextNode;
                        }
                    }
                }

                if (bc == au)
                {
                    bc = null;
                }
            }
        }
        else
        {
            // Backward step: takes the previous sibling. If there is none, it takes the
            // GetVisibleParent node for non-containers; for containers, it takes the last node of
            // the parent's linked collection if that has any, else the parent. A container
            // previous sibling, with aw set, is followed down through GetLastChild until the
            // result stops changing, giving its deepest last descendant.
            if ((bc = ba.PrevNode) == null)
            {
                if ((((TreeItem)ba.Tag).Kind & 1) == 0)
                {
                    bc = GetVisibleParent(ba);
                }
                else if (((((TreeItem)ba.Tag).Kind & 1) != 0))
                {
                    if (((TreeItem)ba.Parent.Tag).Node.GetNodeCount(true) != 0)
                    {
                        bc = ((TreeItem)ba.Parent.Tag).Node.LastNode;
                    }
                    else
                    {
                        bc = ba.Parent;
                    }
                }
            }
            else if (((((TreeItem)bc.Tag).Kind & 1) != 0 & aw))
            {
                do
                {
                    bb = bc;
                    bc = GetLastChild(bb, az, ay);
                }
                while (bc != bb);
            }

            if (bc == au)
            {
                bc = null;
            }
        }

        return bc;
    }

    /// <summary>
    /// Walks from au (only au itself when av is false) and counts nodes whose Created shares a bit
    /// with mask aw, or every node when aw is -1. Kind 1 nodes go into bb, except au itself when av
    /// is true; Kind 2 nodes go into bc. The counts are added to ax and ay, and their sum is
    /// returned.
    /// </summary>
    public int CountAndTagNodes(TreeNode au, bool av, long aw, ref int ax, ref int ay, Dictionary<string, long> az)
    {
        TreeNode ba = au;

        int bb = 0;
        int bc = 0;
        Cursor bd = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        do
        {
            if (((TreeItem)ba.Tag).Kind == 2)
            {
                if (aw == -1L || (((TreeItem)ba.Tag).Created & aw) != 0L)
                {
                    if (az != null)
                    {
                        // A counted Kind 2 node with Order 1 also reports its FullPath, and every
                        // counted Kind 2 node reports its Context path. A counted Kind 1 node
                        // reports its FullPath (first argument false) only when Created bit 4 is
                        // clear, and always reports its Context path.
                        if (((TreeItem)ba.Tag).Order == 1)
                        {
                            CollectArchiveTimes(true, ((TreeItem)ba.Tag).FullPath, az);
                        }

                        CollectArchiveTimes(true, ((TreeItem)ba.Tag).Context.GetPath(), az);
                    }

                    bc++;
                }
            }

            if (((TreeItem)ba.Tag).Kind == 1)
            {
                if (ba != au || av == false)
                {
                    if (aw == -1L || (((TreeItem)ba.Tag).Created & aw) != 0L)
                    {
                        if (az != null)
                        {
                            if ((((TreeItem)ba.Tag).Created & 4L) == 0L)
                            {
                                CollectArchiveTimes(false, ((TreeItem)ba.Tag).FullPath, az);
                            }

                            CollectArchiveTimes(true, ((TreeItem)ba.Tag).Context.GetPath(), az);
                        }

                        bb++;
                    }
                }
            }

            ba = FindAdjacentNode(au, true, true, true, false, true, ba);
        }
        while (ba != null & av);

        Cursor.Current = bd;
        ax = ax + bb;
        ay = ay + bc;
        return bb + bc;
    }

    /// <summary>
    /// Returns au + ay + a number zero-padded to width az, as a name for a new child of ax with
    /// Kind av and Order aw. It collects the Text of existing children with that Kind and Order:
    /// from the linked collection when av is 2 and that collection is non-empty, otherwise from
    /// ax's own children. With no matches, the StringTable default number is used. Otherwise
    /// numbering starts at count + 1 and rises until a case-sensitive lookup finds the name unused.
    /// Example: three matches and az = 2, with "04" taken, give "05".
    /// </summary>
    public static string MakeUniqueName(string au, int av, int aw, TreeNode ax, string ay, int az)
    {
        string ba;

        int bb;

        ba = au + ay + StringTable.GetString1540().PadLeft(az, '0');

        var bd = new ArrayList();

        if (av == 2 && ((TreeItem)ax.Tag).Node.Nodes.Count != 0)
        {
            foreach (TreeNode bf in ((TreeItem)ax.Tag).Node.Nodes)
            {
                if (((TreeItem)bf.Tag).Kind == av && ((TreeItem)bf.Tag).Order == aw)
                {
                    bd.Add(bf.Text);
                }
            }
        }
        else if (ax.Nodes.Count != 0)
        {
            foreach (TreeNode bh in ax.Nodes)
            {
                if (((TreeItem)bh.Tag).Kind == av && ((TreeItem)bh.Tag).Order == aw)
                {
                    bd.Add(bh.Text);
                }
            }
        }

        if (bd.Count != 0)
        {
            bb = bd.Count + 1;
            do
            {
                ba = au + ay + bb.ToString().PadLeft(az, '0');
                bb++;
            }
            while (bd.Contains(ba));
        }

        return ba;
    }

    /// <summary>
    /// The id is the milliseconds since a fixed epoch, with the fraction dropped, times 1,000,000
    /// plus au. While av already holds that id, 1000 is added. Example: 5,000 ms and au = 7 give
    /// 5,000,000,007, or 5,000,001,007 if that is taken. The product fits in a ulong for less than
    /// about 1.8e13 ms.
    /// </summary>
    public static ulong GenerateUniqueId(ulong au, Dictionary<ulong, List<ClassDataControl.NodeEntry>> av)
    {
        var aw = (ulong)(DateTime.Now - new DateTime(2013, 1, 1, 0, 0, 0)).TotalMilliseconds * 1000000ul + au;
        for (; av.ContainsKey(aw); aw += 1000ul)
        {
        }

        return aw;
    }

    /// <summary>
    /// Adds au's PrimaryEntries, then LoadedEntries (only when SavedFlags has an ArchiveScanMask
    /// bit), then SecondaryItems and Entries into av, passing aw through. It returns the same
    /// dictionary it was given.
    /// </summary>
    public static Dictionary<ulong, List<ClassDataControl.NodeEntry>> CollectIndexEntries(NodeHelper au, Dictionary<ulong, List<ClassDataControl.NodeEntry>> av, bool aw)
    {
        fenbeTix.fenbeTix.AddEntriesById(av, au.PrimaryEntries, aw);
        if ((au.SavedFlags & ArchiveScanMask) != 0)
        {
            fenbeTix.fenbeTix.AddEntriesById(av, au.LoadedEntries, aw);
        }

        fenbeTix.fenbeTix.AddEntriesById(av, au.SecondaryItems, aw);
        fenbeTix.fenbeTix.AddEntriesById(av, au.Entries, aw);
        return av;
    }

    /// <summary>
    /// Files entry ax under a group entry named av, at path au[0].Path + separator + av, and
    /// creates the group if FindNodeByPath finds none. au must be non-empty and aw must hold ax.
    /// Always returns 2.
    /// </summary>
    public int InsertEntry(List<ClassDataControl.NodeEntry> au, string av, Dictionary<ulong, List<ClassDataControl.NodeEntry>> aw, ulong ax)
    {
        int ay;

        var az = au[0].Path + StringTable.GetString20() + av;
        // A missing group is inserted before the last list element with a new id from
        // GenerateUniqueId(NextId, aw). ay takes the old count, which is the index just after the
        // new group. Example: with 5 entries, the group goes to index 4, the old last entry moves
        // to 5, and ay = 5.
        if ((ay = FindNodeByPath(au, az)) == -1)
        {
            var ba = new ClassDataControl.NodeEntry(4, az, false, 0ul, GenerateUniqueId(NextId, aw), false, StringTable.GetString0());
            au.Insert((ay = au.Count) - 1, ba);
            aw.Add(ba.Tag.Id, []);
            aw[ba.Tag.Id].Add(ba);
        }

        // The new entry's path is the group path plus the last segment of ax's current first
        // entry. It keeps that entry's id and Tag.Path, is placed right after the group, and
        // replaces the first entry in aw[ax].
        var bb = new ClassDataControl.NodeEntry(4, az + StringTable.GetString20() + fenbeTix.fenbeTix.GetLastSegment(aw[ax][0].Path), false, 0ul, aw[ax][0].Tag.Id, false, aw[ax][0].Tag.Path);
        au.Insert(ay, bb);
        aw[ax][0] = bb;

        return 2;
    }

    /// <summary>
    /// Returns 0 when aw has no entries for ax, and 1 when it has several or the single one's
    /// Tag.Kind is not 0. Otherwise it returns InsertEntry's 2.
    /// </summary>
    public int TryInsertEntry(List<ClassDataControl.NodeEntry> au, string av, Dictionary<ulong, List<ClassDataControl.NodeEntry>> aw, ulong ax)
    {
        if (aw.ContainsKey(ax))
        {
            if (aw[ax].Count == 1 && aw[ax][0].Tag.Kind == 0)
            {
                return InsertEntry(au, av, aw, ax);
            }
            else
            {
                return 1;
            }
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Iterates over a copy of ax, so ids unknown to aw can be removed from ax itself during the
    /// loop. This changes the caller's list. Returns true if at least one id was inserted.
    /// </summary>
    public bool InsertEntries(List<ClassDataControl.NodeEntry> au, string av, Dictionary<ulong, List<ClassDataControl.NodeEntry>> aw, List<ulong> ax)
    {
        bool ay = false;
        if (ax.Count != 0)
        {
            foreach (ulong ba in new List<ulong>(ax))
            {
                int bb = TryInsertEntry(au, av, aw, ba);
                if (bb == 0)
                {
                    ax.Remove(ba);
                }

                if (bb == 2)
                {
                    ay = true;
                }
            }
        }

        return ay;
    }

    /// <summary>
    /// Returns the index just after the first entry whose Path equals av (ordinal comparison),
    /// which is the insert position InsertEntry uses. Returns -1 when no entry matches or au is
    /// empty.
    /// </summary>
    public int FindNodeByPath(List<ClassDataControl.NodeEntry> au, string av)
    {
        if (au.Count != 0)
        {
            for (int aw = 0; aw < au.Count; aw++)
            {
                if (au[aw].Path == av)
                {
                    return aw + 1;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Walks from aw (only aw when ax is false). Each node's Context.LinkedIds are filed under
    /// group az and its Hashes under group ba, in this form's Entries; au picks between two pairs
    /// of group names. Inserting any linked id sets Total bit 128, and inserting any hash sets bit
    /// 256. Ids with no dictionary entries are removed from those node lists.
    /// </summary>
    public void ApplyMarks(bool au, Dictionary<ulong, List<ClassDataControl.NodeEntry>> av, TreeNode aw, bool ax)
    {
        TreeNode ay = aw;
        string az = au ? StringTable.GetString6092() : StringTable.GetString5074();
        string ba = au ? StringTable.GetString6094() : StringTable.GetString6093();
        TreeNode bf;
        do
        {
            if (InsertEntries(Entries, az, av, ((TreeItem)ay.Tag).Context.LinkedIds))
            {
                ((TreeItem)ay.Tag).Total |= 128L;
            }

            if (InsertEntries(Entries, ba, av, ((TreeItem)ay.Tag).Hashes))
            {
                ((TreeItem)ay.Tag).Total |= 256L;
            }

            bf = FindAdjacentNode(aw, true, true, true, false, true, ay);
            ay = bf;
        }
        while (bf != null & ax);
    }

    /// <summary>
    /// Performs the same steps as ApplyMarks, with the same arguments and results.
    /// </summary>
    public void ApplyMarksToNodes(bool au, Dictionary<ulong, List<ClassDataControl.NodeEntry>> av, TreeNode aw, bool ax)
    {
        TreeNode ay = aw;
        string az = au ? StringTable.GetString6092() : StringTable.GetString5074();
        string ba = au ? StringTable.GetString6094() : StringTable.GetString6093();
        TreeNode bf;
        do
        {
            if (InsertEntries(Entries, az, av, ((TreeItem)ay.Tag).Context.LinkedIds))
            {
                ((TreeItem)ay.Tag).Total |= 128L;
            }

            if (InsertEntries(Entries, ba, av, ((TreeItem)ay.Tag).Hashes))
            {
                ((TreeItem)ay.Tag).Total |= 256L;
            }

            bf = FindAdjacentNode(aw, true, true, true, false, true, ay);
            ay = bf;
        }
        while (bf != null & ax);
    }

    /// <summary>
    /// Builds the id dictionary from this form's lists with aw false. When au is another
    /// NodeHelper, it adds au's lists with true. It then marks av's subtree, or av alone when aw is
    /// false, with the group names chosen by whether au differs from this.
    /// </summary>
    public void RebuildTree(NodeHelper au, TreeNode av, bool aw)
    {
        Dictionary<ulong, List<ClassDataControl.NodeEntry>> ax = new Dictionary<ulong, List<ClassDataControl.NodeEntry>>();
        ax = CollectIndexEntries(this, ax, false);
        bool ay = au != this;
        if (ay)
        {
            ax = CollectIndexEntries(au, ax, true);
        }

        Cursor ba = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        ApplyMarks(ay, ax, av, aw);

        Cursor.Current = ba;
    }

    /// <summary>
    /// Walks from au (only au when aw is false) and maps each Context.LinkedIds id to the distinct
    /// nodes that carry it. Kind 1 nodes matching mask ax (or all nodes when ax is -1) are counted
    /// into ay, excluding au when aw is set. Kind 2 nodes are counted into az. With av set,
    /// Application.DoEvents runs at the 1st, 1001st, 2001st and later such nodes. A null au gives
    /// an empty map and zero counts.
    /// </summary>
    public Dictionary<ulong, List<TreeNode>> IndexNodesById(TreeNode au, bool av, bool aw, long ax, out int ay, out int az)
    {
        TreeNode ba = au;

        var bb = new Dictionary<ulong, List<TreeNode>>();

        ay = 0;
        az = 0;
        int bc = 0;
        if (ba == null)
        {
            return bb;
        }

        var bd = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        do
        {
            if (((TreeItem)ba.Tag).Context.LinkedIds.Count != 0)
            {
                foreach (ulong bf in ((TreeItem)ba.Tag).Context.LinkedIds)
                {
                    if (bb.TryGetValue(bf, out List<TreeNode> bg))
                    {
                        if (!bg.Contains(ba))
                        {
                            bg.Add(ba);
                        }
                    }
                    else
                    {
                        bb.Add(bf, [ba]);
                    }
                }
            }

            if (((TreeItem)ba.Tag).Kind == 2)
            {
                if (ax == -1L || (((TreeItem)ba.Tag).Created & ax) != 0L)
                {
                    az = az + 1;
                }
            }

            if (((TreeItem)ba.Tag).Kind == 1)
            {
                if (ba != au || aw == false)
                {
                    if (ax == -1L || (((TreeItem)ba.Tag).Created & ax) != 0L)
                    {
                        ay = ay + 1;
                    }
                }
            }

            if (av && bc++ % 1000 == 0)
            {
                Application.DoEvents();
            }

            ba = FindAdjacentNode(au, true, true, true, false, true, ba);
        }
        while (ba != null & aw);

        Cursor.Current = bd;
        return bb;
    }

    /// <summary>
    /// Adds every node in av's subtree whose LinkedIds contain aw to au[aw], skipping nodes already
    /// listed. Unlike the other walkers, it always covers the whole subtree.
    /// </summary>
    public void AddNodeToIndex(Dictionary<ulong, List<TreeNode>> au, TreeNode av, ulong aw)
    {
        var ax = av;
        if (ax == null)
        {
            return;
        }

        Cursor ay = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        TreeNode bd;
        do
        {
            if (((TreeItem)ax.Tag).Context.LinkedIds.Contains(aw))
            {
                if (au.TryGetValue(aw, out List<TreeNode> az))
                {
                    if (!az.Contains(ax))
                    {
                        az.Add(ax);
                    }
                }
                else
                {
                    au.Add(aw, [ax]);
                }
            }

            bd = FindAdjacentNode(av, true, true, true, false, true, ax);
            ax = bd;
        }
        while (bd != null);

        Cursor.Current = ay;
    }

    /// <summary>
    /// Recreates tree nodes under au from the flat list ax, starting at index bb, where bd is the
    /// path of entry bb and ba is the parent path. Each entry whose ParentPath is ba becomes a
    /// child labelled LeafName(bd). bd then moves to the next entry, and the call recurses with
    /// that child's path as the parent path, so descendants must follow their parent directly.
    /// Returns the index of the first entry not consumed. Because ax[bb] is read after each
    /// advance, the list must end with an entry that stops the loop.
    /// </summary>
    public int BuildNodeTree(TreeNode au, int av, int aw, List<ClassDataControl.NodeEntry> ax, List<ulong> ay, List<ulong> az, string ba, int bb, Color bc, ref string bd)
    {
        while (ClassDataControl.ParentPath(bd) == ba && bd != StringTable.GetString0())
        {
            if (ba != StringTable.GetString0())
            {
                string be = bd;
                TreeNode bf = AddFileNode(au, -1, aw, 0L, 0L, ClassDataControl.LeafName(bd), StringTable.GetString0(), 0, av, false, [], [], DateTime.Now, FileAttributes.Normal, 0, StringTable.GetString0(), [], 0);
                int bg = bb++;
                bd = ax[bb].Path;
                bb = BuildNodeTree(bf, av, aw, ax, ay, az, be, bb, bc, ref bd);
                // Colour, expansion and check state are set after the recursive call, using index
                // bg saved before the advance. This way Expand runs once the children exist.
                bf.ForeColor = bc;
                if (ax[bg].IsExpanded)
                {
                    bf.Expand();
                }

                if (ay != null)
                {
                    bf.Checked = ay.Contains(ax[bg].Tag.Id);
                }
            }
        }

        return bb;
    }

    public bool SaveState(string au)
    {
        bool av = true;
        // Writes to a file named au in the user's ApplicationData folder, overwriting any existing
        // file, using code page 932.
        var aw = new StreamWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), au), false, Encoding.GetEncoding(932));
        Cursor ax = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        aw.WriteLine(fenbeTix.fenbeTix.HeaderText);
        aw.WriteLine(fenbeTix.fenbeTix.FileVersion.ToString());
        // When ShowAllRoots is off, the count covers all nodes below the first root; otherwise it
        // covers all nodes in the tree. GetNodeCount(true) includes descendants.
        if (!fenbeTix.fenbeTix.ExtensionRegistry.ShowAllRoots)
        {
            aw.WriteLine(TreeView.Nodes[0].GetNodeCount(true).ToString());
        }
        else
        {
            aw.WriteLine(TreeView.GetNodeCount(true).ToString());
        }

        foreach (TreeNode bd in TreeView.Nodes)
        {
            bd.ForeColor = Color.Black;
        }

        aw.Close();
        Cursor.Current = ax;

        return av;
    }

    /// <summary>
    /// Stores the node in fenbeTix.EditingNode before BeginEdit starts the label edit.
    /// </summary>
    public void BeginRename(TreeNode au)
    {
        fenbeTix.fenbeTix.EditingNode = au;
        au.BeginEdit();
    }

    /// <summary>
    /// For each start node in au, clears mask ax from Total on that node and, when aw is true, on
    /// every node of its subtree. Nodes with a non-empty GetDisplayName get a new TimestampCache in
    /// av. Dictionary.Add throws if a node is reached twice, for example when one start node lies
    /// in another's subtree or av already holds it.
    /// </summary>
    public void ClearFlagOnNodes(List<TreeNode> au, Dictionary<TreeNode, TimestampCache> av, bool aw, long ax)
    {
        foreach (TreeNode az in au)
        {
            var ba = az;
            TreeNode bc;
            do
            {
                ((TreeItem)ba.Tag).Total &= ~ax;
                if (GetDisplayName(ba) != StringTable.GetString0())
                {
                    av.Add(ba, new TimestampCache());
                }

                if (aw == false)
                {
                    break;
                }

                bc = FindAdjacentNode(az, true, true, true, false, true, ba);
                ba = bc;
            }
            while (bc != null);
        }
    }

    /// <summary>
    /// Reads records of path, bool, ulong, ulong id, bool and string from au until a record has an
    /// empty path. Every record is read even when aw is false, which keeps the reader in step. With
    /// aw, entries of kind ax are built; unless ay is set, they are inserted into bb from index ba
    /// onward, and they are also filed in bc by id.
    /// </summary>
    public static void LoadEntries(object au, int av, bool aw, int ax, bool ay, bool az, int ba, List<ClassDataControl.NodeEntry> bb, Dictionary<ulong, List<ClassDataControl.NodeEntry>> bc, string bd)
    {
        string be;
        string bf;
        string bg = StringTable.GetString0();
        bool bh, bi;
        bool bj = bd != StringTable.GetString0();

        do
        {
            be = ReadString2(au, az);
            bh = ReadBoolean2(au, az);
            ulong bk = ReadUInt642(au, az);
            ulong bl = ReadUInt642(au, az);
            bi = ReadBoolean2(au, az);
            bf = ReadString2(au, az);
            if (aw)
            {
                // With a prefix bd, the first record is not stored: its path becomes the base bg,
                // and later paths have that base replaced by bd. Example: base "r/a", record
                // "r/a/b" and bd "x" give "x/b". Without a prefix, every record is kept, including
                // the closing one with an empty path.
                if (bj)
                {
                    bg = be;
                    bj = false;
                }
                else if (bg == StringTable.GetString0() || be != StringTable.GetString0())
                {
                    var bm = new ClassDataControl.NodeEntry(ax, be != StringTable.GetString0() ? bd + be.Substring(bg.Length) : StringTable.GetString0(), bh, bk, bl, bi, bf);
                    if (!ay)
                    {
                        bb.Insert(ba++, bm);
                    }

                    if (bc != null)
                    {
                        if (!bc.ContainsKey(bl))
                        {
                            bc.Add(bm.Tag.Id, []);
                        }

                        bc[bm.Tag.Id].Add(bm);
                    }
                }
            }
        }
        while (be != StringTable.GetString0());
    }
}
