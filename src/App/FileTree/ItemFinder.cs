/*
 * Keeps an ordered list of tree nodes, each carrying a TreeItem in its Tag, plus a CurrentIndex
 * that selects one of them. Lookups match nodes by the TreeItem FullPath, ignoring case. A
 * per-node Offset can be read or written through the current node or by name. Static helpers
 * filter, count and search any node list, skipping nodes whose Created value has the closed or
 * placeholder bit set. Copies take cloned nodes with new TreeItem objects, so changing a copy's
 * offsets leaves the source unchanged.
 */
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace App.FileTree {
    public partial class ItemFinder {
        /// <summary>
        /// Two nodes are equal when their TreeItem FullPaths match after lowercasing. GetHashCode
        /// lowercases the same way, so equal nodes hash alike. Every Tag must be a TreeItem, or the
        /// cast throws.
        /// </summary>
        public class NodeNameComparer : IEqualityComparer<TreeNode> {
            public bool Equals(TreeNode x, TreeNode y) {
                return ((TreeItem)x.Tag).FullPath.ToLower() == ((TreeItem)y.Tag).FullPath.ToLower();
            }

            public int GetHashCode(TreeNode node) {
                return ((TreeItem)node.Tag).FullPath.ToLower().GetHashCode();
            }
        }

        /// <summary>
        /// Compares strings after ToLower on both, and hashes the lowercased text, so "A.TXT" and
        /// "a.txt" fall in the same bucket.
        /// </summary>
        public class IgnoreCaseStringComparer : IEqualityComparer<string> {
            public bool Equals(string x, string y) {
                return x.ToLower() == y.ToLower();
            }

            public int GetHashCode(string text) {
                return text.ToLower().GetHashCode();
            }
        }

        /// <summary>
        /// Bit masks tested against TreeItem.Created by FilterNodes, CountVisible, SearchIndex and
        /// FindSiblingIndex; a node is skipped only when the matching skip flag is passed.
        /// </summary>
        private const long ClosedFlag = 0x400000000L;
        private const long PlaceholderFlag = 0x800000000L;

        public int Mode;
        public int Sequence;
        public long Offset;
        public string Title = "";
        /// <summary>
        /// CurrentName, CurrentNode and CurrentPosition check only for an empty list before
        /// indexing, so this must stay within Nodes whenever the list has items.
        /// </summary>
        public int CurrentIndex = 0;  // select index
        public string Path = "";
        public object UserData;
        public List<TreeNode> Nodes = new List<TreeNode>();
        public Color HighlightColor = Color.Black;
        public List<ulong> ItemIds = new List<ulong>();

        public ItemFinder() {}

        // Assign finder.
        public ItemFinder(ItemFinder source) {
            Mode = source.Mode;
            Sequence = source.Sequence;
            Offset = source.Offset;
            Title = string.Copy(source.Title);
            UserData = source.UserData;
            HighlightColor = source.HighlightColor;
            CurrentIndex = source.CurrentIndex;

            ItemIds = new List<ulong>(source.ItemIds);
            Nodes = source.CloneNodes();
        }

        // Assign values.
        public void CopyFrom(ItemFinder source) {
            Mode = source.Mode;
            Sequence = source.Sequence;
            Offset = source.Offset;
            Title = string.Copy(source.Title);
            UserData = source.UserData;
            HighlightColor = source.HighlightColor;
            CurrentIndex = source.CurrentIndex;

            ItemIds.Clear();
            ItemIds.AddRange(source.ItemIds.ToArray());

            Nodes.Clear();
            Nodes.AddRange(source.CloneNodes().ToArray());
        }

        public string CurrentName => Nodes.Count == 0 ? "" : ((TreeItem)Nodes[CurrentIndex].Tag).FullPath;

        /// <summary>
        /// Only an empty name clears the list and resets the selection; any other name leaves
        /// everything as it was.
        /// </summary>
        public void ClearIfEmpty(string name) {
            if (name == "") {
                Nodes.Clear();
                CurrentIndex = 0;
            }
        }

        /// <summary>
        /// A null node is ignored. A node is also skipped when a node with the same FullPath is
        /// already in the list, ignoring case, so "C:\A.txt" blocks "c:\a.txt".
        /// </summary>
        public void AddNodeIfAbsent(TreeNode node) {
            if (node != null && Nodes.FindIndex(existing => ((TreeItem)existing.Tag).FullPath.Equals(((TreeItem)node.Tag).FullPath, System.StringComparison.OrdinalIgnoreCase)) == -1) {
                Nodes.Add(node);
            }
        }

        public TreeNode CurrentNode => Nodes.Count == 0 ? null : Nodes[CurrentIndex];

        /// <summary>
        /// Returns the first node whose FullPath matches, ignoring case. An empty name returns null
        /// without scanning.
        /// </summary>
        public TreeNode FindByName(string name) {
            if (name != "") {
                foreach (TreeNode node in Nodes) {
                    if (((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase)) {
                        return node;
                    }
                }
            }
            return null;
        }

        public string FirstName() => Nodes.Count == 0 ? "" : ((TreeItem)Nodes[0].Tag).FullPath;

        /// <summary>
        /// Returns -1 for an empty name or when nothing matches.
        /// </summary>
        public int IndexOfName(string name) {
            if (name != "") {
                foreach (TreeNode node in Nodes) {
                    if (((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase)) {
                        return Nodes.IndexOf(node);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks only the upper bound, so an index past the end gives null instead of throwing.
        /// </summary>
        public TreeNode SafeCurrentNode() => Nodes.Count > CurrentIndex ? Nodes[CurrentIndex] : null;

        /// <summary>
        /// Unlike FindByName, this has no empty-name check, so "" can match a node whose FullPath
        /// is empty.
        /// </summary>
        public TreeNode FindNodeByName(string name) {
            int index;
            if ((index = Nodes.FindIndex(node => ((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase))) != -1) {
                return Nodes[index];
            }
            return null;
        }

        /// <summary>
        /// Reads and writes the Offset stored in the current node's TreeItem. With no nodes, the
        /// getter returns 0 and the setter does nothing.
        /// </summary>
        public long CurrentPosition {
            get => Nodes.Count == 0 ? 0L : ((TreeItem)Nodes[CurrentIndex].Tag).Offset;
            set {
                if (Nodes.Count != 0) {
                    ((TreeItem)Nodes[CurrentIndex].Tag).Offset = value;
                }
            }
        }

        /// <summary>
        /// Only the first node whose path matches is updated. An unknown name is ignored.
        /// </summary>
        public void SetPosition(string name, long position) {
            int index;
            if ((index = Nodes.FindIndex(node => ((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase))) != -1) {
                ((TreeItem)Nodes[index].Tag).Offset = position;
            }
        }

        /// <summary>
        /// Returns 0 for an unknown name, which looks the same as a stored offset of 0.
        /// </summary>
        public long GetPosition(string name) {
            int index;
            if ((index = Nodes.FindIndex(node => ((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase))) != -1) {
                return ((TreeItem)Nodes[index].Tag).Offset;
            }
            return 0L;
        }
        
        public List<string> GetNames() {
            List<string> names = new List<string>();
            foreach (TreeNode node in Nodes) {
                names.Add(((TreeItem)node.Tag).FullPath);
            }
            return names;
        }

        /// <summary>
        /// Keeps nodes whose Created value lacks the flags being skipped. It also maps index from a
        /// position in nodes to a position in the result. Example: nodes A, B (closed), C with
        /// skipClosed true. Index 2 becomes 1 and the result is [A, C]. Index 1 becomes -1, because
        /// B was dropped. An index outside the list also becomes -1.
        /// </summary>
        public static List<TreeNode> FilterNodes(List<TreeNode> nodes, bool skipClosed, bool skipPlaceholders, ref int index) {
            List<TreeNode> result = new List<TreeNode>();
            int position = 0;
            int newIndex = -1;
            foreach (TreeNode node in nodes) {
                if (!skipClosed || (((TreeItem)node.Tag).Created & ClosedFlag) == 0) {
                    if (!skipPlaceholders || (((TreeItem)node.Tag).Created & PlaceholderFlag) == 0) {
                        if (index == position) {
                            newIndex = result.Count;
                        }
                        result.Add(node);
                    }
                }
                position++;
            }
            index = newIndex;
            return result;
        }

        /// <summary>
        /// Uses the same test as FilterNodes, so it equals the Count of that method's result.
        /// </summary>
        public static int CountVisible(List<TreeNode> nodes, bool skipClosed, bool skipPlaceholders) {
            int count = 0;
            foreach (TreeNode node in nodes) {
                if (!skipClosed || (((TreeItem)node.Tag).Created & ClosedFlag) == 0) {
                    if (!skipPlaceholders || (((TreeItem)node.Tag).Created & PlaceholderFlag) == 0) {
                        count++;
                    }
                }
            }
            return count;
        }

        public TreeNode NodeAt(int index) => Nodes.Count > index ? Nodes[index] : null;

        /// <summary>
        /// Steps from start + step by step, for example -1 to go backward, and never looks at start
        /// itself. It returns the first node that passes the flag filter and, with matchName, whose
        /// FullPath equals name. With findLast it keeps walking and returns the last such node. If
        /// nothing passes, it returns start unchanged.
        /// </summary>
        public static int SearchIndex(List<TreeNode> nodes, string name, bool matchName, bool skipClosed, bool skipPlaceholders, int start, int step, bool findLast) {
            if (nodes != null) {
                for (int i = start + step; i >= 0 && i < nodes.Count; i += step) {
                    TreeNode node = nodes[i];
                    if (!skipClosed || (((TreeItem)node.Tag).Created & ClosedFlag) == 0) {
                        if (!skipPlaceholders || (((TreeItem)node.Tag).Created & PlaceholderFlag) == 0) {
                            if (!matchName || ((TreeItem)node.Tag).FullPath.Equals(name, System.StringComparison.OrdinalIgnoreCase)) {
                                if (findLast) {
                                    start = i;
                                    continue;
                                }
                                return i;
                            }
                        }
                    }
                }
            }
            return start;
        }

        /// <summary>
        /// Works like SearchIndex, but matchName compares against the target's FullPath. With
        /// includeContext, a node whose path appears among the target TreeItem's Context nodes is
        /// accepted whatever its flags or name.
        /// </summary>
        public static int FindSiblingIndex(List<TreeNode> nodes, TreeNode target, bool matchName, bool includeContext, bool skipClosed, bool skipPlaceholders, int start, int step, bool findLast) {
            if (nodes != null) {
                string targetName = ((TreeItem)target.Tag).FullPath;
                for (int i = start + step; i >= 0 && i < nodes.Count; i += step) {
                    TreeNode node = nodes[i];
                    bool inContext = false;
                    if (includeContext) {
                        foreach (TreeNode contextNode in ((TreeItem)target.Tag).Context.Nodes) {
                            // The assignment keeps the result of each comparison, and break stops
                            // at the first hit, so inContext ends true only when a context path
                            // matched.
                            if (inContext = ((TreeItem)node.Tag).FullPath.Equals(((TreeItem)contextNode.Tag).FullPath, System.StringComparison.OrdinalIgnoreCase)) {
                                break;
                            }
                        }
                    }
                    
                    if (inContext || ((!skipClosed || (((TreeItem)node.Tag).Created & ClosedFlag) == 0) && (!skipPlaceholders || (((TreeItem)node.Tag).Created & PlaceholderFlag) == 0) && (!matchName || ((TreeItem)node.Tag).FullPath.Equals(targetName, System.StringComparison.OrdinalIgnoreCase)))) {
                        if (findLast) {
                            start = i;
                            continue;
                        }
                        return i;
                    }
                }
            }
            return start;
        }

        public List<TreeNode> CloneNodes() {
            List<TreeNode> clones = new List<TreeNode>();
            foreach (TreeNode node in Nodes) {
                TreeNode clone = (TreeNode)node.Clone();
                // Each clone gets its own TreeItem built from the original, so the clone and the
                // original do not share one Tag object.
                clone.Tag = new TreeItem((TreeItem)node.Tag);
                clones.Add(clone);
            }
            return clones;
        }

        /// <summary>
        /// Does the same as ClearIfEmpty(""), without needing a name.
        /// </summary>
        public void Reset() {
            CurrentIndex = 0;
            Nodes.Clear();
        }
    }
}
