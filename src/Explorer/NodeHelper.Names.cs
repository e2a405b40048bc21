using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;

namespace Explorer {
    /// <summary>
    /// The names under which the main window, the node lists, the file list and the dialogs reach
    /// the members of the catalog. Each one stands for the member that does the job.
    /// </summary>
    public partial class NodeHelper : DockForm {
        // The catalog's owner names, edited in the view settings dialog and saved with the catalog.
        public Dictionary<string, string> ViewOptions {
            get { return DisplayNames; }
        }

        // Options that a catalog takes from the settings when it is opened or created.
        public bool TreeOption1;
        public bool TreeOption1Default;
        public int FilterMode;
        public int AddressMode;
        public bool ShowOpenNotice;
        public AutoExportOptions AutoExport = new AutoExportOptions();

        /// <summary>Export of the catalog to a folder; turned off when the folder is missing.</summary>
        public class AutoExportOptions {
            public bool Enabled;
            public string Folder = Resources.StringTable.GetString0();
        }

        /// <summary>The back and forward list of the catalog, as a new page clears it.</summary>
        public NavigationHistory AddressBar {
            get { return new NavigationHistory(this); }
        }

        public class NavigationHistory {
            private readonly NodeHelper owner;

            public NavigationHistory(NodeHelper owner) {
                this.owner = owner;
            }

            public void Reset() {
                owner.History.Clear();
                owner.ExtractCount = 0;
            }
        }

        public bool IsPinned {
            get { return IsLocked; }
        }

        // The "show marked" state of the marked list: while it is on, the list keeps its nodes.
        public bool FilterActive {
            get { return IsArchiveOpen; }
        }

        // The node last selected through ApplySelection and its parent.
        public TreeNode SelectedPath {
            get { return ScratchNode; }
        }

        public TreeNode SelectedIndex {
            get { return SourceNode; }
        }

        public void Reload(TreeNode parent, TreeNode node, bool focus, bool open) {
            SelectNode(parent, node, focus, open);
        }

        public void RefreshPath(TreeNode node) {
            RefreshNodeState(node, true, false, true, 0);
        }

        public void ApplyContext(List<TreeNode> nodes, TreeNode node) {
            RefreshPanel(nodes, node);
        }

        /// <summary>An edit that was cancelled and undone leaves nothing to redo.</summary>
        public void Rebuild() {
            TrimForwardHistory();
        }

        /// <summary>Clears the linked marks that ApplyMarks sets, before the entries are applied again.</summary>
        public void ClearLinks() {
            ClearFlagOnNodes(new List<TreeNode> { TreeView.Nodes[0] }, new Dictionary<TreeNode, TimestampCache>(), true, 384L);
        }

        /// <summary>Rebuilds the id index of the first root and its count of folders and files.</summary>
        public void UpdateCounts() {
            int folders, files;
            NodesByKey = IndexNodesById(TreeView.Nodes[0], false, true, -1L, out folders, out files);
            NodeCounter = folders + files;
        }

        public static string ResolvePath(string path) {
            return NormalizeArchivePath(path);
        }

        public static string DirectoryOf(string path) {
            return GetLastArchiveRoot(path);
        }

        public static void PrepareNode(TreeNode node) {
            Self(node);
        }

        public static bool IsHiddenMatch(TreeNode node) {
            return IsLocked3(node);
        }

        public static string GetDetailText(TreeNode node) {
            return DescribeFlags(node);
        }

        public string GetDurationText(TreeNode node, ref bool allowdir) {
            return BuildAttributeText(node, ref allowdir);
        }

        public void GetMediaInfo(TreeNode node, ref string filename, ref string directory) {
            GetNodeNames(node, ref filename, ref directory);
        }

        public TreeNode AddFileNode(string path, long nodeFlags) {
            return CreateNodeForPath(path, nodeFlags);
        }

        public Dictionary<ulong, List<TreeNode>> CountNodes(TreeNode node, bool walk, bool skipRoot, long mask, out int folders, out int files) {
            return IndexNodesById(node, walk, skipRoot, mask, out folders, out files);
        }

        public int CountNodes(TreeNode node, bool walk, long mask, ref int folders, ref int files, Dictionary<string, long> counts) {
            return CountAndTagNodes(node, walk, mask, ref folders, ref files, counts);
        }

        public int GetImageIndex(TreeNode node, int index) {
            return ResolveIconIndex(node, index);
        }

        public void SyncSelection(NodeHelper list, TreeNode parent, TreeNode node) {
            RecordNavigation(list, parent, node);
        }

        // The display values of a node, as the node list shows them, without the tool tip.
        public void ApplyNodeDisplay(TreeNode item, ref string label, ref string title, ref bool hasTargets, ref int targetIndex, ref List<TreeNode> targets, ref string targetText, ref string attributes, ref string displayName, out Image labelImage, out Image targetImage) {
            string toolTip = Resources.StringTable.GetString0();
            ApplyNodeDisplay(null, item, ref label, ref title, ref hasTargets, ref targetIndex, ref targets, ref targetText, ref attributes, ref displayName, ref toolTip, out labelImage, out targetImage);
        }
    }
}
