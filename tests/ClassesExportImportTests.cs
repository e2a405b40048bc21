using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using AppWindows;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class ClassesExportImportTests
{
    /// <summary>
    /// The catalog's class dialog as Tools > Catalog classes... opens it: a class added to the
    /// third list and renamed is exported from its menu and read back by the import at the
    /// list's root, with the import's question as the only message (no error), and the class is
    /// in the list again after it.
    /// </summary>
    [Fact]
    public void AClassExportedFromTheClassDialogIsReadBackByItsImport()
    {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".addressType");
        int messages = 0;
        List<string> paths = null;
        string root = null;
        try
        {
            ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                NodeOptionsDialog dialog = fenbeTix.fenbeTix.NodeOptionsWindow;
                catalog.NodesByKey = catalog.IndexNodesById(catalog.TreeView.Nodes[0], false, true, -1L, out int folders, out int nodes);
                dialog.ShowNodeDetails("", null, true, false, false, false, false, false, true, false, true, false, catalog.PrimaryEntries, catalog.SecondaryItems, catalog.Entries, new List<ulong>(), catalog.NodesByKey);
                dialog.Show();
                TreeView tree = ShownMainWindow.Field<TreeView>(dialog.NodeTree, "secondaryTree");
                // A click on the list's root: the tree takes the focus with its root selected.
                tree.SelectedNode = tree.Nodes[0];
                tree.Select();
                root = tree.Nodes[0].FullPath;
                // The tree menu's items, enabled as its opening enables them.
                dialog.NodeTree.UpdateMenuStates(tree.Nodes[0]);
                ShownMainWindow.Field<ToolStripItem>(dialog.NodeTree, "addNodeMenuItem").PerformClick();
                dialog.NodeTree.CommitLabelText("Alpha", tree.SelectedNode, ImeMode.NoControl);
                // Answers the import's question and the file dialogs as a user does.
                System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
                answer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is MessageDialog && form.Visible)
                        {
                            messages++;
                            form.DialogResult = DialogResult.Yes;
                        }
                        else if (ShownMainWindow.All(form).Any(control => control.GetType().Name.Contains("MWFFileView")))
                        {
                            ShownMainWindow.All(form).OfType<ComboBox>().First(box => !box.GetType().Name.Contains("Dir") && box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                            ShownMainWindow.All(form).OfType<Button>().First(button => button.Text.Contains("Open") || button.Text.Contains("Save")).PerformClick();
                        }
                    }
                };
                answer.Start();
                dialog.LoadOrSaveFile(false, 3, tree.SelectedNode.FullPath);
                dialog.LoadOrSaveFile(true, 3, root);
                answer.Dispose();
                paths = dialog.SecondaryEntries.Select(entry => entry.Path).ToList();
                dialog.Hide();
            }), TimeSpan.FromMinutes(2));
            Assert.True(File.Exists(file));
            Assert.Equal(1, messages);
            Assert.Contains(root + "\\Alpha", paths);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
