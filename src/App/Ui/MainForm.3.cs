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
		/// Subclasses the child window found inside a ListView so the input-method mode in force
		/// when that window loses focus can still be read afterwards.
		/// </summary>
		private class ImeWindow : NativeWindow
		{
			private bool imeCaptured;

			private ImeMode capturedImeMode;

			[DllImport("user32.dll", SetLastError = true)]
			private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

			private ImeWindow()
			{
			}

			public static ImeWindow AttachToListView(ListView listView)
			{
				ImeWindow imeWindow = null;
				// Searches only the direct children of the list view for the first window of the
				// class named by the string table; null is returned when none exists, so callers
				// must check it.
				IntPtr intPtr = FindWindowEx(listView.Handle, IntPtr.Zero, Resources.StringTable.ayR(), null);
				if (intPtr != IntPtr.Zero)
				{
					imeWindow = new ImeWindow();
					imeWindow.AssignHandle(intPtr);
				}
				return imeWindow;
			}

			protected override void WndProc(ref Message m)
			{
				// Message 8 is WM_KILLFOCUS; the mode is sampled before base processing runs,
				// while the window still holds its input context.
				if (m.Msg == 8)
				{
					capturedImeMode = GetImeMode();
					imeCaptured = true;
				}
				base.WndProc(ref m);
			}

			/// <summary>
			/// Once a focus loss has been seen, the captured value is always returned instead of
			/// querying the live context.
			/// </summary>
			public ImeMode GetImeMode()
			{
				if (imeCaptured)
				{
					return capturedImeMode;
				}
				return ImeContext.GetImeMode(base.Handle);
			}

			public void SetImeMode(ImeMode mode)
			{
				ImeContext.SetImeStatus(mode, base.Handle);
			}
		}

		private sealed class EntryRegistrar
		{
			public MainForm Owner;

			public ShellUtils.FileItem PendingEntry;

			/// <summary>
			/// Entries whose b() value equals GetString0() are skipped; otherwise only the first
			/// line of hjw() becomes the item's text.
			/// </summary>
			internal void Register(SUSIE_CONTOL.SusiePlugin entry)
			{
				if (entry.gkf() != Resources.StringTable.GetString0())
				{
					EventHandler eventHandler = entry.gkc(Process.GetCurrentProcess().Handle, SUSIE_CONTOL.ir.a);
					string text = new StringReader(entry.gke()).ReadLine();
					PendingEntry = new ShellUtils.FileItem(entry, true, entry.gkc(), entry.gkf(), text, false, null);
					// Dictionary-style Add keyed by display name, so a second entry with the same
					// name is expected to throw rather than overwrite.
					Owner.ItemSettings.Add(PendingEntry.DisplayName, PendingEntry);
				}
			}
		}

		// The settings that the rest of the program reads; FillReport above keeps those of the
		// dialog.
		public int SortColumn;
		public ColumnLayout Columns = new ColumnLayout();
		// Each catalog opened lately, by its lower-case path, with the key of the node selected in it.
		public OrderedDictionary RecentFiles = new OrderedDictionary();
		public bool AllowDocking;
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
		public int Browser1Option01;
		public int Browser1Option02;
		public Color Browser1Option03 = SystemColors.Window;
		public Color Browser1Option04 = SystemColors.Window;
		public Color Browser1Option05 = SystemColors.Window;
		public int Browser1Option06;
		public int Browser1Option07;
		public bool Browser1Option08;
		public bool Browser1Option09;
		public int Browser1Option10;
		public int Browser1Option11;
		public bool Browser1Option12;
		public bool Browser1Option13;
		public bool Browser1Option14;
		public bool Browser1Option15;
		public FontStyle Browser1Option16;
		public int Browser1Option17;
		public int Browser1Option18;
		public bool Browser1Option19;
		public int Browser1Option20;
		public int Browser1Option21;
		public bool Browser1Option22;
		public bool Browser1Option23;
		public int Browser1Option24;
		public bool Browser1Option25;
		public int Browser1Option26;
		public bool Browser1Option27;
		public bool Browser1Option28;
		public int Browser2Option01;
		public int Browser2Option02;
		public Color Browser2Option03 = SystemColors.Window;
		public Color Browser2Option05 = SystemColors.Window;
		public bool Browser2Option08;
		public bool Browser2Option09;
		public int Browser2Option10;
		public int Browser2Option11;
		public bool Browser2Option12;
		public bool Browser2Option13;
		public bool Browser2Option14;
		public bool Browser2Option15;
		public FontStyle Browser2Option16;
		public int Browser2Option17;
		public int Browser2Option18;
		public bool Browser2Option19;
		public int Browser2Option20;
		public int Browser2Option21;
		public bool Browser2Option22;
		public bool Browser2Option23;
		public int Browser2Option24;
		public bool Browser2Option25;
		public int Browser2Option26;
		public bool Browser2Option27;
		public bool Browser2Option28;
		public int Browser3Option01;
		public int Browser3Option02;
		public Color Browser3Option03 = SystemColors.Window;
		public int Browser3Option06;
		public int Browser3Option07;
		public int Browser3Option10;
		public int Browser3Option11;
		public bool Browser3Option12;
		public bool Browser3Option13;
		public bool Browser3Option14;
		public bool Browser3Option15;
		public FontStyle Browser3Option16;
		public int Browser3Option17;
		public int Browser3Option18;
		public bool Browser3Option19;
		public int Browser3Option20;
		public int Browser3Option21;
		public bool Browser3Option22;
		public bool Browser3Option23;
		public int Browser3Option24;
		public bool Browser3Option25;
		public int Browser3Option26;
		public bool Browser3Option27;
		public bool Browser3Option28;
		public int BrowserHeight;
		public int BrowserWidth;
		public bool CheckFiles;
		public bool CheckFolders;
		public bool CheckLinks;
		public bool CheckReferences;
		public bool CloseWhenDone;
		public bool ColorHistoryItems;
		public int[] ColumnSetDefaults = new int[7];
		public bool ConfirmAdd;
		public bool ConfirmAddOption1;
		public bool ConfirmAddOption2;
		public bool ConfirmOnClose;
		public bool ConfirmOutside;
		public bool ConfirmRescan;
		public int[] CustomColors = new int[16];
		public Color DarkAccentColor = SystemColors.WindowText;
		public bool DarkMode;
		public bool DarkTheme;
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
		public bool ExplorerCompact;
		public int ExplorerPreviousViewMode;
		public int ExplorerViewMode;
		public Color FileColor = SystemColors.WindowText;
		public int FileCount;
		public bool FileNameOnly;
		public bool FixedIcons;
		public Color FolderColor = SystemColors.WindowText;
		public int FolderIconStyle;
		public bool FoldersFirst;
		public int FontSizeIndex;
		public bool FullRowSelect;
		public bool GridLines;
		public Color HiddenColor = SystemColors.WindowText;
		public bool HideSubItemPaths;
		public bool HideSubItemPreview;
		public bool HideTipIcon;
		public bool HideTipImage;
		public bool HighlightWhenUnfocused;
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
		public bool JumpToFolders;
		public bool KeepManualOrder;
		public bool KeepTreeSelection;
		public bool KeepWindowPosition;
		public int LastViewIndex;
		public bool LayoutChanged;
		public string LayoutXml = StringTable.GetString0();
		public string LicenseKey = StringTable.GetString0();
		public string LicenseOwner = StringTable.GetString0();
		public Color ListBackColor = SystemColors.Window;
		public int[] ListColumnSetIndex = new int[7];
		public bool ListFullRowSelect;
		public int ListImageMode0;
		public int ListImageMode1;
		public int ListImageMode2;
		public int ListImageMode3;
		public int ListImageMode4;
		public int ListImageMode5;
		public int ListImageMode6;
		public bool[] ListKeepWidth1 = new bool[7];
		public bool[] ListKeepWidth2 = new bool[7];
		public bool[] ListKeepWidth3 = new bool[7];
		public bool[] ListKeepWidth4 = new bool[7];
		public bool[] ListKeepWidth5 = new bool[7];
		public bool[] ListKeepWidth6 = new bool[7];
		public bool[] ListKeepWidth7 = new bool[7];
		public bool[] ListKeepWidth8 = new bool[7];
		public bool[] ListKeepWidth9 = new bool[7];
		public int ListOnSave;
		public bool[] ListShowAlternate = new bool[7];
		public int ListViewStyle0;
		public int ListViewStyle1;
		public int ListViewStyle2;
		public int ListViewStyle3;
		public int ListViewStyle4;
		public int ListViewStyle5;
		public int ListViewStyle6;
		public int ListViewSubMode0;
		public int ListViewSubMode1;
		public int ListViewSubMode2;
		public int ListViewSubMode3;
		public int ListViewSubMode4;
		public int ListViewSubMode5;
		public int ListViewSubMode6;
		public int[] ListWidth1 = new int[7];
		public int[] ListWidth1Alt = new int[7];
		public int[] ListWidth2 = new int[7];
		public int[] ListWidth3 = new int[7];
		public int[] ListWidth4 = new int[7];
		public int[] ListWidth5 = new int[7];
		public int[] ListWidth6 = new int[7];
		public int[] ListWidth7 = new int[7];
		public int[] ListWidth8 = new int[7];
		public int[] ListWidth9 = new int[7];
		public int LoadDelay;
		public bool LockLayout;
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
		public Color NodeListBackColor = SystemColors.Window;
		public Color OfflineColor = SystemColors.WindowText;
		public bool OmitColumnName;
		public List<string> OpenFiles = new List<string>();
		public bool OpenInTreeMode;
		public bool OpenLinkedInViewer;
		public bool Option1;
		public bool Option10;
		public bool Option11;
		public bool Option12;
		public bool Option13;
		public bool Option14;
		public bool Option15;
		public bool Option2;
		public bool Option3;
		public bool Option4;
		public bool Option5;
		public bool Option6;
		public bool Option7;
		public bool Option8;
		public bool Option9;
		public bool OverlaysEnabled;
		public bool OwnerDrawNodes;
		public bool OwnerDrawTree;
		public bool PerFolderSettings;
		public bool PerFolderViews;
		public bool PerNodeSettings;
		public bool PersistColumns;
		public int PopupColumns;
		public bool PopupMode;
		public int PopupRows;
		public int PreviewDelay;
		public string PreviewExtensions = StringTable.GetString0();
		public int PreviewHeight;
		public bool PreviewLinkedImages;
		public bool PreviewMode;
		public bool PreviewOnSelect;
		public int PreviewScale = 1;
		public int PreviewSize = 50;
		public int PreviewWidth;
		public List<string> Ratings = new List<string>();
		public bool ReadOnlyTempFiles;
		public bool RefreshTreeOnChange;
		public int RenameMode;
		public bool ReopenAll;
		public bool ReopenEnabled;
		public bool ReopenFiles;
		public List<string> ReopenPaths = new List<string>();
		public bool RightClickSelect;
		public Color RootBackColor1 = SystemColors.Window;
		public Color RootBackColor2 = SystemColors.Window;
		public Color RootBackColor3 = SystemColors.Window;
		public Color RootBackColor4 = SystemColors.Window;
		public Color RootBackColor5 = SystemColors.Window;
		public Color RootBackColor6 = SystemColors.Window;
		public Color RootBackColor7 = SystemColors.Window;
		public Color RootNodeColor = SystemColors.WindowText;
		public int[] RootPanelSize = new int[7];
		public int[] RootPanelSizeAlt = new int[7];
		public bool[] RootSetting1 = new bool[7];
		public bool[] RootSetting10 = new bool[7];
		public int[] RootSetting11 = new int[7];
		public int[] RootSetting12 = new int[7];
		public int[] RootSetting13 = new int[7];
		public int[] RootSetting14 = new int[7];
		public int[] RootSetting15 = new int[7];
		public int[] RootSetting16 = new int[7];
		public int[] RootSetting17 = new int[7];
		public int[] RootSetting18 = new int[7];
		public int[] RootSetting19 = new int[7];
		public bool[] RootSetting2 = new bool[7];
		public bool[] RootSetting3 = new bool[7];
		public bool[] RootSetting4 = new bool[7];
		public bool[] RootSetting5 = new bool[7];
		public bool[] RootSetting6 = new bool[7];
		public bool[] RootSetting7 = new bool[7];
		public bool[] RootSetting8 = new bool[7];
		public bool[] RootSetting9 = new bool[7];
		public bool SaveSortOrder;
		public bool SaveWindowBounds;
		public int SearchItemLimit = 16;
		public int SearchItemMax = 16;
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
		public bool ShowLinkedFiles;
		public bool ShowMetaOverlays;
		public bool ShowOverlayIcons;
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
		public Color TreeBackColor = SystemColors.Window;
		public bool TreeFullRowSelect;
		public bool TreeModeDefault;
		public bool TreeOption1;
		public bool TreeOption2;
		public bool TreeOwnerDraw;
		public bool TreeVisible;
		public Color UnchangedColor = SystemColors.WindowText;
		public int UndoLevels = 10;
		public int UndoMode;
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
		public int ViewColumn0;
		public int ViewColumn1;
		public int ViewColumn2;
		public int ViewColumn3;
		public int ViewColumn4;
		public int ViewColumn5;
		public int ViewColumn6;
		public int ViewColumn7;
		public bool ViewFlag0;
		public bool ViewFlag1;
		public bool ViewFlag2;
		public bool ViewFlag3;
		public bool ViewFlag4;
		public bool ViewFlag5;
		public bool ViewFlag6;
		public bool ViewFlag7;
		public int ViewIconMode;
		public int ViewMode;
		public SortOrder ViewOrder0;
		public SortOrder ViewOrder1;
		public SortOrder ViewOrder2;
		public SortOrder ViewOrder3;
		public SortOrder ViewOrder4;
		public SortOrder ViewOrder5;
		public SortOrder ViewOrder6;
		public SortOrder ViewOrder7;
		public int Viewer1Option01;
		public int Viewer1Option02;
		public int Viewer1Option03;
		public Color Viewer1Option04 = SystemColors.Window;
		public Color Viewer1Option05 = SystemColors.WindowText;
		public int Viewer1Option06;
		public int Viewer1Option07;
		public int Viewer1Option08;
		public int Viewer1Option09;
		public int Viewer1Option10;
		public int Viewer1Option11;
		public int Viewer1Option12;
		public int Viewer1Option13;
		public int Viewer1Option14;
		public int Viewer1Option15;
		public int Viewer1Option16;
		public bool Viewer1Option17;
		public int Viewer1Option18;
		public int Viewer1Option19;
		public bool Viewer1Option20;
		public int Viewer1Option21;
		public int Viewer1Option22;
		public bool Viewer1Option23;
		public bool Viewer1Option24;
		public int Viewer1Option25;
		public bool Viewer1Option26;
		public int Viewer1Option27;
		public bool Viewer1Option28;
		public bool Viewer1Option29;
		public int Viewer2Option01;
		public int Viewer2Option02;
		public int Viewer2Option03;
		public Color Viewer2Option04 = SystemColors.WindowText;
		public int Viewer2Option05;
		public int Viewer2Option06;
		public int Viewer2Option07;
		public int Viewer2Option08;
		public int Viewer2Option09;
		public int Viewer2Option10;
		public int Viewer2Option11;
		public int Viewer2Option12;
		public int Viewer2Option13;
		public bool Viewer2Option14;
		public int Viewer2Option15;
		public int Viewer2Option16;
		public bool Viewer2Option17;
		public int Viewer2Option18;
		public int Viewer2Option19;
		public bool Viewer2Option20;
		public bool Viewer2Option21;
		public int Viewer2Option22;
		public bool Viewer2Option23;
		public int Viewer2Option24;
		public bool Viewer2Option25;
		public bool Viewer2Option26;
		public int Viewer3Option01;
		public int Viewer3Option02;
		public int Viewer3Option03;
		public int Viewer3Option04;
		public int Viewer3Option05;
		public int Viewer3Option06;
		public int Viewer3Option07;
		public int Viewer3Option08;
		public int Viewer3Option09;
		public int Viewer3Option10;
		public int Viewer3Option11;
		public int Viewer3Option12;
		public bool Viewer3Option13;
		public int Viewer3Option14;
		public int Viewer3Option15;
		public bool Viewer3Option16;
		public int Viewer3Option17;
		public int Viewer3Option18;
		public bool Viewer3Option19;
		public bool Viewer3Option20;
		public int Viewer3Option21;
		public bool Viewer3Option22;
		public int Viewer3Option23;
		public bool Viewer3Option24;
		public bool Viewer3Option25;
		public string ViewerExtensions = StringTable.GetString0();
		public int WindowHeight = 692;
		public int WindowLeft;
		public int WindowTop;
		public int WindowWidth = 998;
		public int WrapMode;
		public int ZoomLevel;
		public bool aT;
		public bool @as;
		public bool at;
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
		public bool drawLabels;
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
		public bool erm;
		public bool ers;
		public bool esp;
		public int euy;
		public int ewx;
		public Font ewy = SystemFonts.DefaultFont;
		public int ewz;
		public string exa = StringTable.GetString0();
		public string exb = StringTable.GetString0();
		public string[] exd = new string[16];
		public string[] exe = new string[16];
		public int exf;
		public int exg;
		public List<string> eyc = new List<string>();
		public int eyj;
		public string eyn = StringTable.GetString0();

		/// <summary>The catalog format version this program writes.</summary>
		public int CurrentVersion {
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
				foreach (string extension in ImageExtensions.Split(new string[] { Resources.StringTable.String583() }, StringSplitOptions.RemoveEmptyEntries))
					patterns.Add("*" + extension);
			}
			foreach (string name in LoaderNames()) {
				if (ItemSettings[name].IsEnabled && ItemSettings[name].FileName.Length != 0)
					patterns.Add(ItemSettings[name].FileName);
			}
			return string.Join(";", patterns.ToArray());
		}

		/// <summary>
		/// Extraction folders picked by the user, newest first, each kept once.
		/// </summary>
		public void AddExtractFolder(string path) {
			exd = AddToFront(exd, path);
		}

		static string[] AddToFront(string[] list, string value) {
			var values = new List<string>() { value };
			foreach (string item in list) {
				if (item != null && !string.Equals(item, value, StringComparison.OrdinalIgnoreCase) && values.Count < list.Length)
					values.Add(item);
			}
			values.AddRange(new string[list.Length - values.Count]);
			return values.ToArray();
		}

		/// <summary>The widths and visibility of the main file list's columns.</summary>
		public class ColumnLayout {
			public bool Column1Visible = true, Column2Visible = true, Column3Visible = true, Column4Visible = true, Column5Visible = true, Column6Visible = true, Column7Visible = true, Column8Visible = true, Column9Visible = true, Column10Visible = true;
			public int Column1Width = 200, Column2Width = 100, Column3Width = 100, Column4Width = 100, Column5Width = 100, Column6Width = 100, Column7Width = 100, Column8Width = 100, Column9Width = 100, Column10Width = 100;
			public bool KeepPrimaryWidth = true, KeepNinthWidth = true, KeepModifiedWidth = true, KeepDateWidth = true, KeepEighthWidth = true, KeepThirdWidth = true, KeepCountWidth = true, KeepFourthWidth = true, KeepAuthorWidth = true;
			public int PrimaryWidth = 200, NinthWidth = 100, ModifiedWidth = 100, DateWidth = 100, EighthWidth = 100, ThirdWidth = 100, CountWidth = 100, FourthWidth = 100, AuthorWidth = 100;
		}
	}
}
