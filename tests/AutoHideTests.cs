using System.Collections;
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
}
