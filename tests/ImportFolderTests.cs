using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class ImportFolderTests
{
    /// <summary>
    /// Import folder with the tree focused on a catalogued folder: once a folder is picked the
    /// compare (the import dialog) runs, then the file selection dialog opens, though the folder
    /// dialog took the focus.
    /// </summary>
    [Fact]
    public void ImportFolderComparesThenOpensTheFileSelection()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        bool compared = false, selection = false;
        try
        {
            ShownMainWindow.Run(window =>
            {
                // Picks the folder, runs the compare and closes it, then closes the selection.
                System.Windows.Forms.Timer presser = new System.Windows.Forms.Timer { Interval = 300 };
                presser.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.Controls.Cast<Control>().Any(c => c.GetType().Name == "FolderBrowserTreeView"))
                        {
                            form.Controls.OfType<Button>().First(b => b.Text.Contains("OK")).PerformClick();
                        }
                        else if (form is ImportForm && !((ImportForm)form).IsProcessing)
                        {
                            compared = true;
                            form.AcceptButton.PerformClick();
                        }
                        else if (form is FileSelectionDialog)
                        {
                            selection = true;
                            form.Close();
                        }
                    }
                };
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                catalog.TreeView.SelectedNode = catalog.AddDirectoryNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 2, folder);
                catalog.TreeView.Focus();
                Field<FolderBrowserDialog>(window, "FolderDialog").SelectedPath = folder;
                presser.Start();
                Field<ToolStripItem>(window, "importFolderMenuItem").PerformClick();
                presser.Dispose();
            });
            Assert.True(compared);
            Assert.True(selection);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
