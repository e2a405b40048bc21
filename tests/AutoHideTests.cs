using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Dialogs;
using Xunit;

[Collection("MainWindow")]
public class AutoHideTests
{
    const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// The pin of a docked node-list pane in the main window's default layout hides the pane to
    /// the side of the window (it is detached into the root dock host) instead of floating it.
    /// </summary>
    [Fact]
    public void ThePinOfANodeListPaneHidesItToTheSide()
    {
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        bool detached = false, floating = true;
        Exception error = null;
        Thread ui = new Thread(() =>
        {
            try
            {
                fenbeTix.fenbeTix window = new fenbeTix.fenbeTix();
                fenbeTix.fenbeTix.ExtensionRegistry.DatabasePath = settingsPath;
                window.Shown += (sender, e) => window.BeginInvoke(new Action(() =>
                {
                    DockHost pane = All((Control)typeof(fenbeTix.fenbeTix).GetField("dockHost", Members).GetValue(window)).OfType<DockHost>()
                        .First(host => ((IList)typeof(DockHost).GetField("tabs", Members).GetValue(host)).Cast<DockContent>().Any(content => content.Window is Explorer.NodeListForm));
                    ((Button)typeof(DockHost).GetField("pinButton", Members).GetValue(pane)).PerformClick();
                    detached = (bool)typeof(DockHost).GetMethod("IsDetached", Members).Invoke(pane, null);
                    floating = Application.OpenForms.Cast<Form>().Any(form => form.GetType().Name == "FloatWindow");
                    window.Close();
                }));
                Application.Run(window);
            }
            catch (Exception ex)
            {
                error = ex;
            }
        }) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        try
        {
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)));
            Assert.Null(error);
            Assert.True(detached);
            Assert.False(floating);
        }
        finally
        {
            File.Delete(settingsPath);
        }
    }

    static System.Collections.Generic.IEnumerable<Control> All(Control parent)
    {
        foreach (Control child in parent.Controls)
        {
            yield return child;
            foreach (Control grandChild in All(child)) yield return grandChild;
        }
    }
}
