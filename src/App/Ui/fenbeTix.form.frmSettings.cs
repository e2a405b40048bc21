using System.Collections.Generic;
using System.Windows.Forms;
using App.FileTree;
using Resources;

namespace App.Ui
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the whole settings store from the current form state and returns the result of
        /// writing it out. The store is cleared first, so any key not added again in this pass is
        /// dropped from the saved file.
        /// </summary>
        public bool FillReport()
        {
            // Clearing first means the saved store only ever holds what this pass writes.
            // Conditional keys, such as the pending-name list when SettingFlag114 is off,
            // disappear from the file rather than keeping stale values.
            this.entries.Clear();
            // This is the parent of the data folder, not the data folder itself. Every path passed
            // through ReplaceLimited below is made relative to this same root, so loading must
            // expand the token against the same root.
            string rootPath = fenbeTix.fenbeTix.GetParentPath(this.DataFolder);
            // The version is written first so a reader can see which build wrote the rest of the
            // keys before it interprets them.
            this.AddEntry(StringTable.AppVersionKey(), fenbeTix.fenbeTix.AppVersion.ToString());
            // Booleans are stored as the On/Off text from StringTable, not as "True"/"False". A
            // reader must compare against the same two strings.
            this.AddEntry(StringTable.SettingFlag01Key(), this.FeatureFlagOne ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag02Key(), this.FeatureFlagTwo ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag03Key(), this.FeatureFlagThree ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag04Key(), this.FeatureFlagFour ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag05Key(), this.FeatureFlagFive ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag06Key(), this.FeatureFlagSix ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag07Key(), this.FeatureFlagSeven ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag08Key(), this.FeatureFlagEight ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue01Key(), this.SettingValue01.ToString());
            this.AddEntry(StringTable.SettingFlag09Key(), this.SettingFlag09 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag10Key(), this.SettingFlag10 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag11Key(), this.SettingFlag11 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag12Key(), this.SettingFlag12 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag13Key(), this.SettingFlag13 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag14Key(), this.SettingFlag14 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag15Key(), this.SettingFlag15 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag16Key(), this.SettingFlag16 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag17Key(), this.SettingFlag17 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag18Key(), this.SettingFlag18 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag19Key(), this.SettingFlag19 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag20Key(), this.SettingFlag20 ? StringTable.OnText() : StringTable.OffText());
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
            this.AddEntry(StringTable.SettingFlag21Key(), this.ShowHeaderRowOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag22Key(), this.ShowFooterRowOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.TrayIconSettingKey(), this.TrayIconSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag23Key(), this.SettingFlag23 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.StartMinimizedSettingKey(), this.StartMinimizedSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.RememberWindowSettingKey(), this.RememberWindowSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag24Key(), this.SettingFlag24 ? StringTable.OnText() : StringTable.OffText());
            // Numeric values use ToString() with the current culture. A float such as a font size
            // may therefore be written with a comma as the decimal separator on some systems, and
            // must be parsed with the same culture.
            this.AddEntry(StringTable.SelectedViewIndexKey(), this.SelectedViewIndex.ToString());
            this.AddEntry(StringTable.SettingValue02Key(), this.SettingValue02.ToString());
            // The enum is stored as its underlying int, so renumbering the enum members changes
            // the meaning of saved values.
            this.AddEntry(StringTable.SortDirectionKey(), ((int)this.SortDirection).ToString());
            this.AddEntry(StringTable.OpacityPercentKey(), this.OpacityPercent.ToString());
            this.AddEntry(StringTable.LastPageIndexKey(), this.LastPageIndex.ToString());
            this.AddEntry(StringTable.CheckUpdatesSettingKey(), this.CheckUpdatesSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag25Key(), this.ShowColumnLinesOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.LogEventsSettingKey(), this.LogEventsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag26Key(), this.ShowFolderIconsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag27Key(), this.ShowDetailsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.HighlightRowsSettingKey(), this.HighlightRowsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag28Key(), this.UseNativeDialogsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag29Key(), this.UseFlatStyleOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag30Key(), this.ShowStatusLineOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowGridLinesSettingKey(), this.ShowGridLinesSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.AnimateTransitionsSettingKey(), this.AnimateTransitionsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowPreviewSettingKey(), this.ShowPreviewSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ConfirmDeleteSettingKey(), this.ConfirmDeleteSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.EnableShortcutsSettingKey(), this.EnableShortcutsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.EnableSpellCheckSettingKey(), this.EnableSpellCheckSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.WrapTextSettingKey(), this.WrapTextSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowLineNumbersSettingKey(), this.ShowLineNumbersSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ReadOnlySettingKey(), this.ReadOnlySetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHiddenSystemSettingKey(), this.ShowHiddenSystemSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHiddenSystemAltSettingKey(), this.ShowHiddenSystemAltSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag31Key(), this.SettingFlag31 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.DefaultTitleKey(), this.defaultTitle);
            this.AddEntry(StringTable.SettingFlag32Key(), this.SettingFlag32 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag33Key(), this.SettingFlag33 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.EnableHistorySettingKey(), this.EnableHistorySetting ? StringTable.OnText() : StringTable.OffText());
            // Fonts are split into three keys: name, size and style. Size is the float point size
            // written with the current culture.
            this.AddEntry(StringTable.BaseFontNameKey(), this.baseFont.Name);
            this.AddEntry(StringTable.BaseFontSizeKey(), this.baseFont.Size.ToString());
            // For an enum, GetHashCode returns its underlying integer value. The FontStyle bit
            // flags are therefore stored as a number; Bold | Italic, for example, is written as 3.
            this.AddEntry(StringTable.BaseFontStyleKey(), this.baseFont.Style.GetHashCode().ToString());
            this.AddEntry(StringTable.FontSelectionIndexKey(), this.FontSelectionIndex.ToString());
            this.AddEntry(StringTable.LastWidthKey(), this.lastWidth.ToString());
            this.AddEntry(StringTable.SettingFlag34Key(), this.SettingFlag34 ? StringTable.OnText() : StringTable.OffText());
            // Both branches of the inner conditional produce replaceOnDrop: when the two flags are
            // equal, UseBoldLabelsSetting has the same value. The stored value therefore follows
            // replaceOnDrop alone.
            this.AddEntry(StringTable.ReplaceOnDropKey(), ((this.UseBoldLabelsSetting == this.replaceOnDrop) ? this.UseBoldLabelsSetting : this.replaceOnDrop) ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag35Key(), this.UseAltIconsOption ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue03Key(), this.SettingValue03.ToString());
            this.AddEntry(StringTable.SettingValue04Key(), this.SettingValue04.ToString());
            this.AddEntry(StringTable.UseItalicLabelsSettingKey(), this.UseItalicLabelsSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag36Key(), this.SettingFlag36 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowBookmarksSettingKey(), this.ShowBookmarksSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag37Key(), this.SettingFlag37 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag38Key(), this.SettingFlag38 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag39Key(), this.SettingFlag39 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue05Key(), this.SettingValue05.ToString());
            this.AddEntry(StringTable.SettingValue06Key(), this.SettingValue06.ToString());
            // Both lists are bounded by the same two values, which are saved just above. A reader
            // can then know the limits before it reads the list entries.
            this.AddEntries(StringTable.RecentPathsKey(), this.recentPaths, this.SettingValue05, this.SettingValue06);
            this.AddEntries(StringTable.RecentNamesKey(), this.recentNames, this.SettingValue05, this.SettingValue06);
            // UseBoldLabelsSetting selects between two parallel key sets, so each colour is saved
            // under only one of them per pass. Colours are stored as signed ARGB integers; opaque
            // white, for example, is -1.
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingAAltKey() : StringTable.ColorSettingAKey(), this.ColorSettingA.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingBAltKey() : StringTable.ColorSettingBKey(), this.ColorSettingB.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingCAltKey() : StringTable.ColorSettingCKey(), this.ColorSettingC.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingDAltKey() : StringTable.ColorSettingDKey(), this.ColorSettingD.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingEAltKey() : StringTable.ColorSettingEKey(), this.ColorSettingE.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingFAltKey() : StringTable.ColorSettingFKey(), this.ColorSettingF.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingGAltKey() : StringTable.ColorSettingGKey(), this.ColorSettingG.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingHAltKey() : StringTable.ColorSettingHKey(), this.ColorSettingH.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ColorSettingIAltKey() : StringTable.ColorSettingIKey(), this.ColorSettingI.ToArgb().ToString());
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
            // Exactly 16 column widths are written, so columnWidths must hold at least 16
            // elements. The index is zero-padded to two digits, giving key suffixes from "00" to
            // "15".
            for (int k = 0; k < 16; k++)
            {
                // The width key also switches with UseBoldLabelsSetting, like the colour keys
                // above.
                this.AddEntry((this.UseBoldLabelsSetting ? StringTable.ColumnWidthAltKey() : StringTable.ColumnWidthKey()) + k.ToString().PadLeft(2, '0'), this.columnWidths[k].ToString());
            }
            this.AddEntry(StringTable.SettingFlag40Key(), this.SettingFlag40 ? StringTable.OnText() : StringTable.OffText());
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
            this.AddEntry(StringTable.SettingFlag41Key(), this.SettingFlag41 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag42Key(), this.SettingFlag42 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag43Key(), this.SettingFlag43 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag44Key(), this.SettingFlag44 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag45Key(), this.SettingFlag45 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag46Key(), this.SettingFlag46 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag47Key(), this.SettingFlag47 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag48Key(), this.SettingFlag48 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue23Key(), this.SettingValue23.ToString());
            this.AddEntry(StringTable.SettingValue24Key(), this.SettingValue24.ToString());
            this.AddEntry(StringTable.SettingValue25Key(), this.SettingValue25.ToString());
            this.AddEntry(StringTable.SettingValue26Key(), this.SettingValue26.ToString());
            this.AddEntry(StringTable.SettingValue27Key(), this.SettingValue27.ToString());
            this.AddEntry(StringTable.ShowSplashSettingKey(), this.ShowSplashSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeValue1Key(), this.DefaultViewSettings.Layout.ToString());
            this.AddEntry(StringTable.ColorSchemeValue2Key(), this.DefaultViewSettings.Padding.ToString());
            this.AddEntry(StringTable.ColorSchemeValue3Key(), this.DefaultViewSettings.Gap.ToString());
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
            // Value15 is written before Value14. Key names identify entries, so this order only
            // affects the layout of the written file.
            this.AddEntry(StringTable.ColorSchemeValue15Key(), this.DefaultViewSettings.Exposure.ToString());
            this.AddEntry(StringTable.ColorSchemeValue14Key(), this.DefaultViewSettings.Vibrance.ToString());
            this.AddEntry(StringTable.ColorSchemeValue16Key(), this.DefaultViewSettings.Clarity.ToString());
            this.AddEntry(StringTable.ColorSchemeFlag2Key(), this.DefaultViewSettings.ShowIcons ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag3Key(), this.DefaultViewSettings.ShowLabels ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag4Key(), this.DefaultViewSettings.ShowSizes ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag5Key(), this.DefaultViewSettings.ShowDates ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag6Key(), this.DefaultViewSettings.ShowHidden ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag7Key(), this.DefaultViewSettings.ShowThumbs ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag8Key(), this.DefaultViewSettings.ShowFolders ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag9Key(), this.DefaultViewSettings.ShowExtensions ? StringTable.OnText() : StringTable.OffText());
            // Flag11 is written before Flag10. As with Value15 above, entries are looked up by
            // key, not by position.
            this.AddEntry(StringTable.ColorSchemeFlag11Key(), this.DefaultViewSettings.ShowStatus ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag10Key(), this.DefaultViewSettings.ShowPreviews ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ColorSchemeFlag12Key(), this.DefaultViewSettings.ShowToolbar ? StringTable.OnText() : StringTable.OffText());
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
            this.AddEntry(StringTable.SelectedIndexKey(), this.selectedIndex.ToString());
            this.AddEntry(StringTable.SettingFlag50Key(), this.SettingFlag50 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag51Key(), this.SettingFlag51 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag52Key(), this.SettingFlag52 ? StringTable.OnText() : StringTable.OffText());
            // The same 21 keys are repeated for views 0 to 6. Every per-view array must therefore
            // hold at least 7 elements.
            this.AddEntry(StringTable.View0ColumnPositionsKey(), this.columnPositions[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataAKey(), this.columnDataA[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataBKey(), this.columnDataB[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataCKey(), this.columnDataC[0].ToString());
            // In view 0, DataE is written before DataD, unlike the later views. Because keys are
            // distinct, only the file layout differs.
            this.AddEntry(StringTable.View0ColumnDataEKey(), this.columnDataE[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataDKey(), this.columnDataD[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataFKey(), this.columnDataF[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataGKey(), this.columnDataG[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataHKey(), this.columnDataH[0].ToString());
            this.AddEntry(StringTable.View0ColumnDataIKey(), this.columnDataI[0].ToString());
            this.AddEntry(StringTable.View0VisibleKey(), this.visibleFlags[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsAKey(), this.columnFlagsA[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsBKey(), this.columnFlagsB[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsCKey(), this.columnFlagsC[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsDKey(), this.columnFlagsD[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsEKey(), this.columnFlagsE[0] ? StringTable.OnText() : StringTable.OffText());
            // In every view, FlagsG is written before FlagsF. Keys are still distinct per flag.
            this.AddEntry(StringTable.View0ColumnFlagsGKey(), this.columnFlagsG[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsFKey(), this.columnFlagsF[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0ColumnFlagsHKey(), this.columnFlagsH[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0HiddenKey(), this.columnHidden[0] ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.View0OrderKey(), this.columnOrder[0].ToString());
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
            this.AddEntry(StringTable.SettingValue38Key(), this.SettingValue38.ToString());
            this.AddEntry(StringTable.SettingValue39Key(), this.SettingValue39.ToString());
            this.AddEntry(StringTable.SettingValue40Key(), this.SettingValue40.ToString());
            this.AddEntry(StringTable.SettingValue41Key(), this.SettingValue41.ToString());
            this.AddEntry(StringTable.FontSizeSettingAKey(), this.FontSizeSettingA.ToString());
            this.AddEntry(StringTable.ShowToolbarSettingKey(), this.ShowToolbarSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowLegendSettingKey(), this.ShowLegendSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag53Key(), this.SettingFlag53 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingAAltKey() : StringTable.ForeColorSettingAKey(), this.ForeColorSettingA.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingKAltKey() : StringTable.BackColorSettingKKey(), this.BackColorSettingK.ToArgb().ToString());
            this.AddEntry(StringTable.FontSettingANameKey(), this.FontSettingA.Name);
            this.AddEntry(StringTable.FontSettingASizeKey(), this.FontSettingA.Size.ToString());
            this.AddEntry(StringTable.FontSettingAStyleKey(), this.FontSettingA.Style.GetHashCode().ToString());
            this.AddEntry(StringTable.ShowTimestampSettingKey(), this.ShowTimestampSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowHeaderSettingKey(), this.ShowHeaderSetting ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.FontSettingBNameKey(), this.FontSettingB.Name);
            this.AddEntry(StringTable.FontSettingBSizeKey(), this.FontSettingB.Size.ToString());
            this.AddEntry(StringTable.FontSettingBStyleKey(), this.FontSettingB.Style.GetHashCode().ToString());
            this.AddEntry(StringTable.FontSizeSettingBKey(), this.FontSizeSettingB.ToString());
            this.AddEntry(StringTable.SettingValue42Key(), this.SettingValue42.ToString());
            this.AddEntry(StringTable.SettingFlag54Key(), this.SettingFlag54 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag55Key(), this.SettingFlag55 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.FontSizeSettingCKey(), this.FontSizeSettingC.ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingBAltKey() : StringTable.ForeColorSettingBKey(), this.ForeColorSettingB.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingLAltKey() : StringTable.BackColorSettingLKey(), this.BackColorSettingL.ToArgb().ToString());
            this.AddEntry(StringTable.FontSettingCNameKey(), this.FontSettingC.Name);
            this.AddEntry(StringTable.FontSettingCSizeKey(), this.FontSettingC.Size.ToString());
            this.AddEntry(StringTable.FontSettingCStyleKey(), this.FontSettingC.Style.GetHashCode().ToString());
            this.AddEntry(StringTable.SettingValue43Key(), this.SettingValue43.ToString());
            this.AddEntry(StringTable.SettingFlag56Key(), this.SettingFlag56 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue44Key(), this.SettingValue44.ToString());
            this.AddEntry(StringTable.SettingValue45Key(), this.SettingValue45.ToString());
            this.AddEntry(StringTable.SettingValue46Key(), this.SettingValue46.ToString());
            this.AddEntry(StringTable.SettingValue47Key(), this.SettingValue47.ToString());
            this.AddEntry(StringTable.SettingValue48Key(), this.SettingValue48.ToString());
            this.AddEntry(StringTable.SettingValue49Key(), this.SettingValue49.ToString());
            this.AddEntry(StringTable.SettingFlag57Key(), this.SettingFlag57 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag58Key(), this.SettingFlag58 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag59Key(), this.SettingFlag59 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag60Key(), this.SettingFlag60 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag61Key(), this.SettingFlag61 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag62Key(), this.SettingFlag62 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag63Key(), this.SettingFlag63 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag64Key(), this.SettingFlag64 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag65Key(), this.SettingFlag65 ? StringTable.OnText() : StringTable.OffText());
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
            // Value59 is written before Value58. Entries are keyed, so only the layout differs.
            this.AddEntry(StringTable.SettingValue59Key(), this.SettingValue59.ToString());
            this.AddEntry(StringTable.SettingValue58Key(), this.SettingValue58.ToString());
            this.AddEntry(StringTable.SettingValue60Key(), this.SettingValue60.ToString());
            this.AddEntry(StringTable.SettingValue61Key(), this.SettingValue61.ToString());
            this.AddEntry(StringTable.SettingValue62Key(), this.SettingValue62.ToString());
            this.AddEntry(StringTable.SettingValue63Key(), this.SettingValue63.ToString());
            this.AddEntry(StringTable.SettingValue64Key(), this.SettingValue64.ToString());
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
            this.AddEntry(StringTable.SettingValue65Key(), this.SettingValue65.ToString());
            this.AddEntry(StringTable.SettingFlag87Key(), this.SettingFlag87 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue66Key(), this.SettingValue66.ToString());
            this.AddEntry(StringTable.SettingFlag88Key(), this.SettingFlag88 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag89Key(), this.SettingFlag89 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue67Key(), this.SettingValue67.ToString());
            this.AddEntry(StringTable.SettingValue68Key(), this.SettingValue68.ToString());
            this.AddEntry(StringTable.SettingFlag90Key(), this.SettingFlag90 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag91Key(), this.SettingFlag91 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.FontSizeSettingDKey(), this.FontSizeSettingD.ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.ForeColorSettingCAltKey() : StringTable.ForeColorSettingCKey(), this.ForeColorSettingC.ToArgb().ToString());
            this.AddEntry(this.UseBoldLabelsSetting ? StringTable.BackColorSettingMAltKey() : StringTable.BackColorSettingMKey(), this.BackColorSettingM.ToArgb().ToString());
            this.AddEntry(StringTable.FontSettingDNameKey(), this.FontSettingD.Name);
            this.AddEntry(StringTable.FontSettingDSizeKey(), this.FontSettingD.Size.ToString());
            this.AddEntry(StringTable.FontSettingDStyleKey(), this.FontSettingD.Style.GetHashCode().ToString());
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
            this.AddEntry(StringTable.SettingValue72Key(), this.SettingValue72.ToString());
            this.AddEntry(StringTable.SettingFlag105Key(), this.SettingFlag105 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue73Key(), this.SettingValue73.ToString());
            this.AddEntry(StringTable.SettingFlag106Key(), this.SettingFlag106 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag107Key(), this.SettingFlag107 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag108Key(), this.SettingFlag108 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag109Key(), this.SettingFlag109 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue74Key(), this.SettingValue74.ToString());
            this.AddEntry(StringTable.FontSizeSettingEKey(), this.FontSizeSettingE.ToString());
            this.AddEntry(StringTable.FontSettingENameKey(), this.FontSettingE.Name);
            this.AddEntry(StringTable.FontSettingESizeKey(), this.FontSettingE.Size.ToString());
            this.AddEntry(StringTable.FontSettingEStyleKey(), this.FontSettingE.Style.GetHashCode().ToString());
            // rootEntry and its Data must be non-null here. The value is stored as-is, without
            // path relativisation.
            this.AddEntry(StringTable.RootEntryKey(), this.rootEntry.Data.Value);
            this.AddEntry(StringTable.SelectedCapacityKey(), this.SelectedCapacity.ToString());
            this.AddEntry(StringTable.ListCountCurrentKey(), this.ListCountCurrent.ToString());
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
            // Exactly 10 entries are written from each of Texts1 and Texts2, with unpadded
            // suffixes from 0 to 9. Both arrays must hold at least 10 elements.
            for (int l = 0; l < 10; l++)
            {
                this.AddEntry(StringTable.SchemeTexts1Key() + l.ToString(), this.DefaultScale.Level4Labels[l]);
            }
            this.AddEntry(StringTable.SchemeText6Key(), this.DefaultScale.Level5Symbol);
            this.AddEntry(StringTable.SchemeFlag7Key(), this.DefaultScale.Level5SingleStep ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag8Key(), this.DefaultScale.Level5Prefix ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag9Key(), this.DefaultScale.Level5Halves ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeText7Key(), this.DefaultScale.Level5HalfMark);
            this.AddEntry(StringTable.SchemeText8Key(), this.DefaultScale.Level1Symbol);
            this.AddEntry(StringTable.SchemeFlag10Key(), this.DefaultScale.Value19 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag11Key(), this.DefaultScale.Value20 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SchemeFlag12Key(), this.DefaultScale.Level0SingleStep ? StringTable.OnText() : StringTable.OffText());
            for (int m = 0; m < 10; m++)
            {
                this.AddEntry(StringTable.SchemeTexts2Key() + m.ToString(), this.DefaultScale.Level0Labels[m]);
            }
            this.AddEntry(StringTable.SelectedPathKey(), this.SelectedPath);
            this.AddEntry(StringTable.ExtraFlag1Key(), this.DefaultSettings.ScanEnabled ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ExtraNumber1Key(), this.DefaultSettings.Priority.ToString());
            this.AddEntry(StringTable.ExtraNumber2Key(), this.DefaultSettings.Mode.ToString());
            this.AddEntry(StringTable.ExtraText1Key(), this.DefaultSettings.BaseDirectory);
            this.AddEntry(StringTable.ExtraText2Key(), this.DefaultSettings.PrimaryEntries);
            this.AddEntry(StringTable.ExtraText3Key(), this.DefaultSettings.SecondaryEntries);
            this.AddEntry(StringTable.ExtraText4Key(), this.DefaultSettings.TertiaryEntries);
            this.AddEntry(StringTable.ExtraText5Key(), this.DefaultSettings.QuaternaryEntries);
            this.AddEntry(StringTable.ExtraText6Key(), this.DefaultSettings.QuinaryEntries);
            this.AddEntry(StringTable.ExtraText7Key(), this.DefaultSettings.SenaryEntries);
            this.AddEntry(StringTable.SettingFlag110Key(), this.SettingFlag110 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag111Key(), this.SettingFlag111 ? StringTable.OnText() : StringTable.OffText());
            // The count is saved before the items so a loader knows how many indexed keys to read.
            // RecentItems must hold at least RecentListCount entries.
            this.AddEntry(StringTable.RecentListCountKey(), this.RecentListCount.ToString());
            for (int n = 0; n < this.RecentListCount; n++)
            {
                this.AddEntry(StringTable.RecentItemKey() + n.ToString(), this.RecentItems[n].ToString());
            }
            // At most 20 pending entries are saved. With 35 queued, for example, only indexes 0 to
            // 19 are written and the stored count is 20. The capped value is kept in the
            // pendingCount field as well.
            this.pendingCount = this.pendingEntries.Count;
            if (this.pendingCount > 20)
            {
                this.pendingCount = 20;
            }
            this.AddEntry(StringTable.PendingCountKey(), this.pendingCount.ToString());
            for (int i = 0; i < this.pendingCount; i++)
            {
                this.AddEntry(StringTable.PendingEntryKey() + i.ToString(), this.pendingEntries[i].ToString());
            }
            // Passing 1 as the count limit replaces at most one occurrence of the root path with
            // the app-path token. This keeps the stored path valid if the program folder moves.
            this.AddEntry(StringTable.PathTextKey(), fenbeTix.fenbeTix.ReplaceLimited(this.pathTextBox.Text, rootPath, StringTable.AppPathToken(), 1, true));
            // Checked names use three-digit suffixes from "000" upward, so they sort lexically up
            // to 1000 entries. Each name must exist as a key in ItemSettings, or the indexer
            // lookup fails.
            this.AddEntry(StringTable.CheckedNameCountKey(), this.CheckedNames.Count.ToString());
            for (int i = 0; i < this.CheckedNames.Count; i++)
            {
                this.AddEntry(StringTable.CheckedNameKey() + i.ToString().PadLeft(3, '0'), ItemSettings[this.CheckedNames[i]].DisplayName);
                this.AddEntry(StringTable.CheckedEnabledKey() + i.ToString().PadLeft(3, '0'), ItemSettings[this.CheckedNames[i]].IsEnabled ? StringTable.OnText() : StringTable.OffText());
            }
            this.AddEntry(StringTable.ShowSidebarSettingKey(), this.ShowSidebarSetting ? StringTable.OnText() : StringTable.OffText());
            // The count for this list was already saved earlier under ListCountCurrentKey.
            // listValues must hold at least ListCountCurrent elements.
            for (int i = 0; i < this.ListCountCurrent; i++)
            {
                this.AddEntry(StringTable.ListValueKey() + i.ToString(), this.SelectedNames[i].ToString());
            }
            this.AddEntry(StringTable.SettingFlag112Key(), this.SettingFlag112 ? StringTable.OnText() : StringTable.OffText());
            // The stored count is the full key count, but the loop below writes at most 100 pairs.
            // With 130 keys, for example, the count reads 130 while only indexes 0 to 99 exist in
            // the store.
            this.AddEntry(StringTable.OrderedSettingCountKey(), this.orderedSettings.Keys.Count.ToString());
            int keyIndex = 0;
            foreach (string key in this.orderedSettings.Keys)
            {
                this.AddEntry(StringTable.OrderedSettingNameKey() + keyIndex.ToString(), key);
                // The values are cast to string, so every value in orderedSettings must be a
                // string or null. Any other type throws InvalidCastException.
                this.AddEntry(StringTable.OrderedSettingValueKey() + keyIndex.ToString(), (string)this.orderedSettings[key]);
                keyIndex++;
                if (keyIndex >= 100)
                {
                    break;
                }
            }
            this.AddEntry(StringTable.SettingValue75Key(), this.SettingValue75.ToString());
            // No count key is written for the selected items. A loader has to probe index suffixes
            // until one is missing. Suffixes are six digits wide, from "000000" upward.
            int entryIndex = 0;
            using (List<ClassDataControl.NodeEntry>.Enumerator enumerator = this.SelectedItems.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ClassDataControl.NodeEntry entry = enumerator.Current;
                    this.AddEntry(StringTable.SelectedItemPathKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Path);
                    this.AddEntry(StringTable.SelectedItemExpandedKey() + entryIndex.ToString().PadLeft(6, '0'), entry.IsExpanded ? StringTable.OnText() : StringTable.OffText());
                    this.AddEntry(StringTable.SelectedItemStampKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Stamp.ToString());
                    this.AddEntry(StringTable.SelectedItemTagNumberKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.Id.ToString());
                    this.AddEntry(StringTable.SelectedItemTagFlagKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.IsChecked ? StringTable.OnText() : StringTable.OffText());
                    this.AddEntry(StringTable.SelectedItemTagTextKey() + entryIndex.ToString().PadLeft(6, '0'), entry.Tag.Path);
                    entryIndex++;
                }
            }
            // ItemCount drives the loop, so SourceNames and SourcePaths must each hold at least
            // that many entries. Paths are made relative to the root in the same way as the path
            // text above.
            this.AddEntry(StringTable.ItemCountKey(), this.ItemCount.ToString());
            for (int i = 0; i < this.ItemCount; i++)
            {
                this.AddEntry(StringTable.SourceNameKey() + i.ToString().PadLeft(2, '0'), this.SourceNames[i]);
                this.AddEntry(StringTable.SourcePathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.SourcePaths[i], rootPath, StringTable.AppPathToken(), 1, true));
            }
            this.AddEntry(StringTable.SettingFlag113Key(), this.SettingFlag113 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingValue76Key(), this.SettingValue76.ToString());
            // The count comes straight from the list. The two-digit suffix keeps lexical order
            // only up to 100 entries.
            this.AddEntry(StringTable.SourceItemCountKey(), this.SourceItems.Count.ToString());
            for (int i = 0; i < this.SourceItems.Count; i++)
            {
                this.AddEntry(StringTable.SourceItemKindKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].Id.ToString());
                this.AddEntry(StringTable.SourceItemNameKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].Name);
                this.AddEntry(StringTable.SourceItemEnabledKey() + i.ToString().PadLeft(2, '0'), this.SourceItems[i].IsHidden ? StringTable.OnText() : StringTable.OffText());
                this.AddEntry(StringTable.SourceItemPathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.SourceItems[i].Path, rootPath, StringTable.AppPathToken(), 1, true));
            }
            this.AddEntry(StringTable.TargetItemCountKey(), this.TargetItems.Count.ToString());
            for (int i = 0; i < this.TargetItems.Count; i++)
            {
                this.AddEntry(StringTable.TargetItemKindKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].Id.ToString());
                this.AddEntry(StringTable.TargetItemNameKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].Name);
                this.AddEntry(StringTable.TargetItemEnabledKey() + i.ToString().PadLeft(2, '0'), this.TargetItems[i].IsHidden ? StringTable.OnText() : StringTable.OffText());
                this.AddEntry(StringTable.TargetItemPathKey() + i.ToString().PadLeft(2, '0'), fenbeTix.fenbeTix.ReplaceLimited(this.TargetItems[i].Path, rootPath, StringTable.AppPathToken(), 1, true));
            }
            this.AddEntry(StringTable.SettingValue77Key(), this.SettingValue77.ToString());
            this.AddEntry(StringTable.SettingFlag114Key(), this.SettingFlag114 ? StringTable.OnText() : StringTable.OffText());
            // The pending-name list is written only when SettingFlag114 is on. When the flag is
            // off, neither the count nor the names are present in the store.
            if (this.SettingFlag114)
            {
                this.AddEntry(StringTable.PendingNameCountKey(), this.PendingNames.Count.ToString());
                for (int i = 0; i < this.PendingNames.Count; i++)
                {
                    this.AddEntry(StringTable.PendingNameKey() + i.ToString().PadLeft(3, '0'), this.PendingNames[i]);
                }
            }
            // This value is relativised to the root, but RecentPathValue on the next line is
            // stored unchanged.
            this.AddEntry(StringTable.RecentNameValueKey(), fenbeTix.fenbeTix.ReplaceLimited(this.RecentNameValue, rootPath, StringTable.AppPathToken(), 1, true));
            this.AddEntry(StringTable.ShowRecentFlagAKey(), this.ShowRecentFlagA ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.ShowRecentFlagBKey(), this.ShowRecentFlagB ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.RecentPathValueKey(), this.RecentPathValue);
            this.AddEntry(StringTable.RecentSizeValueKey(), this.RecentSizeValue.ToString());
            this.AddEntry(StringTable.ViewModeIndexKey(), this.ViewModeIndex.ToString());
            // These three values pass through EncodeValue with the same key from StringTable, so
            // the loader must reverse them with that same key. machineName, between them, is
            // stored as plain text.
            this.AddEntry(StringTable.TodayLabelKey(), this.EncodeValue(this.todayLabel, StringTable.EncodeKey()));
            this.AddEntry(StringTable.MachineNameKey(), this.machineName);
            this.AddEntry(StringTable.OsLabelKey(), this.EncodeValue(this.osLabel, StringTable.EncodeKey()));
            this.AddEntry(StringTable.SessionKeyKey(), this.EncodeValue(this.sessionKey, StringTable.EncodeKey()));
            this.AddEntry(StringTable.SettingFlag115Key(), this.SettingFlag115 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag116Key(), this.SettingFlag116 ? StringTable.OnText() : StringTable.OffText());
            this.AddEntry(StringTable.SettingFlag117Key(), this.SettingFlag117 ? StringTable.OnText() : StringTable.OffText());
            // The return value is whatever WriteStore reports. No earlier step returns before the
            // write, so any exception from the indexing above propagates instead of producing
            // false.
            return this.WriteStore();
        }
    }
}
