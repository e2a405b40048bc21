namespace App.Dialogs
{
    /// <summary>The rating-scale options of a catalog (not a menu item).</summary>
    public class CommandMenuItem
    {
    }
}
