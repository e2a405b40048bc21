using System.Windows.Forms;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class RenameTests
{
    /// <summary>
    /// F2 on the selected node of the catalog's tree opens the rename box, which keeps the focus
    /// (under Mono the tree's own edit box takes it back as it closes); Enter gives the node the
    /// typed name, and an empty name is refused.
    /// </summary>
    [Fact]
    public void F2RenamesTheSelectedNodeAndRefusesAnEmptyName()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            catalog.TreeView.Focus();
            catalog.TreeView.SelectedNode = node;
            ShownMainWindow.WaitFor(() => false, 10);
            ShownMainWindow.Press(catalog.TreeView, Keys.F2);
            TextBox box = catalog.CurrentState;
            Assert.True(box != null && box.Focused);
            box.Text = "renamed";
            ShownMainWindow.Press(box, Keys.Return);
            Assert.Equal("renamed", node.Text);
            ShownMainWindow.WaitFor(() => false, 10);
            ShownMainWindow.Press(catalog.TreeView, Keys.F2);
            catalog.CurrentState.Text = "";
            ShownMainWindow.Press(catalog.CurrentState, Keys.Return);
            Assert.Equal("renamed", node.Text);
        });
    }
}
