using System.Drawing;
using System.IO;
using System.Text;
using SUSIE_CONTOL;
using Xunit;

public class SusieTests
{
    /// <summary>
    /// Finds the image plug-in in the program's folder the way the main window does, and decodes
    /// through it a 3x2 binary PPM written here (rows of 9 bytes, padded to 12 in the bitmap).
    /// </summary>
    [Fact]
    public void DecodesAnImageThroughThePlugInOfTheProgramFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ppm");
        using (FileStream file = File.Create(path))
        {
            byte[] header = Encoding.ASCII.GetBytes("P6\n# two rows\n3 2\n255\n");
            byte[] pixels = { 255, 0, 0, 0, 255, 0, 0, 0, 255, 10, 20, 30, 40, 50, 60, 70, 80, 90 };
            file.Write(header, 0, header.Length);
            file.Write(pixels, 0, pixels.Length);
        }
        try
        {
            using (SusieMain susie = new SusieMain(Path.GetDirectoryName(typeof(SusieMain).Assembly.Location)))
            {
                SusiePlugin plugin = Assert.Single(susie.gje);
                Assert.Equal("*.ppm", plugin.gkf());
                using (Bitmap bitmap = susie.gjg(plugin, path))
                {
                    Assert.NotNull(bitmap);
                    Assert.Equal(new Size(3, 2), bitmap.Size);
                    Assert.Equal(Color.FromArgb(255, 0, 0), bitmap.GetPixel(0, 0));
                    Assert.Equal(Color.FromArgb(0, 0, 255), bitmap.GetPixel(2, 0));
                    Assert.Equal(Color.FromArgb(10, 20, 30), bitmap.GetPixel(0, 1));
                    Assert.Equal(Color.FromArgb(70, 80, 90), bitmap.GetPixel(2, 1));
                }
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
