using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class UndoTests
{
    /// <summary>
    /// A rating given from the rating menu is taken back by the toolbar's Undo button and given
    /// again by its Redo button; a further Redo, with nothing left to redo, changes nothing.
    /// </summary>
    [Fact]
    public void UndoAndRedoButtonsStepThroughTheCatalogHistory()
    {
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            window.RootNode = window.CurrentNode = node;
            int before = ((TreeItem)node.Tag).Context.Value;
            Call(window, "SetPriority", new App.FileTree.MenuItem { Tag = 70 }, System.EventArgs.Empty);
            Assert.Equal(70, ((TreeItem)node.Tag).Context.Value);
            ToolStripSplitButton undo = Field<ToolStripSplitButton>(window, "undoButton"), redo = Field<ToolStripSplitButton>(window, "redoButton");
            undo.PerformButtonClick();
            Assert.Equal(before, ((TreeItem)node.Tag).Context.Value);
            redo.PerformButtonClick();
            Assert.Equal(70, ((TreeItem)node.Tag).Context.Value);
            redo.PerformButtonClick();
            Assert.Equal(70, ((TreeItem)node.Tag).Context.Value);
            catalog.ChangeCount = 0;
            // The list of open catalogs outlives the window; a later main window closes each.
            fenbeTix.fenbeTix.cnc.Remove(catalog);
        });
    }

    /// <summary>
    /// Undo selects the node it gave back, which opens its collapsed folder; that opening is no
    /// step of its own, so the Redo entry stays and Redo gives the change again.
    /// </summary>
    [Fact]
    public void ReplayedStepsRecordNoStepsOfTheirOwn()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode folder = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            TreeNode node = catalog.AddNewNode(folder, fenbeTix.fenbeTix.BatchNumber, 0);
            folder.Collapse();
            window.RootNode = window.CurrentNode = node;
            Call(window, "SetPriority", new App.FileTree.MenuItem { Tag = 70 }, System.EventArgs.Empty);
            Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
            Assert.True(folder.IsExpanded);
            Field<ToolStripSplitButton>(window, "redoButton").PerformButtonClick();
            Assert.Equal(70, ((TreeItem)node.Tag).Context.Value);
        });
    }
}
