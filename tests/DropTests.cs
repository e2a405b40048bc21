using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class DropTests
{
    /// <summary>
    /// A file dragged from the folder the list shows and dropped on another folder of the tree,
    /// with "Copy here" chosen from the drop menu (ReloadTreeAndList, the drop recorded as the
    /// tree records it): the copy is in the target folder, and the folder it came from keeps its
    /// file and its place in the tree.
    /// </summary>
    [Fact]
    public void CopyHereCopiesTheDroppedFileIntoTheTargetFolder()
    {
        string photo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jpg");
        File.WriteAllText(photo, "jpeg");
        try
        {
            ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode root = catalog.TreeView.Nodes[0];
                TreeNode source = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
                TreeNode target = catalog.AddNewNode(root, fenbeTix.fenbeTix.BatchNumber, 0);
                TreeNode file = catalog.AddFileNode(source, photo, fenbeTix.fenbeTix.BatchNumber);
                window.RootNode = source;
                fenbeTix.fenbeTix.DragSelection.A(source, file);
                fenbeTix.fenbeTix.DropParentNode = source;
                fenbeTix.fenbeTix.DropTargetNode = fenbeTix.fenbeTix.DropInsertNode = target;
                fenbeTix.fenbeTix.DropIndex = 0;
                fenbeTix.fenbeTix.DropRefreshList = fenbeTix.fenbeTix.DropIsPending = true;
                fenbeTix.fenbeTix.DropIsCut = fenbeTix.fenbeTix.DropIsLink = false;
                ToolStripItem copyHere = window.DropMenu.Items[0];
                copyHere.Tag = catalog.TreeView;
                window.ReloadTreeAndList(copyHere, EventArgs.Empty);
                Assert.Contains(((TreeItem)target.Tag).Node.Nodes.Cast<TreeNode>(), node => ((TreeItem)node.Tag).FullPath == photo);
                Assert.True(source.TreeView != null && ((TreeItem)source.Tag).Node.Nodes.Contains(file));
            }), TimeSpan.FromMinutes(1));
        }
        finally
        {
            File.Delete(photo);
        }
    }

    /// <summary>
    /// The labels of the settings are listed in the label menu after its separator; clicking
    /// one gives its picture to the node the commands act on.
    /// </summary>
    [Fact]
    public void ALabelOfTheLabelMenuLabelsTheCurrentNode()
    {
        string photo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jpg");
        File.WriteAllText(photo, "jpeg");
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode file = catalog.AddFileNode(catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0), photo, fenbeTix.fenbeTix.BatchNumber);
            window.CurrentNode = file;
            fenbeTix.fenbeTix.ExtensionRegistry.TargetItems.Add(new App.FileTree.Record(0, "star", false, "/tmp/star.ico"));
            // The first slot as RefreshFavoriteButtons fills it once the label's icon is found.
            window.SetHistoryButton(0, "star", null, true, true);
            ToolStripDropDown menu = ShownMainWindow.Field<ToolStripDropDown>(window, "LabelMenu");
            ToolStripItem label = menu.Items[menu.Items.IndexOf(menu.Items.OfType<ToolStripSeparator>().First()) + 1];
            Assert.Equal("star", label.Text);
            label.PerformClick();
            Assert.Equal("/tmp/star.ico", ((TreeItem)file.Tag).Owner);
        });
        File.Delete(photo);
    }
}
