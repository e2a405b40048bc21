using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class NextMarkTests
{
    /// <summary>
    /// Go > Next match from the catalog's root: the next node of the whole tree that carries the
    /// flag (bit 32, set by Flag > Toggle flag) is selected, past nodes without it.
    /// </summary>
    [Fact]
    public void NextMatchSelectsTheNextFlaggedNode()
    {
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode root = catalog.TreeView.Nodes[0];
            TreeNode first = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
            TreeNode inner = catalog.AddNewNode(first, fenbeTix.fenbeTix.BatchNumber, 0);
            TreeNode flagged = catalog.AddNewNode(first, fenbeTix.fenbeTix.BatchNumber, 0);
            ((TreeItem)flagged.Tag).Created |= 32L;
            window.RootNode = window.CurrentNode = root;
            ToolStripMenuItem go = (ToolStripMenuItem)window.MainMenuStrip.Items["goMenu"];
            go.DropDownItems["nextMarkMenuItem"].PerformClick();
            Assert.Same(flagged, catalog.TreeView.SelectedNode);
            Assert.Same(flagged, window.RootNode);
        });
    }
}
