using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class AutoHideTests
{
    /// <summary>
    /// The pin of a docked node-list pane in the main window's default layout hides the pane to
    /// the side of the window (it is detached into the root dock host) instead of floating it.
    /// </summary>
    [Fact]
    public void ThePinOfANodeListPaneHidesItToTheSide()
    {
        ShownMainWindow.Run(window =>
        {
            DockHost pane = All(Field<Control>(window, "dockHost")).OfType<DockHost>()
                .First(host => Field<IList>(host, "tabs").Cast<DockContent>().Any(content => content.Window is Explorer.NodeListForm));
            Field<Button>(pane, "pinButton").PerformClick();
            Assert.True((bool)Call(pane, "IsDetached"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.GetType().Name == "FloatWindow");
        });
    }

    /// <summary>
    /// A pane with a maximum size, shown before it is docked anywhere, floats in a window of its
    /// own: that window takes the pane's maximum, so it cannot be made larger than the pane allows.
    /// </summary>
    [Fact]
    public void AFloatingPaneKeepsItsMaximumSize()
    {
        ShownMainWindow.Run(window =>
        {
            using (DockForm pane = new DockForm { WindowType = DisplayMode.Docked, Size = new Size(300, 200), MaximumSize = new Size(400, 300) })
            {
                pane.Show();
                FloatWindow floating = (FloatWindow)pane.Content.TopLevelControl;
                Size maximum = floating.MaximumSize;
                floating.Close();
                Assert.InRange(maximum.Width, 1, pane.MaximumSize.Width);
                Assert.InRange(maximum.Height, 1, pane.MaximumSize.Height);
            }
        });
    }
}
