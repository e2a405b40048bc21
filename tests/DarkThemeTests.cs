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
        System.Drawing.Color status = System.Drawing.Color.Empty;
        try
        {
            DockingHost.DarkTheme = false;
            ShownMainWindow.Run(
                settings: settings => settings.UseDarkThemeSetting = true,
                steps: window => status = ((StatusStrip)window.Controls.Find("statusStrip", true)[0]).Items["statusPanel"].BackColor);
            Assert.Equal(NodeHelper.DarkChromeColor, status);
            Assert.True(DockingHost.DarkTheme);
        }
        finally
        {
            // The theme of the dock panes and the menus is kept for the whole program.
            DockingHost.DarkTheme = false;
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer();
        }
    }
}
