using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Resources;

namespace App.FileTree
{
    /// <summary>
    /// Per-node link state (TreeItem.Context): the nodes attached to an item and which of them is
    /// current, its main path, comment, rating, colour, flags and class ids. The callers reach
    /// the same fields under several names; each name below hands on to one field. The members
    /// that look attached nodes up by their TreeItem path stand beside TreeItem in classes.cs.
    /// </summary>
    public partial class ContextState
    {
        /// <summary>The display index plus one that the item had when it was last expanded.</summary>
        public int gvs;
        /// <summary>The rating.</summary>
        public int gvt;
        /// <summary>State flags.</summary>
        public long gvu;
        /// <summary>The comment text.</summary>
        public string gvv = StringTable.GetString0();
        /// <summary>The index of the current attached node.</summary>
        public int gvw;
        /// <summary>The main path, read with A() and set with A(string).</summary>
        private string gvx = StringTable.GetString0();
        /// <summary>The attached nodes.</summary>
        public List<TreeNode> gvy = new List<TreeNode>();
        /// <summary>The stamp of each path set with A(path, stamp); null until the first one.</summary>
        public Dictionary<string, long> gvz;
        /// <summary>The node colour.</summary>
        public Color gwa;
        /// <summary>The ids of the class entries given to the item.</summary>
        public List<ulong> gwb = new List<ulong>();

        public ContextState() { }

        /// <summary>A copy whose lists are its own, so later changes to one do not touch the other.</summary>
        public ContextState(ContextState source)
        {
            gvs = source.gvs;
            gvt = source.gvt;
            gvu = source.gvu;
            gvv = source.gvv;
            gvw = source.gvw;
            gvx = source.gvx;
            gvy = new List<TreeNode>(source.gvy);
            gvz = source.gvz != null ? new Dictionary<string, long>(source.gvz) : null;
            gwa = source.gwa;
            gwb = new List<ulong>(source.gwb);
        }

        public string A() { return gvx; }

        public void A(string path) { gvx = path; }

        /// <summary>Attaches node.</summary>
        public void A(TreeNode node) { gvy.Add(node); }

        /// <summary>Makes path the main path and keeps its stamp.</summary>
        public void A(string path, long stamp)
        {
            gvx = path;
            if (gvz == null)
                gvz = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
            gvz[path] = stamp;
        }

        /// <summary>The stamp kept for path, or 0.</summary>
        public long GetStamp(string path)
        {
            long stamp;
            return gvz != null && gvz.TryGetValue(path, out stamp) ? stamp : 0L;
        }

        /// <summary>The current attached node, or null when there is none.</summary>
        public TreeNode a()
        {
            return gvw >= 0 && gvw < gvy.Count ? gvy[gvw] : null;
        }

        /// <summary>A new list of the attached nodes.</summary>
        public List<TreeNode> D() { return new List<TreeNode>(gvy); }

        public int Level { get { return gvs; } set { gvs = value; } }

        public int Value { get { return gvt; } set { gvt = value; } }
        public int avc { get { return gvt; } set { gvt = value; } }
        public int IconIndex { get { return gvt; } set { gvt = value; } }
        public int ByteSize { get { return gvt; } set { gvt = value; } }

        public long Flags { get { return gvu; } set { gvu = value; } }
        public long StateFlags { get { return gvu; } set { gvu = value; } }
        public long DirtyFlags { get { return gvu; } set { gvu = value; } }
        public long ChangedFields { get { return gvu; } set { gvu = value; } }
        public long avd { get { return gvu; } set { gvu = value; } }

        public string Memo { get { return gvv; } set { gvv = value; } }
        public string Caption { get { return gvv; } set { gvv = value; } }
        public string ExternalOrder { get { return gvv; } set { gvv = value; } }
        public string Properties { get { return gvv; } set { gvv = value; } }
        public string ColorIndex { get { return gvv; } set { gvv = value; } }

        public int SelectedIndex { get { return gvw; } set { gvw = value; } }
        public int ActiveIndex { get { return gvw; } set { gvw = value; } }
        public int Label { get { return gvw; } set { gvw = value; } }
        public int avf { get { return gvw; } set { gvw = value; } }

        public string GetPath() { return A(); }
        public string GetCurrentPath() { return A(); }
        public string GetTarget() { return A(); }
        public string GetKey() { return A(); }
        public string GetEntryKey() { return A(); }
        public string GetInternalOrder() { return A(); }
        public string BasePath() { return A(); }
        public void SetSource(string path, long stamp) { A(path, stamp); }

        public List<TreeNode> Items { get { return gvy; } set { gvy = value; } }
        public List<TreeNode> Children { get { return gvy; } set { gvy = value; } }
        public List<TreeNode> Links { get { return gvy; } set { gvy = value; } }
        public List<TreeNode> LinkedNodes { get { return gvy; } set { gvy = value; } }
        public List<TreeNode> Nodes { get { return gvy; } set { gvy = value; } }
        public List<TreeNode> Entries { get { return gvy; } set { gvy = value; } }
        public void Add(TreeNode node) { A(node); }
        public List<TreeNode> GetNodes() { return D(); }
        public List<TreeNode> CopyItems() { return D(); }

        public TreeNode GetSelected() { return a(); }
        public TreeNode GetNode() { return a(); }
        public TreeNode GetFirstNode() { return a(); }
        public TreeNode GetRootNode() { return a(); }

        public Color ForeColor { get { return gwa; } set { gwa = value; } }

        public List<ulong> LinkedIds { get { return gwb; } set { gwb = value; } }
        public List<ulong> Ids { get { return gwb; } set { gwb = value; } }
        public List<ulong> LinkIds { get { return gwb; } set { gwb = value; } }
        public List<ulong> SharedIds { get { return gwb; } set { gwb = value; } }
        public List<ulong> Source { get { return gwb; } set { gwb = value; } }
    }
}
