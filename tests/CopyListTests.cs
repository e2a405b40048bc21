using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Ui;
using Xunit;

[Collection("MainWindow")]
public class CopyListTests
{
    /// <summary>
    /// Copy list as text from the file list's item menu: the export-options dialog opens, and
    /// its copy button puts the list of the selected items on the clipboard, without the item
    /// that is not selected.
    /// </summary>
    [Fact]
    public void CopyListAsTextPutsTheSelectedItemsOnTheClipboard()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "a.txt"), "a");
        File.WriteAllText(Path.Combine(folder, "b.txt"), "b");
        string text = null;
        try
        {
            ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
            {
                TreeNode node = fenbeTix.fenbeTix.ItemCatalog.AddDirectoryNode(fenbeTix.fenbeTix.ItemCatalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 33554434, folder);
                ListView list = fenbeTix.fenbeTix.TreeController.ItemList;
                fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false);
                window.RootNode = node;
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                list.Items.Cast<ListViewItem>().First(item => item.Name.EndsWith("a.txt")).Selected = true;
                Clipboard.SetText("before");
                // Presses the dialog's copy button once it is open.
                System.Windows.Forms.Timer presser = new System.Windows.Forms.Timer { Interval = 300 };
                presser.Tick += (sender, e) =>
                {
                    foreach (ExportOptionsForm form in Application.OpenForms.OfType<ExportOptionsForm>().ToList())
                    {
                        form.Controls.OfType<Button>().First(button => button.Text == Resources.StringTable.GetString2332()).PerformClick();
                    }
                };
                presser.Start();
                window.ActiveMenu.Items["copyListMenuItem"].PerformClick();
                presser.Dispose();
                text = Clipboard.GetText();
            }), TimeSpan.FromMinutes(1));
            Assert.Contains("a.txt", text);
            Assert.DoesNotContain("b.txt", text);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
