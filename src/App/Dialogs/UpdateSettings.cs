namespace App.Dialogs
{
    /// <summary>A catalog's folder-scan settings.</summary>
    public class UpdateSettings
    {
    }
}
