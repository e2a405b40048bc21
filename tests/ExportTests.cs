using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[Collection("MainWindow")]
public class ExportTests
{
    /// <summary>
    /// Export to folder with items selected in the list (RunBatchOperation, as the export
    /// command calls it for a focused list): a file and a folder on disk are copied from disk,
    /// the folder under its own name with its subfolder, and the item not selected is not.
    /// </summary>
    [Fact]
    public void ExportCopiesTheSelectedFileAndFolderFromDisk()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string target = folder + "-out";
        Directory.CreateDirectory(Path.Combine(folder, "sub", "deep"));
        Directory.CreateDirectory(target);
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
        File.WriteAllText(Path.Combine(folder, "sub", "deep", "c.txt"), "c");
        try
        {
            // On its own thread, so that an error box left open fails the test instead of hanging it.
            ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
            {
                TreeNode node = fenbeTix.fenbeTix.ItemCatalog.AddDirectoryNode(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 33554434, folder);
                ListView list = fenbeTix.fenbeTix.TreeController.ItemList;
                fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false);
                // The list keeps a selection once it has its window.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                foreach (ListViewItem item in list.Items)
                {
                    item.Selected = !item.Name.EndsWith("b.txt");
                }
                fenbeTix.fenbeTix.TreeController.RunBatchOperation(target);
            }), TimeSpan.FromMinutes(1));
            Assert.Equal("a", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("c", File.ReadAllText(Path.Combine(target, "sub", "deep", "c.txt")));
            Assert.False(File.Exists(Path.Combine(target, "b.txt")));
        }
        finally
        {
            Directory.Delete(folder, true);
            Directory.Delete(target, true);
        }
    }
}
