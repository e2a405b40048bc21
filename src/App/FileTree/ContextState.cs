namespace App.FileTree
{
    /// <summary>Per-node link state (TreeItem.Context).</summary>
    public class ContextState
    {
    }
}
