/*
 * A settings dialog that copies stored settings into its controls when the form loads and copies
 * them back when it closes through OK, or when Apply is clicked. HandleLoad fills every checkbox,
 * spinner, colour swatch, font button, list and the tree from the settings. HandleFormClosing
 * writes the controls back only while SuppressChangeEvents is true, which OnOkClick and
 * OnApplyClick set; otherwise it calls RevertChanges. Between the two, click and drag handlers
 * edit the file list, the two record lists, the image-loader list and the path combo box, and each
 * edit is followed by an Update or Refresh method that recomputes which buttons and menu items are
 * enabled from the current selection. Typed getters read values from the entries store with
 * fallbacks, and Reload and GetFileItem rebuild the loader settings from a folder and pick a
 * loader for each file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.FileTree;
using App.Dialogs;
using Explorer;

using d = fenbeTix.fenbeTix;

namespace App.Ui {
	public partial class MainForm : Form {
		/// <summary>
		/// Desktop Window Manager entry point that sets one window attribute from an int array
		/// whose byte size is passed in size; it returns an HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("DwmApi", EntryPoint = "DwmSetWindowAttribute")]
		static extern int DwmSetWindowAttribute(IntPtr window, int attribute, int[] value, int size);
		/// <summary>
		/// user32 ShowWindow, which shows, hides or restores a window according to the show command
		/// code in command.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
		static extern int ShowWindow(IntPtr window, uint command);

		/// <summary>
		/// uxtheme SetWindowTheme with Unicode strings; SetLastError lets Marshal.GetLastWin32Error
		/// report the error code after a failed call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true, SetLastError = true) ]
		public static extern int SetWindowTheme(IntPtr window, string appName, string idList);

		/// <summary>
		/// Load handler: moves every stored setting into its control, builds the lists and the
		/// tree, links the path controls through their Tags, and leaves IsLoading false and
		/// SuppressChangeEvents false when it returns.
		/// </summary>
		void HandleLoad(object sender, EventArgs e) {
			// In the designer there are no settings to read, so nothing below runs.
			if (DesignMode)
				return;
			// When a dialog font is set, the form takes it and the tree panel is widened to a
			// fixed 589 pixels; with no dialog font the designer width stays.
			if (d.DialogFont != null) {
				Font = d.DialogFont;
				MainTreePanel.Width = 589;
			}
			// Showing each context menu at the off-screen point and closing it again makes the
			// menu create and lay out its window before the user first opens it.
			PreviewMenuA.Show(d.OffscreenPosition, d.OffscreenPosition);
			PreviewMenuA.Close();
			PreviewMenuA.Close();
			PreviewMenuB.Show(d.OffscreenPosition, d.OffscreenPosition);
			PreviewMenuB.Close();
			PreviewMenuB.Close();
			PreviewMenuC.Show(d.OffscreenPosition, d.OffscreenPosition);
			PreviewMenuC.Close();
			PreviewMenuC.Close();
			PreviewMenuD.Show(d.OffscreenPosition, d.OffscreenPosition);
			PreviewMenuD.Close();
			PreviewMenuD.Close();
			// IsLoading stays true from here until the last line of this method.
			IsLoading = true;
			// The tree splitter is placed 305 pixels from its edge and locked so the user cannot
			// drag it.
			MainTreePanel.treeSplit.SplitterDistance = 305;
			MainTreePanel.treeSplit.IsSplitterFixed = true;
			// The reset button is enabled only while at least one of the eight feature flags is
			// false; for example, if only FeatureFlagThree is false it is enabled.
			// OnResetButtonClick sets all eight true and disables it again.
			if (FeatureFlagOne && FeatureFlagTwo && FeatureFlagThree && FeatureFlagFour && FeatureFlagFive && FeatureFlagSix && FeatureFlagSeven && FeatureFlagEight)
				ResetButton.Enabled = false;
			else
				ResetButton.Enabled = true;
			CheckBoxOptionA.Checked = UseAltIconsSetting;
			CheckBoxOptionAM.Checked = ShowHiddenFilesSetting;
			CheckBoxOptionF.Checked = ConfirmOnExitSetting;
			CheckBoxOptionG.Checked = ShowStatusBarSetting;
			checkBoxNetLog.Checked = ShowHeaderRowOption;
			CheckBoxOptionS.Checked = ShowFooterRowOption;
			CheckBoxTray.Checked = TrayIconSetting;
			CheckBoxAutoStart.Checked = StartMinimizedSetting;
			CheckBoxOptionT.Checked = RememberWindowSetting;
			// CheckBoxOptionAJ still shows its saved value, but the user can change it only when
			// d.ScalePercent is 100 or more.
			CheckBoxOptionAJ.Enabled = d.ScalePercent >= 100;
			CheckBoxOptionAJ.Checked = UseBoldLabelsSetting;
			ThemeComboBox.SelectedIndex = SelectedViewIndex;
			// Each text-like control gets its own ShellUtils context menu bound to that control,
			// created with false as the second argument.
			ThemeComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(ThemeComboBox, false);
			checkBoxNetSecure.Checked = UseItalicLabelsSetting;
			// NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value lies
			// outside the spinner's Minimum and Maximum, so each stored number must fit its
			// spinner's range.
			OpacitySpinner.Value = OpacityPercent;
			OpacitySpinner.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(OpacitySpinner, false);
			CheckBoxOptionZ.Checked = UseCustomColorSetting;
			// Enabled state follows the same setting as CheckBoxOptionZ.
			ModeComboBox.Enabled = UseCustomColorSetting;
			CheckBoxOptionAH.Checked = AutoSaveSetting;
			CheckBoxOptionAI.Checked = CompactModeSetting;
			CheckBoxAlertSound.Checked = SoundEnabledSetting;
			checkBoxNetCompress.Checked = ShowTooltipsSetting;
			CheckBoxOptionI.Checked = UseDarkThemeSetting;
			CheckBoxCheckUpdates.Checked = CheckUpdatesSetting;
			CheckBoxOptionJ.Checked = ShowColumnLinesOption;
			CheckBoxOptionR.Checked = LogEventsSetting;
			CheckBoxOptionP.Checked = AnimateTransitionsSetting;
			CheckBoxOptionO.Checked = ShowFolderIconsOption;
			// Chained assignment: CheckBoxOptionW takes ShowDetailsOption, and CheckBoxOptionX is
			// enabled exactly when CheckBoxOptionW is checked, the rule SyncSecondaryEnabled keeps
			// afterwards.
			CheckBoxOptionX.Enabled = CheckBoxOptionW.Checked = ShowDetailsOption;
			CheckBoxOptionX.Checked = HighlightRowsSetting;
			CheckBoxOptionY.Checked = UseNativeDialogsOption;
			CheckBoxOptionC.Checked = UseFlatStyleOption;
			CheckBoxOptionB.Checked = ShowStatusLineOption;
			CheckBoxOptionAA.Checked = ShowGridLinesSetting;
			CheckBoxOptionH.Checked = ShowPreviewSetting;
			CheckBoxOptionAF.Checked = ConfirmDeleteSetting;
			CheckBoxOptionAE.Checked = EnableShortcutsSetting;
			CheckBoxOptionAD.Checked = EnableSpellCheckSetting;
			CheckBoxOptionAC.Checked = WrapTextSetting;
			CheckBoxOptionAB.Checked = ShowLineNumbersSetting;
			CheckBoxOptionV.Checked = ReadOnlySetting;
			CheckBoxOptionAL.Checked = ShowHiddenSystemSetting;
			CheckBoxOptionU.Checked = EnableHistorySetting;
			// The history option shows its saved value, but the user can change it only when
			// d.HistoryStore is not null.
			CheckBoxOptionU.Enabled = d.HistoryStore != null;
			CheckBoxOptionE.Checked = UseAltIconsOption;
			// Foreground swatches show their colour as the button's ForeColor; HandleFormClosing
			// reads the same property back.
			ColorButtonA.ForeColor = ColorSettingA;
			ColorButtonB.ForeColor = ColorSettingB;
			ColorButtonC.ForeColor = ColorSettingC;
			ColorButtonD.ForeColor = ColorSettingD;
			ColorButtonE.ForeColor = ColorSettingE;
			ColorButtonW.ForeColor = ColorSettingI;
			ColorButtonF.ForeColor = ColorSettingF;
			ColorButtonG.ForeColor = ColorSettingG;
			ColorButtonH.ForeColor = ColorSettingH;
			// BackColorSettingB is the background for ColorButtonJ and for the samples B and C;
			// BackColorSettingA is the background for A, D, E, W, F, G, H and the swatch I.
			// PickColorJ and PickColorI keep these same groups together.
			ColorButtonJ.BackColor = ColorButtonB.BackColor = ColorButtonC.BackColor = BackColorSettingB;
			ColorButtonA.BackColor = ColorButtonD.BackColor = ColorButtonE.BackColor = ColorButtonW.BackColor = ColorButtonF.BackColor = ColorButtonG.BackColor = ColorButtonH.BackColor = ColorButtonI.BackColor = BackColorSettingA;
			ColorButtonK.BackColor = BackColorSettingC;
			ColorButtonL.BackColor = BackColorSettingD;
			ColorButtonM.BackColor = BackColorSettingE;
			ColorButtonN.BackColor = BackColorSettingF;
			ColorButtonO.BackColor = BackColorSettingG;
			ColorButtonP.BackColor = BackColorSettingH;
			ColorButtonX.BackColor = BackColorSettingI;
			ColorButtonY.BackColor = BackColorSettingJ;
			// Each background swatch writes its own value in the inverted colour: XOR with
			// 0xFFFFFF flips the red, green and blue bits and keeps alpha, so 0xFF336699 becomes
			// 0xFFCC9966. PickBackColor applies the same rule after a change.
			ColorButtonI.ForeColor = Color.FromArgb(ColorButtonI.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonJ.ForeColor = Color.FromArgb(ColorButtonJ.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonK.ForeColor = Color.FromArgb(ColorButtonK.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonL.ForeColor = Color.FromArgb(ColorButtonL.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonM.ForeColor = Color.FromArgb(ColorButtonM.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonN.ForeColor = Color.FromArgb(ColorButtonN.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonO.ForeColor = Color.FromArgb(ColorButtonO.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonP.ForeColor = Color.FromArgb(ColorButtonP.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonX.ForeColor = Color.FromArgb(ColorButtonX.BackColor.ToArgb() ^ 0xFFFFFF);
			ColorButtonY.ForeColor = Color.FromArgb(ColorButtonY.BackColor.ToArgb() ^ 0xFFFFFF);
			// The font-size spinners follow the same range rule as OpacitySpinner.
			FontSizeSpinnerB.Value = FontSizeSettingA;
			FontSizeSpinnerB.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerB, false);
			CheckBoxOptionK.Checked = ShowToolbarSetting;
			CheckBoxOptionL.Checked = ShowLegendSetting;
			FontSizeSpinnerD.Value = FontSizeSettingB;
			FontSizeSpinnerD.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerD, false);
			ModeComboBox.SelectedIndex = FontSelectionIndex;
			// This group's pair is stored at once by ChoosePrimaryColorA and
			// ChooseSecondaryColorA; HandleFormClosing does not read it back.
			ColorButtonT.ForeColor = ForeColorSettingA;
			ColorButtonT.BackColor = BackColorSettingK;
			ColorButtonS.ForeColor = ForeColorSettingA;
			ColorButtonS.BackColor = BackColorSettingK;
			// Each font button shows the font's name drawn in that font; PickFont keeps both in
			// step after a new choice.
			FontPickerButtonC.Text = FontSettingA.Name;
			FontPickerButtonC.Font = FontSettingA;
			CheckBoxBookmarks.Checked = ShowBookmarksSetting;
			CheckBoxOptionM.Checked = ShowSplashSetting;
			CheckBoxOptionD.Checked = ShowTimestampSetting;
			// SelectedCapacity is the upper bound that SetItemSelected holds ListCountCurrent
			// under.
			RecentCountSpinner.Value = SelectedCapacity;
			RecentCountSpinner.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(RecentCountSpinner, false);
			CheckBoxOptionAK.Checked = ShowHeaderSetting;
			FontPickerButtonB.Text = FontSettingB.Name;
			FontPickerButtonB.Font = FontSettingB;
			FontSizeSpinnerA.Value = FontSizeSettingC;
			FontSizeSpinnerA.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerA, false);
			// HandleFormClosing reads this group back from two different buttons, the text colour
			// from ColorButtonR and the back colour from ColorButtonQ; PickFontColors keeps both
			// buttons equal.
			ColorButtonR.ForeColor = ForeColorSettingB;
			ColorButtonR.BackColor = BackColorSettingL;
			ColorButtonQ.ForeColor = ForeColorSettingB;
			ColorButtonQ.BackColor = BackColorSettingL;
			FontPickerButtonA.Text = FontSettingC.Name;
			FontPickerButtonA.Font = FontSettingC;
			FontSizeSpinnerC.Value = FontSizeSettingD;
			FontSizeSpinnerC.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerC, false);
			ColorButtonU.ForeColor = ForeColorSettingC;
			ColorButtonU.BackColor = BackColorSettingM;
			ColorButtonV.ForeColor = ForeColorSettingC;
			ColorButtonV.BackColor = BackColorSettingM;
			FontPickerButtonD.Text = FontSettingD.Name;
			FontPickerButtonD.Font = FontSettingD;
			FontSizeSpinnerE.Value = FontSizeSettingE;
			FontSizeSpinnerE.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerE, false);
			FontPickerButtonE.Text = FontSettingE.Name;
			FontPickerButtonE.Font = FontSettingE;
			// ListCapacityCurrent and RecentListMaxCount are working copies of the stored counts.
			// RemoveRecentEntry and RestoreDefaults set them to 0, and only HandleFormClosing
			// copies them back and clears the real lists, so Cancel leaves both lists as they
			// were.
			ListCapacityCurrent = ListCountCurrent;
			RecentListMaxCount = RecentListCount;
			// The remove button is enabled only when there are selected names to clear.
			RemoveRecentButton.Enabled = ListCountCurrent != 0;
			// The two editors load from DefaultScale and DefaultSettings; HandleFormClosing saves
			// each editor back into the same object.
			ColorSchemeEditor.LoadItems(DefaultScale);
			ExtraListEditor.LoadSettings(DefaultSettings);
			CheckBoxSidebar.Checked = ShowSidebarSetting;
			// FileListView is rebuilt from the parallel SourceNames and SourcePaths, reading the
			// first ItemCount entries of each, so both must hold at least ItemCount entries.
			FileListView.Items.Clear();
			for (int i = 0; i < ItemCount; i++) {
				var item = new ListViewItem(SourceNames[i]);
				item.SubItems.Add(SourcePaths[i]);
				// A path that no longer exists on disk is still listed, in grey with
				// d.MissingIconIndex, so the user can see and remove it.
				if (!System.IO.File.Exists(SourcePaths[i])) {
					item.ImageIndex = d.MissingIconIndex;
					item.ForeColor = Color.Gray;
				} else
					item.ImageIndex = d.IconLookup.GetIndex(SourcePaths[i]);
				FileListView.Items.Add(item);
			}
			// Adding is disabled once the file list holds 20 rows, the cap AddPathRow enforces.
			ItemLimitMenu.Enabled = AddItemButton.Enabled = ItemCount != 20;
			SelectedRowIndex = -1;
			RecentNameBox.Text = RecentNameValue;
			RecentNameBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(RecentNameBox, false);
			CheckBoxRecentA.Checked = ShowRecentFlagA;
			CheckBoxRecentB.Checked = ShowRecentFlagB;
			RecentPathBox.Text = RecentPathValue;
			RecentPathBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(RecentPathBox, false);
			RecentSizeSpinner.Value = RecentSizeValue;
			RecentSizeSpinner.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(RecentSizeSpinner, false);
			// The status text is the row count, a table string, then the cap 20; with seven rows
			// it starts with 7 and ends with 20. UpdatePathButtons rebuilds it the same way.
			StatusLabel.Text = FileListView.Items.Count + Resources.StringTable.GetString19() + 20;
			// The display options are given empty node lists and maps and a fixed set of flags
			// before the tree is built.
			MainTreePanel.ApplyDisplayOptions(new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, true, false, false, false, true);
			// The tree is built at level 1 from SelectedItems between BeginBulkUpdate and
			// EndBulkUpdate; HandleFormClosing collects it back into SelectedItems with
			// CollectNodes at the same level.
			MainTreePanel.BeginBulkUpdate();
			MainTreePanel.BuildTree(1, SelectedItems, new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, Resources.StringTable.GetString0());
			MainTreePanel.EndBulkUpdate();
			// newNodeCounter is restored from LastPageIndex, and HandleFormClosing stores it back,
			// so the value carries from one opening of the dialog to the next.
			MainTreePanel.newNodeCounter = LastPageIndex;
			// Cleared after the tree is built, so only changes made after loading leave
			// HasUnsavedChanges set.
			HasUnsavedChanges = false;
			// The tree menu is pre-shown off-screen like the preview menus; a failure is logged
			// with its message and then its stack trace, and loading carries on.
			try {
				MainTreePanel.treeMenu.Show(d.OffscreenPosition, d.OffscreenPosition);
				MainTreePanel.treeMenu.Close();
			} catch (Exception exception) {
				d.LogMessage(0, true, Resources.StringTable.GetErrorPrefix() + exception.Message);
				d.LogMessage(0, false, exception.StackTrace);
			}
			// Each record row keeps its Record object in Tag; HandleFormClosing writes the edited
			// name and path back into that same object, so the Tag must not be replaced.
			SourceListView.Items.Clear();
			foreach (var record in SourceItems) {
				var item = new ListViewItem(record.Name);
				item.SubItems.Add(record.Path);
				item.ImageIndex = d.IconLookup.GetIndex(record.Path);
				// Icon index 0 greys the row; the same rule is used for both record lists.
				if (item.ImageIndex == 0)
					item.ForeColor = Color.Gray;
				item.Tag = record;
				SourceListView.Items.Add(item);
			}
			TargetListView.Items.Clear();
			foreach (var record2 in TargetItems) {
				var item = new ListViewItem(record2.Name);
				item.SubItems.Add(record2.Path);
				item.ImageIndex = d.IconLookup.GetIndex(record2.Path);
				if (item.ImageIndex == 0)
					item.ForeColor = Color.Gray;
				item.Tag = record2;
				TargetListView.Items.Add(item);
			}
			// The count shows TargetListView's rows against 20, the cap AddRecordRow keeps on each
			// list.
			SourceCountLabel.Text = TargetListView.Items.Count + Resources.StringTable.GetString19() + 20;
			// ViewModeIndex 0, 1 and 2 check radios C, A and B; any other value leaves all three
			// unchecked, and HandleFormClosing then reads back 2.
			switch (ViewModeIndex) {
				case 0:
					RadioViewListC.Checked = true;
					break;
				case 1:
					RadioViewListA.Checked = true;
					break;
				case 2:
					RadioViewListB.Checked = true;
					break;
			}
			// Selections are cleared before each Update method runs, so every button and menu item
			// starts out matching an empty selection.
			SourceListView.SelectedIndices.Clear();
			TargetListView.SelectedIndices.Clear();
			UpdateRecordButtons();
			FileListView.SelectedIndices.Clear();
			UpdatePathButtons();
			// FillItemSettings builds the loader rows from ItemSettings in LoaderNames order.
			FillItemSettings();
			FolderListView.SelectedIndices.Clear();
			UpdateItemSettingButtons();
			SelectedRowIndex = -1;
			// With the flag false, closing without OK or Apply goes to RevertChanges.
			SuppressChangeEvents = false;
			// Selects the stored path in the combo box ignoring case; when it is not listed,
			// nothing is selected.
			SelectPathInCombo(PathComboBox, SelectedPath);
			// The text box and the four path buttons carry the combo box in Tag, and the combo box
			// carries the text box; SelectMatchingComboItem finds the combo box through these
			// Tags.
			PathTextBox.Tag = PathButtonA.Tag = PathButtonB.Tag = PathButtonC.Tag = PathButtonD.Tag = PathComboBox;
			PathComboBox.Tag = PathTextBox;
			PathComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(PathComboBox, false);
			PathTextBox.Text = SelectedPath;
			PathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(PathTextBox, false);
			// FillReport runs again at the end of each save in HandleFormClosing.
			FillReport();
			// OK answers Enter and gets the first focus; the label-edit handlers clear
			// AcceptButton and set it back to OkButton around each edit.
			AcceptButton = OkButton;
			// base is needed because the private CancelButton field hides the Form property.
			base.CancelButton = CancelButton;
			ActiveControl = OkButton;
			IsLoading = false;
		}

		/// <summary>
		/// Writes each control back into its setting while SuppressChangeEvents is set, otherwise
		/// calls RevertChanges. OnApplyClick calls it directly with CloseReason.None, so the save
		/// branch also runs while the dialog stays open.
		/// </summary>
		void HandleFormClosing(object sender, FormClosingEventArgs e) {
			if (SuppressChangeEvents) {
				UseAltIconsSetting = CheckBoxOptionA.Checked;
				ShowHiddenFilesSetting = CheckBoxOptionAM.Checked;
				UseCustomColorSetting = CheckBoxOptionZ.Checked;
				AutoSaveSetting = CheckBoxOptionAH.Checked;
				CompactModeSetting = CheckBoxOptionAI.Checked;
				ConfirmOnExitSetting = CheckBoxOptionF.Checked;
				ShowStatusBarSetting = CheckBoxOptionG.Checked;
				ShowHeaderRowOption = checkBoxNetLog.Checked;
				ShowFooterRowOption = CheckBoxOptionS.Checked;
				TrayIconSetting = CheckBoxTray.Checked;
				StartMinimizedSetting = CheckBoxAutoStart.Checked;
				SoundEnabledSetting = CheckBoxAlertSound.Checked;
				ShowTooltipsSetting = checkBoxNetCompress.Checked;
				UseDarkThemeSetting = CheckBoxOptionI.Checked;
				RememberWindowSetting = CheckBoxOptionT.Checked;
				SelectedViewIndex = ThemeComboBox.SelectedIndex;
				OpacityPercent = (int)OpacitySpinner.Value;
				CheckUpdatesSetting = CheckBoxCheckUpdates.Checked;
				ShowColumnLinesOption = CheckBoxOptionJ.Checked;
				LogEventsSetting = CheckBoxOptionR.Checked;
				AnimateTransitionsSetting = CheckBoxOptionP.Checked;
				ShowFolderIconsOption = CheckBoxOptionO.Checked;
				ShowDetailsOption = CheckBoxOptionW.Checked;
				HighlightRowsSetting = CheckBoxOptionX.Checked;
				UseNativeDialogsOption = CheckBoxOptionY.Checked;
				UseFlatStyleOption = CheckBoxOptionC.Checked;
				ShowStatusLineOption = CheckBoxOptionB.Checked;
				ShowGridLinesSetting = CheckBoxOptionAA.Checked;
				ShowPreviewSetting = CheckBoxOptionH.Checked;
				ConfirmDeleteSetting = CheckBoxOptionAF.Checked;
				EnableShortcutsSetting = CheckBoxOptionAE.Checked;
				EnableSpellCheckSetting = CheckBoxOptionAD.Checked;
				WrapTextSetting = CheckBoxOptionAC.Checked;
				ShowLineNumbersSetting = CheckBoxOptionAB.Checked;
				ReadOnlySetting = CheckBoxOptionV.Checked;
				ShowHiddenSystemSetting = CheckBoxOptionAL.Checked;
				// One checkbox feeds two settings, ShowHiddenSystemSetting and
				// ShowHiddenSystemAltSetting.
				ShowHiddenSystemAltSetting = CheckBoxOptionAL.Checked;
				EnableHistorySetting = CheckBoxOptionU.Checked;
				UseAltIconsOption = CheckBoxOptionE.Checked;
				UseItalicLabelsSetting = checkBoxNetSecure.Checked;
				// Foreground colours are read from ForeColor, the property that PickForeColor
				// changes.
				ColorSettingA = ColorButtonA.ForeColor;
				ColorSettingB = ColorButtonB.ForeColor;
				ColorSettingC = ColorButtonC.ForeColor;
				ColorSettingD = ColorButtonD.ForeColor;
				ColorSettingE = ColorButtonE.ForeColor;
				ColorSettingI = ColorButtonW.ForeColor;
				ColorSettingF = ColorButtonF.ForeColor;
				ColorSettingG = ColorButtonG.ForeColor;
				ColorSettingH = ColorButtonH.ForeColor;
				// BackColorSettingA comes from the swatch ColorButtonI, not from the samples that
				// share its colour.
				BackColorSettingA = ColorButtonI.BackColor;
				BackColorSettingB = ColorButtonJ.BackColor;
				BackColorSettingC = ColorButtonK.BackColor;
				BackColorSettingD = ColorButtonL.BackColor;
				BackColorSettingE = ColorButtonM.BackColor;
				BackColorSettingF = ColorButtonN.BackColor;
				BackColorSettingG = ColorButtonO.BackColor;
				BackColorSettingH = ColorButtonP.BackColor;
				BackColorSettingI = ColorButtonX.BackColor;
				BackColorSettingJ = ColorButtonY.BackColor;
				ShowToolbarSetting = CheckBoxOptionK.Checked;
				ShowLegendSetting = CheckBoxOptionL.Checked;
				FontSizeSettingA = (int)FontSizeSpinnerB.Value;
				FontSizeSettingC = (int)FontSizeSpinnerA.Value;
				ForeColorSettingB = ColorButtonR.ForeColor;
				BackColorSettingL = ColorButtonQ.BackColor;
				FontSizeSettingD = (int)FontSizeSpinnerC.Value;
				ForeColorSettingC = ColorButtonU.ForeColor;
				BackColorSettingM = ColorButtonV.BackColor;
				FontSizeSettingE = (int)FontSizeSpinnerE.Value;
				ShowBookmarksSetting = CheckBoxBookmarks.Checked;
				// PendingNames is emptied on every save.
				PendingNames.Clear();
				ShowSplashSetting = CheckBoxOptionM.Checked;
				ShowTimestampSetting = CheckBoxOptionD.Checked;
				FontSizeSettingB = (int)FontSizeSpinnerD.Value;
				FontSelectionIndex = ModeComboBox.SelectedIndex;
				RecentNameValue = RecentNameBox.Text;
				ShowRecentFlagA = CheckBoxRecentA.Checked;
				ShowRecentFlagB = CheckBoxRecentB.Checked;
				RecentPathValue = RecentPathBox.Text;
				RecentSizeValue = (int)RecentSizeSpinner.Value;
				// The new capacity comes from the spinner, and the working count is trimmed to it:
				// with ListCapacityCurrent 8 and the spinner lowered to 5, both become 5. Raising
				// the capacity leaves the count as it was.
				if ((SelectedCapacity = (int)RecentCountSpinner.Value) < ListCapacityCurrent)
					ListCapacityCurrent = SelectedCapacity;
				// A count of 0, from RemoveRecentEntry or from a capacity of 0, empties
				// SelectedNames here.
				if ((ListCountCurrent = ListCapacityCurrent) == 0)
					SelectedNames.Clear();
				// NormalizeEntries runs after ExtraListEditor has written DefaultSettings, so it
				// sees the edited values.
				ColorSchemeEditor.SaveItems(DefaultScale);
				ExtraListEditor.SaveSettings(DefaultSettings);
				DefaultSettings.NormalizeEntries();
				// A RecentListMaxCount of 0, set by RestoreDefaults, empties RecentItems here.
				if ((RecentListCount = RecentListMaxCount) == 0)
					RecentItems.Clear();
				ShowSidebarSetting = CheckBoxSidebar.Checked;
				// SourceNames and SourcePaths are rebuilt in the file list's current row order,
				// column 0 as the name and column 1 as the path, and ItemCount becomes the row
				// count.
				SourceNames.Clear();
				SourcePaths.Clear();
				ItemCount = FileListView.Items.Count;
				for (int i = 0; i < ItemCount; i++) {
					SourceNames.Add(FileListView.Items[i].SubItems[0].Text);
					SourcePaths.Add(FileListView.Items[i].SubItems[1].Text);
				}
				// CheckedNames is rebuilt in the loader list's current row order, which
				// LoaderNames then follows; each row's text must be a key in ItemSettings, which
				// FillItemSettings ensures.
				CheckedNames.Clear();
				for (int i = 0; i < FolderListView.Items.Count; i++) {
					CheckedNames.Add(FolderListView.Items[i].Text);
					ItemSettings[FolderListView.Items[i].Text].IsEnabled = FolderListView.Items[i].Checked;
				}
				// SelectedItems and ItemsByKey are emptied first, and CollectNodes refills
				// SelectedItems from the tree.
				SelectedItems.Clear();
				ItemsByKey.Clear();
				MainTreePanel.CollectNodes(1, 0, SelectedItems, null);
				LastPageIndex = MainTreePanel.newNodeCounter;
				// ItemsByName is rebuilt from both record lists; a hidden record is keyed by its
				// entry in d.RecordKeys, any other by its path.
				ItemsByName.Clear();
				SourceItems.Clear();
				foreach (ListViewItem listItem in SourceListView.Items) {
					Record record = (Record)listItem.Tag;
					record.Name = listItem.Text;
					record.Path = listItem.SubItems[1].Text;
					SourceItems.Add(record);
					ItemsByName.Add(record.IsHidden ? d.RecordKeys[record.Id] : record.Path, record);
					// Under the record's key, both icon lookups store the index already found for
					// its path, with 2 as the third argument.
					d.IconLookup.SetIndex(d.RecordKeys[record.Id], d.IconLookup.GetIndex(record.Path), 2);
					d.LargeIconLookup.SetIndex(d.RecordKeys[record.Id], d.LargeIconLookup.GetIndex(record.Path), 2);
				}
				TargetItems.Clear();
				foreach (ListViewItem targetItem in TargetListView.Items) {
					var target = (Record)targetItem.Tag;
					target.Name = targetItem.Text;
					target.Path = targetItem.SubItems[1].Text;
					TargetItems.Add(target);
					ItemsByName.Add(target.IsHidden ? d.RecordKeys[target.Id] : target.Path, target);
					// Each target path is switched off in both icon lookups.
					d.IconLookup.SetEnabled(target.Path, false);
					d.LargeIconLookup.SetEnabled(target.Path, false);
				}
				// Radio C gives 0 and A gives 1; anything else gives 2, including no radio
				// checked.
				ViewModeIndex = (RadioViewListC.Checked) ? 0 : RadioViewListA.Checked ? 1 : 2;
				ShowHeaderSetting = CheckBoxOptionAK.Checked;
				// SaveCounter rises by one on each save, from OK or from Apply.
				SaveCounter++;
				// The path is taken from the text box, not the combo box, and FillReport runs
				// after it is stored.
				SelectedPath = PathTextBox.Text;
				FillReport();
				return;
			}
			// Reached when the dialog closes without OK, for example through Cancel or the
			// title-bar button.
			RevertChanges();
		}

		/// <summary>
		/// Adds one value to the entries store under key; the getters below read it back.
		/// </summary>
		public void AddEntry(string key, string value) {
			entries.Add(key, value);
		}

		/// <summary>
		/// Stores values[start] up to values[end - 1] under key followed by the index; key "x" with
		/// start 2 and end 4 stores "x2" and "x3". Nothing is stored when start is not below end.
		/// </summary>
		public void AddEntries(string key, string[] values, int start, int end) {
			for (int i = start; i < end; i++) {
				entries.Add(key + i, values[i]);
			}
		}

		public void AddImageEntry(string key, Image image) {
			entries.Add(key, image);
		}

		/// <summary>
		/// The value is cast to string, so reading a key added by AddImageEntry throws
		/// InvalidCastException.
		/// </summary>
		public string GetEntry(string key) {
			return (string)entries[key];
		}

		/// <summary>
		/// Returns the stored string, or fallback when the key is absent.
		/// </summary>
		public string TryGetEntry(string key, string fallback) {
			if (entries.ContainsKey(key))
				fallback = (string)entries[key];
			return fallback;
		}

		/// <summary>
		/// Fills values[start] up to values[end - 1] from the keys key+index, using the first table
		/// string for any missing key, and returns end rather than a count: start 2 and end 5
		/// returns 5.
		/// </summary>
		public int TryGetEntries(string key, string[] values, int start, int end) {
			for (int i = start; i < end; i++) {
				if (entries.ContainsKey(key + i))
					values[i] = (string)entries[key + i];
				else
					values[i] = Resources.StringTable.GetString0();
			}
			return end;
		}

		/// <summary>
		/// Convert.ToInt32 turns a stored "42" into 42, and throws FormatException for text that is
		/// not a number or OverflowException when the value does not fit an int. The other numeric
		/// getters follow the same pattern.
		/// </summary>
		public int GetInt(string key, int fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToInt32(entries[key]);
			return fallback;
		}

		/// <summary>
		/// A stored negative value throws OverflowException here.
		/// </summary>
		public uint GetUInt(string key, uint fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToUInt32(entries[key]);
			return fallback;
		}

		public long GetLong(string key, long fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToInt64(entries[key]);
			return fallback;
		}

		public ulong GetULong(string key, ulong fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToUInt64(entries[key]);
			return fallback;
		}

		/// <summary>
		/// Convert.ToSingle reads a stored string with the current culture's decimal separator.
		/// </summary>
		public float GetFloat(string key, float fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToSingle(entries[key]);
			return fallback;
		}

		/// <summary>
		/// The stored value is read as an int, so "0" gives false and "1" or "-1" give true; a
		/// stored "true" throws FormatException.
		/// </summary>
		public bool GetBool(string key, bool fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToInt32(entries[key]) != 0;
			return fallback;
		}

		/// <summary>
		/// The stored int is read as ARGB: -16777216, which is 0xFF000000, gives opaque black.
		/// </summary>
		public Color GetColor(string key, Color fallback) {
			if (entries.ContainsKey(key))
				fallback = Color.FromArgb(Convert.ToInt32(entries[key]));
			return fallback;
		}

		/// <summary>
		/// The value is cast to Image, so a key added as a string throws InvalidCastException.
		/// </summary>
		public Image GetImageEntry(string key) {
			return (Image)entries[key];
		}

		/// <summary>
		/// Moves name to the front of SelectedNames. A name already listed is removed first and the
		/// count drops by one; when selected, the count rises again only while it is below
		/// SelectedCapacity. With capacity 5 and count 2, selecting a new name gives count 3 with
		/// that name at index 0; deselecting a listed name removes it and lowers the count.
		/// </summary>
		public void SetItemSelected(string name, bool selected) {
			if (SelectedNames.Contains(name)) {
				SelectedNames.Remove(name);
				ListCountCurrent--;
			}
			if (selected) {
				if (ListCountCurrent < SelectedCapacity)
					ListCountCurrent++;
				SelectedNames.Insert(0, name);
			}
		}

		/// <summary>
		/// A listed name is removed and put back at the front, leaving RecentListCount unchanged;
		/// an unlisted name is inserted at the front, and the count rises only while it is below
		/// RecentCapacity.
		/// </summary>
		public void ToggleRecentItem(string name) {
			if (RecentItems.Contains(name))
				RecentItems.Remove(name);
			else if (RecentListCount < RecentCapacity)
				RecentListCount++;
			RecentItems.Insert(0, name);
		}

		/// <summary>
		/// These three methods can only set HasUnsavedChanges, never clear it; HandleLoad is where
		/// it is cleared.
		/// </summary>
		public void MarkUnsaved(bool saved, string name, bool notify) {
			HasUnsavedChanges |= !saved;
		}

		public void MarkUnsavedByKey(ulong first, ulong second, bool changed) {
			HasUnsavedChanges |= changed;
		}

		public void MarkModified(bool saved, string name, bool notify) {
			HasUnsavedChanges |= !saved;
		}

		/// <summary>
		/// Designer container released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		// The record list that last had the focus; the shared up, down and edit commands act on it.
		private ListView activeRecordList;
		/// <summary>
		/// The four preview menus are shown and closed off-screen by HandleLoad.
		/// </summary>
		private ContextMenuStrip PreviewMenuA;
		private App.FileTree.MenuItem menuItemBookmarkUp;
		private App.FileTree.MenuItem menuItemBookmarkDown;
		private ToolStripSeparator separatorMain;
		private App.FileTree.MenuItem menuItemBookmarkOpen;
		private FontDialog fontDialog;
		private ContextMenuStrip PreviewMenuB;
		/// <summary>
		/// Enabled together with AddItemButton by HandleLoad and UpdatePathButtons while the file
		/// list is not full.
		/// </summary>
		private App.FileTree.MenuItem ItemLimitMenu;
		private App.FileTree.MenuItem menuItemFileEdit;
		private App.FileTree.MenuItem menuItemFileRemove;
		private App.FileTree.MenuItem menuItemFileCopy;
		private ToolStripSeparator separatorFile;
		private App.FileTree.MenuItem menuItemFileUp;
		private App.FileTree.MenuItem menuItemFileDown;
		/// <summary>
		/// The dialogs are shared: colorDialog by every colour picker, fontDialog by PickFont,
		/// openFileDialog by both file add handlers, and folderBrowserDialog by both folder browse
		/// handlers.
		/// </summary>
		private SaveFileDialog saveFileDialog;
		private OpenFileDialog openFileDialog;
		private FolderBrowserDialog folderBrowserDialog;
		private ColorDialog colorDialog;
		private ContextMenuStrip PreviewMenuC;
		private App.FileTree.MenuItem menuItemSourceEdit;
		private App.FileTree.MenuItem menuItemSourceRemove;
		private App.FileTree.MenuItem menuItemSourceCopy;
		private ToolStripSeparator separatorSource;
		private App.FileTree.MenuItem menuItemSourceUp;
		private App.FileTree.MenuItem menuItemSourceDown;
		private ToolTip toolTip;
		/// <summary>
		/// ResetButton serves the feature flags; buttonReset is the one RestoreDefaults disables.
		/// </summary>
		private Button ResetButton;
		private Button RemoveRecentButton;
		private Button buttonReset;
		private CheckBox CheckBoxAutoStart;
		private CheckBox CheckBoxTray;
		private CheckBox CheckBoxAlertSound;
		private Label labelDepth;
		private NumericUpDown RecentCountSpinner;
		private CheckBox CheckBoxBookmarks;
		private CheckBox CheckBoxCheckUpdates;
		private CheckBox CheckBoxSidebar;
		private NumericUpDown RecentSizeSpinner;
		private Label labelLimitUnit;
		private Label labelLimitHint;
		private CheckBox CheckBoxRecentA;
		private Button buttonExcludeAdd;
		private CheckBox CheckBoxRecentB;
		private ListView SourceListView;
		private ColumnHeader columnResultName;
		private ColumnHeader columnResultSize;
		private Button buttonOpenResult;
		private Button buttonRevealResult;
		private ListView TargetListView;
		private ColumnHeader columnRightName;
		private ColumnHeader columnRightSize;
		private ContextMenuStrip PreviewMenuD;
		private App.FileTree.MenuItem menuItemTargetAdd;
		private App.FileTree.MenuItem menuItemTargetEdit;
		private App.FileTree.MenuItem menuItemTargetCopy;
		private ToolStripSeparator separatorTarget;
		private App.FileTree.MenuItem menuItemTargetUp;
		private App.FileTree.MenuItem menuItemTargetDown;
		private Button buttonCopyPath;
		/// <summary>
		/// UpdateRecordButtons enables each of these buttons with one of the source or target menu
		/// items.
		/// </summary>
		private Button buttonDeleteResult;
		private Button buttonMoveResult;
		private Button buttonRenameResult;
		private Button buttonSelectAll;
		private Button buttonSelectNone;
		/// <summary>
		/// These four buttons act on FileListView; UpdatePathButtons enables each with one of the
		/// remove, edit and copy, up and down file menu items.
		/// </summary>
		private Button buttonHistoryBack;
		private Button buttonHistoryForward;
		private Button buttonHistoryClear;
		private Button AddItemButton;
		private Button buttonHistoryImport;
		/// <summary>
		/// The file list, at most 20 rows, each with a name and a path column.
		/// </summary>
		private ListView FileListView;
		private ColumnHeader columnHistoryPath;
		private ColumnHeader columnHistoryTime;
		/// <summary>
		/// The loader list; each row's checkbox becomes that loader's IsEnabled on save.
		/// </summary>
		private ListView FolderListView;
		private ColumnHeader columnBookmarkName;
		private ColumnHeader columnBookmarkPath;
		private ColumnHeader columnBookmarkDate;
		private Button buttonAddBookmark;
		private Button buttonRemoveBookmark;
		private Button buttonEditBookmark;
		private Button buttonLogClear;
		private Button buttonLogSave;
		// Hides Form.CancelButton; the form's cancel button is set through base.CancelButton.
		private new Button CancelButton;
		private Button OkButton;
		private CheckBox CheckBoxOptionB;
		private CheckBox CheckBoxOptionC;
		private CheckBox CheckBoxOptionA;
		private CheckBox CheckBoxOptionD;
		private CheckBox CheckBoxOptionE;
		private CheckBox CheckBoxOptionF;
		private CheckBox CheckBoxOptionG;
		private Label labelProgressText;
		private Button buttonAboutLink;
		private CheckBox CheckBoxOptionH;
		private NumericUpDown FontSizeSpinnerB;
		private Label labelTimeoutUnit;
		private Button ColorButtonS;
		private Button ColorButtonT;
		private Button FontPickerButtonB;
		private Button FontPickerButtonC;
		private CheckBox CheckBoxOptionK;
		private CheckBox CheckBoxOptionL;
		private CheckBox CheckBoxOptionM;
		private CheckBox CheckBoxOptionN;
		private NumericUpDown FontSizeSpinnerA;
		private Label labelRetryCount;
		private Button ColorButtonQ;
		private Button ColorButtonR;
		private Button FontPickerButtonA;
		private Button ColorButtonA;
		private CheckBox CheckBoxOptionJ;
		private CheckBox CheckBoxOptionI;
		private Button ColorButtonP;
		private Button ColorButtonO;
		private RadioButton radioFontItalic;
		private RadioButton radioFontBold;
		private RadioButton radioFontAuto;
		private Button ColorButtonN;
		private RadioButton radioFontSystem;
		private Button ColorButtonM;
		private RadioButton radioFontCustom;
		private Button ColorButtonL;
		private Button ColorButtonK;
		private RadioButton radioFontLarge;
		private RadioButton radioFontMedium;
		private Button ColorButtonJ;
		private RadioButton radioFontSmall;
		private Button ColorButtonI;
		private Button ColorButtonH;
		private Button ColorButtonG;
		private Button ColorButtonF;
		private Button ColorButtonE;
		private Button ColorButtonD;
		private Button ColorButtonC;
		private Button ColorButtonB;
		private NumericUpDown FontSizeSpinnerC;
		private Label labelBufferUnit;
		private Button ColorButtonU;
		private Button FontPickerButtonD;
		private Button ColorButtonV;
		private CheckBox CheckBoxOptionQ;
		private CheckBox CheckBoxOptionR;
		private CheckBox CheckBoxOptionP;
		private CheckBox CheckBoxOptionO;
		private CheckBox checkBoxNetLog;
		private CheckBox CheckBoxOptionS;
		private CheckBox checkBoxNetSecure;
		private CheckBox checkBoxNetCompress;
		private NumericUpDown FontSizeSpinnerD;
		private Label labelNetPort;
		private CheckBox CheckBoxOptionT;
		private CheckBox CheckBoxOptionV;
		private CheckBox CheckBoxOptionU;
		private CheckBox CheckBoxOptionW;
		private CheckBox CheckBoxOptionY;
		private CheckBox CheckBoxOptionZ;
		private Button ColorButtonW;
		private CheckBox CheckBoxOptionAA;
		private GroupBox groupUpdates;
		private CheckBox CheckBoxOptionAB;
		private CheckBox CheckBoxOptionAC;
		private CheckBox CheckBoxOptionAD;
		private CheckBox CheckBoxOptionAE;
		private CheckBox CheckBoxOptionAF;
		private NumericUpDown FontSizeSpinnerE;
		private Label labelInfoUnit;
		private Button FontPickerButtonE;
		private Button PathButtonA;
		private Button PathButtonB;
		private Button PathButtonC;
		private Button PathButtonD;
		private GroupBox groupInfoActions;
		/// <summary>
		/// The path combo box whose items PathButtonA to PathButtonD remove, add and move.
		/// </summary>
		private ComboBoxEx PathComboBox;
		private TextBox PathTextBox;
		private CheckBox CheckBoxOptionAG;
		private CheckBox CheckBoxOptionAH;
		private Label labelInfoHint;
		private NumericUpDown OpacitySpinner;
		private Label labelInfoExtra;
		private CheckBox CheckBoxOptionAI;
		private Button buttonInfoReset;
		private Button ColorButtonX;
		private RadioButton radioInfoCompact;
		private Button ColorButtonY;
		private CheckBox CheckBoxOptionAJ;
		/// <summary>
		/// The loader folder box, separate from PathTextBox; Reload and BrowseBookmarkFolder read
		/// it.
		/// </summary>
		private TextBox pathTextBox;
		private CheckBox CheckBoxOptionAK;
		private CheckBox CheckBoxOptionAL;
		private CheckBox CheckBoxOptionAM;
		private Label labelInfoFooter;
		private CheckBox CheckBoxOptionX;
		private ComboBoxEx ModeComboBox;
		private ComboBoxEx ThemeComboBox;
		private TextBox RecentPathBox;
		private TextBox RecentNameBox;
		private ContextMenuStrip contextMenuExtra;
		private App.FileTree.MenuItem menuItemExtraA;
		private App.FileTree.MenuItem menuItemExtraB;
		private App.FileTree.MenuItem menuItemExtraC;
		private ImageList imageList;
		private TabControl tabControl;
		private TabPage tabScan;
		private GroupBox groupScanOptions;
		private GroupBox groupSettingsTheme;
		private GroupBox groupSettingsColors;
		private GroupBox groupSettingsFonts;
		private TabPage tabFilters;
		private GroupBox groupNetwork;
		private GroupBox groupProgress;
		private GroupBox groupFilterKind;
		private GroupBox groupAdvanced;
		private GroupBox groupSortOrder;
		private RadioButton RadioViewListA;
		private RadioButton RadioViewListB;
		private RadioButton RadioViewListC;
		private GroupBox groupLimits;
		private GroupBox groupExclusions;
		private TabPage tabSettings;
		private GroupBox groupInfoLimits;
		private Label labelInfoLimit;
		private GroupBox groupBuffer;
		private Label labelBufferHint;
		private Label labelBufferNote;
		private GroupBox groupRetry;
		private Label labelRetryHint;
		private Label labelRetryUnit;
		private GroupBox groupTimeout;
		private Label labelTimeoutHint;
		private Label labelTimeoutNote;
		private Label labelTimeoutWarn;
		private TabPage tabAbout;
		private GroupBox groupAbout;
		/// <summary>
		/// Loaded from DefaultScale by HandleLoad, replaced by ResetProfiles, and saved back by
		/// HandleFormClosing.
		/// </summary>
		private CommandListEditor ColorSchemeEditor;
		private TabPage tabInfo;
		private PathSettingsControl ExtraListEditor;
		private TabPage tabResults;
		private SplitContainer splitResults;
		private Label SourceCountLabel;
		private Label labelResultTotal;
		private Label labelSelection;
		private TabPage tabHistory;
		private Label labelHistoryCount;
		private Label StatusLabel;
		private TabPage tabPathInput;
		private Label labelBookmarkHint;
		private TabPage tabLog;
		/// <summary>
		/// The tree panel that HandleLoad builds from SelectedItems and HandleFormClosing collects
		/// back into it.
		/// </summary>
		private ClassDataControl MainTreePanel;
		private StatusBar statusBarMain;
		private Label labelStatus;
		/// <summary>
		/// InitializeComponent only builds the controls; their values are filled by HandleLoad when
		/// the form loads.
		/// </summary>
		public MainForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer components before the base form disposes its own handles.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, which raises FormClosing after the flag
		/// is already set.
		/// </summary>
		void OnOkClick(object sender, EventArgs e) {
			// HandleFormClosing keeps the edits only while this is set.
			SuppressChangeEvents = true;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// SuppressChangeEvents is still false here, so the close goes to RevertChanges.
		/// </summary>
		void OnCancelClick(object sender, EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Keeps the edits made so far without closing the dialog.
		/// </summary>
		void OnApplyClick(object sender, EventArgs e) {
			// The flag is set only for the call and then cleared, so a later close without OK goes
			// to RevertChanges.
			SuppressChangeEvents = true;
			HandleFormClosing(sender, new FormClosingEventArgs(CloseReason.None, false));
			SuppressChangeEvents = false;
		}

		// The extra menu is not attached to any control and no code shows it, so its items have
		// nothing to act on.
		void OnExtraItemAClick(object sender, EventArgs e) {
		}

		void OnExtraItemBClick(object sender, EventArgs e) {
		}

		void OnExtraItemCClick(object sender, EventArgs e) {
		}

		/// <summary>
		/// Each tab change recomputes the buttons of all three lists from their current selections.
		/// </summary>
		void OnTabChanged(object sender, EventArgs e) {
			UpdatePathButtons();
			UpdateRecordButtons();
			UpdateItemSettingButtons();
		}

		/// <summary>
		/// Sets all eight feature flags true at once, the state in which HandleLoad leaves the
		/// button disabled.
		/// </summary>
		void OnResetButtonClick(object sender, EventArgs e) {
			FeatureFlagOne = FeatureFlagTwo = FeatureFlagThree = FeatureFlagFour = FeatureFlagFive = FeatureFlagSix = FeatureFlagSeven = FeatureFlagEight = true;
			ResetButton.Enabled = false;
		}

		/// <summary>
		/// Empties the working copy of the selected names; HandleFormClosing clears the list itself.
		/// </summary>
		void RemoveRecentEntry(object sender, EventArgs e) {
			ListCapacityCurrent = 0;
			RemoveRecentButton.Enabled = false;
		}

		/// <summary>
		/// Empties the working copy of the recent items; HandleFormClosing clears the list itself.
		/// </summary>
		void RestoreDefaults(object sender, EventArgs e) {
			RecentListMaxCount = 0;
			buttonReset.Enabled = false;
		}

		/// <summary>
		/// Loads a newly constructed CommandMenuItem into the editor; DefaultScale itself changes
		/// only when HandleFormClosing saves the editor into it.
		/// </summary>
		void ResetProfiles(object sender, EventArgs e) {
			ColorSchemeEditor.LoadItems(new CommandMenuItem());
		}

		/// <summary>
		/// Rebuilds the tree from an empty node list and marks the settings unsaved; the stored
		/// SelectedItems changes only on save, when CollectNodes reads the emptied tree.
		/// </summary>
		void ClearLog(object sender, EventArgs e) {
			MainTreePanel.BeginBulkUpdate();
			MainTreePanel.BuildTree(1, new List<ClassDataControl.NodeEntry>(), new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, Resources.StringTable.GetString0());
			MainTreePanel.EndBulkUpdate();
			HasUnsavedChanges = true;
		}

		void UpdateReplaceFlag(object sender, EventArgs e) {
			// Takes effect at the next start; FillReport stores it.
			replaceOnDrop = CheckBoxOptionAJ.Checked;
		}

		/// <summary>
		/// Stored at once as well as on save, so the setting follows the checkbox even before OK.
		/// </summary>
		void ConfirmToggled(object sender, EventArgs e) {
			ConfirmOnExitSetting = CheckBoxOptionF.Checked;
		}

		/// <summary>
		/// The advanced group follows CheckBoxOptionH; HandleLoad does not set this, so the group
		/// starts as the designer left it until the box changes.
		/// </summary>
		void SyncGroupEnabled(object sender, EventArgs e) {
			groupAdvanced.Enabled = CheckBoxOptionH.Checked;
		}

		void SyncButtonEnabled(object sender, EventArgs e) {
			ColorButtonA.Enabled = CheckBoxOptionJ.Checked;
		}

		void SyncSecondaryEnabled(object sender, EventArgs e) {
			CheckBoxOptionX.Enabled = CheckBoxOptionW.Checked;
		}

		void SyncPanelEnabled(object sender, EventArgs e) {
			ModeComboBox.Enabled = CheckBoxOptionZ.Checked;
		}

		/// <summary>
		/// Keeps which of the colour radios is chosen; FillReport stores it as selectedIndex.
		/// </summary>
		void OnColorRadioChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked)
				selectedIndex = ((RadioButton)sender).TabIndex;
		}

		/// <summary>
		/// Each handler opens the colour dialog for one foreground swatch.
		/// </summary>
		void PickColorA(object sender, EventArgs e) { PickForeColor(ColorButtonA); }
		void PickColorB(object sender, EventArgs e) { PickForeColor(ColorButtonB); }
		void PickColorC(object sender, EventArgs e) { PickForeColor(ColorButtonC); }
		void PickColorD(object sender, EventArgs e) { PickForeColor(ColorButtonD); }
		void PickColorE(object sender, EventArgs e) { PickForeColor(ColorButtonE); }
		void PickColorF(object sender, EventArgs e) { PickForeColor(ColorButtonF); }
		void PickColorG(object sender, EventArgs e) { PickForeColor(ColorButtonG); }
		void PickColorH(object sender, EventArgs e) { PickForeColor(ColorButtonH); }
		void PickColorW(object sender, EventArgs e) { PickForeColor(ColorButtonW); }
		// ColorButtonI and ColorButtonJ are the two backgrounds that the samples are drawn on.
		void PickColorI(object sender, EventArgs e) { PickBackColor(ColorButtonI, ColorButtonA, ColorButtonD, ColorButtonE, ColorButtonW, ColorButtonF, ColorButtonG, ColorButtonH); }
		void PickColorJ(object sender, EventArgs e) { PickBackColor(ColorButtonJ, ColorButtonB, ColorButtonC); }
		void PickColorK(object sender, EventArgs e) { PickBackColor(ColorButtonK); }
		void PickColorL(object sender, EventArgs e) { PickBackColor(ColorButtonL); }
		void PickColorM(object sender, EventArgs e) { PickBackColor(ColorButtonM); }
		void PickColorN(object sender, EventArgs e) { PickBackColor(ColorButtonN); }
		void PickColorO(object sender, EventArgs e) { PickBackColor(ColorButtonO); }
		void PickColorP(object sender, EventArgs e) { PickBackColor(ColorButtonP); }
		void PickColorX(object sender, EventArgs e) { PickBackColor(ColorButtonX); }
		void PickColorY(object sender, EventArgs e) { PickBackColor(ColorButtonY); }

		// Each font group has a text colour and a back colour, shown together on both of its
		// buttons. HandleFormClosing does not read the first group back, so its choice is stored
		// at once.
		void ChoosePrimaryColorA(object sender, EventArgs e) {
			// Only an OK result stores the colour; on cancel the setting and both buttons stay as
			// they were.
			if (PickFontColors(ColorButtonT, ColorButtonS, true))
				ForeColorSettingA = ColorButtonT.ForeColor;
		}

		void ChooseSecondaryColorA(object sender, EventArgs e) {
			if (PickFontColors(ColorButtonT, ColorButtonS, false))
				BackColorSettingK = ColorButtonS.BackColor;
		}

		/// <summary>
		/// Groups B and C are only shown here; HandleFormClosing reads their colours back from the
		/// buttons.
		/// </summary>
		void ChoosePrimaryColorB(object sender, EventArgs e) { PickFontColors(ColorButtonR, ColorButtonQ, true); }
		void ChooseSecondaryColorB(object sender, EventArgs e) { PickFontColors(ColorButtonR, ColorButtonQ, false); }
		void ChoosePrimaryColorC(object sender, EventArgs e) { PickFontColors(ColorButtonU, ColorButtonV, true); }
		void ChooseSecondaryColorC(object sender, EventArgs e) { PickFontColors(ColorButtonU, ColorButtonV, false); }

		// HandleFormClosing reads no font back, so each choice is stored at once.
		void ChooseFontA(object sender, EventArgs e) { FontSettingA = PickFont(FontPickerButtonC, FontSettingA); }
		void ChooseFontB(object sender, EventArgs e) { FontSettingC = PickFont(FontPickerButtonA, FontSettingC); }
		void ChooseFontC(object sender, EventArgs e) { FontSettingD = PickFont(FontPickerButtonD, FontSettingD); }
		void ChooseFontD(object sender, EventArgs e) { FontSettingE = PickFont(FontPickerButtonE, FontSettingE); }
		void ChooseExtraFont(object sender, EventArgs e) { FontSettingB = PickFont(FontPickerButtonB, FontSettingB); }

		/// <summary>
		/// The dialog opens on the button's current colour; Cancel leaves the button unchanged.
		/// </summary>
		void PickForeColor(Button button) {
			colorDialog.Color = button.ForeColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
				button.ForeColor = colorDialog.Color;
		}

		/// <summary>
		/// The swatch shows its colour with the inverted colour as text, as HandleLoad sets it; the
		/// samples given take the new colour as their background.
		/// </summary>
		void PickBackColor(Button swatch, params Button[] samples) {
			// The dialog opens on the swatch's current background; nothing changes on Cancel.
			colorDialog.Color = swatch.BackColor;
			if (colorDialog.ShowDialog(this) != DialogResult.OK)
				return;
			swatch.BackColor = colorDialog.Color;
			swatch.ForeColor = Color.FromArgb(swatch.BackColor.ToArgb() ^ 0xFFFFFF);
			foreach (Button sample in samples)
				sample.BackColor = colorDialog.Color;
		}

		/// <summary>
		/// Opens the dialog on the text colour or the back colour; on OK that one property is set
		/// on both buttons, and only then is true returned, which the group A handlers use to
		/// decide whether to store it.
		/// </summary>
		bool PickFontColors(Button foreButton, Button backButton, bool fore) {
			colorDialog.Color = fore ? foreButton.ForeColor : backButton.BackColor;
			if (colorDialog.ShowDialog(this) != DialogResult.OK)
				return false;
			if (fore)
				foreButton.ForeColor = backButton.ForeColor = colorDialog.Color;
			else
				foreButton.BackColor = backButton.BackColor = colorDialog.Color;
			return true;
		}

		/// <summary>
		/// Returns the font passed in when the dialog is cancelled, so the callers' assignments
		/// then keep the old setting; on OK the button shows the new font's name drawn in it.
		/// </summary>
		Font PickFont(Button button, Font font) {
			fontDialog.Font = font;
			if (fontDialog.ShowDialog(this) != DialogResult.OK)
				return font;
			button.Text = fontDialog.Font.Name;
			button.Font = fontDialog.Font;
			return fontDialog.Font;
		}

		// The file list: a name and a path per row, at most 20 rows.

		void AddFileEntry(object sender, EventArgs e) {
			openFileDialog.FileName = Resources.StringTable.GetString0();
			// Only an OK result adds the chosen file.
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
				AddPathRow(openFileDialog.FileName);
		}

		/// <summary>
		/// Refuses a path once the list has 20 rows; the row name is the file name without
		/// extension, so a path ending in photo.jpg gives "photo".
		/// </summary>
		void AddPathRow(string path) {
			if (FileListView.Items.Count >= 20)
				return;
			var item = new ListViewItem(System.IO.Path.GetFileNameWithoutExtension(path));
			item.SubItems.Add(path);
			item.ImageIndex = d.IconLookup.GetIndex(path);
			FileListView.Items.Add(item);
			UpdatePathButtons();
		}

		void RemoveFileEntry(object sender, EventArgs e) {
			RemoveSelected(FileListView);
			UpdatePathButtons();
		}

		void MoveFileEntryUp(object sender, EventArgs e) {
			MoveSelected(FileListView, -1);
			UpdatePathButtons();
		}

		void MoveFileEntryDown(object sender, EventArgs e) {
			MoveSelected(FileListView, 1);
			UpdatePathButtons();
		}

		void EditFileEntry(object sender, EventArgs e) {
			if (FileListView.SelectedItems.Count != 0)
				FileListView.SelectedItems[0].BeginEdit();
		}

		void CopyFileEntry(object sender, EventArgs e) {
			CopySelectedPath(FileListView);
		}

		void OnFileSelectionChanged(object sender, EventArgs e) {
			UpdatePathButtons();
		}

		// While a label is edited, Enter ends the edit instead of pressing OK.
		void OnFileBeforeLabelEdit(object sender, LabelEditEventArgs e) {
			AcceptButton = null;
		}

		void OnFileAfterLabelEdit(object sender, LabelEditEventArgs e) {
			OnListAfterLabelEdit(sender, e);
		}

		/// <summary>
		/// Only file drops are accepted, as a copy; anything else shows the no-drop cursor.
		/// </summary>
		void OnFileDragEnter(object sender, DragEventArgs e) {
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Each dropped path is added in order until the list reaches 20; the rest are ignored.
		/// </summary>
		void OnFileDropped(object sender, DragEventArgs e) {
			foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
				AddPathRow(path);
		}

		/// <summary>
		/// Acts on the first selected row: up is enabled when it is not the first row, down when it
		/// is not the last. With three rows and the middle one selected, index 1 enables both; with
		/// the last selected, index 2 disables down.
		/// </summary>
		void UpdatePathButtons() {
			bool selected = FileListView.SelectedItems.Count != 0;
			int index = selected ? FileListView.SelectedIndices[0] : -1;
			buttonHistoryBack.Enabled = menuItemFileRemove.Enabled = selected;
			buttonHistoryImport.Enabled = menuItemFileEdit.Enabled = menuItemFileCopy.Enabled = selected;
			buttonHistoryClear.Enabled = menuItemFileUp.Enabled = index > 0;
			buttonHistoryForward.Enabled = menuItemFileDown.Enabled = selected && index < FileListView.Items.Count - 1;
			ItemLimitMenu.Enabled = AddItemButton.Enabled = FileListView.Items.Count != 20;
			StatusLabel.Text = FileListView.Items.Count + Resources.StringTable.GetString19() + 20;
		}

		// The two record lists: the source list can be edited and emptied, the target list takes
		// new files.

		void OnPlaceholderClick(object sender, EventArgs e) {
			// Records which record list was clicked, so MoveListItemUp and MoveListItemDown act on
			// it.
			activeRecordList = (ListView)sender;
		}

		void OnListSelectionChanged(object sender, EventArgs e) {
			activeRecordList = (ListView)sender;
			UpdateRecordButtons();
		}

		void OnListBeforeLabelEdit(object sender, LabelEditEventArgs e) {
			AcceptButton = null;
		}

		/// <summary>
		/// An empty name is refused and the row keeps its old one.
		/// </summary>
		void OnListAfterLabelEdit(object sender, LabelEditEventArgs e) {
			// Label is null when the user left the text unchanged; an all-blank name is refused.
			// OK is restored as AcceptButton in every case.
			if (e.Label != null && e.Label.Trim().Length == 0)
				e.CancelEdit = true;
			AcceptButton = OkButton;
		}

		void OnFilesDragEnter(object sender, DragEventArgs e) {
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Dropped files are added to the list they were dropped on, up to its 20-row cap.
		/// </summary>
		void OnFilesDropped(object sender, DragEventArgs e) {
			foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
				AddRecordRow((ListView)sender, path);
			UpdateRecordButtons();
		}

		/// <summary>
		/// Each new row gets a new Record with id 0 and not hidden, kept in the row's Tag like the
		/// loaded ones.
		/// </summary>
		void AddRecordRow(ListView list, string path) {
			if (list.Items.Count >= 20)
				return;
			var record = new Record(0, System.IO.Path.GetFileNameWithoutExtension(path), false, path);
			var item = new ListViewItem(record.Name);
			item.SubItems.Add(record.Path);
			item.ImageIndex = d.IconLookup.GetIndex(record.Path);
			item.Tag = record;
			list.Items.Add(item);
		}

		void AddTargetItem(object sender, EventArgs e) {
			openFileDialog.FileName = Resources.StringTable.GetString0();
			if (openFileDialog.ShowDialog(this) == DialogResult.OK) {
				AddRecordRow(TargetListView, openFileDialog.FileName);
				UpdateRecordButtons();
			}
		}

		/// <summary>
		/// Editing a name here works on the source list only; EditTargetItem does the same for the
		/// target list.
		/// </summary>
		void EditSelectedItem(object sender, EventArgs e) {
			if (SourceListView.SelectedItems.Count != 0)
				SourceListView.SelectedItems[0].BeginEdit();
		}

		void EditTargetItem(object sender, EventArgs e) {
			if (TargetListView.SelectedItems.Count != 0)
				TargetListView.SelectedItems[0].BeginEdit();
		}

		void RemoveSourceItem(object sender, EventArgs e) {
			RemoveSelected(SourceListView);
			UpdateRecordButtons();
		}

		void CopySourceItem(object sender, EventArgs e) {
			CopySelectedPath(SourceListView);
		}

		void CopyTargetItem(object sender, EventArgs e) {
			CopySelectedPath(TargetListView);
		}

		/// <summary>
		/// Falls back to the source list when no record list has been clicked or selected yet.
		/// </summary>
		void MoveListItemUp(object sender, EventArgs e) {
			MoveSelected(activeRecordList ?? SourceListView, -1);
			UpdateRecordButtons();
		}

		void MoveListItemDown(object sender, EventArgs e) {
			MoveSelected(activeRecordList ?? SourceListView, 1);
			UpdateRecordButtons();
		}

		/// <summary>
		/// For each record list, editing, removing and copying need a selection, up needs a row
		/// other than the first, and down a row other than the last; adding to the target list is
		/// disabled at 20 rows.
		/// </summary>
		void UpdateRecordButtons() {
			int source = SourceListView.SelectedItems.Count != 0 ? SourceListView.SelectedIndices[0] : -1;
			int target = TargetListView.SelectedItems.Count != 0 ? TargetListView.SelectedIndices[0] : -1;
			buttonMoveResult.Enabled = menuItemSourceEdit.Enabled = buttonRenameResult.Enabled = menuItemSourceRemove.Enabled = menuItemSourceCopy.Enabled = source >= 0;
			buttonSelectNone.Enabled = menuItemSourceUp.Enabled = source > 0;
			buttonSelectAll.Enabled = menuItemSourceDown.Enabled = source >= 0 && source < SourceListView.Items.Count - 1;
			buttonCopyPath.Enabled = menuItemTargetEdit.Enabled = menuItemTargetCopy.Enabled = target >= 0;
			buttonRevealResult.Enabled = menuItemTargetUp.Enabled = target > 0;
			buttonOpenResult.Enabled = menuItemTargetDown.Enabled = target >= 0 && target < TargetListView.Items.Count - 1;
			buttonDeleteResult.Enabled = menuItemTargetAdd.Enabled = TargetListView.Items.Count != 20;
			SourceCountLabel.Text = TargetListView.Items.Count + Resources.StringTable.GetString19() + 20;
		}

		// The image-loader list: one checkable row per loader, in the order they are tried.

		/// <summary>
		/// Shows the loaders in the saved order, then any loader not yet in it.
		/// </summary>
		void FillItemSettings() {
			// Each row shows the loader's name, file filter and description, with its checkbox
			// taken from IsEnabled.
			FolderListView.Items.Clear();
			foreach (string name in LoaderNames()) {
				var item = new ListViewItem(name);
				item.SubItems.Add(ItemSettings[name].FileName);
				item.SubItems.Add(ItemSettings[name].Description);
				item.Checked = ItemSettings[name].IsEnabled;
				FolderListView.Items.Add(item);
			}
		}

		void MoveBookmarkUp(object sender, EventArgs e) {
			MoveSelected(FolderListView, -1);
			UpdateItemSettingButtons();
		}

		void MoveBookmarkDown(object sender, EventArgs e) {
			MoveSelected(FolderListView, 1);
			UpdateItemSettingButtons();
		}

		/// <summary>
		/// Shows the selected loader's description and file filter in a message dialog and disposes
		/// the dialog once it is closed.
		/// </summary>
		void OpenSelectedBookmark(object sender, EventArgs e) {
			if (FolderListView.SelectedItems.Count == 0)
				return;
			ShellUtils.FileItem loader = ItemSettings[FolderListView.SelectedItems[0].Text];
			MessageDialog dialog = new MessageDialog(loader.Description + Environment.NewLine + loader.FileName, Resources.StringTable.GetString0(), loader.DisplayName, Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK) {
				ShowInTaskbar = false
			};
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		void OnBookmarkSelectionChanged(object sender, EventArgs e) {
			UpdateItemSettingButtons();
		}

		/// <summary>
		/// Pairs buttonEditBookmark with the up item and buttonRemoveBookmark with the down item;
		/// opening needs only a selection.
		/// </summary>
		void UpdateItemSettingButtons() {
			int index = FolderListView.SelectedItems.Count != 0 ? FolderListView.SelectedIndices[0] : -1;
			buttonEditBookmark.Enabled = menuItemBookmarkUp.Enabled = index > 0;
			buttonRemoveBookmark.Enabled = menuItemBookmarkDown.Enabled = index >= 0 && index < FolderListView.Items.Count - 1;
			menuItemBookmarkOpen.Enabled = index >= 0;
		}

		/// <summary>
		/// Picks the loader folder and loads the loaders found in it.
		/// </summary>
		void BrowseBookmarkFolder(object sender, EventArgs e) {
			// The folder dialog opens at the current loader folder; only OK changes the box and
			// reloads.
			folderBrowserDialog.SelectedPath = pathTextBox.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
				pathTextBox.Text = folderBrowserDialog.SelectedPath;
				Reload();
			}
		}

		void OnPathDragEnter(object sender, DragEventArgs e) {
			OnFolderDragEnter(sender, e);
		}

		/// <summary>
		/// Reload runs after every drop, even when the drop was not an existing folder and the box
		/// kept its text.
		/// </summary>
		void OnPathDropped(object sender, DragEventArgs e) {
			OnFolderDropped(sender, e);
			Reload();
		}

		// Folder boxes take the first dropped folder.

		void OnFolderDragEnter(object sender, DragEventArgs e) {
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Only the first dropped path is used, and only when it is an existing folder; sender must
		/// be a TextBox for the cast to work.
		/// </summary>
		void OnFolderDropped(object sender, DragEventArgs e) {
			string[] paths = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (paths.Length != 0 && System.IO.Directory.Exists(paths[0]))
				((TextBox)sender).Text = paths[0];
		}

		/// <summary>
		/// The chosen folder goes into RecentNameBox; Cancel leaves it as it was.
		/// </summary>
		void BrowseExcludedFolder(object sender, EventArgs e) {
			folderBrowserDialog.SelectedPath = RecentNameBox.Text;
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
				RecentNameBox.Text = folderBrowserDialog.SelectedPath;
		}

		// The path box and its list of kept paths: the box, the list and the four buttons are
		// joined through their Tags in HandleLoad.

		void SelectPathInCombo(ComboBox combo, string path) {
			// Selection is cleared first, so a path not in the list leaves nothing selected; the
			// comparison ignores case, so a list item "C:\Data" matches "c:\data".
			combo.SelectedIndex = -1;
			for (int i = 0; i < combo.Items.Count; i++) {
				if (string.Equals((string)combo.Items[i], path, StringComparison.OrdinalIgnoreCase)) {
					combo.SelectedIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Controls whose Tag is the combo box select the item matching their text; the combo box's
		/// own Tag is the text box, so for it only the buttons are refreshed.
		/// </summary>
		void SelectMatchingComboItem(object sender, EventArgs e) {
			if (((Control)sender).Tag is ComboBox)
				SelectPathInCombo((ComboBox)((Control)sender).Tag, ((Control)sender).Text);
			RefreshComboBox(sender, e);
		}

		/// <summary>
		/// Copies the selected combo item into the path text box, then refreshes the buttons.
		/// </summary>
		void OnIdleTick(object sender, EventArgs e) {
			if (PathComboBox.SelectedIndex >= 0)
				PathTextBox.Text = (string)PathComboBox.SelectedItem;
			RefreshComboBox(sender, e);
		}

		/// <summary>
		/// Remove needs a selection; add needs text that the list does not already hold (an exact,
		/// case-sensitive match); down needs a selection other than the last item, and up one other
		/// than the first.
		/// </summary>
		void RefreshComboBox(object sender, EventArgs e) {
			int index = PathComboBox.SelectedIndex;
			PathButtonA.Enabled = index >= 0;
			PathButtonB.Enabled = PathTextBox.Text.Length != 0 && !PathComboBox.Items.Contains(PathTextBox.Text);
			PathButtonC.Enabled = index >= 0 && index < PathComboBox.Items.Count - 1;
			PathButtonD.Enabled = index > 0;
		}

		void RemoveComboItem(object sender, EventArgs e) {
			if (PathComboBox.SelectedIndex >= 0)
				PathComboBox.Items.RemoveAt(PathComboBox.SelectedIndex);
			RefreshComboBox(sender, e);
		}

		void AddComboItem(object sender, EventArgs e) {
			// Items.Add returns the new item's index, which becomes the selection.
			PathComboBox.SelectedIndex = PathComboBox.Items.Add(PathTextBox.Text);
			RefreshComboBox(sender, e);
		}

		void MoveComboItemUp(object sender, EventArgs e) {
			MoveComboItem(-1);
		}

		void MoveComboItemDown(object sender, EventArgs e) {
			MoveComboItem(1);
		}

		/// <summary>
		/// Does nothing without a selection or when the move would leave the list; otherwise the
		/// item is taken out, reinserted one place over and selected again.
		/// </summary>
		void MoveComboItem(int offset) {
			int index = PathComboBox.SelectedIndex;
			if (index < 0 || index + offset < 0 || index + offset >= PathComboBox.Items.Count)
				return;
			object item = PathComboBox.Items[index];
			PathComboBox.Items.RemoveAt(index);
			PathComboBox.Items.Insert(index + offset, item);
			PathComboBox.SelectedIndex = index + offset;
		}

		// Helpers shared by the lists.

		static void MoveSelected(ListView list, int offset) {
			if (list.SelectedItems.Count == 0)
				return;
			int index = list.SelectedIndices[0];
			if (index + offset < 0 || index + offset >= list.Items.Count)
				return;
			ListViewItem item = list.Items[index];
			list.Items.RemoveAt(index);
			list.Items.Insert(index + offset, item);
			item.Selected = true;
			item.Focused = true;
			item.EnsureVisible();
		}

		/// <summary>
		/// Removes only the first selected row.
		/// </summary>
		static void RemoveSelected(ListView list) {
			if (list.SelectedItems.Count != 0)
				list.Items.Remove(list.SelectedItems[0]);
		}

		/// <summary>
		/// Copies the second column, the path, of the first selected row.
		/// </summary>
		static void CopySelectedPath(ListView list) {
			if (list.SelectedItems.Count != 0)
				Clipboard.SetText(list.SelectedItems[0].SubItems[1].Text);
		}

		/// <summary>
		/// Loads the image loaders found in the loader folder again, keeping the order and the
		/// switched-off state saved for each.
		/// </summary>
		public void Reload() {
			// ItemSettings is emptied first, so when the folder does not exist no loaders are
			// registered before ApplyLoaderStates and FillItemSettings run.
			ItemSettings.Clear();
			if (System.IO.Directory.Exists(pathTextBox.Text)) {
				// Each plug-in found is registered through an EntryRegistrar whose Owner is this
				// form.
				var registrar = new EntryRegistrar() { Owner = this };
				// The main window's plug-in set scans the folder again, so that the plug-ins stay
				// loaded for as long as their entries are used.
				SUSIE_CONTOL.SusieMain loaders = fenbeTix.fenbeTix.SusiePlugins;
				loaders.gjg(pathTextBox.Text);
				foreach (SUSIE_CONTOL.SusiePlugin plugin in loaders.gje)
					registrar.Register(plugin);
			}
			ApplyLoaderStates();
			FillItemSettings();
		}

		// The loader of the types read without a plug-in (ImageExtensions): GDI+ reads them.
		static readonly ShellUtils.FileItem BuiltInLoader = new ShellUtils.FileItem(null, true, Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), Resources.StringTable.GetString0(), true, null);

		/// <summary>
		/// The image loader for an extension (with its dot, in lower case): the built-in one for
		/// ImageExtensions, else the first switched-on loader, in the saved order, whose file
		/// filter lists it; null when none does.
		/// </summary>
		public ShellUtils.FileItem GetFileItem(string extension) {
			// An empty extension has no loader.
			if (extension.Length == 0)
				return null;
			// The same table string is appended to the list and to the extension before the
			// case-insensitive search, so the extension must be followed by it in the list too.
			if ((ImageExtensions + Resources.StringTable.String583()).IndexOf(extension + Resources.StringTable.String583(), StringComparison.OrdinalIgnoreCase) != -1)
				return BuiltInLoader;
			foreach (string name in LoaderNames()) {
				ShellUtils.FileItem loader = ItemSettings[name];
				// Wrapping the filter in semicolons makes each "*.ext" pattern match whole: for
				// ".png", the filter "*.bmp;*.png" becomes ";*.bmp;*.png;", which contains
				// ";*.png;". The match is case-sensitive, so the filter's case must match the
				// extension's.
				if (loader.IsEnabled && (';' + loader.FileName + ';').Contains(";*" + extension + ";"))
					return loader;
			}
			return null;
		}

		/// <summary>
		/// Lists the names in CheckedNames first, skipping those no longer in ItemSettings and any
		/// repeats, then the remaining keys in the order ItemSettings.Keys gives them. With
		/// CheckedNames b, x, a and keys a, b, c, the result is b, a, then c.
		/// </summary>
		List<string> LoaderNames() {
			var names = new List<string>();
			foreach (string name in CheckedNames) {
				if (ItemSettings.ContainsKey(name) && !names.Contains(name))
					names.Add(name);
			}
			foreach (string name in ItemSettings.Keys) {
				if (!names.Contains(name))
					names.Add(name);
			}
			return names;
		}
	}
}
