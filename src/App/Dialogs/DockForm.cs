/*
 * Hosts a designer-built form whose controls are moved into a DockContent, which is then shown in
 * a dock pane or in a new FloatWindow while the form itself stays transparent and out of the
 * taskbar. Modal forms and Standalone windows skip this and behave as ordinary forms. For other
 * forms the constructor and EmbedContent wire the content's resize, open and close events back to
 * the form's own Resize, Activated and Deactivate. IsOpen is the main switch: setting it true puts
 * the content back into its last pane or floats it again, and setting it false either hides it for
 * later reuse or detaches it and runs closing. OnLoad, OnVisibleChanged and OnFormClosing send the
 * form's own show and close through that path, and activation changes go to DockHelper.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
 
namespace App.Dialogs
{
	[System.ComponentModel.Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
	public class DockForm : System.Windows.Forms.Form
	{
		#region    MEMBER

		#region    import

		[DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
		public static extern int SetWindowTheme(IntPtr handle, string pszSubAppName, string pszSubIdList);
		/// <summary>
		/// DwmSetWindowAttribute returns an HRESULT, so the constructor reads any nonzero result as
		/// failure and then tries the second attribute.
		/// </summary>
		[DllImport("DwmApi", EntryPoint = "DwmSetWindowAttribute")]
		private static extern int DwmSetWindowAttribute(IntPtr hWnd, int iIndex, int[] ipValue, int icbValue);

#endregion import

/// <summary>ウィンドウの指定タイプ</summary>
private DisplayMode windowType;
/// <summary>非表示にする前にドッキングしていた親ペイン</summary>
DockHost lastHost;
/// <summary>指定タイプ用の親ペインノード</summary>
internal DockHost ownerHost;

/// <summary>ウィンドウはクローズボタンを表示する</summary>
private bool showCloseButton;
/// <summary>ウィンドウはドラッグ可能</summary>
private bool allowDrag = true;
/// <summary>ウィンドウはClose時位置情報を保存する</summary>
private bool saveLayoutOnClose = true;
/// <summary>ウィンドウはドッキング可能</summary>
private bool allowDocking = true;
/// <summary>ウィンドウはドッキングできない</summary>
private bool neverDock = true; 
/// <summary>ウィンドウを閉じることができる</summary>
private bool allowClose = true;
/// <summary>ウィンドウを分割可能</summary>
private bool allowSplit = true;
/// <summary>フロート化した後に表示する</summary>
private bool showAfterFloat = true;
/// <summary>パネルタブに表示するテキスト</summary>
private string tabText = global::Resources.StringTable.GetString0();
/// <summary>ドッキング可能なコンテンツ</summary>

private DockContent content = new DockContent();

/// <summary>レイアウト済みかどうか</summary>
private bool layoutDone;
/// <summary>非表示にする前にドッキングしていたかどうか</summary>
private bool wasDocked;
/// <summary>ロックされているかどうか</summary>
private readonly bool isLocked;
/// <summary>コンテナ</summary>
protected System.ComponentModel.IContainer components;

public int DefaultLeft;
public int DefaultTop;

public bool AllowAutoHide = true;
public int DefaultWidth = 600;
public int DefaultHeight = 300;
public string StateKey = global::Resources.StringTable.aTS();
public string StateKeyAlt = global::Resources.StringTable.aTs();
#endregion MEMBER

#region Constructor
		/// <summary>
		/// InitializeComponent runs first, so the Activated, Deactivate and Load handlers exist
		/// before the content is wired to raise those events.
		/// </summary>
		public DockForm()
		{
			InitializeComponent();

			// A non-modal form is never seen itself; only its content is, once EmbedContent and
			// ShowFloatWindow or a pane take it over.
			if (!Modal) {
				Opacity = 0;
				ShowInTaskbar = false;

				content.Window = this;
				content.Resize += new EventHandler(OnContentResize);
				content.AddOpenHandler(new EventHandler(OnFormActivated));
				content.AddCloseHandler(new EventHandler(OnContentDeactivate));
			}
			// Reading Handle here creates the window handle during construction, so the attribute
			// is set before the form is first shown.
			if (global::Explorer.DockingHost.DarkTheme) {
				// ウィンドウのダークモードを有効化 (Windows 10 Build 17763 以降)
				if (DwmSetWindowAttribute(this.FindForm().Handle, 19, new[] { 1 }, 4) != 0) {
					// Windows 10 Preview Build 18985 以降 / Windows 11
					DwmSetWindowAttribute(this.FindForm().Handle, 20, new[] { 1 }, 4);
				}
			}
		}
#endregion Constructor

#region Dispose
		/// <summary>
		/// The designer container is disposed only on the managed path (disposing true), and
		/// base.Dispose always runs afterward.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
#endregion COMPONENT DESIGNER

/// <summary>
/// デザイナ サポートに必要なメソッドです。
/// </summary>
private void InitializeComponent()
{
	SuspendLayout();
	AutoScaleBaseSize = new Size(5, 12);
	ClientSize = new Size(256, 228);
	FormBorderStyle = FormBorderStyle.SizableToolWindow;
	Name = global::Resources.StringTable.aTT();
	ShowInTaskbar = false;
	Activated += new EventHandler(OnSelfActivated);
	Deactivate += new EventHandler(OnSelfDeactivate);
	Load += new System.EventHandler(OnFormLoad);
	ResumeLayout(false);
}

#region    プロパティ

/// <summary>
/// ウィンドウのタイプをセットします
/// </summary>

		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウタイプを設定する")]
public DisplayMode WindowType{get{return windowType;}set{windowType = value;}}

		/// <summary>
		/// ウィンドウのドラッグを許可するかどうかを取得します
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウのドラッグを許可する")]
		public bool AllowDrag{get{return allowDrag;}set{allowDrag = value;}}
 
		/// <summary>
		/// ウィンドウがドッキングしないかどうかを取得します
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウはドッキングしない")]
		public bool NeverDock{get{return neverDock;}set{neverDock = value;}}

		/// <summary>
		/// ウィンドウはクローズ可能か？
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウはクローズ可能")]
		public bool AllowClose{get{return allowClose;}set{allowClose = value;}}

		/// <summary>
		/// ウィンドウは他のウィンドウとドッキング可能か？
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウは他のウィンドウとドッキング可能")]
		public bool AllowDocking{get{return allowDocking;}set{allowDocking = value;}}

		/// <summary>
		/// ウィンドウを分割可能か？
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウを分割可能")]
		public bool AllowSplit {get{return allowSplit;}set{allowSplit = value;}}

		/// <summary>
		/// クローズ時にウィンドウ位置情報を保存するかどうかを取得します。
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("クローズはウィンドウ位置情報を保存する")]
		public bool SaveLayoutOnClose {get{return saveLayoutOnClose;}set{saveLayoutOnClose = value;}}

		/// <summary>
		/// ウィンドウがクローズボタン(X)を持つかどうかを取得します。
		/// </summary>
       
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("ウィンドウはクローズボタンを表示する")]
		public bool ShowCloseButton{get{return showCloseButton;}set{showCloseButton = value;}}
		
		/// <summary>
		/// ドッキングコントロールに表示するテキストを取得します
		/// </summary>
		[System.ComponentModel.Category("DOCK_CONTROL")]
		[System.ComponentModel.Description("パネルタブに表示するテキスト")]
		public string TabText {get{return tabText;}set{tabText = value;}}

		/// <summary>
		/// The control that actually gets docked. EmbedContent moves the form's own child controls
		/// into it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DockContent Content{get{return content;}set{content = value;}}

		[System.ComponentModel.Browsable(false)]
		internal DockHost OwnerHost{
get{return ownerHost;}
}
		/// <summary>
		/// Returns null while the content still sits on the form or under any parent that is not a
		/// DockHost. OnTextChanged and the activation handlers depend on this null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DockHost ParentHost{
get{
if (content.Parent is DockHost) {
return content.Parent as DockHost;
}
return null;
}
}
		/// <summary>
		/// True when the content lives in a pane that holds other items. A pane in a float window that
		/// holds exactly one tab and no child panels counts as not nested.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsNestedInPane{
get{
Control parent = content.Parent;
// The content is still on its own form, before EmbedContent has moved it anywhere.
if (parent == this) {
return false;
}
if (parent is DockHost is false) {
return false;
}
DockHost host = parent as DockHost;
// Uses non-short-circuit &, so all three tests run. For example, a float-window pane with 1 tab
// and 0 child panels gives false, while the same pane with 2 tabs gives true.
if (host.IsInFloatingWindow() & host.tabs.Count == 1 & host.childPanels.Count == 0) {
return false;
}
return true;
}
}

		/// <summary>
		/// 非表示にする前にドッキングされていたかどうかを取得します
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool WasDockedBeforeHide{
			get{
				return wasDocked;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool IsLocked{
			get{
				return isLocked;
			}
		}

		public override bool Focused{
			get{
				// A closed content is never reported as focused, even if its pane still lists it
				// as ActiveTab.
				if (IsOpen == false) {
					return false;
				}
				// Focus means this content is the pane's current ActiveTab item, not Win32 keyboard focus
				// on the form.
				if (content.Parent is DockHost && (content.Parent as DockHost).ActiveTab == content) {
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// このウィンドウが現在表示しているかどうかを指定します
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool IsOpen{
			get{
// A modal form is a plain dialog, so only its own visibility counts.
if (Modal) {
return Visible;
				}
				bool result = false;
				if (content.TopLevelControl != null) {
					result = content.TopLevelControl.Visible;
				}
				// A content alone in a float window is not nested, so in that case the float
				// window's visibility (result) decides.
				return (Visible | IsNestedInPane) | result;
			}
			set {
				if (Modal) {
					Visible = value;
				}
				DockHost host = content.Parent as DockHost;
				// Runs host.CompleteSlideDock() before hiding when the pane reports e().
				if (value == false && host != null && host.IsDetached()) {
					host.CompleteSlideDock();
				}
				// When showing, the pane the content was hidden from is tried first. If that pane
				// was disposed it is forgotten, and a new float window is built, but only after
				// the form has been laid out at least once.
				if (value) {
					if (lastHost != null){
						// 非表示にする前のペインが残っていればそこへ戻す
						if (lastHost.IsDisposed == false) {
							lastHost.DockContent(this, System.Windows.Forms.DockStyle.Fill);
							return;
						}
						lastHost = null;
					}
					if (!DesignMode && layoutDone) {
						EmbedContent();
						ShowFloatWindow();
						return;
					}
				} 
				else {
					// With a close button, hiding keeps the form alive for reuse: it records
					// whether the content shared a pane, detaches it from that pane, and hides
					// only the content's top-level window.
					if (showCloseButton) {
						wasDocked = IsNestedInPane;
						if (wasDocked) {
							lastHost = host;
							RegisterWithHost();
						}
						else {
							// The content was alone, so the next show builds a fresh float window
							// instead of re-docking.
							lastHost = null;
						}
						content.TopLevelControl?.Hide();
						return;
					}
					// Without a close button, hiding is treated as closing: the content leaves any
					// shared pane and the closing event is raised.
					if (IsNestedInPane) {
						host.DetachContent(this);
					}
					OnClosing(new System.ComponentModel.CancelEventArgs());
				}
			}
		}

		/// <summary>
		/// ShowFloatWindow reads this flag. When it is false, the float window is built and filled
		/// but left hidden.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		internal bool ShowAfterFloat{
			get {
				return showAfterFloat;
			}
			set {
				showAfterFloat = value;
			}
		}
#endregion プロパティ
		/// <summary>表示時にアクティブにしない</summary>
		protected override bool ShowWithoutActivation {get { return true; }}

		protected override void OnLoad(EventArgs e)
		{
// A modal form becomes fully opaque and loads like an ordinary dialog.
if (Modal) {
				Opacity = 1;
				base.OnLoad(e);
				return;
			}
			// A Standalone form is simply made visible. Any other type stays transparent, and its
			// controls go into a new float window.
			if (IsNestedInPane is false & !DesignMode) {
				if (windowType == DisplayMode.Standalone) {
					Opacity = 1;
				} else {
					Opacity = 0;
					EmbedContent();
					ShowFloatWindow();
				}
			}
			base.OnLoad(e);
		}

/// <summary>
/// 新規にパネルを作ります
/// </summary>
/// 
private void ShowFloatWindow()
{
	// Each call builds a new FloatWindow; an existing one is never reused.
	FloatWindow pWindow = new FloatWindow();

	ConfigureFloatWindow(pWindow);

	if (showAfterFloat) {
		pWindow.Show();
	}
}

/// <summary>
/// Gives the float window the form's location and size, so it appears where the form would have.
/// Adding content to the float window's dock container takes it off the form.
/// </summary>
internal void ConfigureFloatWindow(FloatWindow p)
{
	p.Location = Location;
	p.Size     = Size;

	p.GetDockContainer().Controls.Add(content);
	p.GetDockContainer().Mode = WindowType;

	ApplyFloatWindowStyle(p);
}

/// <summary>
/// Copies docking permission, border style, icon and caption from the form, so the float window
/// looks like the form it replaces.
/// </summary>
internal void ApplyFloatWindowStyle(FloatWindow p)
{
	p.SetIsDockEnabled(allowDocking);
	p.FormBorderStyle = FormBorderStyle;
	p.Icon = Icon;
	p.Text = Text;
}

/// <summary>
/// フォームのコントロールを、管理下のユーザコントロールに差し替える
/// </summary>

public void EmbedContent()
{
	if (DesignMode) {return;}

	// The content is registered with the docking host on every call, including repeated calls.
	global::Explorer.DockingHost.RegisterContent(this);
	content.Dock = DockStyle.Fill;

	int index = 0;
	// First embedding: the content is placed at the origin with Dock None, so the explicit
	// ClientSize holds until it is set to Fill at the end.
	if (!Controls.Contains(content)) {
		content.Dock = DockStyle.None;
		Controls.Add(content);
		content.Location = Point.Empty;
		content.Size     = ClientSize;

		if (Modal == false) {
			Opacity = 0;
			ShowInTaskbar = false;

			content.Window = this;
			content.Resize += new EventHandler(OnContentResize);
			content.AddOpenHandler(new EventHandler(OnFormActivated));
			content.AddCloseHandler(new EventHandler(OnContentDeactivate));
		}
		// The outer size minus the client size is the border and caption thickness. Example: Size
		// 272×267 and ClientSize 256×228 give 16×39, so a MinimumSize of 300×200 becomes a content
		// minimum of 284×161.
		Size size = Size.Subtract(Size, ClientSize);
		if (MinimumSize.IsEmpty == false) {
			content.MinimumContentSize = Size.Subtract(MinimumSize, size);
		}
		if (MaximumSize.IsEmpty == false) {
			content.MaximumContentSize = Size.Subtract(MaximumSize, size);
		}
	}

	// フォーム上の他のコントロールをコンテンツへ移す
	while (Controls.Count > index) {
		if (Controls[index] != content) {
			Control control = Controls[index];
			Controls.Remove(control);
			if (control != null) {
				content.Controls.Add(control);
			}
		} 
		else {
			index = 1;
		}
	}
	// Fill is set only after all controls have moved, so the content then stretches to whichever
	// parent holds it.
	content.Dock = DockStyle.Fill;
}	

		/// <summary>
		/// Detaches the content from its current pane when that parent is a DockHost, and does
		/// nothing otherwise.
		/// </summary>
		internal void RegisterWithHost()
		{
			(content.Parent as DockHost)?.DetachContent(this);
		}

/// <summary>
/// ウィンドウタイトルが変更された場合
/// </summary>
/// <param name="e"></param>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);			
			// Asks the pane to redraw its caption or tab text with RefreshTabState(false).
			ParentHost?.RefreshTabState(false);
		}

		/// <summary>
		/// Records that a layout pass has happened. The IsOpen setter waits for this before it
		/// re-embeds and floats the content.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			layoutDone = true;
			base.OnLayout(levent);
		}

		/// <summary>
		/// Re-raises the content's resize as this form's Resize, so handlers attached to the form
		/// still run after the content has left it.
		/// </summary>
		private void OnContentResize(object sender, EventArgs e)
		{
			OnResize(e);
		}

		/// <summary>
		/// Re-raises the content's open as this form's Activated, then passes true to
		/// DockHelper.SetMainFormVisible.
		/// </summary>
		public void OnFormActivated(object sender, EventArgs e)
		{
			OnActivated(e);
			new DockHelper().SetMainFormVisible(true);
		}

		private void OnContentDeactivate(object sender, EventArgs e)
		{
			OnDeactivate(e);
		}

		/// <summary>
		/// Lets other code raise this form's KeyDown handlers for keys it received itself;
		/// ForwardKeyUp does the same for KeyUp.
		/// </summary>
		public void ForwardKeyDown(KeyEventArgs e)
		{
			OnKeyDown(e);
		}

		public void ForwardKeyUp(KeyEventArgs e)
		{
			OnKeyUp(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Modal) {
				return;
			}
			// A non-Standalone form hides itself whenever it becomes visible, because only its
			// content should be seen. Setting Visible to false re-enters this method with Visible
			// false, which does nothing.
			if (Visible && !DesignMode){
				if (windowType != DisplayMode.Standalone) {
					Visible = false;
				}
			}
		}

		/// <summary>フォームを閉じようとしたとき</summary>
		/// <param name="e"></param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The base call runs first, so Closing and FormClosing handlers can cancel before any
			// docking logic runs.
			base.OnFormClosing(e);
			if (e.Cancel | Modal) {
				return;
			}
			// An open docked or floating form closes by hiding. With a close button the real close
			// is cancelled, so the form survives to be shown again.
			if (DesignMode == false & IsOpen & windowType != DisplayMode.Standalone) {
				IsOpen = false;
				if (showCloseButton) {
					e.Cancel = true;
				}
				return;
			}
			// A Standalone form, or one already hidden, closes normally, and the Closed event is
			// raised here.
			OnClosed(new EventArgs());
		}

		/// <summary>
		/// Returns Focused, which means the content became its pane's ActiveTab, not that the form
		/// has keyboard focus. Content in a shared pane is brought forward through DockToParent.
		/// </summary>
		public bool ActivateContent()
		{
			if (Modal) {
				return Focus();
			}
			if (IsNestedInPane) {
				content.DockToParent();
			}
			else {
				content.TopLevelControl?.Focus();
			}
			return Focused;
		}

		/// <summary>
		/// Empty hooks that subclasses override to write and read their own XML state.
		/// </summary>
		public virtual void SaveState(XmlTextWriter writer)
		{
		}

		public virtual void LoadState(XmlReader reader)
		{
		}

		private void OnFormLoad(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Form activation is passed to DockHelper with the content's pane, which may be null;
		/// DockHelper uses null-conditional access throughout.
		/// </summary>
		private void OnSelfActivated(object sender, EventArgs e)
		{
			new DockHelper().ActivateHoveredContent(ParentHost);
		}

		private void OnSelfDeactivate(object sender, EventArgs e)
		{
			new DockHelper().ClearHoverState(ParentHost);
		}
	}
}
