using System.IO;
using App.Ui;
using Xunit;

// Mono's Windows Forms is not safe for forms built on two threads at once, so the tests
// that build forms share one collection and run one after another.
[Collection("Forms")]
public class SettingsStoreTests
{
    /// <summary>
    /// The options dialog's store: what Save writes to the settings file, Load reads back into a
    /// fresh settings object, a flag (stored as the On or Off text) as well as a number.
    /// </summary>
    [Fact]
    public void ASavedSettingIsReadBackByLoad()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        try
        {
            using (MainForm settings = new MainForm())
            {
                settings.DatabasePath = path;
                settings.OpacityPercent = 1234;
                settings.ShowGridLinesSetting = true;
                Assert.True(settings.Save());
            }
            using (MainForm settings = new MainForm())
            {
                settings.DatabasePath = path;
                Assert.True(settings.Load());
                Assert.Equal(1234, settings.OpacityPercent);
                Assert.True(settings.ShowGridLinesSetting);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    /// <summary>
    /// The first start has no settings file yet: Load succeeds and the defaults stay.
    /// </summary>
    [Fact]
    public void LoadWithoutAFileKeepsTheDefaults()
    {
        using (MainForm settings = new MainForm())
        {
            settings.DatabasePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            int opacity = settings.OpacityPercent;
            Assert.True(settings.Load());
            Assert.Equal(opacity, settings.OpacityPercent);
        }
    }
}
