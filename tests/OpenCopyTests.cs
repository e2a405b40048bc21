using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using App.FileTree;
using Explorer;
using Xunit;

/// <summary>Open a copy: the catalog opens a temporary copy of an item's file with a program.</summary>
[Collection("MainWindow")]
public class OpenCopyTests
{
    /// <summary>
    /// ExportNode copies a file on disk (no archive entry) to the temporary folder and hands the
    /// copy to the program; the copy is there and is kept for cleanup. The copy's name carries
    /// the date, whose separator the program drops by a hidden text: the test runs in a culture
    /// whose dates hold no path separator.
    /// </summary>
    [Fact]
    public void OpenACopyCopiesTheFileBeforeOpeningIt()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string photo = Path.Combine(folder, "photo.jpg");
        File.WriteAllText(photo, "jpeg");
        string temp = Path.Combine(folder, "temp");
        Directory.CreateDirectory(temp);
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode node = catalog.AddFileNode(catalog.TreeView.Nodes[0], photo, fenbeTix.fenbeTix.BatchNumber);
                Assert.Equal(1, ((TreeItem)node.Tag).Order);
                fenbeTix.fenbeTix.ExtensionRegistry.TempFolder = temp;
                int kept = fenbeTix.fenbeTix.TempFiles.Count;
                bool opened = false;
                // A message dialog (the one for a missing file) is answered, so that none waits.
                ShownMainWindow.AnsweringYes(() => opened = catalog.ExportNode(node, "/bin/true"));
                Assert.True(opened);
                string copy = fenbeTix.fenbeTix.TempFiles.Skip(kept).Single();
                Assert.True(File.Exists(copy));
                Assert.Equal("jpeg", File.ReadAllText(copy));
                File.Delete(copy);
                fenbeTix.fenbeTix.TempFiles.Remove(copy);
            });
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Directory.Delete(folder, true);
        }
    }
}
