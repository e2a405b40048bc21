using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class ItemEditsTests
{
    /// <summary>
    /// Item edits on the files of a listed folder: a note, Toggle hidden from the list, a text
    /// colour, a custom picture and Reset title. SaveWorkspace returns (a hidden item no longer
    /// stands twice in its folder, which made the walk go round), and LoadIndex reads each edit
    /// back (the reset item, which names no file, included).
    /// </summary>
    [Fact]
    public void ItemEditsAreKeptAcrossSaveAndReopen()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string[] files = { "a.txt", "b.md", "c.mp3", "d.txt" };
        foreach (string name in files)
        {
            File.WriteAllText(Path.Combine(folder, name), name);
        }
        string picture = Path.Combine(folder, "picture.ico"), path = Path.Combine(folder, "catalog");
        File.WriteAllText(picture, "icon");
        bool saved = false;
        TreeItem note = null, hidden = null, coloured = null, pictured = null, reset = null;
        string pictureKey = null;
        try
        {
            ShownMainWindow.Run(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode group = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
                TreeNode[] nodes = files.Select(name => catalog.AddFileNode(group, Path.Combine(folder, name), fenbeTix.fenbeTix.BatchNumber)).ToArray();
                window.RootNode = window.CurrentNode = group;
                ((TreeItem)nodes[0].Tag).Context.ColorIndex = "a note";
                ((TreeItem)nodes[2].Tag).Context.ForeColor = Color.Red;
                // The custom picture as BrowseAndAddFile gives it.
                pictureKey = fenbeTix.fenbeTix.DescribeFile(picture);
                fenbeTix.fenbeTix.IconLookup.Store(pictureKey, fenbeTix.fenbeTix.IconLookup.Load(picture), 3);
                fenbeTix.fenbeTix.LargeIconLookup.Store(pictureKey, fenbeTix.fenbeTix.LargeIconLookup.Load(picture), 3);
                window.RenameNode(nodes[0], pictureKey, true);
                catalog.DisplayNames.Add(pictureKey, Path.GetFileName(pictureKey));
                window.CurrentNode = nodes[3];
                ShownMainWindow.AnsweringYes(() => typeof(fenbeTix.fenbeTix).GetMethod("ResetTitle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty }));
                // Toggle hidden on b.md, selected in the list that shows the group.
                ListView list = fenbeTix.fenbeTix.TreeController.ItemList;
                fenbeTix.fenbeTix.TreeController.LoadNode(group, null, false, false, false, false);
                list.Items.Cast<ListViewItem>().Single(item => item.Tag == nodes[1]).Selected = true;
                list.Focus();
                ShownMainWindow.WaitFor(() => list.Focused);
                typeof(fenbeTix.fenbeTix).GetMethod("ToggleHidden", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                saved = catalog.SaveWorkspace(path, null, false);

                NodeHelper loaded = fenbeTix.fenbeTix.ItemCatalog = new NodeHelper();
                window.BuildTree(1, 0);
                Assert.True(loaded.LoadIndex(path, null, true, 0));
                TreeNode loadedGroup = loaded.TreeView.Nodes[0].Nodes[0];
                TreeItem[] items = ((TreeItem)loadedGroup.Tag).Node.Nodes.Cast<TreeNode>().Select(node => (TreeItem)node.Tag).ToArray();
                note = pictured = items.Single(item => item.FullPath == Path.Combine(folder, "a.txt"));
                hidden = items.Single(item => item.FullPath == Path.Combine(folder, "b.md"));
                coloured = items.Single(item => item.FullPath == Path.Combine(folder, "c.mp3"));
                reset = items.SingleOrDefault(item => item.FullPath == "");
                catalog.ChangeCount = loaded.ChangeCount = 0;
            });
            Assert.True(saved);
            Assert.Equal("a note", note.Context.ColorIndex);
            Assert.NotEqual(0L, hidden.Created & 0x100000L);
            Assert.Equal(Color.Red.ToArgb(), coloured.Context.ForeColor.ToArgb());
            Assert.Equal(pictureKey, pictured.Owner);
            Assert.NotNull(reset);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// A rating typed in the rating menu's input box and cancelled there changes nothing, and
    /// leaves the window's handlers enabled (IsBusy back as it was), so that the trees and lists
    /// keep answering.
    /// </summary>
    [Fact]
    public void ACancelledTypedRatingLeavesTheHandlersEnabled()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddNewNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0);
            window.RootNode = window.CurrentNode = node;
            int before = ((TreeItem)node.Tag).Context.Value;
            Assert.True(window.IsBusy);
            using (Timer cancel = new Timer { Interval = 300 })
            {
                cancel.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is App.Ui.NumberInputDialog && form.Visible)
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                cancel.Start();
                ShownMainWindow.Call(window, "SetPriority", new App.FileTree.MenuItem { Tag = 70, PromptForValue = true }, EventArgs.Empty);
            }
            Assert.Equal(before, ((TreeItem)node.Tag).Context.Value);
            Assert.True(window.IsBusy);
        });
    }

    /// <summary>
    /// The item menu's Presets on a catalog whose first class list holds a class under its root
    /// with no classes of its own: the Presets menu opens, and so does the drop-down of that
    /// class, without an error.
    /// </summary>
    [Fact]
    public void AClassWithoutSubclassesOpensItsDropDownInThePresets()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            string root = catalog.PrimaryEntries[0].Path;
            catalog.PrimaryEntries.Insert(1, new ClassDataControl.NodeEntry(1, root + Resources.StringTable.GetString20() + "Alpha", false, 0, 7, false, ""));
            ToolStripMenuItem presets = ShownMainWindow.Field<ToolStripMenuItem>(window, "presetsMenuItem");
            presets.ShowDropDown();
            ToolStripMenuItem primary = ShownMainWindow.Field<ToolStripMenuItem>(window, "PrimaryPresetsItem");
            primary.ShowDropDown();
            ToolStripMenuItem alpha = primary.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text.EndsWith("Alpha"));
            try
            {
                alpha.DropDown.Show(alpha.Owner.PointToScreen(new Point(alpha.Bounds.Right, alpha.Bounds.Top)));
            }
            finally
            {
                alpha.DropDown.Close();
                presets.DropDown.Close();
            }
        });
    }
}
