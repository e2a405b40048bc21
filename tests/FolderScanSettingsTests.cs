using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.Dialogs;
using App.Ui;
using Xunit;

[Collection("Forms")]
public class FolderScanSettingsTests
{
    /// <summary>
    /// Folder scan settings of a catalog that has none yet: scanning turned on with a base folder
    /// that doesn't exist is refused (the error is shown, the dialog stays open); a folder that
    /// exists is then accepted.
    /// </summary>
    [Fact]
    public void AMissingBaseFolderIsRefusedAndAGoodOneAccepted()
    {
        bool refused = false;
        DialogResult result = DialogResult.None;
        ShownMainWindow.OnOwnThread(() =>
        {
            using (FolderSettingsForm dialog = new FolderSettingsForm("", new UpdateSettings()))
            {
                Button confirm = ShownMainWindow.Field<Button>(dialog, "ConfirmButton");
                // Presses OK on the error message.
                System.Windows.Forms.Timer presser = new System.Windows.Forms.Timer { Interval = 300 };
                presser.Tick += (sender, e) => { foreach (MessageDialog message in Application.OpenForms.OfType<MessageDialog>().ToList()) message.Close(); };
                presser.Start();
                dialog.Shown += (sender, e) => dialog.BeginInvoke(new Action(() =>
                {
                    dialog.FolderTree.EnableCheckBox.Checked = true;
                    dialog.FolderTree.PathTextBox.Text = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    confirm.PerformClick();
                    refused = dialog.Visible;
                    dialog.FolderTree.PathTextBox.Text = Path.GetTempPath();
                    confirm.PerformClick();
                }));
                result = dialog.ShowDialog();
                presser.Dispose();
            }
        }, TimeSpan.FromMinutes(1));
        Assert.True(refused);
        Assert.Equal(DialogResult.OK, result);
    }

    /// <summary>
    /// The edit menu of a list combo in the folder scan settings: Delete and Cut take out only
    /// the selected text, not the whole text nor every other place where the same text appears.
    /// </summary>
    [Fact]
    public void TheListComboMenuDeletesAndCutsOnlyTheSelection()
    {
        string deleted = null, cut = null;
        ShownMainWindow.OnOwnThread(() =>
        {
            using (FolderSettingsForm dialog = new FolderSettingsForm("", new UpdateSettings()))
            {
                dialog.Shown += (sender, e) => dialog.BeginInvoke(new Action(() =>
                {
                    ComboBox combo = ShownMainWindow.Field<ComboBox>(dialog.FolderTree, "listOneCombo");
                    ToolStripItem delete = ShownMainWindow.Field<ToolStripItem>(combo.ContextMenuStrip, "deleteItem");
                    ToolStripItem cutItem = ShownMainWindow.Field<ToolStripItem>(combo.ContextMenuStrip, "cutItem");
                    combo.Focus();
                    combo.Text = "tmp;bak;tmp";
                    combo.Select(4, 4);
                    delete.PerformClick();
                    deleted = combo.Text;
                    combo.Text = "tmp;bak;tmp";
                    combo.Select(0, 3);
                    cutItem.PerformClick();
                    cut = combo.Text;
                    dialog.Close();
                }));
                dialog.ShowDialog();
            }
        }, TimeSpan.FromMinutes(1));
        Assert.Equal("tmp;tmp", deleted);
        Assert.Equal(";bak;tmp", cut);
    }
}
