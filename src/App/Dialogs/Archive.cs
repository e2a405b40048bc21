using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Definitions;
using Ionic.Zip;

// The zip archive names that the program uses, handed on to the DotNetZip package. Callers use
// several names for one member; each stands here as a one-line member on top of the first.

/// <summary>A zip file read from disk or from a stream (for an archive nested in another).</summary>
public class Archive2 : IEnumerable<ArchiveEntry>
{
    readonly ZipFile zip;
    bool dirty, rewound;

    Archive2(ZipFile zip) { this.zip = zip; }

    public static bool IsArchive(string path, bool testExtract) { return ZipFile.IsZipFile(path, testExtract); }
    public static bool a(string path, bool testExtract) { return IsArchive(path, testExtract); }

    public static Archive2 Open(string path, ArchiveSettings settings) { return new Archive2(ZipFile.Read(path, settings)); }
    public static Archive2 Open(Stream stream, ArchiveSettings settings) { return new Archive2(ZipFile.Read(stream, settings)); }
    public static Archive2 A(string path, ArchiveSettings settings) { return Open(path, settings); }
    public static Archive2 A(Stream stream, ArchiveSettings settings) { return Open(stream, settings); }

    /// <summary>Hands the extraction progress events of this archive on to handler.</summary>
    public void AddProgressHandler(EventHandler<ArchiveEventArgs> handler) { zip.ExtractProgress += (s, e) => handler(this, new ExtractProgress(e)); }
    public void A(EventHandler<ArchiveEventArgs> handler) { AddProgressHandler(handler); }

    /// <summary>The entry of that name (lookups ignore case), or null.</summary>
    public ArchiveEntry GetEntry(string name) { return ArchiveEntry.Wrap(zip[name]); }
    public ArchiveEntry I(string name) { return GetEntry(name); }

    public ArchiveEntry GetEntryAt(int index) { return ArchiveEntry.Wrap(zip[index]); }
    public ArchiveEntry GetEntry(int index) { return GetEntryAt(index); }
    public ArchiveEntry C(int index) { return GetEntryAt(index); }

    public int Count() { return zip.Count; }
    public int EntryCount() { return Count(); }
    public int v() { return Count(); }

    public void SetDirty(bool value) { dirty = value; }
    public void e(bool value) { SetDirty(value); }

    public void Reset(bool value) { rewound = value; }
    public void b(bool value) { Reset(value); }

    public IEnumerator<ArchiveEntry> GetEnumerator() { foreach (ZipEntry e in zip) yield return new ArchiveEntry(e); }

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
}

/// <summary>One entry of an Archive2.</summary>
public class ArchiveEntry
{
    readonly ZipEntry entry;

    internal ArchiveEntry(ZipEntry entry) { this.entry = entry; }

    internal static ArchiveEntry Wrap(ZipEntry entry) { return entry == null ? null : new ArchiveEntry(entry); }

    public bool IsEncrypted() { return entry.UsesEncryption; }
    public bool IsLocked() { return IsEncrypted(); }
    public bool o() { return IsEncrypted(); }

    public bool IsDirectory() { return entry.IsDirectory; }
    public bool O() { return IsDirectory(); }

    /// <summary>True when the entry's data is compressed rather than stored as is.</summary>
    public bool IsNotStored() { return entry.CompressionMethod != CompressionMethod.None; }

    /// <summary>The entry's path inside the archive, with '/' separators.</summary>
    public string FullName() { return entry.FileName; }
    public string GetFullName() { return FullName(); }
    public string g() { return FullName(); }

    public FileAttributes Attributes() { return entry.Attributes; }
    public FileAttributes GetAttributes() { return Attributes(); }
    public FileAttributes f() { return Attributes(); }

    public DateTime LastModified() { return entry.LastModified; }
    public DateTime GetModified() { return LastModified(); }
    public DateTime GetLastWriteTime() { return LastModified(); }
    public DateTime Modified { get { return LastModified(); } }
    public DateTime b() { return LastModified(); }

    /// <summary>The uncompressed size in bytes.</summary>
    public long Size() { return entry.UncompressedSize; }
    public long GetSize() { return Size(); }
    public long GetLength() { return Size(); }
    public long bqe { get { return Size(); } }
    public long m() { return Size(); }

    /// <summary>What extracting over an existing file does (Direction.Option2: overwrite silently).</summary>
    public void SetMode(Direction mode) { entry.ExtractExistingFile = (ExtractExistingFileAction)mode; }

    public void ExtractTo(Stream stream) { entry.Extract(stream); }
    public void a(Stream stream) { ExtractTo(stream); }

    public void Extract(Stream stream, string password) { entry.ExtractWithPassword(stream, password); }
    public void bry(Stream stream, string password) { Extract(stream, password); }

    /// <summary>
    /// Writes the entry to the file path (in directory, which is created), with password when
    /// it is not null. An existing file is overwritten only in the overwrite-silently mode, kept
    /// in the do-not-overwrite mode and an error otherwise, as the package does.
    /// </summary>
    public void ExtractTo(string directory, string path, string password) {
        if (File.Exists(path) && entry.ExtractExistingFile != ExtractExistingFileAction.OverwriteSilently) {
            if (entry.ExtractExistingFile == ExtractExistingFileAction.DoNotOverwrite)
                return;
            throw new ZipException(path);
        }
        if (directory != null && directory != "")
            Directory.CreateDirectory(directory);
        using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write)) {
            if (password == null)
                ExtractTo(stream);
            else
                Extract(stream, password);
        }
        File.SetLastWriteTime(path, entry.LastModified);
    }
    public void Extract(string directory, string path, string password) { ExtractTo(directory, path, password); }
    public void bry(string directory, string path, string password) { ExtractTo(directory, path, password); }

    public void ExtractTo(string directory, string path) { ExtractTo(directory, path, null); }
    public void ExtractFile(string directory, string path) { ExtractTo(directory, path, null); }
    public void B(string directory, string path) { ExtractTo(directory, path, null); }
    public void ExtractFile(string path) { ExtractTo(Path.GetDirectoryName(path), path, null); }
}

/// <summary>Read options: where status messages go and the code page of the entry names.</summary>
public class ArchiveSettings : ReadOptions
{
    public void SetLog(TextWriter writer) { StatusMessageWriter = writer; }
    public void A(TextWriter writer) { SetLog(writer); }

    public void SetEncoding(Encoding encoding) { Encoding = encoding; }
    public void A(Encoding encoding) { SetEncoding(encoding); }
}

/// <summary>A progress event of an archive; setting Cancel stops the running extraction.</summary>
public class ArchiveEventArgs : EventArgs
{
    protected readonly ZipProgressEventArgs args;

    public ArchiveEventArgs(ZipProgressEventArgs args) { this.args = args; }

    public Symbol GetKind() { return (Symbol)args.EventType; }

    public long GetBytes() { return args.BytesTransferred; }

    public void SetCancel(bool cancel) { args.Cancel = cancel; }
}

public class ExtractProgress : ArchiveEventArgs
{
    public ExtractProgress(ExtractProgressEventArgs args) : base(args) { }

    public ArchiveEntry GetEntry() { return ArchiveEntry.Wrap(args.CurrentEntry); }
}

public class ArchiveNotice : EventArgs
{
}
