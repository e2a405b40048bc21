/*
 * Records the state of one target and later writes that state back onto it. The target can be a
 * tree node, an item finder, a string dictionary, a command menu item, a list of node entries,
 * update settings or an integer. A constructor chooses how to capture by the source's runtime
 * type, copying the object or, for shared entry lists and settings, keeping the reference itself.
 * Restore switches on Target the same way and puts the saved values back. It sets settingsChanged
 * when the target is neither a tree node nor a finder, and returns Position to the caller.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;

namespace App.Ui
{
    public class NodeSnapshot
    {
        public bool IsVisible;
        /// <summary>
        /// Returned unchanged by Restore for every kind of target.
        /// </summary>
        public int Position;
        public bool IsShared;
        public string Name;
        /// <summary>
        /// Target is what Restore writes into. Source is kept as given, even when it matches no
        /// case and Target stays null.
        /// </summary>
        public object Target;
        public object Source;
        public string Text;
        public bool IsExpanded;
        public int ImageIndex;
        public Color ForeColor;
        public Font NodeFont;
        public TreeItem TagSnapshot;
        public ItemFinder Store;
        public System.Collections.Generic.Dictionary<string, string> Map;
        public CommandMenuItem Options;
        public List<ClassDataControl.NodeEntry> Entries;
        public UpdateSettings Selection;
        public int Value;
        /// <summary>
        /// Filled only when the source is an ItemFinder; otherwise it stays an empty finder.
        /// </summary>
        public ItemFinder Bag = new ItemFinder();
        public List<NodeSnapshot> Children = new List<NodeSnapshot>();
        /// <summary>
        /// Holds the same TreeNode objects, not copies, so a restore reattaches them with whatever
        /// state they have at that time.
        /// </summary>
        public List<TreeNode> ChildNodes = new List<TreeNode>();
        public System.Collections.Generic.List<TreeNode> TagChildNodes = new System.Collections.Generic.List<TreeNode>();
        public System.Collections.Generic.List<TreeNode> TagExtra = new System.Collections.Generic.List<TreeNode>();
        /// <summary>
        /// IsShared stays false here. withChildren decides whether child node references are saved;
        /// tag data is captured either way.
        /// </summary>
        public NodeSnapshot(string name, int position, bool isVisible, TreeNode node, bool withChildren)
        {
            Name = name;
            Position = position;
            IsVisible = isVisible;
            Target = node;
            Source = node;
            this.CaptureFrom(node, withChildren);
        }
        /// <summary>
        /// A source of any other type leaves Target null, so Restore on it only sets
        /// settingsChanged.
        /// </summary>
        public NodeSnapshot(string name, int position, bool isVisible, bool isShared, object source)
        {
            Name = name;
            Position = position;
            IsVisible = isVisible;
            this.IsShared = isShared;
            Source = source;
            switch (source)
            {
                // A tree node reached through this constructor always has its children captured.
                case TreeNode _:
                    CaptureFrom((TreeNode)(Target = source), true);
                    return;
                case ItemFinder finder:
                    Target = source;
                    Bag.CopyFrom(finder);
                    return;
                case System.Collections.Generic.Dictionary<string, string> map:
                    Target = source;
                    Map = new System.Collections.Generic.Dictionary<string, string>((System.Collections.Generic.IDictionary<string, string>)map);
                    return;
                case CommandMenuItem options:
                    Target = source;
                    Options = new CommandMenuItem(options);
                    return;
                case System.Collections.Generic.List<ClassDataControl.NodeEntry> entries:
                    Target = source;
                    // A shared snapshot keeps the caller's list itself, so later edits to that
                    // list also change what Restore hands back.
                    if (isShared)
                    {
                        Entries = entries;
                        return;
                    }
                    Entries = new List<ClassDataControl.NodeEntry>((System.Collections.Generic.IEnumerable<ClassDataControl.NodeEntry>)entries);
                    return;
                case UpdateSettings selection:
                    Target = source;
                    if (isShared)
                    {
                        Selection = selection;
                        return;
                    }
                    Selection = new UpdateSettings(selection);
                    return;
                case int value:
                    Target = source;
                    Value = value;
                    return;
            }
        }
        /// <summary>
        /// Returns this so a capture can be chained. Colors are values, while the font and child
        /// nodes are held as references.
        /// </summary>
        public NodeSnapshot CaptureFrom(TreeNode node, bool withChildren)
        {
            Text = node.Text;
            IsExpanded = node.IsExpanded;
            ImageIndex = node.ImageIndex;
            ForeColor = node.ForeColor;
            NodeFont = node.NodeFont;
            if (node.Tag is TreeItem item)
            {
                TagSnapshot = new TreeItem(item);
                // Takes the children of the tag's own node, or nothing when item.Node is null.
                TagChildNodes.AddRange(item.Node?.Nodes.Cast<TreeNode>() ?? Enumerable.Empty<TreeNode>());
                TagExtra = item.Context.CloneNodes();
            }
            else
            {
                TagSnapshot = null;
            }
            if (withChildren)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    ChildNodes.Add(child);
                }
            }
            return this;
        }
        /// <summary>
        /// withChildren should match the capture call. If children were not captured but are
        /// restored, node.Nodes is cleared and left empty.
        /// </summary>
        public int Restore(bool withChildren, ref bool settingsChanged)
        {
            switch (Target)
            {
                case TreeNode node:
                    // Text is only assigned when it differs.
                    if (node.Text != Text)
                    {
                        node.Text = Text;
                    }
                    if (IsExpanded)
                    {
                        if (!node.IsExpanded)
                        {
                            node.Expand();
                        }
                    }
                    else
                    {
                        if (node.IsExpanded)
                        {
                            // Passing true collapses only this node and leaves each child's own
                            // expanded state as it is.
                            node.Collapse(true);
                        }
                    }
                    node.ImageIndex = ImageIndex;
                    node.ForeColor = ForeColor;
                    node.NodeFont = NodeFont;
                    // Assumes the node's Tag is still a TreeItem; the casts throw if it was
                    // replaced by another type.
                    if (TagSnapshot != null)
                    {
                        ((TreeItem)node.Tag).CopyFrom(TagSnapshot);
                        ((TreeItem)node.Tag).Node.Nodes.AddRange(TagChildNodes.ToArray());
                        ((TreeItem)node.Tag).Context.Nodes.Clear();
                        ((TreeItem)node.Tag).Context.Nodes.AddRange(TagExtra.ToArray());
                    }
                    if (withChildren)
                    {
                        // Clearing first detaches the saved children, since a TreeNode can sit in
                        // only one collection and adding one that still has a parent throws.
                        node.Nodes.Clear();
                        foreach (TreeNode child in ChildNodes)
                        {
                            node.Nodes.Add(child);
                        }
                    }
                    break;
                case ItemFinder finder:
                    finder.CopyFrom(Bag);
                    break;
                // Every target other than a tree node or finder, including a null Target, reports
                // a settings change.
                default:
                    settingsChanged = true;
                    switch (Target)
                    {
                        case System.Collections.Generic.Dictionary<string, string> map:
                            map.Clear();
                            foreach (string key in Map.Keys)
                            {
                                map.Add(key, Map[key]);
                            }
                            break;
                        case CommandMenuItem options:
                            options.CopyFrom(Options);
                            break;
                        case System.Collections.Generic.List<ClassDataControl.NodeEntry> entries:
                            // A shared snapshot hands its kept list to PrimaryEntries instead of
                            // copying into the target list.
                            if (this.IsShared)
                            {
                                fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries = Entries;
                            }
                            else
                            {
                                entries.Clear();
                                entries.AddRange((System.Collections.Generic.IEnumerable<ClassDataControl.NodeEntry>)Entries.ToArray());
                            }
                            break;
                        case UpdateSettings selection:
                            // Shared settings are likewise assigned to ActiveHeader as the same
                            // reference, while unshared ones are copied into the target.
                            if (this.IsShared)
                            {
                                fenbeTix.fenbeTix.ItemCatalog.ActiveHeader = Selection;
                            }
                            else
                            {
                                selection.CopyFrom(Selection);
                            }
                            break;
                        // The boxed Target holds the same integer that was captured, so this
                        // writes the saved number to SavedFlags.
                        case int value:
                            fenbeTix.fenbeTix.ItemCatalog.SavedFlags = value;
                            break;
                    }
                    break;
            }
            // Position is returned whatever kind of target was restored.
            return Position;
        }
    }
}
