using System;

// The zip archive names that the program uses. To be joined to the DotNetZip package (issue 5).
public class Archive2
{
}

public class ArchiveEntry
{
}

public class ArchiveEventArgs : EventArgs
{
}

public class ArchiveNotice : EventArgs
{
}
