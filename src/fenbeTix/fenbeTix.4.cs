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
        this.dockingHost.Enabled = this.mainToolStrip.Enabled = enabled;
        this.statusStrip.Enabled = this.mainMenu.Enabled = enabled;
        MinimizeBox = enabled;

        // カーソルを塗り替える
        if (enabled)
        {
            // Restores the cursor saved when the controls were disabled; calls must come in
            // disable/enable pairs.
            System.Windows.Forms.Cursor.Current = savedCursor;
        }
        else
        {
            // A second disable without an enable in between overwrites the saved cursor with the
            // wait cursor.
            savedCursor = System.Windows.Forms.Cursor.Current;

            // 処理中のマウスは砂時計にする
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        // サイドパネル
        sidePanel.HeaderBar.Enabled = sidePanel.ContentView.Enabled = enabled;

        // ブラウザー
        tertiaryBrowser.ToolBar.Enabled = tertiaryBrowser.ContentPanel.Enabled = enabled;
        secondaryBrowser.ToolBar.Enabled = secondaryBrowser.ContentPanel.Enabled = enabled;
        primaryBrowser.ToolBar.Enabled = primaryBrowser.ContentPanel.Enabled = enabled;

        // 分類パネル
        classPanel.ButtonHost.Enabled = classPanel.ApplyButton.Enabled = classPanel.DataControl.Enabled = enabled;

        // 一覧
        for (int n = 6; n >= 0; n--)
        {
            listForms[n].MainToolStrip.Enabled = listForms[n].ItemList.Enabled = enabled;
        }

        // ツリー
        nodeForm.Tree.Enabled = enabled;

        // メインウィンドウのメニュー ここまで
        // エクスプローラー ここから
        try
        {
            // The main explorer is set again in finally, so it changes state even if the loop
            // throws.
            foreach (ExplorerView explorer in explorers)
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
            mainExplorer.MainToolStrip.Enabled = enabled;
            mainExplorer.ItemList.Enabled = enabled;
        }

        // エクスプローラー ここまで
        // 一覧のウィンドウ
        try
        {
            // Each window collection has its own try block, so a failure in one does not skip the
            // others.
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
        if (nodeForm != null && nodeForm.Tree.FindForm() != null)
        {
            // Every branch sets the same Enabled value, so the end result equals the first
            // assignment.
            Enabled = enabled;
        }

        // エクスプローラー
        if (mainExplorer?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        // ブラウザー
        if (primaryBrowser?.ContentPanel.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (secondaryBrowser?.ContentPanel.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (tertiaryBrowser?.ContentPanel.FindForm() != null)
        {
            Enabled = enabled;
        }

        // 一覧
        if (listForms[0]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[1]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[2]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[3]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[4]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[5]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        if (listForms[6]?.MainToolStrip.FindForm() != null)
        {
            Enabled = enabled;
        }

        // 分類パネル
        if (classPanel?.DataControl.FindForm() != null)
        {
            Enabled = enabled;
        }

        // サイドパネル
        if (sidePanel?.ContentView.FindForm() != null)
        {
            Enabled = enabled;
        }
    }
    }
}
