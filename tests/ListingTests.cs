using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Explorer;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class ListingTests
{
    /// <summary>
    /// Two folders selected in the tree in turn (OnNodeSelect): each listing is registered, and
    /// the cleanup that the second registration runs closes the first, which no viewer uses any
    /// more.
    /// </summary>
    [Fact]
    public void ListingFoldersInTurnKeepsOnlyTheListingInUse()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(folder, "a"));
        Directory.CreateDirectory(Path.Combine(folder, "b"));
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                IList listings = (IList)typeof(fenbeTix.fenbeTix).GetField("openDocuments", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                listings.Clear();
                TreeNode root = catalog.TreeView.Nodes[0];
                catalog.OnNodeSelect(catalog.TreeView, new TreeViewEventArgs(catalog.AddDirectoryNode(root, fenbeTix.fenbeTix.BatchNumber, 0, 2, Path.Combine(folder, "a"))));
                ExplorerView first = (ExplorerView)Assert.Single(listings);
                catalog.OnNodeSelect(catalog.TreeView, new TreeViewEventArgs(catalog.AddDirectoryNode(root, fenbeTix.fenbeTix.BatchNumber, 0, 2, Path.Combine(folder, "b"))));
                Assert.NotSame(first, Assert.Single(listings));
                Assert.True(first.IsDisposed);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// A click on the empty space of a node-list window's list, below its items, hits no item:
    /// the click is ignored, without an error.
    /// </summary>
    [Fact]
    public void AClickOnTheEmptySpaceOfAListIsIgnored()
    {
        ShownMainWindow.Run(window =>
        {
            ListView list = fenbeTix.fenbeTix.TreeRoot[0].RecordListView;
            Assert.Null(list.GetItemAt(4, list.ClientSize.Height - 4));
            Call(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 4, list.ClientSize.Height - 4, 0));
        });
    }

    /// <summary>
    /// A double-click on a kind 6 list with nothing selected (GotoSource_Click) goes nowhere,
    /// without an error.
    /// </summary>
    [Fact]
    public void ADoubleClickOnAListWithNothingSelectedIsIgnored()
    {
        ShownMainWindow.Run(window =>
        {
            ListView list = fenbeTix.fenbeTix.TreeRoot[6].RecordListView;
            Assert.Empty(list.SelectedItems);
            Call(list, "OnDoubleClick", System.EventArgs.Empty);
        });
    }

    /// <summary>
    /// The check boxes of the kind 3 list toggled while the list is empty (ToggleCheckBoxes_Click):
    /// the list is shown again for the new setting, without an error.
    /// </summary>
    [Fact]
    public void CheckBoxesToggleOnAnEmptyList()
    {
        ShownMainWindow.Run(window =>
        {
            NodeListForm marked = fenbeTix.fenbeTix.TreeRoot[3];
            var empty = new System.Collections.Generic.List<TreeNode>();
            marked.ShowNodes(empty, true, false, 0, 32, string.Empty, true, true, false);
            marked.CheckBoxesToolStripButton.PerformClick();
            Assert.NotSame(empty, marked.Nodes);
        });
    }
}
