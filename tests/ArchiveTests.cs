using System.IO;
using System.Text;
using Xunit;

public class ArchiveTests
{
    /// <summary>
    /// Walks into a zip held inside a zip the way the program does: the outer archive is opened
    /// from disk with names in code page 932, the nested one is extracted into memory and opened
    /// from there, and an entry with a Japanese name is read out of it.
    /// </summary>
    [Fact]
    public void ReadsAnEntryOfAZipNestedInAZip()
    {
        Encoding names = Encoding.GetEncoding(932);
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        try
        {
            string outerPath = Path.Combine(folder, "outer.zip");
            MemoryStream inner = new MemoryStream();
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(names))
            {
                zip.AddEntry("写真/memo.txt", Encoding.ASCII.GetBytes("nested text"));
                zip.Save(inner);
            }
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(names))
            {
                zip.AddEntry("Inner.zip", inner.ToArray());
                zip.Save(outerPath);
            }

            ArchiveSettings settings = new ArchiveSettings();
            settings.SetLog(null);
            settings.SetEncoding(names);
            Assert.True(Archive2.IsArchive(outerPath, false));
            Archive2 outer = Archive2.Open(outerPath, settings);
            MemoryStream nested = new MemoryStream();
            // The program looks entries up by their lower-cased path.
            outer.GetEntry("inner.zip").ExtractTo(nested);
            nested.Position = 0;
            Archive2 innerArchive = Archive2.Open(nested, settings);
            ArchiveEntry entry = innerArchive.GetEntry("写真/memo.txt");
            MemoryStream text = new MemoryStream();
            entry.ExtractTo(text);

            Assert.False(entry.IsEncrypted());
            Assert.Equal("nested text", Encoding.ASCII.GetString(text.ToArray()));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
