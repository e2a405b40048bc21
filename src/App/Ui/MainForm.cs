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
		[System.Runtime.InteropServices.DllImport("DwmApi", EntryPoint = "DwmSetWindowAttribute")]
		static extern int DwmSetWindowAttribute(IntPtr window, int attribute, int[] value, int size);
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
		static extern int ShowWindow(IntPtr window, uint command);

		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true, SetLastError = true) ]
		public static extern int SetWindowTheme(IntPtr window, string appName, string idList);

		void HandleLoad(object sender, EventArgs e) {
			if (DesignMode)
				return;
			if (d.cou != null) {
				Font = d.cou;
				MainTreePanel.Width = 589;
			}
			// Showing each menu once at the offscreen position and closing it makes the menu build
			// its window before the user first opens it.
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
			// Stays true until the last step of this method.
			IsLoading = true;
			MainTreePanel.treeSplit.SplitterDistance = 305;
			MainTreePanel.treeSplit.IsSplitterFixed = true;
			// The button is disabled only when all eight flags are set.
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
			// Bold labels can only be changed at a scale of 100 percent or more.
			CheckBoxOptionAJ.Enabled = d.ScalePercent >= 100;
			CheckBoxOptionAJ.Checked = UseBoldLabelsSetting;
			ThemeComboBox.SelectedIndex = SelectedViewIndex;
			ThemeComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(ThemeComboBox, false);
			checkBoxNetSecure.Checked = UseItalicLabelsSetting;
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
			// The details checkbox and the enabled state of the highlight checkbox both take
			// ShowDetailsOption.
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
			CheckBoxOptionU.Enabled = d.HistoryStore != null;
			CheckBoxOptionE.Checked = UseAltIconsOption;
			ColorButtonA.ForeColor = ColorSettingA;
			ColorButtonB.ForeColor = ColorSettingB;
			ColorButtonC.ForeColor = ColorSettingC;
			ColorButtonD.ForeColor = ColorSettingD;
			ColorButtonE.ForeColor = ColorSettingE;
			ColorButtonW.ForeColor = ColorSettingI;
			ColorButtonF.ForeColor = ColorSettingF;
			ColorButtonG.ForeColor = ColorSettingG;
			ColorButtonH.ForeColor = ColorSettingH;
			// These buttons share one stored background colour, and the line below shares another.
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
			// XOR with 0xFFFFFF flips the red, green and blue bytes and keeps alpha, so the label
			// text stays readable on any swatch; for example a back colour of 0xFF202020 gives a
			// fore colour of 0xFFDFDFDF.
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
			FontSizeSpinnerB.Value = FontSizeSettingA;
			FontSizeSpinnerB.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerB, false);
			CheckBoxOptionK.Checked = ShowToolbarSetting;
			CheckBoxOptionL.Checked = ShowLegendSetting;
			FontSizeSpinnerD.Value = FontSizeSettingB;
			FontSizeSpinnerD.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerD, false);
			ModeComboBox.SelectedIndex = FontSelectionIndex;
			ColorButtonT.ForeColor = ForeColorSettingA;
			ColorButtonT.BackColor = BackColorSettingK;
			ColorButtonS.ForeColor = ForeColorSettingA;
			ColorButtonS.BackColor = BackColorSettingK;
			FontPickerButtonC.Text = FontSettingA.Name;
			FontPickerButtonC.Font = FontSettingA;
			CheckBoxBookmarks.Checked = ShowBookmarksSetting;
			CheckBoxOptionM.Checked = ShowSplashSetting;
			CheckBoxOptionD.Checked = ShowTimestampSetting;
			RecentCountSpinner.Value = SelectedCapacity;
			RecentCountSpinner.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(RecentCountSpinner, false);
			CheckBoxOptionAK.Checked = ShowHeaderSetting;
			FontPickerButtonB.Text = FontSettingB.Name;
			FontPickerButtonB.Font = FontSettingB;
			FontSizeSpinnerA.Value = FontSizeSettingC;
			FontSizeSpinnerA.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(FontSizeSpinnerA, false);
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
			// The dialog edits these working copies; they are copied back into ListCountCurrent
			// and RecentListCount only on save.
			ListCapacityCurrent = ListCountCurrent;
			RecentListMaxCount = RecentListCount;
			RemoveRecentButton.Enabled = ListCountCurrent != 0;
			ColorSchemeEditor.LoadScheme(SchemeData);
			ExtraListEditor.LoadSettings(ExtraData);
			CheckBoxSidebar.Checked = ShowSidebarSetting;
			FileListView.Items.Clear();
			// SourceNames and SourcePaths are parallel lists indexed together up to ItemCount. A
			// path that no longer exists keeps its row but gets the missing icon and grey text.
			for (int i = 0; i < ItemCount; i++) {
				var item = new ListViewItem(SourceNames[i]);
				item.SubItems.Add(SourcePaths[i]);
				if (!System.IO.File.Exists(SourcePaths[i])) {
					item.ImageIndex = d.MissingIconIndex;
					item.ForeColor = Color.Gray;
				} else
					item.ImageIndex = d.IconLookup.GetIndex(SourcePaths[i]);
				FileListView.Items.Add(item);
			}
			// Twenty entries is the limit, so adding is disabled at exactly 20, and the count
			// label shows the current number against 20.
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
			StatusLabel.Text = FileListView.Items.Count + Resources.StringTable.GetString19() + 20;
			MainTreePanel.ApplyDisplayOptions(new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, true, false, false, false, true);
			MainTreePanel.BeginBulkUpdate();
			MainTreePanel.BuildTree(1, SelectedItems, new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, Resources.StringTable.GetString0());
			MainTreePanel.EndBulkUpdate();
			MainTreePanel.newNodeCounter = LastPageIndex;
			// Cleared after BuildTree, so anything marked while the tree was being built does not
			// count as a user change.
			HasUnsavedChanges = false;
			// A failure while preparing the tree menu is logged with its stack trace and does not
			// stop the remaining controls from loading.
			try {
				MainTreePanel.treeMenu.Show(d.OffscreenPosition, d.OffscreenPosition);
				MainTreePanel.treeMenu.Close();
			} catch (Exception exception) {
				d.LogMessage(0, true, Resources.StringTable.GetErrorPrefix() + exception.Message);
				d.LogMessage(0, false, exception.StackTrace);
			}
			SourceListView.Items.Clear();
			foreach (var record in SourceItems) {
				var item = new ListViewItem(record.Name);
				item.SubItems.Add(record.Path);
				item.ImageIndex = d.IconLookup.GetIndex(record.Path);
				// An icon index of 0 is shown in grey.
				if (item.ImageIndex == 0)
					item.ForeColor = Color.Gray;
				// The Tag keeps the record itself; HandleFormClosing reads it back and updates its
				// name and path from the row.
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
			SourceCountLabel.Text = TargetListView.Items.Count + Resources.StringTable.GetString19() + 20;
			// An index outside 0 to 2 leaves all three radios as they are.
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
			// Selections are cleared before each update so the buttons start in their no-selection
			// state.
			SourceListView.SelectedIndices.Clear();
			TargetListView.SelectedIndices.Clear();
			UpdateRecordButtons();
			FileListView.SelectedIndices.Clear();
			UpdatePathButtons();
			FolderListView.SelectedIndices.Clear();
			UpdateItemSettingButtons();
			SelectedRowIndex = -1;
			// SuppressChangeEvents starts false here, and HandleFormClosing saves only when it is
			// true, so it must be set before closing for any change to be kept.
			SuppressChangeEvents = false;
			SelectPathInCombo(PathComboBox, SelectedPath);
			// The path text box and the four path buttons point at the combo, and the combo points
			// back at the text box.
			PathTextBox.Tag = PathButtonA.Tag = PathButtonB.Tag = PathButtonC.Tag = PathButtonD.Tag = PathComboBox;
			PathComboBox.Tag = PathTextBox;
			PathComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(PathComboBox, false);
			PathTextBox.Text = SelectedPath;
			PathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(PathTextBox, false);
			FillReport();
			AcceptButton = OkButton;
			base.CancelButton = CancelButton;
			ActiveControl = OkButton;
			IsLoading = false;
		}

		/// <summary>
		/// Writes the controls back into the settings only while SuppressChangeEvents is true;
		/// otherwise every edit made in the dialog is dropped by RevertChanges.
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
				// Both settings follow the same checkbox.
				ShowHiddenSystemAltSetting = CheckBoxOptionAL.Checked;
				EnableHistorySetting = CheckBoxOptionU.Checked;
				UseAltIconsOption = CheckBoxOptionE.Checked;
				UseItalicLabelsSetting = checkBoxNetSecure.Checked;
				ColorSettingA = ColorButtonA.ForeColor;
				ColorSettingB = ColorButtonB.ForeColor;
				ColorSettingC = ColorButtonC.ForeColor;
				ColorSettingD = ColorButtonD.ForeColor;
				ColorSettingE = ColorButtonE.ForeColor;
				ColorSettingI = ColorButtonW.ForeColor;
				ColorSettingF = ColorButtonF.ForeColor;
				ColorSettingG = ColorButtonG.ForeColor;
				ColorSettingH = ColorButtonH.ForeColor;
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
				if ((SelectedCapacity = (int)RecentCountSpinner.Value) < ListCountCurrent)
					ListCountCurrent = SelectedCapacity;
				// ListCountCurrent takes the working copy; a count of zero also empties
				// SelectedNames.
				if ((ListCountCurrent = ListCapacityCurrent) == 0)
					SelectedNames.Clear();
				ColorSchemeEditor.SaveScheme(SchemeData);
				ExtraListEditor.SaveSettings(ExtraData);
				// Runs after SaveSettings so it works on the values just written.
				ExtraData.NormalizeEntries();
				// A recent count of zero also empties RecentItems.
				if ((RecentListCount = RecentListMaxCount) == 0)
					RecentItems.Clear();
				ShowSidebarSetting = CheckBoxSidebar.Checked;
				SourceNames.Clear();
				SourcePaths.Clear();
				// Rows are read back as name in column 0 and path in column 1, the same order they
				// were loaded in.
				ItemCount = FileListView.Items.Count;
				for (int i = 0; i < ItemCount; i++) {
					SourceNames.Add(FileListView.Items[i].SubItems[0].Text);
					SourcePaths.Add(FileListView.Items[i].SubItems[1].Text);
				}
				CheckedNames.Clear();
				for (int i = 0; i < FolderListView.Items.Count; i++) {
					CheckedNames.Add(FolderListView.Items[i].Text);
					ItemSettings[FolderListView.Items[i].Text].IsEnabled = FolderListView.Items[i].Checked;
				}
				SelectedItems.Clear();
				ItemsByKey.Clear();
				// SelectedItems is rebuilt from the tree, and the node counter is stored so the
				// next load continues from it.
				MainTreePanel.CollectNodes(1, 0, SelectedItems, null);
				LastPageIndex = MainTreePanel.newNodeCounter;
				ItemsByName.Clear();
				SourceItems.Clear();
				foreach (ListViewItem listItem in SourceListView.Items) {
					Record record = (Record)listItem.Tag;
					record.Name = listItem.Text;
					record.Path = listItem.SubItems[1].Text;
					SourceItems.Add(record);
					// Hidden records are keyed by their record key and others by path. Source and
					// target rows both go into ItemsByName, so a key must not repeat across the
					// two lists.
					ItemsByName.Add(record.IsHidden ? d.RecordKeys[record.Id] : record.Path, record);
					// The icon found for the path is stored under the record's key in both the
					// small and the large lookup.
					d.IconLookup.SetIndex(d.RecordKeys[record.Id], d.IconLookup.GetIndex(record.Path), 2);
					d.cnt.SetIndex(d.RecordKeys[record.Id], d.cnt.GetIndex(record.Path), 2);
				}
				TargetItems.Clear();
				foreach (ListViewItem targetItem in TargetListView.Items) {
					var target = (Record)targetItem.Tag;
					target.Name = targetItem.Text;
					target.Path = targetItem.SubItems[1].Text;
					TargetItems.Add(target);
					ItemsByName.Add(target.IsHidden ? d.RecordKeys[target.Id] : target.Path, target);
					// Target paths are switched off in both icon lookups.
					d.IconLookup.SetEnabled(target.Path, false);
					d.cnt.SetEnabled(target.Path, false);
				}
				// Any state other than the first two radios is saved as 2.
				ViewModeIndex = (RadioViewListC.Checked) ? 0 : RadioViewListA.Checked ? 1 : 2;
				ShowHeaderSetting = CheckBoxOptionAK.Checked;
				SaveCounter++;
				SelectedPath = PathTextBox.Text;
				FillReport();
				return;
			}
			RevertChanges();
		}

		public void AddEntry(string key, string value) {
			entries.Add(key, value);
		}

		/// <summary>
		/// Keys are the base key followed by the index, with end exclusive; key "col" with start 2
		/// and end 4 adds "col2" and "col3".
		/// </summary>
		public void AddEntries(string key, string[] values, int start, int end) {
			for (int i = start; i < end; i++) {
				entries.Add(key + i, values[i]);
			}
		}

		public void AddImageEntry(string key, Image image) {
			entries.Add(key, image);
		}

		public string GetEntry(string key) {
			return (string)entries[key];
		}

		public string TryGetEntry(string key, string fallback) {
			if (entries.ContainsKey(key))
				fallback = (string)entries[key];
			return fallback;
		}

		/// <summary>
		/// Slots whose key is missing get the default string from the string table. The return
		/// value is always end.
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
		/// Each typed getter returns the fallback only when the key is absent; a stored value that
		/// Convert cannot turn into the type throws instead.
		/// </summary>
		public int GetInt(string key, int fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToInt32(entries[key]);
			return fallback;
		}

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

		public float GetFloat(string key, float fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToSingle(entries[key]);
			return fallback;
		}

		/// <summary>
		/// Stored as an integer, and any nonzero value reads as true.
		/// </summary>
		public bool GetBool(string key, bool fallback) {
			if (entries.ContainsKey(key))
				fallback = Convert.ToInt32(entries[key]) != 0;
			return fallback;
		}

		/// <summary>
		/// Stored as a packed ARGB integer; -16777216 (0xFF000000) reads back as opaque black.
		/// </summary>
		public Color GetColor(string key, Color fallback) {
			if (entries.ContainsKey(key))
				fallback = Color.FromArgb(Convert.ToInt32(entries[key]));
			return fallback;
		}

		public Image GetImageEntry(string key) {
			return (Image)entries[key];
		}

		/// <summary>
		/// An existing name is moved to the front rather than added twice. The count rises only
		/// while it is below SelectedCapacity, but the name is always inserted at index 0.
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
		/// The name always ends up at index 0. A name already present is moved, and a new one
		/// raises the count only while it is below RecentCapacity.
		/// </summary>
		public void ToggleRecentItem(string name) {
			if (RecentItems.Contains(name))
				RecentItems.Remove(name);
			else if (RecentListCount < RecentCapacity)
				RecentListCount++;
			RecentItems.Insert(0, name);
		}

		/// <summary>
		/// These methods only ever set HasUnsavedChanges. A later call reporting a save does not
		/// clear an earlier true; it is reset only during load.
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
	}
}
