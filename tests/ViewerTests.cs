using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class ViewerTests
{
    /// <summary>
    /// Opens the file name of a folder that the main list shows as the list's selection does.
    /// </summary>
    static TreeNode Open(string folder, string name)
    {
        NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
        // The viewers' commands are enabled as after any job of the main window.
        fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(catalog, false);
        fenbeTix.fenbeTix.UiStyle.SetControlsEnabled(catalog, true);
        TreeNode node = catalog.AddDirectoryNode(catalog.TreeView.Nodes[0], fenbeTix.fenbeTix.BatchNumber, 0, 2, folder);
        fenbeTix.fenbeTix.TreeController.LoadNode(node, null, false, false, true, false);
        ListViewItem item = fenbeTix.fenbeTix.TreeController.ItemList.Items[Path.Combine(folder, name)];
        fenbeTix.fenbeTix.OpenItem(null, null, (TreeNode)item.Tag, item);
        return (TreeNode)item.Tag;
    }

    /// <summary>
    /// A text file picked in the main list: the main viewer shows its text, since .txt is in the
    /// viewers' list of text extensions; a picture still shows as a picture.
    /// </summary>
    [Fact]
    public void ATextFileShowsItsTextAndAPictureStillShows()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "note.txt"), "hello from a text file\nsecond line");
        using (Bitmap picture = new Bitmap(40, 30)) picture.Save(Path.Combine(folder, "pic.png"), ImageFormat.Png);
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                BrowserForm viewer = fenbeTix.fenbeTix.ViewDefaults;
                Open(folder, "note.txt");
                Assert.StartsWith("hello from a text file", Field<Control>(viewer, "infoTextBox").Text);
                Open(folder, "pic.png");
                Assert.True(Field<bool>(viewer, "imageShown"));
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The catalog's root, which names no file, linked to a picture, shown in the list viewer with
    /// linked previews and the video tool on: the viewer shows the linked picture, not an empty
    /// preview of the root's missing file.
    /// </summary>
    [Fact]
    public void ANodeWithoutAFileShowsItsLinkInTheListViewer()
    {
        string picture = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
        using (Bitmap image = new Bitmap(40, 30)) image.Save(picture, ImageFormat.Png);
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
                TreeNode root = catalog.TreeView.Nodes[0];
                ((App.FileTree.TreeItem)root.Tag).Context.Links.Add(catalog.CreateNodeForPath(picture, 8589934592L));
                fenbeTix.fenbeTix.ExtensionRegistry.PreviewLinkedImages = true;
                fenbeTix.fenbeTix.FrameToolPath = "frame-tool";
                fenbeTix.fenbeTix.OpenItem(null, fenbeTix.fenbeTix.ListViewWriter, root, null);
                Assert.True(Field<bool>(fenbeTix.fenbeTix.ListViewWriter, "imageShown"));
            });
        }
        finally
        {
            fenbeTix.fenbeTix.FrameToolPath = null;
            File.Delete(picture);
        }
    }

    /// <summary>
    /// A picture shown fitted, then shown again with no zoom given (as the file list shows the
    /// item that a step to the next one selects): zoom in goes one step up from the fitted size,
    /// not up from nothing.
    /// </summary>
    [Fact]
    public void ZoomInAfterAStepGoesOneStepUpFromTheFittedSize()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        using (Bitmap picture = new Bitmap(1600, 1200)) picture.Save(Path.Combine(folder, "pic.png"), ImageFormat.Png);
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                BrowserForm viewer = fenbeTix.fenbeTix.ViewDefaults;
                TreeNode node = Open(folder, "pic.png");
                fenbeTix.fenbeTix.OpenItem(null, null, node, fenbeTix.fenbeTix.TreeController.ItemList.Items[0]);
                double fit = Field<double>(viewer, "fitZoom");
                Assert.True(fit < 0.5);
                Call(viewer, "OnScrollPositionChanged", Field<object>(viewer, "toolbarItem2"), EventArgs.Empty);
                Assert.True(Field<double>(viewer, "zoom") > fit);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// A picture shown fitted: the wheel turned forward (away from the user) over it with Ctrl held
    /// zooms in, one step up from the fitted size, as the toolbar's zoom in does.
    /// </summary>
    [Fact]
    public void TheWheelTurnedForwardOverAPictureZoomsIn()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        using (Bitmap picture = new Bitmap(1600, 1200)) picture.Save(Path.Combine(folder, "pic.png"), ImageFormat.Png);
        try
        {
            ShownMainWindow.BeforeLoad(window =>
            {
                BrowserForm viewer = fenbeTix.fenbeTix.ViewDefaults;
                Open(folder, "pic.png");
                double fit = Field<double>(viewer, "fitZoom");
                Assert.True(fit < 0.5);
                // Ctrl held over the picture: the wheel zooms instead of stepping to the next item.
                Call(viewer, "OnContentPanelPreviewKeyDown", Field<object>(viewer, "imageBox"), new PreviewKeyDownEventArgs(Keys.ControlKey));
                viewer.OnMouseActivate(Field<object>(viewer, "imageBox"), new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.True(Field<double>(viewer, "zoom") > fit);
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The hover preview, shown again as the pointer moves on, does not take the activation from
    /// the main window, whose file list waits for its click to open the item in the viewer.
    /// </summary>
    [Fact]
    public void TheHoverPreviewLeavesTheMainWindowActive()
    {
        ShownMainWindow.Run(window =>
        {
            PreviewPopup preview = fenbeTix.fenbeTix.PreviewTip;
            preview.SetBounds(0, 0, 120, 90);
            for (int shown = 0; shown < 2; shown++)
            {
                preview.Reveal();
                WaitFor(() => false);
                Assert.NotSame(preview, Form.ActiveForm);
                preview.Hide();
            }
        });
    }

    /// <summary>
    /// A text tip with a title and a text under it but no detail, as a hovered item with a note
    /// title and no note text shows it: the tip is tall enough to hold the text, not cut off
    /// under the title.
    /// </summary>
    [Fact]
    public void ATextTipWithoutDetailHoldsItsText()
    {
        ShownMainWindow.BeforeLoad(window =>
        {
            PreviewPopup tip = fenbeTix.fenbeTix.TextTip;
            int lastTop = 0, anchorLeft = 0, anchorWidth = 0, lastHeight = 0;
            Assert.True(tip.ShowSingle(0, 0, false, 300, "the title", null, "the text under it", "", null, ref lastTop, ref anchorLeft, ref anchorWidth, ref lastHeight));
            // Its reveal is not waited for: the layout has set its size.
            tip.HideIfNotHovered(0, false, false);
            Label text = All(tip).OfType<ItemInfoPanel>().Single().SubtitleLabel;
            Assert.InRange(text.Bottom, 1, tip.ClientSize.Height);
        });
    }
}
