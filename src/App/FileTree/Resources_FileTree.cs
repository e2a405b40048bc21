/*
 * Declares six void delegate types. LogHandler and StatusHandler share one (bool, string, bool)
 * shape but are still distinct types, and neither converts to the other.
 */
namespace App.FileTree
{
    public delegate void LogHandler(bool p0, string p1, bool p2);

    public delegate void RangeHandler(ulong p0, ulong p1, bool p2);

    public delegate void ProgressHandler(bool p0, int p1, string p2);

    public delegate void StatusHandler(bool p0, string p1, bool p2);

    public delegate void SizeHandler(ulong p0);

    public delegate void CompletionHandler();
}
