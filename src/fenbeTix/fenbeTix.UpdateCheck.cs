/*
 * Checks two sources for a newer version and offers it to the user. The first is a comma- and
 * newline-separated info file, read for version, notes and download fields. The second is a page
 * whose version is read from a regex match. The higher number is compared with currentVersion, and
 * IsWebAddress gates every address passed to Process.Start. The method returns false when the info
 * file fails and the page gives no newer version, or when anything outside the inner blocks
 * throws.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using App.Dialogs;
using Resources;

namespace fenbeTix
{
public partial class fenbeTix
{
    /// <summary>
    /// 更新ファイルの有無を確認する
    /// </summary>
    public bool CheckForUpdates(string infoUrl, string pageUrl, bool showWhenCurrent)
    {
        bool succeeded = true;

        using (System.Net.WebClient client = new System.Net.WebClient())
        {
            try
            {
                string latestVersion = StringTable.GetString0();
                string downloadUrl = StringTable.GetString0();
                string notes = StringTable.GetString0();
                string message = StringTable.GetString0();
                // latest starts at currentVersion and only ever rises, so a source reporting an
                // older or equal number changes nothing.
                int latest = currentVersion;

                // 最新のバージョン番号 (1)
                try
                {
                    StreamReader reader = new StreamReader(client.OpenRead(infoUrl));
                    string text = reader.ReadToEnd();

                    reader.Close();

                    char[] separators = { ',', '\n' };
                    string[] fields = text.Replace(StringTable.String518(), StringTable.GetString178()).Split(separators);

                    // Unlike OpenDownloadPage, this scan runs to the end, so a later occurrence of
                    // a marker overwrites an earlier one.
                    for (int n = 0; n < fields.Length; n++)
                    {
                        if (fields[n] == StringTable.String519())
                        {
                            latestVersion = fields[++n];
                        }

                        if (fields[n] == StringTable.String520())
                        {
                            notes = fields[++n];
                        }

                        if (fields[n] == StringTable.String521())
                        {
                            downloadUrl = fields[++n];
                        }
                    }

                    if (latestVersion != StringTable.GetString0())
                    {
                        // The GetString191 text is removed from the version before it is parsed as
                        // an integer. A non-numeric result throws, and the catch below logs it and
                        // marks the check failed.
                        if (latest < int.Parse(latestVersion.Replace(StringTable.GetString191(), StringTable.GetString0())))
                        {
                            latest = int.Parse(latestVersion.Replace(StringTable.GetString191(), StringTable.GetString0()));

                            message = StringTable.String522() + latestVersion + StringTable.String523() + notes;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String524() + ex.Message);
                    LogMessage(0, false, ex.StackTrace);

                    // A failure here is not final: a newer version found on the page below sets
                    // succeeded back to true.
                    succeeded = false;
                }

                // 最新のバージョン番号 (2)
                try
                {
                    StreamReader pageReader = new StreamReader(client.OpenRead(pageUrl));
                    string page = pageReader.ReadToEnd();

                    pageReader.Close();

                    // バージョンを示している正規表現
                    var pattern = new Regex(StringTable.String525(), RegexOptions.IgnoreCase);

                    // バージョンを示している文字列
                    System.Text.RegularExpressions.Match match = pattern.Match(page);

                    // バージョンを示している文字列が取得できたら
                    if (match.Success)
                    {
                        // Only the matched text is searched further. The five characters just
                        // before the last occurrence of String420 are parsed as the version; for
                        // matched text ending in 12345 followed by that marker, found is 12345.
                        page = match.Value;

                        // テキストからバージョンの文字列を探す
                        int index = page.LastIndexOf(StringTable.String420(), System.StringComparison.OrdinalIgnoreCase);

                        // バージョンの文字列を見つけた
                        if (index != -1)
                        {
                            // 文字の5桁前を切り出して整数値にする
                            int found = int.Parse(page.Substring(index - 5, 5));

                            // 最新のバージョン番号を超えていれば
                            if (latest < found)
                            {
                                // A newer page version replaces the info-file result. The page
                                // address becomes the download address, the notes are dropped, and
                                // the message is rebuilt around FormatDateCode's text.
                                latest = found;
                                downloadUrl = pageUrl;
                                latestVersion = FormatDateCode(latest);
                                notes = StringTable.GetString0();
                                message = StringTable.String526() + latestVersion + StringTable.String527();
                                succeeded = true;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // エラーメッセージ
                    LogMessage(0, true, StringTable.String528() + ex.Message);
                    LogMessage(0, false, ex.StackTrace);
                }

                // バージョンアップサイトが取得できたら
                if (succeeded)
                {
                    // The dialog appears only when some source raised latest above currentVersion.
                    // A Yes answer opens downloadUrl when it is an http or https address.
                    if (latest > currentVersion)
                    {
                        var dialog = new MessageDialog(message, StringTable.String529(), appTitle + StringTable.String530(), this.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
                        {
                            ShowInTaskbar = this.ShowInTaskbar
                        };

                        // 確認メッセージ
                        DialogResult result = dialog.ShowDialog();
                        dialog.Dispose();

                        if (result == DialogResult.Yes && IsWebAddress(downloadUrl))
                        {
                            System.Diagnostics.Process.Start(downloadUrl);
                        }
                    }
                    else
                    {
                        // When already up to date, a notice appears only if showWhenCurrent is
                        // set.
                        if (showWhenCurrent)
                        {
                            // 確認メッセージ
                            var dialog = new MessageDialog(StringTable.String531() + FormatDateCode(latest) + StringTable.String532(), StringTable.GetString0(), appTitle + StringTable.String530(), this.Font, System.Drawing.SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                            {
                                ShowInTaskbar = this.ShowInTaskbar
                            };

                            dialog.ShowDialog();
                            dialog.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // エラーメッセージ
                LogMessage(0, true, StringTable.String533() + ex.Message);
                LogMessage(0, false, ex.StackTrace);

                succeeded = false;
            }
        }

        return succeeded;
    }

    /// <summary>
    /// http または https のアドレスか調べる
    /// </summary>
    private static bool IsWebAddress(string address)
    {
        Uri uri;

        // Relative addresses and any scheme other than http or https return false.
        return Uri.TryCreate(address, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }
    }
}
