using System.Drawing;
using System.IO;
using System.Text;
using App.Dialogs;
using App.Ui;
using Resources;
using SUSIE_CONTOL;
using Xunit;

[Collection("Forms")]
public class SusieViewTests
{
    /// <summary>
    /// The viewer's path for a PPM: the settings name the program's folder as the plug-in folder,
    /// Load has the main window's SusieMain scan it and registers its plug-in as the loader that
    /// GetFileItem gives for ".ppm", and LoadImage hands the open file to that plug-in.
    /// </summary>
    [Fact]
    public void APpmIsShownThroughThePlugInOfTheSettingsFolder()
    {
        string settingsPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string image = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ppm");
        using (FileStream file = File.Create(image))
        {
            byte[] header = Encoding.ASCII.GetBytes("P6\n2 1\n255\n"), pixels = { 255, 0, 0, 0, 0, 255 };
            file.Write(header, 0, header.Length);
            file.Write(pixels, 0, pixels.Length);
        }
        using (BinaryWriter store = new BinaryWriter(File.Create(settingsPath), Encoding.UTF8))
        {
            store.Write(1);
            store.Write(StringTable.PathTextKey());
            store.Write(Path.GetDirectoryName(typeof(SusieMain).Assembly.Location));
        }
        try
        {
            // The main window makes its plug-in set before its settings load; a window made here
            // would stay in the dock hosts' list and upset the start test's layout.
            fenbeTix.fenbeTix.SusiePlugins = new SusieMain(null);
            using (MainForm settings = new MainForm())
            {
                settings.DatabasePath = settingsPath;
                Assert.True(settings.Load());
                ShellUtils.FileItem loader = settings.GetFileItem(".ppm");
                Assert.Same(Assert.Single(fenbeTix.fenbeTix.SusiePlugins.gje), loader.Loader);
                int status;
                using (FileStream file = File.OpenRead(image))
                using (Bitmap shown = (Bitmap)fenbeTix.fenbeTix.LoadImage(loader, image, 100000, false, true, false, out status, file))
                {
                    Assert.Equal(0, status);
                    Assert.Equal(Color.FromArgb(0, 0, 255), shown.GetPixel(1, 0));
                }
            }
        }
        finally
        {
            File.Delete(settingsPath);
            File.Delete(image);
        }
    }
}
