using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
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

    /// <summary>
    /// Invert selection in the main list with one of three items selected: the class/key panel
    /// is handed the two items now selected, not the one that was deselected.
    /// </summary>
    [Fact]
    public void InvertSelectionHandsOnlyTheNewlySelectedItemsOn()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        foreach (string name in new[] { "a.txt", "b.txt", "c.txt" })
        {
            File.WriteAllText(Path.Combine(folder, name), name);
        }
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                TreeNode node = fenbeTix.fenbeTix.ItemCatalog.AddDirectoryNode(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 2, folder);
                ListView list = fenbeTix.fenbeTix.TreeController.ItemList;
                Assert.True(fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false));
                Assert.NotEqual(System.IntPtr.Zero, list.Handle);
                list.Items[Path.Combine(folder, "a.txt")].Selected = true;
                fenbeTix.fenbeTix.TreeController.ToggleSelectAll(true);
                Assert.Equal(new[] { Path.Combine(folder, "b.txt"), Path.Combine(folder, "c.txt") },
                    fenbeTix.fenbeTix.NodeOptionsPanel.SelectedNodes.Select(selected => ((TreeItem)selected.Tag).FullPath).OrderBy(path => path));
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
