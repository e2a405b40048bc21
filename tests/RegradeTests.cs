using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Xunit;

// Mono's Windows Forms is not safe for forms built on two threads at once, so the tests
// that build forms share one collection and run one after another.
[Collection("Forms")]
public class RegradeTests
{
    /// <summary>
    /// Opens the re-grade dialog with no scale picked (the picker's radio tags are hidden texts,
    /// so the stand-in string table cannot fill the rows), gives every row the graded values
    /// 100 down to 10 and switches the even rows on or off, as the picker does for ten or five
    /// steps.
    /// </summary>
    static OptionsDialog OpenDialog(bool tenSteps)
    {
        OptionsDialog dialog = new OptionsDialog(-1, true, new CommandMenuItem());
        ComboBox[] rows = { dialog.MainPanel.ComboOne, dialog.MainPanel.ComboTwo, dialog.MainPanel.ComboThree, dialog.MainPanel.ComboFour, dialog.MainPanel.ComboFive, dialog.MainPanel.ComboSix, dialog.MainPanel.ComboSeven, dialog.MainPanel.ComboEight, dialog.MainPanel.ComboNine, dialog.MainPanel.ComboTen };
        for (int row = 0; row < rows.Length; row++)
        {
            for (int value = 100; value > 0; value -= tenSteps ? 10 : 20)
                rows[row].Items.Add(value.ToString());
            rows[row].Enabled = tenSteps || row % 2 == 0;
            if (rows[row].Enabled)
                rows[row].SelectedIndex = tenSteps ? row : row / 2;
        }
        return dialog;
    }

    static List<int> PressOk(OptionsDialog dialog)
    {
        dialog.Scores = new List<int>();
        ShownMainWindow.Call(dialog, "OnOkClick", null, EventArgs.Empty);
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        return dialog.Scores;
    }

    /// <summary>
    /// With ten steps each of the ten score bands, best first, takes the score chosen on its
    /// own row.
    /// </summary>
    [Fact]
    public void TenStepsMapEachBandToItsRow()
    {
        using (OptionsDialog dialog = OpenDialog(true))
        {
            dialog.MainPanel.ComboOne.SelectedIndex = 3;
            dialog.MainPanel.ComboTen.SelectedIndex = 0;
            Assert.Equal(new[] { 70, 90, 80, 70, 60, 50, 40, 30, 20, 100 }, PressOk(dialog));
        }
    }

    /// <summary>
    /// With five steps the even rows are off, and both bands of a pair take the score of the
    /// pair's first row.
    /// </summary>
    [Fact]
    public void FiveStepsMapBothBandsOfAPairToItsFirstRow()
    {
        using (OptionsDialog dialog = OpenDialog(false))
        {
            dialog.MainPanel.ComboOne.SelectedIndex = 1;
            Assert.Equal(new[] { 80, 80, 80, 80, 60, 60, 40, 40, 20, 20 }, PressOk(dialog));
        }
    }

    /// <summary>
    /// In the shown dialog, Enter pressed while a score combo has the focus accepts the dialog,
    /// as OK does: the dialog closes with OK and the scores are filled.
    /// </summary>
    [Fact]
    public void EnterInAComboAcceptsTheDialog()
    {
        DialogResult result = DialogResult.None;
        List<int> scores = new List<int>();
        ShownMainWindow.OnOwnThread(() =>
        {
            using (OptionsDialog dialog = OpenDialog(true))
            {
                dialog.Scores = scores;
                ComboBox combo = dialog.MainPanel.ComboThree;
                dialog.Shown += (sender, e) => dialog.BeginInvoke(new Action(() =>
                {
                    combo.Focus();
                    ShownMainWindow.WaitFor(() => combo.ContainsFocus);
                    // The key goes through the focused control's and the form's key processing, as a key press does.
                    Message enter = Message.Create(combo.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                    combo.PreProcessMessage(ref enter);
                    if (dialog.Visible && dialog.DialogResult == DialogResult.None)
                        dialog.Close();
                }));
                result = dialog.ShowDialog();
            }
        }, TimeSpan.FromMinutes(1));
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(new[] { 100, 90, 80, 70, 60, 50, 40, 30, 20, 10 }, scores);
    }

    /// <summary>
    /// Each row's list ends with the input prompt, as the picker builds it; with the prompt
    /// picked on a row, the step-down button moves that row to the last graded value (the other
    /// rows step down one).
    /// </summary>
    [Fact]
    public void StepDownFromTheInputPromptGoesToTheLastGradedValue()
    {
        using (OptionsDialog dialog = OpenDialog(true))
        {
            ComboBox[] rows = { dialog.MainPanel.ComboOne, dialog.MainPanel.ComboTwo, dialog.MainPanel.ComboThree, dialog.MainPanel.ComboFour, dialog.MainPanel.ComboFive, dialog.MainPanel.ComboSix, dialog.MainPanel.ComboSeven, dialog.MainPanel.ComboEight, dialog.MainPanel.ComboNine, dialog.MainPanel.ComboTen };
            foreach (ComboBox row in rows)
                row.Items.Add("input");
            dialog.MainPanel.ComboOne.SelectedIndex = 10;
            ShownMainWindow.Call(dialog.MainPanel, "btnDecrease_Click", null, EventArgs.Empty);
            Assert.Equal(9, dialog.MainPanel.ComboOne.SelectedIndex);
            Assert.Equal(2, dialog.MainPanel.ComboTwo.SelectedIndex);
            Assert.Equal(9, dialog.MainPanel.ComboTen.SelectedIndex);
        }
    }
}
