/*
 * Holds the main window's settings as public fields with their starting values, and lays further
 * names over them. These are properties that read and write a single field or backing member, so
 * two names of one value always agree. ImeWindow hooks a child window of a list view to remember
 * its input-method mode when it loses focus. EntryRegistrar wraps a SUSIE_CONTOL.SusiePlugin entry
 * in a ShellUtils.FileItem and adds it to ItemSettings. A builds an open-dialog filter from the
 * built-in image types and the enabled loaders, AddExtractFolder keeps exd as a fixed-length
 * newest-first list, and ColumnLayout maps the file list's column names onto one ViewSettings
 * object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using Resources;

namespace App.Ui
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Subclasses one child window of a ListView by its handle, so it sees that window's
		/// messages and can read or set the window's IME mode.
		/// </summary>
		private class ImeWindow : NativeWindow
		{
			/// <summary>
			/// Set on the first focus loss and never cleared; from then on, GetImeMode answers from
			/// capturedImeMode.
			/// </summary>
			private bool imeCaptured;

			private ImeMode capturedImeMode;

			/// <summary>
			/// Win32 FindWindowEx returns the first child of hwndParent whose class is lpszClass.
			/// The search starts at the first child when hwndChildAfter is zero, a null lpszWindow
			/// matches any title, and zero comes back when nothing matches.
			/// </summary>
			[DllImport("user32.dll", SetLastError = true)]
			private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

			/// <summary>
			/// Private, so instances only come from AttachToListView and each one is already bound
			/// to a handle.
			/// </summary>
			private ImeWindow()
			{
			}

			/// <summary>
			/// Reading listView.Handle creates the list's window if it does not exist yet. The
			/// child is looked up by the class name that StringTable.ayR() returns, and null is
			/// returned when there is no such child, so callers must check.
			/// </summary>
			public static ImeWindow AttachToListView(ListView listView)
			{
				ImeWindow imeWindow = null;
				IntPtr intPtr = FindWindowEx(listView.Handle, IntPtr.Zero, Resources.StringTable.ayR(), null);
				if (intPtr != IntPtr.Zero)
				{
					imeWindow = new ImeWindow();
					// From here on, the found window's messages pass through WndProc below before
					// reaching their usual handler.
					imeWindow.AssignHandle(intPtr);
				}
				return imeWindow;
			}

			/// <summary>
			/// Message 8 is WM_KILLFOCUS, which arrives just before the window loses keyboard
			/// focus, so the mode is saved while the window still holds it; every message, this one
			/// included, is then passed on unchanged.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				if (m.Msg == 8)
				{
					capturedImeMode = ImeContext.GetImeMode(base.Handle);
					imeCaptured = true;
				}
				base.WndProc(ref m);
			}

			/// <summary>
			/// Returns the mode saved at the last focus loss; before any focus loss, it asks
			/// ImeContext for the window's current mode.
			/// </summary>
			public ImeMode GetImeMode()
			{
				if (imeCaptured)
				{
					return capturedImeMode;
				}
				return ImeContext.GetImeMode(base.Handle);
			}

			/// <summary>
			/// Applies the mode to the hooked window at once but leaves capturedImeMode alone, so
			/// after a first focus loss GetImeMode keeps returning the saved mode until the next
			/// focus loss replaces it.
			/// </summary>
			public void SetImeMode(ImeMode mode)
			{
				ImeContext.SetImeStatus(mode, base.Handle);
			}
		}

		/// <summary>
		/// Owner must be set before Register runs; PendingEntry holds the last FileItem made and is
		/// replaced by each entry that passes the check.
		/// </summary>
		private sealed class EntryRegistrar
		{
			public MainForm Owner;

			public ShellUtils.FileItem PendingEntry;

			/// <summary>
			/// Entries whose gkf() equals GetString0() are skipped entirely; otherwise a FileItem
			/// is built from gkc(), gkf() and the first line of gke(), and added to
			/// Owner.ItemSettings under its DisplayName.
			/// </summary>
			internal void Register(SUSIE_CONTOL.SusiePlugin entry)
			{
				if (entry.gkf() != Resources.StringTable.GetString0())
				{
					EventHandler eventHandler = entry.gkc(Process.GetCurrentProcess().Handle, SUSIE_CONTOL.ir.a);
					// StringReader.ReadLine yields only the first line, so any further lines of
					// gke() are dropped.
					string text = new StringReader(entry.gke()).ReadLine();
					PendingEntry = new ShellUtils.FileItem(entry, true, entry.gkc(), entry.gkf(), text, false, null);
					Owner.ItemSettings.Add(PendingEntry.DisplayName, PendingEntry);
				}
			}
		}

		// The settings that the rest of the program reads; FillReport above keeps those of the
		// dialog.
		public int SortColumn;
		// Each catalog opened lately, by its lower-case path, with the key of the node selected in it.
		public OrderedDictionary RecentFiles = new OrderedDictionary();
		/// <summary>
		/// The fields below start at the language defaults (false, 0, null) unless they have an
		/// initializer; strings start at StringTable.GetString0() rather than null.
		/// </summary>
		public bool AltArchiveIcons;
		public bool AlternateLayout;
		public bool AlternateMode;
		public bool ApplyExplorerTheme;
		public string ArchiveExtensions = StringTable.GetString0();
		public bool AskArchiveImport;
		public bool AskBeforeExtracting;
		public bool AskBeforeOpeningLinked;
		public bool AutoRefresh;
		public bool AutoReload;
		public bool AutoResizeColumns;
		public bool AutoSizeColumns;
		public bool AutoSizeLastColumn;
		public bool BZ;
		public bool BoldChanged;
		public bool BringToFrontOnRefresh;
		public int BrowserHeight;
		public int BrowserWidth;
		public bool CheckFiles;
		public bool CheckFolders;
		public bool CheckLinks;
		public bool CheckReferences;
		public bool CloseWhenDone;
		public bool ColorHistoryItems;
		/// <summary>
		/// Arrays are created once with fixed lengths (7 or 16 here), and their elements start at
		/// 0, false or null.
		/// </summary>
		public int[] ColumnSetDefaults = new int[7];
		public bool ConfirmAdd;
		public bool ConfirmAddOption1;
		public bool ConfirmAddOption2;
		public bool ConfirmOutside;
		public bool ConfirmRescan;
		public int[] CustomColors = new int[16];
		/// <summary>
		/// Colour settings start at system colours: text colours at SystemColors.WindowText,
		/// backgrounds mostly at SystemColors.Window, and the viewers' third option at
		/// SystemColors.Control.
		/// </summary>
		public Color DarkAccentColor = SystemColors.WindowText;
		public int DecodeTimeoutSeconds;
		public string DefaultAction = StringTable.GetString0();
		public int DefaultAddressMode;
		public int DefaultFilterMode;
		public bool DefaultOption3;
		public bool DeferPreview;
		public bool DeleteTempFiles;
		public int DetailMode;
		public bool DimUnchanged;
		public int DriveIconStyle;
		public bool DropAtStart;
		public Color EntryColor = SystemColors.WindowText;
		public Color ErrorColor = SystemColors.WindowText;
		public Color FileColor = SystemColors.WindowText;
		public bool FileNameOnly;
		public bool FixedIcons;
		public Color FolderColor = SystemColors.WindowText;
		public int FolderIconStyle;
		public bool FoldersFirst;
		public bool FullRowSelect;
		public bool GridLines;
		public Color HiddenColor = SystemColors.WindowText;
		public bool HideSubItemPaths;
		public bool HideSubItemPreview;
		public bool HideTipIcon;
		public bool HideTipImage;
		public bool HighlightWhenUnfocused;
		/// <summary>
		/// Numeric settings with a non-zero start: HistoryMax 20, LoadDelay 2000, PreviewScale 1,
		/// PreviewSize 50, SearchItemLimit and SearchItemMax 16, ThumbnailSize 96, TipDelay 500,
		/// TipDuration 5000 and UndoLevels 10.
		/// </summary>
		public int HistoryMax = 20;
		public int IconFlags;
		public int IconPadding;
		public int IconSizeIndex;
		public int IconSpacing;
		// The types read without a loader, each with its dot.
		public string ImageExtensions = string.Join(StringTable.String583(), new string[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff" });
		public bool IncludeSubfolders;
		public bool InheritViewSettings;
		public bool InsertAtTop;
		public bool IsModified;
		public bool KeepManualOrder;
		public bool KeepTreeSelection;
		public string LayoutXml = StringTable.GetString0();
		public string LicenseOwner = StringTable.GetString0();
		public bool ListFullRowSelect;
		public int ListOnSave;
		/// <summary>
		/// Also read and written as PreviewDelay, so both names always give the same number.
		/// </summary>
		public int LoadDelay = 2000;
		public bool MarkChanged;
		public bool MarkExternalItems;
		public bool MarkNewFiles;
		public long MaxCacheBytes;
		public int MaxCacheEntries;
		public bool MenuStyle;
		public bool MenuTheme;
		public bool MinimizeToTray;
		public Color MissingColor = SystemColors.WindowText;
		public string NameFormat = StringTable.GetString0();
		public int NameLimit;
		public string NewFolderName = StringTable.GetString0();
		public int NewFolderStart;
		public bool NewItemsFirst;
		public Color OfflineColor = SystemColors.WindowText;
		public bool OmitColumnName;
		public bool OpenInTreeMode;
		public bool OpenLinkedInViewer;
		public bool Option1;
		public bool Option10;
		public bool Option12;
		public bool Option13;
		public bool Option14;
		public bool Option15;
		public bool Option3;
		public bool Option6;
		public bool Option8;
		public bool OverlaysEnabled;
		public bool OwnerDrawNodes;
		public bool OwnerDrawTree;
		public bool PerFolderSettings;
		public bool PerFolderViews;
		public bool PerNodeSettings;
		public bool PersistColumns;
		public string PreviewExtensions { get { return exb; } set { exb = value; } }
		// The viewers show an item's own file (the picture viewer a picture, the default viewer any
		// file); off, they show the item's details alone.
		public bool PreviewLinkedImages = true;
		public bool PreviewMode;
		public bool PreviewOnSelect;
		public int PreviewScale = 1;
		public int PreviewSize = 50;
		public bool ReadOnlyTempFiles;
		public bool RefreshTreeOnChange;
		public int RenameMode;
		public bool ReopenAll;
		public bool RightClickSelect;
		public Color RootNodeColor = SystemColors.WindowText;
		public bool SaveSortOrder;
		public int SearchItemLimit = 16;
		public int SearchItemMax = 16;
		/// <summary>
		/// SearchItems, SessionItems and eyc start as empty lists, never null.
		/// </summary>
		public List<string> SearchItems = new List<string>();
		public int SecondListMode;
		public List<string> SessionItems = new List<string>();
		public int SessionValue;
		public Color SharedBackground = SystemColors.Window;
		public string SharedBackgroundImage = StringTable.GetString0();
		public bool ShortHistoryNames;
		public bool ShowAllRoots;
		public bool[] ShowAlternateDefaults = new bool[7];
		public bool ShowCaptions;
		public bool ShowDetails;
		public bool ShowFirstList;
		/// <summary>
		/// Outside the viewer blocks, ShowLinkedFiles and PreviewLinkedImages are the only plain
		/// flags that start true.
		/// </summary>
		public bool ShowLinkedFiles = true;
		public bool ShowMetaOverlays;
		public bool ShowOverlayIcons;
		/// <summary>
		/// ShowPanel is also PopupMode.
		/// </summary>
		public bool ShowPanel;
		public bool ShowPath;
		public bool ShowPathTips;
		public bool ShowRelinkHint;
		public bool ShowSubItemTips;
		public bool ShowTruncatedText;
		public bool SimpleTips;
		public int SortMode;
		public int StartNumber;
		public bool SuppressAutoSelect;
		public bool SuppressListRefresh;
		public bool SuppressPrompt;
		public int TabSize;
		public string TempFolder = StringTable.GetString0();
		public bool ThemedUi;
		public Color ThumbnailBackColor = SystemColors.Window;
		public int ThumbnailLimit;
		public int ThumbnailQuality;
		public int ThumbnailSize = 96;
		public int TipDelay = 500;
		public int TipDuration = 5000;
		public Color TipFillColor = SystemColors.Window;
		public int TipMaxWidth;
		public Color TipTextColor = SystemColors.WindowText;
		public int ToolTipDelay;
		public bool TopMostOnFocus;
		public bool TreeFullRowSelect;
		public bool TreeModeDefault;
		public bool TreeOption1;
		public bool TreeOption2;
		public bool TreeOwnerDraw;
		public bool TreeVisible;
		public Color UnchangedColor = SystemColors.WindowText;
		public int UndoLevels = 10;
		// The undo levels, under the name that the colour and format edits read.
		public int UndoMode { get { return UndoLevels; } set { UndoLevels = value; } }
		// Where the update check reads the version files and the download page: this machine
		// unless the settings file names another address.
		public string UpdateAddress = "http://127.0.0.1/";
		public bool UseAltMediaIcons;
		public bool UseCurrentFolder;
		public bool UseDefaultExtractFolder;
		public bool UseDefaultIcons;
		public bool UseDefaultPath;
		public bool UseIconSize;
		public bool UseNodeSettings;
		public bool UseSubIndex;
		public bool UseSystemIcons;
		public bool UseTempFolder;
		public string VideoExtensions = StringTable.GetString0();
		public bool ViewChangePending;
		public bool ViewChanged;
		public int ViewIconMode;
		public int ViewMode;
		/// <summary>
		/// Three blocks of viewer settings, Viewer1 to Viewer3, each starting its first three
		/// options at 4, 1 and SystemColors.Control; the Browser properties further down give them
		/// a second, shared numbering.
		/// </summary>
		public int Viewer1Option01 = 4;
		public int Viewer1Option02 = 1;
		public Color Viewer1Option03 = SystemColors.Control;
		public Color Viewer1Option04 = SystemColors.WindowText;
		public Color Viewer1Option05 = SystemColors.Window;
		public int Viewer1Option06;
		public int Viewer1Option07 = 2;
		public bool Viewer1Option08;
		public bool Viewer1Option09 = true;
		public int Viewer1Option10;
		public int Viewer1Option11;
		public bool Viewer1Option12;
		public bool Viewer1Option13;
		public bool Viewer1Option14;
		public bool Viewer1Option15 = true;
		public FontStyle Viewer1Option16;
		public bool Viewer1Option17;
		public int Viewer1Option18 = 4;
		public int Viewer1Option19 = 1500;
		public bool Viewer1Option20;
		/// <summary>
		/// ImageLayout is stored as its int value; Tile is 1, and Viewer2Option18 and
		/// Viewer3Option17 start at the same value.
		/// </summary>
		public int Viewer1Option21 = (int)ImageLayout.Tile;
		public int Viewer1Option22 = 32;
		public bool Viewer1Option23;
		public bool Viewer1Option24;
		public int Viewer1Option25;
		public bool Viewer1Option26 = true;
		public int Viewer1Option27 = 100;
		public bool Viewer1Option28 = true;
		public bool Viewer1Option29 = true;
		public int Viewer2Option01 = 4;
		public int Viewer2Option02 = 1;
		public Color Viewer2Option03 = SystemColors.Control;
		public Color Viewer2Option04 = SystemColors.Window;
		public bool Viewer2Option05;
		public bool Viewer2Option06 = true;
		public int Viewer2Option07;
		public int Viewer2Option08;
		public bool Viewer2Option09;
		public bool Viewer2Option10;
		public bool Viewer2Option11;
		public bool Viewer2Option12 = true;
		public FontStyle Viewer2Option13;
		public bool Viewer2Option14;
		public int Viewer2Option15 = 4;
		public int Viewer2Option16 = 1500;
		public bool Viewer2Option17;
		public int Viewer2Option18 = (int)ImageLayout.Tile;
		public int Viewer2Option19 = 32;
		public bool Viewer2Option20;
		public bool Viewer2Option21;
		public int Viewer2Option22;
		public bool Viewer2Option23 = true;
		public int Viewer2Option24 = 100;
		public bool Viewer2Option25 = true;
		public bool Viewer2Option26 = true;
		public int Viewer3Option01 = 4;
		public int Viewer3Option02 = 1;
		public Color Viewer3Option03 = SystemColors.Control;
		public int Viewer3Option04;
		public int Viewer3Option05 = 2;
		public int Viewer3Option06;
		public int Viewer3Option07;
		public bool Viewer3Option08;
		public bool Viewer3Option09;
		public bool Viewer3Option10;
		public bool Viewer3Option11 = true;
		public FontStyle Viewer3Option12;
		public bool Viewer3Option13;
		public int Viewer3Option14 = 4;
		public int Viewer3Option15 = 1500;
		public bool Viewer3Option16;
		public int Viewer3Option17 = (int)ImageLayout.Tile;
		public int Viewer3Option18 = 32;
		public bool Viewer3Option19;
		public bool Viewer3Option20;
		public int Viewer3Option21;
		public bool Viewer3Option22 = true;
		public int Viewer3Option23 = 100;
		public bool Viewer3Option24 = true;
		public bool Viewer3Option25 = true;
		public string ViewerExtensions { get { return exa; } set { exa = value; } }
		public int WrapMode;
		public int ZoomLevel;
		public bool bA;
		public bool bB;
		public bool bE;
		public bool ba;
		public bool bgi;
		public bool bgj;
		public bool bgk;
		public bool bgl;
		public bool bgm;
		public bool bgn;
		public bool bgo;
		public bool bgs;
		public bool bif;
		public int bih;
		public bool biv;
		public bool biz;
		public bool bja;
		public Color bjb = SystemColors.Window;
		public Color bjc = SystemColors.Window;
		public bool bjy;
		public int bne;
		public int boi;
		/// <summary>
		/// AntiAliasedLabel checks a drawLabels flag on fenbeTix.fenbeTix.ExtensionRegistry before
		/// painting, and DirectoryPickerForm reads members named ept, epw and epx there.
		/// </summary>
		public bool drawLabels;
		/// <summary>
		/// Of these short-named flags, eod, eof, eog, eoh, eoi, eok, eom, erl, ers and esp also
		/// have the longer names given below.
		/// </summary>
		public bool eoc;
		public bool eod;
		public bool eoe;
		public bool eof;
		public bool eog;
		public bool eoh;
		public bool eoi;
		public bool eoj;
		public bool eok;
		public bool eol;
		public bool eom;
		public bool eoo;
		public bool eop;
		public bool eot;
		public bool eou;
		public bool eox;
		public bool epb;
		public bool epc;
		public int epj;
		public bool epl;
		public int epo;
		public bool eps;
		public bool ept;
		public bool epu;
		public bool epw;
		public bool epx;
		public bool epy;
		public bool eqi;
		public bool eqj;
		public bool eqk;
		public bool eqo;
		public bool eqp;
		public bool eqq;
		public string eqt = StringTable.GetString0();
		public bool eqv;
		public bool era;
		public bool erb;
		public bool erl;
		public bool ers;
		public bool esp;
		public int ewx;
		public int ewz;
		/// <summary>
		/// exa starts as PathSettingsControl.DocumentFilter and exb as VideoFilter, each with every
		/// ';' replaced by StringTable.ff(); ViewerExtensions reads and writes exa, and
		/// PreviewExtensions reads and writes exb.
		/// </summary>
		public string exa = PathSettingsControl.DocumentFilter.Replace(";", StringTable.ff());
		public string exb = PathSettingsControl.VideoFilter.Replace(";", StringTable.ff());
		/// <summary>
		/// exd holds the folders that AddExtractFolder puts newest first; its 16 slots stay 16,
		/// with the unused ones null, and exe has the same length.
		/// </summary>
		public string[] exd = new string[16];
		public string[] exe = new string[16];
		public int exf;
		public int exg;
		public List<string> eyc = new List<string>();
		public int eyj;

		// The main window's settings, each under the names that it saves at close and reads at start by,
		// stand for the one member that FillReport writes (and ApplyStore reads back).
		// The window: the ints that FillReport writes after the view modes, in the order the main window
		// saves them (the tab of the file list, then the bounds); bounds are saved when the dialog's
		// "remember window" option is on.
		public int LastViewIndex { get { return SettingValue23; } set { SettingValue23 = value; } }
		/// <summary>
		/// The bounds are SettingValue24 to SettingValue27: top before left, then width and height,
		/// with LastViewIndex at SettingValue23 just before them.
		/// </summary>
		public int WindowTop { get { return SettingValue24; } set { SettingValue24 = value; } }
		public int WindowLeft { get { return SettingValue25; } set { SettingValue25 = value; } }
		public int WindowWidth { get { return SettingValue26; } set { SettingValue26 = value; } }
		public int WindowHeight { get { return SettingValue27; } set { SettingValue27 = value; } }
		/// <summary>
		/// SaveWindowBounds is RememberWindowSetting under another name.
		/// </summary>
		public bool SaveWindowBounds { get { return RememberWindowSetting; } set { RememberWindowSetting = value; } }
		// The catalogs to open at the next start: the list that FillReport writes only while the flag
		// before it (SettingFlag114) asks for them.
		public bool ReopenFiles { get { return SettingFlag114; } set { SettingFlag114 = value; } }
		/// <summary>
		/// ReopenFiles and ReopenEnabled are both SettingFlag114, and OpenFiles and ReopenPaths are
		/// both PendingNames. A list setter replaces the list itself, so a list fetched earlier is
		/// no longer the setting.
		/// </summary>
		public bool ReopenEnabled { get { return SettingFlag114; } set { SettingFlag114 = value; } }
		public List<string> OpenFiles { get { return PendingNames; } set { PendingNames = value; } }
		public List<string> ReopenPaths { get { return PendingNames; } set { PendingNames = value; } }
		// The view of the file list (slot 0) and of the seven node lists (slots 1 to 7 are lists 0, 2, 1,
		// 3, 4, 5, 6): the view mode, its size and the grid, the three runs of eight that FillReport
		// writes before the window values.
		public int ViewColumn0 { get { return SettingValue07; } set { SettingValue07 = value; } }
		/// <summary>
		/// Slot n maps to fixed members: ViewColumn n to SettingValue(07 + n), ViewOrder n to
		/// SettingValue(15 + n) and ViewFlag n to SettingFlag(41 + n); for example, ViewOrder5 is
		/// SettingValue20 and ViewFlag3 is SettingFlag44.
		/// </summary>
		public int ViewColumn1 { get { return SettingValue08; } set { SettingValue08 = value; } }
		public int ViewColumn2 { get { return SettingValue09; } set { SettingValue09 = value; } }
		public int ViewColumn3 { get { return SettingValue10; } set { SettingValue10 = value; } }
		public int ViewColumn4 { get { return SettingValue11; } set { SettingValue11 = value; } }
		public int ViewColumn5 { get { return SettingValue12; } set { SettingValue12 = value; } }
		public int ViewColumn6 { get { return SettingValue13; } set { SettingValue13 = value; } }
		public int ViewColumn7 { get { return SettingValue14; } set { SettingValue14 = value; } }
		public int ViewOrder0 { get { return SettingValue15; } set { SettingValue15 = value; } }
		public int ViewOrder1 { get { return SettingValue16; } set { SettingValue16 = value; } }
		public int ViewOrder2 { get { return SettingValue17; } set { SettingValue17 = value; } }
		public int ViewOrder3 { get { return SettingValue18; } set { SettingValue18 = value; } }
		public int ViewOrder4 { get { return SettingValue19; } set { SettingValue19 = value; } }
		public int ViewOrder5 { get { return SettingValue20; } set { SettingValue20 = value; } }
		public int ViewOrder6 { get { return SettingValue21; } set { SettingValue21 = value; } }
		public int ViewOrder7 { get { return SettingValue22; } set { SettingValue22 = value; } }
		public bool ViewFlag0 { get { return SettingFlag41; } set { SettingFlag41 = value; } }
		public bool ViewFlag1 { get { return SettingFlag42; } set { SettingFlag42 = value; } }
		public bool ViewFlag2 { get { return SettingFlag43; } set { SettingFlag43 = value; } }
		public bool ViewFlag3 { get { return SettingFlag44; } set { SettingFlag44 = value; } }
		public bool ViewFlag4 { get { return SettingFlag45; } set { SettingFlag45 = value; } }
		public bool ViewFlag5 { get { return SettingFlag46; } set { SettingFlag46 = value; } }
		public bool ViewFlag6 { get { return SettingFlag47; } set { SettingFlag47 = value; } }
		public bool ViewFlag7 { get { return SettingFlag48; } set { SettingFlag48 = value; } }
		/// <summary>
		/// ExplorerViewMode is slot 0, SettingValue07. ListViewStyle1 reads ViewColumn3 and so
		/// SettingValue10, while ListViewStyle2 reads ViewColumn2 and SettingValue09; the SubMode
		/// and ImageMode names below swap lists 1 and 2 the same way.
		/// </summary>
		public int ExplorerViewMode { get { return ViewColumn0; } set { ViewColumn0 = value; } }
		public int ListViewStyle0 { get { return ViewColumn1; } set { ViewColumn1 = value; } }
		public int ListViewStyle1 { get { return ViewColumn3; } set { ViewColumn3 = value; } }
		public int ListViewStyle2 { get { return ViewColumn2; } set { ViewColumn2 = value; } }
		public int ListViewStyle3 { get { return ViewColumn4; } set { ViewColumn4 = value; } }
		public int ListViewStyle4 { get { return ViewColumn5; } set { ViewColumn5 = value; } }
		public int ListViewStyle5 { get { return ViewColumn6; } set { ViewColumn6 = value; } }
		public int ListViewStyle6 { get { return ViewColumn7; } set { ViewColumn7 = value; } }
		/// <summary>
		/// ExplorerPreviousViewMode is ViewOrder0, SettingValue15; ListViewSubMode1 is ViewOrder3,
		/// SettingValue18.
		/// </summary>
		public int ExplorerPreviousViewMode { get { return ViewOrder0; } set { ViewOrder0 = value; } }
		public int ListViewSubMode0 { get { return ViewOrder1; } set { ViewOrder1 = value; } }
		public int ListViewSubMode1 { get { return ViewOrder3; } set { ViewOrder3 = value; } }
		public int ListViewSubMode2 { get { return ViewOrder2; } set { ViewOrder2 = value; } }
		public int ListViewSubMode3 { get { return ViewOrder4; } set { ViewOrder4 = value; } }
		public int ListViewSubMode4 { get { return ViewOrder5; } set { ViewOrder5 = value; } }
		public int ListViewSubMode5 { get { return ViewOrder6; } set { ViewOrder6 = value; } }
		public int ListViewSubMode6 { get { return ViewOrder7; } set { ViewOrder7 = value; } }
		/// <summary>
		/// ExplorerCompact is ViewFlag0, SettingFlag41; ListImageMode1 is ViewFlag3, SettingFlag44.
		/// </summary>
		public bool ExplorerCompact { get { return ViewFlag0; } set { ViewFlag0 = value; } }
		public bool ListImageMode0 { get { return ViewFlag1; } set { ViewFlag1 = value; } }
		public bool ListImageMode1 { get { return ViewFlag3; } set { ViewFlag3 = value; } }
		public bool ListImageMode2 { get { return ViewFlag2; } set { ViewFlag2 = value; } }
		public bool ListImageMode3 { get { return ViewFlag4; } set { ViewFlag4 = value; } }
		public bool ListImageMode4 { get { return ViewFlag5; } set { ViewFlag5 = value; } }
		public bool ListImageMode5 { get { return ViewFlag6; } set { ViewFlag6 = value; } }
		public bool ListImageMode6 { get { return ViewFlag7; } set { ViewFlag7 = value; } }
		// The columns of the seven node lists, one element a list: the 7 views x 21 keys of FillReport.
		// Shown columns (KeepWidth1..9 = Setting1..9) and the list option (Setting10); the widths: the
		// name column in details (Width1 = PanelSize) and in icons (Width1Alt = PanelSizeAlt), columns 2
		// to 9 (Width2..9 = Setting11..18; the main window sets Setting17 from RootSetting18 and
		// Setting18 from RootSetting17) and the column set (Setting19).
		public bool[] ListKeepWidth1 { get { return visibleFlags; } set { visibleFlags = value; } }
		/// <summary>
		/// Each getter returns the backing array itself, not a copy, so an element written through
		/// ListKeepWidth2[i] is read back through RootSetting2[i]; a setter swaps in a new array
		/// under both names at once.
		/// </summary>
		public bool[] ListKeepWidth2 { get { return columnFlagsA; } set { columnFlagsA = value; } }
		public bool[] ListKeepWidth3 { get { return columnFlagsB; } set { columnFlagsB = value; } }
		public bool[] ListKeepWidth4 { get { return columnFlagsC; } set { columnFlagsC = value; } }
		public bool[] ListKeepWidth5 { get { return columnFlagsD; } set { columnFlagsD = value; } }
		public bool[] ListKeepWidth6 { get { return columnFlagsE; } set { columnFlagsE = value; } }
		public bool[] ListKeepWidth7 { get { return columnFlagsF; } set { columnFlagsF = value; } }
		public bool[] ListKeepWidth8 { get { return columnFlagsG; } set { columnFlagsG = value; } }
		public bool[] ListKeepWidth9 { get { return columnFlagsH; } set { columnFlagsH = value; } }
		/// <summary>
		/// RootSettingN and ListKeepWidthN share one backing array for each N from 1 to 9.
		/// </summary>
		public bool[] RootSetting1 { get { return visibleFlags; } set { visibleFlags = value; } }
		public bool[] RootSetting2 { get { return columnFlagsA; } set { columnFlagsA = value; } }
		public bool[] RootSetting3 { get { return columnFlagsB; } set { columnFlagsB = value; } }
		public bool[] RootSetting4 { get { return columnFlagsC; } set { columnFlagsC = value; } }
		public bool[] RootSetting5 { get { return columnFlagsD; } set { columnFlagsD = value; } }
		public bool[] RootSetting6 { get { return columnFlagsE; } set { columnFlagsE = value; } }
		public bool[] RootSetting7 { get { return columnFlagsF; } set { columnFlagsF = value; } }
		public bool[] RootSetting8 { get { return columnFlagsG; } set { columnFlagsG = value; } }
		public bool[] RootSetting9 { get { return columnFlagsH; } set { columnFlagsH = value; } }
		/// <summary>
		/// ListShowAlternate and RootSetting10 are one array, columnHidden.
		/// </summary>
		public bool[] ListShowAlternate { get { return columnHidden; } set { columnHidden = value; } }
		public bool[] RootSetting10 { get { return columnHidden; } set { columnHidden = value; } }
		/// <summary>
		/// ListWidth1 is RootPanelSize (columnPositions) and ListWidth1Alt is RootPanelSizeAlt
		/// (columnDataA); ListWidth2 to ListWidth9 use columnDataB to columnDataI in order.
		/// </summary>
		public int[] ListWidth1 { get { return columnPositions; } set { columnPositions = value; } }
		public int[] RootPanelSize { get { return columnPositions; } set { columnPositions = value; } }
		public int[] ListWidth1Alt { get { return columnDataA; } set { columnDataA = value; } }
		public int[] RootPanelSizeAlt { get { return columnDataA; } set { columnDataA = value; } }
		public int[] ListWidth2 { get { return columnDataB; } set { columnDataB = value; } }
		public int[] ListWidth3 { get { return columnDataC; } set { columnDataC = value; } }
		public int[] ListWidth4 { get { return columnDataD; } set { columnDataD = value; } }
		public int[] ListWidth5 { get { return columnDataE; } set { columnDataE = value; } }
		public int[] ListWidth6 { get { return columnDataF; } set { columnDataF = value; } }
		public int[] ListWidth7 { get { return columnDataG; } set { columnDataG = value; } }
		public int[] ListWidth8 { get { return columnDataH; } set { columnDataH = value; } }
		public int[] ListWidth9 { get { return columnDataI; } set { columnDataI = value; } }
		/// <summary>
		/// RootSetting11 to RootSetting16 are the same arrays as ListWidth2 to ListWidth7.
		/// </summary>
		public int[] RootSetting11 { get { return columnDataB; } set { columnDataB = value; } }
		public int[] RootSetting12 { get { return columnDataC; } set { columnDataC = value; } }
		public int[] RootSetting13 { get { return columnDataD; } set { columnDataD = value; } }
		public int[] RootSetting14 { get { return columnDataE; } set { columnDataE = value; } }
		public int[] RootSetting15 { get { return columnDataF; } set { columnDataF = value; } }
		public int[] RootSetting16 { get { return columnDataG; } set { columnDataG = value; } }
		/// <summary>
		/// Here the order crosses: RootSetting17 is columnDataI, the same array as ListWidth9, and
		/// RootSetting18 is columnDataH, the same array as ListWidth8.
		/// </summary>
		public int[] RootSetting17 { get { return columnDataI; } set { columnDataI = value; } }
		public int[] RootSetting18 { get { return columnDataH; } set { columnDataH = value; } }
		/// <summary>
		/// ListColumnSetIndex and RootSetting19 are one array, columnOrder.
		/// </summary>
		public int[] ListColumnSetIndex { get { return columnOrder; } set { columnOrder = value; } }
		public int[] RootSetting19 { get { return columnOrder; } set { columnOrder = value; } }
		// The option menu: each item that the main window toggles is the flag that the trees read.
		public bool Option2 { get { return eom; } set { eom = value; } }
		/// <summary>
		/// Option2, 4, 5, 7, 9 and 11 go to eom, eof, eog, eoh, eok and eod; the other OptionN
		/// names are separate fields above.
		/// </summary>
		public bool Option4 { get { return eof; } set { eof = value; } }
		public bool Option5 { get { return eog; } set { eog = value; } }
		public bool Option7 { get { return eoh; } set { eoh = value; } }
		public bool Option9 { get { return eok; } set { eok = value; } }
		public bool Option11 { get { return eod; } set { eod = value; } }
		// The menu toggles whose handlers carry the flag's own name (ToggleEoiOption, ToggleEspOption,
		// ToggleErsOption).
		public bool JumpToFolders { get { return eoi; } set { eoi = value; } }
		public bool KeepWindowPosition { get { return esp; } set { esp = value; } }
		public bool ConfirmOnClose { get { return ers; } set { ers = value; } }
		// The docking state: the three flags FillReport writes last.
		public bool AllowDocking { get { return SettingFlag115; } set { SettingFlag115 = value; } }
		/// <summary>
		/// LockLayout and LayoutChanged are SettingFlag116 and SettingFlag117, following
		/// AllowDocking's SettingFlag115.
		/// </summary>
		public bool LockLayout { get { return SettingFlag116; } set { SettingFlag116 = value; } }
		public bool LayoutChanged { get { return SettingFlag117; } set { SettingFlag117 = value; } }
		public int PreviewDelay { get { return LoadDelay; } set { LoadDelay = value; } }
		// The dark theme: erm is the dialog's choice, erl the theme the window started with (Load
		// takes it), which the window, its lists and its menus are drawn in; they differ when the
		// choice waits for the next start.
		public bool erm { get { return UseDarkThemeSetting; } set { UseDarkThemeSetting = value; } }
		/// <summary>
		/// DarkMode and DarkTheme are both erl; setting either one leaves erm, held in
		/// UseDarkThemeSetting, as it was.
		/// </summary>
		public bool DarkMode { get { return erl; } set { erl = value; } }
		public bool DarkTheme { get { return erl; } set { erl = value; } }
		// The font size of the trees' bold nodes: the dialog's font size choice (FontSizes index).
		public int FontSizeIndex { get { return FontSelectionIndex; } set { FontSelectionIndex = value; } }
		// The text tip's font: the last font group of the dialog.
		public Font ewy { get { return FontSettingE; } set { FontSettingE = value; } }
		// The backgrounds, in the order FillReport writes them: the trees, the file lists, the seven
		// node lists (as HandleLoad lists them) and the node windows opened on their own.
		public Color TreeBackColor { get { return BackColorSettingA; } set { BackColorSettingA = value; } }
		/// <summary>
		/// The backing members follow the list order: TreeBackColor is A, ListBackColor is B,
		/// RootBackColor1 to RootBackColor7 are C to I, and NodeListBackColor is J; for example,
		/// RootBackColor4 is BackColorSettingF.
		/// </summary>
		public Color ListBackColor { get { return BackColorSettingB; } set { BackColorSettingB = value; } }
		public Color RootBackColor1 { get { return BackColorSettingC; } set { BackColorSettingC = value; } }
		public Color RootBackColor2 { get { return BackColorSettingD; } set { BackColorSettingD = value; } }
		public Color RootBackColor3 { get { return BackColorSettingE; } set { BackColorSettingE = value; } }
		public Color RootBackColor4 { get { return BackColorSettingF; } set { BackColorSettingF = value; } }
		public Color RootBackColor5 { get { return BackColorSettingG; } set { BackColorSettingG = value; } }
		public Color RootBackColor6 { get { return BackColorSettingH; } set { BackColorSettingH = value; } }
		public Color RootBackColor7 { get { return BackColorSettingI; } set { BackColorSettingI = value; } }
		public Color NodeListBackColor { get { return BackColorSettingJ; } set { BackColorSettingJ = value; } }
		// The licence key that the register button accepts and the start compares, kept scrambled
		// in the settings file.
		public string LicenseKey { get { return sessionKey; } set { sessionKey = value; } }
		/// <summary>
		/// eyn is LicenseKey under another name; both read and write sessionKey.
		/// </summary>
		public string eyn { get { return sessionKey; } set { sessionKey = value; } }
		// The preview popup's layout, under the names its callers pass it by: the band flag that the
		// menu toggles (ToggleErePanel, the flag that the first callers name ere) and the two numbers
		// that the menu asks for next to it, the columns asked for (1 to 5) and their limit (1 to 100).
		public bool PopupMode { get { return ShowPanel; } set { ShowPanel = value; } }
		/// <summary>
		/// PopupColumns and PreviewWidth are one value, PreviewScale, starting at 1; PopupRows and
		/// PreviewHeight are PreviewSize, starting at 50.
		/// </summary>
		public int PopupColumns { get { return PreviewScale; } set { PreviewScale = value; } }
		public int PopupRows { get { return PreviewSize; } set { PreviewSize = value; } }
		public int PreviewWidth { get { return PreviewScale; } set { PreviewScale = value; } }
		public int PreviewHeight { get { return PreviewSize; } set { PreviewSize = value; } }
		// The file list's columns as the main window restores and keeps them: the default view settings
		// that FillReport writes.
		public ColumnLayout Columns { get { return new ColumnLayout(this.DefaultViewSettings); } }
		// The viewers' settings under the names the main window saves them by at close: Browser1 is
		// the viewer that Viewer1 sets at start, and each BrowserNOptionMM is the viewer's OptionMM.
		public int Browser1Option01 { get { return Viewer1Option01; } set { Viewer1Option01 = value; } }
		/// <summary>
		/// Browser1Option01 to Browser1Option16 match Viewer1Option01 to Viewer1Option16; from 17
		/// on, Browser1OptionN is Viewer1Option(N + 1), so Browser1Option26 is Viewer1Option27,
		/// which starts at 100.
		/// </summary>
		public int Browser1Option02 { get { return Viewer1Option02; } set { Viewer1Option02 = value; } }
		public Color Browser1Option03 { get { return Viewer1Option03; } set { Viewer1Option03 = value; } }
		public Color Browser1Option04 { get { return Viewer1Option04; } set { Viewer1Option04 = value; } }
		public Color Browser1Option05 { get { return Viewer1Option05; } set { Viewer1Option05 = value; } }
		public int Browser1Option06 { get { return Viewer1Option06; } set { Viewer1Option06 = value; } }
		public int Browser1Option07 { get { return Viewer1Option07; } set { Viewer1Option07 = value; } }
		public bool Browser1Option08 { get { return Viewer1Option08; } set { Viewer1Option08 = value; } }
		public bool Browser1Option09 { get { return Viewer1Option09; } set { Viewer1Option09 = value; } }
		public int Browser1Option10 { get { return Viewer1Option10; } set { Viewer1Option10 = value; } }
		public int Browser1Option11 { get { return Viewer1Option11; } set { Viewer1Option11 = value; } }
		public bool Browser1Option12 { get { return Viewer1Option12; } set { Viewer1Option12 = value; } }
		public bool Browser1Option13 { get { return Viewer1Option13; } set { Viewer1Option13 = value; } }
		public bool Browser1Option14 { get { return Viewer1Option14; } set { Viewer1Option14 = value; } }
		public bool Browser1Option15 { get { return Viewer1Option15; } set { Viewer1Option15 = value; } }
		public FontStyle Browser1Option16 { get { return Viewer1Option16; } set { Viewer1Option16 = value; } }
		public int Browser1Option17 { get { return Viewer1Option18; } set { Viewer1Option18 = value; } }
		public int Browser1Option18 { get { return Viewer1Option19; } set { Viewer1Option19 = value; } }
		public bool Browser1Option19 { get { return Viewer1Option20; } set { Viewer1Option20 = value; } }
		public int Browser1Option20 { get { return Viewer1Option21; } set { Viewer1Option21 = value; } }
		public int Browser1Option21 { get { return Viewer1Option22; } set { Viewer1Option22 = value; } }
		public bool Browser1Option22 { get { return Viewer1Option23; } set { Viewer1Option23 = value; } }
		public bool Browser1Option23 { get { return Viewer1Option24; } set { Viewer1Option24 = value; } }
		public int Browser1Option24 { get { return Viewer1Option25; } set { Viewer1Option25 = value; } }
		public bool Browser1Option25 { get { return Viewer1Option26; } set { Viewer1Option26 = value; } }
		public int Browser1Option26 { get { return Viewer1Option27; } set { Viewer1Option27 = value; } }
		public bool Browser1Option27 { get { return Viewer1Option28; } set { Viewer1Option28 = value; } }
		public bool Browser1Option28 { get { return Viewer1Option29; } set { Viewer1Option29 = value; } }
		/// <summary>
		/// Browser2 uses Browser1's numbers, leaving out some. Option03 and Option05 map to
		/// Viewer2Option03 and Viewer2Option04, Option08 to Option16 map to Viewer2Option05 to
		/// Viewer2Option13, and Option17 to Option28 map to Viewer2Option15 to Viewer2Option26. A
		/// number has the same type in all three viewers, e.g. Option05 is a Color and Option16 a
		/// FontStyle.
		/// </summary>
		public int Browser2Option01 { get { return Viewer2Option01; } set { Viewer2Option01 = value; } }
		public int Browser2Option02 { get { return Viewer2Option02; } set { Viewer2Option02 = value; } }
		public Color Browser2Option03 { get { return Viewer2Option03; } set { Viewer2Option03 = value; } }
		public Color Browser2Option05 { get { return Viewer2Option04; } set { Viewer2Option04 = value; } }
		public bool Browser2Option08 { get { return Viewer2Option05; } set { Viewer2Option05 = value; } }
		public bool Browser2Option09 { get { return Viewer2Option06; } set { Viewer2Option06 = value; } }
		public int Browser2Option10 { get { return Viewer2Option07; } set { Viewer2Option07 = value; } }
		public int Browser2Option11 { get { return Viewer2Option08; } set { Viewer2Option08 = value; } }
		public bool Browser2Option12 { get { return Viewer2Option09; } set { Viewer2Option09 = value; } }
		public bool Browser2Option13 { get { return Viewer2Option10; } set { Viewer2Option10 = value; } }
		public bool Browser2Option14 { get { return Viewer2Option11; } set { Viewer2Option11 = value; } }
		public bool Browser2Option15 { get { return Viewer2Option12; } set { Viewer2Option12 = value; } }
		public FontStyle Browser2Option16 { get { return Viewer2Option13; } set { Viewer2Option13 = value; } }
		public int Browser2Option17 { get { return Viewer2Option15; } set { Viewer2Option15 = value; } }
		public int Browser2Option18 { get { return Viewer2Option16; } set { Viewer2Option16 = value; } }
		public bool Browser2Option19 { get { return Viewer2Option17; } set { Viewer2Option17 = value; } }
		public int Browser2Option20 { get { return Viewer2Option18; } set { Viewer2Option18 = value; } }
		public int Browser2Option21 { get { return Viewer2Option19; } set { Viewer2Option19 = value; } }
		public bool Browser2Option22 { get { return Viewer2Option20; } set { Viewer2Option20 = value; } }
		public bool Browser2Option23 { get { return Viewer2Option21; } set { Viewer2Option21 = value; } }
		public int Browser2Option24 { get { return Viewer2Option22; } set { Viewer2Option22 = value; } }
		public bool Browser2Option25 { get { return Viewer2Option23; } set { Viewer2Option23 = value; } }
		public int Browser2Option26 { get { return Viewer2Option24; } set { Viewer2Option24 = value; } }
		public bool Browser2Option27 { get { return Viewer2Option25; } set { Viewer2Option25 = value; } }
		public bool Browser2Option28 { get { return Viewer2Option26; } set { Viewer2Option26 = value; } }
		/// <summary>
		/// Browser3 maps 01 to 03 directly, 06 and 07 to Viewer3Option04 and Viewer3Option05, 10 to
		/// 16 to Viewer3Option06 to Viewer3Option12, and 17 to 28 to Viewer3Option14 to
		/// Viewer3Option25; for example, Browser3Option20 is Viewer3Option17, an ImageLayout int
		/// that starts at Tile.
		/// </summary>
		public int Browser3Option01 { get { return Viewer3Option01; } set { Viewer3Option01 = value; } }
		public int Browser3Option02 { get { return Viewer3Option02; } set { Viewer3Option02 = value; } }
		public Color Browser3Option03 { get { return Viewer3Option03; } set { Viewer3Option03 = value; } }
		public int Browser3Option06 { get { return Viewer3Option04; } set { Viewer3Option04 = value; } }
		public int Browser3Option07 { get { return Viewer3Option05; } set { Viewer3Option05 = value; } }
		public int Browser3Option10 { get { return Viewer3Option06; } set { Viewer3Option06 = value; } }
		public int Browser3Option11 { get { return Viewer3Option07; } set { Viewer3Option07 = value; } }
		public bool Browser3Option12 { get { return Viewer3Option08; } set { Viewer3Option08 = value; } }
		public bool Browser3Option13 { get { return Viewer3Option09; } set { Viewer3Option09 = value; } }
		public bool Browser3Option14 { get { return Viewer3Option10; } set { Viewer3Option10 = value; } }
		public bool Browser3Option15 { get { return Viewer3Option11; } set { Viewer3Option11 = value; } }
		public FontStyle Browser3Option16 { get { return Viewer3Option12; } set { Viewer3Option12 = value; } }
		public int Browser3Option17 { get { return Viewer3Option14; } set { Viewer3Option14 = value; } }
		public int Browser3Option18 { get { return Viewer3Option15; } set { Viewer3Option15 = value; } }
		public bool Browser3Option19 { get { return Viewer3Option16; } set { Viewer3Option16 = value; } }
		public int Browser3Option20 { get { return Viewer3Option17; } set { Viewer3Option17 = value; } }
		public int Browser3Option21 { get { return Viewer3Option18; } set { Viewer3Option18 = value; } }
		public bool Browser3Option22 { get { return Viewer3Option19; } set { Viewer3Option19 = value; } }
		public bool Browser3Option23 { get { return Viewer3Option20; } set { Viewer3Option20 = value; } }
		public int Browser3Option24 { get { return Viewer3Option21; } set { Viewer3Option21 = value; } }
		public bool Browser3Option25 { get { return Viewer3Option22; } set { Viewer3Option22 = value; } }
		public int Browser3Option26 { get { return Viewer3Option23; } set { Viewer3Option23 = value; } }
		public bool Browser3Option27 { get { return Viewer3Option24; } set { Viewer3Option24 = value; } }
		public bool Browser3Option28 { get { return Viewer3Option25; } set { Viewer3Option25 = value; } }

		/// <summary>The catalog format version this program writes.</summary>
		public int CurrentVersion {
			// There is no setter; each read returns fenbeTix.fenbeTix.AppVersion as it is at that
			// moment.
			get { return fenbeTix.fenbeTix.AppVersion; }
		}

		/// <summary>
		/// The file types that the image loaders read, as an open-dialog filter pattern such as
		/// "*.jpg;*.png"; empty when no loader is switched on. With builtIn, the types read
		/// without a loader come first.
		/// </summary>
		public string A(bool builtIn) {
			var patterns = new List<string>();
			if (builtIn) {
				// Splits on the same String583() separator that ImageExtensions was joined with,
				// dropping empty pieces, and prefixes each type with '*'; with the default value,
				// A(true) starts *.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff.
				foreach (string extension in ImageExtensions.Split(new string[] { Resources.StringTable.String583() }, StringSplitOptions.RemoveEmptyEntries))
					patterns.Add("*" + extension);
			}
			// Loader entries come in LoaderNames() order, only when enabled and with a non-empty
			// FileName. They are added as their FileName stands, without the '*' that the built-in
			// types get.
			foreach (string name in LoaderNames()) {
				if (ItemSettings[name].IsEnabled && ItemSettings[name].FileName.Length != 0)
					patterns.Add(ItemSettings[name].FileName);
			}
			// Pieces are always joined with ';'; with builtIn false and two enabled loaders, the
			// result is just their two FileName values joined by ';'.
			return string.Join(";", patterns.ToArray());
		}

		/// <summary>
		/// Extraction folders picked by the user, newest first, each kept once.
		/// </summary>
		public void AddExtractFolder(string path) {
			// Replaces exd with a new array instead of editing it in place, so a reference to the
			// old array taken earlier keeps the old order.
			exd = AddToFront(exd, path);
		}

		/// <summary>
		/// Returns a new array of list's length: value first, then the earlier non-null items in
		/// order, skipping any equal to value when letter case is ignored, stopping when full, with
		/// null filling the rest. For example, [B, A, null, null] and a give [a, B, null, null],
		/// and a full [w, x, y, z] and v give [v, w, x, y].
		/// </summary>
		static string[] AddToFront(string[] list, string value) {
			var values = new List<string>() { value };
			foreach (string item in list) {
				if (item != null && !string.Equals(item, value, StringComparison.OrdinalIgnoreCase) && values.Count < list.Length)
					values.Add(item);
			}
			// list must have at least one element: for an empty list, values.Count is 1,
			// list.Length - values.Count is -1 and the array allocation throws.
			values.AddRange(new string[list.Length - values.Count]);
			return values.ToArray();
		}

		/// <summary>
		/// The widths and visibility of the main file list's columns: column 1 is the name column,
		/// 2 to 10 the columns that the main window also names Primary to Author. A column whose width
		/// is kept is a shown column. Each value is one of the view settings given.
		/// </summary>
		public class ColumnLayout {
			/// <summary>
			/// The only state: every property reads and writes this ViewSettings, so a ColumnLayout
			/// keeps no values of its own.
			/// </summary>
			readonly App.FileTree.ViewSettings view;

			public ColumnLayout(App.FileTree.ViewSettings view) {
				this.view = view;
			}

			/// <summary>
			/// Column 1 has only the Column1Visible and Column1Width names; columns 2 to 10 each
			/// have a second pair of names over the same two members.
			/// </summary>
			public bool Column1Visible { get { return view.ShowLabels; } set { view.ShowLabels = value; } }
			public int Column1Width { get { return view.Margin; } set { view.Margin = value; } }
			public bool Column2Visible { get { return view.ShowSizes; } set { view.ShowSizes = value; } }
			public int Column2Width { get { return view.Brightness; } set { view.Brightness = value; } }
			/// <summary>
			/// KeepPrimaryWidth and PrimaryWidth are Column2Visible and Column2Width under other
			/// names; the later pairs follow the same pattern: 3 Ninth, 4 Modified, 5 Date, 6
			/// Eighth, 7 Third, 8 Count, 9 Fourth, 10 Author.
			/// </summary>
			public bool KeepPrimaryWidth { get { return view.ShowSizes; } set { view.ShowSizes = value; } }
			public int PrimaryWidth { get { return view.Brightness; } set { view.Brightness = value; } }
			public bool Column3Visible { get { return view.ShowDates; } set { view.ShowDates = value; } }
			public int Column3Width { get { return view.Contrast; } set { view.Contrast = value; } }
			public bool KeepNinthWidth { get { return view.ShowDates; } set { view.ShowDates = value; } }
			public int NinthWidth { get { return view.Contrast; } set { view.Contrast = value; } }
			public bool Column4Visible { get { return view.ShowHidden; } set { view.ShowHidden = value; } }
			public int Column4Width { get { return view.Saturation; } set { view.Saturation = value; } }
			public bool KeepModifiedWidth { get { return view.ShowHidden; } set { view.ShowHidden = value; } }
			public int ModifiedWidth { get { return view.Saturation; } set { view.Saturation = value; } }
			public bool Column5Visible { get { return view.ShowThumbs; } set { view.ShowThumbs = value; } }
			public int Column5Width { get { return view.Tint; } set { view.Tint = value; } }
			/// <summary>
			/// Setting KeepDateWidth to false writes view.ShowThumbs, so Column5Visible then reads
			/// false too.
			/// </summary>
			public bool KeepDateWidth { get { return view.ShowThumbs; } set { view.ShowThumbs = value; } }
			public int DateWidth { get { return view.Tint; } set { view.Tint = value; } }
			public bool Column6Visible { get { return view.ShowFolders; } set { view.ShowFolders = value; } }
			public int Column6Width { get { return view.Sharpness; } set { view.Sharpness = value; } }
			public bool KeepEighthWidth { get { return view.ShowFolders; } set { view.ShowFolders = value; } }
			public int EighthWidth { get { return view.Sharpness; } set { view.Sharpness = value; } }
			public bool Column7Visible { get { return view.ShowExtensions; } set { view.ShowExtensions = value; } }
			public int Column7Width { get { return view.Warmth; } set { view.Warmth = value; } }
			public bool KeepThirdWidth { get { return view.ShowExtensions; } set { view.ShowExtensions = value; } }
			public int ThirdWidth { get { return view.Warmth; } set { view.Warmth = value; } }
			public bool Column8Visible { get { return view.ShowStatus; } set { view.ShowStatus = value; } }
			public int Column8Width { get { return view.Clarity; } set { view.Clarity = value; } }
			public bool KeepCountWidth { get { return view.ShowStatus; } set { view.ShowStatus = value; } }
			public int CountWidth { get { return view.Clarity; } set { view.Clarity = value; } }
			public bool Column9Visible { get { return view.ShowPreviews; } set { view.ShowPreviews = value; } }
			public int Column9Width { get { return view.Vibrance; } set { view.Vibrance = value; } }
			public bool KeepFourthWidth { get { return view.ShowPreviews; } set { view.ShowPreviews = value; } }
			public int FourthWidth { get { return view.Vibrance; } set { view.Vibrance = value; } }
			public bool Column10Visible { get { return view.ShowToolbar; } set { view.ShowToolbar = value; } }
			public int Column10Width { get { return view.Exposure; } set { view.Exposure = value; } }
			/// <summary>
			/// Column 10 ends the run: ShowToolbar holds its visibility and Exposure its width.
			/// </summary>
			public bool KeepAuthorWidth { get { return view.ShowToolbar; } set { view.ShowToolbar = value; } }
			public int AuthorWidth { get { return view.Exposure; } set { view.Exposure = value; } }
		}
	}
}
