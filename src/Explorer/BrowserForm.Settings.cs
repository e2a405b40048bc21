using System.Drawing;
using System.Windows.Forms;

namespace Explorer
{
	/// <summary>
	/// The viewer settings that the main window applies at start (SetOption1 to SetOption20, and
	/// the Set*Option names that copy them to a standalone viewer) and reads back at close
	/// (Option01 to Option28, and the names of the standalone copy). Each setting is one piece of
	/// the viewer's own state; setters of one name take different kinds of value and set
	/// different settings. The grid (SetOption11) is applied but not read back.
	/// </summary>
	public partial class BrowserForm
	{
		// 01: the zoom step of the picture; size mode 0 applies it to the picture at once.
		public void SetOption1(int sizeMode, int step) => ApplyZoomStep(sizeMode, step);
		public int Option01 => zoomStepIndex;

		// 02: the size step of the thumbnail shown over the position bar.
		public void SetOption2(int index) => ZoomIndex = index;
		public int Option02 => ZoomIndex;

		// 03: the window's own back colour, round the pane.
		public void SetOption3(Color color) => BackColor = color;
		public Color Option03 => BackColor;

		// 04: the colour of the text pane's text.
		public void SetOption4(Color color) => infoTextBox.ForeColor = color;
		public Color Option04 => infoTextBox.ForeColor;

		// 05: the colour behind the picture and text (SetBackground).
		public Color Option05 => contentPanel.BackColor;

		// 06: the layout style (layout menu).
		public void SetOption5(int style) => ApplyLayoutStyle(style);
		public int Option06 => layoutStyle;

		// 07: the size mode of the picture (0 zoom steps, 1 shrink to fit, 2 fit, 3 actual size).
		public void SetOption6(int mode) => sizeModeIndex = mode;
		public int Option07 => sizeModeIndex;

		// 08: compact mode (options menu).
		public void SetOption5(bool compact) => SetCompactMode(compact);
		public bool Option08 => compactMode;

		// 09: the viewer's status in the main window's status bar.
		public void SetOption6(bool visible) => SetStatusBarVisible(visible);
		public bool Option09 => statusBarVisible;

		// 10 to 13: the text of the sheets and steps: line length, line count and notice; and
		// the details text over the picture.
		public void SetOption7(int length) => viewStyle = length;
		public int Option10 => viewStyle;

		public void SetOption8(int lines) => FilterFlags = lines;
		public int Option11 => FilterFlags;

		public void SetOption7(bool visible) => SetDetailsVisible(visible);
		public bool Option12 => detailsVisible;

		public void SetOption8(bool notice) => FilterRecursive = notice;
		public bool Option13 => FilterRecursive;

		// 14: the navigation controls that appear when the pointer nears the edges.
		public void SetOption9(bool shown) => subMenuItem12.Checked = shown;
		public bool Option14 => subMenuItem12.Checked;

		// 15: the tool bar.
		public void SetOption10(bool visible) => SetToolbarVisible(visible);
		public bool Option15 => toolbarVisible;

		// 16: the style of the text pane's font.
		public void SetOption2(FontStyle style) => infoTextBox.Font = new Font(infoTextBox.Font, style);
		public FontStyle Option16 => infoTextBox.Font.Style;

		// The frame round the picture; set from the options, not read back.
		public void SetOption11(bool visible) => SetGridVisible(visible);

		// 17: the spaces that stand for one tab in the text pane.
		public void SetOption12(int width) => tabWidth = width;
		public int Option17 => tabWidth;

		// 18: how long the hover bars stay and the idle time before the cursor hides.
		public void SetOption13(int delay) => HideDelay = delay;
		public int Option18 => HideDelay;

		// 19: hidden files (options menu).
		public void SetOption14(bool show) => showHiddenFiles = show;
		public bool Option19 => showHiddenFiles;

		// 20: how the background picture is laid out.
		public void SetOption3(int layout) => contentPanel.BackgroundImageLayout = (ImageLayout)layout;
		public int Option20 => (int)contentPanel.BackgroundImageLayout;

		// 21: the size of the neighbour folder pictures (options menu).
		public void SetOption15(int size) => ApplyIconSize(size);
		public int Option21 => iconSize;

		// 22: the hover bars show whenever the pointer is near them.
		public void SetOption16(bool keep) => KeepBarsVisible = keep;
		public bool Option22 => KeepBarsVisible;

		// 23: the reading direction when the viewer has none of its own.
		public void SetOption17(bool reversed) => defaultReversed = reversed;
		public bool Option23 => defaultReversed;

		// 24: the quarter turns given to each picture.
		public void SetOption9(int turns) => rotation = turns;
		public int Option24 => rotation;

		// 25: a step in the viewer selects the item in its listing.
		public void SetOption18(bool sync) => syncSelection = sync;
		public bool Option25 => syncSelection;

		// 26: the cell size of the contact sheet.
		public void SetOption10(int width) => sheetWidth = width;
		public int Option26 => sheetWidth;

		// 27: the wheel steps through the items (zooms with Control), or the other way round.
		public void SetOption19(bool navigates) => wheelNavigates = navigates;
		public bool Option27 => wheelNavigates;

		// 28: the cursor hides over the picture after HideDelay.
		public void SetOption20(bool hide) => PreviewEnabled = hide;
		public bool Option28 => PreviewEnabled;

		// The names under which the main window copies these settings to a standalone viewer.
		public void SetColumn(int sizeMode, int step) => SetOption1(sizeMode, step);
		public int ColumnWidth => Option01;
		public void SetFontOption(int index) => SetOption2(index);
		public void SetFontOption(FontStyle style) => SetOption2(style);
		public int FontSize => Option02;
		public FontStyle FontStyle => Option16;
		public void SetBackOption(Color color) => SetOption3(color);
		public void SetBackOption(int layout) => SetOption3(layout);
		public int BackImageMode => Option20;
		public void SetColorOption(Color color) => SetOption4(color);
		public Color TextColor => Option04;
		public void SetPreviewImage(Color color, string imagePath) => SetBackground(color, imagePath);
		public Color PreviewSource => Option05;
		public void SetLayoutOption(int style) => SetOption5(style);
		public void SetLayoutOption(bool compact) => SetOption5(compact);
		public int LayoutMode => Option06;
		public bool LayoutSpacing => Option08;
		public void SetDisplayOption(int mode) => SetOption6(mode);
		public void SetDisplayOption(bool visible) => SetOption6(visible);
		public int DisplayStyle => Option07;
		public bool DisplayScale => Option09;
		public void SetDetailOption(int length) => SetOption7(length);
		public void SetDetailOption(bool visible) => SetOption7(visible);
		public bool DetailLevel => Option12;
		public void SetWrapOption(int lines) => SetOption8(lines);
		public void SetWrapOption(bool notice) => SetOption8(notice);
		public bool WrapText => Option13;
		public void SetEdgeOption(bool shown) => SetOption9(shown);
		public void SetEdgeOption(int turns) => SetOption9(turns);
		public bool EdgeStyle => Option14;
		public int EdgeWidth => Option24;
		public void SetFrameOption(bool visible) => SetOption10(visible);
		public void SetFrameOption(int width) => SetOption10(width);
		public bool FrameStyle => Option15;
		public int FrameWidth => Option26;
		public void SetGapOption(int width) => SetOption12(width);
		public int GapSize => Option17;
		public void SetHoverOption(int delay) => SetOption13(delay);
		public int HoverDelay => Option18;
		public void SetHeightOption(bool show) => SetOption14(show);
		public bool RowHeight => Option19;
		public void SetIconOption(int size) => SetOption15(size);
		public int IconSize => Option21;
		public void SetIndentOption(bool keep) => SetOption16(keep);
		public bool IndentSize => Option22;
		public void SetJustifyOption(bool sync) => SetOption18(sync);
		public bool JustifyMode => Option25;
		public void SetKeyOption(bool navigates) => SetOption19(navigates);
		public bool KeyMode => Option27;

		// The sort commands, hidden in a docked viewer and shown in a standalone one, which has a
		// sort order of its own.
		public ToolStripItem ThumbnailStrip => toolbarItem21;
		public ToolStripItem InfoBar => subMenuItem16;
	}
}
