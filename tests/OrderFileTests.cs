using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Explorer;
using Resources;
using Xunit;

[Collection("MainWindow")]
public class OrderFileTests
{
    /// <summary>
    /// Order files > Gather into folder (text) for a selected item: its order file, found in a
    /// subfolder of the catalog's base folder, is listed checked in the file-check dialog, and
    /// the dialog's button moves it into the base folder.
    /// </summary>
    [Fact]
    public void GatherMovesTheOrderFileOfTheSelectedItemIntoTheBaseFolder()
    {
        List<string> listed = null;
        string folder = RunItemMenu("gatherTextOrderMenuItem", new[] { "sub/a.txt" }, check =>
        {
            listed = check.FileList.CheckedItems.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToList();
            check.okButton.PerformClick();
        });
        try
        {
            Assert.Equal(new[] { Path.Combine(folder, "orders", "sub", "a.txt") }, listed);
            Assert.False(File.Exists(Path.Combine(folder, "orders", "sub", "a.txt")));
            Assert.Equal("order", File.ReadAllText(Path.Combine(folder, "orders") + StringTable.GetString20() + "a.txt"));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Order files > Check for duplicates for the selected item opens the file-check dialog with
    /// the order files of that name found more than once under the base folder, and not the one
    /// of an item that is not selected.
    /// </summary>
    [Fact]
    public void TheDuplicateCheckListsTheOrderFilesFoundTwice()
    {
        List<string> listed = null;
        string folder = RunItemMenu("duplicateCheckMenuItem", new[] { "one/a.txt", "two/a.txt", "one/b.txt", "two/b.txt" }, check =>
        {
            listed = check.FileList.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).OrderBy(path => path).ToList();
            check.Close();
        });
        try
        {
            Assert.Equal(new[] { Path.Combine(folder, "orders", "one", "a.txt"), Path.Combine(folder, "orders", "two", "a.txt") }, listed);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// While Order files > Check for duplicates runs, up to its file-check dialog, the tree
    /// window that is a form of its own (as a floating one is) is locked out with the main
    /// window; once the dialog is closed, it takes input again.
    /// </summary>
    [Fact]
    public void TheDuplicateCheckLocksOutTheTreeWindowUntilItEnds()
    {
        bool? during = null, after = null;
        string folder = RunItemMenu("duplicateCheckMenuItem", new[] { "one/a.txt", "two/a.txt" }, check =>
        {
            during = fenbeTix.fenbeTix.ItemCatalog.TreeView.FindForm().Enabled;
            check.Close();
        }, () => after = fenbeTix.fenbeTix.ItemCatalog.TreeView.FindForm().Enabled);
        try
        {
            Assert.False(during);
            Assert.True(after);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Order files > Check for duplicates, with the file checked in its file-check dialog one that
    /// cannot be deleted (made immutable, as a locked file is): the dialog's button does not count
    /// it as recycled.
    /// </summary>
    [Fact]
    public void AFileThatCannotBeRecycledIsNotCountedAsRecycled()
    {
        string locked = null;
        bool immutable = false;
        int recycled = -1;
        string folder = RunItemMenu("duplicateCheckMenuItem", new[] { "one/a.txt", "two/a.txt" }, check =>
        {
            ListViewItem item = check.FileList.Items[0];
            locked = item.SubItems[1].Text;
            var chattr = System.Diagnostics.Process.Start("chattr", "+i \"" + locked + "\"");
            chattr.WaitForExit();
            immutable = chattr.ExitCode == 0;
            item.Checked = true;
            check.okButton.PerformClick();
        }, () => recycled = fenbeTix.fenbeTix.UiStyle.ProgressBar.Value);
        try
        {
            // Where the file system cannot make a file immutable, no delete fails and there is
            // nothing to show.
            if (immutable)
            {
                Assert.True(File.Exists(locked));
                Assert.Equal(0, recycled);
            }
        }
        finally
        {
            System.Diagnostics.Process.Start("chattr", "-i \"" + locked + "\"").WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Makes a folder with a.txt and b.txt and, under its orders folder, the given order files;
    /// lists the folder with a.txt selected, turns folder scanning on (base folder: orders, every
    /// item matched, order extension .txt), and clicks the order-file command: its question is
    /// answered Yes and the file-check dialog handed to press; after, if given, runs once the
    /// command has returned. Returns the folder.
    /// </summary>
    private static string RunItemMenu(string command, string[] orders, Action<FileCheckDialog> press, Action after = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(folder, "items"));
        File.WriteAllText(Path.Combine(folder, "items", "a.txt"), "a");
        File.WriteAllText(Path.Combine(folder, "items", "b.txt"), "b");
        foreach (string order in orders)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(folder, "orders", order)));
            File.WriteAllText(Path.Combine(folder, "orders", order), "order");
        }
        ShownMainWindow.OnOwnThread(() => ShownMainWindow.BeforeLoad(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            TreeNode node = catalog.AddDirectoryNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 33554434, Path.Combine(folder, "items"));
            ListView list = fenbeTix.fenbeTix.TreeController.ItemList;
            fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false);
            window.RootNode = node;
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items.Cast<ListViewItem>().First(item => item.Name.EndsWith("a.txt")).Selected = true;
            // The folder patterns admit every item, with the string stand-in's wrapping
            // of a pattern as with a plain one.
            catalog.DefaultView.ScanEnabled = true;
            catalog.DefaultView.BaseDirectory = Path.Combine(folder, "orders");
            catalog.DefaultView.PrimaryEntries = catalog.DefaultView.SecondaryEntries = "|.*|";
            catalog.DefaultView.TertiaryEntries = ".txt";
            catalog.DefaultView.NormalizeEntries();
            catalog.ActiveHeader = catalog.DefaultView;
            System.Windows.Forms.Timer presser = new System.Windows.Forms.Timer { Interval = 300 };
            presser.Tick += (sender, e) =>
            {
                foreach (MessageDialog question in Application.OpenForms.OfType<MessageDialog>().ToList())
                {
                    // Its focused default button: Yes.
                    (question.ActiveControl as Button)?.PerformClick();
                }
                if (fenbeTix.fenbeTix.FileCheckWindow.Visible)
                {
                    press(fenbeTix.fenbeTix.FileCheckWindow);
                }
            };
            presser.Start();
            ((ToolStripMenuItem)window.ActiveMenu.Items["orderMenuItem"]).DropDownItems[command].PerformClick();
            presser.Dispose();
            after?.Invoke();
        }), TimeSpan.FromMinutes(1));
        return folder;
    }
}
