/*
 * Appearance and utility helpers for the main form. OpenDownloadPage downloads comma- and
 * newline-separated text from downloadInfoUrl and takes the field after a marker field as the page
 * address. It passes that address to Process.Start only if IsWebAddress accepts it. SetRecentValue
 * keeps the recent-files list keyed by lower-cased path, newest first. The ApplyDark methods
 * repaint menus and tool strips in system colors, and LoadPreferredFont and ApplyFonts pick a font
 * and apply it to the form, its strips and its context menus.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace fenbeTix
{
public partial class fenbeTix
{
    /// <summary>
    /// ダウンロードページを開く
    /// </summary>
    public bool OpenDownloadPage()
    {
        bool succeeded = true;

        var client = new System.Net.WebClient();
        if (client != null)
        {
            try
            {
                // The whole response is read into memory. Any network or read failure falls to the
                // catch, which logs it and makes the method return false.
                StreamReader reader = new StreamReader(client.OpenRead(downloadInfoUrl));
                string text = reader.ReadToEnd();

                reader.Close();

                char[] separators = { ',', '\n' };
                // One StringTable string is replaced by another before splitting on commas and
                // newlines, so the text becomes one flat list of fields.
                string[] fields = text.Replace(StringTable.String518(), StringTable.GetString178()).Split(separators);
                string pageUrl = StringTable.GetString0();

                // The loop condition stops as soon as pageUrl differs from the sentinel, so only
                // the first marker counts. Example: fields [a, marker, url, marker, b] give url.
                for (int n = 0; n < fields.Length && pageUrl == StringTable.GetString0(); n++)
                {
                    if (fields[n] == StringTable.String534())
                    {
                        pageUrl = fields[++n];
                    }
                }

                // The address is launched only when it is an absolute http or https URI. Otherwise
                // nothing opens, yet the method still returns true.
                if (pageUrl != StringTable.GetString0() && IsWebAddress(pageUrl))
                {
                    System.Diagnostics.Process.Start(pageUrl);
                }
            }
            catch (System.Exception ex)
            {
                // エラーメッセージ
                LogMessage(0, true, StringTable.String535() + ex.Message);
                LogMessage(0, false, ex.StackTrace);

                succeeded = false;
            }
            finally
            {
                client.Dispose();
            }
        }

        return succeeded;
    }

    public void ReservedHook()
    {
    }

    /// <summary>
    /// 最近使った項目の一覧の先頭に登録する
    /// </summary>
    /// <param name="enabled">false なら何もしない</param>
    /// <param name="path">キーにするパス</param>
    /// <param name="value">登録する値 (null なら削除のみ)</param>
    public static void SetRecentValue(bool enabled, string path, object value)
    {
        // A disabled call, a null path or a path equal to the sentinel leaves the list untouched.
        if (!enabled || path == null || path == StringTable.GetString0())
        {
            return;
        }

        // Keys are lower-cased, so paths that differ only in case share one entry. Removing first
        // makes a re-added path move to the front instead of appearing twice.
        if (ExtensionRegistry.RecentFiles.Contains(path.ToLower()))
        {
            ExtensionRegistry.RecentFiles.Remove(path.ToLower());
        }

        // With a null value the call only removes the entry.
        if (value != null)
        {
            ExtensionRegistry.RecentFiles.Insert(0, path.ToLower(), value);
        }
    }

    /// <summary>
    /// メニューストリットの色を塗りなおす
    /// </summary>
    private void ApplyDarkMenuStrip(MenuStrip menu)
    {
        menu.BackColor = SystemColors.ControlText;
        menu.ForeColor = SystemColors.Window;

        // Only top-level items are recolored; their drop-down children keep their colors.
        foreach (App.FileTree.MenuItem item in menu.Items)
        {
            item.BackColor = SystemColors.ControlText;
            item.ForeColor = SystemColors.Window;
        }
    }

    /// <summary>
    /// メニュー項目の色を塗りなおす
    /// </summary>
    private void ApplyDarkMenuItem(App.FileTree.MenuItem item)
    {
        item.BackColor = SystemColors.ControlText;
        item.ForeColor = SystemColors.Window;
    }

    /// <summary>
    /// メニューの色を塗りなおす
    /// </summary>
    private void ApplyDarkStripBase(App.FileTree.ContextMenu strip)
    {
        // The strip is switched to the system renderer together with the new colors.
        strip.RenderMode = ToolStripRenderMode.System;
        strip.BackColor = SystemColors.ControlText;
        strip.ForeColor = SystemColors.Window;
    }

    /// <summary>
    /// ツールバーとツールボタンの色を塗りなおす
    /// </summary>
    private void ApplyDarkToolStrip(ToolStrip strip)
    {
        strip.BackColor = SystemColors.ControlText;
        strip.ForeColor = SystemColors.Window;

        foreach (object CCData in strip.Items)
        {
            // Only buttons are recolored; other tool strip items keep their colors.
            if (CCData is ToolStripButton StripButton)
            {
                // 色を変える
                StripButton.BackColor = SystemColors.ControlText;
                StripButton.ForeColor = SystemColors.Window;
            }
        }
    }

    /// <summary>
    /// フォントファミリが見つかった場合は適用
    /// </summary>
    private void LoadPreferredFont()
    {
        FontFamily family = null;

        // Takes the first family in fontCollection whose name equals the StringTable name.
        foreach (FontFamily CCData in fontCollection.Families)
        {
            if (CCData.Name == StringTable.String517())
            {
                family = CCData;

                break;
            }
        }

        // フォントファミリが見つからない場合は、ここまで
        if (family == null)
        {
            return;
        }

        // The new font keeps the form's current size and unit, so only the family changes, and the
        // style becomes regular.
        preferredFont = new System.Drawing.Font(family, this.Font.Size, FontStyle.Regular, this.Font.Unit);

        // ベースフォントをカスタムフォントに置き換える
        this.Font = preferredFont;
    }

    /// <summary>
    /// 見つかったフォントを適用
    /// </summary>
    public void ApplyFonts()
    {
        // 見つからなかった場合は、ほかのフォントを使う
        if (fontCandidate1 != null)
        {
            // Candidates are tried in the order 1, 2, 3, and the first non-null one becomes
            // DialogFont.
            DialogFont = fontCandidate1;
        }
        else
        {
            if (fontCandidate2 != null)
            {
                DialogFont = fontCandidate2;
            }
            else
            {
                if (fontCandidate3 != null)
                {
                    DialogFont = fontCandidate3;
                }
                else
                {
                    // With no candidate set, DialogFont is null and none of the fonts below
                    // change.
                    DialogFont = null;
                }
            }
        }

        // フォントを適用
        if (DialogFont != null)
        {
            // A bold variant with the same name and size is kept in boldUiFont.
            boldUiFont = new System.Drawing.Font(DialogFont.Name, (DialogFont.Size), FontStyle.Bold);

            // メニューストリップとツールストリップとコンテキストメニューはカスタムフォントに置き換える
            headerControl.Font = footerControl.Font = DialogFont;
            contextMenuStrip13.Font = contextMenuStrip12.Font = contextMenuStrip11.Font = DialogFont;
            contextMenuStrip10.Font = contextMenuStrip9.Font = contextMenuStrip8.Font = DialogFont;
            contextMenuStrip7.Font = customMenu2.Font = contextMenuStrip6.Font = DialogFont;
            customMenu1.Font = contextMenuStrip5.Font = contextMenuStrip4.Font = DialogFont;
            contextMenuStrip3.Font = contextMenuStrip2.Font = contextMenuStrip1.Font = DialogFont;
            statusStrip.Font = mainToolStrip.Font = mainMenu.Font = DialogFont;
            // The form's own font is set last, after the strips and every context menu listed
            // above.
            this.Font = DialogFont;
        }
    }
    }
}
