namespace App.Dialogs
{
    /// <summary>
    /// How a dock window shows. A Document pane draws its tabs in a strip above the content and
    /// takes only documents; a Docked tool window has a title bar, its tabs at the bottom, and
    /// floats, docks or slides in from the host's edges; a Standalone window is an ordinary window
    /// that never docks.
    /// </summary>
    public enum DisplayMode
    {
        Document,
        Docked,
        Standalone
    }
}
