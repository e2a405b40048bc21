/*
 * Handles the form gaining focus. It moves focus to the tree when the tree has nodes and clears
 * the inactive flag. It refreshes the document list unless the registry suppresses that, and runs
 * ConfirmAndDelete when a view change is flagged. If startedNormally is false it shows an
 * information dialog, then re-enables the controls through SetControlsEnabled and reapplies the
 * panel layout.
 */
using System.Windows.Forms;
using App.Dialogs;
using Resources;

namespace fenbeTix
{
public partial class fenbeTix
{
    /// <summary>
    /// フォームにフォーカスが移った
    /// </summary>
    private void HandleActivated(object 送り主, System.EventArgs 出来事)
    {
        // ツリーに項目があればフォーカスを移す
        if ((ItemCatalog.TreeView?.Nodes.Count ?? 0) != 0)
        {
            ItemCatalog.TreeView.Focus();
            treeFocused = true;
        }

        inactive = false;
        Activate();

        if (!ExtensionRegistry.SuppressListRefresh)
        {
            RefreshDocumentList();
        }

        if (listDirty)
        {
            this.ReservedHook();
        }

        if (ExtensionRegistry.ViewChanged || ExtensionRegistry.ViewChangePending)
        {
            ConfirmAndDelete(送り主, 出来事);

            // Only the pending flag is cleared here; ViewChanged is left as it is.
            ExtensionRegistry.ViewChangePending = false;
        }

        // 通知を表示する
        if (!startedNormally)
        {
            var dialog = new MessageDialog(StringTable.String515(), StringTable.GetString0(), StringTable.String516(), this.Font, System.Drawing.SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
            {
                ShowInTaskbar = this.ShowInTaskbar
            };

            dialog.ShowDialog();
            dialog.Dispose();
        }

        // 操作を可能にする
        this.SetControlsEnabled(ItemCatalog, true);

        ApplyPanelLayout();
    }
    }
}
