/*
 * Enables or disables the application's controls while work is running. SetControlsEnabled toggles
 * the menus, tool strips, side panels, the browsers, the seven list windows and the given tree,
 * plus every explorer, list window and browser window. It also swaps the cursor: disabling saves
 * the current cursor and shows the wait cursor, and enabling restores the saved one, so calls
 * belong in disable-then-enable pairs. SetFormEnabled toggles whole forms instead: the main form
 * and each containing form that FindForm returns.
 */
using System.Windows.Forms;
using Explorer;
using Resources;

namespace fenbeTix
{
public partial class fenbeTix
{
    /// <summary>
    /// 処理中は操作できないようにする
    /// </summary>
    public void SetControlsEnabled(NodeHelper nodeForm, bool enabled)
    {
        // メインウィンドウのメニュー ここから
        dockHost.Enabled = this.mainToolStrip.Enabled = enabled;
        this.statusStrip.Enabled = this.mainMenu.Enabled = enabled;
        // The minimize button follows the same flag as the menus.
        MinimizeBox = enabled;

        // カーソルを塗り替える
        if (enabled)
        {
            // This restores the cursor saved by the last disabling call.
            System.Windows.Forms.Cursor.Current = savedCursor;
        }
        else
        {
            savedCursor = System.Windows.Forms.Cursor.Current;

            // 処理中のマウスは砂時計にする
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        // サイドパネル
        SearchWindow.toolBar.Enabled = SearchWindow.resultsPanel.Enabled = enabled;

        // ブラウザー
        ViewerLauncher.ToolBar.Enabled = ViewerLauncher.ContentPanel.Enabled = enabled;
        ListViewWriter.ToolBar.Enabled = ListViewWriter.ContentPanel.Enabled = enabled;
        ViewDefaults.ToolBar.Enabled = ViewDefaults.ContentPanel.Enabled = enabled;

        // 分類パネル
        NodeOptionsPanel.HeaderPanel.Enabled = NodeOptionsPanel.applyButton.Enabled = NodeOptionsPanel.NodeTree.Enabled = enabled;

        // 一覧
        for (int n = 6; n >= 0; n--)
        {
            // Covers the seven list windows, from index 6 down to 0.
            TreeRoot[n].MainToolStrip.Enabled = TreeRoot[n].ItemList.Enabled = enabled;
        }

        // ツリー
        nodeForm.TreeView.Enabled = enabled;

        // メインウィンドウのメニュー ここまで
        // エクスプローラー ここから
        try
        {
            // Each collection loop has its own try, so an error in one is logged and the others
            // still run.
            foreach (ExplorerView explorer in dockWindows)
            {
                if (explorer != null)
                {
                    explorer.MainToolStrip.Enabled = enabled;
                    explorer.ItemList.Enabled = enabled;
                }
            }
        }
        catch (System.Exception ex)
        {
            // エラーメッセージ
            LogMessage(0, true, StringTable.String536() + ex.Message);
            LogMessage(0, false, ex.StackTrace);
        }
        finally
        {
            // The main explorer is set in finally, so it is toggled even if the loop over
            // dockWindows failed.
            TreeController.MainToolStrip.Enabled = enabled;
            TreeController.ItemList.Enabled = enabled;
        }

        // エクスプローラー ここまで
        // 一覧のウィンドウ
        try
        {
            foreach (NodeListForm listForm in nodeLists.Keys)
            {
                if (listForm != null)
                {
                    listForm.MainToolStrip.Enabled = enabled;
                    listForm.ItemList.Enabled = enabled;
                }
            }
        }
        catch (System.Exception ex)
        {
            // エラーメッセージ
            LogMessage(0, true, StringTable.String537() + ex.Message);
            LogMessage(0, false, ex.StackTrace);
        }

        // ブラウザーのウィンドウ
        try
        {
            foreach (BrowserForm browser in browsers)
            {
                if (browser != null)
                {
                    browser.ToolBar.Enabled = enabled;
                    browser.ContentPanel.Enabled = enabled;
                }
            }
        }
        catch (System.Exception ex)
        {
            // エラーメッセージ
            LogMessage(0, true, StringTable.String538() + ex.Message);
            LogMessage(0, false, ex.StackTrace);
        }
    }

    /// <summary>
    /// フォームを操作可または不可にする
    /// </summary>
    public void SetFormEnabled(NodeHelper nodeForm, bool enabled)
    {
        // メインウィンドウ
        Enabled = enabled;

        // ツリー
        if (nodeForm != null && nodeForm.TreeView.FindForm() != null)
        {
            // Disabling the containing form blocks input to that whole window, not only to the
            // tree.
            nodeForm.TreeView.FindForm().Enabled = enabled;
        }

        // エクスプローラー
        if (TreeController?.MainToolStrip.FindForm() != null)
        {
            // Each target is guarded with ?. and a FindForm null test, so a missing object, or a
            // control not placed on any form, is skipped.
            TreeController.MainToolStrip.FindForm().Enabled = enabled;
        }

        // ブラウザー
        if (ViewDefaults?.ContentPanel.FindForm() != null)
        {
            ViewDefaults.ContentPanel.FindForm().Enabled = enabled;
        }

        if (ListViewWriter?.ContentPanel.FindForm() != null)
        {
            ListViewWriter.ContentPanel.FindForm().Enabled = enabled;
        }

        if (ViewerLauncher?.ContentPanel.FindForm() != null)
        {
            ViewerLauncher.ContentPanel.FindForm().Enabled = enabled;
        }

        // 一覧
        if (TreeRoot[0]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[0].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[1]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[1].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[2]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[2].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[3]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[3].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[4]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[4].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[5]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[5].MainToolStrip.FindForm().Enabled = enabled;
        }

        if (TreeRoot[6]?.MainToolStrip.FindForm() != null)
        {
            TreeRoot[6].MainToolStrip.FindForm().Enabled = enabled;
        }

        // 分類パネル
        if (NodeOptionsPanel?.NodeTree.FindForm() != null)
        {
            NodeOptionsPanel.NodeTree.FindForm().Enabled = enabled;
        }

        // サイドパネル
        if (SearchWindow?.resultsPanel.FindForm() != null)
        {
            SearchWindow.resultsPanel.FindForm().Enabled = enabled;
        }
    }
    }
}
