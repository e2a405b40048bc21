using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Explorer;
using Resources;

namespace fenbeTix
{
public partial class fenbeTix
{
    /// <summary>
    /// Handles the main form's FormClosing event: closes every secondary explorer, list window,
    /// browser window and tree window, then saves settings and disposes the form. If any tree
    /// window refuses to close, the exit is cancelled and the closing flag is cleared.
    /// </summary>
    private void HandleFormClosing(object 送り主, System.Windows.Forms.FormClosingEventArgs 出来事)
    {
        // メインドキュメントの終了イベントとカレントドキュメントの呼び出し同士がぶつからないようにする
        bool canClose = isClosing = true;

        // Every failure inside the shutdown is logged by the outer catch, and the finally block
        // always writes the closing log entry, even when the close is cancelled.
        try
        {
            // 配列の先頭のドキュメント情報を開く
            mainExplorer = explorers[0];

            // Records the count before each close attempt so the catch block can tell whether the
            // close already removed the entry.
            int count;

            // ドキュメント [最初の1枚以外]
            while (explorers.Count > 1)
            {
                // ドキュメント情報の個数
                count = explorers.Count;

                try
                {
                    // Index 1 is always the target because each pass removes one entry; index 0 is
                    // the main explorer and stays. For example, with three explorers the loop runs
                    // twice.
                    if (explorers[1]?.ParentHost != null)
                    {
                        // 親からドキュメントを閉じる
                        explorers[1].ParentHost.FindForm().Close();
                    }
                    else
                    {
                        // ドキュメント情報を削除
                        explorers.RemoveAt(1);
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String507() + ex.Message);
                    // Removing the entry after a failure keeps the loop from retrying the same
                    // explorer forever.
                    LogMessage(0, false, ex.StackTrace);

                    // ドキュメント情報が減ってなければ、エラー
                    if (count == explorers.Count)
                    {
                        // ドキュメント情報を削除
                        explorers.RemoveAt(1);
                    }
                }
            }

            // 一覧のウィンドウ
            NodeListForm listForm;

            // The loop depends on each pass shrinking the dictionary, either by the form's own
            // close handler or by the explicit Remove.
            while (nodeLists.Count != 0)
            {
                // コレクションの要素が存在するなら読み込む
                listForm = nodeLists.FirstOrDefault().Key;

                try
                {
                    // A null key is removed directly rather than dereferenced.
                    if (listForm?.ParentHost != null)
                    {
                        // 親からウィンドウを閉じる
                        listForm.ParentHost.FindForm().Close();
                    }
                    else
                    {
                        // コレクションから削除
                        nodeLists.Remove(listForm);
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String508() + ex.Message);
                    LogMessage(0, false, ex.StackTrace);

                    // コレクションに残っていれば削除する
                    if (nodeLists.ContainsKey(listForm))
                    {
                        // This guarantees progress when closing the host threw before the window
                        // was unregistered.
                        nodeLists.Remove(listForm);
                    }
                }
            }

            // ブラウザーのウィンドウ
            BrowserForm browser;

            // Works the same way as the list loop: every pass must remove the first browser, or
            // the loop never ends.
            while (browsers.Count != 0)
            {
                // コレクションの要素が存在するなら読み込む
                browser = browsers.FirstOrDefault();

                try
                {
                    if (browser?.ParentHost != null)
                    {
                        // 親からウィンドウを閉じる
                        browser.ParentHost.FindForm().Close();
                    }
                    else
                    {
                        // コレクションから削除
                        browsers.Remove(browser);
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String509() + ex.Message);
                    LogMessage(0, false, ex.StackTrace);

                    // コレクションに残っていれば削除する
                    if (browsers.Contains(browser))
                    {
                        browsers.Remove(browser);
                    }
                }
            }

            // 配列の先頭のドキュメント情報を開く
            mainExplorer = explorers[0];

            // The main explorer is read again because the close loops above may have changed the
            // list.
            mainExplorer.QueueRefresh(true, false, null);

            // タブの位置を保存しておく
            AppSettings.LastViewIndex = mainExplorer.ActiveViewIndex;

            // 次回開くパスの一覧をクリア
            AppSettings.ReopenPaths.Clear();
            // The paths are rebuilt below from the tree windows that actually close, so the saved
            // list never keeps entries from an earlier session.
            AppSettings.ReopenEnabled = reopenMode != 0;

            // ツールチップを閉じる
            mainExplorer.HelpTip.Hide(mainExplorer.ItemList);

            // There are exactly seven fixed list forms, and indices 0 to 6 are assumed to exist.
            for (int n = 0; n < 7; n++)
            {
                listForms[n].ItemTooltip.Hide(listForms[n].ItemList);
            }

            // ツリーのウィンドウを順に閉じる
            DockHost host = dockManager.ActivePane.GetHost();
            // When the active pane has a host, its contents count drives the loop; otherwise the
            // nodeForms list does.
            int remaining = host != null ? host.tabs.Count : nodeForms.Count;
            NodeHelper nodeForm;

            while (remaining != 0)
            {
                // Resetting to null lets the nodeForms fallback run when the hosted form is not a
                // NodeHelper.
                nodeForm = null;

                if (host != null)
                {
                    nodeForm = ((DockContent)host.tabs[0]).Window as NodeHelper;
                }

                if (nodeForm == null)
                {
                    nodeForm = nodeForms[0];
                }

                // ConfirmDiscardChanges acts on activeNodeForm, so the form must be made active
                // before asking.
                activeNodeForm = nodeForm;

                // 編集中のドキュメントを破棄してよいか確認する
                if (!(canClose = ConfirmDiscardChanges()))
                {
                    // When the user declines, canClose stays false and the exit is cancelled
                    // below.
                    break;
                }

                // 次回起動時に開くパスを記録する
                if (reopenMode != 0 && ((TreeItem)nodeForm.Tree.Tag).Kind != 0)
                {
                    // In mode 4 only the last tree form is reopened, so the list is cleared first
                    // to leave just its path.
                    if (reopenMode == 4 && lastNodeForm == nodeForm)
                    {
                        AppSettings.ReopenPaths.Clear();
                    }

                    // Modes: 1 saves all, 2 saves pinned only, 3 saves unpinned only, 4 saves the
                    // last form only. Kind 0 is never saved.
                    if (reopenMode == 1 || (reopenMode == 2 && nodeForm.IsPinned) || (reopenMode == 3 && !nodeForm.IsPinned) || (reopenMode == 4 && lastNodeForm == nodeForm))
                    {
                        AppSettings.ReopenPaths.Add(((TreeItem)nodeForm.Tree.Tag).FullPath);
                    }
                }

                // Cleared before Close so the form's own close logic sees no pending state.
                nodeForm.PendingState = 0;
                // The result is checked through IsDisposed afterwards, because Close can be
                // cancelled by the form.
                nodeForm.Close();

                // 閉じられなかった
                if (!(canClose = nodeForm.IsDisposed))
                {
                    // Zeroing remaining ends the loop; canClose is already false.
                    remaining = 0;
                    break;
                }

                // ウィンドウの数が減っていなければ、エラー
                if (remaining == nodeForms.Count)
                {
                    var dialog = new MessageDialog(StringTable.String510(), StringTable.GetString0(), StringTable.String502(), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = this.ShowInTaskbar
                    };

                    dialog.ShowDialog();
                    dialog.Dispose();

                    break;
                }

                // The count is read again because the host's contents may shrink along with the
                // form list.
                remaining = host != null ? host.tabs.Count : nodeForms.Count;
            }

            // 終了をやめる場合
            if (!canClose && activeNodeForm.PendingState != 0)
            {
                // Closing continues only when the cancelled form still has pending state;
                // otherwise shutdown goes ahead.
                isClosing = false;

                // フォーカスのあるウィンドウがあれば、それをカレントにする
                foreach (NodeHelper form in nodeForms)
                {
                    if (form != null && form.Focused)
                    {
                        activeNodeForm = form;
                        break;
                    }
                }

                // The reopen mode is reset from settings because this pass may have consumed it.
                reopenMode = (AppSettings.ReopenAll == true) ? 1 : 0;

                // 次回開くパスの一覧をクリア
                AppSettings.ReopenPaths.Clear();

                RefreshDocumentList();

                CloseAllWindows();

                // 操作をキャンセルする
                出来事.Cancel = true;

                // 処理は終了
                return;
            }
            else
            {
                // タイマーを停止する
                statusTimer?.Stop();

                // ウィンドウの位置とサイズを記録する
                if (AppSettings.SaveWindowBounds)
                {
                    // When the form is maximized or minimized, RestoreBounds holds the normal size
                    // that should be restored next time.
                    if (WindowState == FormWindowState.Normal)
                    {
                        AppSettings.WindowTop = this.Top;
                        AppSettings.WindowLeft = this.Left;
                        AppSettings.WindowWidth = this.Width;
                        AppSettings.WindowHeight = this.Height;
                    }
                    else
                    {
                        AppSettings.WindowTop = RestoreBounds.Top;
                        AppSettings.WindowLeft = RestoreBounds.Left;
                        AppSettings.WindowWidth = RestoreBounds.Width;
                        AppSettings.WindowHeight = RestoreBounds.Height;
                    }
                }

                // 列の幅の記憶が有効ならば、保存用の値を置き換えておく
                if (AppSettings.Columns.KeepPrimaryWidth)
                {
                    // Only columns whose Keep flag is set overwrite their saved width; the others
                    // keep their earlier value.
                    AppSettings.Columns.PrimaryWidth = mainExplorer.PrimaryColumn.Width;
                }

                if (AppSettings.Columns.KeepNinthWidth)
                {
                    AppSettings.Columns.NinthWidth = mainExplorer.NinthColumn.Width;
                }

                if (AppSettings.Columns.KeepModifiedWidth)
                {
                    AppSettings.Columns.ModifiedWidth = mainExplorer.ModifiedColumn.Width;
                }

                if (AppSettings.Columns.KeepDateWidth)
                {
                    AppSettings.Columns.DateWidth = mainExplorer.DateColumn.Width;
                }

                if (AppSettings.Columns.KeepEighthWidth)
                {
                    AppSettings.Columns.EighthWidth = mainExplorer.EighthColumn.Width;
                }

                if (AppSettings.Columns.KeepThirdWidth)
                {
                    AppSettings.Columns.ThirdWidth = mainExplorer.ThirdColumn.Width;
                }

                if (AppSettings.Columns.KeepCountWidth)
                {
                    AppSettings.Columns.CountWidth = mainExplorer.CountColumn.Width;
                }

                if (AppSettings.Columns.KeepFourthWidth)
                {
                    AppSettings.Columns.FourthWidth = mainExplorer.FourthColumn.Width;
                }

                if (AppSettings.Columns.KeepAuthorWidth)
                {
                    AppSettings.Columns.AuthorWidth = mainExplorer.AuthorColumn.Width;
                }

                // 一覧のウィンドウごとに記録する
                for (int n = 0; n < 7; n++)
                {
                    AppSettings.ListKeepWidth1[n] = listForms[n].KeepWidth1;
                    AppSettings.ListKeepWidth2[n] = listForms[n].KeepWidth2;
                    AppSettings.ListKeepWidth3[n] = listForms[n].KeepWidth3;
                    AppSettings.ListKeepWidth4[n] = listForms[n].KeepWidth4;
                    AppSettings.ListKeepWidth5[n] = listForms[n].KeepWidth5;
                    AppSettings.ListKeepWidth6[n] = listForms[n].KeepWidth6;
                    AppSettings.ListKeepWidth7[n] = listForms[n].KeepWidth7;
                    AppSettings.ListKeepWidth8[n] = listForms[n].KeepWidth8;
                    AppSettings.ListKeepWidth9[n] = listForms[n].KeepWidth9;

                    // 列の幅を記録する
                    if (AppSettings.ListKeepWidth1[n])
                    {
                        // View style 2 stores the first column's width in a separate Alt slot, so
                        // each style keeps its own width.
                        if (listForms[n].ViewStyle == 2)
                        {
                            AppSettings.ListWidth1Alt[n] = listForms[n].Width1Alt;
                        }
                        else
                        {
                            AppSettings.ListWidth1[n] = listForms[n].Width1;
                        }
                    }

                    if (AppSettings.ListKeepWidth2[n])
                    {
                        AppSettings.ListWidth2[n] = listForms[n].Width2;
                    }

                    if (AppSettings.ListKeepWidth3[n])
                    {
                        AppSettings.ListWidth3[n] = listForms[n].Width3;
                    }

                    if (AppSettings.ListKeepWidth4[n])
                    {
                        AppSettings.ListWidth4[n] = listForms[n].Width4;
                    }

                    if (AppSettings.ListKeepWidth5[n])
                    {
                        AppSettings.ListWidth5[n] = listForms[n].Width5;
                    }

                    if (AppSettings.ListKeepWidth6[n])
                    {
                        AppSettings.ListWidth6[n] = listForms[n].Width6;
                    }

                    if (AppSettings.ListKeepWidth7[n])
                    {
                        AppSettings.ListWidth7[n] = listForms[n].Width7;
                    }

                    if (AppSettings.ListKeepWidth8[n])
                    {
                        AppSettings.ListWidth8[n] = listForms[n].Width8;
                    }

                    if (AppSettings.ListKeepWidth9[n])
                    {
                        AppSettings.ListWidth9[n] = listForms[n].Width9;
                    }

                    AppSettings.ListShowAlternate[n] = listForms[n].ShowAlternate;
                    AppSettings.ListColumnSetIndex[n] = listForms[n].ColumnSetIndex;
                }

                // 表示形式を記録する
                AppSettings.ExplorerViewMode = mainExplorer.ViewMode;
                // Each list index is mapped to its own setting; the order of the assignments does
                // not matter.
                AppSettings.ListViewStyle0 = listForms[0].ViewStyle;
                AppSettings.ListViewStyle2 = listForms[2].ViewStyle;
                AppSettings.ListViewStyle1 = listForms[1].ViewStyle;
                AppSettings.ListViewStyle3 = listForms[3].ViewStyle;
                AppSettings.ListViewStyle4 = listForms[4].ViewStyle;
                AppSettings.ListViewStyle5 = listForms[5].ViewStyle;
                AppSettings.ListViewStyle6 = listForms[6].ViewStyle;

                AppSettings.ExplorerPreviousViewMode = mainExplorer.PreviousViewMode;
                AppSettings.ListViewSubMode0 = listForms[0].ViewSubMode;
                AppSettings.ListViewSubMode2 = listForms[2].ViewSubMode;
                AppSettings.ListViewSubMode1 = listForms[1].ViewSubMode;
                AppSettings.ListViewSubMode3 = listForms[3].ViewSubMode;
                AppSettings.ListViewSubMode4 = listForms[4].ViewSubMode;
                AppSettings.ListViewSubMode5 = listForms[5].ViewSubMode;
                AppSettings.ListViewSubMode6 = listForms[6].ViewSubMode;

                AppSettings.ExplorerCompact = mainExplorer.IsCompact;
                AppSettings.ListImageMode0 = listForms[0].ImageMode;
                AppSettings.ListImageMode2 = listForms[2].ImageMode;
                AppSettings.ListImageMode1 = listForms[1].ImageMode;
                AppSettings.ListImageMode3 = listForms[3].ImageMode;
                AppSettings.ListImageMode4 = listForms[4].ImageMode;
                AppSettings.ListImageMode5 = listForms[5].ImageMode;
                AppSettings.ListImageMode6 = listForms[6].ImageMode;

                // ブラウザーの設定 (1)
                AppSettings.Browser1Option01 = primaryBrowser.Option01;
                AppSettings.Browser1Option02 = primaryBrowser.Option02;
                AppSettings.Browser1Option03 = primaryBrowser.Option03;
                AppSettings.Browser1Option04 = primaryBrowser.Option04;
                AppSettings.Browser1Option05 = primaryBrowser.Option05;
                AppSettings.Browser1Option06 = primaryBrowser.Option06;
                AppSettings.Browser1Option07 = primaryBrowser.Option07;
                AppSettings.Browser1Option08 = primaryBrowser.Option08;
                AppSettings.Browser1Option09 = primaryBrowser.Option09;
                AppSettings.Browser1Option10 = primaryBrowser.Option10;
                AppSettings.Browser1Option11 = primaryBrowser.Option11;
                AppSettings.Browser1Option12 = primaryBrowser.Option12;
                AppSettings.Browser1Option13 = primaryBrowser.Option13;
                AppSettings.Browser1Option14 = primaryBrowser.Option14;
                AppSettings.Browser1Option15 = primaryBrowser.Option15;
                AppSettings.Browser1Option16 = primaryBrowser.Option16;
                AppSettings.Browser1Option17 = primaryBrowser.Option17;
                AppSettings.Browser1Option18 = primaryBrowser.Option18;
                AppSettings.Browser1Option19 = primaryBrowser.Option19;
                AppSettings.Browser1Option20 = primaryBrowser.Option20;
                AppSettings.Browser1Option21 = primaryBrowser.Option21;
                AppSettings.Browser1Option22 = primaryBrowser.Option22;
                AppSettings.Browser1Option23 = primaryBrowser.Option23;
                AppSettings.Browser1Option24 = primaryBrowser.Option24;
                AppSettings.Browser1Option25 = primaryBrowser.Option25;
                AppSettings.Browser1Option26 = primaryBrowser.Option26;
                AppSettings.Browser1Option27 = primaryBrowser.Option27;
                AppSettings.Browser1Option28 = primaryBrowser.Option28;

                // ブラウザーの設定 (2)
                AppSettings.Browser2Option01 = secondaryBrowser.Option01;
                // Only part of the option numbers are saved for this browser; the others are not
                // persisted here.
                AppSettings.Browser2Option05 = secondaryBrowser.Option05;
                AppSettings.Browser2Option02 = secondaryBrowser.Option02;
                AppSettings.Browser2Option03 = secondaryBrowser.Option03;
                AppSettings.Browser2Option08 = secondaryBrowser.Option08;
                AppSettings.Browser2Option09 = secondaryBrowser.Option09;
                AppSettings.Browser2Option10 = secondaryBrowser.Option10;
                AppSettings.Browser2Option11 = secondaryBrowser.Option11;
                AppSettings.Browser2Option12 = secondaryBrowser.Option12;
                AppSettings.Browser2Option13 = secondaryBrowser.Option13;
                AppSettings.Browser2Option14 = secondaryBrowser.Option14;
                AppSettings.Browser2Option15 = secondaryBrowser.Option15;
                AppSettings.Browser2Option16 = secondaryBrowser.Option16;
                AppSettings.Browser2Option17 = secondaryBrowser.Option17;
                AppSettings.Browser2Option18 = secondaryBrowser.Option18;
                AppSettings.Browser2Option19 = secondaryBrowser.Option19;
                AppSettings.Browser2Option20 = secondaryBrowser.Option20;
                AppSettings.Browser2Option21 = secondaryBrowser.Option21;
                AppSettings.Browser2Option22 = secondaryBrowser.Option22;
                AppSettings.Browser2Option23 = secondaryBrowser.Option23;
                AppSettings.Browser2Option24 = secondaryBrowser.Option24;
                AppSettings.Browser2Option25 = secondaryBrowser.Option25;
                AppSettings.Browser2Option26 = secondaryBrowser.Option26;
                AppSettings.Browser2Option27 = secondaryBrowser.Option27;
                AppSettings.Browser2Option28 = secondaryBrowser.Option28;

                // ブラウザーの設定 (3)
                AppSettings.Browser3Option01 = tertiaryBrowser.Option01;
                // As with the second browser, only a subset of the options is saved.
                AppSettings.Browser3Option02 = tertiaryBrowser.Option02;
                AppSettings.Browser3Option03 = tertiaryBrowser.Option03;
                AppSettings.Browser3Option06 = tertiaryBrowser.Option06;
                AppSettings.Browser3Option07 = tertiaryBrowser.Option07;
                AppSettings.Browser3Option10 = tertiaryBrowser.Option10;
                AppSettings.Browser3Option11 = tertiaryBrowser.Option11;
                AppSettings.Browser3Option12 = tertiaryBrowser.Option12;
                AppSettings.Browser3Option13 = tertiaryBrowser.Option13;
                AppSettings.Browser3Option14 = tertiaryBrowser.Option14;
                AppSettings.Browser3Option15 = tertiaryBrowser.Option15;
                AppSettings.Browser3Option16 = tertiaryBrowser.Option16;
                AppSettings.Browser3Option17 = tertiaryBrowser.Option17;
                AppSettings.Browser3Option18 = tertiaryBrowser.Option18;
                AppSettings.Browser3Option19 = tertiaryBrowser.Option19;
                AppSettings.Browser3Option20 = tertiaryBrowser.Option20;
                AppSettings.Browser3Option21 = tertiaryBrowser.Option21;
                AppSettings.Browser3Option22 = tertiaryBrowser.Option22;
                AppSettings.Browser3Option23 = tertiaryBrowser.Option23;
                AppSettings.Browser3Option24 = tertiaryBrowser.Option24;
                AppSettings.Browser3Option25 = tertiaryBrowser.Option25;
                AppSettings.Browser3Option26 = tertiaryBrowser.Option26;
                AppSettings.Browser3Option27 = tertiaryBrowser.Option27;
                AppSettings.Browser3Option28 = tertiaryBrowser.Option28;

                // ドッキングの設定
                AppSettings.AllowDocking = DockingHost.AllowDocking;
                AppSettings.LockLayout = DockingHost.IsLocked;
                AppSettings.LayoutChanged = DockingHost.HasChanges;

                // すべてのウィンドウを閉じた場合はレイアウトを記録する
                if (remaining == 0)
                {
                    if (resetLayout)
                    {
                        AppSettings.LayoutXml = StringTable.GetString0();
                    }
                    else
                    {
                        // The layout is written as UTF-16 and decoded with the same encoding, so
                        // the round trip stays consistent.
                        var stream = new MemoryStream();
                        dockingHost.SaveLayout(stream, Encoding.Unicode);

                        AppSettings.LayoutXml = Encoding.Unicode.GetString(stream.ToArray());
                    }
                }
                else
                {
                    AppSettings.LayoutXml = StringTable.String500();
                }

                AppSettings.SessionValue = sessionValue;
                AppSettings.SessionItems = sessionItems;
                AppSettings.PreviewDelay = BrowserForm.LoadDelayMs;

                // 保存
                sidePanel.SaveSettings();
                // The side panel writes its values into AppSettings first, so they are included
                // when Save runs.
                AppSettings.Save();

                // 一時ファイルを削除する
                if (tempFiles.Count != 0 && AppSettings.DeleteTempFiles)
                {
                    // Each file is handled in its own try block, so one failed delete is logged
                    // and the rest still run.
                    foreach (string path in tempFiles)
                    {
                        try
                        {
                            // 削除前に属性を変更する
                            File.SetAttributes(path, FileAttributes.Archive);
                            // The attribute is reset to Archive first, because File.Delete fails
                            // on read-only files.
                            File.Delete(path);
                        }
                        catch (System.Exception ex)
                        {
                            // エラーメッセージ
                            LogMessage(0, true, StringTable.String511() + ex.Message);
                            LogMessage(0, false, ex.StackTrace);
                        }
                    }
                }

                // カレントフォームを非表示にする
                this.Visible = false;

                // ツリーの描画を標準に戻す
                activeNodeForm.Tree.DrawMode = TreeViewDrawMode.Normal;

                // 終了処理
                this.Dispose();
            }

            // This return still runs the finally block, so the closing log entry is written.
            return;
        }
        catch (System.Exception ex)
        {
            // エラーメッセージ
            LogMessage(0, true, StringTable.String512() + ex.Message);
            LogMessage(0, false, ex.StackTrace);
        }
        finally
        {
            // 終了をログに記録する
            Bootstrap.WriteLog(false, StringTable.String513(), true);
        }
    }

    /// <summary>
    /// ログに記録する
    /// </summary>
    /// <param name="kind">種類 (1 : 注意)</param>
    /// <param name="notify">ログ出力の指定</param>
    /// <param name="text">記録する文字列</param>
    public static void LogMessage(int kind, bool notify, string text)
    {
        // Kind 1 gets a warning prefix; every other kind gets none.
        string prefix = StringTable.GetString0();

        switch (kind)
        {
            case (1):
            {
                // 注意
                prefix = StringTable.String514();

                break;
            }
        }

        // ファイルログ出力
        Bootstrap.WriteLog(notify, prefix + text, true);
    }

    /// <summary>
    /// セッションの終了
    /// </summary>
    private void HandleSessionEnding(object 送り主, Microsoft.Win32.SessionEndingEventArgs 理由)
    {
        // アプリケーションを終了する
        Application.Exit();
    }
    }
}
