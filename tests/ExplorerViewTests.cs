using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("MainWindow")]
public class ExplorerViewTests
{
    /// <summary>
    /// The main list (TreeController) shows a catalog node that stands for a real folder, with
    /// its subfolders, as the tree does when the node is selected: the folder's files and its
    /// subfolder appear as items keyed by their paths.
    /// </summary>
    [Fact]
    public void LoadNodeListsTheFilesAndSubfoldersOfAFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string[] paths = { Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.txt"), Path.Combine(folder, "sub") };
        Directory.CreateDirectory(paths[2]);
        File.WriteAllText(paths[0], "a");
        File.WriteAllText(paths[1], "b");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                // Mode 2 refills the node from its folder each time it is shown, 33554432 with the
                // subfolders.
                TreeNode node = fenbeTix.fenbeTix.ItemCatalog.AddDirectoryNode(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 33554434, folder);
                Assert.True(fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false));
                Assert.Equal(paths, fenbeTix.fenbeTix.TreeController.ItemList.Items.Cast<ListViewItem>().Select(item => item.Name).OrderBy(name => name));
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
