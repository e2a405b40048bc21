using System.Collections.Generic;
using System.IO;
using System.Text;
using App.Dialogs;
using Resources;
using Xunit;

public class ArchiveTests
{
    /// <summary>
    /// Reads an entry of a zip held inside a zip through OpenArchiveEntry. A path ends a level
    /// four characters past each hit of the marker and starts the next one five past it (with
    /// the real marker, after the extension and the separator), so the names here are built
    /// from the marker the same way: the outer zip is opened from disk, the inner one from its
    /// entry in memory, with names in code page 932.
    /// </summary>
    [Fact]
    public void ReadsAnEntryOfAZipNestedInAZip()
    {
        string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        string marker = StringTable.EC(), next = marker.Substring(5);
        try
        {
            MemoryStream inner = new MemoryStream();
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding(932)))
            {
                zip.AddEntry(next + "写真.txt", Encoding.ASCII.GetBytes("nested text"));
                zip.Save(inner);
            }
            using (Ionic.Zip.ZipFile zip = new Ionic.Zip.ZipFile(Encoding.GetEncoding(932)))
            {
                zip.AddEntry(next + "inner" + marker.Substring(0, 4), inner.ToArray());
                zip.Save(Path.Combine(folder, "outer" + marker.Substring(0, 4)));
            }

            ShellUtils.CacheEntry level = ShellUtils.OpenArchiveEntry(Path.Combine(folder, "outer" + marker + "inner" + marker + "写真.txt"), false, new Dictionary<string, ShellUtils.CacheEntry>(), (sender, e) => { });
            MemoryStream text = new MemoryStream();
            level.Archive.GetEntry(next + "写真.txt").ExtractTo(text);
            Assert.Equal("nested text", Encoding.ASCII.GetString(text.ToArray()));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
