using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.Ui;
using Explorer;
using Xunit;

[Collection("MainWindow")]
public class DarkThemeTests
{
    /// <summary>
    /// The dark theme ticked in the options dialog and saved is the theme the main window starts
    /// in: its Load reads the settings and draws the status strip and the dock panes dark.
    /// </summary>
    [Fact]
    public void TheDarkThemeOfTheSettingsIsDrawnAtTheStart()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        using (MainForm settings = new MainForm())
        {
            settings.DatabasePath = path;
            settings.UseDarkThemeSetting = true;
            Assert.True(settings.Save());
        }
        System.Drawing.Color status = System.Drawing.Color.Empty;
        try
        {
            DockingHost.DarkTheme = false;
            MainWindowRun.With(path, window => status = ((StatusStrip)window.Controls.Find("statusStrip", true)[0]).Items["statusPanel"].BackColor);
            Assert.Equal(NodeHelper.DarkChromeColor, status);
            Assert.True(DockingHost.DarkTheme);
        }
        finally
        {
            // The theme of the dock panes and the menus is kept for the whole program.
            DockingHost.DarkTheme = false;
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer();
            File.Delete(path);
        }
    }
}

/// <summary>The main window as Bootstrap.Main runs it, on a settings file of the test's.</summary>
static class MainWindowRun
{
    /// <summary>Starts the main window on the settings file, calls shown once it shows, then closes it.</summary>
    public static void With(string settingsPath, Action<fenbeTix.fenbeTix> shown)
    {
        Exception error = null;
        ThreadExceptionEventHandler onError = (sender, e) => { error = e.Exception; Application.ExitThread(); };
        Thread ui = new Thread(() =>
        {
            try
            {
                fenbeTix.fenbeTix window = new fenbeTix.fenbeTix();
                fenbeTix.fenbeTix.ExtensionRegistry.DatabasePath = settingsPath;
                window.Shown += (sender, e) =>
                {
                    try { shown(window); }
                    catch (Exception ex) { error = ex; }
                    window.BeginInvoke(new Action(window.Close));
                };
                Application.Run(window);
            }
            catch (Exception ex)
            {
                error = ex;
            }
        });
        ui.SetApartmentState(ApartmentState.STA);
        Application.ThreadException += onError;
        try
        {
            ui.Start();
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)));
            Assert.Null(error);
        }
        finally
        {
            Application.ThreadException -= onError;
        }
    }
}
