/*
 * Hosts dockable panes in a WinForms control: panes collapsed to any of the four edges are drawn
 * as tabs in margins around the host, and hovering over or pressing a tab slides that pane out
 * over the host. SetPaneDock puts a pane into one edge list and sets that edge's margin, OnPaint
 * draws the tabs and stores their rectangles, and OnMouseMove tests the cursor against those
 * rectangles to choose which pane is slid out. Static registries of panes, float windows, hosts
 * and tab contents are shared by every instance and kept current through Disposed handlers.
 * InvokePaneEvents broadcasts to the registered panes, and ShowPreview drives one shared drop
 * preview. SaveLayout writes every registered host and float window as XML, and LoadLayout hands
 * elements back to hosts matched by their parent's type name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using App.Dialogs;

namespace Explorer
{
    /// <summary>
    /// Outer docking surface: it keeps panes collapsed to its edges in four lists, draws them as
    /// tabs, and owns at most one slid-out pane at a time as a child control (activePane).
    /// </summary>
    public class DockingHost : DockHost
    {
        public static bool ShowGuides = false;
        /// <summary>
        /// When true, hovering over a collapsed tab is enough to select it and slide its pane out;
        /// when false, OnMouseMove acts only while mouseHeld is set by a left press.
        /// </summary>
        public static bool AllowDocking = false;
        /// <summary>
        /// Set once from AllowDocking when the type is initialised. OnPaneDeactivate reads it:
        /// while it is false, a deactivating DockForm whose host sits on an edge collapses that
        /// host.
        /// </summary>
        public static bool IsLocked = !AllowDocking;
        public static bool HasChanges = false;
        /// <summary>
        /// Static, so a press in one host is seen by all of them. OnMouseDown sets it, and
        /// OnMouseMove clears it at the end of each pass unless that pass slid a different pane
        /// out. A press is therefore used up by the next mouse move.
        /// </summary>
        public static bool mouseHeld = false;
        /// <summary>
        /// Static, so ApplyDarkTheme on any one host changes the colours that every host's OnPaint
        /// uses.
        /// </summary>
        public static bool DarkTheme = false;
        public static Color DarkBackground = Color.FromArgb(45, 45, 48);
        public static Color DarkBorder = Color.FromArgb(27, 27, 28);
        private readonly Container components;
        /// <summary>
        /// Panes collapsed to one edge, in the order they were docked. That order gives the order
        /// of their tabs in OnPaint and the order in which OnMouseMove tests them.
        /// </summary>
        private readonly Collection<DockHost> leftPanes = new Collection<DockHost>();
        private readonly Collection<DockHost> topPanes = new Collection<DockHost>();
        private readonly Collection<DockHost> rightPanes = new Collection<DockHost>();
        private ToolTip toolTip;
        /// <summary>
        /// The tab the tooltip currently describes. OnMouseMove resets the tooltip only when this
        /// changes, and OnMouseLeave clears it.
        /// </summary>
        private DockContent hoveredContent;
        /// <summary>
        /// Tab that was active and focused when the parent form last lost activation.
        /// OnPaneActivate raises it again on every later activation until a deactivation finds
        /// another tab.
        /// </summary>
        private DockContent lastActiveContent;
        /// <summary>
        /// Set only while RaiseOpenClose(false) runs for a tab, so a nested call for that same tab
        /// returns early.
        /// </summary>
        private DockContent closingTab;
        /// <summary>
        /// The edge pane currently slid out and added to Controls; null when none is showing.
        /// </summary>
        private DockHost activePane;
        /// <summary>
        /// Bottom-edge counterpart of the private edge lists; it is public but follows the same
        /// rules as the other three.
        /// </summary>
        public Collection<DockHost> BottomPanes = new Collection<DockHost>();
        /// <summary>
        /// Every registered tab content. RegisterContent also adds each one to primaryTabs or
        /// secondaryTabs by the form's WindowType. The setters replace these collections wholesale,
        /// so later registrations go into the new collection.
        /// </summary>
        private static Collection<DockContent> allTabs = new Collection<DockContent>();
        private static Collection<DockContent> primaryTabs = new Collection<DockContent>();
        private static Collection<DockContent> secondaryTabs = new Collection<DockContent>();
        /// <summary>
        /// Registered DockHost panes. Each one contributes its layoutRefresher to paneEvents and is
        /// removed again when it is disposed.
        /// </summary>
        private static readonly System.Collections.ArrayList panes =
            new System.Collections.ArrayList();

        /// <summary>
        /// Float windows, searched from index 0 upward by FindToolWindowAt. BringToolWindowFront
        /// moves a window to index 0, and new windows are appended at the end.
        /// </summary>
        private static readonly System.Collections.ArrayList toolWindows =
            new System.Collections.ArrayList();

        /// <summary>
        /// Every DockingHost. Each host registers itself as it is built, so SaveLayout writes them
        /// in construction order and LoadLayout matches them in that same order.
        /// </summary>
        private static readonly System.Collections.ArrayList hosts =
            new System.Collections.ArrayList();
        /// <summary>
        /// Multicast delegate built from each registered pane's layoutRefresher handler; InvokePaneEvents
        /// raises it for every pane at once.
        /// </summary>
        private static PaneEventHandler paneEvents;
        /// <summary>
        /// Starts true. While it stays true, ShowPreview only hides the preview, so no drop preview
        /// appears until SetAutoHide(false) is called.
        /// </summary>
        private static bool autoHide = true;
        /// <summary>
        /// A single DockPreview shared by every host. ShowPreview creates it on first use and
        /// reuses it after that.
        /// </summary>
        private static DockPreview preview = null;
        /// <summary>
        /// While true, ShowPreview hides the preview instead of showing it, whatever the other
        /// conditions are.
        /// </summary>
        private static bool previewSuppressed = false;

        /// <summary>
        /// Adding the host to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public DockingHost(IContainer container)
        {
            container.Add(this);
            InitializeToolTip();
            InitializeHost();
        }

        public DockingHost()
        {
            InitializeToolTip();
            InitializeHost();
        }

        /// <summary>
        /// Double buffering together with AllPaintingInWmPaint lets OnPaint's many tab and outline
        /// drawings reach the screen in one pass without flicker.
        /// </summary>
        private void InitializeHost()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            #region

            Mode = DisplayMode.Document;
            // Kept false while the host is being built and filled. LoadLayout and LoadLayoutFile
            // set it to true only after a layout has been read.
            removeWhenEmpty = false;
            layoutRefresher = new PaneEventHandler(TryDock);
            // Puts the host into the static hosts list and hooks its Disposed event, so the list
            // drops the host when it is disposed.
            RegisterHost(this);

            #endregion
        }

        /// <summary>
        /// Only this host's BackColor changes here; the static DarkTheme flag switches the tab and
        /// margin colours for every host the next time each one paints.
        /// </summary>
        public void ApplyDarkTheme()
        {
            DarkTheme = true;
            BackColor = DarkBackground;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                #region ˅

                components?.Dispose();

                #endregion
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The tooltip stays inactive until OnMouseMove finds the cursor over a tab. ShowAlways
        /// lets it appear even while the owning form is not the active window.
        /// </summary>
        private void InitializeToolTip()
        {
            toolTip = new ToolTip
            {
                Active = false,
                ShowAlways = true
            };
        }
        /// <summary>
        /// Instance wrappers over the static auto-hide flag, so a value set through any one host
        /// applies to all hosts.
        /// </summary>
        public bool IsAutoHideOn()
            => GetAutoHide();

        public void ApplyAutoHide(bool value)
            => SetAutoHide(value);

        /// <summary>
        /// Only DockHost, DockContent and HoverButton controls may stay as children. Any other
        /// control is handed to the parent, and adding it to another collection takes it out of
        /// this one. With no parent it is simply removed. In both cases base.OnControlAdded is
        /// skipped for it.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            #region ˅

            if (!(e.Control is DockHost) &&
                !(e.Control is DockContent) &&
                !(e.Control is HoverButton))
            {
                if (Parent != null)
                    Parent.Controls.Add(e.Control);
                else
                    Controls.Remove(e.Control);

                Invalidate();
                return;
            }

            #endregion

            base.OnControlAdded(e);
        }

        /// <summary>
        /// Paints the tabs of collapsed panes in the four margins and records each tab's hit
        /// rectangle in LayoutBounds, which OnMouseMove relies on; hit testing works only after a paint pass.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            #region ˅

            // Tabs start 3 px into each margin, and the margin widths (22 or 0) come from
            // SetPaneDock.
            var _graphics = e.Graphics;
            SizeF frmSize;
            int frmLocation = 3, frmWidth = 0, top = 0;

            // With no tabs of its own, the host clears to the theme colour and then fills the area
            // inside the margins with a darker brush, leaving the margins free for edge tabs.
            if (tabs.Count == 0)
            {
                _graphics.Clear(DarkTheme ? DarkBackground : SystemColors.Control);
                var rect = new Rectangle(paddingLeft, paddingTop, Width - paddingLeft - paddingRight,
                    Height - paddingTop - paddingBottom);
                _graphics.FillRectangle(DarkTheme ? SystemBrushes.ControlDarkDark : SystemBrushes.ControlDark, rect);
            }
            else base.OnPaint(e);

            // Top edge: tabs run left to right, starting just past the left margin so they do not
            // overlap a left-edge tab strip.
            frmLocation = 3 + paddingLeft;
            foreach (DockHost pane in topPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    frmSize = _graphics.MeasureString(content.Window.TabText, Font);
                    // A tab spans the measured text plus 18 px for its icon. Example: with
                    // frmLocation 25 and text 60 px wide, the outline ends at x 103, the hit
                    // rectangle covers x 25 to 103, and the next tab starts at 103.
                    frmWidth = frmLocation + (int)frmSize.Width + 18;

                    // Anti-aliasing is used for one font name taken from the string table; every
                    // other font gets ClearType grid fitting.
                    _graphics.TextRenderingHint = Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    _graphics.DrawString(content.Window.TabText, Font, DarkTheme ? SystemBrushes.Control : SystemBrushes.ControlDarkDark, frmLocation + 18, 3);
                    // The icon is copied at 16×16 and disposed right after drawing. A failure is
                    // logged through ShowMainFormWithText and painting goes on with the next tab.
                    if (content.Window.Icon != null)
                        try
                        {
                            using (var icon = new Icon(content.Window.Icon, 16, 16))
                                _graphics.DrawIcon(icon, new Rectangle(frmLocation + 3, 2, 16, 16));
                        }
                        catch (Exception ex)
                        {
                            DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6240() + ex.Message);
                            DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                        }

                    // Five lines trace a tab that hangs down from the top edge: the left side, a 2
                    // px bevel, the bottom, a second bevel, and the right side.
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, 0, frmLocation, 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, 17.0f, frmLocation + 2, 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation + 2, 19.0f, frmWidth - 2, 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth - 2, 19.0f, frmWidth, 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth, 0, frmWidth, 17.0f);
                    frmSize.Height = 20.0f;
                    frmSize.Width += 18.0f;
                    // The hit rectangle is as tall as the top margin, so the whole 22 px strip
                    // above the tab counts as the tab.
                    content.LayoutBounds = new RectangleF(frmLocation, 0.0f, frmSize.Width, paddingTop);
                    frmLocation += (int)frmSize.Width;
                }

                // A 16 px gap separates the tab group of one pane from the next.
                frmLocation += 16;
            }

            frmLocation = 3 + paddingLeft;
            // Bottom edge: top holds the client height, and each text baseline sits 3 px above it,
            // measured by the text's own height.
            top = Height;
            foreach (DockHost pane in BottomPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    frmSize = _graphics.MeasureString(content.Window.TabText, Font);
                    frmWidth = frmLocation + (int)frmSize.Width + 18;

                    _graphics.TextRenderingHint = Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    _graphics.DrawString(content.Window.TabText, Font, DarkTheme ? SystemBrushes.Control : SystemBrushes.ControlDarkDark, frmLocation + 18, top - 3 - frmSize.Height);
                    if (content.Window.Icon != null)
                        try
                        {
                            using (var icon = new Icon(content.Window.Icon, 16, 16))
                                _graphics.DrawIcon(icon, new Rectangle(frmLocation + 3, Height - paddingBottom + 5, 16, 16));
                        }
                        catch (Exception ex)
                        {
                            DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6241() + ex.Message);
                            DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                        }

                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, top, frmLocation, top - 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, top - 17.0f, frmLocation + 2, top - 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation + 2, top - 19.0f, frmWidth - 2, top - 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth - 2, top - 19.0f, frmWidth, top - 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth, top, frmWidth, top - 17.0f);
                    frmSize.Height = 20.0f;
                    frmSize.Width += 18.0f;
                    // The hit rectangle starts 22 px above the bottom (Height − 20 − 2) and is
                    // paddingBottom + 2 tall, so it covers the bottom margin.
                    content.LayoutBounds = new RectangleF(frmLocation, Height - frmSize.Height - 2f, frmSize.Width, paddingBottom + 2);
                    frmLocation += (int)frmSize.Width;
                }

                frmLocation += 16;
            }

            // From here on, drawing coordinates are rotated 90° clockwise: a drawn point (x, y)
            // appears at client point (−y, x). Drawn x therefore runs down the side edges, and a
            // negative drawn y moves right from the left edge.
            _graphics.RotateTransform(90.0f);

            // Left and right tabs run top to bottom, starting 3 px below the top margin.
            frmLocation = 3 + paddingTop;
            foreach (DockHost pane in leftPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    frmSize = _graphics.MeasureString(content.Window.TabText, Font);
                    frmWidth = frmLocation + (int)frmSize.Width + 18;

                    _graphics.TextRenderingHint = Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    // Drawing at y = −textHeight puts the rotated text in the band from client x 0
                    // to textHeight along the left edge.
                    _graphics.DrawString(content.Window.TabText, Font, DarkTheme ? SystemBrushes.Control : SystemBrushes.ControlDarkDark, frmLocation + 18, -frmSize.Height);
                    if (content.Window.Icon != null)
                        try
                        {
                            using (var icon = new Icon(content.Window.Icon, 16, 16))
                                _graphics.DrawIcon(icon, new Rectangle(2, frmLocation + 3, 16, 16));
                        }
                        catch (Exception ex)
                        {
                            DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6242() + ex.Message);
                            DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                        }

                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, 0, frmLocation, -17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, -17.0f, frmLocation + 2, -19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation + 2, -19.0f, frmWidth - 2, -19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth - 2, -19.0f, frmWidth, -17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth, 0, frmWidth, -17.0f);
                    frmSize.Height = 20.0f;
                    frmSize.Width += 18.0f;
                    // Hit rectangles stay in unrotated client coordinates, because OnMouseMove
                    // tests them without the rotation: x 0 to paddingLeft wide, and as tall as the
                    // tab is long.
                    content.LayoutBounds = new RectangleF(0.0f, frmLocation, paddingLeft, frmSize.Width);
                    frmLocation += (int)frmSize.Width;
                }

                frmLocation += 16;
            }

            frmLocation = 3 + paddingTop;
            // With top = −Width, a drawn y of top + 3 appears at client x Width − 3, so right-edge
            // tabs hug the right border.
            top = -Width;
            foreach (DockHost pane in rightPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    frmSize = _graphics.MeasureString(content.Window.TabText, Font);
                    frmWidth = frmLocation + (int)frmSize.Width + 18;
                    _graphics.TextRenderingHint = Font.Name.Equals(Resources.StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    _graphics.DrawString(content.Window.TabText, Font, DarkTheme ? SystemBrushes.Control : SystemBrushes.ControlDarkDark, frmLocation + 18, top + 3);

                    if (content.Window.Icon != null)
                        try
                        {
                            using (var icon = new Icon(content.Window.Icon, 16, 16))
                                _graphics.DrawIcon(icon, new Rectangle(Width - paddingRight + 5, frmLocation + 3, 16, 16));
                        }
                        catch (Exception ex)
                        {
                            DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6243() + ex.Message);
                            DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                        }

                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, top, frmLocation, top + 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation, top + 17.0f, frmLocation + 2, top + 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmLocation + 2, top + 19.0f, frmWidth - 2, top + 19.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth - 2, top + 19.0f, frmWidth, top + 17.0f);
                    _graphics.DrawLine(DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, frmWidth, top, frmWidth, top + 17.0f);
                    frmSize.Height = 20.0f;
                    frmSize.Width += 18.0f;
                    // The hit rectangle starts 22 px from the right edge (Width − 20 − 2) and is
                    // paddingRight wide.
                    content.LayoutBounds = new RectangleF(Width - frmSize.Height - 2f, frmLocation, paddingRight, frmSize.Width + 2);
                    frmLocation += (int)frmSize.Width;
                }

                frmLocation += 16;
            }

            #endregion
        }

        /// <summary>
        /// A null pane is ignored. Left, Top, Right and Bottom add the pane to that edge when
        /// docked is true and remove it from that edge otherwise. RestoreDock records the edge the
        /// pane now occupies, or None. Any other DockStyle removes the pane from all four edges.
        /// </summary>
        public void SetPaneDock(DockHost pane, DockStyle dockStyle, bool docked)
        {
            #region ˅

            if (pane == null)
                return;

            switch (dockStyle)
            {
                case DockStyle.Left:
                    pane.RestoreDock = docked ? dockStyle : DockStyle.None;
                    // The margin fields paddingLeft, paddingTop, paddingRight and paddingBottom (left, top, right, bottom) are 22
                    // while the edge holds any pane and 0 otherwise; OnPaint and the slide-out
                    // placement both read them.
                    paddingLeft = UpdateDockList(pane, docked, leftPanes);
                    break;
                case DockStyle.Top:
                    pane.RestoreDock = docked ? dockStyle : DockStyle.None;
                    paddingTop = UpdateDockList(pane, docked, topPanes);
                    break;
                case DockStyle.Right:
                    pane.RestoreDock = docked ? dockStyle : DockStyle.None;
                    paddingRight = UpdateDockList(pane, docked, rightPanes);
                    break;
                case DockStyle.Bottom:
                    pane.RestoreDock = docked ? dockStyle : DockStyle.None;
                    paddingBottom = UpdateDockList(pane, docked, BottomPanes);
                    break;
                // Fill and None fall through here, so the pane loses every edge membership and
                // every margin is recomputed.
                default:
                    pane.RestoreDock = DockStyle.None;
                    paddingLeft = UpdateDockList(pane, false, leftPanes);
                    paddingTop = UpdateDockList(pane, false, topPanes);
                    paddingRight = UpdateDockList(pane, false, rightPanes);
                    paddingBottom = UpdateDockList(pane, false, BottomPanes);
                    break;
            }

            // The margins have just changed, so the layout is recomputed to move the content area
            // inside them.
            UpdateLayout();
            #endregion
        }

        /// <summary>
        /// Docking appends without checking for an existing entry. Undocking a listed pane also
        /// takes it off the host's children and clears activePane, even when a different pane was
        /// the one slid out. The return value is the new margin: 22 while the list holds any pane
        /// and 0 once it is empty.
        /// </summary>
        private int UpdateDockList(DockHost pane, bool docked,
            Collection<DockHost> list)
        {
            #region ˅

            if (docked)
            {
                list.Add(pane);
            }
            else if (list.Contains(pane))
            {
                activePane = null;
                list.Remove(pane);
                Controls.Remove(pane);
            }

            return (list.Count > 0) ? 22 : 0;
            #endregion
        }


        /// <summary>
        /// Only the left button counts. Selecting a tab or collapsing a pane happens in the next
        /// OnMouseMove, which reads this flag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            #region ˅

            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
                mouseHeld = true;

            #endregion
        }

        /// <summary>
        /// The flag is not cleared on release; OnMouseMove clears it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {

            #region ˅

            base.OnMouseUp(e);

            #endregion
        }

        /// <summary>
        /// Tests the left, right, top and bottom tab lists in that order, and the first tab hit
        /// wins. Each stored hit rectangle is turned into screen coordinates and compared with
        /// Control.MousePosition, the current cursor position, rather than e.Location.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            #region ˅

            base.OnMouseMove(e);

            // While the active pane is animating, hover handling is suspended so the pane is not
            // swapped out underneath it.
            if (activePane != null &&
                activePane.isAnimating)
                return;

            foreach (DockHost pane in leftPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    var rect = new Rectangle((int)content.LayoutBounds.Left,
                        (int)content.LayoutBounds.Top, (int)content.LayoutBounds.Width,
                        (int)content.LayoutBounds.Height);
                    var rect2 = RectangleToScreen(rect);

                    if (rect2.Contains(MousePosition.X, MousePosition.Y))
                    {
                        // A second click on the tab that is already showing slides the pane back in.
                        if (mouseHeld &&
                            activePane == pane &&
                            pane.ActiveTab == content)
                        {
                            Focus();
                            pane.BeginSlideIn();
                        }

                        // With AllowDocking off, hovering alone changes neither the selected tab
                        // nor the slid-out pane; only the tooltip is updated.
                        if (AllowDocking ||
                            mouseHeld)
                            pane.ActiveTab = content;

                        if (pane != activePane && (AllowDocking || mouseHeld))
                        {
                            // isLoading and isRemoving are raised around the swap so the pane can tell a
                            // programmatic relayout from user sizing; the previous pane is
                            // collapsed first.
                            activePane?.EndSlide(true);
                            isLoading = isRemoving = true;
                            Controls.Remove(activePane);
                            activePane = pane;
                            var size = pane.Size;
                            // The pane is taken out of docking and placed inside the left margin.
                            // It keeps its own width and gets the height between the top and
                            // bottom margins: with Height 600, a top margin of 22 and a bottom
                            // margin of 0, its height is 578. The anchors keep it stretched
                            // vertically when the host is resized.
                            pane.Dock = DockStyle.None;
                            pane.Location = new Point(paddingLeft, paddingTop);
                            pane.Size = new Size(size.Width, Height - paddingTop - paddingBottom);
                            pane.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                            Controls.Add(pane);
                            pane.BeginSlideSwap();
                            isLoading = isRemoving = false;
                        }
                        else
                            mouseHeld = false;

                        // Checking the reference first means the tooltip text is set once per tab,
                        // not on every mouse move.
                        if (!ReferenceEquals(hoveredContent, content))
                        {
                            toolTip.SetToolTip(this, content.Window.Text);
                            toolTip.Active = true;
                            hoveredContent = content;
                        }

                        return;
                    }
                }
            }

            foreach (DockHost pane in rightPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    var rect = new Rectangle((int)content.LayoutBounds.Left,
                        (int)content.LayoutBounds.Top, (int)content.LayoutBounds.Width,
                        (int)content.LayoutBounds.Height);
                    var rect2 = RectangleToScreen(rect);

                    if (rect2.Contains(MousePosition.X, MousePosition.Y))
                    {
                        if (mouseHeld &&
                            activePane == pane &&
                            pane.ActiveTab == content)
                        {
                            Focus();
                            pane.BeginSlideIn();
                        }

                        if (AllowDocking || mouseHeld) pane.ActiveTab = content;

                        if (pane != activePane && (AllowDocking || mouseHeld))
                        {
                            activePane?.EndSlide(true);
                            isLoading = isRemoving = true;
                            Controls.Remove(activePane);
                            activePane = pane;
                            var size = pane.Size;
                            pane.Dock = DockStyle.None;
                            // The right edge of the pane lines up with the inside of the right
                            // margin: with Width 800, pane width 200 and paddingRight 22, x is
                            // 578.
                            pane.Location = new Point(Width - size.Width - paddingRight, paddingTop);
                            pane.Size = new Size(size.Width, Height - paddingTop - paddingBottom);
                            pane.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;

                            Controls.Add(pane);
                            pane.BeginSlideSwap();
                            isLoading = isRemoving = false;
                        }
                        else
                            mouseHeld = false;

                        if (!ReferenceEquals(hoveredContent, content))
                        {
                            toolTip.SetToolTip(this, content.Window.Text);
                            toolTip.Active = true;
                            hoveredContent = content;
                        }
                        return;
                    }
                }
            }

            foreach (DockHost pane in topPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    var rect = new Rectangle((int)content.LayoutBounds.Left,
                        (int)content.LayoutBounds.Top, (int)content.LayoutBounds.Width,
                        (int)content.LayoutBounds.Height);
                    var rect2 = RectangleToScreen(rect);

                    if (rect2.Contains(MousePosition.X, MousePosition.Y))
                    {
                        if (mouseHeld &&
                            activePane == pane &&
                            pane.ActiveTab == content)
                        {
                            Focus();
                            pane.BeginSlideIn();
                        }

                        if (AllowDocking || mouseHeld)
                            pane.ActiveTab = content;

                        if (pane != activePane && (AllowDocking || mouseHeld))
                        {
                            activePane?.EndSlide(true);
                            isLoading = isRemoving = true;
                            Controls.Remove(activePane);
                            activePane = pane;
                            var size = pane.Size;
                            pane.Dock = DockStyle.None;
                            pane.Location = new Point(paddingLeft, paddingTop);
                            // Top panes keep their own height and stretch across the width between
                            // the side margins.
                            pane.Size = new Size(Width - paddingLeft - paddingRight, size.Height);
                            pane.Anchor =
                                AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            Controls.Add(pane);
                            pane.BeginSlideSwap();
                            isLoading = isRemoving = false;
                        }
                        else
                            mouseHeld = false;

                        if (!ReferenceEquals(hoveredContent, content))
                        {
                            toolTip.SetToolTip(this, content.Window.Text);
                            toolTip.Active = true;
                            hoveredContent = content;
                        }
                        return;
                    }
                }
            }

            foreach (DockHost pane in BottomPanes)
            {
                foreach (DockContent content in pane.tabs)
                {
                    var rect = new Rectangle((int)content.LayoutBounds.Left,
                        (int)content.LayoutBounds.Top, (int)content.LayoutBounds.Width,
                        (int)content.LayoutBounds.Height);
                    var rect2 = RectangleToScreen(rect);

                    if (rect2.Contains(MousePosition.X, MousePosition.Y))
                    {
                        if (mouseHeld &&
                            activePane == pane &&
                            pane.ActiveTab == content)
                        {
                            Focus();
                            pane.BeginSlideIn();
                        }

                        if (AllowDocking || mouseHeld)
                            pane.ActiveTab = content;

                        if (pane != activePane && (AllowDocking || mouseHeld))
                        {
                            activePane?.EndSlide(true);
                            isLoading = isRemoving = true;
                            Controls.Remove(activePane);
                            activePane = pane;
                            var size = pane.Size;
                            pane.Dock = DockStyle.None;
                            // Bottom panes keep their own height and sit on top of the bottom
                            // margin: with Height 600, pane height 150 and paddingBottom 22, y is
                            // 428.
                            pane.Location = new Point(paddingLeft, Height - size.Height - paddingBottom);
                            pane.Size = new Size(Width - paddingLeft - paddingRight, size.Height);
                            pane.Anchor =
                                AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                            Controls.Add(pane);
                            pane.BeginSlideSwap();
                            isLoading = isRemoving = false;
                        }
                        else
                            mouseHeld = false;

                        if (!ReferenceEquals(hoveredContent, content))
                        {
                            toolTip.SetToolTip(this, content.Window.Text);
                            toolTip.Active = true;
                            hoveredContent = content;
                        }
                        return;
                    }
                }
            }

            // Pressing outside the slid-out pane while no tab was hit slides it back in.
            if (activePane != null)
            {
                var rect = activePane.RectangleToScreen(activePane.ClientRectangle);

                if (!rect.Contains(MousePosition.X, MousePosition.Y) &&
                    mouseHeld)
                    activePane.BeginSlideIn();
            }

            // A press that neither hit a tab nor swapped panes is used up here.
            mouseHeld = false;

            #endregion
        }

        /// <summary>
        /// Leaving the host hides the tooltip and forgets the hovered tab, so returning to the same
        /// tab shows the tooltip again.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            #region ˅

            base.OnMouseLeave(e);

            toolTip.Active = false;
            toolTip.RemoveAll();
            hoveredContent = null;

            if (activePane == null)
                return;

            if (activePane.isAnimating)
                return;

            var rect = activePane.RectangleToScreen(activePane.ClientRectangle);

            rect.Contains(MousePosition.X, MousePosition.Y);

            #endregion
        }

        /// <summary>
        /// The pane that the catalogs are docked into: the first pane without sub-panes of the
        /// main window's document area (not the auto-hide pane kept in activePane).
        /// </summary>
        public DockHost ActivePane
        {
            get { return MainPanel.GetTopPanel(); }
        }

        /// <summary>
        /// Takes the slid-out pane off the host at once, without the slide-in animation. With no
        /// pane out, Remove receives null, which the WinForms control collection ignores.
        /// </summary>
        internal void ClearActivePane()
        {
            #region ˅

            Controls.Remove(activePane);
            activePane = null;

            #endregion
        }

        /// <summary>
        /// Hooks only when the new parent is a Form. The handlers are added each time the parent
        /// changes to a Form.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            #region ˅

            if (Parent is Form)
            {
                var parent = Parent as Form;
                parent.KeyDown += ForwardKeyDown;
                parent.KeyUp += ForwardKeyUp;
                parent.Deactivate += OnPaneDeactivate;
                parent.Activated += OnPaneActivate;
            }

            base.OnParentChanged(e);

            #endregion
        }

        /// <summary>
        /// Finds the first primary tab that is the active tab of its host while that host holds
        /// focus. It remembers that tab for OnPaneActivate and raises RaiseOpenClose(false) on it.
        /// Then, for a DockForm sender on an edge, the sender's host is collapsed unless IsLocked
        /// is set.
        /// </summary>
        public void OnPaneDeactivate(object sender, EventArgs e)
        {
            #region ˅

            try
            {
                foreach (var content in GetPrimaryTabs())
                {
                    var parentHost = content.Window.ParentHost;

                    if (parentHost != null &&
                        parentHost.ActiveTab == content &&
                        parentHost.ContainsFocus)
                    {
                        lastActiveContent = content;
                        // The tab's own Deactivate (hooked here too) comes back while it is still the focused active tab: it is told once, not without end.
                        if (content == closingTab) break;
                        closingTab = content;
                        content.RaiseOpenClose(false);
                        closingTab = null;
                        break;
                    }
                }

                // Only hosts with a RestoreDock edge are collapsed; panes docked by plain layout
                // stay open.
                if (sender is DockForm form && !IsLocked)
                {
                    var host = form.ParentHost;

                    if (host != null &&
                        host.RestoreDock != DockStyle.None)
                        form.ParentHost.EndSlide(true);
                }
            }
            catch (Exception ex)
            {
                // A failure is logged, shown in a modal error dialog, and then swallowed, so the
                // form's deactivation itself goes on.
                DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6244() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                var dialog = new MessageDialog(Resources.StringTable.asw() + ex.Message, Resources.StringTable.GetString0(), Resources.StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            finally
            {
                // Runs on success and on failure, so the host and its children always repaint
                // after a change of focus.
                Invalidate(true);
            }

            #endregion
        }

        /// <summary>
        /// Raises RaiseOpenClose(true) on the tab remembered at the last deactivation, if there is
        /// one, and reports errors the same way OnPaneDeactivate does.
        /// </summary>
        public void OnPaneActivate(object sender, EventArgs e)
        {
            #region ˅

            try
            {
                lastActiveContent?.RaiseOpenClose(true);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, Resources.StringTable.GetString6245() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                var dialog = new MessageDialog(Resources.StringTable.asw() + ex.Message, Resources.StringTable.GetString0(), Resources.StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            finally
            {
                Invalidate(true);
            }

            #endregion
        }

        /// <summary>
        /// Writes this host as one element tagged with its parent's type name; LoadLayout matches
        /// hosts by that name, so two hosts under parents of the same type are told apart only by
        /// their order.
        /// </summary>
        internal override void WriteXml(XmlTextWriter writer)
        {
            #region ˅

            // The element and attribute names come from the string table, and LoadLayout compares
            // against the same entries.
            writer.WriteStartElement(Resources.StringTable.GetString6246());
            writer.WriteAttributeString(Resources.StringTable.GetString6247(), Parent.GetType().FullName);
            // Sub-panes docked by layout are written first. RestoreDock is cleared before each one
            // is written, so they are not saved as edge panes.
            foreach (DockHost pane in childPanels)
                if (pane.Dock != DockStyle.None)
                {
                    pane.RestoreDock = DockStyle.None;
                    pane.WriteXml(writer);
                }

            foreach (var t in tabs)
                ((DockContent)t).WriteXml(writer);

            // Edge panes are written in the order top, bottom, right, left, which differs from the
            // order OnPaint and OnMouseMove use.
            foreach (DockHost pane in topPanes)
                pane.WriteXml(writer);

            foreach (DockHost pane in BottomPanes)
                pane.WriteXml(writer);

            foreach (DockHost pane in rightPanes)
                pane.WriteXml(writer);

            foreach (DockHost pane in leftPanes)
                pane.WriteXml(writer);

            writer.WriteEndElement();

            #endregion
        }

        /// <summary>
        /// Reading is left entirely to DockHost; the edge lists are not rebuilt here.
        /// </summary>
        internal override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
        }

        /// <summary>
        /// These accessors hand out the shared static collections themselves, so a caller that
        /// changes a returned collection changes the registry.
        /// </summary>
        public static Collection<DockContent> GetAllTabs()
        {
            #region ˅
            return allTabs;
            #endregion
        }

        public static void SetAllTabs(Collection<DockContent> tabs)
        {
            #region ˅
            allTabs = tabs;
            #endregion
        }

        public static Collection<DockContent> GetPrimaryTabs()
        {
            #region ˅
            return primaryTabs;
            #endregion
        }

        public static void SetPrimaryTabs(Collection<DockContent> tabs)
        {
            #region ˅
            primaryTabs = tabs;
            #endregion
        }

        public static Collection<DockContent> GetSecondaryTabs()
        {
            #region ˅
            return secondaryTabs;
            #endregion
        }

        public static void SetSecondaryTabs(Collection<DockContent> tabs)
        {
            #region ˅
            secondaryTabs = tabs;
            #endregion
        }

        public static bool GetAutoHide()
        {
            #region ˅
            return autoHide;
            #endregion
        }

        public static void SetAutoHide(bool value)
        {
            #region ˅
            autoHide = value;
            #endregion
        }

        /// <summary>
        /// Accessors for the shared preview; SetPreview replaces the instance that ShowPreview
        /// reuses.
        /// </summary>
        internal static DockPreview GetPreview()
        {
            #region ˅
            return preview;
            #endregion
        }

        internal static void SetPreview(DockPreview dockPreview)
        {
            #region ˅
            preview = dockPreview;
            #endregion
        }

        internal static bool GetPreviewSuppressed()
        {
            #region ˅
            return previewSuppressed;
            #endregion
        }

        internal static void SetPreviewSuppressed(bool value)
        {
            #region ˅
            previewSuppressed = value;
            #endregion
        }

        /// <summary>
        /// A pane already in the list is ignored, and a null pane throws. layoutRefresher is added
        /// to paneEvents with the value it has at this moment, and UnregisterPane removes whatever
        /// value it has then, so it must not change while the pane is registered.
        /// </summary>
        internal static void RegisterPane(DockHost pane)
        {
            #region ˅
            if (panes.Contains(pane))
                return;

            if (pane == null)
                throw new ArgumentNullException(Resources.StringTable.GetString6248());

            pane.Disposed += OnMemberDisposed;
            panes.Add(pane);
            paneEvents += pane.layoutRefresher;

            #endregion
        }

        /// <summary>
        /// Only the list entry and the broadcast handler are removed; the Disposed hook added by
        /// RegisterPane stays attached.
        /// </summary>
        internal static void UnregisterPane(DockHost pane)
        {
            #region ˅
            if (!panes.Contains(pane))
                return;

            paneEvents -= pane.layoutRefresher;
            panes.Remove(pane);

            #endregion
        }

        /// <summary>
        /// A window already in the list is ignored, and a null window throws. A new window goes to
        /// the end, so FindToolWindowAt tests it last until BringToolWindowFront moves it.
        /// </summary>
        internal static void RegisterToolWindow(FloatWindow window)
        {
            #region ˅
            if (toolWindows.Contains(window))
                return;

            if (window == null)
                throw new ArgumentNullException(Resources.StringTable.GetString6249());

            window.Disposed += OnMemberDisposed;
            toolWindows.Add(window);
            #endregion
        }

        /// <summary>
        /// Moves a registered window to index 0, the first place FindToolWindowAt looks. An
        /// unregistered window is ignored.
        /// </summary>
        internal static void BringToolWindowFront(FloatWindow window)
        {
            #region ˅
            if (!toolWindows.Contains(window))
                return;

            toolWindows.Remove(window);
            toolWindows.Insert(0, window);
            #endregion
        }

        /// <summary>
        /// Returns −1 for a window that is not registered.
        /// </summary>
        internal static int IndexOfToolWindow(FloatWindow window)
        {
            #region ˅
            return toolWindows.IndexOf(window);
            #endregion
        }

        /// <summary>
        /// Returns the first visible window at or after index start whose Bounds contain the point,
        /// or null. Example: start = IndexOfToolWindow(w) + 1 searches only the windows after w in
        /// the list.
        /// </summary>
        internal static FloatWindow FindToolWindowAt(Point point, int start)
        {
            #region ˅

            for (var index = start; index < toolWindows.Count; index++)
            {
                var window = toolWindows[index] as FloatWindow;
                if (window.Bounds.Contains(point) &
                    window.Visible)
                    return window;
            }

            #endregion

            return null;
        }

        public static void ReleaseToolWindows()
        {
            #region ˅

            foreach (FloatWindow window in toolWindows)
            {
            }

            #endregion
        }

        internal static void UnregisterToolWindow(FloatWindow window)
        {
            #region ˅

            if (!toolWindows.Contains(window))
                return;

            toolWindows.Remove(window);
            #endregion
        }

        /// <summary>
        /// A host already in the list is ignored, and a null host throws. Its Disposed hook removes
        /// it again.
        /// </summary>
        internal static void RegisterHost(DockingHost host)
        {
            #region ˅
            if (hosts.Contains(host))
                return;

            if (host == null)
                throw new ArgumentNullException(Resources.StringTable.GetString6248());

            host.Disposed += OnMemberDisposed;
            hosts.Add(host);
            #endregion
        }

        internal static void UnregisterHost(DockingHost host)
        {
            #region ˅

            if (!hosts.Contains(host))
                return;

            hosts.Remove(host);
            #endregion
        }

        /// <summary>
        /// Entries are keyed by form.Content, and a content already registered is ignored. Document
        /// windows also go into primaryTabs and Docked windows into secondaryTabs; any other mode
        /// is kept only in allTabs.
        /// </summary>
        internal static void RegisterContent(DockForm form)
        {
            #region ˅
            if (form == null)
                throw new ArgumentNullException(Resources.StringTable.GetString6248());

            if (allTabs.Contains(form.Content))
                return;

            form.Disposed += OnMemberDisposed;
            allTabs.Add(form.Content);

            if (form.WindowType == DisplayMode.Document)
            {
                primaryTabs.Add(form.Content);
                return;
            }

            if (form.WindowType == DisplayMode.Docked)
                secondaryTabs.Add(form.Content);
            #endregion
        }

        /// <summary>
        /// WindowType is read again here to pick the sub-list, so it must still have the value it
        /// had when the form was registered, or the content stays in that sub-list.
        /// </summary>
        internal static void UnregisterContent(DockForm form)
        {
            #region ˅
            if (form == null)
                throw new ArgumentNullException(Resources.StringTable.GetString6248());

            if (!allTabs.Contains(form.Content))
                return;

            allTabs.Remove(form.Content);

            if (form.WindowType == DisplayMode.Document)
            {
                primaryTabs.Remove(form.Content);
                return;
            }

            if (form.WindowType == DisplayMode.Docked)
                secondaryTabs.Remove(form.Content);
            #endregion
        }

        /// <summary>
        /// DockHost is tested before DockingHost, and DockingHost derives from DockHost, so a
        /// disposed host is removed through UnregisterPane, and from the hosts list there too.
        /// </summary>
        private static void OnMemberDisposed(object sender, EventArgs e)
        {
            #region ˅
            if (sender is DockHost)
            {
                UnregisterPane(sender as DockHost);
                UnregisterHost(sender as DockingHost);
                return;
            }

            // Float windows leave the list that FindToolWindowAt searches.
            if (sender is FloatWindow)
            {
                UnregisterToolWindow(sender as FloatWindow);
                return;
            }

            if (sender is DockingHost)
            {
                UnregisterHost(sender as DockingHost);
                return;
            }

            // A disposed DockForm has its content removed from the tab registries.
            if (sender is DockForm)
            {
                UnregisterContent(sender as DockForm);
                return;
            }

            // Only the four kinds registered above hook this handler, so any other sender type is
            // rejected with an exception.
            throw new ArgumentException(Resources.StringTable.GetString6250());

            #endregion
        }

        /// <summary>
        /// Broadcasts to every registered pane, then hides the preview unless some handler marked
        /// the event through SetPreviewShown.
        /// </summary>
        internal static void InvokePaneEvents(object sender, PaneEventArgs e)
        {
            #region ˅
            // paneEvents is null while no pane is registered, and then nothing is raised.
            if (paneEvents != null)
                paneEvents(sender, e);

            if (!e.GetPreviewShown())
                HidePreview();

            #endregion
        }

        /// <summary>
        /// Shows the shared preview over the pane, unless there is no pane, previews are
        /// suppressed, or auto-hide is on; in those cases it hides the preview. A preview moving to
        /// a different pane is hidden first and then shown over the new one.
        /// </summary>
        internal static void ShowPreview(DockHost pane, PaneEventArgs e)
        {
            #region ˅

            if (pane == null |
                previewSuppressed | autoHide)
            {
                HidePreview();
                return;
            }

            if (preview == null)
                preview = new DockPreview();
            else if (preview.GetContainer() != pane)
                preview.Visible = false;

            preview.SetContainer(pane);
            preview.Size = pane.Size;

            if (!preview.Visible) preview.Show();

            // A pane with a parent is positioned by converting its client area to screen
            // coordinates. A top-level pane's own Location is used as it is.
            if (pane.Parent != null)
                preview.Location = pane.RectangleToScreen(pane.ClientRectangle).Location;
            else
                preview.Location = pane.Location;

            preview.BringToFront();

            // When the cursor lies over one of the preview's dock targets, the event position is
            // snapped to the pane's anchor for that edge. Otherwise the event is marked handled.
            var dockTarget = preview.GetDockAtPoint(e.GetPosition());

            if (dockTarget != DockStyle.None)
                e.SetPosition(pane.GetDockAnchor(dockTarget));
            else
                e.SetHandled(true);

            // Always marked, so InvokePaneEvents leaves the preview visible after this call.
            e.SetPreviewShown(true);
            #endregion
        }

        /// <summary>
        /// Does nothing before the first preview has been created.
        /// </summary>
        internal static void HidePreview()
        {
            #region ˅
            preview?.Hide();
            #endregion
        }

        /// <summary>
        /// Writes one standalone, indented document: a root element, then each registered host in
        /// registration order, then every float window. Closing the writer also closes the stream
        /// passed in.
        /// </summary>
        public void SaveLayout(Stream stream, Encoding encoding)
        {
            #region ˅
            var xmltextWriter = new XmlTextWriter(stream, encoding)
            {
                Formatting = Formatting.Indented
            };
            xmltextWriter.WriteStartDocument(true);
            xmltextWriter.WriteStartElement(Resources.StringTable.GetString6251());
            foreach (var t in hosts)
                ((DockingHost)t).WriteXml(xmltextWriter);
            foreach (var t in toolWindows)
                ((FloatWindow)t).WriteXml(xmltextWriter);
            xmltextWriter.WriteEndElement();
            xmltextWriter.WriteEndDocument();
            xmltextWriter.Close();
            #endregion
        }

        /// <summary>
        /// Same document as SaveLayout, written to a file with UTF-8. A float window is kept only
        /// when its root panel's active tab window has SaveLayoutOnClose set to true; a null
        /// anywhere along that chain leaves the window out.
        /// </summary>
        public void SaveLayoutFile(string fileName)
        {
            #region ˅
            var xmltextWriter = new XmlTextWriter(fileName, Encoding.UTF8)
            {
                Formatting = Formatting.Indented
            };

            xmltextWriter.WriteStartDocument(true);
            xmltextWriter.WriteStartElement(Resources.StringTable.GetString6251());

            foreach (var t in hosts)
                ((DockingHost)t).WriteXml(xmltextWriter);

            foreach (FloatWindow window in toolWindows)
            {
                if ((bool?)window.GetDockContainer()?.RootPanel?.ActiveTab?.Window?.SaveLayoutOnClose == true)
                    window.WriteXml(xmltextWriter);
            }

            xmltextWriter.WriteEndElement();
            xmltextWriter.WriteEndDocument();
            xmltextWriter.Close();
            #endregion
        }

        /// <summary>
        /// Reads the document element by element. Float windows are rebuilt and shown, and host
        /// elements are handed to the matching host through a reader limited to that element's
        /// subtree. Elements with other names are passed over, although their children are still
        /// visited.
        /// </summary>
        public void LoadLayout(Stream stream)
        {
            #region ˅
            string elementName;
            XmlTextReader xmltextReader = null;
            var readHosts = new System.Collections.ArrayList();

            try
            {
                // With XmlResolver null, no external DTDs or entities referenced by the stream are
                // fetched.
                xmltextReader = new XmlTextReader(stream)
                {
                    WhitespaceHandling = WhitespaceHandling.None,
                    XmlResolver = null
                };
                while (xmltextReader.Read())
                    if (xmltextReader.IsStartElement())
                    {
                        elementName = xmltextReader.Name;

                        if (elementName == Resources.StringTable.aTL())
                        {
                            // The window starts fully transparent, so reading and showing it do
                            // not flash on screen. It is made opaque only if it ends up with
                            // content; an empty window is closed and not kept.
                            var floatWindow = new FloatWindow
                            {
                                Opacity = 0.0
                            };

                            floatWindow.ReadXml(xmltextReader.ReadSubtree());
                            floatWindow.Show();

                            if (floatWindow.GetDockContainer().IsEmpty())
                            {
                                floatWindow.Close();
                                continue;
                            }

                            floatWindow.Opacity = 1.0;
                        }
                        else if (elementName == Resources.StringTable.GetString6246())
                        {
                            string attribute;

                            if ((attribute = xmltextReader.GetAttribute(
                                Resources.StringTable.GetString6247())) != null)
                            {
                                foreach (DockingHost host in hosts)
                                {
                                    // Several hosts can share a parent type; the element goes to
                                    // the first of them that has not read one, in the order that
                                    // SaveLayout wrote them.
                                    if (host.Parent.GetType().FullName == attribute && !readHosts.Contains(host))
                                    {
                                        readHosts.Add(host);
                                        host.ReadXml(xmltextReader.ReadSubtree());
                                        break;
                                    }
                                }
                            }
                        }
                    }

                // removeWhenEmpty is set only after the whole document has been read; an exception skips it.
                removeWhenEmpty = true;
            }
            finally
            {
                xmltextReader?.Close();
            }

            #endregion
        }

        public void LoadLayoutFile(string source)
        {
            #region ˅
            XmlTextReader xmltextReader = null;
            var readHosts = new System.Collections.ArrayList();

            try
            {
                // A source that begins with the string-table prefix is parsed as XML fragment
                // text, with one namespace prefix declared through the parser context. Any other
                // source is opened as a file path or URI.
                if (source.StartsWith(Resources.StringTable.GetString6252()))
                {
                    var xmlnamespaceManager = new XmlNamespaceManager(new NameTable());
                    xmlnamespaceManager.AddNamespace(Resources.StringTable.GetString6253(), Resources.StringTable.GetString6254());
                    var xmlparserContext = new XmlParserContext(null, xmlnamespaceManager, null, XmlSpace.None);
                    xmltextReader = new XmlTextReader(source, XmlNodeType.Element, xmlparserContext);
                }
                else
                {
                    xmltextReader = new XmlTextReader(source);
                }

                xmltextReader.WhitespaceHandling = WhitespaceHandling.None;
                xmltextReader.XmlResolver = null;
                while (xmltextReader.Read())
                    if (xmltextReader.IsStartElement())
                    {
                        var elementName = xmltextReader.Name;

                        // Unlike LoadLayout, float windows read here are shown and made opaque
                        // even when they end up empty.
                        if (elementName == Resources.StringTable.aTL())
                        {
                            var form = new FloatWindow
                            {
                                Opacity = 0.0
                            };

                            form.ReadXml(xmltextReader.ReadSubtree());
                            form.Show();
                            form.Opacity = 1.0;
                        }
                        else if (elementName == Resources.StringTable.GetString6246())
                        {
                            string attribute;
                            if ((attribute = xmltextReader.GetAttribute(Resources.StringTable.GetString6247())) != null)
                                foreach (DockingHost host in hosts)
                                    if (host.Parent.GetType().FullName == attribute && !readHosts.Contains(host))
                                    {
                                        readHosts.Add(host);
                                        host.ReadXml(xmltextReader.ReadSubtree());
                                        break;
                                    }
                        }
                    }

                removeWhenEmpty = true;
            }
            finally
            {
                xmltextReader?.Close();
            }

            #endregion
        }

        /// <summary>
        /// Lets another form's deactivation run OnPaneDeactivate too. When that form is a DockForm
        /// on an edge, this can collapse its host.
        /// </summary>
        public void HookFormDeactivate(Form form)
        {
            #region ˅
            form.Deactivate += OnPaneDeactivate;
            #endregion
        }
    }
}
