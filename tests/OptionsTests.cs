using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Xunit;
using static ShownMainWindow;

[Collection("MainWindow")]
public class OptionsTests
{
    /// <summary>
    /// Tools > Options with another font size and another tree colour, confirmed with OK: the
    /// main window's bold font takes the new size, as at the start, the trees the colour, and no
    /// error message is shown.
    /// </summary>
    [Fact]
    public void AFontSizeChangeAppliesWithTheRestOfTheOptions()
    {
        ShownMainWindow.Run(window =>
        {
            int messages = 0;
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList().Where(form => form.Visible))
                    {
                        if (form is MessageDialog)
                        {
                            messages++;
                            form.Close();
                        }
                        else if (form is MainForm options)
                        {
                            Field<ComboBox>(options, "ModeComboBox").SelectedIndex = 2;
                            Field<Control>(options, "ColorButtonI").BackColor = Color.Olive;
                            Field<Button>(options, "OkButton").PerformClick();
                        }
                    }
                };
                answer.Start();
                Field<ToolStripItem>(window, "optionsMenuItem").PerformClick();
            }
            Assert.Equal(0, messages);
            Assert.Equal(fenbeTix.fenbeTix.FontSizes[2], Field<Font>(window, "boldFont").Size);
            Assert.Equal(Color.Olive.ToArgb(), fenbeTix.fenbeTix.ItemCatalog.TreeView.BackColor.ToArgb());
        }, settings => settings.FontSizeIndex = 0);
    }

    /// <summary>
    /// Tools > Options with the number of recent catalogs lowered below the catalogs listed,
    /// confirmed with OK: the stored count of recent catalogs falls to the new number.
    /// </summary>
    [Fact]
    public void LoweringTheRecentCountBelowTheListedCatalogsCutsTheirCount()
    {
        ShownMainWindow.Run(window =>
        {
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (sender, e) =>
                {
                    foreach (MainForm options in Application.OpenForms.OfType<MainForm>().Where(form => form.Visible).ToList())
                    {
                        Field<NumericUpDown>(options, "RecentCountSpinner").Value = 4;
                        Field<Button>(options, "OkButton").PerformClick();
                    }
                };
                answer.Start();
                Field<ToolStripItem>(window, "optionsMenuItem").PerformClick();
            }
            Assert.Equal(4, fenbeTix.fenbeTix.ExtensionRegistry.ListCountCurrent);
        }, settings =>
        {
            settings.SelectedNames.AddRange(new[] { "1.cat", "2.cat", "3.cat", "4.cat", "5.cat", "6.cat" });
            settings.ListCountCurrent = 6;
        });
    }

    /// <summary>
    /// Tools > Options with both labels of the settings taken out of the label list, confirmed
    /// with OK: the label menu keeps none of their items, only its placeholder.
    /// </summary>
    [Fact]
    public void LabelsTakenOutInTheOptionsLeaveTheLabelMenu()
    {
        ShownMainWindow.Run(window =>
        {
            Assert.True(Field<ToolStripItem>(window, "historyItem1").Available);
            using (Timer answer = new Timer { Interval = 300 })
            {
                answer.Tick += (sender, e) =>
                {
                    foreach (MainForm options in Application.OpenForms.OfType<MainForm>().Where(form => form.Visible).ToList())
                    {
                        Field<ListView>(options, "TargetListView").Items.Clear();
                        Field<Button>(options, "OkButton").PerformClick();
                    }
                };
                answer.Start();
                Field<ToolStripItem>(window, "optionsMenuItem").PerformClick();
            }
            Assert.False(Field<ToolStripItem>(window, "historyItem1").Available);
        }, settings => settings.TargetItems.AddRange(new[] { new App.FileTree.Record(0, "one", false, "/tmp/one.ico"), new App.FileTree.Record(0, "two", false, "/tmp/two.ico") }));
    }

    /// <summary>
    /// The text tip's font picked in the options and saved is the tip's font at the next start.
    /// </summary>
    [Fact]
    public void TheTipFontOfTheSettingsIsTheTipsFontAtTheStart()
    {
        Font tip = null;
        ShownMainWindow.Run(
            settings: settings => settings.ewy = new Font(FontFamily.GenericSerif, 15f),
            steps: window => tip = fenbeTix.fenbeTix.TextTip.ItemFont);
        Assert.Equal(15f, tip.Size);
    }
}
