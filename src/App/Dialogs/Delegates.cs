namespace App.Dialogs
{
    /// <summary>Asks a dock host to take a dragged pane (the signature of DockHost.TryDock).</summary>
    public delegate bool PaneEventHandler(object source, PaneEventArgs e);

    /// <summary>The progress callback of PasswordDialog.</summary>
    public delegate void Q(int value);
}
