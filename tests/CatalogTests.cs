using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Resources;
using Xunit;

/// <summary>
/// The catalog window (NodeHelper) as the main window makes it: the window gives the program
/// its shared state, and BuildTree readies the catalog in ItemCatalog, as for a new document.
/// </summary>
[Collection("MainWindow")]
public class CatalogTests
{
    /// <summary>
    /// A catalog with a group and a file node under it, the file rated and labelled as the
    /// Rating and Labels menus do it, is written by SaveWorkspace and read by LoadIndex into a
    /// new catalog: the nodes come back in place with the rating and the label.
    /// </summary>
    [Fact]
    public void ACatalogSavedBySaveWorkspaceIsReadBackByLoadIndex()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string photo = Path.Combine(folder, "photo.jpg"), label = Path.Combine(folder, "label.ico"), path = Path.Combine(folder, "catalog");
        File.WriteAllText(photo, "jpeg");
        File.WriteAllText(label, "icon");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper saved = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode group = saved.AddNewNode(saved.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                TreeItem file = (TreeItem)saved.AddFileNode(group, photo, fenbeTix.fenbeTix.BatchNumber).Tag;
                file.Context.Value = 80;
                file.Owner = label;
                Assert.True(saved.SaveWorkspace(path, null, false));

                NodeHelper loaded = fenbeTix.fenbeTix.ItemCatalog = new NodeHelper();
                window.BuildTree(1, 0);
                Assert.True(loaded.LoadIndex(path, null, true, 0));
                // The loader names a node after the last segment of the path it was saved under.
                TreeNode loadedGroup = Assert.Single(loaded.TreeView.Nodes[0].Nodes.Cast<TreeNode>());
                Assert.Equal(fenbeTix.fenbeTix.GetLastSegment(group.FullPath), loadedGroup.Text);
                TreeItem loadedFile = (TreeItem)Assert.Single(((TreeItem)loadedGroup.Tag).Node.Nodes.Cast<TreeNode>()).Tag;
                Assert.Equal(photo, loadedFile.FullPath);
                Assert.Equal(80, loadedFile.Context.Value);
                // A label file on disk comes back under the key its icon is kept by.
                Assert.Equal(fenbeTix.fenbeTix.DescribeFile(label), loadedFile.Owner);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// LoadIndex of a catalog into a window whose tree has several roots (as a catalog with extra
    /// roots leaves it) keeps the first root for the catalog and removes each of the others.
    /// </summary>
    [Fact]
    public void LoadIndexRemovesEveryExtraRootOfTheTreeItReplaces()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, "catalog");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper saved = fenbeTix.fenbeTix.ItemCatalog;
                saved.AddNewNode(saved.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                Assert.True(saved.SaveWorkspace(path, null, false));

                NodeHelper loaded = fenbeTix.fenbeTix.ItemCatalog = new NodeHelper();
                window.BuildTree(1, 0);
                loaded.TreeView.Nodes.Add("second root");
                loaded.TreeView.Nodes.Add("third root");
                Assert.True(loaded.LoadIndex(path, null, true, 0));
                Assert.Single(loaded.TreeView.Nodes.Cast<TreeNode>());
                Assert.Single(loaded.TreeView.Nodes[0].Nodes.Cast<TreeNode>());
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// BuildTree on a catalog whose tree has three roots (as a failed load of a catalog with extra
    /// roots leaves it, before the tree is made ready again) keeps the first root and removes
    /// each of the others.
    /// </summary>
    [Fact]
    public void BuildTreeRemovesEveryExtraRoot()
    {
        ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            catalog.TreeView.Nodes.Add("second root");
            catalog.TreeView.Nodes.Add("third root");
            window.BuildTree(1, 0);
            Assert.Single(catalog.TreeView.Nodes.Cast<TreeNode>());
        });
    }

    /// <summary>
    /// A catalog read into a node (a reindex) that fails part way, here a catalog file cut short,
    /// removes the half-built node and leaves the catalog's own class entries as they were.
    /// </summary>
    [Fact]
    public void AFailedReadIntoANodeKeepsTheCatalogsEntries()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string photo = Path.Combine(folder, "photo.jpg"), path = Path.Combine(folder, "catalog");
        File.WriteAllText(photo, "jpeg");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode group = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                catalog.AddFileNode(group, photo, fenbeTix.fenbeTix.BatchNumber);
                Assert.True(catalog.SaveWorkspace(path, null, false));
                byte[] whole = File.ReadAllBytes(path);
                File.WriteAllBytes(path, whole.Take(whole.Length / 2).ToArray());

                ClassDataControl.NodeEntry entry = new ClassDataControl.NodeEntry(1, "class", false, 0, 1, false, "");
                catalog.SecondaryItems.Add(entry);
                Assert.False(catalog.LoadIndex(path, group, true, 0));
                Assert.Contains(entry, catalog.SecondaryItems);
                Assert.Empty(group.Nodes.Cast<TreeNode>());
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// LoadFolder finds the zip named in a path by the archive marker, of which the zip's own
    /// name keeps four characters (with the real marker its extension), opens it, and lists
    /// its entries, the one in a subfolder too.
    /// </summary>
    [Fact]
    public void LoadFolderOpensAZipAndListsItsEntries()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string marker = StringTable.ArchiveMarker();
        try
        {
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("one.txt", "one");
                zip.AddEntry("sub/two.txt", "two");
                zip.Save(Path.Combine(folder, "photos" + marker.Substring(0, 4)));
            }
            ShownMainWindow.BeforeLoad(window =>
            {
                ItemInfo level = fenbeTix.fenbeTix.ItemCatalog.LoadFolder(Path.Combine(folder, "photos" + marker), false, false);
                Assert.Equal(new[] { "one.txt", "sub/two.txt" }, level.Folder.Select(entry => entry.FullName()));
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// A file whose finder the catalog keeps under the file's path (as for a file marked to
    /// share it) is relinked to the path it was moved to and its finder interned again there
    /// without the mark, as the catalog's update does: the file gets a copy of its finder.
    /// </summary>
    [Fact]
    public void ARegisteredFinderInternedUnderAMovedPathIsCopied()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string photo = Path.Combine(folder, "photo.jpg");
        File.WriteAllText(photo, "jpeg");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode group = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                TreeItem file = (TreeItem)catalog.AddFileNode(group, photo, fenbeTix.fenbeTix.BatchNumber).Tag;
                file.Context.Value = 80;
                Assert.Same(file.Context, catalog.InternNode(file.Order, file.Created | NodeHelper.ChildrenChangedFlag, file.FullPath, file.Context));
                file.FullPath = Path.Combine(folder, "moved", "photo.jpg");
                ItemFinder relinked = catalog.InternNode(file.Order, file.Created, file.FullPath, file.Context);
                Assert.NotSame(file.Context, relinked);
                Assert.Equal(80, relinked.Value);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
