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
}
