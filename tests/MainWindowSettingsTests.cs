using System.IO;
using App.Ui;
using Xunit;

[Collection("Forms")]
public class MainWindowSettingsTests
{
    /// <summary>
    /// The main window saves its settings at close under one set of names and reads them at the
    /// next start under another: the first viewer's hover delay and a node list's shown column,
    /// set as HandleFormClosing sets them and written by Save, come back from Load under the names
    /// that HandleLoad hands on to the viewer and the list.
    /// </summary>
    [Fact]
    public void ASettingSavedAtCloseIsReadAtTheNextStart()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        try
        {
            using (MainForm settings = new MainForm())
            {
                settings.DatabasePath = path;
                settings.Browser1Option18 = 750;
                settings.ListKeepWidth3[2] = false;
                Assert.True(settings.Save());
            }
            using (MainForm settings = new MainForm())
            {
                settings.DatabasePath = path;
                Assert.True(settings.Load());
                Assert.Equal(750, settings.Viewer1Option19);
                Assert.False(settings.RootSetting3[2]);
                Assert.True(settings.RootSetting3[1]);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
