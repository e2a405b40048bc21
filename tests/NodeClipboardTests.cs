using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class NodeClipboardTests
{
    /// <summary>
    /// A file copied with the file list's Copy button, then another cut with its Cut button, are
    /// pasted with Edit > Paste under another folder of the focused tree: the copy leaves its
    /// folder as it was, the cut takes its file out of it.
    /// </summary>
    [Fact]
    public void NodesCopiedAndCutInTheFileListArePastedUnderAnotherFolder()
    {
        string first = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
        string second = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
        File.WriteAllText(first, "1");
        File.WriteAllText(second, "2");
        try
        {
            ShownMainWindow.Run(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode source = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                TreeNode target = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                catalog.AddFileNode(source, first, fenbeTix.fenbeTix.BatchNumber);
                catalog.AddFileNode(source, second, fenbeTix.fenbeTix.BatchNumber);
                CopyAndPaste(window, catalog, source, target, first, "GroupCheckItem");
                CopyAndPaste(window, catalog, source, target, second, "FilterCheckItem");
                Assert.Equal(new[] { first, second }.OrderBy(path => path), Files(target));
                Assert.Equal(new[] { first }, Files(source));
            });
        }
        finally
        {
            File.Delete(first);
            File.Delete(second);
        }
    }

    /// <summary>
    /// Two files cut together with the file list's Cut button in one catalog and pasted with
    /// Edit > Paste into a second catalog, made with File > New catalog, are one step of the
    /// first catalog's undo history that holds both: back in the first catalog, Undo gives both
    /// files back to their folder and Redo takes both out again.
    /// </summary>
    [Fact]
    public void NodesCutIntoAnotherCatalogAreOneUndoStepOfTheirCatalog()
    {
        string first = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
        string second = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".txt");
        File.WriteAllText(first, "1");
        File.WriteAllText(second, "2");
        try
        {
            ShownMainWindow.Run(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode source = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                catalog.AddFileNode(source, first, fenbeTix.fenbeTix.BatchNumber);
                catalog.AddFileNode(source, second, fenbeTix.fenbeTix.BatchNumber);
                ExplorerView list = fenbeTix.fenbeTix.TreeController;
                catalog.TreeView.Focus();
                catalog.TreeView.SelectedNode = source;
                foreach (ListViewItem item in list.ItemList.Items)
                {
                    item.Selected = true;
                }
                ShownMainWindow.Field<ToolStripItem>(list, "FilterCheckItem").PerformClick();
                int steps = catalog.CurrentIndex;
                ShownMainWindow.Field<ToolStripItem>(window, "newMenuItem").PerformClick();
                NodeHelper other = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode target = other.AddNewNode(other.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                other.TreeView.Focus();
                other.TreeView.SelectedNode = target;
                ShownMainWindow.Field<ToolStripItem>(window, "cutMenuItem").PerformClick();
                Assert.Equal(new[] { first, second }.OrderBy(path => path), Files(target));
                Assert.Empty(Files(source));
                Assert.Equal(steps + 1, catalog.CurrentIndex);
                catalog.ActivateContent();
                ShownMainWindow.WaitFor(() => fenbeTix.fenbeTix.ItemCatalog == catalog);
                Assert.Same(catalog, fenbeTix.fenbeTix.ItemCatalog);
                ShownMainWindow.Field<ToolStripSplitButton>(window, "undoButton").PerformButtonClick();
                Assert.Equal(new[] { first, second }.OrderBy(path => path), Files(source));
                ShownMainWindow.Field<ToolStripSplitButton>(window, "redoButton").PerformButtonClick();
                Assert.Empty(Files(source));
            });
        }
        finally
        {
            File.Delete(first);
            File.Delete(second);
        }
    }

    /// <summary>
    /// A copied node whose three links lie outside the catalog's folder, pasted into the links of
    /// another node (ShowConfirmDialog, as the item menu does it) with the folder check on: the
    /// first link is asked about and answered No with "to all" ticked, so none of the three is
    /// added.
    /// </summary>
    [Fact]
    public void NoToAllRefusesEveryLinkOutsideTheCatalogsFolder()
    {
        int asked = 0;
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            ((TreeItem)catalog.TreeView.Tag).FullPath = Path.Combine(Path.GetTempPath(), "catalog");
            catalog.SavedFlags |= NodeHelper.ExtendedScanMask;
            fenbeTix.fenbeTix.ExtensionRegistry.ept = fenbeTix.fenbeTix.ExtensionRegistry.epu = true;
            TreeNode root = catalog.TreeView.Nodes[0];
            TreeNode source = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
            TreeNode target = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
            foreach (string name in new[] { "a.jpg", "b.jpg", "c.jpg" })
            {
                ((TreeItem)source.Tag).Context.Nodes.Add(catalog.CreateNodeForPath("/elsewhere/" + name, 8589934592L));
            }
            fenbeTix.fenbeTix.ClipboardSelection.A(root, source);
            catalog.ActiveEntry = new App.Ui.ActionContext("paste", catalog.ChangeCount, false, target);
            bool proceed = true;
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (sender, e) =>
                {
                    foreach (App.Dialogs.MessageDialog dialog in Application.OpenForms.OfType<App.Dialogs.MessageDialog>().Where(form => form.Visible).ToList())
                    {
                        asked++;
                        ShownMainWindow.Field<CheckBox>(dialog, "thirdOptionCheckBox").Checked = true;
                        dialog.DialogResult = DialogResult.No;
                    }
                };
                answer.Start();
                // Mono gives no data object for an empty clipboard, where Windows gives an empty one.
                Clipboard.SetText("copied");
                catalog.ShowConfirmDialog(target, false, false, false, false, ref proceed);
            }
            fenbeTix.fenbeTix.ClipboardSelection.Reset();
            Assert.Equal(1, asked);
            Assert.Empty(((TreeItem)target.Tag).Context.Items);
        });
    }

    static void CopyAndPaste(fenbeTix.fenbeTix window, NodeHelper catalog, TreeNode source, TreeNode target, string file, string button)
    {
        ExplorerView list = fenbeTix.fenbeTix.TreeController;
        catalog.TreeView.Focus();
        catalog.TreeView.SelectedNode = source;
        list.ItemList.Items.Cast<ListViewItem>().First(item => ((TreeItem)((TreeNode)item.Tag).Tag).FullPath == file).Selected = true;
        ShownMainWindow.Field<ToolStripItem>(list, button).PerformClick();
        catalog.TreeView.SelectedNode = target;
        ShownMainWindow.Field<ToolStripItem>(window, "cutMenuItem").PerformClick();
    }

    static string[] Files(TreeNode folder)
    {
        return ((TreeItem)folder.Tag).Node.Nodes.Cast<TreeNode>().Select(node => ((TreeItem)node.Tag).FullPath).OrderBy(path => path).ToArray();
    }
}
