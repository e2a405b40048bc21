using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace App.FileTree {
    /// <summary>
    /// The names under which callers reach an ItemFinder, mostly as TreeItem.Context (the link
    /// state of a node). Each name hands on to the field or method in ItemFinder.cs that does the
    /// job; none holds state of its own.
    /// </summary>
    public partial class ItemFinder {
        public int Level { get => Mode; set => Mode = value; }

        // The rating, saved in the index after FileFlags.
        public int Value { get => Sequence; set => Sequence = value; }
        public int IconIndex { get => Sequence; set => Sequence = value; }
        public int ByteSize { get => Sequence; set => Sequence = value; }

        // State flags.
        public long Flags { get => Offset; set => Offset = value; }
        public long StateFlags { get => Offset; set => Offset = value; }
        public long DirtyFlags { get => Offset; set => Offset = value; }
        public long ChangedFields { get => Offset; set => Offset = value; }

        // The memo text.
        public string Memo { get => Title; set => Title = value; }
        public string Caption { get => Title; set => Title = value; }
        public string ExternalOrder { get => Title; set => Title = value; }
        public string Properties { get => Title; set => Title = value; }
        public string ColorIndex { get => Title; set => Title = value; }

        public int SelectedIndex { get => CurrentIndex; set => CurrentIndex = value; }
        public int ActiveIndex { get => CurrentIndex; set => CurrentIndex = value; }
        public int Label { get => CurrentIndex; set => CurrentIndex = value; }

        // The linked nodes.
        public List<TreeNode> Items { get => Nodes; set => Nodes = value; }
        public List<TreeNode> Children { get => Nodes; set => Nodes = value; }
        public List<TreeNode> Links { get => Nodes; set => Nodes = value; }
        public List<TreeNode> LinkedNodes { get => Nodes; set => Nodes = value; }
        public List<TreeNode> Entries { get => Nodes; set => Nodes = value; }
        public List<TreeNode> Source { get => Nodes; set => Nodes = value; }

        public Color ForeColor { get => HighlightColor; set => HighlightColor = value; }

        // The class entry ids given to the item.
        public List<ulong> LinkedIds { get => ItemIds; set => ItemIds = value; }
        public List<ulong> Ids { get => ItemIds; set => ItemIds = value; }
        public List<ulong> LinkIds { get => ItemIds; set => ItemIds = value; }
        public List<ulong> SharedIds { get => ItemIds; set => ItemIds = value; }

        // The current linked node's path.
        public string GetPath() => CurrentName;
        public string GetCurrentPath() => CurrentName;
        public string GetTarget() => CurrentName;
        public string GetKey() => CurrentName;
        public string GetEntryKey() => CurrentName;
        public string GetInternalOrder() => CurrentName;
        public string BasePath() => CurrentName;

        public void Add(TreeNode node) => AddNodeIfAbsent(node);

        public void SetSource(string name, long position) => SetPosition(name, position);
        public long GetStamp(string name) => GetPosition(name);

        public TreeNode GetSelected() => CurrentNode;
        public TreeNode GetNode() => CurrentNode;
        public TreeNode GetFirstNode() => CurrentNode;
        public TreeNode GetRootNode() => CurrentNode;

        public TreeNode FindNode(string name) => FindNodeByName(name);

        public List<TreeNode> GetNodes() => CloneNodes();
        public List<TreeNode> CopyItems() => CloneNodes();
    }
}
