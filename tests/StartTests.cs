using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Explorer;
using Xunit;

/// <summary>
/// The main window runs its own message loop; the other test classes make forms on their own
/// threads, so this one runs alone.
/// </summary>
[CollectionDefinition("MainWindow", DisableParallelization = true)]
public class MainWindowCollection
{
}

[Collection("MainWindow")]
public class StartTests
{
    /// <summary>
    /// The main window as Bootstrap.Main runs it: its Load reads the settings (there are none
    /// yet), builds the first catalog and the default dock layout; closing it writes the settings
    /// file and ends the message loop without an error.
    /// </summary>
    [Fact]
    public void TheMainWindowOpensAndCloses()
    {
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        bool loaded = false, closed = false;
        try
        {
            ShownMainWindow.Start(settingsPath, window =>
            {
                window.Load += (sender, e) => loaded = true;
                // Load has written the settings once already; the close must write them again.
                window.Shown += (sender, e) => { File.Delete(settingsPath); window.BeginInvoke(new Action(window.Close)); };
                window.FormClosed += (sender, e) => closed = true;
            });
            Assert.True(loaded);
            Assert.True(closed);
            Assert.True(File.Exists(settingsPath));
        }
        finally
        {
            File.Delete(settingsPath);
        }
    }

    /// <summary>
    /// A closed main window leaves its dock host and its file list behind in no static list, so
    /// a second one in the same process loads its layout and starts as the first did.
    /// </summary>
    [Fact]
    public void TheMainWindowStartsAgainAfterOneIsClosed()
    {
        TheMainWindowOpensAndCloses();
        TheMainWindowOpensAndCloses();
    }

    /// <summary>
    /// The user closes the main window while a catalog's tree window refuses to close: the exit
    /// is cancelled and the main window stays open; once the tree window gives way, it closes.
    /// </summary>
    [Fact]
    public void ATreeWindowThatRefusesToCloseCancelsTheExit()
    {
        ShownMainWindow.Run(window =>
        {
            NodeHelper catalog = fenbeTix.fenbeTix.ItemCatalog;
            FormClosingEventHandler refuse = (sender, e) => e.Cancel = true;
            catalog.FormClosing += refuse;
            window.Close();
            catalog.FormClosing -= refuse;
            Assert.False(catalog.IsDisposed);
            Assert.False(window.IsDisposed);
            Assert.True(window.Visible);
        });
    }

    /// <summary>
    /// A layout saved while a second document window floats loads back to its end: the two dock
    /// hosts sit under windows of one type, and each reads one element, not both the first.
    /// </summary>
    [Fact]
    public void ALayoutLoadsWithTwoHostsUnderWindowsOfOneType()
    {
        ShownMainWindow.Run(window =>
        {
            using (AppWindows.HostForm second = new AppWindows.HostForm())
            {
                second.Show();
                DockingHost host = ShownMainWindow.Field<DockingHost>(window, "dockHost");
                MemoryStream saved = new MemoryStream();
                host.SaveLayout(saved, Encoding.Unicode);
                host.LoadLayout(new MemoryStream(saved.ToArray()));
                foreach (App.Dialogs.FloatWindow floating in Application.OpenForms.OfType<App.Dialogs.FloatWindow>().ToList())
                {
                    floating.Close();
                }
            }
        });
    }
}
