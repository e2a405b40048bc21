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
				notesEditor.Width = 589;
			}
			// Showing each menu once at the offscreen position and closing it makes the menu build
			// its window before the user first opens it.
			listMenuA.Show(d.OffscreenPosition, d.OffscreenPosition);
			listMenuA.Close();
			listMenuA.Close();
			listMenuB.Show(d.OffscreenPosition, d.OffscreenPosition);
			listMenuB.Close();
			listMenuB.Close();
			listMenuC.Show(d.OffscreenPosition, d.OffscreenPosition);
			listMenuC.Close();
			listMenuC.Close();
			listMenuD.Show(d.OffscreenPosition, d.OffscreenPosition);
			listMenuD.Close();
			listMenuD.Close();
			// Stays true until the last step of this method.
			IsLoading = true;
			notesEditor.treeSplit.SplitterDistance = 305;
			notesEditor.treeSplit.IsSplitterFixed = true;
			// The button is disabled only when all eight flags are set.
			if (FeatureFlagOne && FeatureFlagTwo && FeatureFlagThree && FeatureFlagFour && FeatureFlagFive && FeatureFlagSix && FeatureFlagSeven && FeatureFlagEight)
				featuresButton.Enabled = false;
			else
				featuresButton.Enabled = true;
			altIconsCheckBox.Checked = UseAltIconsSetting;
			hiddenFilesCheckBox.Checked = ShowHiddenFilesSetting;
			confirmExitCheckBox.Checked = ConfirmOnExitSetting;
			statusBarCheckBox.Checked = ShowStatusBarSetting;
			headerRowCheckBox.Checked = ShowHeaderRowOption;
			footerRowCheckBox.Checked = ShowFooterRowOption;
			trayIconCheckBox.Checked = TrayIconSetting;
			startMinimizedCheckBox.Checked = StartMinimizedSetting;
			rememberWindowCheckBox.Checked = RememberWindowSetting;
			// Bold labels can only be changed at a scale of 100 percent or more.
			boldLabelsCheckBox.Enabled = d.ScalePercent >= 100;
			boldLabelsCheckBox.Checked = UseBoldLabelsSetting;
			viewComboBox.SelectedIndex = SelectedViewIndex;
			viewComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(viewComboBox, false);
			italicLabelsCheckBox.Checked = UseItalicLabelsSetting;
			opacityUpDown.Value = OpacityPercent;
			opacityUpDown.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(opacityUpDown, false);
			customColorCheckBox.Checked = UseCustomColorSetting;
			// Enabled state follows the same setting as customColorCheckBox.
			fontSelectionComboBox.Enabled = UseCustomColorSetting;
			autoSaveCheckBox.Checked = AutoSaveSetting;
			compactModeCheckBox.Checked = CompactModeSetting;
			soundCheckBox.Checked = SoundEnabledSetting;
			tooltipsCheckBox.Checked = ShowTooltipsSetting;
			darkThemeCheckBox.Checked = UseDarkThemeSetting;
			checkUpdatesCheckBox.Checked = CheckUpdatesSetting;
			columnLinesCheckBox.Checked = ShowColumnLinesOption;
			logEventsCheckBox.Checked = LogEventsSetting;
			animateCheckBox.Checked = AnimateTransitionsSetting;
			folderIconsCheckBox.Checked = ShowFolderIconsOption;
			// The details checkbox and the enabled state of the highlight checkbox both take
			// ShowDetailsOption.
			highlightRowsCheckBox.Enabled = detailsCheckBox.Checked = ShowDetailsOption;
			highlightRowsCheckBox.Checked = HighlightRowsSetting;
			nativeDialogsCheckBox.Checked = UseNativeDialogsOption;
			flatStyleCheckBox.Checked = UseFlatStyleOption;
			statusLineCheckBox.Checked = ShowStatusLineOption;
			gridLinesCheckBox.Checked = ShowGridLinesSetting;
			previewCheckBox.Checked = ShowPreviewSetting;
			CheckBoxOptionAF.Checked = ConfirmDeleteSetting;
			CheckBoxOptionAE.Checked = EnableShortcutsSetting;
			CheckBoxOptionAD.Checked = EnableSpellCheckSetting;
			CheckBoxOptionAC.Checked = WrapTextSetting;
			CheckBoxOptionAB.Checked = ShowLineNumbersSetting;
			readOnlyCheckBox.Checked = ReadOnlySetting;
			CheckBoxOptionAL.Checked = ShowHiddenSystemSetting;
			historyCheckBox.Checked = EnableHistorySetting;
			historyCheckBox.Enabled = d.HistoryStore != null;
			altIconsOptionCheckBox.Checked = UseAltIconsOption;
			colorButtonA.ForeColor = ColorSettingA;
			colorButtonB.ForeColor = ColorSettingB;
			colorButtonC.ForeColor = ColorSettingC;
			colorButtonD.ForeColor = ColorSettingD;
			colorButtonE.ForeColor = ColorSettingE;
			colorButtonI.ForeColor = ColorSettingI;
			colorButtonF.ForeColor = ColorSettingF;
			colorButtonG.ForeColor = ColorSettingG;
			colorButtonH.ForeColor = ColorSettingH;
			// These buttons share one stored background colour, and the line below shares another.
			backColorButtonB.BackColor = colorButtonB.BackColor = colorButtonC.BackColor = BackColorSettingB;
			colorButtonA.BackColor = colorButtonD.BackColor = colorButtonE.BackColor = colorButtonI.BackColor = colorButtonF.BackColor = colorButtonG.BackColor = colorButtonH.BackColor = backColorButtonA.BackColor = BackColorSettingA;
			backColorButtonC.BackColor = BackColorSettingC;
			backColorButtonD.BackColor = BackColorSettingD;
			backColorButtonE.BackColor = BackColorSettingE;
			backColorButtonF.BackColor = BackColorSettingF;
			backColorButtonG.BackColor = BackColorSettingG;
			backColorButtonH.BackColor = BackColorSettingH;
			backColorButtonI.BackColor = BackColorSettingI;
			backColorButtonJ.BackColor = BackColorSettingJ;
			// XOR with 0xFFFFFF flips the red, green and blue bytes and keeps alpha, so the label
			// text stays readable on any swatch; for example a back colour of 0xFF202020 gives a
			// fore colour of 0xFFDFDFDF.
			backColorButtonA.ForeColor = Color.FromArgb(backColorButtonA.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonB.ForeColor = Color.FromArgb(backColorButtonB.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonC.ForeColor = Color.FromArgb(backColorButtonC.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonD.ForeColor = Color.FromArgb(backColorButtonD.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonE.ForeColor = Color.FromArgb(backColorButtonE.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonF.ForeColor = Color.FromArgb(backColorButtonF.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonG.ForeColor = Color.FromArgb(backColorButtonG.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonH.ForeColor = Color.FromArgb(backColorButtonH.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonI.ForeColor = Color.FromArgb(backColorButtonI.BackColor.ToArgb() ^ 0xFFFFFF);
			backColorButtonJ.ForeColor = Color.FromArgb(backColorButtonJ.BackColor.ToArgb() ^ 0xFFFFFF);
			fontSizeUpDownA.Value = FontSizeSettingA;
			fontSizeUpDownA.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(fontSizeUpDownA, false);
			toolbarCheckBox.Checked = ShowToolbarSetting;
			legendCheckBox.Checked = ShowLegendSetting;
			fontSizeUpDownB.Value = FontSizeSettingB;
			fontSizeUpDownB.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(fontSizeUpDownB, false);
			fontSelectionComboBox.SelectedIndex = FontSelectionIndex;
			fontForeButtonA.ForeColor = ForeColorSettingA;
			fontForeButtonA.BackColor = BackColorSettingK;
			fontBackButtonA.ForeColor = ForeColorSettingA;
			fontBackButtonA.BackColor = BackColorSettingK;
			fontButtonA.Text = FontSettingA.Name;
			fontButtonA.Font = FontSettingA;
			bookmarksCheckBox.Checked = ShowBookmarksSetting;
			splashCheckBox.Checked = ShowSplashSetting;
			timestampCheckBox.Checked = ShowTimestampSetting;
			selectedCapacityUpDown.Value = SelectedCapacity;
			selectedCapacityUpDown.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(selectedCapacityUpDown, false);
			headerCheckBox.Checked = ShowHeaderSetting;
			fontButtonB.Text = FontSettingB.Name;
			fontButtonB.Font = FontSettingB;
			fontSizeUpDownC.Value = FontSizeSettingC;
			fontSizeUpDownC.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(fontSizeUpDownC, false);
			fontForeButtonC.ForeColor = ForeColorSettingB;
			fontForeButtonC.BackColor = BackColorSettingL;
			fontBackButtonC.ForeColor = ForeColorSettingB;
			fontBackButtonC.BackColor = BackColorSettingL;
			fontButtonC.Text = FontSettingC.Name;
			fontButtonC.Font = FontSettingC;
			fontSizeUpDownD.Value = FontSizeSettingD;
			fontSizeUpDownD.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(fontSizeUpDownD, false);
			fontForeButtonD.ForeColor = ForeColorSettingC;
			fontForeButtonD.BackColor = BackColorSettingM;
			fontBackButtonD.ForeColor = ForeColorSettingC;
			fontBackButtonD.BackColor = BackColorSettingM;
			fontButtonD.Text = FontSettingD.Name;
			fontButtonD.Font = FontSettingD;
			fontSizeUpDownE.Value = FontSizeSettingE;
			fontSizeUpDownE.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(fontSizeUpDownE, false);
			fontButtonE.Text = FontSettingE.Name;
			fontButtonE.Font = FontSettingE;
			// The dialog edits these working copies; they are copied back into ListCountCurrent
			// and RecentListCount only on save.
			ListCapacityCurrent = ListCountCurrent;
			RecentListMaxCount = RecentListCount;
			clearSelectedButton.Enabled = ListCountCurrent != 0;
			ColorSchemeEditor.LoadScheme(SchemeData);
			pathSettings.LoadSettings(ExtraData);
			sidebarCheckBox.Checked = ShowSidebarSetting;
			pathListView.Items.Clear();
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
				pathListView.Items.Add(item);
			}
			// Twenty entries is the limit, so adding is disabled at exactly 20, and the count
			// label shows the current number against 20.
			addPathMenuItem.Enabled = addPathButton.Enabled = ItemCount != 20;
			SelectedRowIndex = -1;
			recentNameTextBox.Text = RecentNameValue;
			recentNameTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(recentNameTextBox, false);
			recentFlagACheckBox.Checked = ShowRecentFlagA;
			recentFlagBCheckBox.Checked = ShowRecentFlagB;
			recentPathTextBox.Text = RecentPathValue;
			recentPathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(recentPathTextBox, false);
			recentSizeUpDown.Value = RecentSizeValue;
			recentSizeUpDown.ContextMenuStrip = new ShellUtils.NumericUpDownContextMenu(recentSizeUpDown, false);
			pathCountLabel.Text = pathListView.Items.Count + Resources.StringTable.GetString19() + 20;
			notesEditor.ApplyDisplayOptions(new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, true, false, false, false, true);
			notesEditor.BeginBulkUpdate();
			notesEditor.BuildTree(1, SelectedItems, new List<ulong>() { }, new Dictionary<ulong, List<TreeNode>>() { }, Resources.StringTable.GetString0());
			notesEditor.EndBulkUpdate();
			notesEditor.newNodeCounter = LastPageIndex;
			// Cleared after BuildTree, so anything marked while the tree was being built does not
			// count as a user change.
			HasUnsavedChanges = false;
			// A failure while preparing the tree menu is logged with its stack trace and does not
			// stop the remaining controls from loading.
			try {
				notesEditor.treeMenu.Show(d.OffscreenPosition, d.OffscreenPosition);
				notesEditor.treeMenu.Close();
			} catch (Exception exception) {
				d.LogMessage(0, true, Resources.StringTable.GetErrorPrefix() + exception.Message);
				d.LogMessage(0, false, exception.StackTrace);
			}
			sourceListView.Items.Clear();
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
				sourceListView.Items.Add(item);
			}
			targetListView.Items.Clear();
			foreach (var record2 in TargetItems) {
				var item = new ListViewItem(record2.Name);
				item.SubItems.Add(record2.Path);
				item.ImageIndex = d.IconLookup.GetIndex(record2.Path);
				if (item.ImageIndex == 0)
					item.ForeColor = Color.Gray;
				item.Tag = record2;
				targetListView.Items.Add(item);
			}
			targetCountLabel.Text = targetListView.Items.Count + Resources.StringTable.GetString19() + 20;
			// An index outside 0 to 2 leaves all three radios as they are.
			switch (ViewModeIndex) {
				case 0:
					viewModeFirstRadio.Checked = true;
					break;
				case 1:
					viewModeSecondRadio.Checked = true;
					break;
				case 2:
					viewModeThirdRadio.Checked = true;
					break;
			}
			// Selections are cleared before each update so the buttons start in their no-selection
			// state.
			sourceListView.SelectedIndices.Clear();
			targetListView.SelectedIndices.Clear();
			UpdateRecordButtons();
			pathListView.SelectedIndices.Clear();
			UpdatePathButtons();
			itemSettingsListView.SelectedIndices.Clear();
			UpdateItemSettingButtons();
			SelectedRowIndex = -1;
			// SuppressChangeEvents starts false here, and HandleFormClosing saves only when it is
			// true, so it must be set before closing for any change to be kept.
			SuppressChangeEvents = false;
			SelectPathInCombo(pathComboBox, SelectedPath);
			// The path text box and the four path buttons point at the combo, and the combo points
			// back at the text box.
			PathTextBox.Tag = pathButtonA.Tag = pathButtonB.Tag = pathButtonC.Tag = pathButtonD.Tag = pathComboBox;
			pathComboBox.Tag = PathTextBox;
			pathComboBox.ContextMenuStrip = new ShellUtils.CustomTextContextMenu(pathComboBox, false);
			PathTextBox.Text = SelectedPath;
			PathTextBox.ContextMenuStrip = new ShellUtils.TextBoxContextMenu(PathTextBox, false);
			FillReport();
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ActiveControl = okButton;
			IsLoading = false;
		}

		/// <summary>
		/// Writes the controls back into the settings only while SuppressChangeEvents is true;
		/// otherwise every edit made in the dialog is dropped by RevertChanges.
		/// </summary>
		void HandleFormClosing(object sender, FormClosingEventArgs e) {
			if (SuppressChangeEvents) {
				UseAltIconsSetting = altIconsCheckBox.Checked;
				ShowHiddenFilesSetting = hiddenFilesCheckBox.Checked;
				UseCustomColorSetting = customColorCheckBox.Checked;
				AutoSaveSetting = autoSaveCheckBox.Checked;
				CompactModeSetting = compactModeCheckBox.Checked;
				ConfirmOnExitSetting = confirmExitCheckBox.Checked;
				ShowStatusBarSetting = statusBarCheckBox.Checked;
				ShowHeaderRowOption = headerRowCheckBox.Checked;
				ShowFooterRowOption = footerRowCheckBox.Checked;
				TrayIconSetting = trayIconCheckBox.Checked;
				StartMinimizedSetting = startMinimizedCheckBox.Checked;
				SoundEnabledSetting = soundCheckBox.Checked;
				ShowTooltipsSetting = tooltipsCheckBox.Checked;
				UseDarkThemeSetting = darkThemeCheckBox.Checked;
				RememberWindowSetting = rememberWindowCheckBox.Checked;
				SelectedViewIndex = viewComboBox.SelectedIndex;
				OpacityPercent = (int)opacityUpDown.Value;
				CheckUpdatesSetting = checkUpdatesCheckBox.Checked;
				ShowColumnLinesOption = columnLinesCheckBox.Checked;
				LogEventsSetting = logEventsCheckBox.Checked;
				AnimateTransitionsSetting = animateCheckBox.Checked;
				ShowFolderIconsOption = folderIconsCheckBox.Checked;
				ShowDetailsOption = detailsCheckBox.Checked;
				HighlightRowsSetting = highlightRowsCheckBox.Checked;
				UseNativeDialogsOption = nativeDialogsCheckBox.Checked;
				UseFlatStyleOption = flatStyleCheckBox.Checked;
				ShowStatusLineOption = statusLineCheckBox.Checked;
				ShowGridLinesSetting = gridLinesCheckBox.Checked;
				ShowPreviewSetting = previewCheckBox.Checked;
				ConfirmDeleteSetting = CheckBoxOptionAF.Checked;
				EnableShortcutsSetting = CheckBoxOptionAE.Checked;
				EnableSpellCheckSetting = CheckBoxOptionAD.Checked;
				WrapTextSetting = CheckBoxOptionAC.Checked;
				ShowLineNumbersSetting = CheckBoxOptionAB.Checked;
				ReadOnlySetting = readOnlyCheckBox.Checked;
				ShowHiddenSystemSetting = CheckBoxOptionAL.Checked;
				// Both settings follow the same checkbox.
				ShowHiddenSystemAltSetting = CheckBoxOptionAL.Checked;
				EnableHistorySetting = historyCheckBox.Checked;
				UseAltIconsOption = altIconsOptionCheckBox.Checked;
				UseItalicLabelsSetting = italicLabelsCheckBox.Checked;
				ColorSettingA = colorButtonA.ForeColor;
				ColorSettingB = colorButtonB.ForeColor;
				ColorSettingC = colorButtonC.ForeColor;
				ColorSettingD = colorButtonD.ForeColor;
				ColorSettingE = colorButtonE.ForeColor;
				ColorSettingI = colorButtonI.ForeColor;
				ColorSettingF = colorButtonF.ForeColor;
				ColorSettingG = colorButtonG.ForeColor;
				ColorSettingH = colorButtonH.ForeColor;
				BackColorSettingA = backColorButtonA.BackColor;
				BackColorSettingB = backColorButtonB.BackColor;
				BackColorSettingC = backColorButtonC.BackColor;
				BackColorSettingD = backColorButtonD.BackColor;
				BackColorSettingE = backColorButtonE.BackColor;
				BackColorSettingF = backColorButtonF.BackColor;
				BackColorSettingG = backColorButtonG.BackColor;
				BackColorSettingH = backColorButtonH.BackColor;
				BackColorSettingI = backColorButtonI.BackColor;
				BackColorSettingJ = backColorButtonJ.BackColor;
				ShowToolbarSetting = toolbarCheckBox.Checked;
				ShowLegendSetting = legendCheckBox.Checked;
				FontSizeSettingA = (int)fontSizeUpDownA.Value;
				FontSizeSettingC = (int)fontSizeUpDownC.Value;
				ForeColorSettingB = fontForeButtonC.ForeColor;
				BackColorSettingL = fontBackButtonC.BackColor;
				FontSizeSettingD = (int)fontSizeUpDownD.Value;
				ForeColorSettingC = fontForeButtonD.ForeColor;
				BackColorSettingM = fontBackButtonD.BackColor;
				FontSizeSettingE = (int)fontSizeUpDownE.Value;
				ShowBookmarksSetting = bookmarksCheckBox.Checked;
				PendingNames.Clear();
				ShowSplashSetting = splashCheckBox.Checked;
				ShowTimestampSetting = timestampCheckBox.Checked;
				FontSizeSettingB = (int)fontSizeUpDownB.Value;
				FontSelectionIndex = fontSelectionComboBox.SelectedIndex;
				RecentNameValue = recentNameTextBox.Text;
				ShowRecentFlagA = recentFlagACheckBox.Checked;
				ShowRecentFlagB = recentFlagBCheckBox.Checked;
				RecentPathValue = recentPathTextBox.Text;
				RecentSizeValue = (int)recentSizeUpDown.Value;
				if ((SelectedCapacity = (int)selectedCapacityUpDown.Value) < ListCountCurrent)
					ListCountCurrent = SelectedCapacity;
				// ListCountCurrent takes the working copy; a count of zero also empties
				// SelectedNames.
				if ((ListCountCurrent = ListCapacityCurrent) == 0)
					SelectedNames.Clear();
				ColorSchemeEditor.SaveScheme(SchemeData);
				pathSettings.SaveSettings(ExtraData);
				// Runs after SaveSettings so it works on the values just written.
				ExtraData.NormalizeEntries();
				// A recent count of zero also empties RecentItems.
				if ((RecentListCount = RecentListMaxCount) == 0)
					RecentItems.Clear();
				ShowSidebarSetting = sidebarCheckBox.Checked;
				SourceNames.Clear();
				SourcePaths.Clear();
				// Rows are read back as name in column 0 and path in column 1, the same order they
				// were loaded in.
				ItemCount = pathListView.Items.Count;
				for (int i = 0; i < ItemCount; i++) {
					SourceNames.Add(pathListView.Items[i].SubItems[0].Text);
					SourcePaths.Add(pathListView.Items[i].SubItems[1].Text);
				}
				CheckedNames.Clear();
				for (int i = 0; i < itemSettingsListView.Items.Count; i++) {
					CheckedNames.Add(itemSettingsListView.Items[i].Text);
					ItemSettings[itemSettingsListView.Items[i].Text].IsEnabled = itemSettingsListView.Items[i].Checked;
				}
				SelectedItems.Clear();
				ItemsByKey.Clear();
				// SelectedItems is rebuilt from the tree, and the node counter is stored so the
				// next load continues from it.
				notesEditor.CollectNodes(1, 0, SelectedItems, null);
				LastPageIndex = notesEditor.newNodeCounter;
				ItemsByName.Clear();
				SourceItems.Clear();
				foreach (ListViewItem listItem in sourceListView.Items) {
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
				foreach (ListViewItem targetItem in targetListView.Items) {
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
				ViewModeIndex = (viewModeFirstRadio.Checked) ? 0 : viewModeSecondRadio.Checked ? 1 : 2;
				ShowHeaderSetting = headerCheckBox.Checked;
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
