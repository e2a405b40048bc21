using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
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

    /// <summary>
    /// On the file list: Edit > Remove on one item takes it out of the list as well as out of the
    /// catalog; the Delete key removes as a step of its own, after an earlier step: Undo gives the
    /// file back and leaves the earlier step, Redo takes the file out again.
    /// </summary>
    [Fact]
    public void ListRemovalsLeaveTheListAsStepsOfTheirOwn()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        try
        {
            ShownMainWindow.Run(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode group = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                TreeNode[] files = new[] { "a.txt", "b.txt", "c.txt" }.Select(name =>
                {
                    File.WriteAllText(Path.Combine(folder, name), name);
                    return catalog.AddFileNode(group, Path.Combine(folder, name), fenbeTix.fenbeTix.BatchNumber);
                }).ToArray();
                ExplorerView view = fenbeTix.fenbeTix.TreeController;
                ListView list = view.ItemList;
                Func<TreeNode, ListViewItem> row = node => list.Items.Cast<ListViewItem>().SingleOrDefault(item => item.Tag == node);
                view.LoadNode(group, null, false, false, true, false);
                list.Focus();
                WaitFor(() => list.Focused);
                row(files[0]).Selected = true;
                // The commands are enabled for the list's selection, as its selection's handler does.
                window.A(true, false);
                AnsweringYes(() => Field<ToolStripItem>(window, "removeMenuItem").PerformClick());
                Assert.DoesNotContain(files[0], ((TreeItem)group.Tag).Node.Nodes.Cast<TreeNode>());
                Assert.Null(row(files[0]));

                window.RootNode = window.CurrentNode = files[2];
                Call(window, "SetPriority", new App.FileTree.MenuItem { Tag = 70 }, EventArgs.Empty);
                list.Focus();
                row(files[1]).Selected = true;
                AnsweringYes(() => Press(list, Keys.Delete));
                Assert.DoesNotContain(files[1], ((TreeItem)group.Tag).Node.Nodes.Cast<TreeNode>());
                Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
                Assert.Contains(files[1], ((TreeItem)group.Tag).Node.Nodes.Cast<TreeNode>());
                Assert.Equal(70, ((TreeItem)files[2].Tag).Context.Value);
                Field<ToolStripSplitButton>(window, "redoButton").PerformButtonClick();
                Assert.DoesNotContain(files[1], ((TreeItem)group.Tag).Node.Nodes.Cast<TreeNode>());
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
