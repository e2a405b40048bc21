/*
 * Saves and restores the main window's settings through a flat store of string keys and string
 * values held in the entries dictionary. FillReport clears the store, writes every setting into it
 * as text and calls WriteStore. WriteStore puts a count and then each key and value into a
 * temporary file and moves that file over DatabasePath. Load runs ReadStore to fill the store from
 * the file, then ApplyStore and ApplyWindowEntries read each key back, keeping a setting's current
 * value when its key is absent. RevertChanges reapplies the store without reading the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using Resources;

namespace App.Ui
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the whole store from the current settings and writes it to disk. The result is
        /// WriteStore's: false only when writing the file raised an IO or access error. Every key
        /// written here has a matching read in ApplyStore, in nearly the same order, so a new
        /// setting needs a line in both methods and a key in StringTable. Exceptions other than the
        /// two that WriteStore catches are not handled here and reach the caller.
        /// </summary>
        public bool FillReport()
        {
            // Starts from an empty store, so keys left over from an earlier fill, such as indexes
            // of a list that has since grown shorter, are not written again.
            this.entries.Clear();
            // The parent of the data folder. Paths under it are written with this prefix replaced
            // by StringTable.AppPathToken(), and ApplyStore swaps the token back for the parent it
            // computes at load time, so stored paths follow the folder rather than a fixed drive
            // location.
            string rootPath = fenbeTix.fenbeTix.GetParentPath(this.DataFolder);
            // The running version is written as text. ApplyStore reads it into Version and uses
            // the running version as the fallback, so a file without this key reads as if this
            // version wrote it.
            this.AddEntry(StringTable.AppVersionKey(), fenbeTix.fenbeTix.AppVersion.ToString());
            // Every flag is stored as the On or Off text. GetFlag compares the stored text with
            // the On text exactly, so any other text, including the On text in another letter
            // case, reads as false.
            this.AddEntry(StringTable.SettingFlag01Key(), this.FeatureFlagOne ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag02Key(), this.FeatureFlagTwo ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag03Key(), this.FeatureFlagThree ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag04Key(), this.FeatureFlagFour ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag05Key(), this.FeatureFlagFive ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag06Key(), this.FeatureFlagSix ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag07Key(), this.FeatureFlagSeven ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag08Key(), this.FeatureFlagEight ? StringTable.OnText() : StringTable.OffText());
            // Numbers are written as their decimal text and read back through GetInt, with the
            // field's current value as the fallback when the key is absent.
            this.AddEntry(StringTable.SettingValue01Key(), this.SettingValue01.ToString());
            this.AddEntry(StringTable.SettingFlag09Key(), this.SettingFlag09 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag10Key(), this.SettingFlag10 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag11Key(), this.SettingFlag11 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag12Key(), this.SettingFlag12 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag13Key(), this.SettingFlag13 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag14Key(), this.SettingFlag14 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag15Key(), this.SettingFlag15 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag16Key(), this.SettingFlag16 ? StringTable.OnText() : StringTable.OffText());
            // A flag written as the Off text and a flag with no key load differently: the Off text
            // sets the field to false, while a missing key leaves the field as it was before
            // ApplyStore ran.
            this.AddEntry(StringTable.SettingFlag17Key(), this.SettingFlag17 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag18Key(), this.SettingFlag18 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag19Key(), this.SettingFlag19 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag20Key(), this.SettingFlag20 ? StringTable.OnText() : StringTable.OffText());
            // The named settings in this run are stored one key each; the key method name and the
            // field name match here, which is not true of every line below.
            this.AddEntry(StringTable.SoundEnabledSettingKey(), this.SoundEnabledSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowTooltipsSettingKey(), this.ShowTooltipsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.UseDarkThemeSettingKey(), this.UseDarkThemeSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.UseAltIconsSettingKey(), this.UseAltIconsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHiddenFilesSettingKey(), this.ShowHiddenFilesSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.UseCustomColorSettingKey(), this.UseCustomColorSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.AutoSaveSettingKey(), this.AutoSaveSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.CompactModeSettingKey(), this.CompactModeSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ConfirmOnExitSettingKey(), this.ConfirmOnExitSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowStatusBarSettingKey(), this.ShowStatusBarSetting ? StringTable.OnText() : StringTable.OffText());
            // The key and field names differ here: ShowHeaderRowOption is kept under the
            // SettingFlag21 key, and ApplyStore reads that same key back into ShowHeaderRowOption.
            // The same holds for the Footer row option below and for several later Option fields,
            // so the pairing must be kept on both sides when either name changes.
            this.AddEntry(StringTable.SettingFlag21Key(), this.ShowHeaderRowOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag22Key(), this.ShowFooterRowOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.TrayIconSettingKey(), this.TrayIconSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag23Key(), this.SettingFlag23 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.StartMinimizedSettingKey(), this.StartMinimizedSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.RememberWindowSettingKey(), this.RememberWindowSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag24Key(), this.SettingFlag24 ? StringTable.OnText() : StringTable.OffText());
            // The selected view index is stored as a plain number; nothing here checks it against
            // the number of views before it is written or after it is read.
            this.AddEntry(StringTable.SelectedViewIndexKey(), this.SelectedViewIndex.ToString());
            this.AddEntry(StringTable.SettingValue02Key(), this.SettingValue02.ToString());
            // The enum is written as its underlying integer and ApplyStore casts the number back.
            // With SortOrder.Descending, whose value is 2, the stored text is "2".
            this.AddEntry(StringTable.SortDirectionKey(), ((int)this.SortDirection).ToString());
            // Stored as the number it holds; ApplyStore falls back to the current value, which
            // starts as the field's initializer.
            this.AddEntry(StringTable.OpacityPercentKey(), this.OpacityPercent.ToString());
            this.AddEntry(StringTable.LastPageIndexKey(), this.LastPageIndex.ToString());
            this.AddEntry(StringTable.CheckUpdatesSettingKey(), this.CheckUpdatesSetting ? StringTable.OnText() : StringTable.OffText());
            // ShowColumnLinesOption goes under the SettingFlag25 key; ApplyStore uses the same
            // pairing.
            this.AddEntry(StringTable.SettingFlag25Key(), this.ShowColumnLinesOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.LogEventsSettingKey(), this.LogEventsSetting ? StringTable.OnText() : StringTable.OffText());
            // Two more Option fields kept under numbered keys: ShowFolderIconsOption under
            // SettingFlag26 and ShowDetailsOption under SettingFlag27.
            this.AddEntry(StringTable.SettingFlag26Key(), this.ShowFolderIconsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag27Key(), this.ShowDetailsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.HighlightRowsSettingKey(), this.HighlightRowsSetting ? StringTable.OnText() : StringTable.OffText());
            // The next three Option fields use SettingFlag28 to SettingFlag30; ApplyStore reads
            // the same keys into the same fields.
            this.AddEntry(StringTable.SettingFlag28Key(), this.UseNativeDialogsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag29Key(), this.UseFlatStyleOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag30Key(), this.ShowStatusLineOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowGridLinesSettingKey(), this.ShowGridLinesSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.AnimateTransitionsSettingKey(), this.AnimateTransitionsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowPreviewSettingKey(), this.ShowPreviewSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ConfirmDeleteSettingKey(), this.ConfirmDeleteSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.EnableShortcutsSettingKey(), this.EnableShortcutsSetting ? StringTable.OnText() : StringTable.OffText());
            // Each flag is written from the field at the moment FillReport runs, so an edit not
            // yet copied into its field is not saved.
            this.AddEntry(StringTable.EnableSpellCheckSettingKey(), this.EnableSpellCheckSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.WrapTextSettingKey(), this.WrapTextSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowLineNumbersSettingKey(), this.ShowLineNumbersSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ReadOnlySettingKey(), this.ReadOnlySetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHiddenSystemSettingKey(), this.ShowHiddenSystemSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHiddenSystemAltSettingKey(), this.ShowHiddenSystemAltSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag31Key(), this.SettingFlag31 ? StringTable.OnText() : StringTable.OffText());
            // Text settings like the default title are stored as they are, with no token
            // replacement and no encoding.
            this.AddEntry(StringTable.DefaultTitleKey(), this.defaultTitle);
            this.AddEntry(StringTable.SettingFlag32Key(), this.SettingFlag32 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag33Key(), this.SettingFlag33 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.EnableHistorySettingKey(), this.EnableHistorySetting ? StringTable.OnText() : StringTable.OffText());
            // A font takes three keys: name, size and style. GetFont rebuilds it only when the
            // name key is present, so a stored size or style without a name is ignored.
            this.AddEntry(StringTable.BaseFontNameKey(), this.baseFont.Name);
            // The size is written with float.ToString, so it uses the current culture's number
            // format, and GetFloat reads it back.
            this.AddEntry(StringTable.BaseFontSizeKey(), this.baseFont.Size.ToString());
            // A FontStyle's hash code is its flag value, so Bold plus Italic (1 | 2) is stored as
            // "3"; ApplyStore casts the stored integer back to FontStyle.
            this.AddEntry(StringTable.BaseFontStyleKey(), this.baseFont.Style.GetHashCode().ToString());
            this.AddEntry(StringTable.FontSelectionIndexKey(), this.FontSelectionIndex.ToString());
            // Stored as a number and read back with GetInt into lastWidth.
            this.AddEntry(StringTable.LastWidthKey(), this.lastWidth.ToString());
            this.AddEntry(StringTable.SettingFlag34Key(), this.SettingFlag34 ? StringTable.OnText() : StringTable.OffText());
            // Both branches yield replaceOnDrop: when the two flags are equal, the first branch
            // returns UseBoldLabelsSetting, which then has the same value. Load reads this key
            // twice, first into UseBoldLabelsSetting before ApplyStore and then into replaceOnDrop
            // inside it, so after a load both fields hold the value written here.
            this.AddEntry(StringTable.ReplaceOnDropKey(), ((this.UseBoldLabelsSetting == this.replaceOnDrop) ? this.UseBoldLabelsSetting : this.replaceOnDrop) ? StringTable.OnText() : StringTable.OffText());
            // UseAltIconsOption is stored under the SettingFlag35 key, not under a key named after
            // the field.
            this.AddEntry(StringTable.SettingFlag35Key(), this.UseAltIconsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue03Key(), this.SettingValue03.ToString());
            this.AddEntry(StringTable.SettingValue04Key(), this.SettingValue04.ToString());
            this.AddEntry(StringTable.UseItalicLabelsSettingKey(), this.UseItalicLabelsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag36Key(), this.SettingFlag36 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowBookmarksSettingKey(), this.ShowBookmarksSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag37Key(), this.SettingFlag37 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag38Key(), this.SettingFlag38 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag39Key(), this.SettingFlag39 ? StringTable.OnText() : StringTable.OffText());
            // SettingValue05 and SettingValue06 are written before the two arrays that take them
            // as arguments, and ApplyStore reads them first for the same purpose.
            this.AddEntry(StringTable.SettingValue05Key(), this.SettingValue05.ToString());
            this.AddEntry(StringTable.SettingValue06Key(), this.SettingValue06.ToString());
            // AddEntries writes the twenty-slot recentPaths array under its base key with
            // SettingValue05 and SettingValue06 passed along; TryGetEntries in ApplyStore reads it
            // back with the same three arguments.
            this.AddEntries(StringTable.RecentPathsKey(), this.recentPaths, this.SettingValue05, this.SettingValue06);
            // recentNames is written the same way as recentPaths, with the same two numbers, so
            // the two arrays are handled in step.
            this.AddEntries(StringTable.RecentNamesKey(), this.recentNames, this.SettingValue05, this.SettingValue06);
            // Colors are stored as their ToArgb integer, so opaque black is "-16777216". The key
            // set depends on UseBoldLabelsSetting: the Alt keys when it is on and the plain keys
            // when off, and ApplyStore picks with the same test.
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingAAltKey() : StringTable.ColorSettingAKey(), this.ColorSettingA.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingBAltKey() : StringTable.ColorSettingBKey(), this.ColorSettingB.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingCAltKey() : StringTable.ColorSettingCKey(), this.ColorSettingC.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingDAltKey() : StringTable.ColorSettingDKey(), this.ColorSettingD.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingEAltKey() : StringTable.ColorSettingEKey(), this.ColorSettingE.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingFAltKey() : StringTable.ColorSettingFKey(), this.ColorSettingF.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingGAltKey() : StringTable.ColorSettingGKey(), this.ColorSettingG.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingHAltKey() : StringTable.ColorSettingHKey(), this.ColorSettingH.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingIAltKey() : StringTable.ColorSettingIKey(), this.ColorSettingI.ToArgb().ToString());
            // The ten back colors follow the same Alt or plain key rule as the nine text colors
            // above, and also go out as ARGB integers.
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingAAltKey() : StringTable.BackColorSettingAKey(), this.BackColorSettingA.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingBAltKey() : StringTable.BackColorSettingBKey(), this.BackColorSettingB.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingCAltKey() : StringTable.BackColorSettingCKey(), this.BackColorSettingC.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingDAltKey() : StringTable.BackColorSettingDKey(), this.BackColorSettingD.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingEAltKey() : StringTable.BackColorSettingEKey(), this.BackColorSettingE.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingFAltKey() : StringTable.BackColorSettingFKey(), this.BackColorSettingF.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingGAltKey() : StringTable.BackColorSettingGKey(), this.BackColorSettingG.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingHAltKey() : StringTable.BackColorSettingHKey(), this.BackColorSettingH.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingIAltKey() : StringTable.BackColorSettingIKey(), this.BackColorSettingI.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingJAltKey() : StringTable.BackColorSettingJKey(), this.BackColorSettingJ.ToArgb().ToString());
            // Sixteen widths, matching columnWidths' length. The index is padded to two digits, so
            // index 7 is written under the base key followed by "07" and index 15 under "15".
            for (int k = 0; k < 16; k++)
            {
                // The base key is the Alt or plain column width key by UseBoldLabelsSetting, like
                // the colors, so the widths move between key sets together with them.
                this.AddEntry((this.UseBoldLabelsSetting ? StringTable.ColumnWidthAltKey() : StringTable.ColumnWidthKey()) + k.ToString().PadLeft(2, '0'), this.columnWidths[k].ToString());
            }
            // Back to single keys; each flag and number from here is written under its own
            // StringTable key.
            this.AddEntry(StringTable.SettingFlag40Key(), this.SettingFlag40 ? StringTable.OnText() : StringTable.OffText());
            // SettingValue07 through SettingValue22 go out in number order; ApplyStore reads them
            // in the same order with each current value as fallback.
            this.AddEntry(StringTable.SettingValue07Key(), this.SettingValue07.ToString());
            this.AddEntry(StringTable.SettingValue08Key(), this.SettingValue08.ToString());
            this.AddEntry(StringTable.SettingValue09Key(), this.SettingValue09.ToString());
            this.AddEntry(StringTable.SettingValue10Key(), this.SettingValue10.ToString());
            this.AddEntry(StringTable.SettingValue11Key(), this.SettingValue11.ToString());
            this.AddEntry(StringTable.SettingValue12Key(), this.SettingValue12.ToString());
            this.AddEntry(StringTable.SettingValue13Key(), this.SettingValue13.ToString());
            this.AddEntry(StringTable.SettingValue14Key(), this.SettingValue14.ToString());
            this.AddEntry(StringTable.SettingValue15Key(), this.SettingValue15.ToString());
            this.AddEntry(StringTable.SettingValue16Key(), this.SettingValue16.ToString());
            this.AddEntry(StringTable.SettingValue17Key(), this.SettingValue17.ToString());
            this.AddEntry(StringTable.SettingValue18Key(), this.SettingValue18.ToString());
            this.AddEntry(StringTable.SettingValue19Key(), this.SettingValue19.ToString());
            this.AddEntry(StringTable.SettingValue20Key(), this.SettingValue20.ToString());
            this.AddEntry(StringTable.SettingValue21Key(), this.SettingValue21.ToString());
            this.AddEntry(StringTable.SettingValue22Key(), this.SettingValue22.ToString());
            // Eight flags in a row, SettingFlag41 to SettingFlag48, each as the On or Off text.
            this.AddEntry(StringTable.SettingFlag41Key(), this.SettingFlag41 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag42Key(), this.SettingFlag42 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag43Key(), this.SettingFlag43 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag44Key(), this.SettingFlag44 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag45Key(), this.SettingFlag45 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag46Key(), this.SettingFlag46 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag47Key(), this.SettingFlag47 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag48Key(), this.SettingFlag48 ? StringTable.OnText() : StringTable.OffText());
            // SettingValue26 and SettingValue27 have non-zero initializers, which stay in force
            // only until a stored value replaces them.
            this.AddEntry(StringTable.SettingValue23Key(), this.SettingValue23.ToString());
            this.AddEntry(StringTable.SettingValue24Key(), this.SettingValue24.ToString());
            this.AddEntry(StringTable.SettingValue25Key(), this.SettingValue25.ToString());
            this.AddEntry(StringTable.SettingValue26Key(), this.SettingValue26.ToString());
            this.AddEntry(StringTable.SettingValue27Key(), this.SettingValue27.ToString());
            // A single flag between the numbered values and the view settings block.
            this.AddEntry(StringTable.ShowSplashSettingKey(), this.ShowSplashSetting ? StringTable.OnText() : StringTable.OffText());
            // DefaultViewSettings is flattened into one key per member. ApplyStore assigns each
            // member back in place, so the object held in the field is kept and only its members
            // change.
            this.AddEntry(StringTable.ColorSchemeValue1Key(), this.DefaultViewSettings.Layout.ToString());
            this.AddEntry(StringTable.ColorSchemeValue2Key(), this.DefaultViewSettings.Padding.ToString());
            this.AddEntry(StringTable.ColorSchemeValue3Key(), this.DefaultViewSettings.Gap.ToString());
            // Compact is the one flag in the numeric run of view settings and uses the On or Off
            // text like every other flag.
            this.AddEntry(StringTable.ColorSchemeFlag1Key(), this.DefaultViewSettings.Compact ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeValue4Key(), this.DefaultViewSettings.Margin.ToString());
            this.AddEntry(StringTable.ColorSchemeValue5Key(), this.DefaultViewSettings.Scale.ToString());
            this.AddEntry(StringTable.ColorSchemeValue6Key(), this.DefaultViewSettings.Quality.ToString());
            this.AddEntry(StringTable.ColorSchemeValue7Key(), this.DefaultViewSettings.Limit.ToString());
            this.AddEntry(StringTable.ColorSchemeValue8Key(), this.DefaultViewSettings.Brightness.ToString());
            this.AddEntry(StringTable.ColorSchemeValue9Key(), this.DefaultViewSettings.Contrast.ToString());
            this.AddEntry(StringTable.ColorSchemeValue10Key(), this.DefaultViewSettings.Saturation.ToString());
            this.AddEntry(StringTable.ColorSchemeValue11Key(), this.DefaultViewSettings.Tint.ToString());
            this.AddEntry(StringTable.ColorSchemeValue12Key(), this.DefaultViewSettings.Sharpness.ToString());
            this.AddEntry(StringTable.ColorSchemeValue13Key(), this.DefaultViewSettings.Warmth.ToString());
            // Exposure goes under the ColorSchemeValue15 key and Vibrance under
            // ColorSchemeValue14. The key numbers do not follow the field order, and ApplyStore
            // uses the same pairs, so neither line can be renumbered alone.
            this.AddEntry(StringTable.ColorSchemeValue15Key(), this.DefaultViewSettings.Exposure.ToString());
            this.AddEntry(StringTable.ColorSchemeValue14Key(), this.DefaultViewSettings.Vibrance.ToString());
            this.AddEntry(StringTable.ColorSchemeValue16Key(), this.DefaultViewSettings.Clarity.ToString());
            // The view settings' display flags follow, one On or Off key each.
            this.AddEntry(StringTable.ColorSchemeFlag2Key(), this.DefaultViewSettings.ShowIcons ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag3Key(), this.DefaultViewSettings.ShowLabels ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag4Key(), this.DefaultViewSettings.ShowSizes ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag5Key(), this.DefaultViewSettings.ShowDates ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag6Key(), this.DefaultViewSettings.ShowHidden ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag7Key(), this.DefaultViewSettings.ShowThumbs ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag8Key(), this.DefaultViewSettings.ShowFolders ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag9Key(), this.DefaultViewSettings.ShowExtensions ? StringTable.OnText() : StringTable.OffText());
            // ShowStatus takes the ColorSchemeFlag11 key and ShowPreviews ColorSchemeFlag10, again
            // out of number order and matched the same way in ApplyStore.
            this.AddEntry(StringTable.ColorSchemeFlag11Key(), this.DefaultViewSettings.ShowStatus ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag10Key(), this.DefaultViewSettings.ShowPreviews ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag12Key(), this.DefaultViewSettings.ShowToolbar ? StringTable.OnText() : StringTable.OffText());
            // SettingValue28 to SettingValue37 are written in order as decimal text.
            this.AddEntry(StringTable.SettingValue28Key(), this.SettingValue28.ToString());
            this.AddEntry(StringTable.SettingValue29Key(), this.SettingValue29.ToString());
            this.AddEntry(StringTable.SettingValue30Key(), this.SettingValue30.ToString());
            this.AddEntry(StringTable.SettingValue31Key(), this.SettingValue31.ToString());
            this.AddEntry(StringTable.SettingValue32Key(), this.SettingValue32.ToString());
            this.AddEntry(StringTable.SettingValue33Key(), this.SettingValue33.ToString());
            this.AddEntry(StringTable.SettingValue34Key(), this.SettingValue34.ToString());
            this.AddEntry(StringTable.SettingValue35Key(), this.SettingValue35.ToString());
            this.AddEntry(StringTable.SettingValue36Key(), this.SettingValue36.ToString());
            this.AddEntry(StringTable.SettingValue37Key(), this.SettingValue37.ToString());
            this.AddEntry(StringTable.SettingFlag49Key(), this.SettingFlag49 ? StringTable.OnText() : StringTable.OffText());
            // selectedIndex is stored as a number; nothing here checks it against any list length.
            this.AddEntry(StringTable.SelectedIndexKey(), this.selectedIndex.ToString());
            this.AddEntry(StringTable.SettingFlag50Key(), this.SettingFlag50 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag51Key(), this.SettingFlag51 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag52Key(), this.SettingFlag52 ? StringTable.OnText() : StringTable.OffText());
            // Per-view column state for the seven lists, array index 0 to 6: a position, widths A
            // to I, a visibility flag, eight column flags, a hidden flag and an order number, each
            // under its own view-numbered key.
            this.AddEntry(StringTable.View0ColumnPositionsKey(), this.columnPositions[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataAKey(), this.columnDataA[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataBKey(), this.columnDataB[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataCKey(), this.columnDataC[0].ToString());
            // For view 0 the E width is written before D and the G flag before F; each value has
            // its own key and the store is a dictionary, so the order of these lines does not
            // change what loads.
            this.AddEntry(StringTable.View0ColumnDataEKey(), this.columnDataE[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataDKey(), this.columnDataD[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataFKey(), this.columnDataF[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataGKey(), this.columnDataG[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataHKey(), this.columnDataH[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataIKey(), this.columnDataI[0].ToString());
            // The visibility and column flags use the On and Off texts; their arrays start all on,
            // so a view with none of these keys stored loads with every column shown.
            this.AddEntry(StringTable.View0VisibleKey(), this.visibleFlags[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsAKey(), this.columnFlagsA[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsBKey(), this.columnFlagsB[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsCKey(), this.columnFlagsC[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsDKey(), this.columnFlagsD[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsEKey(), this.columnFlagsE[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsGKey(), this.columnFlagsG[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsFKey(), this.columnFlagsF[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsHKey(), this.columnFlagsH[0] ? StringTable.OnText() : StringTable.OffText());
            // The hidden flag is false by default for every view, unlike the flags above.
            this.AddEntry(StringTable.View0HiddenKey(), this.columnHidden[0] ? StringTable.OnText() : StringTable.OffText());
            // The order number is written as an integer; it starts at 0 for every view.
            this.AddEntry(StringTable.View0OrderKey(), this.columnOrder[0].ToString());
            // View 1 repeats view 0's nineteen keys with index 1 into the same arrays.
            this.AddEntry(StringTable.View1ColumnPositionsKey(), this.columnPositions[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataAKey(), this.columnDataA[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataBKey(), this.columnDataB[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataCKey(), this.columnDataC[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataDKey(), this.columnDataD[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataEKey(), this.columnDataE[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataFKey(), this.columnDataF[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataGKey(), this.columnDataG[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataHKey(), this.columnDataH[1].ToString());
            this.AddEntry(StringTable.View1ColumnDataIKey(), this.columnDataI[1].ToString());
            this.AddEntry(StringTable.View1VisibleKey(), this.visibleFlags[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsAKey(), this.columnFlagsA[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsBKey(), this.columnFlagsB[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsCKey(), this.columnFlagsC[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsDKey(), this.columnFlagsD[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsEKey(), this.columnFlagsE[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsGKey(), this.columnFlagsG[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsFKey(), this.columnFlagsF[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1ColumnFlagsHKey(), this.columnFlagsH[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1HiddenKey(), this.columnHidden[1] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View1OrderKey(), this.columnOrder[1].ToString());
            // View 2's block; every array is indexed by the view number, so the same slot is used
            // in each array.
            this.AddEntry(StringTable.View2ColumnPositionsKey(), this.columnPositions[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataAKey(), this.columnDataA[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataBKey(), this.columnDataB[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataCKey(), this.columnDataC[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataDKey(), this.columnDataD[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataEKey(), this.columnDataE[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataFKey(), this.columnDataF[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataGKey(), this.columnDataG[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataHKey(), this.columnDataH[2].ToString());
            this.AddEntry(StringTable.View2ColumnDataIKey(), this.columnDataI[2].ToString());
            this.AddEntry(StringTable.View2VisibleKey(), this.visibleFlags[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsAKey(), this.columnFlagsA[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsBKey(), this.columnFlagsB[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsCKey(), this.columnFlagsC[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsDKey(), this.columnFlagsD[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsEKey(), this.columnFlagsE[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsGKey(), this.columnFlagsG[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsFKey(), this.columnFlagsF[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2ColumnFlagsHKey(), this.columnFlagsH[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2HiddenKey(), this.columnHidden[2] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View2OrderKey(), this.columnOrder[2].ToString());
            // View 3's block, built the same way as the views before it.
            this.AddEntry(StringTable.View3ColumnPositionsKey(), this.columnPositions[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataAKey(), this.columnDataA[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataBKey(), this.columnDataB[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataCKey(), this.columnDataC[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataDKey(), this.columnDataD[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataEKey(), this.columnDataE[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataFKey(), this.columnDataF[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataGKey(), this.columnDataG[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataHKey(), this.columnDataH[3].ToString());
            this.AddEntry(StringTable.View3ColumnDataIKey(), this.columnDataI[3].ToString());
            this.AddEntry(StringTable.View3VisibleKey(), this.visibleFlags[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsAKey(), this.columnFlagsA[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsBKey(), this.columnFlagsB[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsCKey(), this.columnFlagsC[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsDKey(), this.columnFlagsD[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsEKey(), this.columnFlagsE[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsGKey(), this.columnFlagsG[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsFKey(), this.columnFlagsF[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3ColumnFlagsHKey(), this.columnFlagsH[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3HiddenKey(), this.columnHidden[3] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View3OrderKey(), this.columnOrder[3].ToString());
            // View 4's block.
            this.AddEntry(StringTable.View4ColumnPositionsKey(), this.columnPositions[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataAKey(), this.columnDataA[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataBKey(), this.columnDataB[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataCKey(), this.columnDataC[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataDKey(), this.columnDataD[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataEKey(), this.columnDataE[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataFKey(), this.columnDataF[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataGKey(), this.columnDataG[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataHKey(), this.columnDataH[4].ToString());
            this.AddEntry(StringTable.View4ColumnDataIKey(), this.columnDataI[4].ToString());
            this.AddEntry(StringTable.View4VisibleKey(), this.visibleFlags[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsAKey(), this.columnFlagsA[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsBKey(), this.columnFlagsB[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsCKey(), this.columnFlagsC[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsDKey(), this.columnFlagsD[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsEKey(), this.columnFlagsE[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsGKey(), this.columnFlagsG[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsFKey(), this.columnFlagsF[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4ColumnFlagsHKey(), this.columnFlagsH[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4HiddenKey(), this.columnHidden[4] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View4OrderKey(), this.columnOrder[4].ToString());
            // View 5's block.
            this.AddEntry(StringTable.View5ColumnPositionsKey(), this.columnPositions[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataAKey(), this.columnDataA[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataBKey(), this.columnDataB[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataCKey(), this.columnDataC[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataDKey(), this.columnDataD[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataEKey(), this.columnDataE[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataFKey(), this.columnDataF[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataGKey(), this.columnDataG[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataHKey(), this.columnDataH[5].ToString());
            this.AddEntry(StringTable.View5ColumnDataIKey(), this.columnDataI[5].ToString());
            this.AddEntry(StringTable.View5VisibleKey(), this.visibleFlags[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsAKey(), this.columnFlagsA[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsBKey(), this.columnFlagsB[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsCKey(), this.columnFlagsC[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsDKey(), this.columnFlagsD[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsEKey(), this.columnFlagsE[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsGKey(), this.columnFlagsG[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsFKey(), this.columnFlagsF[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5ColumnFlagsHKey(), this.columnFlagsH[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5HiddenKey(), this.columnHidden[5] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View5OrderKey(), this.columnOrder[5].ToString());
            // View 6 is the last slot of each seven-entry array; another view would need longer
            // arrays, new keys here and matching reads in ApplyStore.
            this.AddEntry(StringTable.View6ColumnPositionsKey(), this.columnPositions[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataAKey(), this.columnDataA[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataBKey(), this.columnDataB[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataCKey(), this.columnDataC[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataDKey(), this.columnDataD[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataEKey(), this.columnDataE[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataFKey(), this.columnDataF[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataGKey(), this.columnDataG[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataHKey(), this.columnDataH[6].ToString());
            this.AddEntry(StringTable.View6ColumnDataIKey(), this.columnDataI[6].ToString());
            this.AddEntry(StringTable.View6VisibleKey(), this.visibleFlags[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsAKey(), this.columnFlagsA[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsBKey(), this.columnFlagsB[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsCKey(), this.columnFlagsC[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsDKey(), this.columnFlagsD[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsEKey(), this.columnFlagsE[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsGKey(), this.columnFlagsG[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsFKey(), this.columnFlagsF[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6ColumnFlagsHKey(), this.columnFlagsH[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6HiddenKey(), this.columnHidden[6] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View6OrderKey(), this.columnOrder[6].ToString());
            // After the views come four more numbered values and the A group of font and color
            // settings.
            this.AddEntry(StringTable.SettingValue38Key(), this.SettingValue38.ToString());
            this.AddEntry(StringTable.SettingValue39Key(), this.SettingValue39.ToString());
            this.AddEntry(StringTable.SettingValue40Key(), this.SettingValue40.ToString());
            this.AddEntry(StringTable.SettingValue41Key(), this.SettingValue41.ToString());
            // FontSizeSettingA is a separate stored integer, not the size of FontSettingA, whose
            // own size key is written a few lines below.
            this.AddEntry(StringTable.FontSizeSettingAKey(), this.FontSizeSettingA.ToString());
            this.AddEntry(StringTable.ShowToolbarSettingKey(), this.ShowToolbarSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowLegendSettingKey(), this.ShowLegendSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag53Key(), this.SettingFlag53 ? StringTable.OnText() : StringTable.OffText());
            // The A fore and back colors use the same Alt or plain key rule as the color block
            // above.
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingAAltKey() : StringTable.ForeColorSettingAKey(), this.ForeColorSettingA.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingKAltKey() : StringTable.BackColorSettingKKey(), this.BackColorSettingK.ToArgb().ToString());
            // FontSettingA takes three keys like baseFont; its style goes out as the FontStyle
            // number.
            this.AddEntry(StringTable.FontSettingANameKey(), this.FontSettingA.Name);
            this.AddEntry(StringTable.FontSettingASizeKey(), this.FontSettingA.Size.ToString());
            this.AddEntry(StringTable.FontSettingAStyleKey(), this.FontSettingA.Style.GetHashCode().ToString());
            // Two flags that sit between the A and B font settings.
            this.AddEntry(StringTable.ShowTimestampSettingKey(), this.ShowTimestampSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHeaderSettingKey(), this.ShowHeaderSetting ? StringTable.OnText() : StringTable.OffText());
            // FontSettingB, stored as name, size and style.
            this.AddEntry(StringTable.FontSettingBNameKey(), this.FontSettingB.Name);
            this.AddEntry(StringTable.FontSettingBSizeKey(), this.FontSettingB.Size.ToString());
            this.AddEntry(StringTable.FontSettingBStyleKey(), this.FontSettingB.Style.GetHashCode().ToString());
            // FontSizeSettingB is its own integer with its own key; its initializer stays only
            // when no value is stored.
            this.AddEntry(StringTable.FontSizeSettingBKey(), this.FontSizeSettingB.ToString());
            this.AddEntry(StringTable.SettingValue42Key(), this.SettingValue42.ToString());
            // Two more flags before the C group.
            this.AddEntry(StringTable.SettingFlag54Key(), this.SettingFlag54 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag55Key(), this.SettingFlag55 ? StringTable.OnText() : StringTable.OffText());
            // The C group: a size number, a fore and a back color under Alt or plain keys, and a
            // three-key font.
            this.AddEntry(StringTable.FontSizeSettingCKey(), this.FontSizeSettingC.ToString());
            // The C group's colors are picked with UseBoldLabelsSetting as the other colors are.
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingBAltKey() : StringTable.ForeColorSettingBKey(), this.ForeColorSettingB.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingLAltKey() : StringTable.BackColorSettingLKey(), this.BackColorSettingL.ToArgb().ToString());
            // FontSettingC is written as name, size and FontStyle number.
            this.AddEntry(StringTable.FontSettingCNameKey(), this.FontSettingC.Name);
            this.AddEntry(StringTable.FontSettingCSizeKey(), this.FontSettingC.Size.ToString());
            this.AddEntry(StringTable.FontSettingCStyleKey(), this.FontSettingC.Style.GetHashCode().ToString());
            // Single values and flags follow in the order ApplyStore reads them.
            this.AddEntry(StringTable.SettingValue43Key(), this.SettingValue43.ToString());
            this.AddEntry(StringTable.SettingFlag56Key(), this.SettingFlag56 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue44Key(), this.SettingValue44.ToString());
            this.AddEntry(StringTable.SettingValue45Key(), this.SettingValue45.ToString());
            this.AddEntry(StringTable.SettingValue46Key(), this.SettingValue46.ToString());
            this.AddEntry(StringTable.SettingValue47Key(), this.SettingValue47.ToString());
            this.AddEntry(StringTable.SettingValue48Key(), this.SettingValue48.ToString());
            this.AddEntry(StringTable.SettingValue49Key(), this.SettingValue49.ToString());
            // SettingFlag57 to SettingFlag65, nine flags in a row.
            this.AddEntry(StringTable.SettingFlag57Key(), this.SettingFlag57 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag58Key(), this.SettingFlag58 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag59Key(), this.SettingFlag59 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag60Key(), this.SettingFlag60 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag61Key(), this.SettingFlag61 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag62Key(), this.SettingFlag62 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag63Key(), this.SettingFlag63 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag64Key(), this.SettingFlag64 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag65Key(), this.SettingFlag65 ? StringTable.OnText() : StringTable.OffText());
            // Numbers and flags alternate here; each key is independent, so their order affects
            // only the layout of the file.
            this.AddEntry(StringTable.SettingValue50Key(), this.SettingValue50.ToString());
            this.AddEntry(StringTable.SettingValue51Key(), this.SettingValue51.ToString());
            this.AddEntry(StringTable.SettingFlag66Key(), this.SettingFlag66 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag67Key(), this.SettingFlag67 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag68Key(), this.SettingFlag68 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag69Key(), this.SettingFlag69 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue52Key(), this.SettingValue52.ToString());
            this.AddEntry(StringTable.SettingFlag70Key(), this.SettingFlag70 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue53Key(), this.SettingValue53.ToString());
            this.AddEntry(StringTable.SettingFlag71Key(), this.SettingFlag71 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag72Key(), this.SettingFlag72 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue54Key(), this.SettingValue54.ToString());
            this.AddEntry(StringTable.SettingValue55Key(), this.SettingValue55.ToString());
            this.AddEntry(StringTable.SettingValue56Key(), this.SettingValue56.ToString());
            this.AddEntry(StringTable.SettingFlag73Key(), this.SettingFlag73 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue57Key(), this.SettingValue57.ToString());
            // SettingValue59 is written before SettingValue58, and ApplyStore keeps the same
            // order; each has its own key, so the swap changes nothing that loads.
            this.AddEntry(StringTable.SettingValue59Key(), this.SettingValue59.ToString());
            this.AddEntry(StringTable.SettingValue58Key(), this.SettingValue58.ToString());
            this.AddEntry(StringTable.SettingValue60Key(), this.SettingValue60.ToString());
            this.AddEntry(StringTable.SettingValue61Key(), this.SettingValue61.ToString());
            this.AddEntry(StringTable.SettingValue62Key(), this.SettingValue62.ToString());
            this.AddEntry(StringTable.SettingValue63Key(), this.SettingValue63.ToString());
            this.AddEntry(StringTable.SettingValue64Key(), this.SettingValue64.ToString());
            // SettingFlag74 to SettingFlag86, thirteen flags in a row.
            this.AddEntry(StringTable.SettingFlag74Key(), this.SettingFlag74 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag75Key(), this.SettingFlag75 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag76Key(), this.SettingFlag76 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag77Key(), this.SettingFlag77 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag78Key(), this.SettingFlag78 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag79Key(), this.SettingFlag79 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag80Key(), this.SettingFlag80 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag81Key(), this.SettingFlag81 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag82Key(), this.SettingFlag82 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag83Key(), this.SettingFlag83 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag84Key(), this.SettingFlag84 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag85Key(), this.SettingFlag85 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag86Key(), this.SettingFlag86 ? StringTable.OnText() : StringTable.OffText());
            // Values and flags alternate again up to the D group.
            this.AddEntry(StringTable.SettingValue65Key(), this.SettingValue65.ToString());
            this.AddEntry(StringTable.SettingFlag87Key(), this.SettingFlag87 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue66Key(), this.SettingValue66.ToString());
            this.AddEntry(StringTable.SettingFlag88Key(), this.SettingFlag88 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag89Key(), this.SettingFlag89 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue67Key(), this.SettingValue67.ToString());
            this.AddEntry(StringTable.SettingValue68Key(), this.SettingValue68.ToString());
            this.AddEntry(StringTable.SettingFlag90Key(), this.SettingFlag90 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag91Key(), this.SettingFlag91 ? StringTable.OnText() : StringTable.OffText());
            // The D group: a size number, two colors under Alt or plain keys and a three-key font,
            // like groups B and C.
            this.AddEntry(StringTable.FontSizeSettingDKey(), this.FontSizeSettingD.ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingCAltKey() : StringTable.ForeColorSettingCKey(), this.ForeColorSettingC.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingMAltKey() : StringTable.BackColorSettingMKey(), this.BackColorSettingM.ToArgb().ToString());
            // FontSettingD's three keys, with the style as its FontStyle number.
            this.AddEntry(StringTable.FontSettingDNameKey(), this.FontSettingD.Name);
            this.AddEntry(StringTable.FontSettingDSizeKey(), this.FontSettingD.Size.ToString());
            this.AddEntry(StringTable.FontSettingDStyleKey(), this.FontSettingD.Style.GetHashCode().ToString());
            // Three values and then a long run of flags, SettingFlag92 to SettingFlag104.
            this.AddEntry(StringTable.SettingValue69Key(), this.SettingValue69.ToString());
            this.AddEntry(StringTable.SettingValue70Key(), this.SettingValue70.ToString());
            this.AddEntry(StringTable.SettingValue71Key(), this.SettingValue71.ToString());
            this.AddEntry(StringTable.SettingFlag92Key(), this.SettingFlag92 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag93Key(), this.SettingFlag93 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag94Key(), this.SettingFlag94 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag95Key(), this.SettingFlag95 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag96Key(), this.SettingFlag96 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag97Key(), this.SettingFlag97 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag98Key(), this.SettingFlag98 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag99Key(), this.SettingFlag99 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag100Key(), this.SettingFlag100 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag101Key(), this.SettingFlag101 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag102Key(), this.SettingFlag102 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag103Key(), this.SettingFlag103 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag104Key(), this.SettingFlag104 ? StringTable.OnText() : StringTable.OffText());
            // Numbers and flags alternate once more before the E group.
            this.AddEntry(StringTable.SettingValue72Key(), this.SettingValue72.ToString());
            this.AddEntry(StringTable.SettingFlag105Key(), this.SettingFlag105 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue73Key(), this.SettingValue73.ToString());
            this.AddEntry(StringTable.SettingFlag106Key(), this.SettingFlag106 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag107Key(), this.SettingFlag107 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag108Key(), this.SettingFlag108 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag109Key(), this.SettingFlag109 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue74Key(), this.SettingValue74.ToString());
            // The E group has a size number and a font but no color pair, unlike groups A to D.
            this.AddEntry(StringTable.FontSizeSettingEKey(), this.FontSizeSettingE.ToString());
            this.AddEntry(StringTable.FontSettingENameKey(), this.FontSettingE.Name);
            this.AddEntry(StringTable.FontSettingESizeKey(), this.FontSettingE.Size.ToString());
            // FontSettingE's style goes out as its FontStyle number, as for the other fonts.
            this.AddEntry(StringTable.FontSettingEStyleKey(), this.FontSettingE.Style.GetHashCode().ToString());
            // The root entry's value text is written as it is; ApplyStore puts it back into
            // rootEntry.Data.Value without replacing the Data object.
            this.AddEntry(StringTable.RootEntryKey(), this.rootEntry.Data.Value);
            // SelectedCapacity and ListCountCurrent are plain numbers; ListCountCurrent also sets
            // how many SelectedNames are written further down.
            this.AddEntry(StringTable.SelectedCapacityKey(), this.SelectedCapacity.ToString());
            this.AddEntry(StringTable.ListCountCurrentKey(), this.ListCountCurrent.ToString());
            // DefaultScale is stored member by member: Kind as a number, the marks and symbols as
            // text, and the single-step, prefix and halves options as flags.
            this.AddEntry(StringTable.SchemeNumber1Key(), this.DefaultScale.Kind.ToString());
            this.AddEntry(StringTable.SchemeText1Key(), this.DefaultScale.Level2Mark);
            this.AddEntry(StringTable.SchemeText2Key(), this.DefaultScale.Value2);
            this.AddEntry(StringTable.SchemeFlag1Key(), this.DefaultScale.Level2SingleStep ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeText3Key(), this.DefaultScale.Level2Break);
            this.AddEntry(StringTable.SchemeText4Key(), this.DefaultScale.Level3Symbol);
            this.AddEntry(StringTable.SchemeFlag2Key(), this.DefaultScale.Level3SingleStep ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag3Key(), this.DefaultScale.Level3Prefix ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag4Key(), this.DefaultScale.Level3Halves ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeText5Key(), this.DefaultScale.Level4Symbol);
            this.AddEntry(StringTable.SchemeFlag5Key(), this.DefaultScale.Level4SingleStep ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag6Key(), this.DefaultScale.Level4Prefix ? StringTable.OnText() : StringTable.OffText());
            // Ten Level4 labels under the base key plus an unpadded digit, "0" to "9";
            // Level4Labels must hold at least ten items or the indexer throws.
            for (int l = 0; l < 10; l++)
            {
                this.AddEntry(StringTable.SchemeTexts1Key() + l.ToString(), this.DefaultScale.Level4Labels[l]);
            }
            // The Level5 members, then the Level1 symbol and three more flags.
            this.AddEntry(StringTable.SchemeText6Key(), this.DefaultScale.Level5Symbol);
            this.AddEntry(StringTable.SchemeFlag7Key(), this.DefaultScale.Level5SingleStep ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag8Key(), this.DefaultScale.Level5Prefix ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag9Key(), this.DefaultScale.Level5Halves ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeText7Key(), this.DefaultScale.Level5HalfMark);
            this.AddEntry(StringTable.SchemeText8Key(), this.DefaultScale.Level1Symbol);
            this.AddEntry(StringTable.SchemeFlag10Key(), this.DefaultScale.Value19 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag11Key(), this.DefaultScale.Value20 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag12Key(), this.DefaultScale.Level0SingleStep ? StringTable.OnText() : StringTable.OffText());
            // Ten Level0 labels under their own base key, with the same unpadded digits "0" to
            // "9".
            for (int m = 0; m < 10; m++)
            {
                this.AddEntry(StringTable.SchemeTexts2Key() + m.ToString(), this.DefaultScale.Level0Labels[m]);
            }
            // SelectedPath holds whatever SaveDefaultPath last set, written as plain text without
            // token replacement.
            this.AddEntry(StringTable.SelectedPathKey(), this.SelectedPath);
            // DefaultSettings becomes one flag, two numbers and seven text keys; ApplyStore
            // assigns them back into the same object.
            this.AddEntry(StringTable.ExtraFlag1Key(), this.DefaultSettings.ScanEnabled ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ExtraNumber1Key(), this.DefaultSettings.Priority.ToString());
            this.AddEntry(StringTable.ExtraNumber2Key(), this.DefaultSettings.Mode.ToString());
            // The base directory is stored as it is, without the app path token swap applied to
            // other paths.
            this.AddEntry(StringTable.ExtraText1Key(), this.DefaultSettings.BaseDirectory);
            this.AddEntry(StringTable.ExtraText2Key(), this.DefaultSettings.PrimaryEntries);
            this.AddEntry(StringTable.ExtraText3Key(), this.DefaultSettings.SecondaryEntries);
            this.AddEntry(StringTable.ExtraText4Key(), this.DefaultSettings.TertiaryEntries);
            this.AddEntry(StringTable.ExtraText5Key(), this.DefaultSettings.QuaternaryEntries);
            this.AddEntry(StringTable.ExtraText6Key(), this.DefaultSettings.QuinaryEntries);
            this.AddEntry(StringTable.ExtraText7Key(), this.DefaultSettings.SenaryEntries);
            // Two flags before the recent items list.
            this.AddEntry(StringTable.SettingFlag110Key(), this.SettingFlag110 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag111Key(), this.SettingFlag111 ? StringTable.OnText() : StringTable.OffText());
            // The count goes first so the loader knows how many recent item keys to read.
            this.AddEntry(StringTable.RecentListCountKey(), this.RecentListCount.ToString());
            // Each recent item's key is the base key and the bare index, which matches the width 0
            // that ApplyStore passes to GetList; RecentItems must hold at least RecentListCount
            // items.
            for (int n = 0; n < this.RecentListCount; n++)
            {
                this.AddEntry(StringTable.RecentItemKey() + n.ToString(), this.RecentItems[n].ToString());
            }
            // Only the first 20 pending entries are saved: with 25 in the list, the count written
            // is 20 and indexes 0 to 19 follow. The capped number is also left in pendingCount.
            this.pendingCount = this.pendingEntries.Count;
            if (this.pendingCount > 20)
            {
                this.pendingCount = 20;
            }
            this.AddEntry(StringTable.PendingCountKey(), this.pendingCount.ToString());
            // Pending entry keys use the bare index, matching width 0 on load.
            for (int i = 0; i < this.pendingCount; i++)
            {
                this.AddEntry(StringTable.PendingEntryKey() + i.ToString(), this.pendingEntries[i].ToString());
            }
            // The path box text is stored with the data folder's parent replaced by the app path
            // token; ApplyStore reverses the replacement when it fills the box again.
            this.AddEntry(StringTable.PathTextKey(), fenbeTix.fenbeTix.ReplaceLimited(this.pathTextBox.Text, rootPath, StringTable.AppPathToken(), 1, true));
            // Each checked loader takes a name and an enabled flag, indexed with three digits, so
            // loader 4 uses "004" after each base key.
            this.AddEntry(StringTable.CheckedNameCountKey(), this.CheckedNames.Count.ToString());
            for (int i = 0; i < this.CheckedNames.Count; i++)
            {
                // Both values come from ItemSettings, so every name in CheckedNames must be a key
                // there; a name that is not throws KeyNotFoundException.
                this.AddEntry(StringTable.CheckedNameKey() + i.ToString().PadLeft(3, '0'), ItemSettings[this.CheckedNames[i]].DisplayName);
                this.AddEntry(StringTable.CheckedEnabledKey() + i.ToString().PadLeft(3, '0'), ItemSettings[this.CheckedNames[i]].IsEnabled ? StringTable.OnText() : StringTable.OffText());
            }
            // A single flag between the loader list and the selected names.
            this.AddEntry(StringTable.ShowSidebarSettingKey(), this.ShowSidebarSetting ? StringTable.OnText() : StringTable.OffText());
            // ListCountCurrent, written earlier, sets how many SelectedNames are stored; the list
            // must hold at least that many.
            for (int i = 0; i < this.ListCountCurrent; i++)
            {
                this.AddEntry(StringTable.ListValueKey() + i.ToString(), this.SelectedNames[i].ToString());
            }
            // A flag before the recent files map.
            this.AddEntry(StringTable.SettingFlag112Key(), this.SettingFlag112 ? StringTable.OnText() : StringTable.OffText());
            // The count written is the full number of keys, while the loop below stops at 100
            // pairs; ApplyStore also reads at most 100.
            this.AddEntry(StringTable.OrderedSettingCountKey(), this.RecentFiles.Keys.Count.ToString());
            // keyIndex numbers the pairs from 0 in the map's enumeration order, with no padding.
            int keyIndex = 0;
            foreach (string key in this.RecentFiles.Keys)
            {
                this.AddEntry(StringTable.OrderedSettingNameKey() + keyIndex.ToString(), key);
                // Each value is cast to string, so every value kept in RecentFiles has to be a
                // string.
                this.AddEntry(StringTable.OrderedSettingValueKey() + keyIndex.ToString(), (string)this.RecentFiles[key]);
                keyIndex++;
                // Stops after the hundredth pair, the one with keyIndex 99.
                if (keyIndex >= 100)
                {
                    break;
                }
            }
            // A single number before the selected items.
            this.AddEntry(StringTable.SettingValue75Key(), this.SettingValue75.ToString());
            // The selected items have no count key; ApplyStore reads indexes from 000000 up until
            // a path key is missing, so the indexes here must run without gaps, which the counter
            // gives.
            int entryIndex = 0;
            using (List<ClassDataControl.NodeEntry>.Enumerator enumerator = this.SelectedItems.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ClassDataControl.NodeEntry entry = enumerator.Current;
                    // Six keys per entry with a six-digit index; entry 12 writes its path under
                    // the path key followed by "000012".
                    this.AddEntry(StringTable.SelectedItemPathKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Path);
                    this.AddEntry(StringTable.SelectedItemExpandedKey() + entryIndex.ToString().PadLeft(6, '0'), entry.IsExpanded ? StringTable.OnText() : StringTable.OffText());
                    // The stamp and the tag number are written as numbers and read back as
                    // unsigned longs through GetULong.
                    this.AddEntry(StringTable.SelectedItemStampKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Stamp.ToString());
                    this.AddEntry(StringTable.SelectedItemTagNumberKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.Id.ToString());
                    // The tag's checked state and text are stored per entry next to the entry's
                    // own path and expanded flag.
                    this.AddEntry(StringTable.SelectedItemTagFlagKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.IsChecked ? StringTable.OnText() : StringTable.OffText());
                    this.AddEntry(StringTable.SelectedItemTagTextKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.Path);
                    entryIndex++;
                }
            }
            // ItemCount sets how many source names and paths are written; both lists must hold at
            // least that many.
            this.AddEntry(StringTable.ItemCountKey(), this.ItemCount.ToString());
            for (int i = 0; i < this.ItemCount; i++)
            {
                // The index is padded to two digits, so item 3 is stored under the base keys
                // followed by "03".
                this.AddEntry(StringTable.SourceNameKey() + i.ToString().PadLeft(2, '0'), this.SourceNames[i]);
                // Each source path gets the same token replacement as the path box.
                this.AddEntry(StringTable.SourcePathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.SourcePaths[i], rootPath, StringTable.AppPathToken(), 1, true));
            }
            // A flag and a number before the source and target records.
            this.AddEntry(StringTable.SettingFlag113Key(), this.SettingFlag113 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue76Key(), this.SettingValue76.ToString());
            // Source items have a count key and four keys per item with a two-digit index;
            // GetRecords in ApplyStore reads them back through the same key names.
            this.AddEntry(StringTable.SourceItemCountKey(), this.SourceItems.Count.ToString());
            for (int i = 0; i < this.SourceItems.Count; i++)
            {
                this.AddEntry(StringTable.SourceItemKindKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].Id.ToString());
                this.AddEntry(StringTable.SourceItemNameKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].Name);
                // IsHidden is written under the SourceItemEnabled key, and GetRecords reads that
                // key back as its hidden flag, so the value round-trips through the same key.
                this.AddEntry(StringTable.SourceItemEnabledKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].IsHidden ? StringTable.OnText() : StringTable.OffText());
                // Record paths are stored with the parent folder replaced by the token, like the
                // other paths.
                this.AddEntry(StringTable.SourceItemPathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.SourceItems[i].Path, rootPath, StringTable.AppPathToken(), 1, true));
            }
            // Target items use the same layout as source items under their own keys.
            this.AddEntry(StringTable.TargetItemCountKey(), this.TargetItems.Count.ToString());
            for (int i = 0; i < this.TargetItems.Count; i++)
            {
                this.AddEntry(StringTable.TargetItemKindKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].Id.ToString());
                this.AddEntry(StringTable.TargetItemNameKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].Name);
                // As for the source items, IsHidden goes under the Enabled key and is read back
                // from it as the hidden flag.
                this.AddEntry(StringTable.TargetItemEnabledKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].IsHidden ? StringTable.OnText() : StringTable.OffText());
                this.AddEntry(StringTable.TargetItemPathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.TargetItems[i].Path, rootPath, StringTable.AppPathToken(), 1, true));
            }
            this.AddEntry(StringTable.SettingValue77Key(), this.SettingValue77.ToString());
            // The pending names are written only while SettingFlag114 is on; ApplyStore reads them
            // only when the loaded flag is on, so a file saved with it off leaves PendingNames as
            // it was.
            this.AddEntry(StringTable.SettingFlag114Key(), this.SettingFlag114 ? StringTable.OnText() : StringTable.OffText());
            if (this.SettingFlag114)
            {
                this.AddEntry(StringTable.PendingNameCountKey(), this.PendingNames.Count.ToString());
                for (int i = 0; i < this.PendingNames.Count; i++)
                {
                    // Pending names use a three-digit index, as the loaders do.
                    this.AddEntry(StringTable.PendingNameKey() + i.ToString().PadLeft(3, '0'), this.PendingNames[i]);
                }
            }
            // RecentNameValue gets the token replacement; RecentPathValue two lines below is
            // stored as it is.
            this.AddEntry(StringTable.RecentNameValueKey(), fenbeTix.fenbeTix.ReplaceLimited(this.RecentNameValue, rootPath, StringTable.AppPathToken(), 1, true));
            this.AddEntry(StringTable.ShowRecentFlagAKey(), this.ShowRecentFlagA ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowRecentFlagBKey(), this.ShowRecentFlagB ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.RecentPathValueKey(), this.RecentPathValue);
            // Two plain numbers after the recent values.
            this.AddEntry(StringTable.RecentSizeValueKey(), this.RecentSizeValue.ToString());
            this.AddEntry(StringTable.ViewModeIndexKey(), this.ViewModeIndex.ToString());
            // These three values are scrambled by EncodeValue with StringTable.EncodeKey(), so the
            // file holds their Base64 form; machineName between them is stored as plain text.
            this.AddEntry(StringTable.TodayLabelKey(), this.EncodeValue(this.todayLabel, StringTable.EncodeKey()));
            this.AddEntry(StringTable.MachineNameKey(), this.machineName);
            this.AddEntry(StringTable.OsLabelKey(), this.EncodeValue(this.osLabel, StringTable.EncodeKey()));
            this.AddEntry(StringTable.SessionKeyKey(), this.EncodeValue(this.sessionKey, StringTable.EncodeKey()));
            // The last three single flags; SettingFlag116 starts on, unlike the others.
            this.AddEntry(StringTable.SettingFlag115Key(), this.SettingFlag115 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag116Key(), this.SettingFlag116 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag117Key(), this.SettingFlag117 ? StringTable.OnText() : StringTable.OffText());
            // The window's remaining settings are added last, under their field names instead of
            // StringTable keys.
            this.AddWindowEntries();
            // The store is complete here; its written result is the method's result.
            return this.WriteStore();
        }

        /// <summary>The settings file; a command-line argument can point it elsewhere.</summary>
        public string DatabasePath = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".settings");
        /// <summary>The data folder; paths under its parent are stored relative to it.</summary>
        public string DataFolder = Application.StartupPath;
        /// <summary>The version of the program that wrote the settings file.</summary>
        public int Version;
        /// <summary>
        /// Written as its integer value and read back by casting to SortOrder.
        /// </summary>
        public SortOrder SortDirection = SortOrder.Ascending;
        /// <summary>
        /// This object and the two below are saved and loaded member by member; ApplyStore assigns
        /// into their members and keeps the instances.
        /// </summary>
        public CommandMenuItem DefaultScale = new CommandMenuItem();
        public UpdateSettings DefaultSettings = new UpdateSettings();
        public ViewSettings DefaultViewSettings = new ViewSettings();
        /// <summary>
        /// Saved under the ReplaceOnDrop key; FillReport explains which value is written.
        /// </summary>
        public bool replaceOnDrop;
        /// <summary>
        /// Picks the Alt or plain keys for the colors and column widths. Load sets it from the
        /// ReplaceOnDrop key before ApplyStore runs, so the matching key set is read.
        /// </summary>
        public bool UseBoldLabelsSetting;
        /// <summary>
        /// Twenty slots each, written and read as blocks by AddEntries and TryGetEntries together
        /// with SettingValue05 and SettingValue06.
        /// </summary>
        public string[] recentPaths = new string[20];
        public string[] recentNames = new string[20];
        /// <summary>
        /// Sixteen entries, one per saved column width; the save and load loops both use 16 as
        /// their bound.
        /// </summary>
        public int[] columnWidths = new int[16];
        /// <summary>
        /// Saved with RecentListCount entries, so that count must not exceed this list's length.
        /// </summary>
        public List<string> RecentItems = new List<string>();
        /// <summary>
        /// Only the first 20 entries are saved; pendingCount records how many were.
        /// </summary>
        public List<string> pendingEntries = new List<string>();
        /// <summary>
        /// Saved and loaded only while SettingFlag114 is on.
        /// </summary>
        public List<string> PendingNames = new List<string>();
        /// <summary>
        /// Names looked up in ItemSettings when saving; ApplyLoaderStates replaces the list after
        /// loading.
        /// </summary>
        public List<string> CheckedNames = new List<string>();
        /// <summary>
        /// Saved with ListCountCurrent entries, each under the bare index.
        /// </summary>
        public List<string> SelectedNames = new List<string>();
        /// <summary>
        /// Paired by index with SourcePaths; ItemCount sets how many of each are saved.
        /// </summary>
        public List<string> SourceNames = new List<string>();
        /// <summary>
        /// Stored with the data folder's parent replaced by the token; ApplyStore swaps it back for
        /// every entry.
        /// </summary>
        public List<string> SourcePaths = new List<string>();
        /// <summary>
        /// Source and target records keep their own counts and are saved with a two-digit index.
        /// </summary>
        public List<Record> SourceItems = new List<Record>();
        public List<Record> TargetItems = new List<Record>();
        // The class tree edited in the dialog; its first entry is the root, which the tree needs
        // even when nothing has been added yet.
        public List<ClassDataControl.NodeEntry> SelectedItems = new List<ClassDataControl.NodeEntry>() { new ClassDataControl.NodeEntry(1, ClassDataControl.KindLabels[1], true, 0, 0, false, StringTable.GetString0()), new ClassDataControl.NodeEntry(0, StringTable.GetString0(), false, 0, 0, false, StringTable.GetString0()) };
        /// <summary>
        /// Keyed by loader name. FillReport looks up each CheckedNames entry here, and
        /// ApplyLoaderStates sets IsEnabled on the entries it finds.
        /// </summary>
        public Dictionary<string, ShellUtils.FileItem> ItemSettings = new Dictionary<string, ShellUtils.FileItem>();
        public Dictionary<string, Record> ItemsByName = new Dictionary<string, Record>();
        public Dictionary<string, Record> ItemsByKey = new Dictionary<string, Record>();
        /// <summary>
        /// Only its Data.Value is saved, as text.
        /// </summary>
        public StoredEntry rootEntry = new StoredEntry();
        /// <summary>
        /// These three are saved through EncodeValue and decoded on load; a missing key decodes
        /// back to the value already held.
        /// </summary>
        public string todayLabel = StringTable.GetString0();
        public string osLabel = StringTable.GetString0();
        public string sessionKey = StringTable.GetString0();
        public int ListCapacityCurrent;
        public int RecentListMaxCount;
        public int RecentCapacity = 16;
        public int SelectedRowIndex = -1;
        public int SaveCounter;
        public bool HasUnsavedChanges;
        public bool IsLoading;
        public bool SuppressChangeEvents;
        /// <summary>
        /// The store shared by FillReport, WriteStore, ReadStore and the Get methods. Values are
        /// objects, but WriteStore writes only the string ones and ReadStore puts back strings
        /// only.
        /// </summary>
        private Dictionary<string, object> entries = new Dictionary<string, object>();
        public bool FeatureFlagOne;
        public bool FeatureFlagTwo;
        public bool FeatureFlagThree;
        public bool FeatureFlagFour;
        public bool FeatureFlagFive;
        public bool FeatureFlagSix;
        public bool FeatureFlagSeven;
        public bool FeatureFlagEight;
        public int SettingValue01;
        public bool SettingFlag09;
        public bool SettingFlag10;
        public bool SettingFlag11;
        public bool SettingFlag12;
        public bool SettingFlag13;
        public bool SettingFlag14;
        public bool SettingFlag15;
        public bool SettingFlag16;
        public bool SettingFlag17;
        public bool SettingFlag18;
        public bool SettingFlag19;
        public bool SettingFlag20;
        public bool SoundEnabledSetting;
        public bool ShowTooltipsSetting;
        public bool UseDarkThemeSetting;
        public bool UseAltIconsSetting;
        public bool ShowHiddenFilesSetting;
        public bool UseCustomColorSetting;
        public bool AutoSaveSetting;
        public bool CompactModeSetting;
        public bool ConfirmOnExitSetting;
        public bool ShowStatusBarSetting;
        public bool ShowHeaderRowOption;
        public bool ShowFooterRowOption;
        public bool TrayIconSetting;
        public bool SettingFlag23;
        public bool StartMinimizedSetting;
        public bool RememberWindowSetting;
        public bool SettingFlag24;
        public int SelectedViewIndex;
        public int SettingValue02;
        public int OpacityPercent = 1000;
        public int LastPageIndex;
        public bool CheckUpdatesSetting;
        public bool ShowColumnLinesOption;
        public bool LogEventsSetting;
        public bool ShowFolderIconsOption;
        public bool ShowDetailsOption;
        public bool HighlightRowsSetting;
        public bool UseNativeDialogsOption;
        public bool UseFlatStyleOption;
        public bool ShowStatusLineOption;
        public bool ShowGridLinesSetting;
        public bool AnimateTransitionsSetting;
        public bool ShowPreviewSetting;
        public bool ConfirmDeleteSetting;
        public bool EnableShortcutsSetting;
        public bool EnableSpellCheckSetting;
        public bool WrapTextSetting;
        public bool ShowLineNumbersSetting;
        public bool ReadOnlySetting;
        public bool ShowHiddenSystemSetting;
        public bool ShowHiddenSystemAltSetting;
        public bool SettingFlag31;
        public string defaultTitle = StringTable.GetString0();
        public bool SettingFlag32;
        public bool SettingFlag33;
        public bool EnableHistorySetting;
        /// <summary>
        /// Starts as the system default font; GetFont replaces it only when a font name is stored.
        /// </summary>
        public Font baseFont = SystemFonts.DefaultFont;
        public int FontSelectionIndex;
        public int lastWidth;
        public bool SettingFlag34;
        public bool UseAltIconsOption;
        public int SettingValue03;
        public int SettingValue04;
        public bool UseItalicLabelsSetting;
        public bool SettingFlag36;
        public bool ShowBookmarksSetting;
        public bool SettingFlag37;
        public bool SettingFlag38;
        public bool SettingFlag39;
        public int SettingValue05;
        public int SettingValue06;
        /// <summary>
        /// Nine text colors start as the system window text color and ten back colors below as the
        /// window color; each is saved under an Alt or plain key.
        /// </summary>
        public Color ColorSettingA = SystemColors.WindowText;
        public Color ColorSettingB = SystemColors.WindowText;
        public Color ColorSettingC = SystemColors.WindowText;
        public Color ColorSettingD = SystemColors.WindowText;
        public Color ColorSettingE = SystemColors.WindowText;
        public Color ColorSettingF = SystemColors.WindowText;
        public Color ColorSettingG = SystemColors.WindowText;
        public Color ColorSettingH = SystemColors.WindowText;
        public Color ColorSettingI = SystemColors.WindowText;
        public Color BackColorSettingA = SystemColors.Window;
        public Color BackColorSettingB = SystemColors.Window;
        public Color BackColorSettingC = SystemColors.Window;
        public Color BackColorSettingD = SystemColors.Window;
        public Color BackColorSettingE = SystemColors.Window;
        public Color BackColorSettingF = SystemColors.Window;
        public Color BackColorSettingG = SystemColors.Window;
        public Color BackColorSettingH = SystemColors.Window;
        public Color BackColorSettingI = SystemColors.Window;
        public Color BackColorSettingJ = SystemColors.Window;
        public bool SettingFlag40;
        public int SettingValue07;
        public int SettingValue08;
        public int SettingValue09;
        public int SettingValue10;
        public int SettingValue11;
        public int SettingValue12;
        public int SettingValue13;
        public int SettingValue14;
        public int SettingValue15;
        public int SettingValue16;
        public int SettingValue17;
        public int SettingValue18;
        public int SettingValue19;
        public int SettingValue20;
        public int SettingValue21;
        public int SettingValue22;
        public bool SettingFlag41;
        public bool SettingFlag42;
        public bool SettingFlag43;
        public bool SettingFlag44;
        public bool SettingFlag45;
        public bool SettingFlag46;
        public bool SettingFlag47;
        public bool SettingFlag48;
        public int SettingValue23;
        public int SettingValue24;
        public int SettingValue25;
        public int SettingValue26 = 998;
        public int SettingValue27 = 692;
        public bool ShowSplashSetting;
        public int SettingValue28;
        public int SettingValue29;
        public int SettingValue30;
        public int SettingValue31;
        public int SettingValue32;
        public int SettingValue33;
        public int SettingValue34;
        public int SettingValue35;
        public int SettingValue36;
        public int SettingValue37;
        public bool SettingFlag49;
        public int selectedIndex;
        public bool SettingFlag50;
        public bool SettingFlag51;
        public bool SettingFlag52;
        // The seven node lists' columns start as a new list has them: all shown, the name column 128
        // wide and the others 66.
        public int[] columnPositions = new int[] { 128, 128, 128, 128, 128, 128, 128 };
        public int[] columnDataA = new int[] { 128, 128, 128, 128, 128, 128, 128 };
        public int[] columnDataB = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataC = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataE = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataD = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataF = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataG = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataH = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public int[] columnDataI = new int[] { 66, 66, 66, 66, 66, 66, 66 };
        public bool[] visibleFlags = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsA = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsB = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsC = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsD = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsE = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsG = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsF = new bool[] { true, true, true, true, true, true, true };
        public bool[] columnFlagsH = new bool[] { true, true, true, true, true, true, true };
        /// <summary>
        /// Every view starts with its hidden flag off, and the order array below starts at 0 for
        /// each.
        /// </summary>
        public bool[] columnHidden = new bool[7];
        public int[] columnOrder = new int[7];
        public int SettingValue38;
        public int SettingValue39;
        public int SettingValue40;
        public int SettingValue41;
        public int FontSizeSettingA = 4;
        public bool ShowToolbarSetting;
        public bool ShowLegendSetting;
        public bool SettingFlag53;
        public Color ForeColorSettingA = SystemColors.WindowText;
        public Color BackColorSettingK = SystemColors.Window;
        public Font FontSettingA = SystemFonts.DefaultFont;
        public bool ShowTimestampSetting;
        public bool ShowHeaderSetting;
        public Font FontSettingB = SystemFonts.DefaultFont;
        public int FontSizeSettingB = 400;
        public int SettingValue42;
        public bool SettingFlag54;
        public bool SettingFlag55;
        public int FontSizeSettingC = 4;
        public Color ForeColorSettingB = SystemColors.WindowText;
        public Color BackColorSettingL = SystemColors.Window;
        public Font FontSettingC = SystemFonts.DefaultFont;
        public int SettingValue43;
        public bool SettingFlag56;
        public int SettingValue44;
        public int SettingValue45;
        public int SettingValue46;
        public int SettingValue47;
        public int SettingValue48;
        public int SettingValue49;
        public bool SettingFlag57;
        public bool SettingFlag58;
        public bool SettingFlag59;
        public bool SettingFlag60;
        public bool SettingFlag61;
        public bool SettingFlag62;
        public bool SettingFlag63;
        public bool SettingFlag64;
        public bool SettingFlag65;
        public int SettingValue50;
        public int SettingValue51;
        public bool SettingFlag66;
        public bool SettingFlag67;
        public bool SettingFlag68;
        public bool SettingFlag69;
        public int SettingValue52;
        public bool SettingFlag70;
        public int SettingValue53;
        public bool SettingFlag71;
        public bool SettingFlag72;
        public int SettingValue54;
        public int SettingValue55;
        public int SettingValue56;
        public bool SettingFlag73;
        public int SettingValue57;
        public int SettingValue59;
        public int SettingValue58;
        public int SettingValue60;
        public int SettingValue61;
        public int SettingValue62;
        public int SettingValue63;
        public int SettingValue64;
        public bool SettingFlag74;
        public bool SettingFlag75;
        public bool SettingFlag76;
        public bool SettingFlag77;
        public bool SettingFlag78;
        public bool SettingFlag79;
        public bool SettingFlag80;
        public bool SettingFlag81;
        public bool SettingFlag82;
        public bool SettingFlag83;
        public bool SettingFlag84;
        public bool SettingFlag85;
        public bool SettingFlag86;
        public int SettingValue65;
        public bool SettingFlag87;
        public int SettingValue66;
        public bool SettingFlag88;
        public bool SettingFlag89;
        public int SettingValue67;
        public int SettingValue68;
        public bool SettingFlag90;
        public bool SettingFlag91;
        public int FontSizeSettingD = 4;
        public Color ForeColorSettingC = SystemColors.WindowText;
        public Color BackColorSettingM = SystemColors.Window;
        public Font FontSettingD = SystemFonts.DefaultFont;
        public int SettingValue69;
        public int SettingValue70;
        public int SettingValue71;
        public bool SettingFlag92;
        public bool SettingFlag93;
        public bool SettingFlag94;
        public bool SettingFlag95;
        public bool SettingFlag96;
        public bool SettingFlag97;
        public bool SettingFlag98;
        public bool SettingFlag99;
        public bool SettingFlag100;
        public bool SettingFlag101;
        public bool SettingFlag102;
        public bool SettingFlag103;
        public bool SettingFlag104;
        public int SettingValue72;
        public bool SettingFlag105;
        public int SettingValue73;
        public bool SettingFlag106;
        public bool SettingFlag107;
        public bool SettingFlag108;
        public bool SettingFlag109;
        public int SettingValue74;
        public int FontSizeSettingE = 4;
        public Font FontSettingE = SystemFonts.DefaultFont;
        public int SelectedCapacity = 8;
        public int ListCountCurrent;
        public string SelectedPath = StringTable.GetString0();
        public bool SettingFlag110;
        public bool SettingFlag111;
        public int RecentListCount;
        /// <summary>
        /// Set by FillReport to the number of pending entries saved, at most 20, and by ApplyStore
        /// to the stored count or 0.
        /// </summary>
        public int pendingCount;
        public bool ShowSidebarSetting;
        public bool SettingFlag112;
        public int SettingValue75;
        public int ItemCount;
        public bool SettingFlag113;
        public int SettingValue76;
        public int SettingValue77;
        public bool SettingFlag114;
        public bool ShowRecentFlagA;
        public bool ShowRecentFlagB;
        public string RecentPathValue = StringTable.GetString0();
        public string RecentNameValue = StringTable.GetString0();
        public int RecentSizeValue = 1;
        public int ViewModeIndex;
        public string machineName = StringTable.GetString0();
        public bool SettingFlag115;
        /// <summary>
        /// Unlike the other single flags declared here it starts on, so a file without its key
        /// loads it as on.
        /// </summary>
        public bool SettingFlag116 = true;
        public bool SettingFlag117;

        /// <summary>A stored value reached through its Data part.</summary>
        public class StoredEntry
        {
            /// <summary>
            /// Created with the entry, so Data.Value can be read and assigned right away.
            /// </summary>
            public Setting Data = new Setting();
        }

        /// <summary>
        /// Reads the settings file into the store and the settings. With no file yet, every
        /// setting keeps its default and the result is still true.
        /// </summary>
        public bool Load()
        {
            // Any exception, including a file too short for ReadStore to finish or stored text
            // that cannot be parsed, ends in the catch; settings applied before the failure stay
            // applied.
            try
            {
                // Old keys are dropped first, so with no file the store is empty and every read
                // falls back to the current value.
                this.entries.Clear();
                if (File.Exists(this.DatabasePath))
                {
                    this.ReadStore();
                }
                // UseBoldLabelsSetting must be known before ApplyStore, since it chooses between
                // the Alt and plain color and width keys; it is read from the ReplaceOnDrop key.
                this.UseBoldLabelsSetting = this.GetFlag(StringTable.ReplaceOnDropKey(), this.UseBoldLabelsSetting);
                this.ApplyStore();
                this.erl = this.erm;
                // Runs after the store is applied, so it works with the loaded values.
                this.Reload();
                return true;
            }
            catch (Exception exception)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.GetErrorPrefix() + exception.Message);
                // The caller gets false; the settings keep whatever values they had reached.
                return false;
            }
        }

        public bool Save()
        {
            // Saving is a full FillReport: the store is rebuilt and the file replaced, and false
            // means the file could not be written.
            return this.FillReport();
        }

        /// <summary>
        /// Checks after start that the settings file can be written.
        /// </summary>
        public bool Verify()
        {
            // The check is a full write of the store, so a true result leaves an up-to-date
            // settings file behind.
            return this.FillReport();
        }

        public void SaveDefaultPath(string path)
        {
            // Reaches the file only at the next FillReport, which writes SelectedPath.
            this.SelectedPath = path;
        }

        /// <summary>
        /// Puts back the settings as they stand in the store, which FillReport wrote when the
        /// dialog opened.
        /// </summary>
        void RevertChanges()
        {
            // ApplyStore reads only the in-memory store, so nothing is reread from disk and
            // settings whose keys are absent keep their edited values.
            this.ApplyStore();
        }

        /// <summary>
        /// Writes every string entry of the store to the settings file: a count, then each key and
        /// value. The file is written beside the target first and then moved over it.
        /// </summary>
        bool WriteStore()
        {
            try
            {
                // The new file is built beside the target first, so a failure while writing it
                // leaves the old settings file as it was.
                string temp = this.DatabasePath + ".tmp";
                // BinaryWriter prefixes each string with its UTF-8 byte length, which
                // BinaryReader.ReadString in ReadStore expects.
                using (BinaryWriter writer = new BinaryWriter(File.Create(temp), Encoding.UTF8))
                {
                    // Keys are collected first so the count written matches the pairs that follow;
                    // entries whose value is not a string are left out.
                    List<string> keys = new List<string>();
                    foreach (string key in this.entries.Keys)
                    {
                        if (this.entries[key] is string)
                            keys.Add(key);
                    }
                    // A four-byte count comes first; ReadStore reads it with ReadInt32.
                    writer.Write(keys.Count);
                    foreach (string key in keys)
                    {
                        writer.Write(key);
                        writer.Write((string)this.entries[key]);
                    }
                }
                // File.Move fails when the destination already exists, so the old file is deleted
                // first.
                if (File.Exists(this.DatabasePath))
                    File.Delete(this.DatabasePath);
                File.Move(temp, this.DatabasePath);
                return true;
            }
            catch (IOException)
            {
                // IO and access errors give false; exceptions of any other type are not caught
                // here and reach the caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        void ReadStore()
        {
            // A short file or one in another layout makes a read throw; Load catches that and
            // returns false.
            using (BinaryReader reader = new BinaryReader(File.OpenRead(this.DatabasePath), Encoding.UTF8))
            {
                // The count comes first; zero or a negative count reads no pairs.
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    string key = reader.ReadString();
                    // A key that appears twice keeps its last value, and every value comes back as
                    // a string.
                    this.entries[key] = reader.ReadString();
                }
            }
        }

        /// <summary>
        /// Puts the loaders in the stored order and switches each on or off as the store has it.
        /// CheckedNames then holds the loaders that are there, so that FillReport finds each of
        /// them in ItemSettings.
        /// </summary>
        void ApplyLoaderStates()
        {
            // The stored names replace CheckedNames only when the first three-digit key exists; a
            // stored count of 0 gives an empty list.
            this.CheckedNames = this.GetList(StringTable.CheckedNameKey(), this.GetInt(StringTable.CheckedNameCountKey(), 0), 3, this.CheckedNames);
            for (int i = 0; i < this.CheckedNames.Count; i++)
            {
                // Names no longer in ItemSettings are skipped, and a loader with no stored flag is
                // switched on, since the fallback is true.
                if (this.ItemSettings.ContainsKey(this.CheckedNames[i]))
                    this.ItemSettings[this.CheckedNames[i]].IsEnabled = this.GetFlag(StringTable.CheckedEnabledKey() + i.ToString().PadLeft(3, '0'), true);
            }
            this.CheckedNames = this.LoaderNames();
        }

        /// <summary>
        /// Reads a flag written as the On or Off text; any other text reads as off.
        /// </summary>
        public bool GetFlag(string key, bool fallback)
        {
            // A missing key returns the fallback unchanged; a present key is true only for the
            // exact On text.
            if (this.entries.ContainsKey(key))
                fallback = (string)this.entries[key] == StringTable.OnText();
            return fallback;
        }

        /// <summary>
        /// Reads a font stored as its name, size and style keys.
        /// </summary>
        public Font GetFont(string nameKey, string sizeKey, string styleKey, Font fallback)
        {
            // Only a stored name builds a new Font; its size and style then fall back separately
            // to the old font's. The style is stored as an integer and cast, so 3 gives Bold |
            // Italic.
            if (this.entries.ContainsKey(nameKey))
                fallback = new Font(this.GetEntry(nameKey), this.GetFloat(sizeKey, fallback.Size), (FontStyle)this.GetInt(styleKey, (int)fallback.Style));
            return fallback;
        }

        /// <summary>
        /// Reads count entries whose keys are the base key and the index padded to width digits;
        /// the fallback stays when the first of them is not stored.
        /// </summary>
        List<string> GetList(string key, int count, int width, List<string> fallback)
        {
            // With width 3 the first key is the base key plus "000"; width 0 adds no padding, so
            // the index is the bare number. A count of 0 skips this check and yields a new empty
            // list.
            if (count != 0 && !this.entries.ContainsKey(key + 0.ToString().PadLeft(width, '0')))
                return fallback;
            List<string> list = new List<string>();
            for (int i = 0; i < count; i++)
                list.Add(this.TryGetEntry(key + i.ToString().PadLeft(width, '0'), StringTable.GetString0()));
            return list;
        }

        List<Record> GetRecords(string countKey, string idKey, string nameKey, string hiddenKey, string pathKey, string rootPath, List<Record> fallback)
        {
            // Without a count key the existing list is returned unchanged.
            if (!this.entries.ContainsKey(countKey))
                return fallback;
            List<Record> records = new List<Record>();
            // The count is read again on each pass; each record uses a two-digit index, "00" for
            // the first.
            for (int i = 0; i < this.GetInt(countKey, 0); i++)
            {
                string index = i.ToString().PadLeft(2, '0');
                // The path's token is swapped back for rootPath, reversing the replacement made
                // when saving.
                records.Add(new Record(this.GetInt(idKey + index, 0), this.GetEntry(nameKey + index), this.GetFlag(hiddenKey + index, false), fenbeTix.fenbeTix.ReplaceLimited(this.GetEntry(pathKey + index), StringTable.AppPathToken(), rootPath, 1, true)));
            }
            return records;
        }

        /// <summary>
        /// Scrambles a value with the key: each character is XORed with the key's characters in
        /// turn and the result is stored as Base64. DecodeValue reverses it with the same key.
        /// </summary>
        string EncodeValue(string value, string key)
        {
            // With a one-character key "B", the text "A" (0x41) XOR 0x42 gives 0x03, whose single
            // UTF-8 byte is Base64 "Aw=="; DecodeValue undoes the steps in reverse order.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(this.XorWithKey(value, key)));
        }

        string DecodeValue(string value, string key)
        {
            // Throws FormatException when the stored text is not Base64; inside Load that is
            // caught and Load returns false.
            return this.XorWithKey(Encoding.UTF8.GetString(Convert.FromBase64String(value)), key);
        }

        string XorWithKey(string value, string key)
        {
            // XOR is its own inverse, so this one method serves both EncodeValue and DecodeValue.
            StringBuilder builder = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
                builder.Append(key.Length == 0 ? value[i] : (char)(value[i] ^ key[i % key.Length]));
            return builder.ToString();
        }

        /// <summary>
        /// Sets every setting that FillReport writes from the store, in the same order; a key that
        /// is not stored leaves its setting as it is.
        /// </summary>
        void ApplyStore()
        {
            // Computed once from the current DataFolder; the token in stored paths becomes this
            // folder.
            string rootPath = fenbeTix.fenbeTix.GetParentPath(this.DataFolder);
            // The running version is the fallback, so a file without the key reads as written by
            // this version.
            this.Version = this.GetInt(StringTable.AppVersionKey(), Convert.ToInt32(fenbeTix.fenbeTix.AppVersion));
            // Each setting is its own fallback, so a key missing from an older file keeps the
            // current value.
            this.FeatureFlagOne = this.GetFlag(StringTable.SettingFlag01Key(), this.FeatureFlagOne);
            this.FeatureFlagTwo = this.GetFlag(StringTable.SettingFlag02Key(), this.FeatureFlagTwo);
            this.FeatureFlagThree = this.GetFlag(StringTable.SettingFlag03Key(), this.FeatureFlagThree);
            this.FeatureFlagFour = this.GetFlag(StringTable.SettingFlag04Key(), this.FeatureFlagFour);
            this.FeatureFlagFive = this.GetFlag(StringTable.SettingFlag05Key(), this.FeatureFlagFive);
            this.FeatureFlagSix = this.GetFlag(StringTable.SettingFlag06Key(), this.FeatureFlagSix);
            this.FeatureFlagSeven = this.GetFlag(StringTable.SettingFlag07Key(), this.FeatureFlagSeven);
            this.FeatureFlagEight = this.GetFlag(StringTable.SettingFlag08Key(), this.FeatureFlagEight);
            // The numbers read here go through GetInt with the current value as fallback, like the
            // flags.
            this.SettingValue01 = this.GetInt(StringTable.SettingValue01Key(), this.SettingValue01);
            this.SettingFlag09 = this.GetFlag(StringTable.SettingFlag09Key(), this.SettingFlag09);
            this.SettingFlag10 = this.GetFlag(StringTable.SettingFlag10Key(), this.SettingFlag10);
            this.SettingFlag11 = this.GetFlag(StringTable.SettingFlag11Key(), this.SettingFlag11);
            this.SettingFlag12 = this.GetFlag(StringTable.SettingFlag12Key(), this.SettingFlag12);
            this.SettingFlag13 = this.GetFlag(StringTable.SettingFlag13Key(), this.SettingFlag13);
            this.SettingFlag14 = this.GetFlag(StringTable.SettingFlag14Key(), this.SettingFlag14);
            this.SettingFlag15 = this.GetFlag(StringTable.SettingFlag15Key(), this.SettingFlag15);
            this.SettingFlag16 = this.GetFlag(StringTable.SettingFlag16Key(), this.SettingFlag16);
            this.SettingFlag17 = this.GetFlag(StringTable.SettingFlag17Key(), this.SettingFlag17);
            this.SettingFlag18 = this.GetFlag(StringTable.SettingFlag18Key(), this.SettingFlag18);
            this.SettingFlag19 = this.GetFlag(StringTable.SettingFlag19Key(), this.SettingFlag19);
            this.SettingFlag20 = this.GetFlag(StringTable.SettingFlag20Key(), this.SettingFlag20);
            this.SoundEnabledSetting = this.GetFlag(StringTable.SoundEnabledSettingKey(), this.SoundEnabledSetting);
            this.ShowTooltipsSetting = this.GetFlag(StringTable.ShowTooltipsSettingKey(), this.ShowTooltipsSetting);
            this.UseDarkThemeSetting = this.GetFlag(StringTable.UseDarkThemeSettingKey(), this.UseDarkThemeSetting);
            this.UseAltIconsSetting = this.GetFlag(StringTable.UseAltIconsSettingKey(), this.UseAltIconsSetting);
            this.ShowHiddenFilesSetting = this.GetFlag(StringTable.ShowHiddenFilesSettingKey(), this.ShowHiddenFilesSetting);
            this.UseCustomColorSetting = this.GetFlag(StringTable.UseCustomColorSettingKey(), this.UseCustomColorSetting);
            this.AutoSaveSetting = this.GetFlag(StringTable.AutoSaveSettingKey(), this.AutoSaveSetting);
            this.CompactModeSetting = this.GetFlag(StringTable.CompactModeSettingKey(), this.CompactModeSetting);
            this.ConfirmOnExitSetting = this.GetFlag(StringTable.ConfirmOnExitSettingKey(), this.ConfirmOnExitSetting);
            this.ShowStatusBarSetting = this.GetFlag(StringTable.ShowStatusBarSettingKey(), this.ShowStatusBarSetting);
            // The Header and Footer row options are read from the SettingFlag21 and SettingFlag22
            // keys, the same keys FillReport writes them under.
            this.ShowHeaderRowOption = this.GetFlag(StringTable.SettingFlag21Key(), this.ShowHeaderRowOption);
            this.ShowFooterRowOption = this.GetFlag(StringTable.SettingFlag22Key(), this.ShowFooterRowOption);
            this.TrayIconSetting = this.GetFlag(StringTable.TrayIconSettingKey(), this.TrayIconSetting);
            this.SettingFlag23 = this.GetFlag(StringTable.SettingFlag23Key(), this.SettingFlag23);
            this.StartMinimizedSetting = this.GetFlag(StringTable.StartMinimizedSettingKey(), this.StartMinimizedSetting);
            this.RememberWindowSetting = this.GetFlag(StringTable.RememberWindowSettingKey(), this.RememberWindowSetting);
            this.SettingFlag24 = this.GetFlag(StringTable.SettingFlag24Key(), this.SettingFlag24);
            this.SelectedViewIndex = this.GetInt(StringTable.SelectedViewIndexKey(), this.SelectedViewIndex);
            this.SettingValue02 = this.GetInt(StringTable.SettingValue02Key(), this.SettingValue02);
            // The stored integer is cast straight to SortOrder; the current direction is the
            // fallback.
            this.SortDirection = (SortOrder)this.GetInt(StringTable.SortDirectionKey(), (int)this.SortDirection);
            this.OpacityPercent = this.GetInt(StringTable.OpacityPercentKey(), this.OpacityPercent);
            this.LastPageIndex = this.GetInt(StringTable.LastPageIndexKey(), this.LastPageIndex);
            this.CheckUpdatesSetting = this.GetFlag(StringTable.CheckUpdatesSettingKey(), this.CheckUpdatesSetting);
            this.ShowColumnLinesOption = this.GetFlag(StringTable.SettingFlag25Key(), this.ShowColumnLinesOption);
            this.LogEventsSetting = this.GetFlag(StringTable.LogEventsSettingKey(), this.LogEventsSetting);
            this.ShowFolderIconsOption = this.GetFlag(StringTable.SettingFlag26Key(), this.ShowFolderIconsOption);
            this.ShowDetailsOption = this.GetFlag(StringTable.SettingFlag27Key(), this.ShowDetailsOption);
            this.HighlightRowsSetting = this.GetFlag(StringTable.HighlightRowsSettingKey(), this.HighlightRowsSetting);
            this.UseNativeDialogsOption = this.GetFlag(StringTable.SettingFlag28Key(), this.UseNativeDialogsOption);
            this.UseFlatStyleOption = this.GetFlag(StringTable.SettingFlag29Key(), this.UseFlatStyleOption);
            this.ShowStatusLineOption = this.GetFlag(StringTable.SettingFlag30Key(), this.ShowStatusLineOption);
            this.ShowGridLinesSetting = this.GetFlag(StringTable.ShowGridLinesSettingKey(), this.ShowGridLinesSetting);
            this.AnimateTransitionsSetting = this.GetFlag(StringTable.AnimateTransitionsSettingKey(), this.AnimateTransitionsSetting);
            this.ShowPreviewSetting = this.GetFlag(StringTable.ShowPreviewSettingKey(), this.ShowPreviewSetting);
            this.ConfirmDeleteSetting = this.GetFlag(StringTable.ConfirmDeleteSettingKey(), this.ConfirmDeleteSetting);
            this.EnableShortcutsSetting = this.GetFlag(StringTable.EnableShortcutsSettingKey(), this.EnableShortcutsSetting);
            this.EnableSpellCheckSetting = this.GetFlag(StringTable.EnableSpellCheckSettingKey(), this.EnableSpellCheckSetting);
            this.WrapTextSetting = this.GetFlag(StringTable.WrapTextSettingKey(), this.WrapTextSetting);
            this.ShowLineNumbersSetting = this.GetFlag(StringTable.ShowLineNumbersSettingKey(), this.ShowLineNumbersSetting);
            this.ReadOnlySetting = this.GetFlag(StringTable.ReadOnlySettingKey(), this.ReadOnlySetting);
            this.ShowHiddenSystemSetting = this.GetFlag(StringTable.ShowHiddenSystemSettingKey(), this.ShowHiddenSystemSetting);
            this.ShowHiddenSystemAltSetting = this.GetFlag(StringTable.ShowHiddenSystemAltSettingKey(), this.ShowHiddenSystemAltSetting);
            this.SettingFlag31 = this.GetFlag(StringTable.SettingFlag31Key(), this.SettingFlag31);
            // TryGetEntry takes the current title as its fallback, so a missing key leaves it
            // unchanged.
            this.defaultTitle = this.TryGetEntry(StringTable.DefaultTitleKey(), this.defaultTitle);
            this.SettingFlag32 = this.GetFlag(StringTable.SettingFlag32Key(), this.SettingFlag32);
            this.SettingFlag33 = this.GetFlag(StringTable.SettingFlag33Key(), this.SettingFlag33);
            this.EnableHistorySetting = this.GetFlag(StringTable.EnableHistorySettingKey(), this.EnableHistorySetting);
            // GetFont returns the current font when no name is stored.
            this.baseFont = this.GetFont(StringTable.BaseFontNameKey(), StringTable.BaseFontSizeKey(), StringTable.BaseFontStyleKey(), this.baseFont);
            this.FontSelectionIndex = this.GetInt(StringTable.FontSelectionIndexKey(), this.FontSelectionIndex);
            this.lastWidth = this.GetInt(StringTable.LastWidthKey(), this.lastWidth);
            this.SettingFlag34 = this.GetFlag(StringTable.SettingFlag34Key(), this.SettingFlag34);
            // replaceOnDrop reads the same key that Load has already read into
            // UseBoldLabelsSetting, so after a load the two hold the same value.
            this.replaceOnDrop = this.GetFlag(StringTable.ReplaceOnDropKey(), this.replaceOnDrop);
            this.UseAltIconsOption = this.GetFlag(StringTable.SettingFlag35Key(), this.UseAltIconsOption);
            this.SettingValue03 = this.GetInt(StringTable.SettingValue03Key(), this.SettingValue03);
            this.SettingValue04 = this.GetInt(StringTable.SettingValue04Key(), this.SettingValue04);
            this.UseItalicLabelsSetting = this.GetFlag(StringTable.UseItalicLabelsSettingKey(), this.UseItalicLabelsSetting);
            this.SettingFlag36 = this.GetFlag(StringTable.SettingFlag36Key(), this.SettingFlag36);
            this.ShowBookmarksSetting = this.GetFlag(StringTable.ShowBookmarksSettingKey(), this.ShowBookmarksSetting);
            this.SettingFlag37 = this.GetFlag(StringTable.SettingFlag37Key(), this.SettingFlag37);
            this.SettingFlag38 = this.GetFlag(StringTable.SettingFlag38Key(), this.SettingFlag38);
            this.SettingFlag39 = this.GetFlag(StringTable.SettingFlag39Key(), this.SettingFlag39);
            // Read before the two arrays below, which take them as arguments.
            this.SettingValue05 = this.GetInt(StringTable.SettingValue05Key(), this.SettingValue05);
            this.SettingValue06 = this.GetInt(StringTable.SettingValue06Key(), this.SettingValue06);
            // The arrays are filled in place; the array objects themselves are kept.
            this.TryGetEntries(StringTable.RecentPathsKey(), this.recentPaths, this.SettingValue05, this.SettingValue06);
            this.TryGetEntries(StringTable.RecentNamesKey(), this.recentNames, this.SettingValue05, this.SettingValue06);
            // UseBoldLabelsSetting, set by Load just before ApplyStore, picks the Alt or plain key
            // as FillReport did.
            this.ColorSettingA = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingAAltKey() : StringTable.ColorSettingAKey(), this.ColorSettingA);
            this.ColorSettingB = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingBAltKey() : StringTable.ColorSettingBKey(), this.ColorSettingB);
            this.ColorSettingC = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingCAltKey() : StringTable.ColorSettingCKey(), this.ColorSettingC);
            this.ColorSettingD = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingDAltKey() : StringTable.ColorSettingDKey(), this.ColorSettingD);
            this.ColorSettingE = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingEAltKey() : StringTable.ColorSettingEKey(), this.ColorSettingE);
            this.ColorSettingF = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingFAltKey() : StringTable.ColorSettingFKey(), this.ColorSettingF);
            this.ColorSettingG = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingGAltKey() : StringTable.ColorSettingGKey(), this.ColorSettingG);
            this.ColorSettingH = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingHAltKey() : StringTable.ColorSettingHKey(), this.ColorSettingH);
            this.ColorSettingI = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ColorSettingIAltKey() : StringTable.ColorSettingIKey(), this.ColorSettingI);
            // The back colors use the same key choice as the text colors.
            this.BackColorSettingA = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingAAltKey() : StringTable.BackColorSettingAKey(), this.BackColorSettingA);
            this.BackColorSettingB = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingBAltKey() : StringTable.BackColorSettingBKey(), this.BackColorSettingB);
            this.BackColorSettingC = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingCAltKey() : StringTable.BackColorSettingCKey(), this.BackColorSettingC);
            this.BackColorSettingD = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingDAltKey() : StringTable.BackColorSettingDKey(), this.BackColorSettingD);
            this.BackColorSettingE = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingEAltKey() : StringTable.BackColorSettingEKey(), this.BackColorSettingE);
            this.BackColorSettingF = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingFAltKey() : StringTable.BackColorSettingFKey(), this.BackColorSettingF);
            this.BackColorSettingG = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingGAltKey() : StringTable.BackColorSettingGKey(), this.BackColorSettingG);
            this.BackColorSettingH = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingHAltKey() : StringTable.BackColorSettingHKey(), this.BackColorSettingH);
            this.BackColorSettingI = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingIAltKey() : StringTable.BackColorSettingIKey(), this.BackColorSettingI);
            this.BackColorSettingJ = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingJAltKey() : StringTable.BackColorSettingJKey(), this.BackColorSettingJ);
            // Sixteen widths with two-digit indexes under the chosen base key; a missing width
            // keeps its current value.
            for (int k = 0; k < 16; k++)
            {
                this.columnWidths[k] = this.GetInt((this.UseBoldLabelsSetting ? StringTable.ColumnWidthAltKey() : StringTable.ColumnWidthKey()) + k.ToString().PadLeft(2, '0'), this.columnWidths[k]);
            }
            // The numbered values and flags from here match FillReport's order one for one.
            this.SettingFlag40 = this.GetFlag(StringTable.SettingFlag40Key(), this.SettingFlag40);
            this.SettingValue07 = this.GetInt(StringTable.SettingValue07Key(), this.SettingValue07);
            this.SettingValue08 = this.GetInt(StringTable.SettingValue08Key(), this.SettingValue08);
            this.SettingValue09 = this.GetInt(StringTable.SettingValue09Key(), this.SettingValue09);
            this.SettingValue10 = this.GetInt(StringTable.SettingValue10Key(), this.SettingValue10);
            this.SettingValue11 = this.GetInt(StringTable.SettingValue11Key(), this.SettingValue11);
            this.SettingValue12 = this.GetInt(StringTable.SettingValue12Key(), this.SettingValue12);
            this.SettingValue13 = this.GetInt(StringTable.SettingValue13Key(), this.SettingValue13);
            this.SettingValue14 = this.GetInt(StringTable.SettingValue14Key(), this.SettingValue14);
            this.SettingValue15 = this.GetInt(StringTable.SettingValue15Key(), this.SettingValue15);
            this.SettingValue16 = this.GetInt(StringTable.SettingValue16Key(), this.SettingValue16);
            this.SettingValue17 = this.GetInt(StringTable.SettingValue17Key(), this.SettingValue17);
            this.SettingValue18 = this.GetInt(StringTable.SettingValue18Key(), this.SettingValue18);
            this.SettingValue19 = this.GetInt(StringTable.SettingValue19Key(), this.SettingValue19);
            this.SettingValue20 = this.GetInt(StringTable.SettingValue20Key(), this.SettingValue20);
            this.SettingValue21 = this.GetInt(StringTable.SettingValue21Key(), this.SettingValue21);
            this.SettingValue22 = this.GetInt(StringTable.SettingValue22Key(), this.SettingValue22);
            this.SettingFlag41 = this.GetFlag(StringTable.SettingFlag41Key(), this.SettingFlag41);
            this.SettingFlag42 = this.GetFlag(StringTable.SettingFlag42Key(), this.SettingFlag42);
            this.SettingFlag43 = this.GetFlag(StringTable.SettingFlag43Key(), this.SettingFlag43);
            this.SettingFlag44 = this.GetFlag(StringTable.SettingFlag44Key(), this.SettingFlag44);
            this.SettingFlag45 = this.GetFlag(StringTable.SettingFlag45Key(), this.SettingFlag45);
            this.SettingFlag46 = this.GetFlag(StringTable.SettingFlag46Key(), this.SettingFlag46);
            this.SettingFlag47 = this.GetFlag(StringTable.SettingFlag47Key(), this.SettingFlag47);
            this.SettingFlag48 = this.GetFlag(StringTable.SettingFlag48Key(), this.SettingFlag48);
            this.SettingValue23 = this.GetInt(StringTable.SettingValue23Key(), this.SettingValue23);
            this.SettingValue24 = this.GetInt(StringTable.SettingValue24Key(), this.SettingValue24);
            this.SettingValue25 = this.GetInt(StringTable.SettingValue25Key(), this.SettingValue25);
            this.SettingValue26 = this.GetInt(StringTable.SettingValue26Key(), this.SettingValue26);
            this.SettingValue27 = this.GetInt(StringTable.SettingValue27Key(), this.SettingValue27);
            this.ShowSplashSetting = this.GetFlag(StringTable.ShowSplashSettingKey(), this.ShowSplashSetting);
            // DefaultViewSettings' members are assigned in place, each with its current value as
            // fallback.
            this.DefaultViewSettings.Layout = this.GetInt(StringTable.ColorSchemeValue1Key(), this.DefaultViewSettings.Layout);
            this.DefaultViewSettings.Padding = this.GetInt(StringTable.ColorSchemeValue2Key(), this.DefaultViewSettings.Padding);
            this.DefaultViewSettings.Gap = this.GetInt(StringTable.ColorSchemeValue3Key(), this.DefaultViewSettings.Gap);
            this.DefaultViewSettings.Compact = this.GetFlag(StringTable.ColorSchemeFlag1Key(), this.DefaultViewSettings.Compact);
            this.DefaultViewSettings.Margin = this.GetInt(StringTable.ColorSchemeValue4Key(), this.DefaultViewSettings.Margin);
            this.DefaultViewSettings.Scale = this.GetInt(StringTable.ColorSchemeValue5Key(), this.DefaultViewSettings.Scale);
            this.DefaultViewSettings.Quality = this.GetInt(StringTable.ColorSchemeValue6Key(), this.DefaultViewSettings.Quality);
            this.DefaultViewSettings.Limit = this.GetInt(StringTable.ColorSchemeValue7Key(), this.DefaultViewSettings.Limit);
            this.DefaultViewSettings.Brightness = this.GetInt(StringTable.ColorSchemeValue8Key(), this.DefaultViewSettings.Brightness);
            this.DefaultViewSettings.Contrast = this.GetInt(StringTable.ColorSchemeValue9Key(), this.DefaultViewSettings.Contrast);
            this.DefaultViewSettings.Saturation = this.GetInt(StringTable.ColorSchemeValue10Key(), this.DefaultViewSettings.Saturation);
            this.DefaultViewSettings.Tint = this.GetInt(StringTable.ColorSchemeValue11Key(), this.DefaultViewSettings.Tint);
            this.DefaultViewSettings.Sharpness = this.GetInt(StringTable.ColorSchemeValue12Key(), this.DefaultViewSettings.Sharpness);
            this.DefaultViewSettings.Warmth = this.GetInt(StringTable.ColorSchemeValue13Key(), this.DefaultViewSettings.Warmth);
            // Exposure reads the ColorSchemeValue15 key and Vibrance the ColorSchemeValue14 key,
            // matching FillReport.
            this.DefaultViewSettings.Exposure = this.GetInt(StringTable.ColorSchemeValue15Key(), this.DefaultViewSettings.Exposure);
            this.DefaultViewSettings.Vibrance = this.GetInt(StringTable.ColorSchemeValue14Key(), this.DefaultViewSettings.Vibrance);
            this.DefaultViewSettings.Clarity = this.GetInt(StringTable.ColorSchemeValue16Key(), this.DefaultViewSettings.Clarity);
            this.DefaultViewSettings.ShowIcons = this.GetFlag(StringTable.ColorSchemeFlag2Key(), this.DefaultViewSettings.ShowIcons);
            this.DefaultViewSettings.ShowLabels = this.GetFlag(StringTable.ColorSchemeFlag3Key(), this.DefaultViewSettings.ShowLabels);
            this.DefaultViewSettings.ShowSizes = this.GetFlag(StringTable.ColorSchemeFlag4Key(), this.DefaultViewSettings.ShowSizes);
            this.DefaultViewSettings.ShowDates = this.GetFlag(StringTable.ColorSchemeFlag5Key(), this.DefaultViewSettings.ShowDates);
            this.DefaultViewSettings.ShowHidden = this.GetFlag(StringTable.ColorSchemeFlag6Key(), this.DefaultViewSettings.ShowHidden);
            this.DefaultViewSettings.ShowThumbs = this.GetFlag(StringTable.ColorSchemeFlag7Key(), this.DefaultViewSettings.ShowThumbs);
            this.DefaultViewSettings.ShowFolders = this.GetFlag(StringTable.ColorSchemeFlag8Key(), this.DefaultViewSettings.ShowFolders);
            this.DefaultViewSettings.ShowExtensions = this.GetFlag(StringTable.ColorSchemeFlag9Key(), this.DefaultViewSettings.ShowExtensions);
            // ShowStatus reads ColorSchemeFlag11 and ShowPreviews ColorSchemeFlag10, matching
            // FillReport.
            this.DefaultViewSettings.ShowStatus = this.GetFlag(StringTable.ColorSchemeFlag11Key(), this.DefaultViewSettings.ShowStatus);
            this.DefaultViewSettings.ShowPreviews = this.GetFlag(StringTable.ColorSchemeFlag10Key(), this.DefaultViewSettings.ShowPreviews);
            this.DefaultViewSettings.ShowToolbar = this.GetFlag(StringTable.ColorSchemeFlag12Key(), this.DefaultViewSettings.ShowToolbar);
            this.SettingValue28 = this.GetInt(StringTable.SettingValue28Key(), this.SettingValue28);
            this.SettingValue29 = this.GetInt(StringTable.SettingValue29Key(), this.SettingValue29);
            this.SettingValue30 = this.GetInt(StringTable.SettingValue30Key(), this.SettingValue30);
            this.SettingValue31 = this.GetInt(StringTable.SettingValue31Key(), this.SettingValue31);
            this.SettingValue32 = this.GetInt(StringTable.SettingValue32Key(), this.SettingValue32);
            this.SettingValue33 = this.GetInt(StringTable.SettingValue33Key(), this.SettingValue33);
            this.SettingValue34 = this.GetInt(StringTable.SettingValue34Key(), this.SettingValue34);
            this.SettingValue35 = this.GetInt(StringTable.SettingValue35Key(), this.SettingValue35);
            this.SettingValue36 = this.GetInt(StringTable.SettingValue36Key(), this.SettingValue36);
            this.SettingValue37 = this.GetInt(StringTable.SettingValue37Key(), this.SettingValue37);
            this.SettingFlag49 = this.GetFlag(StringTable.SettingFlag49Key(), this.SettingFlag49);
            this.selectedIndex = this.GetInt(StringTable.SelectedIndexKey(), this.selectedIndex);
            this.SettingFlag50 = this.GetFlag(StringTable.SettingFlag50Key(), this.SettingFlag50);
            this.SettingFlag51 = this.GetFlag(StringTable.SettingFlag51Key(), this.SettingFlag51);
            this.SettingFlag52 = this.GetFlag(StringTable.SettingFlag52Key(), this.SettingFlag52);
            // Views 0 to 6, one key per array slot; a view whose keys are absent keeps the
            // defaults given where the arrays are declared.
            this.columnPositions[0] = this.GetInt(StringTable.View0ColumnPositionsKey(), this.columnPositions[0]);
            this.columnDataA[0] = this.GetInt(StringTable.View0ColumnDataAKey(), this.columnDataA[0]);
            this.columnDataB[0] = this.GetInt(StringTable.View0ColumnDataBKey(), this.columnDataB[0]);
            this.columnDataC[0] = this.GetInt(StringTable.View0ColumnDataCKey(), this.columnDataC[0]);
            this.columnDataE[0] = this.GetInt(StringTable.View0ColumnDataEKey(), this.columnDataE[0]);
            this.columnDataD[0] = this.GetInt(StringTable.View0ColumnDataDKey(), this.columnDataD[0]);
            this.columnDataF[0] = this.GetInt(StringTable.View0ColumnDataFKey(), this.columnDataF[0]);
            this.columnDataG[0] = this.GetInt(StringTable.View0ColumnDataGKey(), this.columnDataG[0]);
            this.columnDataH[0] = this.GetInt(StringTable.View0ColumnDataHKey(), this.columnDataH[0]);
            this.columnDataI[0] = this.GetInt(StringTable.View0ColumnDataIKey(), this.columnDataI[0]);
            this.visibleFlags[0] = this.GetFlag(StringTable.View0VisibleKey(), this.visibleFlags[0]);
            this.columnFlagsA[0] = this.GetFlag(StringTable.View0ColumnFlagsAKey(), this.columnFlagsA[0]);
            this.columnFlagsB[0] = this.GetFlag(StringTable.View0ColumnFlagsBKey(), this.columnFlagsB[0]);
            this.columnFlagsC[0] = this.GetFlag(StringTable.View0ColumnFlagsCKey(), this.columnFlagsC[0]);
            this.columnFlagsD[0] = this.GetFlag(StringTable.View0ColumnFlagsDKey(), this.columnFlagsD[0]);
            this.columnFlagsE[0] = this.GetFlag(StringTable.View0ColumnFlagsEKey(), this.columnFlagsE[0]);
            this.columnFlagsG[0] = this.GetFlag(StringTable.View0ColumnFlagsGKey(), this.columnFlagsG[0]);
            this.columnFlagsF[0] = this.GetFlag(StringTable.View0ColumnFlagsFKey(), this.columnFlagsF[0]);
            this.columnFlagsH[0] = this.GetFlag(StringTable.View0ColumnFlagsHKey(), this.columnFlagsH[0]);
            this.columnHidden[0] = this.GetFlag(StringTable.View0HiddenKey(), this.columnHidden[0]);
            this.columnOrder[0] = this.GetInt(StringTable.View0OrderKey(), this.columnOrder[0]);
            // View 1, same keys with index 1.
            this.columnPositions[1] = this.GetInt(StringTable.View1ColumnPositionsKey(), this.columnPositions[1]);
            this.columnDataA[1] = this.GetInt(StringTable.View1ColumnDataAKey(), this.columnDataA[1]);
            this.columnDataB[1] = this.GetInt(StringTable.View1ColumnDataBKey(), this.columnDataB[1]);
            this.columnDataC[1] = this.GetInt(StringTable.View1ColumnDataCKey(), this.columnDataC[1]);
            this.columnDataD[1] = this.GetInt(StringTable.View1ColumnDataDKey(), this.columnDataD[1]);
            this.columnDataE[1] = this.GetInt(StringTable.View1ColumnDataEKey(), this.columnDataE[1]);
            this.columnDataF[1] = this.GetInt(StringTable.View1ColumnDataFKey(), this.columnDataF[1]);
            this.columnDataG[1] = this.GetInt(StringTable.View1ColumnDataGKey(), this.columnDataG[1]);
            this.columnDataH[1] = this.GetInt(StringTable.View1ColumnDataHKey(), this.columnDataH[1]);
            this.columnDataI[1] = this.GetInt(StringTable.View1ColumnDataIKey(), this.columnDataI[1]);
            this.visibleFlags[1] = this.GetFlag(StringTable.View1VisibleKey(), this.visibleFlags[1]);
            this.columnFlagsA[1] = this.GetFlag(StringTable.View1ColumnFlagsAKey(), this.columnFlagsA[1]);
            this.columnFlagsB[1] = this.GetFlag(StringTable.View1ColumnFlagsBKey(), this.columnFlagsB[1]);
            this.columnFlagsC[1] = this.GetFlag(StringTable.View1ColumnFlagsCKey(), this.columnFlagsC[1]);
            this.columnFlagsD[1] = this.GetFlag(StringTable.View1ColumnFlagsDKey(), this.columnFlagsD[1]);
            this.columnFlagsE[1] = this.GetFlag(StringTable.View1ColumnFlagsEKey(), this.columnFlagsE[1]);
            this.columnFlagsG[1] = this.GetFlag(StringTable.View1ColumnFlagsGKey(), this.columnFlagsG[1]);
            this.columnFlagsF[1] = this.GetFlag(StringTable.View1ColumnFlagsFKey(), this.columnFlagsF[1]);
            this.columnFlagsH[1] = this.GetFlag(StringTable.View1ColumnFlagsHKey(), this.columnFlagsH[1]);
            this.columnHidden[1] = this.GetFlag(StringTable.View1HiddenKey(), this.columnHidden[1]);
            this.columnOrder[1] = this.GetInt(StringTable.View1OrderKey(), this.columnOrder[1]);
            // View 2.
            this.columnPositions[2] = this.GetInt(StringTable.View2ColumnPositionsKey(), this.columnPositions[2]);
            this.columnDataA[2] = this.GetInt(StringTable.View2ColumnDataAKey(), this.columnDataA[2]);
            this.columnDataB[2] = this.GetInt(StringTable.View2ColumnDataBKey(), this.columnDataB[2]);
            this.columnDataC[2] = this.GetInt(StringTable.View2ColumnDataCKey(), this.columnDataC[2]);
            this.columnDataD[2] = this.GetInt(StringTable.View2ColumnDataDKey(), this.columnDataD[2]);
            this.columnDataE[2] = this.GetInt(StringTable.View2ColumnDataEKey(), this.columnDataE[2]);
            this.columnDataF[2] = this.GetInt(StringTable.View2ColumnDataFKey(), this.columnDataF[2]);
            this.columnDataG[2] = this.GetInt(StringTable.View2ColumnDataGKey(), this.columnDataG[2]);
            this.columnDataH[2] = this.GetInt(StringTable.View2ColumnDataHKey(), this.columnDataH[2]);
            this.columnDataI[2] = this.GetInt(StringTable.View2ColumnDataIKey(), this.columnDataI[2]);
            this.visibleFlags[2] = this.GetFlag(StringTable.View2VisibleKey(), this.visibleFlags[2]);
            this.columnFlagsA[2] = this.GetFlag(StringTable.View2ColumnFlagsAKey(), this.columnFlagsA[2]);
            this.columnFlagsB[2] = this.GetFlag(StringTable.View2ColumnFlagsBKey(), this.columnFlagsB[2]);
            this.columnFlagsC[2] = this.GetFlag(StringTable.View2ColumnFlagsCKey(), this.columnFlagsC[2]);
            this.columnFlagsD[2] = this.GetFlag(StringTable.View2ColumnFlagsDKey(), this.columnFlagsD[2]);
            this.columnFlagsE[2] = this.GetFlag(StringTable.View2ColumnFlagsEKey(), this.columnFlagsE[2]);
            this.columnFlagsG[2] = this.GetFlag(StringTable.View2ColumnFlagsGKey(), this.columnFlagsG[2]);
            this.columnFlagsF[2] = this.GetFlag(StringTable.View2ColumnFlagsFKey(), this.columnFlagsF[2]);
            this.columnFlagsH[2] = this.GetFlag(StringTable.View2ColumnFlagsHKey(), this.columnFlagsH[2]);
            this.columnHidden[2] = this.GetFlag(StringTable.View2HiddenKey(), this.columnHidden[2]);
            this.columnOrder[2] = this.GetInt(StringTable.View2OrderKey(), this.columnOrder[2]);
            // View 3.
            this.columnPositions[3] = this.GetInt(StringTable.View3ColumnPositionsKey(), this.columnPositions[3]);
            this.columnDataA[3] = this.GetInt(StringTable.View3ColumnDataAKey(), this.columnDataA[3]);
            this.columnDataB[3] = this.GetInt(StringTable.View3ColumnDataBKey(), this.columnDataB[3]);
            this.columnDataC[3] = this.GetInt(StringTable.View3ColumnDataCKey(), this.columnDataC[3]);
            this.columnDataD[3] = this.GetInt(StringTable.View3ColumnDataDKey(), this.columnDataD[3]);
            this.columnDataE[3] = this.GetInt(StringTable.View3ColumnDataEKey(), this.columnDataE[3]);
            this.columnDataF[3] = this.GetInt(StringTable.View3ColumnDataFKey(), this.columnDataF[3]);
            this.columnDataG[3] = this.GetInt(StringTable.View3ColumnDataGKey(), this.columnDataG[3]);
            this.columnDataH[3] = this.GetInt(StringTable.View3ColumnDataHKey(), this.columnDataH[3]);
            this.columnDataI[3] = this.GetInt(StringTable.View3ColumnDataIKey(), this.columnDataI[3]);
            this.visibleFlags[3] = this.GetFlag(StringTable.View3VisibleKey(), this.visibleFlags[3]);
            this.columnFlagsA[3] = this.GetFlag(StringTable.View3ColumnFlagsAKey(), this.columnFlagsA[3]);
            this.columnFlagsB[3] = this.GetFlag(StringTable.View3ColumnFlagsBKey(), this.columnFlagsB[3]);
            this.columnFlagsC[3] = this.GetFlag(StringTable.View3ColumnFlagsCKey(), this.columnFlagsC[3]);
            this.columnFlagsD[3] = this.GetFlag(StringTable.View3ColumnFlagsDKey(), this.columnFlagsD[3]);
            this.columnFlagsE[3] = this.GetFlag(StringTable.View3ColumnFlagsEKey(), this.columnFlagsE[3]);
            this.columnFlagsG[3] = this.GetFlag(StringTable.View3ColumnFlagsGKey(), this.columnFlagsG[3]);
            this.columnFlagsF[3] = this.GetFlag(StringTable.View3ColumnFlagsFKey(), this.columnFlagsF[3]);
            this.columnFlagsH[3] = this.GetFlag(StringTable.View3ColumnFlagsHKey(), this.columnFlagsH[3]);
            this.columnHidden[3] = this.GetFlag(StringTable.View3HiddenKey(), this.columnHidden[3]);
            this.columnOrder[3] = this.GetInt(StringTable.View3OrderKey(), this.columnOrder[3]);
            // View 4.
            this.columnPositions[4] = this.GetInt(StringTable.View4ColumnPositionsKey(), this.columnPositions[4]);
            this.columnDataA[4] = this.GetInt(StringTable.View4ColumnDataAKey(), this.columnDataA[4]);
            this.columnDataB[4] = this.GetInt(StringTable.View4ColumnDataBKey(), this.columnDataB[4]);
            this.columnDataC[4] = this.GetInt(StringTable.View4ColumnDataCKey(), this.columnDataC[4]);
            this.columnDataD[4] = this.GetInt(StringTable.View4ColumnDataDKey(), this.columnDataD[4]);
            this.columnDataE[4] = this.GetInt(StringTable.View4ColumnDataEKey(), this.columnDataE[4]);
            this.columnDataF[4] = this.GetInt(StringTable.View4ColumnDataFKey(), this.columnDataF[4]);
            this.columnDataG[4] = this.GetInt(StringTable.View4ColumnDataGKey(), this.columnDataG[4]);
            this.columnDataH[4] = this.GetInt(StringTable.View4ColumnDataHKey(), this.columnDataH[4]);
            this.columnDataI[4] = this.GetInt(StringTable.View4ColumnDataIKey(), this.columnDataI[4]);
            this.visibleFlags[4] = this.GetFlag(StringTable.View4VisibleKey(), this.visibleFlags[4]);
            this.columnFlagsA[4] = this.GetFlag(StringTable.View4ColumnFlagsAKey(), this.columnFlagsA[4]);
            this.columnFlagsB[4] = this.GetFlag(StringTable.View4ColumnFlagsBKey(), this.columnFlagsB[4]);
            this.columnFlagsC[4] = this.GetFlag(StringTable.View4ColumnFlagsCKey(), this.columnFlagsC[4]);
            this.columnFlagsD[4] = this.GetFlag(StringTable.View4ColumnFlagsDKey(), this.columnFlagsD[4]);
            this.columnFlagsE[4] = this.GetFlag(StringTable.View4ColumnFlagsEKey(), this.columnFlagsE[4]);
            this.columnFlagsG[4] = this.GetFlag(StringTable.View4ColumnFlagsGKey(), this.columnFlagsG[4]);
            this.columnFlagsF[4] = this.GetFlag(StringTable.View4ColumnFlagsFKey(), this.columnFlagsF[4]);
            this.columnFlagsH[4] = this.GetFlag(StringTable.View4ColumnFlagsHKey(), this.columnFlagsH[4]);
            this.columnHidden[4] = this.GetFlag(StringTable.View4HiddenKey(), this.columnHidden[4]);
            this.columnOrder[4] = this.GetInt(StringTable.View4OrderKey(), this.columnOrder[4]);
            // View 5.
            this.columnPositions[5] = this.GetInt(StringTable.View5ColumnPositionsKey(), this.columnPositions[5]);
            this.columnDataA[5] = this.GetInt(StringTable.View5ColumnDataAKey(), this.columnDataA[5]);
            this.columnDataB[5] = this.GetInt(StringTable.View5ColumnDataBKey(), this.columnDataB[5]);
            this.columnDataC[5] = this.GetInt(StringTable.View5ColumnDataCKey(), this.columnDataC[5]);
            this.columnDataD[5] = this.GetInt(StringTable.View5ColumnDataDKey(), this.columnDataD[5]);
            this.columnDataE[5] = this.GetInt(StringTable.View5ColumnDataEKey(), this.columnDataE[5]);
            this.columnDataF[5] = this.GetInt(StringTable.View5ColumnDataFKey(), this.columnDataF[5]);
            this.columnDataG[5] = this.GetInt(StringTable.View5ColumnDataGKey(), this.columnDataG[5]);
            this.columnDataH[5] = this.GetInt(StringTable.View5ColumnDataHKey(), this.columnDataH[5]);
            this.columnDataI[5] = this.GetInt(StringTable.View5ColumnDataIKey(), this.columnDataI[5]);
            this.visibleFlags[5] = this.GetFlag(StringTable.View5VisibleKey(), this.visibleFlags[5]);
            this.columnFlagsA[5] = this.GetFlag(StringTable.View5ColumnFlagsAKey(), this.columnFlagsA[5]);
            this.columnFlagsB[5] = this.GetFlag(StringTable.View5ColumnFlagsBKey(), this.columnFlagsB[5]);
            this.columnFlagsC[5] = this.GetFlag(StringTable.View5ColumnFlagsCKey(), this.columnFlagsC[5]);
            this.columnFlagsD[5] = this.GetFlag(StringTable.View5ColumnFlagsDKey(), this.columnFlagsD[5]);
            this.columnFlagsE[5] = this.GetFlag(StringTable.View5ColumnFlagsEKey(), this.columnFlagsE[5]);
            this.columnFlagsG[5] = this.GetFlag(StringTable.View5ColumnFlagsGKey(), this.columnFlagsG[5]);
            this.columnFlagsF[5] = this.GetFlag(StringTable.View5ColumnFlagsFKey(), this.columnFlagsF[5]);
            this.columnFlagsH[5] = this.GetFlag(StringTable.View5ColumnFlagsHKey(), this.columnFlagsH[5]);
            this.columnHidden[5] = this.GetFlag(StringTable.View5HiddenKey(), this.columnHidden[5]);
            this.columnOrder[5] = this.GetInt(StringTable.View5OrderKey(), this.columnOrder[5]);
            // View 6, the last slot of each array.
            this.columnPositions[6] = this.GetInt(StringTable.View6ColumnPositionsKey(), this.columnPositions[6]);
            this.columnDataA[6] = this.GetInt(StringTable.View6ColumnDataAKey(), this.columnDataA[6]);
            this.columnDataB[6] = this.GetInt(StringTable.View6ColumnDataBKey(), this.columnDataB[6]);
            this.columnDataC[6] = this.GetInt(StringTable.View6ColumnDataCKey(), this.columnDataC[6]);
            this.columnDataD[6] = this.GetInt(StringTable.View6ColumnDataDKey(), this.columnDataD[6]);
            this.columnDataE[6] = this.GetInt(StringTable.View6ColumnDataEKey(), this.columnDataE[6]);
            this.columnDataF[6] = this.GetInt(StringTable.View6ColumnDataFKey(), this.columnDataF[6]);
            this.columnDataG[6] = this.GetInt(StringTable.View6ColumnDataGKey(), this.columnDataG[6]);
            this.columnDataH[6] = this.GetInt(StringTable.View6ColumnDataHKey(), this.columnDataH[6]);
            this.columnDataI[6] = this.GetInt(StringTable.View6ColumnDataIKey(), this.columnDataI[6]);
            this.visibleFlags[6] = this.GetFlag(StringTable.View6VisibleKey(), this.visibleFlags[6]);
            this.columnFlagsA[6] = this.GetFlag(StringTable.View6ColumnFlagsAKey(), this.columnFlagsA[6]);
            this.columnFlagsB[6] = this.GetFlag(StringTable.View6ColumnFlagsBKey(), this.columnFlagsB[6]);
            this.columnFlagsC[6] = this.GetFlag(StringTable.View6ColumnFlagsCKey(), this.columnFlagsC[6]);
            this.columnFlagsD[6] = this.GetFlag(StringTable.View6ColumnFlagsDKey(), this.columnFlagsD[6]);
            this.columnFlagsE[6] = this.GetFlag(StringTable.View6ColumnFlagsEKey(), this.columnFlagsE[6]);
            this.columnFlagsG[6] = this.GetFlag(StringTable.View6ColumnFlagsGKey(), this.columnFlagsG[6]);
            this.columnFlagsF[6] = this.GetFlag(StringTable.View6ColumnFlagsFKey(), this.columnFlagsF[6]);
            this.columnFlagsH[6] = this.GetFlag(StringTable.View6ColumnFlagsHKey(), this.columnFlagsH[6]);
            this.columnHidden[6] = this.GetFlag(StringTable.View6HiddenKey(), this.columnHidden[6]);
            this.columnOrder[6] = this.GetInt(StringTable.View6OrderKey(), this.columnOrder[6]);
            this.SettingValue38 = this.GetInt(StringTable.SettingValue38Key(), this.SettingValue38);
            this.SettingValue39 = this.GetInt(StringTable.SettingValue39Key(), this.SettingValue39);
            this.SettingValue40 = this.GetInt(StringTable.SettingValue40Key(), this.SettingValue40);
            this.SettingValue41 = this.GetInt(StringTable.SettingValue41Key(), this.SettingValue41);
            // The A group: size number, colors by the Alt or plain rule and a three-key font.
            this.FontSizeSettingA = this.GetInt(StringTable.FontSizeSettingAKey(), this.FontSizeSettingA);
            this.ShowToolbarSetting = this.GetFlag(StringTable.ShowToolbarSettingKey(), this.ShowToolbarSetting);
            this.ShowLegendSetting = this.GetFlag(StringTable.ShowLegendSettingKey(), this.ShowLegendSetting);
            this.SettingFlag53 = this.GetFlag(StringTable.SettingFlag53Key(), this.SettingFlag53);
            this.ForeColorSettingA = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingAAltKey() : StringTable.ForeColorSettingAKey(), this.ForeColorSettingA);
            this.BackColorSettingK = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingKAltKey() : StringTable.BackColorSettingKKey(), this.BackColorSettingK);
            this.FontSettingA = this.GetFont(StringTable.FontSettingANameKey(), StringTable.FontSettingASizeKey(), StringTable.FontSettingAStyleKey(), this.FontSettingA);
            this.ShowTimestampSetting = this.GetFlag(StringTable.ShowTimestampSettingKey(), this.ShowTimestampSetting);
            this.ShowHeaderSetting = this.GetFlag(StringTable.ShowHeaderSettingKey(), this.ShowHeaderSetting);
            // FontSettingB keeps its current font when no name is stored.
            this.FontSettingB = this.GetFont(StringTable.FontSettingBNameKey(), StringTable.FontSettingBSizeKey(), StringTable.FontSettingBStyleKey(), this.FontSettingB);
            this.FontSizeSettingB = this.GetInt(StringTable.FontSizeSettingBKey(), this.FontSizeSettingB);
            this.SettingValue42 = this.GetInt(StringTable.SettingValue42Key(), this.SettingValue42);
            this.SettingFlag54 = this.GetFlag(StringTable.SettingFlag54Key(), this.SettingFlag54);
            this.SettingFlag55 = this.GetFlag(StringTable.SettingFlag55Key(), this.SettingFlag55);
            // The C group, read in the same pattern as A.
            this.FontSizeSettingC = this.GetInt(StringTable.FontSizeSettingCKey(), this.FontSizeSettingC);
            this.ForeColorSettingB = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingBAltKey() : StringTable.ForeColorSettingBKey(), this.ForeColorSettingB);
            this.BackColorSettingL = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingLAltKey() : StringTable.BackColorSettingLKey(), this.BackColorSettingL);
            this.FontSettingC = this.GetFont(StringTable.FontSettingCNameKey(), StringTable.FontSettingCSizeKey(), StringTable.FontSettingCStyleKey(), this.FontSettingC);
            this.SettingValue43 = this.GetInt(StringTable.SettingValue43Key(), this.SettingValue43);
            this.SettingFlag56 = this.GetFlag(StringTable.SettingFlag56Key(), this.SettingFlag56);
            this.SettingValue44 = this.GetInt(StringTable.SettingValue44Key(), this.SettingValue44);
            this.SettingValue45 = this.GetInt(StringTable.SettingValue45Key(), this.SettingValue45);
            this.SettingValue46 = this.GetInt(StringTable.SettingValue46Key(), this.SettingValue46);
            this.SettingValue47 = this.GetInt(StringTable.SettingValue47Key(), this.SettingValue47);
            this.SettingValue48 = this.GetInt(StringTable.SettingValue48Key(), this.SettingValue48);
            this.SettingValue49 = this.GetInt(StringTable.SettingValue49Key(), this.SettingValue49);
            this.SettingFlag57 = this.GetFlag(StringTable.SettingFlag57Key(), this.SettingFlag57);
            this.SettingFlag58 = this.GetFlag(StringTable.SettingFlag58Key(), this.SettingFlag58);
            this.SettingFlag59 = this.GetFlag(StringTable.SettingFlag59Key(), this.SettingFlag59);
            this.SettingFlag60 = this.GetFlag(StringTable.SettingFlag60Key(), this.SettingFlag60);
            this.SettingFlag61 = this.GetFlag(StringTable.SettingFlag61Key(), this.SettingFlag61);
            this.SettingFlag62 = this.GetFlag(StringTable.SettingFlag62Key(), this.SettingFlag62);
            this.SettingFlag63 = this.GetFlag(StringTable.SettingFlag63Key(), this.SettingFlag63);
            this.SettingFlag64 = this.GetFlag(StringTable.SettingFlag64Key(), this.SettingFlag64);
            this.SettingFlag65 = this.GetFlag(StringTable.SettingFlag65Key(), this.SettingFlag65);
            this.SettingValue50 = this.GetInt(StringTable.SettingValue50Key(), this.SettingValue50);
            this.SettingValue51 = this.GetInt(StringTable.SettingValue51Key(), this.SettingValue51);
            this.SettingFlag66 = this.GetFlag(StringTable.SettingFlag66Key(), this.SettingFlag66);
            this.SettingFlag67 = this.GetFlag(StringTable.SettingFlag67Key(), this.SettingFlag67);
            this.SettingFlag68 = this.GetFlag(StringTable.SettingFlag68Key(), this.SettingFlag68);
            this.SettingFlag69 = this.GetFlag(StringTable.SettingFlag69Key(), this.SettingFlag69);
            this.SettingValue52 = this.GetInt(StringTable.SettingValue52Key(), this.SettingValue52);
            this.SettingFlag70 = this.GetFlag(StringTable.SettingFlag70Key(), this.SettingFlag70);
            this.SettingValue53 = this.GetInt(StringTable.SettingValue53Key(), this.SettingValue53);
            this.SettingFlag71 = this.GetFlag(StringTable.SettingFlag71Key(), this.SettingFlag71);
            this.SettingFlag72 = this.GetFlag(StringTable.SettingFlag72Key(), this.SettingFlag72);
            this.SettingValue54 = this.GetInt(StringTable.SettingValue54Key(), this.SettingValue54);
            this.SettingValue55 = this.GetInt(StringTable.SettingValue55Key(), this.SettingValue55);
            this.SettingValue56 = this.GetInt(StringTable.SettingValue56Key(), this.SettingValue56);
            this.SettingFlag73 = this.GetFlag(StringTable.SettingFlag73Key(), this.SettingFlag73);
            this.SettingValue57 = this.GetInt(StringTable.SettingValue57Key(), this.SettingValue57);
            // SettingValue59 is read before SettingValue58, as FillReport writes them; each has
            // its own key.
            this.SettingValue59 = this.GetInt(StringTable.SettingValue59Key(), this.SettingValue59);
            this.SettingValue58 = this.GetInt(StringTable.SettingValue58Key(), this.SettingValue58);
            this.SettingValue60 = this.GetInt(StringTable.SettingValue60Key(), this.SettingValue60);
            this.SettingValue61 = this.GetInt(StringTable.SettingValue61Key(), this.SettingValue61);
            this.SettingValue62 = this.GetInt(StringTable.SettingValue62Key(), this.SettingValue62);
            this.SettingValue63 = this.GetInt(StringTable.SettingValue63Key(), this.SettingValue63);
            this.SettingValue64 = this.GetInt(StringTable.SettingValue64Key(), this.SettingValue64);
            this.SettingFlag74 = this.GetFlag(StringTable.SettingFlag74Key(), this.SettingFlag74);
            this.SettingFlag75 = this.GetFlag(StringTable.SettingFlag75Key(), this.SettingFlag75);
            this.SettingFlag76 = this.GetFlag(StringTable.SettingFlag76Key(), this.SettingFlag76);
            this.SettingFlag77 = this.GetFlag(StringTable.SettingFlag77Key(), this.SettingFlag77);
            this.SettingFlag78 = this.GetFlag(StringTable.SettingFlag78Key(), this.SettingFlag78);
            this.SettingFlag79 = this.GetFlag(StringTable.SettingFlag79Key(), this.SettingFlag79);
            this.SettingFlag80 = this.GetFlag(StringTable.SettingFlag80Key(), this.SettingFlag80);
            this.SettingFlag81 = this.GetFlag(StringTable.SettingFlag81Key(), this.SettingFlag81);
            this.SettingFlag82 = this.GetFlag(StringTable.SettingFlag82Key(), this.SettingFlag82);
            this.SettingFlag83 = this.GetFlag(StringTable.SettingFlag83Key(), this.SettingFlag83);
            this.SettingFlag84 = this.GetFlag(StringTable.SettingFlag84Key(), this.SettingFlag84);
            this.SettingFlag85 = this.GetFlag(StringTable.SettingFlag85Key(), this.SettingFlag85);
            this.SettingFlag86 = this.GetFlag(StringTable.SettingFlag86Key(), this.SettingFlag86);
            this.SettingValue65 = this.GetInt(StringTable.SettingValue65Key(), this.SettingValue65);
            this.SettingFlag87 = this.GetFlag(StringTable.SettingFlag87Key(), this.SettingFlag87);
            this.SettingValue66 = this.GetInt(StringTable.SettingValue66Key(), this.SettingValue66);
            this.SettingFlag88 = this.GetFlag(StringTable.SettingFlag88Key(), this.SettingFlag88);
            this.SettingFlag89 = this.GetFlag(StringTable.SettingFlag89Key(), this.SettingFlag89);
            this.SettingValue67 = this.GetInt(StringTable.SettingValue67Key(), this.SettingValue67);
            this.SettingValue68 = this.GetInt(StringTable.SettingValue68Key(), this.SettingValue68);
            this.SettingFlag90 = this.GetFlag(StringTable.SettingFlag90Key(), this.SettingFlag90);
            this.SettingFlag91 = this.GetFlag(StringTable.SettingFlag91Key(), this.SettingFlag91);
            // The D group, read in the same pattern.
            this.FontSizeSettingD = this.GetInt(StringTable.FontSizeSettingDKey(), this.FontSizeSettingD);
            this.ForeColorSettingC = this.GetColor(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingCAltKey() : StringTable.ForeColorSettingCKey(), this.ForeColorSettingC);
            this.BackColorSettingM = this.GetColor(this.UseBoldLabelsSetting ? StringTable.BackColorSettingMAltKey() : StringTable.BackColorSettingMKey(), this.BackColorSettingM);
            this.FontSettingD = this.GetFont(StringTable.FontSettingDNameKey(), StringTable.FontSettingDSizeKey(), StringTable.FontSettingDStyleKey(), this.FontSettingD);
            this.SettingValue69 = this.GetInt(StringTable.SettingValue69Key(), this.SettingValue69);
            this.SettingValue70 = this.GetInt(StringTable.SettingValue70Key(), this.SettingValue70);
            this.SettingValue71 = this.GetInt(StringTable.SettingValue71Key(), this.SettingValue71);
            this.SettingFlag92 = this.GetFlag(StringTable.SettingFlag92Key(), this.SettingFlag92);
            this.SettingFlag93 = this.GetFlag(StringTable.SettingFlag93Key(), this.SettingFlag93);
            this.SettingFlag94 = this.GetFlag(StringTable.SettingFlag94Key(), this.SettingFlag94);
            this.SettingFlag95 = this.GetFlag(StringTable.SettingFlag95Key(), this.SettingFlag95);
            this.SettingFlag96 = this.GetFlag(StringTable.SettingFlag96Key(), this.SettingFlag96);
            this.SettingFlag97 = this.GetFlag(StringTable.SettingFlag97Key(), this.SettingFlag97);
            this.SettingFlag98 = this.GetFlag(StringTable.SettingFlag98Key(), this.SettingFlag98);
            this.SettingFlag99 = this.GetFlag(StringTable.SettingFlag99Key(), this.SettingFlag99);
            this.SettingFlag100 = this.GetFlag(StringTable.SettingFlag100Key(), this.SettingFlag100);
            this.SettingFlag101 = this.GetFlag(StringTable.SettingFlag101Key(), this.SettingFlag101);
            this.SettingFlag102 = this.GetFlag(StringTable.SettingFlag102Key(), this.SettingFlag102);
            this.SettingFlag103 = this.GetFlag(StringTable.SettingFlag103Key(), this.SettingFlag103);
            this.SettingFlag104 = this.GetFlag(StringTable.SettingFlag104Key(), this.SettingFlag104);
            this.SettingValue72 = this.GetInt(StringTable.SettingValue72Key(), this.SettingValue72);
            this.SettingFlag105 = this.GetFlag(StringTable.SettingFlag105Key(), this.SettingFlag105);
            this.SettingValue73 = this.GetInt(StringTable.SettingValue73Key(), this.SettingValue73);
            this.SettingFlag106 = this.GetFlag(StringTable.SettingFlag106Key(), this.SettingFlag106);
            this.SettingFlag107 = this.GetFlag(StringTable.SettingFlag107Key(), this.SettingFlag107);
            this.SettingFlag108 = this.GetFlag(StringTable.SettingFlag108Key(), this.SettingFlag108);
            this.SettingFlag109 = this.GetFlag(StringTable.SettingFlag109Key(), this.SettingFlag109);
            this.SettingValue74 = this.GetInt(StringTable.SettingValue74Key(), this.SettingValue74);
            // The E group has no colors to read.
            this.FontSizeSettingE = this.GetInt(StringTable.FontSizeSettingEKey(), this.FontSizeSettingE);
            this.FontSettingE = this.GetFont(StringTable.FontSettingENameKey(), StringTable.FontSettingESizeKey(), StringTable.FontSettingEStyleKey(), this.FontSettingE);
            // Only Data.Value is assigned; rootEntry and its Data object stay the same instances.
            this.rootEntry.Data.Value = this.TryGetEntry(StringTable.RootEntryKey(), this.rootEntry.Data.Value);
            this.SelectedCapacity = this.GetInt(StringTable.SelectedCapacityKey(), this.SelectedCapacity);
            // ListCountCurrent is read here, well before SelectedNames uses it as the count.
            this.ListCountCurrent = this.GetInt(StringTable.ListCountCurrentKey(), this.ListCountCurrent);
            // DefaultScale's members are assigned in place with their current values as fallback.
            this.DefaultScale.Kind = this.GetInt(StringTable.SchemeNumber1Key(), this.DefaultScale.Kind);
            this.DefaultScale.Level2Mark = this.TryGetEntry(StringTable.SchemeText1Key(), this.DefaultScale.Level2Mark);
            this.DefaultScale.Value2 = this.TryGetEntry(StringTable.SchemeText2Key(), this.DefaultScale.Value2);
            this.DefaultScale.Level2SingleStep = this.GetFlag(StringTable.SchemeFlag1Key(), this.DefaultScale.Level2SingleStep);
            this.DefaultScale.Level2Break = this.TryGetEntry(StringTable.SchemeText3Key(), this.DefaultScale.Level2Break);
            this.DefaultScale.Level3Symbol = this.TryGetEntry(StringTable.SchemeText4Key(), this.DefaultScale.Level3Symbol);
            this.DefaultScale.Level3SingleStep = this.GetFlag(StringTable.SchemeFlag2Key(), this.DefaultScale.Level3SingleStep);
            this.DefaultScale.Level3Prefix = this.GetFlag(StringTable.SchemeFlag3Key(), this.DefaultScale.Level3Prefix);
            this.DefaultScale.Level3Halves = this.GetFlag(StringTable.SchemeFlag4Key(), this.DefaultScale.Level3Halves);
            this.DefaultScale.Level4Symbol = this.TryGetEntry(StringTable.SchemeText5Key(), this.DefaultScale.Level4Symbol);
            this.DefaultScale.Level4SingleStep = this.GetFlag(StringTable.SchemeFlag5Key(), this.DefaultScale.Level4SingleStep);
            this.DefaultScale.Level4Prefix = this.GetFlag(StringTable.SchemeFlag6Key(), this.DefaultScale.Level4Prefix);
            // Ten labels with unpadded digits, matching FillReport's loop.
            for (int l = 0; l < 10; l++)
            {
                this.DefaultScale.Level4Labels[l] = this.TryGetEntry(StringTable.SchemeTexts1Key() + l.ToString(), this.DefaultScale.Level4Labels[l]);
            }
            this.DefaultScale.Level5Symbol = this.TryGetEntry(StringTable.SchemeText6Key(), this.DefaultScale.Level5Symbol);
            this.DefaultScale.Level5SingleStep = this.GetFlag(StringTable.SchemeFlag7Key(), this.DefaultScale.Level5SingleStep);
            this.DefaultScale.Level5Prefix = this.GetFlag(StringTable.SchemeFlag8Key(), this.DefaultScale.Level5Prefix);
            this.DefaultScale.Level5Halves = this.GetFlag(StringTable.SchemeFlag9Key(), this.DefaultScale.Level5Halves);
            this.DefaultScale.Level5HalfMark = this.TryGetEntry(StringTable.SchemeText7Key(), this.DefaultScale.Level5HalfMark);
            this.DefaultScale.Level1Symbol = this.TryGetEntry(StringTable.SchemeText8Key(), this.DefaultScale.Level1Symbol);
            this.DefaultScale.Value19 = this.GetFlag(StringTable.SchemeFlag10Key(), this.DefaultScale.Value19);
            this.DefaultScale.Value20 = this.GetFlag(StringTable.SchemeFlag11Key(), this.DefaultScale.Value20);
            this.DefaultScale.Level0SingleStep = this.GetFlag(StringTable.SchemeFlag12Key(), this.DefaultScale.Level0SingleStep);
            // The Level0 labels, read the same way.
            for (int m = 0; m < 10; m++)
            {
                this.DefaultScale.Level0Labels[m] = this.TryGetEntry(StringTable.SchemeTexts2Key() + m.ToString(), this.DefaultScale.Level0Labels[m]);
            }
            this.SelectedPath = this.TryGetEntry(StringTable.SelectedPathKey(), this.SelectedPath);
            // DefaultSettings' members are assigned in place.
            this.DefaultSettings.ScanEnabled = this.GetFlag(StringTable.ExtraFlag1Key(), this.DefaultSettings.ScanEnabled);
            this.DefaultSettings.Priority = this.GetInt(StringTable.ExtraNumber1Key(), this.DefaultSettings.Priority);
            this.DefaultSettings.Mode = this.GetInt(StringTable.ExtraNumber2Key(), this.DefaultSettings.Mode);
            this.DefaultSettings.BaseDirectory = this.TryGetEntry(StringTable.ExtraText1Key(), this.DefaultSettings.BaseDirectory);
            this.DefaultSettings.PrimaryEntries = this.TryGetEntry(StringTable.ExtraText2Key(), this.DefaultSettings.PrimaryEntries);
            this.DefaultSettings.SecondaryEntries = this.TryGetEntry(StringTable.ExtraText3Key(), this.DefaultSettings.SecondaryEntries);
            this.DefaultSettings.TertiaryEntries = this.TryGetEntry(StringTable.ExtraText4Key(), this.DefaultSettings.TertiaryEntries);
            this.DefaultSettings.QuaternaryEntries = this.TryGetEntry(StringTable.ExtraText5Key(), this.DefaultSettings.QuaternaryEntries);
            this.DefaultSettings.QuinaryEntries = this.TryGetEntry(StringTable.ExtraText6Key(), this.DefaultSettings.QuinaryEntries);
            this.DefaultSettings.SenaryEntries = this.TryGetEntry(StringTable.ExtraText7Key(), this.DefaultSettings.SenaryEntries);
            this.SettingFlag110 = this.GetFlag(StringTable.SettingFlag110Key(), this.SettingFlag110);
            this.SettingFlag111 = this.GetFlag(StringTable.SettingFlag111Key(), this.SettingFlag111);
            // RecentListCount is read before the list, so GetList gets the stored count.
            this.RecentListCount = this.GetInt(StringTable.RecentListCountKey(), this.RecentListCount);
            // Width 0 matches the unpadded index FillReport writes: the third item is under the
            // base key plus "2".
            this.RecentItems = this.GetList(StringTable.RecentItemKey(), this.RecentListCount, 0, this.RecentItems);
            // The fallback is 0, not the current count: without the key GetList returns a new
            // empty list, so pendingEntries is cleared rather than kept.
            this.pendingCount = this.GetInt(StringTable.PendingCountKey(), 0);
            this.pendingEntries = this.GetList(StringTable.PendingEntryKey(), this.pendingCount, 0, this.pendingEntries);
            // The stored text, or the box's current text, has the token swapped back for rootPath.
            this.pathTextBox.Text = fenbeTix.fenbeTix.ReplaceLimited(this.TryGetEntry(StringTable.PathTextKey(), this.pathTextBox.Text), StringTable.AppPathToken(), rootPath, 1, true);
            // Needs ItemSettings to hold the loaders already, since it only switches loaders it
            // finds there.
            this.ApplyLoaderStates();
            this.ShowSidebarSetting = this.GetFlag(StringTable.ShowSidebarSettingKey(), this.ShowSidebarSetting);
            // ListCountCurrent entries with bare indexes; the list is kept when the first key is
            // absent.
            this.SelectedNames = this.GetList(StringTable.ListValueKey(), this.ListCountCurrent, 0, this.SelectedNames);
            this.SettingFlag112 = this.GetFlag(StringTable.SettingFlag112Key(), this.SettingFlag112);
            // RecentFiles is cleared and refilled only when a count is stored, and at most 100
            // pairs are read, as FillReport writes no more.
            if (this.entries.ContainsKey(StringTable.OrderedSettingCountKey()))
            {
                this.RecentFiles.Clear();
                for (int i = 0; i < this.GetInt(StringTable.OrderedSettingCountKey(), 0) && i < 100; i++)
                    this.RecentFiles[this.GetEntry(StringTable.OrderedSettingNameKey() + i.ToString())] = this.GetEntry(StringTable.OrderedSettingValueKey() + i.ToString());
            }
            this.SettingValue75 = this.GetInt(StringTable.SettingValue75Key(), this.SettingValue75);
            // The selected items carry no count: indexes are read until one is missing.
            if (this.entries.ContainsKey(StringTable.SelectedItemPathKey() + 0.ToString().PadLeft(6, '0')))
            {
                // Cleared only once index 000000 is known to exist, so the two default entries
                // stay when the file has none.
                this.SelectedItems.Clear();
                for (int i = 0; this.entries.ContainsKey(StringTable.SelectedItemPathKey() + i.ToString().PadLeft(6, '0')); i++)
                {
                    string index = i.ToString().PadLeft(6, '0');
                    // Each entry is rebuilt with 1 as its first argument; the stamp and tag number
                    // go through GetULong, and the expanded and checked flags default to off.
                    this.SelectedItems.Add(new ClassDataControl.NodeEntry(1, this.GetEntry(StringTable.SelectedItemPathKey() + index), this.GetFlag(StringTable.SelectedItemExpandedKey() + index, false), this.GetULong(StringTable.SelectedItemStampKey() + index, 0), this.GetULong(StringTable.SelectedItemTagNumberKey() + index, 0), this.GetFlag(StringTable.SelectedItemTagFlagKey() + index, false), this.TryGetEntry(StringTable.SelectedItemTagTextKey() + index, StringTable.GetString0())));
                }
            }
            // ItemCount comes first; the names and paths lists each take that many entries with
            // two-digit indexes.
            this.ItemCount = this.GetInt(StringTable.ItemCountKey(), this.ItemCount);
            this.SourceNames = this.GetList(StringTable.SourceNameKey(), this.ItemCount, 2, this.SourceNames);
            this.SourcePaths = this.GetList(StringTable.SourcePathKey(), this.ItemCount, 2, this.SourcePaths);
            // Every path, including those kept from the fallback list, has the token swapped for
            // rootPath.
            for (int i = 0; i < this.SourcePaths.Count; i++)
            {
                this.SourcePaths[i] = fenbeTix.fenbeTix.ReplaceLimited(this.SourcePaths[i], StringTable.AppPathToken(), rootPath, 1, true);
            }
            this.SettingFlag113 = this.GetFlag(StringTable.SettingFlag113Key(), this.SettingFlag113);
            this.SettingValue76 = this.GetInt(StringTable.SettingValue76Key(), this.SettingValue76);
            // Source and target records are replaced only when their count keys are stored.
            this.SourceItems = this.GetRecords(StringTable.SourceItemCountKey(), StringTable.SourceItemKindKey(), StringTable.SourceItemNameKey(), StringTable.SourceItemEnabledKey(), StringTable.SourceItemPathKey(), rootPath, this.SourceItems);
            this.TargetItems = this.GetRecords(StringTable.TargetItemCountKey(), StringTable.TargetItemKindKey(), StringTable.TargetItemNameKey(), StringTable.TargetItemEnabledKey(), StringTable.TargetItemPathKey(), rootPath, this.TargetItems);
            this.SettingValue77 = this.GetInt(StringTable.SettingValue77Key(), this.SettingValue77);
            // The flag is read before the list, so the stored flag decides whether the pending
            // names are loaded.
            this.SettingFlag114 = this.GetFlag(StringTable.SettingFlag114Key(), this.SettingFlag114);
            if (this.SettingFlag114)
            {
                this.PendingNames = this.GetList(StringTable.PendingNameKey(), this.GetInt(StringTable.PendingNameCountKey(), 0), 3, this.PendingNames);
            }
            // RecentNameValue gets its token swapped back; RecentPathValue is read as stored.
            this.RecentNameValue = fenbeTix.fenbeTix.ReplaceLimited(this.TryGetEntry(StringTable.RecentNameValueKey(), this.RecentNameValue), StringTable.AppPathToken(), rootPath, 1, true);
            this.ShowRecentFlagA = this.GetFlag(StringTable.ShowRecentFlagAKey(), this.ShowRecentFlagA);
            this.ShowRecentFlagB = this.GetFlag(StringTable.ShowRecentFlagBKey(), this.ShowRecentFlagB);
            this.RecentPathValue = this.TryGetEntry(StringTable.RecentPathValueKey(), this.RecentPathValue);
            this.RecentSizeValue = this.GetInt(StringTable.RecentSizeValueKey(), this.RecentSizeValue);
            this.ViewModeIndex = this.GetInt(StringTable.ViewModeIndexKey(), this.ViewModeIndex);
            // The fallback is the current value encoded, so a missing key decodes back to the same
            // text.
            this.todayLabel = this.DecodeValue(this.TryGetEntry(StringTable.TodayLabelKey(), this.EncodeValue(this.todayLabel, StringTable.EncodeKey())), StringTable.EncodeKey());
            // machineName is stored plain and read plain.
            this.machineName = this.TryGetEntry(StringTable.MachineNameKey(), this.machineName);
            this.osLabel = this.DecodeValue(this.TryGetEntry(StringTable.OsLabelKey(), this.EncodeValue(this.osLabel, StringTable.EncodeKey())), StringTable.EncodeKey());
            this.sessionKey = this.DecodeValue(this.TryGetEntry(StringTable.SessionKeyKey(), this.EncodeValue(this.sessionKey, StringTable.EncodeKey())), StringTable.EncodeKey());
            this.SettingFlag115 = this.GetFlag(StringTable.SettingFlag115Key(), this.SettingFlag115);
            this.SettingFlag116 = this.GetFlag(StringTable.SettingFlag116Key(), this.SettingFlag116);
            this.SettingFlag117 = this.GetFlag(StringTable.SettingFlag117Key(), this.SettingFlag117);
            // Reads the keys that AddWindowEntries wrote under field names.
            this.ApplyWindowEntries();
        }

        /// <summary>
        /// Adds the main window's settings that FillReport has no key for: the option menu's flags,
        /// the dock layout, BrowserForm.LoadDelayMs, the preview popup's two numbers, whether the
        /// viewers show an item's own file, the update check's address, and the viewers' own
        /// settings (all but the frame round the picture, which the main window does not read
        /// back). Each is stored under its name.
        /// </summary>
        void AddWindowEntries()
        {
            // Keys are the field names from nameof, so renaming one of these fields changes its
            // key, and the value stored under the old name is no longer read.
            this.AddEntry(nameof(this.eoc), this.eoc ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eod), this.eod ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eoe), this.eoe ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eof), this.eof ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eog), this.eog ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eoh), this.eoh ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eoj), this.eoj ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eok), this.eok ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eol), this.eol ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.eom), this.eom ? StringTable.OnText() : StringTable.OffText());
            // LayoutXml is stored as raw text with no encoding or token swap.
            this.AddEntry(nameof(this.LayoutXml), this.LayoutXml);
            // The load delay and the two preview numbers are plain decimal text.
            this.AddEntry(nameof(this.LoadDelay), this.LoadDelay.ToString());
            this.AddEntry(nameof(this.PreviewScale), this.PreviewScale.ToString());
            this.AddEntry(nameof(this.PreviewSize), this.PreviewSize.ToString());
            // The two flags for linked files use the On and Off texts.
            this.AddEntry(nameof(this.PreviewLinkedImages), this.PreviewLinkedImages ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.ShowLinkedFiles), this.ShowLinkedFiles ? StringTable.OnText() : StringTable.OffText());
            // UpdateAddress is stored as text.
            this.AddEntry(nameof(this.UpdateAddress), this.UpdateAddress);
            // Viewer 1's settings: numbers as decimal text, colors as ARGB integers, flags as On
            // or Off.
            this.AddEntry(nameof(this.Viewer1Option01), this.Viewer1Option01.ToString());
            this.AddEntry(nameof(this.Viewer1Option02), this.Viewer1Option02.ToString());
            // The three viewer 1 colors are read back by GetColor from the same integers.
            this.AddEntry(nameof(this.Viewer1Option03), this.Viewer1Option03.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer1Option04), this.Viewer1Option04.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer1Option05), this.Viewer1Option05.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer1Option06), this.Viewer1Option06.ToString());
            this.AddEntry(nameof(this.Viewer1Option07), this.Viewer1Option07.ToString());
            this.AddEntry(nameof(this.Viewer1Option08), this.Viewer1Option08 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option09), this.Viewer1Option09 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option10), this.Viewer1Option10.ToString());
            this.AddEntry(nameof(this.Viewer1Option11), this.Viewer1Option11.ToString());
            this.AddEntry(nameof(this.Viewer1Option12), this.Viewer1Option12 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option13), this.Viewer1Option13 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option14), this.Viewer1Option14 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option15), this.Viewer1Option15 ? StringTable.OnText() : StringTable.OffText());
            // The FontStyle goes out as its integer through GetHashCode and comes back by a cast
            // in ApplyWindowEntries.
            this.AddEntry(nameof(this.Viewer1Option16), this.Viewer1Option16.GetHashCode().ToString());
            this.AddEntry(nameof(this.Viewer1Option18), this.Viewer1Option18.ToString());
            this.AddEntry(nameof(this.Viewer1Option19), this.Viewer1Option19.ToString());
            this.AddEntry(nameof(this.Viewer1Option20), this.Viewer1Option20 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option21), this.Viewer1Option21.ToString());
            this.AddEntry(nameof(this.Viewer1Option22), this.Viewer1Option22.ToString());
            this.AddEntry(nameof(this.Viewer1Option23), this.Viewer1Option23 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option24), this.Viewer1Option24 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option25), this.Viewer1Option25.ToString());
            this.AddEntry(nameof(this.Viewer1Option26), this.Viewer1Option26 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option27), this.Viewer1Option27.ToString());
            this.AddEntry(nameof(this.Viewer1Option28), this.Viewer1Option28 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer1Option29), this.Viewer1Option29 ? StringTable.OnText() : StringTable.OffText());
            // Viewer 2's settings, in the same three forms.
            this.AddEntry(nameof(this.Viewer2Option01), this.Viewer2Option01.ToString());
            this.AddEntry(nameof(this.Viewer2Option02), this.Viewer2Option02.ToString());
            this.AddEntry(nameof(this.Viewer2Option03), this.Viewer2Option03.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer2Option04), this.Viewer2Option04.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer2Option05), this.Viewer2Option05 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option06), this.Viewer2Option06 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option07), this.Viewer2Option07.ToString());
            this.AddEntry(nameof(this.Viewer2Option08), this.Viewer2Option08.ToString());
            this.AddEntry(nameof(this.Viewer2Option09), this.Viewer2Option09 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option10), this.Viewer2Option10 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option11), this.Viewer2Option11 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option12), this.Viewer2Option12 ? StringTable.OnText() : StringTable.OffText());
            // Viewer 2's FontStyle is stored as its integer, like viewer 1's.
            this.AddEntry(nameof(this.Viewer2Option13), this.Viewer2Option13.GetHashCode().ToString());
            this.AddEntry(nameof(this.Viewer2Option15), this.Viewer2Option15.ToString());
            this.AddEntry(nameof(this.Viewer2Option16), this.Viewer2Option16.ToString());
            this.AddEntry(nameof(this.Viewer2Option17), this.Viewer2Option17 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option18), this.Viewer2Option18.ToString());
            this.AddEntry(nameof(this.Viewer2Option19), this.Viewer2Option19.ToString());
            this.AddEntry(nameof(this.Viewer2Option20), this.Viewer2Option20 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option21), this.Viewer2Option21 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option22), this.Viewer2Option22.ToString());
            this.AddEntry(nameof(this.Viewer2Option23), this.Viewer2Option23 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option24), this.Viewer2Option24.ToString());
            this.AddEntry(nameof(this.Viewer2Option25), this.Viewer2Option25 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer2Option26), this.Viewer2Option26 ? StringTable.OnText() : StringTable.OffText());
            // Viewer 3's settings, in the same forms.
            this.AddEntry(nameof(this.Viewer3Option01), this.Viewer3Option01.ToString());
            this.AddEntry(nameof(this.Viewer3Option02), this.Viewer3Option02.ToString());
            this.AddEntry(nameof(this.Viewer3Option03), this.Viewer3Option03.ToArgb().ToString());
            this.AddEntry(nameof(this.Viewer3Option04), this.Viewer3Option04.ToString());
            this.AddEntry(nameof(this.Viewer3Option05), this.Viewer3Option05.ToString());
            this.AddEntry(nameof(this.Viewer3Option06), this.Viewer3Option06.ToString());
            this.AddEntry(nameof(this.Viewer3Option07), this.Viewer3Option07.ToString());
            this.AddEntry(nameof(this.Viewer3Option08), this.Viewer3Option08 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option09), this.Viewer3Option09 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option10), this.Viewer3Option10 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option11), this.Viewer3Option11 ? StringTable.OnText() : StringTable.OffText());
            // Viewer 3's FontStyle, stored as its integer.
            this.AddEntry(nameof(this.Viewer3Option12), this.Viewer3Option12.GetHashCode().ToString());
            this.AddEntry(nameof(this.Viewer3Option14), this.Viewer3Option14.ToString());
            this.AddEntry(nameof(this.Viewer3Option15), this.Viewer3Option15.ToString());
            this.AddEntry(nameof(this.Viewer3Option16), this.Viewer3Option16 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option17), this.Viewer3Option17.ToString());
            this.AddEntry(nameof(this.Viewer3Option18), this.Viewer3Option18.ToString());
            this.AddEntry(nameof(this.Viewer3Option19), this.Viewer3Option19 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option20), this.Viewer3Option20 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option21), this.Viewer3Option21.ToString());
            this.AddEntry(nameof(this.Viewer3Option22), this.Viewer3Option22 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option23), this.Viewer3Option23.ToString());
            this.AddEntry(nameof(this.Viewer3Option24), this.Viewer3Option24 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(nameof(this.Viewer3Option25), this.Viewer3Option25 ? StringTable.OnText() : StringTable.OffText());
        }

        /// <summary>
        /// Reads back what AddWindowEntries wrote; a key that is not stored leaves its setting as it is.
        /// </summary>
        void ApplyWindowEntries()
        {
            // Each read uses the same nameof key as AddWindowEntries and the current value as
            // fallback.
            this.eoc = this.GetFlag(nameof(this.eoc), this.eoc);
            this.eod = this.GetFlag(nameof(this.eod), this.eod);
            this.eoe = this.GetFlag(nameof(this.eoe), this.eoe);
            this.eof = this.GetFlag(nameof(this.eof), this.eof);
            this.eog = this.GetFlag(nameof(this.eog), this.eog);
            this.eoh = this.GetFlag(nameof(this.eoh), this.eoh);
            this.eoj = this.GetFlag(nameof(this.eoj), this.eoj);
            this.eok = this.GetFlag(nameof(this.eok), this.eok);
            this.eol = this.GetFlag(nameof(this.eol), this.eol);
            this.eom = this.GetFlag(nameof(this.eom), this.eom);
            // A missing LayoutXml key keeps the current layout text.
            this.LayoutXml = this.TryGetEntry(nameof(this.LayoutXml), this.LayoutXml);
            this.LoadDelay = this.GetInt(nameof(this.LoadDelay), this.LoadDelay);
            this.PreviewScale = this.GetInt(nameof(this.PreviewScale), this.PreviewScale);
            this.PreviewSize = this.GetInt(nameof(this.PreviewSize), this.PreviewSize);
            this.PreviewLinkedImages = this.GetFlag(nameof(this.PreviewLinkedImages), this.PreviewLinkedImages);
            this.ShowLinkedFiles = this.GetFlag(nameof(this.ShowLinkedFiles), this.ShowLinkedFiles);
            this.UpdateAddress = this.TryGetEntry(nameof(this.UpdateAddress), this.UpdateAddress);
            this.Viewer1Option01 = this.GetInt(nameof(this.Viewer1Option01), this.Viewer1Option01);
            this.Viewer1Option02 = this.GetInt(nameof(this.Viewer1Option02), this.Viewer1Option02);
            // Colors are rebuilt by GetColor from the stored ARGB integer.
            this.Viewer1Option03 = this.GetColor(nameof(this.Viewer1Option03), this.Viewer1Option03);
            this.Viewer1Option04 = this.GetColor(nameof(this.Viewer1Option04), this.Viewer1Option04);
            this.Viewer1Option05 = this.GetColor(nameof(this.Viewer1Option05), this.Viewer1Option05);
            this.Viewer1Option06 = this.GetInt(nameof(this.Viewer1Option06), this.Viewer1Option06);
            this.Viewer1Option07 = this.GetInt(nameof(this.Viewer1Option07), this.Viewer1Option07);
            this.Viewer1Option08 = this.GetFlag(nameof(this.Viewer1Option08), this.Viewer1Option08);
            this.Viewer1Option09 = this.GetFlag(nameof(this.Viewer1Option09), this.Viewer1Option09);
            this.Viewer1Option10 = this.GetInt(nameof(this.Viewer1Option10), this.Viewer1Option10);
            this.Viewer1Option11 = this.GetInt(nameof(this.Viewer1Option11), this.Viewer1Option11);
            this.Viewer1Option12 = this.GetFlag(nameof(this.Viewer1Option12), this.Viewer1Option12);
            this.Viewer1Option13 = this.GetFlag(nameof(this.Viewer1Option13), this.Viewer1Option13);
            this.Viewer1Option14 = this.GetFlag(nameof(this.Viewer1Option14), this.Viewer1Option14);
            this.Viewer1Option15 = this.GetFlag(nameof(this.Viewer1Option15), this.Viewer1Option15);
            // A stored "1" gives FontStyle.Bold; a missing key keeps the current style.
            this.Viewer1Option16 = (FontStyle)this.GetInt(nameof(this.Viewer1Option16), (int)this.Viewer1Option16);
            this.Viewer1Option18 = this.GetInt(nameof(this.Viewer1Option18), this.Viewer1Option18);
            this.Viewer1Option19 = this.GetInt(nameof(this.Viewer1Option19), this.Viewer1Option19);
            this.Viewer1Option20 = this.GetFlag(nameof(this.Viewer1Option20), this.Viewer1Option20);
            this.Viewer1Option21 = this.GetInt(nameof(this.Viewer1Option21), this.Viewer1Option21);
            this.Viewer1Option22 = this.GetInt(nameof(this.Viewer1Option22), this.Viewer1Option22);
            this.Viewer1Option23 = this.GetFlag(nameof(this.Viewer1Option23), this.Viewer1Option23);
            this.Viewer1Option24 = this.GetFlag(nameof(this.Viewer1Option24), this.Viewer1Option24);
            this.Viewer1Option25 = this.GetInt(nameof(this.Viewer1Option25), this.Viewer1Option25);
            this.Viewer1Option26 = this.GetFlag(nameof(this.Viewer1Option26), this.Viewer1Option26);
            this.Viewer1Option27 = this.GetInt(nameof(this.Viewer1Option27), this.Viewer1Option27);
            this.Viewer1Option28 = this.GetFlag(nameof(this.Viewer1Option28), this.Viewer1Option28);
            this.Viewer1Option29 = this.GetFlag(nameof(this.Viewer1Option29), this.Viewer1Option29);
            // Viewer 2's values, read back in the order they were written.
            this.Viewer2Option01 = this.GetInt(nameof(this.Viewer2Option01), this.Viewer2Option01);
            this.Viewer2Option02 = this.GetInt(nameof(this.Viewer2Option02), this.Viewer2Option02);
            this.Viewer2Option03 = this.GetColor(nameof(this.Viewer2Option03), this.Viewer2Option03);
            this.Viewer2Option04 = this.GetColor(nameof(this.Viewer2Option04), this.Viewer2Option04);
            this.Viewer2Option05 = this.GetFlag(nameof(this.Viewer2Option05), this.Viewer2Option05);
            this.Viewer2Option06 = this.GetFlag(nameof(this.Viewer2Option06), this.Viewer2Option06);
            this.Viewer2Option07 = this.GetInt(nameof(this.Viewer2Option07), this.Viewer2Option07);
            this.Viewer2Option08 = this.GetInt(nameof(this.Viewer2Option08), this.Viewer2Option08);
            this.Viewer2Option09 = this.GetFlag(nameof(this.Viewer2Option09), this.Viewer2Option09);
            this.Viewer2Option10 = this.GetFlag(nameof(this.Viewer2Option10), this.Viewer2Option10);
            this.Viewer2Option11 = this.GetFlag(nameof(this.Viewer2Option11), this.Viewer2Option11);
            this.Viewer2Option12 = this.GetFlag(nameof(this.Viewer2Option12), this.Viewer2Option12);
            // Viewer 2's stored integer is cast back to FontStyle.
            this.Viewer2Option13 = (FontStyle)this.GetInt(nameof(this.Viewer2Option13), (int)this.Viewer2Option13);
            this.Viewer2Option15 = this.GetInt(nameof(this.Viewer2Option15), this.Viewer2Option15);
            this.Viewer2Option16 = this.GetInt(nameof(this.Viewer2Option16), this.Viewer2Option16);
            this.Viewer2Option17 = this.GetFlag(nameof(this.Viewer2Option17), this.Viewer2Option17);
            this.Viewer2Option18 = this.GetInt(nameof(this.Viewer2Option18), this.Viewer2Option18);
            this.Viewer2Option19 = this.GetInt(nameof(this.Viewer2Option19), this.Viewer2Option19);
            this.Viewer2Option20 = this.GetFlag(nameof(this.Viewer2Option20), this.Viewer2Option20);
            this.Viewer2Option21 = this.GetFlag(nameof(this.Viewer2Option21), this.Viewer2Option21);
            this.Viewer2Option22 = this.GetInt(nameof(this.Viewer2Option22), this.Viewer2Option22);
            this.Viewer2Option23 = this.GetFlag(nameof(this.Viewer2Option23), this.Viewer2Option23);
            this.Viewer2Option24 = this.GetInt(nameof(this.Viewer2Option24), this.Viewer2Option24);
            this.Viewer2Option25 = this.GetFlag(nameof(this.Viewer2Option25), this.Viewer2Option25);
            this.Viewer2Option26 = this.GetFlag(nameof(this.Viewer2Option26), this.Viewer2Option26);
            // Viewer 3's values, read back in the order they were written.
            this.Viewer3Option01 = this.GetInt(nameof(this.Viewer3Option01), this.Viewer3Option01);
            this.Viewer3Option02 = this.GetInt(nameof(this.Viewer3Option02), this.Viewer3Option02);
            this.Viewer3Option03 = this.GetColor(nameof(this.Viewer3Option03), this.Viewer3Option03);
            this.Viewer3Option04 = this.GetInt(nameof(this.Viewer3Option04), this.Viewer3Option04);
            this.Viewer3Option05 = this.GetInt(nameof(this.Viewer3Option05), this.Viewer3Option05);
            this.Viewer3Option06 = this.GetInt(nameof(this.Viewer3Option06), this.Viewer3Option06);
            this.Viewer3Option07 = this.GetInt(nameof(this.Viewer3Option07), this.Viewer3Option07);
            this.Viewer3Option08 = this.GetFlag(nameof(this.Viewer3Option08), this.Viewer3Option08);
            this.Viewer3Option09 = this.GetFlag(nameof(this.Viewer3Option09), this.Viewer3Option09);
            this.Viewer3Option10 = this.GetFlag(nameof(this.Viewer3Option10), this.Viewer3Option10);
            this.Viewer3Option11 = this.GetFlag(nameof(this.Viewer3Option11), this.Viewer3Option11);
            // Viewer 3's stored integer is cast back to FontStyle.
            this.Viewer3Option12 = (FontStyle)this.GetInt(nameof(this.Viewer3Option12), (int)this.Viewer3Option12);
            this.Viewer3Option14 = this.GetInt(nameof(this.Viewer3Option14), this.Viewer3Option14);
            this.Viewer3Option15 = this.GetInt(nameof(this.Viewer3Option15), this.Viewer3Option15);
            this.Viewer3Option16 = this.GetFlag(nameof(this.Viewer3Option16), this.Viewer3Option16);
            this.Viewer3Option17 = this.GetInt(nameof(this.Viewer3Option17), this.Viewer3Option17);
            this.Viewer3Option18 = this.GetInt(nameof(this.Viewer3Option18), this.Viewer3Option18);
            this.Viewer3Option19 = this.GetFlag(nameof(this.Viewer3Option19), this.Viewer3Option19);
            this.Viewer3Option20 = this.GetFlag(nameof(this.Viewer3Option20), this.Viewer3Option20);
            this.Viewer3Option21 = this.GetInt(nameof(this.Viewer3Option21), this.Viewer3Option21);
            this.Viewer3Option22 = this.GetFlag(nameof(this.Viewer3Option22), this.Viewer3Option22);
            this.Viewer3Option23 = this.GetInt(nameof(this.Viewer3Option23), this.Viewer3Option23);
            this.Viewer3Option24 = this.GetFlag(nameof(this.Viewer3Option24), this.Viewer3Option24);
            // The last window key; nothing else is read after it.
            this.Viewer3Option25 = this.GetFlag(nameof(this.Viewer3Option25), this.Viewer3Option25);
        }
    }
}
