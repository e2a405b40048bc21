using System.Windows.Forms;
using Explorer;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class RemoveTests
{
    /// <summary>
    /// Edit > Remove takes the node selected in the focused tree out of the catalog, as one step
    /// of its history: the toolbar's Undo button puts it back in its place, Redo takes it out again.
    /// </summary>
    [Fact]
    public void EditRemoveTakesTheSelectedNodeOutAsOneStepOfTheHistory()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode root = catalog.TreeView.Nodes[0];
            catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
            TreeNode node = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
            catalog.TreeView.Focus();
            catalog.TreeView.SelectedNode = node;
            Field<ToolStripItem>(window, "removeMenuItem").PerformClick();
            Assert.Null(node.TreeView);
            Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
            Assert.Equal(root, node.Parent);
            Field<ToolStripSplitButton>(window, "redoButton").PerformButtonClick();
            Assert.Null(node.TreeView);
        });
    }
}
