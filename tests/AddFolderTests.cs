using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
using App.Ui;
using Xunit;

[Collection("MainWindow")]
public class AddFolderTests
{
    /// <summary>
    /// Adding a folder as AddFolder does after its folder dialog: ShowModalChoice shows the
    /// import dialog over the main window and waits for its result; started and then closed, the
    /// dialog reports OK, and the folder is in the catalog with its file and its subfolder.
    /// </summary>
    [Fact]
    public void ShowModalChoiceAddsAFolderThroughTheImportDialog()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        try
        {
            // On its own thread, so that a wait that never ends fails the test instead of hanging it.
            ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
            {
                TreeNode root = fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0];
                // Presses the dialog's Start button, and once the run is over, the same button
                // again to close it.
                System.Windows.Forms.Timer presser = new System.Windows.Forms.Timer { Interval = 300 };
                presser.Tick += (sender, e) =>
                {
                    foreach (ImportForm form in Application.OpenForms.OfType<ImportForm>().ToList())
                    {
                        if (!form.IsProcessing)
                        {
                            form.AcceptButton.PerformClick();
                        }
                    }
                };
                presser.Start();
                DialogResult result = fenbeTix.fenbeTix.ShowModalChoice(0, new List<TreeNode> { root }, -1, true, new List<string> { folder }, "", "", false, null, new List<ulong>(), 0);
                presser.Dispose();
                Assert.Equal(DialogResult.OK, result);
                TreeNode added = Assert.Single(root.Nodes.Cast<TreeNode>());
                TreeItem item = (TreeItem)added.Tag;
                Assert.Equal(folder, item.FullPath);
                Assert.Equal(Path.Combine(folder, "sub"), ((TreeItem)Assert.Single(added.Nodes.Cast<TreeNode>()).Tag).FullPath);
                Assert.Equal(Path.Combine(folder, "a.txt"), ((TreeItem)Assert.Single(item.Node.Nodes.Cast<TreeNode>()).Tag).FullPath);
            }), TimeSpan.FromMinutes(2));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
