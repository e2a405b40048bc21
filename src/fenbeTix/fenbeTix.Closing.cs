/*
 * Runs the main form's shutdown while it is closing. First it closes every secondary explorer
 * window, list window and browser window, each through its hosting form or by dropping it from its
 * collection. Then it closes the tree windows one at a time after ConfirmDiscardChanges, recording
 * the paths to reopen according to reopenMode. If a discard is declined or a window stays open,
 * the close is cancelled and state is reset. Otherwise window bounds, column widths, view modes,
 * browser options, docking state and layout are copied into ExtensionRegistry and saved, temporary
 * files are deleted and the form is disposed. LogMessage writes prefixed log lines, and a session
 * ending exits the application.
 */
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
    /// isClosing stays raised for the whole run and is lowered only when the close is cancelled.
    /// The finally block writes the end-of-run log entry on every path, the cancelled one included.
    /// </summary>
    private void HandleFormClosing(object 送り主, System.Windows.Forms.FormClosingEventArgs 出来事)
    {
        // メインドキュメントの終了イベントとカレントドキュメントの呼び出し同士がぶつからないようにする
        bool canClose = isClosing = true;

        try
        {
            // 配列の先頭のドキュメント情報を開く
            TreeController = dockWindows[0];

            // Index 0 of dockWindows is the main explorer and is kept. The loop always works on
            // index 1 and ends only once the count has dropped to 1.
            int count;

            // ドキュメント [最初の1枚以外]
            while (dockWindows.Count > 1)
            {
                // ドキュメント情報の個数
                count = dockWindows.Count;

                // count is taken before the attempt so the catch can tell whether the failed close
                // already removed the entry. It removes index 1 itself only when the count is
                // unchanged, which keeps the loop from repeating forever.
                try
                {
                    // When an entry has no host, it is removed directly and no window is closed.
                    if (dockWindows[1]?.ParentHost != null)
                    {
                        // 親からドキュメントを閉じる
                        dockWindows[1].ParentHost.FindForm().Close();
                    }
                    else
                    {
                        // ドキュメント情報を削除
                        dockWindows.RemoveAt(1);
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String507() + ex.Message);
                    LogMessage(0, false, ex.StackTrace);

                    // ドキュメント情報が減ってなければ、エラー
                    if (count == dockWindows.Count)
                    {
                        // ドキュメント情報を削除
                        dockWindows.RemoveAt(1);
                    }
                }
            }

            // 一覧のウィンドウ
            NodeListForm listForm;

            // List windows follow the same pattern: the first key of nodeLists is read on each
            // pass, and the loop ends only when nodeLists is empty.
            while (nodeLists.Count != 0)
            {
                // コレクションの要素が存在するなら読み込む
                listForm = nodeLists.FirstOrDefault().Key;

                try
                {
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
                        nodeLists.Remove(listForm);
                    }
                }
            }

            // ブラウザーのウィンドウ
            BrowserForm browser;

            // Browser windows follow the same pattern over the browsers collection, taking the
            // first element each time.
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
            TreeController = dockWindows[0];

            // The explorer at index 0 is taken again after the loops, and QueueRefresh is called
            // on it before its state is read below.
            TreeController.QueueRefresh(true, false, null);

            // タブの位置を保存しておく
            ExtensionRegistry.LastViewIndex = TreeController.ActiveViewIndex;

            // 次回開くパスの一覧をクリア
            ExtensionRegistry.ReopenPaths.Clear();
            // ReopenEnabled records whether any reopen mode is active; the path list itself is
            // rebuilt in the closing loop below.
            ExtensionRegistry.ReopenEnabled = reopenMode != 0;

            // ツールチップを閉じる
            TreeController.HelpTip.Hide(TreeController.ItemList);

            // Seven list windows are addressed as TreeRoot indexes 0 to 6, here and in the saving
            // code below. Their tooltips and the main explorer's are hidden before the windows
            // close.
            for (int n = 0; n < 7; n++)
            {
                TreeRoot[n].ItemTooltip.Hide(TreeRoot[n].ItemList);
            }

            // ツリーのウィンドウを順に閉じる
            DockHost host = dockHost.ActivePane.GetHost();
            // When the active pane has a dock host, its tab count drives the loop and its first
            // tab is closed on each pass; otherwise treePages is used.
            int remaining = host != null ? host.tabs.Count : treePages.Count;
            NodeHelper nodeForm;

            while (remaining != 0)
            {
                // If the first tab's window is not a NodeHelper, or there is no host, treePages[0]
                // is closed instead.
                nodeForm = null;

                if (host != null)
                {
                    nodeForm = ((DockContent)host.tabs[0]).Window as NodeHelper;
                }

                if (nodeForm == null)
                {
                    nodeForm = treePages[0];
                }

                // The window being closed becomes the current one before ConfirmDiscardChanges
                // runs.
                ItemCatalog = nodeForm;

                // 編集中のドキュメントを破棄してよいか確認する
                if (!(canClose = ConfirmDiscardChanges()))
                {
                    // Declining leaves canClose false and stops the loop; windows already closed
                    // stay closed.
                    break;
                }

                // 次回起動時に開くパスを記録する
                if (reopenMode != 0 && ((TreeItem)nodeForm.TreeView.Tag).Kind != 0)
                {
                    // reopenMode selects what gets recorded: 1 every window, 2 pinned windows, 3
                    // unpinned windows, 4 only lastNodeForm. For mode 4 the list is cleared first
                    // so it holds just that path. A window whose tree tag has Kind 0 is never
                    // recorded.
                    if (reopenMode == 4 && lastNodeForm == nodeForm)
                    {
                        ExtensionRegistry.ReopenPaths.Clear();
                    }

                    if (reopenMode == 1 || (reopenMode == 2 && nodeForm.IsPinned) || (reopenMode == 3 && !nodeForm.IsPinned) || (reopenMode == 4 && lastNodeForm == nodeForm))
                    {
                        // The stored value is the FullPath of the TreeItem held in the tree's Tag.
                        ExtensionRegistry.ReopenPaths.Add(((TreeItem)nodeForm.TreeView.Tag).FullPath);
                    }
                }

                // ChangeCount is zeroed once the discard has been accepted, before the window is
                // closed.
                nodeForm.ChangeCount = 0;
                nodeForm.Close();

                // 閉じられなかった
                if (!(canClose = nodeForm.IsDisposed))
                {
                    // A window that is still alive after Close sets canClose false, which sends
                    // control to the cancel branch below.
                    remaining = 0;
                    break;
                }

                // ウィンドウの数が減っていなければ、エラー
                if (remaining == treePages.Count)
                {
                    // If treePages did not shrink, an error dialog is shown and the loop stops
                    // with remaining non-zero. The layout saved below is then String500 instead of
                    // the dock layout.
                    var dialog = new MessageDialog(StringTable.String510(), StringTable.GetString0(), StringTable.String502(), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = this.ShowInTaskbar
                    };

                    dialog.ShowDialog();
                    dialog.Dispose();

                    break;
                }

                // The count is taken again from the same source on each pass, so the loop ends
                // when the host has no tabs left or treePages is empty.
                remaining = host != null ? host.tabs.Count : treePages.Count;
            }

            // 終了をやめる場合
            if (!canClose)
            {
                // A declined discard, or a tree window that refused to close, cancels the exit.
                isClosing = false;

                // フォーカスのあるウィンドウがあれば、それをカレントにする
                foreach (NodeHelper form in treePages)
                {
                    if (form != null && form.Focused)
                    {
                        ItemCatalog = form;
                        break;
                    }
                }

                // reopenMode goes back to 1 or 0 according to ReopenAll, dropping any mode 2 to 4
                // that was in use for this attempt.
                reopenMode = (ExtensionRegistry.ReopenAll == true) ? 1 : 0;

                // 次回開くパスの一覧をクリア
                ExtensionRegistry.ReopenPaths.Clear();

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
                if (ExtensionRegistry.SaveWindowBounds)
                {
                    // In the normal state the live bounds are saved. When the form is minimized or
                    // maximized RestoreBounds is used instead, so the normal-state rectangle is
                    // always what gets stored.
                    if (WindowState == FormWindowState.Normal)
                    {
                        ExtensionRegistry.WindowTop = this.Top;
                        ExtensionRegistry.WindowLeft = this.Left;
                        ExtensionRegistry.WindowWidth = this.Width;
                        ExtensionRegistry.WindowHeight = this.Height;
                    }
                    else
                    {
                        ExtensionRegistry.WindowTop = RestoreBounds.Top;
                        ExtensionRegistry.WindowLeft = RestoreBounds.Left;
                        ExtensionRegistry.WindowWidth = RestoreBounds.Width;
                        ExtensionRegistry.WindowHeight = RestoreBounds.Height;
                    }
                }

                // 列の幅の記憶が有効ならば、保存用の値を置き換えておく
                if (ExtensionRegistry.Columns.KeepPrimaryWidth)
                {
                    // Each column width is copied only when its Keep flag is set; otherwise the
                    // width already in the registry stays.
                    ExtensionRegistry.Columns.PrimaryWidth = TreeController.PrimaryColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepNinthWidth)
                {
                    ExtensionRegistry.Columns.NinthWidth = TreeController.NinthColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepModifiedWidth)
                {
                    ExtensionRegistry.Columns.ModifiedWidth = TreeController.ModifiedColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepDateWidth)
                {
                    ExtensionRegistry.Columns.DateWidth = TreeController.DateColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepEighthWidth)
                {
                    ExtensionRegistry.Columns.EighthWidth = TreeController.EighthColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepThirdWidth)
                {
                    ExtensionRegistry.Columns.ThirdWidth = TreeController.ThirdColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepCountWidth)
                {
                    ExtensionRegistry.Columns.CountWidth = TreeController.CountColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepFourthWidth)
                {
                    ExtensionRegistry.Columns.FourthWidth = TreeController.FourthColumn.Width;
                }

                if (ExtensionRegistry.Columns.KeepAuthorWidth)
                {
                    ExtensionRegistry.Columns.AuthorWidth = TreeController.AuthorColumn.Width;
                }

                // 一覧のウィンドウごとに記録する
                for (int n = 0; n < 7; n++)
                {
                    // Each list window's Keep flags are copied first. The width arrays below are
                    // written only where those freshly copied flags are true.
                    ExtensionRegistry.ListKeepWidth1[n] = TreeRoot[n].KeepWidth1;
                    ExtensionRegistry.ListKeepWidth2[n] = TreeRoot[n].KeepWidth2;
                    ExtensionRegistry.ListKeepWidth3[n] = TreeRoot[n].KeepWidth3;
                    ExtensionRegistry.ListKeepWidth4[n] = TreeRoot[n].KeepWidth4;
                    ExtensionRegistry.ListKeepWidth5[n] = TreeRoot[n].KeepWidth5;
                    ExtensionRegistry.ListKeepWidth6[n] = TreeRoot[n].KeepWidth6;
                    ExtensionRegistry.ListKeepWidth7[n] = TreeRoot[n].KeepWidth7;
                    ExtensionRegistry.ListKeepWidth8[n] = TreeRoot[n].KeepWidth8;
                    ExtensionRegistry.ListKeepWidth9[n] = TreeRoot[n].KeepWidth9;

                    // 列の幅を記録する
                    if (ExtensionRegistry.ListKeepWidth1[n])
                    {
                        // For the first column, ViewStyle 2 stores Width1Alt into ListWidth1Alt
                        // and any other style stores Width1 into ListWidth1, so the two widths are
                        // kept apart.
                        if (TreeRoot[n].ViewStyle == 2)
                        {
                            ExtensionRegistry.ListWidth1Alt[n] = TreeRoot[n].Width1Alt;
                        }
                        else
                        {
                            ExtensionRegistry.ListWidth1[n] = TreeRoot[n].Width1;
                        }
                    }

                    if (ExtensionRegistry.ListKeepWidth2[n])
                    {
                        ExtensionRegistry.ListWidth2[n] = TreeRoot[n].Width2;
                    }

                    if (ExtensionRegistry.ListKeepWidth3[n])
                    {
                        ExtensionRegistry.ListWidth3[n] = TreeRoot[n].Width3;
                    }

                    if (ExtensionRegistry.ListKeepWidth4[n])
                    {
                        ExtensionRegistry.ListWidth4[n] = TreeRoot[n].Width4;
                    }

                    if (ExtensionRegistry.ListKeepWidth5[n])
                    {
                        ExtensionRegistry.ListWidth5[n] = TreeRoot[n].Width5;
                    }

                    if (ExtensionRegistry.ListKeepWidth6[n])
                    {
                        ExtensionRegistry.ListWidth6[n] = TreeRoot[n].Width6;
                    }

                    if (ExtensionRegistry.ListKeepWidth7[n])
                    {
                        ExtensionRegistry.ListWidth7[n] = TreeRoot[n].Width7;
                    }

                    if (ExtensionRegistry.ListKeepWidth8[n])
                    {
                        ExtensionRegistry.ListWidth8[n] = TreeRoot[n].Width8;
                    }

                    if (ExtensionRegistry.ListKeepWidth9[n])
                    {
                        ExtensionRegistry.ListWidth9[n] = TreeRoot[n].Width9;
                    }

                    // ShowAlternate and ColumnSetIndex are stored for every list window whatever
                    // its Keep flags are.
                    ExtensionRegistry.ListShowAlternate[n] = TreeRoot[n].ShowAlternate;
                    ExtensionRegistry.ListColumnSetIndex[n] = TreeRoot[n].ColumnSetIndex;
                }

                // 表示形式を記録する
                ExtensionRegistry.ExplorerViewMode = TreeController.ViewMode;
                // The view style, sub mode and image mode of each list window go into separate
                // registry properties for indexes 0 to 6.
                ExtensionRegistry.ListViewStyle0 = TreeRoot[0].ViewStyle;
                ExtensionRegistry.ListViewStyle2 = TreeRoot[2].ViewStyle;
                ExtensionRegistry.ListViewStyle1 = TreeRoot[1].ViewStyle;
                ExtensionRegistry.ListViewStyle3 = TreeRoot[3].ViewStyle;
                ExtensionRegistry.ListViewStyle4 = TreeRoot[4].ViewStyle;
                ExtensionRegistry.ListViewStyle5 = TreeRoot[5].ViewStyle;
                ExtensionRegistry.ListViewStyle6 = TreeRoot[6].ViewStyle;

                ExtensionRegistry.ExplorerPreviousViewMode = TreeController.PreviousViewMode;
                ExtensionRegistry.ListViewSubMode0 = TreeRoot[0].ViewSubMode;
                ExtensionRegistry.ListViewSubMode2 = TreeRoot[2].ViewSubMode;
                ExtensionRegistry.ListViewSubMode1 = TreeRoot[1].ViewSubMode;
                ExtensionRegistry.ListViewSubMode3 = TreeRoot[3].ViewSubMode;
                ExtensionRegistry.ListViewSubMode4 = TreeRoot[4].ViewSubMode;
                ExtensionRegistry.ListViewSubMode5 = TreeRoot[5].ViewSubMode;
                ExtensionRegistry.ListViewSubMode6 = TreeRoot[6].ViewSubMode;

                ExtensionRegistry.ExplorerCompact = TreeController.IsCompact;
                ExtensionRegistry.ListImageMode0 = TreeRoot[0].ImageMode;
                ExtensionRegistry.ListImageMode2 = TreeRoot[2].ImageMode;
                ExtensionRegistry.ListImageMode1 = TreeRoot[1].ImageMode;
                ExtensionRegistry.ListImageMode3 = TreeRoot[3].ImageMode;
                ExtensionRegistry.ListImageMode4 = TreeRoot[4].ImageMode;
                ExtensionRegistry.ListImageMode5 = TreeRoot[5].ImageMode;
                ExtensionRegistry.ListImageMode6 = TreeRoot[6].ImageMode;

                // ブラウザーの設定 (1)
                ExtensionRegistry.Browser1Option01 = ViewDefaults.Option01;
                // ViewDefaults, ListViewWriter and ViewerLauncher each have their options copied
                // into their own registry group.
                ExtensionRegistry.Browser1Option02 = ViewDefaults.Option02;
                ExtensionRegistry.Browser1Option03 = ViewDefaults.Option03;
                ExtensionRegistry.Browser1Option04 = ViewDefaults.Option04;
                ExtensionRegistry.Browser1Option05 = ViewDefaults.Option05;
                ExtensionRegistry.Browser1Option06 = ViewDefaults.Option06;
                ExtensionRegistry.Browser1Option07 = ViewDefaults.Option07;
                ExtensionRegistry.Browser1Option08 = ViewDefaults.Option08;
                ExtensionRegistry.Browser1Option09 = ViewDefaults.Option09;
                ExtensionRegistry.Browser1Option10 = ViewDefaults.Option10;
                ExtensionRegistry.Browser1Option11 = ViewDefaults.Option11;
                ExtensionRegistry.Browser1Option12 = ViewDefaults.Option12;
                ExtensionRegistry.Browser1Option13 = ViewDefaults.Option13;
                ExtensionRegistry.Browser1Option14 = ViewDefaults.Option14;
                ExtensionRegistry.Browser1Option15 = ViewDefaults.Option15;
                ExtensionRegistry.Browser1Option16 = ViewDefaults.Option16;
                ExtensionRegistry.Browser1Option17 = ViewDefaults.Option17;
                ExtensionRegistry.Browser1Option18 = ViewDefaults.Option18;
                ExtensionRegistry.Browser1Option19 = ViewDefaults.Option19;
                ExtensionRegistry.Browser1Option20 = ViewDefaults.Option20;
                ExtensionRegistry.Browser1Option21 = ViewDefaults.Option21;
                ExtensionRegistry.Browser1Option22 = ViewDefaults.Option22;
                ExtensionRegistry.Browser1Option23 = ViewDefaults.Option23;
                ExtensionRegistry.Browser1Option24 = ViewDefaults.Option24;
                ExtensionRegistry.Browser1Option25 = ViewDefaults.Option25;
                ExtensionRegistry.Browser1Option26 = ViewDefaults.Option26;
                ExtensionRegistry.Browser1Option27 = ViewDefaults.Option27;
                ExtensionRegistry.Browser1Option28 = ViewDefaults.Option28;

                // ブラウザーの設定 (2)
                ExtensionRegistry.Browser2Option01 = ListViewWriter.Option01;
                // This group copies Option01 to Option28 except Option04, Option06 and Option07.
                ExtensionRegistry.Browser2Option05 = ListViewWriter.Option05;
                ExtensionRegistry.Browser2Option02 = ListViewWriter.Option02;
                ExtensionRegistry.Browser2Option03 = ListViewWriter.Option03;
                ExtensionRegistry.Browser2Option08 = ListViewWriter.Option08;
                ExtensionRegistry.Browser2Option09 = ListViewWriter.Option09;
                ExtensionRegistry.Browser2Option10 = ListViewWriter.Option10;
                ExtensionRegistry.Browser2Option11 = ListViewWriter.Option11;
                ExtensionRegistry.Browser2Option12 = ListViewWriter.Option12;
                ExtensionRegistry.Browser2Option13 = ListViewWriter.Option13;
                ExtensionRegistry.Browser2Option14 = ListViewWriter.Option14;
                ExtensionRegistry.Browser2Option15 = ListViewWriter.Option15;
                ExtensionRegistry.Browser2Option16 = ListViewWriter.Option16;
                ExtensionRegistry.Browser2Option17 = ListViewWriter.Option17;
                ExtensionRegistry.Browser2Option18 = ListViewWriter.Option18;
                ExtensionRegistry.Browser2Option19 = ListViewWriter.Option19;
                ExtensionRegistry.Browser2Option20 = ListViewWriter.Option20;
                ExtensionRegistry.Browser2Option21 = ListViewWriter.Option21;
                ExtensionRegistry.Browser2Option22 = ListViewWriter.Option22;
                ExtensionRegistry.Browser2Option23 = ListViewWriter.Option23;
                ExtensionRegistry.Browser2Option24 = ListViewWriter.Option24;
                ExtensionRegistry.Browser2Option25 = ListViewWriter.Option25;
                ExtensionRegistry.Browser2Option26 = ListViewWriter.Option26;
                ExtensionRegistry.Browser2Option27 = ListViewWriter.Option27;
                ExtensionRegistry.Browser2Option28 = ListViewWriter.Option28;

                // ブラウザーの設定 (3)
                ExtensionRegistry.Browser3Option01 = ViewerLauncher.Option01;
                // This group copies Option01 to Option28 except Option04, Option05, Option08 and
                // Option09.
                ExtensionRegistry.Browser3Option02 = ViewerLauncher.Option02;
                ExtensionRegistry.Browser3Option03 = ViewerLauncher.Option03;
                ExtensionRegistry.Browser3Option06 = ViewerLauncher.Option06;
                ExtensionRegistry.Browser3Option07 = ViewerLauncher.Option07;
                ExtensionRegistry.Browser3Option10 = ViewerLauncher.Option10;
                ExtensionRegistry.Browser3Option11 = ViewerLauncher.Option11;
                ExtensionRegistry.Browser3Option12 = ViewerLauncher.Option12;
                ExtensionRegistry.Browser3Option13 = ViewerLauncher.Option13;
                ExtensionRegistry.Browser3Option14 = ViewerLauncher.Option14;
                ExtensionRegistry.Browser3Option15 = ViewerLauncher.Option15;
                ExtensionRegistry.Browser3Option16 = ViewerLauncher.Option16;
                ExtensionRegistry.Browser3Option17 = ViewerLauncher.Option17;
                ExtensionRegistry.Browser3Option18 = ViewerLauncher.Option18;
                ExtensionRegistry.Browser3Option19 = ViewerLauncher.Option19;
                ExtensionRegistry.Browser3Option20 = ViewerLauncher.Option20;
                ExtensionRegistry.Browser3Option21 = ViewerLauncher.Option21;
                ExtensionRegistry.Browser3Option22 = ViewerLauncher.Option22;
                ExtensionRegistry.Browser3Option23 = ViewerLauncher.Option23;
                ExtensionRegistry.Browser3Option24 = ViewerLauncher.Option24;
                ExtensionRegistry.Browser3Option25 = ViewerLauncher.Option25;
                ExtensionRegistry.Browser3Option26 = ViewerLauncher.Option26;
                ExtensionRegistry.Browser3Option27 = ViewerLauncher.Option27;
                ExtensionRegistry.Browser3Option28 = ViewerLauncher.Option28;

                // ドッキングの設定
                ExtensionRegistry.AllowDocking = DockingHost.AllowDocking;
                // The docking permission, the lock state and the changed flag are copied from
                // DockingHost.
                ExtensionRegistry.LockLayout = DockingHost.IsLocked;
                ExtensionRegistry.LayoutChanged = DockingHost.HasChanges;

                // すべてのウィンドウを閉じた場合はレイアウトを記録する
                if (remaining == 0)
                {
                    // The layout is recorded only when every tree window closed. resetLayout
                    // stores the GetString0 value; otherwise the dock host's layout is written to
                    // a memory stream as UTF-16 and stored as a string.
                    if (resetLayout)
                    {
                        ExtensionRegistry.LayoutXml = StringTable.GetString0();
                    }
                    else
                    {
                        var stream = new MemoryStream();
                        dockHost.SaveLayout(stream, Encoding.Unicode);

                        // Decoding uses the same Encoding.Unicode that SaveLayout wrote with.
                        ExtensionRegistry.LayoutXml = Encoding.Unicode.GetString(stream.ToArray());
                    }
                }
                else
                {
                    ExtensionRegistry.LayoutXml = StringTable.String500();
                }

                // The session values and the browser preview delay are stored with the other
                // settings before saving.
                ExtensionRegistry.SessionValue = sessionValue;
                ExtensionRegistry.SessionItems = sessionItems;
                ExtensionRegistry.PreviewDelay = BrowserForm.LoadDelayMs;

                // 保存
                SearchWindow.SaveOptions();
                // Save runs after all the registry assignments above, and after the search window
                // has stored its own options.
                ExtensionRegistry.Save();

                // 一時ファイルを削除する
                if (TempFiles.Count != 0 && ExtensionRegistry.DeleteTempFiles)
                {
                    // Each file is handled on its own: a failure is logged and the loop moves on
                    // to the next path.
                    foreach (string path in TempFiles)
                    {
                        try
                        {
                            // 削除前に属性を変更する
                            File.SetAttributes(path, FileAttributes.Archive);
                            // The attributes are set to Archive first, which clears a read-only
                            // flag that would make File.Delete throw.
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
                ItemCatalog.TreeView.DrawMode = TreeViewDrawMode.Normal;

                // 終了処理
                this.Dispose();
            }

            return;
        }
        catch (System.Exception ex)
        {
            // エラーメッセージ
            LogMessage(0, true, StringTable.String512() + ex.Message);
            // An unexpected error during shutdown is logged, and Cancel is not set here.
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
        // kind 1 adds the String514 prefix. Any other kind, such as the 0 used throughout, adds
        // the GetString0 value.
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
