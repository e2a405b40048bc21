using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class ImportFolderTests
{
    static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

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
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        bool compared = false, selection = false;
        Exception error = null;
        Thread ui = new Thread(() =>
        {
            try
            {
                fenbeTix.fenbeTix window = new fenbeTix.fenbeTix();
                fenbeTix.fenbeTix.ExtensionRegistry.DatabasePath = settingsPath;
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
                window.Shown += (sender, e) => window.BeginInvoke(new Action(() =>
                {
                    NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                    catalog.TreeView.SelectedNode = catalog.AddDirectoryNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 2, folder);
                    catalog.TreeView.Focus();
                    ((FolderBrowserDialog)Field(window, "FolderDialog")).SelectedPath = folder;
                    presser.Start();
                    ((ToolStripItem)Field(window, "importFolderMenuItem")).PerformClick();
                    presser.Dispose();
                    catalog.ChangeCount = 0;
                    window.Close();
                }));
                Application.Run(window);
            }
            catch (Exception ex)
            {
                error = ex;
            }
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        try
        {
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)));
            Assert.Null(error);
            Assert.True(compared);
            Assert.True(selection);
        }
        finally
        {
            Directory.Delete(folder, true);
            File.Delete(settingsPath);
        }
    }
}
