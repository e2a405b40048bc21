using System.Linq;
using System.Windows.Forms;
using App.Ui;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class RatingSymbolsTests
{
    /// <summary>
    /// The rating symbols dialog of a catalog whose own symbols are off opens with them off:
    /// the editor and its Clear and Defaults buttons are disabled alike, so the list cannot be
    /// wiped or reset and then saved.
    /// </summary>
    [Fact]
    public void ClearAndDefaultsAreOffWhileTheOwnSymbolsAreOff()
    {
        bool? clear = null, defaults = null, editor = null;
        ShownMainWindow.Run(window =>
        {
            fenbeTix.fenbeTix.ItemCatalog.SavedFlags &= ~Explorer.NodeHelper.AltSourceFlag;
            using (Timer look = new Timer { Interval = 300 })
            {
                look.Tick += (sender, e) =>
                {
                    foreach (OptionsForm form in Application.OpenForms.OfType<OptionsForm>().ToList().Where(form => form.Visible))
                    {
                        clear = Field<Button>(form, "clearButton").Enabled;
                        defaults = Field<Button>(form, "defaultsButton").Enabled;
                        editor = Field<GroupBox>(form, "editorGroupBox").Enabled;
                        Field<Button>(form, "cancelButton").PerformClick();
                    }
                };
                look.Start();
                Field<ToolStripItem>(window, "ratingSymbolsMenuItem").PerformClick();
            }
        });
        Assert.False(editor);
        Assert.False(clear);
        Assert.False(defaults);
    }
}
