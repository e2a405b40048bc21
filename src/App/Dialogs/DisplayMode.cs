namespace App.Dialogs
{
    /// <summary>How a dock window shows: a is a document (tabbed), B a tool window, A a plain undocked window.</summary>
    public enum DisplayMode
    {
        a,
        B,
        A
    }
}
