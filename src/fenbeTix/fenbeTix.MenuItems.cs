/*
 * Fills fixed banks of menu items from the settings held in ExtensionRegistry: recent entries,
 * files, tabs, history and search. Each bank has a Set method that maps a slot index to one item
 * field, plus a Load or Refresh method that shows the first slots and hides the rest. The code
 * also keeps the static openDocuments list, pruning it when it grows past 100 entries or when a
 * document arrives without a parent. It rebuilds the tree page held by ItemCatalog and the
 * TreeRoot lists. Its helpers draw icon overlays, describe files, format sizes, shorten paths and
 * run regex matches under a one-second thread timeout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using App.FileTree;
using App.Ui;
using App.Dialogs;
using Explorer;
using Resources;

namespace fenbeTix {

public partial class fenbeTix : System.Windows.Forms.Form
{
    /// <summary>
    /// 最近使った項目のメニュー項目に名称と表示状態を設定する
    /// </summary>
    public void SetButton(int index, string text, bool visible) {
        // Slots 0 to 15 map to recentItem0 through recentItem15. Any other index returns before an
        // item is touched, so callers may pass out-of-range indexes without an exception. For
        // example, index 3 updates recentItem3 and stores 3 in its Tag, so a click handler can
        // tell which slot was chosen.
        App.FileTree.MenuItem item;
        switch (index)
        {
            case 0: {
                item = recentItem0;
                break;
            }

            case 1: {
                item = recentItem1;
                break;
            }

            case 2: {
                item = recentItem2;
                break;
            }

            case 3: {
                item = recentItem3;
                break;
            }

            case 4: {
                item = recentItem4;
                break;
            }

            case 5: {
                item = recentItem5;
                break;
            }

            case 6: {
                item = recentItem6;
                break;
            }

            case 7: {
                item = recentItem7;
                break;
            }

            case 8: {
                item = recentItem8;
                break;
            }

            case 9: {
                item = recentItem9;
                break;
            }

            case 10: {
                item = recentItem10;
                break;
            }

            case 11: {
                item = recentItem11;
                break;
            }

            case 12: {
                item = recentItem12;
                break;
            }

            case 13: {
                item = recentItem13;
                break;
            }

            case 14: {
                item = recentItem14;
                break;
            }

            case 15: {
                item = recentItem15;
                break;
            }

            default: {
                return;
            }
        }

        // Every Set method applies this same replacement before it shows a label, so menu text is
        // never shown exactly as stored.
        item.Text = text.Replace(StringTable.String539(), StringTable.String540());
        item.Visible = visible;
        item.Tag = index;
    }

    /// <summary>
    /// 最近使った項目のメニューを設定内容から作成する
    /// </summary>
    public void LoadRecentButtons() {
        // The first loop fills slots and leaves index at the first free slot, and the second loop
        // continues from there. For example, with 10 stored names, ListCountCurrent 5 and
        // SelectedCapacity 8, slots 0 to 4 are shown and slots 5 to 15 are hidden.
        int index = 0;
        // The number of entries shown is the smallest of the stored count, ListCountCurrent and
        // SelectedCapacity. When the loop ends, index holds that number.
        for (; (index < ExtensionRegistry.SelectedNames.Count && (index < ExtensionRegistry.ListCountCurrent && index < ExtensionRegistry.SelectedCapacity)); index++) {
            string text = ExtensionRegistry.SelectedNames[index];
            this.SetButton(index, text, true);
        }
        // The separator appears only when at least one recent entry was filled.
        recentSeparator.Visible = (index != 0);
        // The upper bound is 16 because SetButton has cases only for indexes 0 to 15.
        for (; (index < 16); index++) {
            this.SetButton(index, StringTable.GetString0(), false);
        }
    }

    /// <summary>
    /// 指定したフィールド（メンバ変数）の値を Object 型で取得する
    /// </summary>
    /// <param name="form">オブジェクト</param>
    /// <param name="fieldName">フィールド名</param>
    /// <returns>フィールドの値</returns>
    public object GetPrivateField(System.Windows.Forms.Form form, string fieldName) {
        // DeclaredOnly limits the lookup to fields declared on the form's runtime type, so
        // inherited fields are not found. When the name is not found the method returns null,
        // which callers cannot tell apart from a field whose value is null.
        FieldInfo field = form.GetType().GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        if (field == null) {
            return null;
        }
        return field.GetValue(form);
    }

    /// <summary>
    /// ファイルのメニュー項目に名称・画像・可視性・有効性を設定する
    /// </summary>
    public void SetToolButton(int index, string text, System.Drawing.Image image, bool visible, bool enabled) {
        // Slots 0 to 19 map to fileItem0 through fileItem19, and other indexes return without any
        // change. RefreshFileButtons loops over exactly these 20 slots.
        App.FileTree.MenuItem item;
        switch (index)
        {
            case 0: {
                item = fileItem0;
                break;
            }

            case 1: {
                item = fileItem1;
                break;
            }

            case 2: {
                item = fileItem2;
                break;
            }

            case 3: {
                item = fileItem3;
                break;
            }

            case 4: {
                item = fileItem4;
                break;
            }

            case 5: {
                item = fileItem5;
                break;
            }

            case 6: {
                item = fileItem6;
                break;
            }

            case 7: {
                item = fileItem7;
                break;
            }

            case 8: {
                item = fileItem8;
                break;
            }

            case 9: {
                item = fileItem9;
                break;
            }

            case 10: {
                item = fileItem10;
                break;
            }

            case 11: {
                item = fileItem11;
                break;
            }

            case 12: {
                item = fileItem12;
                break;
            }

            case 13: {
                item = fileItem13;
                break;
            }

            case 14: {
                item = fileItem14;
                break;
            }

            case 15: {
                item = fileItem15;
                break;
            }

            case 16: {
                item = fileItem16;
                break;
            }

            case 17: {
                item = fileItem17;
                break;
            }

            case 18: {
                item = fileItem18;
                break;
            }

            case 19: {
                item = fileItem19;
                break;
            }

            default: {
                return;
            }
        }

        item.Text = text.Replace(StringTable.String539(), StringTable.String540());
        item.Visible = visible;
        item.Enabled = enabled;
        // A null image clears the item's icon; RefreshFileButtons passes null for hidden slots and
        // for the placeholder.
        item.Image = image;
        item.Tag = index;
    }

    /// <summary>
    /// 画面を一覧に登録し、必要に応じて使われていない画面を閉じる
    /// </summary>
    public static ExplorerView RegisterDocument(ExplorerView view, ExplorerView parent) {
        // Returns view on success. It returns null when view is null or when any step throws, and
        // in the throwing case the error is written to the log.
        try {
            // 一覧が100個を超えたか親画面が指定されていない場合は、使われていない画面を閉じる
            if (parent == null || (openDocuments.Count > 100)) {
                // CollectNodeIds runs on the source node of each of the three helpers and of every
                // browser before the scan below reads IsExpanded.
                CollectNodeIds(ViewDefaults.SourceNode);
                CollectNodeIds(ListViewWriter.SourceNode);
                CollectNodeIds(ViewerLauncher.SourceNode);
                foreach (BrowserForm browser in browsers) {
                    CollectNodeIds(browser.SourceNode);
                }
                List<ExplorerView> unused = new List<ExplorerView>();
                // A document whose IsExpanded is true is kept and its flag is cleared, so it must
                // be flagged again before the next prune or it will be closed then. For example,
                // with 101 documents of which 30 are flagged, 71 are closed and 30 remain with
                // cleared flags.
                foreach (ExplorerView document in openDocuments) {
                    if (document.IsExpanded) {
                        document.IsExpanded = false;
                    } else {
                        // Documents are gathered first and removed in a second loop, because
                        // removing from openDocuments while enumerating it would throw
                        // InvalidOperationException.
                        unused.Add(document);
                    }
                }
                // 使われていない画面をすべて閉じる
                foreach (ExplorerView document in unused) {
                    if (document != null) {
                        openDocuments.Remove(document);
                        document?.Close();
                    }
                }
            }
            // 画面の一覧に追加
            if (view != null) {
                // The Contains check keeps each view in the list at most once. Parent is
                // reassigned even when the view was already registered.
                if (!openDocuments.Contains(view)) {
                    openDocuments.Add(view);
                }
                view.Parent = parent;
            }
        } catch (System.Exception ex) {
            // ログファイルにエラーを出力する
            LogMessage(0, true, (StringTable.String541() + ex.Message));
            LogMessage(0, false, ex.StackTrace);
            // On failure the caller gets null instead of the view it passed in.
            return null;
        }
        return view;
    }

    /// <summary>
    /// 補助ウィンドウを閉じる
    /// </summary>
    public void CloseExtensionForms() {
        // The three helper windows are closed first. Browser forms are handled one at a time, each
        // in its own try block, so one failure does not stop the rest.
        ViewDefaults.CloseWindow();
        ListViewWriter.CloseWindow();
        ViewerLauncher.CloseWindow();
        // A copy of browsers is enumerated, so the loop is unaffected if closing a form changes
        // the list.
        foreach (BrowserForm browser in new List<BrowserForm>(browsers)) {
            try {
                // Only floating browsers have their hosting form closed; docked browsers are left
                // open.
                if (browser != null && browser.IsFloating()) {
                    ((DockForm)browser).ParentHost?.FindForm()?.Close();
                }
            } catch (System.Exception ex) {
                // ログファイルにエラーを出力する
                LogMessage(0, true, (StringTable.String542() + ex.Message));
                LogMessage(0, false, ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// ファイルのメニュー項目を設定内容から作成する
    /// </summary>
    public void RefreshFileButtons() {
        {
            // exists is set for every slot below ItemCount and becomes that slot's Enabled state.
            int iconIndex;
            bool exists;
            for (int i = 0; (i < 20); i++) {
                // The 20 slots match the cases in SetToolButton. Slots at ItemCount or above are
                // hidden.
                if (i < ExtensionRegistry.ItemCount) {
                    // ファイルが存在しない場合エラーメッセージを表示する
                    if (!(exists = System.IO.File.Exists(ExtensionRegistry.SourcePaths[i]))) {
                        // Each missing file raises its own blocking error dialog, so several
                        // missing files produce several dialogs in a row.
                        MessageDialog dialog = new MessageDialog((StringTable.String543() + System.IO.Path.GetFileName(ExtensionRegistry.SourcePaths[i]) + StringTable.String544()), StringTable.GetString0(), StringTable.String545(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                        dialog.ShowInTaskbar = ShowInTaskbar;
                        dialog.ShowDialog();
                        dialog.Dispose();
                        // A missing file still gets a slot, but with the icon at missingIconIndex.
                        iconIndex = missingIconIndex;
                    } else {
                        iconIndex = IconLookup.GetIconIndex(ExtensionRegistry.SourcePaths[i]);
                    }
                    // The item is always visible here but is enabled only when the file exists, so
                    // a missing entry stays in the menu and cannot be chosen.
                    this.SetToolButton(i, ExtensionRegistry.SourceNames[i], IconLookup.GetImageList().Images[iconIndex], true, exists);
                } else {
                    this.SetToolButton(i, StringTable.GetString0(), null, false, false);
                }
            }
            // With no registered files, slot 0 is shown again with the String546 placeholder text,
            // disabled and without an image. This overrides the hidden state the loop gave it.
            if (ExtensionRegistry.ItemCount == 0) {
                this.SetToolButton(0, StringTable.String546(), null, true, false);
            }
        }
    }

    /// <summary>
    /// Slots 0 to 19 map to tabItem0 through tabItem19, and other indexes return unchanged.
    /// RefreshHistoryButtons fills this bank from ExtensionRegistry.SourceItems.
    /// </summary>
    public void SetTabButton(int index, string text, System.Drawing.Image image, bool visible, bool enabled) {
        App.FileTree.MenuItem item;
        switch (index)
        {
            case 0: {
                item = tabItem0;
                break;
            }

            case 1: {
                item = tabItem1;
                break;
            }

            case 2: {
                item = tabItem2;
                break;
            }

            case 3: {
                item = tabItem3;
                break;
            }

            case 4: {
                item = tabItem4;
                break;
            }

            case 5: {
                item = tabItem5;
                break;
            }

            case 6: {
                item = tabItem6;
                break;
            }

            case 7: {
                item = tabItem7;
                break;
            }

            case 8: {
                item = tabItem8;
                break;
            }

            case 9: {
                item = tabItem9;
                break;
            }

            case 10: {
                item = tabItem10;
                break;
            }

            case 11: {
                item = tabItem11;
                break;
            }

            case 12: {
                item = tabItem12;
                break;
            }

            case 13: {
                item = tabItem13;
                break;
            }

            case 14: {
                item = tabItem14;
                break;
            }

            case 15: {
                item = tabItem15;
                break;
            }

            case 16: {
                item = tabItem16;
                break;
            }

            case 17: {
                item = tabItem17;
                break;
            }

            case 18: {
                item = tabItem18;
                break;
            }

            case 19: {
                item = tabItem19;
                break;
            }

            default: {
                return;
            }
        }

        item.Text = text.Replace(StringTable.String539(), StringTable.String540());
        item.Visible = visible;
        item.Enabled = enabled;
        item.Image = image;
        item.Tag = index;
    }

    /// <summary>
    /// Slots 0 to 19 map to historyItem0 through historyItem19, and other indexes return unchanged.
    /// RefreshFavoriteButtons fills this bank from ExtensionRegistry.TargetItems.
    /// </summary>
    public void SetHistoryButton(int index, string text, System.Drawing.Image image, bool visible, bool enabled) {
        App.FileTree.MenuItem item;
        switch (index)
        {
            case 0: {
                item = historyItem0;
                break;
            }

            case 1: {
                item = historyItem1;
                break;
            }

            case 2: {
                item = historyItem2;
                break;
            }

            case 3: {
                item = historyItem3;
                break;
            }

            case 4: {
                item = historyItem4;
                break;
            }

            case 5: {
                item = historyItem5;
                break;
            }

            case 6: {
                item = historyItem6;
                break;
            }

            case 7: {
                item = historyItem7;
                break;
            }

            case 8: {
                item = historyItem8;
                break;
            }

            case 9: {
                item = historyItem9;
                break;
            }

            case 10: {
                item = historyItem10;
                break;
            }

            case 11: {
                item = historyItem11;
                break;
            }

            case 12: {
                item = historyItem12;
                break;
            }

            case 13: {
                item = historyItem13;
                break;
            }

            case 14: {
                item = historyItem14;
                break;
            }

            case 15: {
                item = historyItem15;
                break;
            }

            case 16: {
                item = historyItem16;
                break;
            }

            case 17: {
                item = historyItem17;
                break;
            }

            case 18: {
                item = historyItem18;
                break;
            }

            case 19: {
                item = historyItem19;
                break;
            }

            default: {
                return;
            }
        }

        item.Text = text.Replace(StringTable.String539(), StringTable.String540());
        item.Visible = visible;
        item.Enabled = enabled;
        item.Image = image;
        item.Tag = index;
    }

    /// <summary>
    /// Path.GetExtension keeps the leading dot and the value is lowercased, so the four comparisons
    /// are case-insensitive toward the path.
    /// </summary>
    public static string GetFileLabel(string path) {
        string extension = System.IO.Path.GetExtension(path).ToLower();
        if (((extension == StringTable.String547()) || (extension == StringTable.GetString312()) || (extension == StringTable.String548()) || (extension == StringTable.String549()))) {
            // Files with one of these four extensions are labelled by file name alone, without any
            // type-name lookup.
            return System.IO.Path.GetFileName(path);
        }
        // ファイルの種類名と拡張子を結合して返す
        return (GetFileTypeName(path) + StringTable.String550() + extension + StringTable.GetString51());
    }

    /// <summary>
    /// Returns a path only when the clipboard holds a file-drop list with exactly one entry. Zero
    /// or several files return GetString0 with no message shown.
    /// </summary>
    public string GetClipboardPath() {
        System.Windows.Forms.IDataObject data = null;
        try {
            // クリップボードからIDataObjectを取得する
            data = Clipboard.GetDataObject();
            // ファイル一覧が含まれている場合はファイル一覧を取得する
            if ((data != null) && data.GetDataPresent(DataFormats.FileDrop)) {
                object files = data.GetData(DataFormats.FileDrop, false);
                if (files != null) {
                    // If the file-drop data is not a string array, the cast throws; the catch
                    // below then logs the error and shows a dialog.
                    List<string> paths = new List<string>((string[])files);
                    if ((paths.Count == 1)) {
                        return paths[0];
                    }
                } else if (!(quietMode)) {
                    MessageDialog dialog = new MessageDialog(StringTable.String551(), StringTable.GetString0(), StringTable.String552(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    dialog.ShowInTaskbar = ShowInTaskbar;
                    dialog.ShowDialog();
                    dialog.Dispose();
                }
            }
        } catch (System.Exception ex) {
            // ログファイルにエラーを出力する
            LogMessage(0, true, (StringTable.String553() + ex.Message));
            LogMessage(0, false, ex.StackTrace);
            if (!(quietMode)) {
                MessageDialog dialog = new MessageDialog((StringTable.String554() + ex.Message), StringTable.GetString0(), StringTable.String552(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = ShowInTaskbar;
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        return StringTable.GetString0();
    }

    /// <summary>
    /// 指定した画像にアイコンを重ねて描画する
    /// </summary>
    /// <param name="image">画像オブジェクト</param>
    /// <returns>アイコンを重ねた画像オブジェクト</returns>
    public static System.Drawing.Image OverlayWatermark(System.Drawing.Image image) {
        try {
            // The icon is drawn at the top-left corner at its own size directly onto the passed
            // image, so the caller's image is changed and the same object is returned.
            // Graphics.FromImage throws for indexed-pixel images, and that case ends in the catch,
            // which returns null.
            System.Drawing.Graphics graphics = Graphics.FromImage(image);
            using (System.Drawing.Image icon = IconResources.ResourceImage281()) {
                graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
            }
            return image;
        } catch (System.Exception ex) {
            // ログファイルにエラーを出力する
            LogMessage(0, true, (StringTable.String555() + ex.Message));
        }
        return null;
    }

    /// <summary>
    /// 指定した画像にフラグに応じたアイコンを重ねて描画する
    /// </summary>
    public static System.Drawing.Image ApplyOverlays(System.Drawing.Image image, bool overlay1, bool overlay2, bool overlay3, bool overlay4, bool overlay5, bool overlay6, bool overlay7, bool overlay8, bool overlay9, bool overlay10, bool overlay11, bool overlay12, bool overlay13, bool overlay14, bool overlay15, bool overlay16, bool overlay17, bool overlay18, bool overlay19) {
        try {
            // Overlays are drawn in a fixed order, so later icons cover earlier ones at the same
            // top-left position. The flags within each if/else-if chain exclude one another, and
            // the first true flag wins. For example, if overlay2 and overlay4 are both true, only
            // ResourceImage005 is drawn for that group.
            System.Drawing.Graphics graphics = Graphics.FromImage(image);
            if (overlay7) {
                using (System.Drawing.Image icon = IconResources.ResourceImage249()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            // Flags 8, 9, 10 and 11 form one group, with 8 taking priority, and this group is
            // drawn after overlay7.
            if (overlay8) {
                using (System.Drawing.Image icon = IconResources.ResourceImage339()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay9) {
                using (System.Drawing.Image icon = IconResources.ResourceImage341()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay10) {
                using (System.Drawing.Image icon = IconResources.ResourceImage340()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay11) {
                using (System.Drawing.Image icon = IconResources.ResourceImage342()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay1) {
                using (System.Drawing.Image icon = IconResources.ResourceImage326()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            // Flags 2, 3 and 4 form a second exclusive group, drawn after overlay1.
            if (overlay2) {
                using (System.Drawing.Image icon = IconResources.ResourceImage005()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay3) {
                using (System.Drawing.Image icon = IconResources.ResourceImage335()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay4) {
                using (System.Drawing.Image icon = IconResources.ResourceImage061()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay5) {
                using (System.Drawing.Image icon = IconResources.ResourceImage065()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay6) {
                using (System.Drawing.Image icon = IconResources.ResourceImage064()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay12) {
                using (System.Drawing.Image icon = IconResources.ResourceImage279()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay13) {
                using (System.Drawing.Image icon = IconResources.ResourceImage043()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay14) {
                using (System.Drawing.Image icon = IconResources.ResourceImage090()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            // Flags 15, 16 and 17 form a third exclusive group, drawn after overlay14 and before
            // overlay18.
            if (overlay15) {
                using (System.Drawing.Image icon = IconResources.ResourceImage355()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay16) {
                using (System.Drawing.Image icon = IconResources.ResourceImage039()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            } else if (overlay17) {
                using (System.Drawing.Image icon = IconResources.ResourceImage333()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            if (overlay18) {
                using (System.Drawing.Image icon = IconResources.ResourceImage291()) {
                    graphics.DrawImage(icon, 0, 0, icon.Width, icon.Height);
                }
            }
            // The image is changed in place. Null is returned only when drawing or loading a
            // resource throws.
            return image;
        } catch (System.Exception ex) {
            // ログファイルにエラーを出力する
            LogMessage(0, true, (StringTable.String556() + ex.Message));
        }
        return null;
    }

    /// <summary>
    /// 指定したパスのファイルの更新日時、ファイルサイズ、ファイル名を連結して返す
    /// </summary>
    /// <param name="path">パス</param>
    /// <returns>連結文字列</returns>
    public static string DescribeFile(string path) {
        // FileInfo.Refresh reloads the cached attributes, so the date and length read below are
        // current at the time of the call. A path that does not exist gives GetString0.
        if (System.IO.File.Exists(path)) {
            System.IO.FileInfo info = new System.IO.FileInfo(path);
            info.Refresh();
            // The date and time use the current culture's short-date and long-time formats, with
            // the given separators removed. The time is left-padded with '0' to six characters;
            // for example, a five-character result gains one leading zero. The file name is
            // lowercased so the result does not depend on name casing.
            return ((StringTable.String557() + info.LastWriteTime.ToShortDateString().Replace(StringTable.GetString19(), StringTable.GetString0()) + StringTable.String558() + info.LastWriteTime.ToLongTimeString().Replace(StringTable.String559(), StringTable.GetString0()).PadLeft(6, '0') + StringTable.String560() + info.Length.ToString() + StringTable.GetString20() + System.IO.Path.GetFileName(path).ToLower()));
        }
        return StringTable.GetString0();
    }

    public void RefreshHistoryButtons() {
        // Fills at most 20 slots from SourceItems and hides the rest. Each item is enabled only
        // when the icon lookup for its path returns a non-zero index. Unlike
        // RefreshFavoriteButtons, it shows no placeholder when the list is empty.
        for (int i = 0; (i < 20); i++) {
            if (i < ExtensionRegistry.SourceItems.Count) {
                Record record = ExtensionRegistry.SourceItems[i];
                // GetIconIndex is called twice for the same path: once for the image and once for
                // the Enabled test.
                this.SetTabButton(i, record.Name, IconLookup.GetImageList().Images[IconLookup.GetIconIndex(record.Path)], true, (IconLookup.GetIconIndex(record.Path) != 0));
            } else {
                this.SetTabButton(i, StringTable.GetString0(), null, false, false);
            }
        }
    }

    public void RefreshFavoriteButtons() {
        // 履歴が登録されている場合
        if (ExtensionRegistry.TargetItems.Count != 0) {
            for (int i = 0; (i < 20); i++) {
                // Entries past the 20th are not shown, because SetHistoryButton has only 20 slots.
                if (i < ExtensionRegistry.TargetItems.Count) {
                    Record record = ExtensionRegistry.TargetItems[i];
                    this.SetHistoryButton(i, record.Name, IconLookup.GetImageList().Images[IconLookup.GetIconIndex(record.Path)], true, (IconLookup.GetIconIndex(record.Path) != 0));
                } else {
                    this.SetHistoryButton(i, StringTable.GetString0(), null, false, false);
                }
            }
        // 未登録の場合
        } else {
            // With an empty list, slot 0 carries the disabled String546 placeholder, the same one
            // RefreshFileButtons uses, and slots 1 to 19 are hidden.
            this.SetHistoryButton(0, StringTable.String546(), null, true, false);
            for (int i = 1; (i < 20); i++) {
                this.SetHistoryButton(i, StringTable.GetString0(), null, false, false);
            }
        }
    }

    /// <summary>
    /// 検索のメニュー項目に名称・可視性・有効性を設定する
    /// </summary>
    public void SetMenuItem(int index, string text, bool visible, bool enabled) {
        // Slots 0 to 15 map to searchItem0 through searchItem15, and other indexes return
        // unchanged.
        App.FileTree.MenuItem item;
        switch (index)
        {
            case 0: {
                item = searchItem0;
                break;
            }

            case 1: {
                item = searchItem1;
                break;
            }

            case 2: {
                item = searchItem2;
                break;
            }

            case 3: {
                item = searchItem3;
                break;
            }

            case 4: {
                item = searchItem4;
                break;
            }

            case 5: {
                item = searchItem5;
                break;
            }

            case 6: {
                item = searchItem6;
                break;
            }

            case 7: {
                item = searchItem7;
                break;
            }

            case 8: {
                item = searchItem8;
                break;
            }

            case 9: {
                item = searchItem9;
                break;
            }

            case 10: {
                item = searchItem10;
                break;
            }

            case 11: {
                item = searchItem11;
                break;
            }

            case 12: {
                item = searchItem12;
                break;
            }

            case 13: {
                item = searchItem13;
                break;
            }

            case 14: {
                item = searchItem14;
                break;
            }

            case 15: {
                item = searchItem15;
                break;
            }

            default: {
                return;
            }
        }

        item.Text = text.Replace(StringTable.String539(), StringTable.String540());
        item.Visible = visible;
        item.Enabled = enabled;
        item.Tag = index;
    }

    public void LoadSearchButtons() {
        int index = 0;
        foreach (string text in ExtensionRegistry.SearchItems) {
            // index advances only when a slot is filled, and the foreach still walks every item
            // after the limits are reached. For example, 5 items with SearchItemLimit 3 and
            // SearchItemMax 10 fill slots 0 to 2 and hide slots 3 to 15.
            if ((index < ExtensionRegistry.SearchItemLimit && index < ExtensionRegistry.SearchItemMax)) {
                this.SetMenuItem(index++, text, true, true);
            }
        }
        for (; (index < 16); index++) {
            this.SetMenuItem(index, StringTable.GetString0(), false, false);
        }
    }

    public void UpdateViewChecks(int mode) {
        // Each item is checked only when mode equals the value stored in its Tag. anyChecked
        // records whether any of the seven values (0, 1, 3, 5, 7, 14, 28) matched.
        bool anyChecked = false;
        viewMode0Item.Tag = 0;
        anyChecked |= (viewMode0Item.Checked = (mode == 0));
        viewMode1Item.Tag = 1;
        anyChecked |= (viewMode1Item.Checked = (mode == 1));
        viewMode3Item.Tag = 3;
        anyChecked |= (viewMode3Item.Checked = (mode == 3));
        viewMode5Item.Tag = 5;
        anyChecked |= (viewMode5Item.Checked = (mode == 5));
        viewMode7Item.Tag = 7;
        anyChecked |= (viewMode7Item.Checked = (mode == 7));
        viewMode14Item.Tag = 14;
        anyChecked |= (viewMode14Item.Checked = (mode == 14));
        viewMode28Item.Tag = 28;
        anyChecked |= (viewMode28Item.Checked = (mode == 28));
        // A mode outside the seven values leaves every item unchecked, so this fallback runs. For
        // example, mode 2 leads to 3 being stored below.
        if (!anyChecked) {
            mode = 3;
            viewMode1Item.Checked = true;
        }
        // The resulting mode is written to both currentViewMode and viewState.Mode so the two stay
        // equal.
        currentViewMode = viewState.Mode = mode;
        {
            bool enabled;
            // The four option items are enabled exactly when viewMode0Item is not checked, through
            // chained assignment.
            viewOptionItem1.Enabled = enabled = viewOptionItem2.Enabled = !viewMode0Item.Checked;
            viewOptionItem3.Enabled = enabled;
            viewOptionItem4.Enabled = enabled;
        }
    }

    public void ApplyViewAndRefresh(int nodeId) {
        // Rebuilds with the current treePageCounter without incrementing it, unlike
        // CreateTreePage, so the page keeps its number in the title.
        this.BuildTree(treePageCounter, nodeId);
        TreeController.ItemList.SelectedItems.Clear();
        // ガベージコレクション
        GC.Collect();
    }

    public void BeginTreeUpdates(NodeHelper except) {
        // Pages are compared by reference, and every page except except stops repainting until a
        // matching EndUpdate runs on its TreeView.
        for (int i = 0; (i < treePages.Count); i++) {
            if ((treePages[i] != except)) {
                treePages[i].TreeView.BeginUpdate();
            }
        }
    }

    public void SetViewIcon() {
        // Modes 0 to 2 pick one bitmap, and the same instance is set on both the menu item and the
        // toolbar button. Any other mode returns and leaves both images as they were.
        int mode = ExtensionRegistry.ViewIconMode;
        {
            System.Windows.Forms.ToolStripButton button = viewIconButton;
            App.FileTree.MenuItem menuItem = viewIconMenuItem;
            System.Drawing.Image image;
            switch (mode)
            {
                case 0: {
                    System.Drawing.Bitmap bitmap = IconResources.ResourceImage013();
                    image = bitmap;
                    menuItem.Image = bitmap;
                    break;
                }

                case 1: {
                    System.Drawing.Bitmap bitmap = IconResources.ResourceImage010();
                    image = bitmap;
                    menuItem.Image = bitmap;
                    break;
                }

                case 2: {
                    System.Drawing.Bitmap bitmap = IconResources.ResourceImage007();
                    image = bitmap;
                    menuItem.Image = bitmap;
                    break;
                }

                default: {
                    return;
                }
            }

            button.Image = image;
        }
    }

    public void CaptureTreeNodes(NodeHelper page) {
        // Copies the page's five node lists into TreeRoot slots 0 and 2 to 5, the same slots
        // BuildTree shows. Slot 6 receives the page's selected node, and slot 1 is not touched.
        TreeRoot[0].Nodes = page.ChildNodes;
        TreeRoot[2].Nodes = page.ExpandedNodes;
        TreeRoot[3].Nodes = page.TopNodes;
        TreeRoot[4].Nodes = page.MatchedNodes;
        TreeRoot[5].Nodes = page.PendingNodes;
        TreeRoot[6].SelectedNode = page.TreeView.SelectedNode;
    }

    public NodeHelper CreateTreePage(int nodeId) {
        // The page is added to treePages before BuildTree runs. The counter is post-incremented,
        // so the first page is built with the counter's current value and the next call gets the
        // following number.
        NodeHelper page = new NodeHelper();
        page.TreeView.ImageList = ownerDrawImageList;
        treePages.Add(page);
        this.BuildTree(treePageCounter++, nodeId);
        // IsDocking is true only while the catalog is added to the dock area, and it is reset
        // straight after.
        ItemCatalog.IsDocking = true;
        documentHost.DockArea.AddContent((DockForm)ItemCatalog, DockStyle.Fill);
        ItemCatalog.IsDocking = false;
        return page;
    }

    /// <summary>
    /// ツリーのページを初期化し、指定したノードを起点に作成する
    /// </summary>
    /// <param name="pageNumber">ページ番号</param>
    /// <param name="nodeId">ノードのID</param>
    public void BuildTree(int pageNumber, int nodeId) {
        {
            string title;
            // Resets the paging and scroll state of ItemCatalog before any nodes are rebuilt.
            ItemCatalog.PendingCount = 0;
            ItemCatalog.StartIndex = 0;
            ItemCatalog.SkippedNodes.Clear();
            ItemCatalog.ItemHeight = 0;
            // 先頭以外のルートノードを削除し、先頭ノードの子ノードを削除する
            foreach (System.Windows.Forms.TreeNode node in new System.Collections.ArrayList(ItemCatalog.TreeView.Nodes)) {
                if ((node.Index == 0)) {
                    node.Nodes.Clear();
                } else {
                    node.Remove();
                }
            }
            title = (StringTable.String561() + pageNumber.ToString() + StringTable.String496());
            ItemCatalog.TreeView.PathSeparator = StringTable.GetString20();
            // The TreeView's Tag carries the page title and the creation time as
            // DateTime.ToBinary. The first root node's Tag gets a separate record with an empty
            // title, and FindTreeForPath later reads FullPath from the TreeView's Tag.
            ItemCatalog.TreeView.Tag = ItemCatalog.CreateNodeData(null, nodeId, 0, 0, 1, 33554432, new ViewSettings(), 0, title, DateTime.Now.ToBinary(), 0, StringTable.GetString0(), System.IO.FileAttributes.Normal, ItemCatalog, null, 0, StringTable.GetString0());
            ItemCatalog.TreeView.Nodes[0].Text = StringTable.String562();
            ItemCatalog.TreeView.Nodes[0].Tag = ItemCatalog.CreateNodeData(ItemCatalog.TreeView.Nodes[0], nodeId, 0, 0, 0, 33554432, new ViewSettings(), 0, StringTable.GetString0(), 0, 0, StringTable.GetString0(), System.IO.FileAttributes.Normal, null, null, 0, StringTable.GetString0());
            ItemCatalog.TreeView.Nodes[0].ForeColor = ExtensionRegistry.RootNodeColor;
            System.Windows.Forms.TreeNode rootNode = ItemCatalog.TreeView.Nodes[0];
            RootNode = rootNode;
            CurrentNode = rootNode;
            ItemCatalog.TreeView.SelectedNode = rootNode;
            // OwnerDrawTree switches the image list and the draw mode together, so owner-draw text
            // always uses ownerDrawImageList.
            ItemCatalog.TreeView.ImageList = ExtensionRegistry.OwnerDrawTree ? ownerDrawImageList : IconLookup.GetImageList();
            // FullRowSelect is assigned from the setting, and ShowLines is set to its opposite.
            ItemCatalog.TreeView.ShowLines = !((ItemCatalog.TreeView.FullRowSelect = ExtensionRegistry.FullRowSelect));
            ItemCatalog.TreeView.DrawMode = ExtensionRegistry.OwnerDrawTree ? System.Windows.Forms.TreeViewDrawMode.OwnerDrawText : System.Windows.Forms.TreeViewDrawMode.Normal;
            ItemCatalog.TreeView.BackColor = ExtensionRegistry.TreeBackColor;
            ((DockForm)ItemCatalog).TabText = ItemCatalog.Text = (StringTable.String561() + pageNumber.ToString());
            ItemCatalog.ScrollPosition = 0;
            ItemCatalog.VisitedNodes.Clear();
            ItemCatalog.MarkedNodes.Clear();
            // ChildNodes is replaced by a list holding the first root only when ShowFirstList is
            // set; otherwise the list already on ItemCatalog is shown.
            if (ExtensionRegistry.ShowFirstList) {
                ItemCatalog.ChildNodes = new List<System.Windows.Forms.TreeNode>() {ItemCatalog.TreeView.Nodes[0]};
            }
            TreeRoot[0].ShowNodes(ItemCatalog.ChildNodes, true, false, 0, 0, StringTable.GetString0(), true, false, false);
            // ExpandedNodes is replaced the same way when SecondListMode is non-zero.
            if (ExtensionRegistry.SecondListMode != 0) {
                ItemCatalog.ExpandedNodes = new List<System.Windows.Forms.TreeNode>() {ItemCatalog.TreeView.Nodes[0]};
            }
            TreeRoot[2].ShowNodes(ItemCatalog.ExpandedNodes, true, false, 0x1000000000000000L, 0, StringTable.GetString0(), true, false, false);
            // TopNodes is appended to rather than replaced, and the label passed to TreeRoot[3]
            // comes from its first entry.
            ItemCatalog.TopNodes.Add(ItemCatalog.TreeView.Nodes[0]);
            TreeRoot[3].ShowNodes(ItemCatalog.TopNodes, true, false, 0, 0x20, NodeHelper.GetNodeLabel(ItemCatalog.TopNodes[0]), true, true, false);
            TreeRoot[4].ShowNodes(ItemCatalog.MatchedNodes, true, false, 0, 0, StringTable.GetString0(), false, true, false);
            TreeRoot[5].ShowNodes(ItemCatalog.PendingNodes, true, false, 0, 0, StringTable.GetString0(), false, true, false);
            ItemCatalog.ApplyContext((((TreeItem)ItemCatalog.TreeView.Nodes[0].Tag).Context.Source), ItemCatalog.TreeView.Nodes[0]);
            ItemCatalog.FilterMode = ExtensionRegistry.DefaultFilterMode;
            // The three entry lists are copied into new lists, so adding or removing entries on
            // this page does not change the membership of primaryEntries, secondaryEntries or
            // LinkEntries.
            ItemCatalog.PrimaryEntries = new List<ClassDataControl.NodeEntry>();
            foreach (ClassDataControl.NodeEntry entry in primaryEntries) {
                ItemCatalog.PrimaryEntries.Add(entry);
            }
            ItemCatalog.SecondaryItems = new List<ClassDataControl.NodeEntry>();
            foreach (ClassDataControl.NodeEntry entry in secondaryEntries) {
                ItemCatalog.SecondaryItems.Add(entry);
            }
            ItemCatalog.Entries = new List<ClassDataControl.NodeEntry>();
            foreach (ClassDataControl.NodeEntry entry in LinkEntries) {
                ItemCatalog.Entries.Add(entry);
            }
            // ツリーを更新する
            ItemCatalog.RefreshNodeState(ItemCatalog.TreeView.Nodes[0], true, false, true, 0);
            ItemCatalog.TreeView.Refresh();
            ItemCatalog.AddressMode = ExtensionRegistry.DefaultAddressMode;
            ItemCatalog.AddressBar.Reset();
        }
    }

    public NodeHelper FindTreeForPath(string path, NodeHelper excluded) {
        // 同じパスを開いているページを検索する
        foreach (NodeHelper page in treePages) {
            // Each page's TreeView.Tag must be a TreeItem, or the cast throws. Paths are compared
            // case-insensitively, and the excluded page is skipped.
            if (string.Equals(((TreeItem)page.TreeView.Tag).FullPath, path, System.StringComparison.OrdinalIgnoreCase) && (page != excluded)) {
                // The error dialog is shown before the first matching page is returned. When no
                // page matches, the method returns null without any message.
                MessageDialog dialog = new MessageDialog((System.IO.Path.GetFileName(path) + StringTable.String563()), StringTable.GetString0(), StringTable.String564(), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = ShowInTaskbar;
                dialog.ShowDialog();
                dialog.Dispose();
                return page;
            }
        }
        return null;
    }

    /// <summary>
    /// 表示文字列がフォームの幅に収まるまでパスを短縮する
    /// </summary>
    /// <param name="graphics">グラフィックオブジェクト</param>
    /// <param name="text">パス</param>
    /// <returns>短縮したパス</returns>
    public string TruncateToWidth(System.Drawing.Graphics graphics, string text) {
        // Shortens the text while its measured width exceeds the form width minus 32 pixels; for
        // example, a form 400 pixels wide allows 368. The loop stops when CollapsePath returns its
        // input unchanged, so text that cannot be shortened further is returned as is, even if it
        // is still too wide.
        System.Drawing.SizeF size = graphics.MeasureString(text, StatusLabel.Font);
        string collapsed;
        while (((Size.Width - 32) < size.Width)) {
            collapsed = CollapsePath(text);
            // これ以上短縮できない場合は終了
            if (text == collapsed) {
                break;
            }
            size = graphics.MeasureString(collapsed, StatusLabel.Font);
            text = collapsed;
        }
        return text;
    }

    /// <summary>
    /// 項目の拡張子ごとに、未登録のものだけ辞書に追加する
    /// </summary>
    /// <param name="entry">項目</param>
    /// <param name="map">拡張子ごとの辞書</param>
    public static void IndexByExtension(ClassDataControl.NodeEntry entry, Dictionary<string, ClassDataControl.NodeEntry> map) {
        // Extensions is a dot-separated list whose first character is dropped. For example,
        // ".jpg.jpeg" yields the keys "jpg" and "jpeg". The first entry to claim an extension
        // keeps it, and later duplicates are ignored. Keys use the dictionary's comparer, which is
        // case-sensitive by default.
        if ((entry.Tag.Extensions != StringTable.GetString0())) {
            foreach (string extension in entry.Tag.Extensions.Substring(1).Split('.')) {
                if (!map.ContainsKey(extension)) {
                    map.Add(extension, entry);
                }
            }
        }
    }

    /// <summary>
    /// 指定した文字列が正規表現のパターンに一致しているかを、1秒を上限に判定する
    /// </summary>
    /// <param name="input">文字列</param>
    /// <param name="pattern">正規表現</param>
    /// <param name="options">正規表現オプション</param>
    /// <returns>一致しているか</returns>
    public static bool MatchWithTimeout(string input, string pattern, RegexOptions options) {
        // Evaluate runs on a new thread for each call, and Join waits up to 1000 ms. On timeout
        // the worker is aborted and false is returned, so a slow pattern counts as no match.
        // Matched is read only after Join succeeds, because Join makes the worker's writes visible
        // to this thread.
        RegexMatchState state = new RegexMatchState();
        state.Input = input;
        state.Pattern = pattern;
        state.Options = options;
        state.Matched = false;
        // 別スレッドで判定し、1秒以内に終わらない場合は中断する
        Thread worker = new Thread(new ThreadStart(state.Evaluate));
        worker.Start();
        if (!(worker.Join(1000))) {
            worker.Abort();
            return false;
        }
        return state.Matched;
    }

    public static string NormalizeSearchText(string text) {
        // The replacements run in sequence, so each one sees the output of the ones before it.
        // GetString191 is rewritten at the 1168 step and then produced again from String582 at the
        // 1170 step, where it is left as is. Likewise, String577 is produced at the final step
        // after its own earlier replacement, so the final text can contain it.
        text = text.Replace(StringTable.String550(), StringTable.String565());
        text = text.Replace(StringTable.GetString51(), StringTable.String566());
        text = text.Replace(StringTable.String567(), StringTable.String568());
        text = text.Replace(StringTable.String569(), StringTable.String570());
        text = text.Replace(StringTable.String571(), StringTable.String572());
        text = text.Replace(StringTable.String573(), StringTable.String574());
        text = text.Replace(StringTable.String575(), StringTable.String576());
        text = text.Replace(StringTable.String577(), StringTable.String578());
        text = text.Replace(StringTable.GetString191(), StringTable.String579());
        text = text.Replace(StringTable.String580(), StringTable.String581());
        text = text.Replace(StringTable.String582(), StringTable.GetString191());
        text = text.Replace(StringTable.String583(), StringTable.String577());
        return text;
    }

    /// <summary>
    /// 指定した文字列が検索条件に一致しているかを判断する
    /// </summary>
    /// <param name="pattern">検索条件</param>
    /// <param name="input">文字列</param>
    /// <param name="options">正規表現オプション</param>
    /// <param name="invert">判定を反転するか</param>
    /// <param name="raw">検索条件をそのまま正規表現として使うか</param>
    /// <returns>一致しているか</returns>
    public static bool MatchesFilter(string pattern, string input, RegexOptions options, bool invert, bool raw) {
        if ((!(raw))) {
            // Unless raw is set, the search condition goes through NormalizeSearchText before it
            // is used as a pattern.
            pattern = NormalizeSearchText(pattern);
        }
        // The pattern is wrapped in the same String550 and GetString51 pair that GetFileLabel
        // places around an extension.
        pattern = StringTable.String550() + pattern + StringTable.GetString51();
        try {
            // The input matches if the regex matches or the input equals the wrapped pattern;
            // invert turns the result over. The plain comparison ignores case only when options
            // is exactly RegexOptions.IgnoreCase, not when that flag is combined with others.
            return ((MatchWithTimeout(input, pattern, options) || string.Compare(input, pattern, (options == RegexOptions.IgnoreCase)) == 0) != invert);
        } catch (System.Exception ex) {
            // ログファイルにエラーを出力する
            LogMessage(0, true, (StringTable.String584() + ex.Message));
            LogMessage(0, false, ex.StackTrace);
        }
        // An exception returns false regardless of invert.
        return false;
    }

    /// <summary>
    /// 選択画面を表示し、結果が決まるまで待機する
    /// </summary>
    /// <returns>ダイアログの処理結果</returns>
    public static System.Windows.Forms.DialogResult ShowModalChoice(int mode, List<System.Windows.Forms.TreeNode> nodes, int position, bool recursive, List<string> values, string imagePath, string text, bool forward, Dictionary<System.Windows.Forms.TreeNode, TimestampCache> timestamps, List<ulong> ids, int alpha) {
        // Resets the static modalResult and shows ImportForm modelessly, owned by modalOwner. It
        // then pumps messages every 100 ms until some code sets modalResult to a value other than
        // None, so the call returns only after that happens. Because the field is static, a write
        // from anywhere ends the wait.
        modalResult = System.Windows.Forms.DialogResult.None;
        ImportForm form = new ImportForm(mode, nodes, position, recursive, values, imagePath, text, forward, timestamps, ids, alpha);
        form.Show(modalOwner);
        // 処理結果が決まるまで待機する
        while ((modalResult == System.Windows.Forms.DialogResult.None)) {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
        }
        return modalResult;
    }

    public static bool IsWindowFlagSet(IntPtr handle) {
        // Tests bit 32768 (0x8000) of the value GetWindowFlags returns for the handle.
        return ((GetWindowFlags(handle).ToInt64() & 32768) != 0);
    }

    /// <summary>
    /// サイズを単位付きの文字列に変換する
    /// </summary>
    /// <param name="size">サイズ</param>
    /// <param name="divisor">単位の倍率</param>
    /// <param name="format">表示形式</param>
    /// <param name="maxPower">単位の最大段数</param>
    /// <returns>文字列</returns>
    public static string FormatFileSize(float size, int divisor, string format, int maxPower) {
        // units has nine entries; a power of 9 or more uses the String591 text instead.
        string[] units = new string[] { StringTable.GetString0(), StringTable.GetString42(), StringTable.GetString44(), StringTable.GetString46(), StringTable.String585(), StringTable.String586(), StringTable.String587(), StringTable.String588(), StringTable.String589() };
        int power = 0;
        // The do/while divides at least once, so power is at least 1. For example, 1536 with
        // divisor 1024 gives 1.5 with units[1]. Division stops once size falls below divisor or
        // power reaches maxPower. A maxPower below 1 never stops the loop, so only the size test
        // ends it.
        do {
            size /= divisor;
            power++;
        } while ((size >= divisor) && (power != maxPower));
        // 1未満の場合は1と表示する
        if ((size != 0) && (size < 1)) {
            size = 1;
        }
        return string.Format(StringTable.String590(), size.ToString(format), (power < units.Length ? units[power] : StringTable.String591()));
    }

    public static char IntToChar(int value) {
        // Convert.ToChar throws OverflowException for values outside 0 to 65535.
        return System.Convert.ToChar(value);
    }

    /// <summary>
    /// 指定したパスのファイルの種類名を取得して返す
    /// </summary>
    /// <param name="path">パス</param>
    /// <returns>ファイルの種類名</returns>
    public static string GetFileTypeName(string path) {
        NativeFileEntry info = new NativeFileEntry();
        // The two fields are pre-filled with NUL characters at the 260- and 80-character lengths
        // of the SHFILEINFO string buffers. Flag 0x400 is SHGFI_TYPENAME, which asks the shell for
        // the type name it writes into AlternateName.
        info.FileName = new string(IntToChar(0), 260);
        info.AlternateName = new string(IntToChar(0), 80);
        SHGetFileInfo(path, 0, ref info, (uint)Marshal.SizeOf(info), 0x400);
        return info.AlternateName;
    }

    /// <summary>
    /// 指定した拡張子のレジストリに登録されたファイルの種類名を返す
    /// </summary>
    /// <param name="extension">拡張子</param>
    /// <returns>ファイルの種類名</returns>
    public static string GetRegisteredFileType(string extension) {
        RegistryKey key;
        string className, typeName;
        // An extension equal to GetString0 skips the registry and returns GetString0.
        if (extension != StringTable.GetString0()) {
            try {
                // The extension's key under HKEY_CLASSES_ROOT gives a class name through its
                // default value. The class's own key then gives the type name through its default
                // value. If either step finds nothing, a name is built from the extension.
                key = Registry.ClassesRoot.OpenSubKey(extension);
                // 登録がない場合は拡張子から名前を作る
                if (key == null || (className = (string)key.GetValue(StringTable.GetString0())) == null) {
                    // The fallback drops the first character and uppercases the rest; for example,
                    // ".abc" becomes "ABC" followed by String592.
                    return extension.Substring(1).ToUpper() + StringTable.String592();
                }
                if ((typeName = (string)Registry.ClassesRoot.OpenSubKey(className)?.GetValue(StringTable.GetString0())) == null) {
                    return extension.Substring(1).ToUpper() + StringTable.String592();
                }
                return typeName;
            } catch (System.Exception ex) {
                // ログファイルにエラーを出力する
                LogMessage(0, true, (StringTable.String593() + ex.Message));
                // A default value that is not a string makes the cast throw; the error is logged
                // and GetString0 is returned.
                LogMessage(0, false, ex.StackTrace);
            }
        }
        return StringTable.GetString0();
    }

    /// <summary>
    /// ファイル属性をWin32のファイル属性値に変換する
    /// </summary>
    /// <param name="attributes">ファイルの属性</param>
    /// <returns>属性値</returns>
    public static int ToNativeAttributes(System.IO.FileAttributes attributes) {
        // Each listed flag adds its own distinct bit, and flags not tested here, such as Temporary
        // or Offline, add nothing. For example, Hidden plus ReadOnly gives 512 | 256 = 768, and
        // Directory plus Archive gives 4096 | 8192 = 12288.
        int result = 0;
        if ((attributes & System.IO.FileAttributes.Archive) != 0) {
            result |= 8192;
        }
        if ((attributes & System.IO.FileAttributes.Compressed) != 0) {
            result |= 1048576;
        }
        if ((attributes & System.IO.FileAttributes.Directory) != 0) {
            result |= 4096;
        }
        if ((attributes & System.IO.FileAttributes.Encrypted) != 0) {
            result |= 2097152;
        }
        if ((attributes & System.IO.FileAttributes.Hidden) != 0) {
            result |= 512;
        }
        if ((attributes & System.IO.FileAttributes.ReadOnly) != 0) {
            result |= 256;
        }
        if ((attributes & System.IO.FileAttributes.SparseFile) != 0) {
            result |= 65536;
        }
        if ((attributes & System.IO.FileAttributes.System) != 0) {
            result |= 1024;
        }
        return result;
    }

    public static string GetParentFolderName(string path) {
        string directory;
        // Returns the last segment of the directory part; for example, a\b\c.txt gives "b". When
        // Path.GetDirectoryName returns null, as for a root path, the method returns null.
        if ((directory = System.IO.Path.GetDirectoryName(path)) != null) {
            return System.IO.Path.GetFileName(directory);
        }
        return directory;
    }
}}
