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
        });
    }

    /// <summary>
    /// A step that recorded an item's finder (its rating and marks) before and after a change:
    /// undoing it puts the earlier rating back into the finder and redoing it the later one,
    /// neither counting as a change of the settings.
    /// </summary>
    [Fact]
    public void AStepOnAFinderUndoesAndRedoesItsState()
    {
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            ItemFinder finder = ((TreeItem)node.Tag).Context;
            finder.Value = 30;
            App.Ui.ActionContext step = new App.Ui.ActionContext("rating", catalog.ChangeCount, true, node);
            step.AddObject("rating", catalog.ChangeCount, true, finder);
            finder.Value = 70;
            step.AddObject("rating", catalog.ChangeCount, false, finder);
            bool settingsChanged = false;
            step.ApplyToSelected(ref settingsChanged);
            Assert.Equal(30, finder.Value);
            step.ApplyToUnselected(ref settingsChanged);
            Assert.Equal(70, finder.Value);
            Assert.False(settingsChanged);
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

    /// <summary>
    /// Edit > Undo history lists every step: with two of three steps undone, the newest entry
    /// redoes through that step, the oldest undoes that step, and the one between redoes only
    /// through itself.
    /// </summary>
    [Fact]
    public void EachUndoHistoryEntryLandsOnItsStep()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            window.RootNode = window.CurrentNode = node;
            int before = ((TreeItem)node.Tag).Context.Value;
            foreach (int value in new[] { 10, 20, 30 })
            {
                Call(window, "SetPriority", new App.FileTree.MenuItem { Tag = value }, System.EventArgs.Empty);
            }
            Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
            Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
            ToolStripMenuItem history = Field<ToolStripMenuItem>(window, "undoHistoryMenuItem");
            // Opens the menu as its drop-down does and clicks its entry, the newest first.
            System.Action<int> pick = entry =>
            {
                Call(window, "BuildNavigationMenu", history, System.EventArgs.Empty);
                history.DropDown.Items[entry].PerformClick();
            };
            pick(0);
            Assert.Equal(3, catalog.CurrentIndex);
            Assert.Equal(30, ((TreeItem)node.Tag).Context.Value);
            pick(2);
            Assert.Equal(0, catalog.CurrentIndex);
            Assert.Equal(before, ((TreeItem)node.Tag).Context.Value);
            pick(1);
            Assert.Equal(2, catalog.CurrentIndex);
            Assert.Equal(20, ((TreeItem)node.Tag).Context.Value);
        });
    }
}
