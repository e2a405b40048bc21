/*
 * Implements a WinForms panel that hosts tabbed windows (DockContent items) and nested child
 * panels, forming a tree whose root can be a DockingHost. Content arrives through TryDock, which
 * turns a screen point into a target with CreateDockPlaceholder and then joins it with AttachTab
 * or AttachPanel. The ControlAdded and ControlRemoved overrides keep the tabs and childPanels
 * lists in step with Controls, and they fold a panel's single surviving child back into it.
 * UpdateLayout derives DockPadding, the splitter and the caption buttons from Mode, Dock and the
 * tab count. The paint methods draw into that padding and store each tab's hit rectangle for the
 * mouse handlers. A panel can be detached onto the DockingHost (remembered in dropTarget) or
 * floated into a FloatWindow, and WriteXml and ReadXml save and rebuild the tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml;
using Explorer;
using Resources;

namespace App.Dialogs {
    public class DockHost : Panel {
        private IContainer components;
        public string Title = StringTable.GetString0();
        /// <summary>
        /// Pointer position in this panel's coordinates at the last mouse-down. OnMouseMove
        /// measures its 20-pixel drag threshold from this point. The splitter handlers reuse the
        /// field for the clamped splitter position.
        /// </summary>
        private Point mouseOrigin = Point.Empty;
        /// <summary>
        /// Size seen by the previous OnResize while the form was in the Normal state. It starts
        /// empty, so the first delta equals the whole width and height.
        /// </summary>
        private Size lastSize = Size.Empty;

        #region [PROPRIEDADES]
        /// <summary>
        /// Backing field of Mode. UpdateLayout and OnPaint switch on it: Docked gives a caption and
        /// a bottom tab strip, and Document gives a top tab strip. TryDock turns away Standalone
        /// sources, and ReadXml stops loading a panel saved as Standalone.
        /// </summary>
        private DisplayMode displayMode;
        /// <summary>
        /// The only tab that is shown. Change it through ActiveTab so that show, hide,
        /// RaiseOpenClose and the buttons stay in step; EndSlide and CloseContents read or clear
        /// the field directly.
        /// </summary>
        private DockContent activeTab;

        /// <summary>
        /// Strip on the inner edge of a side-docked panel, dragged to resize it. It is a
        /// DockContent, so the ControlAdded and ControlRemoved overrides compare against it to keep
        /// it out of tabs.
        /// </summary>
        private readonly DockContent splitter = new DockContent();

        /// <summary>
        /// Hatched DockHost with isGhost set, 4 pixels thick. It is added to the parent during a
        /// splitter drag and removed and disposed on mouse-up.
        /// </summary>
        private DockHost resizeGhost;

        /// <summary>
        /// What StartFloating hands to the new FloatWindow: this panel, a single tab, or null when
        /// dragging is not allowed. OnMouseDown and OnMenuButtonClick set it, and StartFloating
        /// clears it again.
        /// </summary>
        private Panel dragSource;

        #region CAMPOS INTERNOS
        /// <summary>
        /// Points at this panel's TryDock once SetupControls has run.
        /// </summary>
        internal PaneEventHandler layoutRefresher;
        internal bool isLocked;
        //Indica que esse painel e apenas a guia de redimensionamento
        internal bool isGhost;
        //Indica que o painel esta sendo carregado do XML
        internal bool isLoading;
        //Indica que esse painel sera deletado por um painel Pai
        internal bool isRemoving;
        //Indica que o painel deve ser removido quando ficar vazio
        internal bool removeWhenEmpty = true;

        /// <summary>
        /// Side written to and read from the layout XML. After loading, a value other than None
        /// makes ReadXml detach the panel again. StartFloating resets it to None.
        /// </summary>
        private DockStyle restoreDock;

        //Indica que esse painel esta destacado do seu painel de origem
        private bool detached;

        #region HandyDock
        /// <summary>
        /// Records where a detached panel came from and which side it slides on; SetDetached fills
        /// it. A never-detached panel holds the default value with a null TargetHost.
        /// </summary>
        private DockDropTarget dropTarget;
        /// <summary>
        /// Direction of the running slide. True moves the snapshot from outside into place
        /// (BeginSlideSwap); false moves it away (BeginSlideIn, BeginSlideOut). OnAnimationTick
        /// reads it on every tick.
        /// </summary>
        private bool slidingIn;
        internal bool isAnimating;
        internal Bitmap snapshot; //Esse bitmap mostra a tela antes da animacao
        internal Bitmap targetSnapshot; //Esse bitmap mostra a tela ao final da animacao
        private Point slideOffset = Point.Empty; //Indica a posicao da imagem ORIGINAL
        private const int SlideStep = 50;
        /// <summary>
        /// Set by DrawDocumentTabs when a tab had to be clipped at the right limit. Drawing stops
        /// at that tab, and the area under the buttons is painted over.
        /// </summary>
        private bool tabsOverflow;
        /// <summary>
        /// When true, MeasureTab widens tabs and DrawToolWindow draws each window's icon in that
        /// extra space.
        /// </summary>
        private bool showIcons = true;
        /// <summary>
        /// True between OnSplitterMouseDown and OnSplitterMouseUp. The move handler tracks the
        /// ghost only while it is set.
        /// </summary>
        private bool isResizing;
        /// <summary>
        /// Set while AttachTab or AttachPanel add controls, so that OnEnter and OnLeave skip
        /// RaiseOpenClose during the move.
        /// </summary>
        private bool isAttaching;
        /// <summary>
        /// Index of the first tab DrawDocumentTabs lays out. Earlier tabs get empty LayoutBounds,
        /// so clicks and hovers cannot hit them.
        /// </summary>
        private int firstVisibleTab;
        /// <summary>
        /// Thickness of the splitter. UpdateLayout also adds this width to the DockPadding of the
        /// edge the splitter sits on.
        /// </summary>
        private int splitterWidth = 4;
        /// <summary>
        /// Distance in pixels from an inner edge within which CreateDockPlaceholder proposes that
        /// side. GetDockAnchor aims half of it inside the edge. The splitter handlers keep dockZone
        /// * 3 pixels from each parent edge.
        /// </summary>
        private int dockZone = 20;
        private Form ownerForm;
        #endregion

        /// <summary>
        /// Nested DockHost children in insertion order, kept in step with Controls by the
        /// ControlAdded and ControlRemoved overrides. GetTopPanel, DockContent, FindPanelByLayout
        /// and OnResize depend on this order.
        /// </summary>
        internal ArrayList childPanels = new ArrayList();
        /// <summary>
        /// DockContent items hosted directly by this panel, in display order. HandleTabHover
        /// reorders the list when the active tab is dragged along the strip.
        /// </summary>
        internal ArrayList tabs = new ArrayList();

        #region AUTOHIDE
        /// <summary>
        /// Caption buttons hosted as child controls. UpdateLayout and DrawToolWindow set their
        /// positions and colours, and UpdateButtons and HideButtons set their visibility.
        /// </summary>
        private readonly HoverButton closeButton = new HoverButton();
        private readonly HoverButton scrollLeftButton = new HoverButton();
        private readonly HoverButton scrollRightButton = new HoverButton();

        private readonly HoverButton pinButton = new HoverButton();
        private readonly HoverButton menuButton = new HoverButton();

        /// <summary>
        /// Extra margins that UpdateLayout adds on top of the mode-based DockPadding. The
        /// empty-panel fill, the document border and the splitter ghost also use them.
        /// </summary>
        protected int paddingLeft;
        protected int paddingTop;
        protected int paddingRight;
        protected int paddingBottom;

        //Indica quanto vai ser utilizado de abas para páginas
        private const int TabStripHeight = 26;
        //Altura do titulo do painel
        private int titleHeight = 16;

        /// <summary>
        /// Item positions matter: OnMenuOpening addresses items 2 to 6 by index, which matches the
        /// order SetupControls adds them: float, separatorItem, pin, the three option items, then
        /// close.
        /// </summary>
        private ContextMenuStrip contextMenu;
        private ToolStripItem floatItem;
        private ToolStripItem separatorItem;
        private ToolStripItem pinItem;
        private ToolStripItem firstOptionItem;
        private ToolStripItem secondOptionItem;
        private ToolStripItem thirdOptionItem;
        private ToolStripItem closeItem;
        /// <summary>
        /// Ticks every 20 ms while a slide runs; each tick moves slideOffset by 50 pixels.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer;
        private ToolTip toolTip;
        /// <summary>
        /// Tab whose window text is in the tooltip. OnMouseLeave resets it, so the tooltip is set
        /// again on the next hover.
        /// </summary>
        private DockContent hoveredTab;
        #endregion
        #endregion
        #endregion

        #region [CONSTRUTOR/DESTRUTOR/INICIALIZADOR]
        /// <summary>
        /// Registers the panel with the container so it is disposed with it. InitializeComponent
        /// must run before SetupControls, which fills the contextMenu created there.
        /// </summary>
        public DockHost(IContainer container) {
            container.Add(this);
            InitializeComponent();
            SetupControls();
        }
        public DockHost() {
            InitializeComponent();
            SetupControls();
        }
        //Corrige os problemas de inicialização do painel além de carregar os menus
        private void SetupControls() {
            layoutRefresher = new PaneEventHandler(TryDock);
            // Double buffering, with all painting done in WM_PAINT, keeps the custom tab and
            // caption drawing from flickering.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            titleHeight = 16;
            pinButton.Hide();
            pinButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pinButton.AddPaintHandler(new PaintEventHandler(PaintPinButton));
            pinButton.Click += new System.EventHandler(OnPinClick);
            pinButton.TooltipText = StringTable.asQ();
            Controls.Add(pinButton);

            menuButton.Hide();
            menuButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            menuButton.AddPaintHandler(new PaintEventHandler(PaintMenuButton));
            menuButton.Click += new System.EventHandler(OnMenuButtonClick);
            menuButton.TooltipText = StringTable.asq();
            Controls.Add(menuButton);

            closeButton.Hide();
            closeButton.SetPressedBorderColor(Color.Black);
            closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeButton.AddPaintHandler(new PaintEventHandler(PaintCloseButton));
            closeButton.Click += new System.EventHandler(OnCloseClick);
            closeButton.TooltipText = StringTable.asR();
            Controls.Add(closeButton);

            // Stays hidden until UpdateLayout shows it for a Left, Right, Top or Bottom dock.
            // Adding it to Controls leaves tabs untouched because the overrides exclude it.
            splitter.Hide();
            splitter.MouseDown += new MouseEventHandler(OnSplitterMouseDown);
            splitter.MouseMove += new MouseEventHandler(OnSplitterMouseMove);
            splitter.MouseUp += new MouseEventHandler(OnSplitterMouseUp);
            splitter.Paint += new PaintEventHandler(OnSplitterPaint);
            this.Controls.Add(this.splitter);

            // Items.Add returns the new item's index, which is used to read the item back and keep
            // it in a field. Each image is loaded from a resource stream, with black drawn as
            // transparent.
            floatItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.asr(), new Bitmap(new DockHelper().LoadResourceStream(StringTable.asS())), new System.EventHandler(FloatClick), DockingHost.DarkTheme))];
            floatItem.ImageTransparentColor = Color.Black;
            separatorItem = contextMenu.Items.Add(StringTable.fj());
            pinItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.ass(), new Bitmap(new DockHelper().LoadResourceStream(StringTable.asT())), new System.EventHandler(OnPinClick), DockingHost.DarkTheme))];
            pinItem.ImageTransparentColor = Color.Black;
            // A new panel is not detached, so the pin item starts enabled. OnMenuOpening
            // recomputes this item whenever the menu opens.
            pinItem.Enabled = !this.IsDetached();
            firstOptionItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.ast(), null, new System.EventHandler(ToggleFirstOption), DockingHost.DarkTheme))];
            firstOptionItem.ImageTransparentColor = Color.Black;
            secondOptionItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.asU(), null, new System.EventHandler(ToggleSecondOption), DockingHost.DarkTheme))];
            secondOptionItem.ImageTransparentColor = Color.Black;
            thirdOptionItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.asu(), null, new System.EventHandler(ToggleThirdOption), DockingHost.DarkTheme))];
            thirdOptionItem.ImageTransparentColor = Color.Black;
            closeItem = contextMenu.Items[contextMenu.Items.Add(new global::App.FileTree.MenuItem(StringTable.CachedString1017(), new Bitmap(new DockHelper().LoadResourceStream(StringTable.asV())), new System.EventHandler(ToggleClick), DockingHost.DarkTheme))];
            closeItem.ImageTransparentColor = Color.Black;
        }
        /// <summary>
        /// components owns the context menu, the timer and the tooltip made in InitializeComponent,
        /// so disposing it releases them with the panel.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the components container and the menu, timer and tooltip that SetupControls and
        /// the handlers rely on. The tooltip stays inactive until a tab is hovered.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            contextMenu = new ContextMenuStrip(components) { Name = StringTable.asv(), Size = new Size(64, 5) };
            contextMenu.Opening += new CancelEventHandler(OnMenuOpening);
            animationTimer = new System.Windows.Forms.Timer(components) { Interval = 20 };
            animationTimer.Tick += new System.EventHandler(OnAnimationTick);
            SuspendLayout();
            toolTip = new ToolTip(components) { Active = false, ShowAlways = true };
            BackColor = Color.Transparent;
            ResumeLayout(false);
        }
        #endregion
        #region [PROPRIEDADES]
        #region ESTADO DAS JANELAS
        /// <summary>
        /// True when every hosted window has AllowSplit set; with no tabs the loop does not run and
        /// the result is true. The next three methods repeat this pattern with AllowDocking,
        /// AllowDrag and NeverDock.
        /// </summary>
        internal bool AllTabsClosable() {
            foreach (object item in tabs) {
                if (!((DockContent)item).Window.AllowSplit) { return false; }
            }
            return true;
        }
        internal bool AllTabsFloatable() {
            foreach (object item in tabs) {
                if (!((DockContent)item).Window.AllowDocking) { return false; }
            }
            return true;
        }
        internal bool AllTabsDraggable() {
            foreach (object item in tabs) {
                if (!((DockContent)item).Window.AllowDrag) { return false; }
            }
            return true;
        }
        internal bool AllTabsPinnable() {
            foreach (object item in tabs) {
                if (!((DockContent)item).Window.NeverDock) { return false; }
            }
            return true;
        }
        //Indica que esse painel e o unico conteudo de uma janela flutuante
        private bool IsAloneInFloatWindow() {
            // The non-short-circuit & evaluates both operands. True for zero or one tab in a
            // FloatWindow; OnPaint then draws nothing, and UpdateLayout removes all DockPadding.
            return Parent is FloatWindow & tabs.Count < 2;
        }
        internal bool IsInFloatingWindow() {
            return Parent is FloatWindow;
        }
        /// <summary>
        /// ReadXml uses this to skip adding a loaded child panel that ended up with no tabs and no
        /// children.
        /// </summary>
        internal bool IsEmpty() {
            return tabs.Count == 0 & childPanels.Count == 0;
        }
        internal bool IsDetached() {
            return detached;
        }
        /// <summary>
        /// Has an effect only in the main docking tree: if RootPanel is not a DockingHost, nothing
        /// changes. Detaching takes the panel out of its parent and hands it to the DockingHost
        /// through SetPaneDock; re-attaching goes through CompleteSlideDock. An exception is
        /// reported and leaves detached false.
        /// </summary>
        internal void SetDetached(bool value) {
            try {
                if (!(RootPanel is DockingHost)) { return; }
                detached = value;
                DockHost top = this;
                // The loop climbs to the highest DockHost below the DockingHost, or below a
                // DisplayMode.Document parent. That panel's Dock is kept as the original side.
                for (; top.Parent != null; top = top.Parent as DockHost) {
                    if (top.Parent is DockingHost | !(top.Parent is DockHost) || (top.Parent as DockHost).Mode == DisplayMode.Document) {
                        break;
                    }
                }
                if (detached) {
                    DockHost parent = Parent as DockHost;
                    // TargetPanel is the parent the panel leaves. DropSide starts as this panel's
                    // own Dock, and OriginalSide is the Dock of the highest ancestor found by the
                    // loop above.
                    dropTarget = new DockDropTarget(RootPanel as DockingHost, parent, Dock, top.Dock);
                    // A Fill panel has no side of its own, so the first other child of TargetPanel
                    // decides: Left gives Right, Right gives Left, Top gives Bottom and Bottom
                    // gives Top. A first sibling docked Fill or None leaves Fill.
                    if (dropTarget.DropSide == DockStyle.Fill) {
                        foreach (DockHost sibling in dropTarget.TargetPanel.childPanels) {
                            if (sibling != this) {
                                if (sibling.Dock == DockStyle.Left) {
                                    // dropTarget is a field rather than a copy, so assigning
                                    // DropSide changes the stored struct.
                                    dropTarget.DropSide = DockStyle.Right;
                                    break;
                                }
                                if (sibling.Dock == DockStyle.Right) {
                                    dropTarget.DropSide = DockStyle.Left;
                                    break;
                                }
                                if (sibling.Dock == DockStyle.Top) {
                                    dropTarget.DropSide = DockStyle.Bottom;
                                    break;
                                }
                                if (sibling.Dock != DockStyle.Bottom) {
                                    break;
                                }
                                dropTarget.DropSide = DockStyle.Top;
                                break;
                            }
                        }
                    }
                    // Removing the panel fires the parent's OnControlRemoved, which drops it from
                    // childPanels. If only one child is left, that call also folds it into the
                    // parent.
                    dropTarget.TargetPanel.Controls.Remove(this);
                    Hide();
                    // A top ancestor docked Fill carries no direction, so the side computed above
                    // is passed instead.
                    if (dropTarget.OriginalSide == DockStyle.Fill) {
                        dropTarget.TargetHost.SetPaneDock(this, dropTarget.DropSide, true);
                    }
                    else {
                        dropTarget.TargetHost.SetPaneDock(this, dropTarget.OriginalSide, true);
                    }
                }
                else {
                    // A default dropTarget has a null TargetHost, so re-attaching a panel that was
                    // never detached only resets the flag.
                    if (dropTarget.TargetHost == null) {
                        detached = false;
                        return;
                    }
                    // Hands the panel back and re-docks it where it came from; see
                    // CompleteSlideDock.
                    CompleteSlideDock();
                }
                Invalidate();
            }
            catch (Exception ex) {
                // Errors go through DockHelper.ShowMainFormWithText (message first, then stack
                // trace) and are shown in a modal MessageDialog. Several methods below repeat this
                // reporting block.
                DockHelper.ShowMainFormWithText(true, StringTable.asW() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
                detached = false;
            }
        }
        public int GetSplitterWidth() {
            return splitterWidth;
        }
        public void SetSplitterWidth(int value) {
            splitterWidth = value;
        }
        public bool GetShowIcons() {
            return showIcons;
        }
        /// <summary>
        /// Takes effect at the next measure or paint; the setter does not invalidate.
        /// </summary>
        public void SetShowIcons(bool value) {
            showIcons = value;
        }
        #endregion
        #region PUBLICAS
        /// <summary>
        /// Indica a posição em que esse painel será restaurado
        /// </summary>
        [Browsable(false)]
        public virtual DockStyle RestoreDock {
            get { return restoreDock; }
            set { restoreDock = value; }
        }
        /// <summary>
        /// Indica a forma como esse painel será exibido dentro do Form principal
        /// </summary>
        [Browsable(false)]
        public virtual DisplayMode Mode {
            // The setter only stores the value. The layout follows at the next UpdateLayout, which
            // OnParentChanged and the ControlAdded and ControlRemoved overrides call.
            get { return displayMode; }
            set { displayMode = value; }
        }
        public int GetDockZone() {
            return dockZone;
        }
        public void SetDockZone(int value) {
            dockZone = value;
        }
        public virtual Form GetOwnerForm() {
            return ownerForm;
        }
        public virtual void SetOwnerForm(Form form) {
            ownerForm = form;
        }
        #endregion
        #region INTERNAS
        /// <summary>
        /// Janela ativa desse painel
        /// </summary>
        [Browsable(false)]
        internal DockContent ActiveTab {
            get { return activeTab; }
            // Assigning the current value returns at once, so reselecting the active tab raises no
            // events and does not repaint.
            set {
                if (activeTab == value) { return; }

                // The previous tab is hidden and told RaiseOpenClose(false) before the new one is shown.
                // Setting null only hides it.
                for (int index = 0; index < tabs.Count; index++) {
                    DockContent tab = tabs[index] as DockContent;
                    if (activeTab != null & tab != value) {
                        activeTab.Hide();
                        activeTab.RaiseOpenClose(false);
                    }
                }
                activeTab = value;
                if (activeTab != null) {
                    activeTab.Show();
                    activeTab.BringToFront();
                    activeTab.RaiseOpenClose(true);
                    // UpdateButtons shows the close and menu buttons when the new window allows
                    // closing. RefreshTabState(true) reapplies FloatWindow style and size limits
                    // when the panel floats.
                    UpdateButtons();
                    RefreshTabState(true);
                }
                // Also runs when the value is null, so clearing the active tab still repaints.
                Invalidate();
            }
        }
        /// <summary>
        /// Retorna o painel base da janela da aplicação
        /// </summary>
        [Browsable(false)]
        public DockHost RootPanel {
            // Climbs parents while they are DockHost or DockingHost. The result is a DockingHost
            // when the panel lives in the main docking tree, and the topmost DockHost under a
            // FloatWindow when it floats. SetDetached, DrawToolWindow and the splitter paint rely
            // on this.
            get {
                DockHost panel = this;
                while (panel.Parent is DockHost | panel.Parent is DockingHost) {
                    panel = panel.Parent as DockHost;
                }
                return panel;
            }
        }
        /// <summary>
        /// Indica quantas janelas estão abertas no momento
        /// </summary>
        [Browsable(false)]
        public int TabCount {
            get { return tabs.Count; }
        }
        #endregion
        #endregion

        #region [EVENTOS]
        /// <summary>
        /// Chooses one drawing path: an animation frame from the bitmaps, the hatched ghost,
        /// nothing for a lone panel in a FloatWindow, a grey fill for an empty panel, or the Docked
        /// or Document chrome. Outside those cases a Standalone panel gets only the base paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            //Essa Brush mostra uma imagem que simula a transparencia de algum item
            HatchBrush hatch = new HatchBrush(HatchStyle.Percent50, DockingHost.DarkTheme ? Color.White : Color.Black, Color.Transparent);
            Pen forePen = new Pen(DockingHost.DarkTheme ? Color.White : Color.Black);
            Pen backPen = new Pen(DockingHost.DarkTheme ? Color.Black : Color.White);
            // Scratch values passed by ref to the drawing helpers, which overwrite them; OnPaint
            // does not read them back.
            float left = 0;
            int offset = 0;
            int depth = 16;
            int baseline = 0;
            StringFormat format = StringFormat.GenericDefault;
            format.Trimming = StringTrimming.EllipsisCharacter;

            // During a slide the bitmaps replace all other drawing. targetSnapshot, when present,
            // is the backdrop at the origin, and snapshot is drawn at slideOffset, which
            // OnAnimationTick moves.
            if (isAnimating) {
                if (targetSnapshot != null) {
                    g.DrawImage(targetSnapshot, Point.Empty);
                }
                g.DrawImage(snapshot, slideOffset.X, slideOffset.Y);
                return;
            }
            if (isGhost) {
                g.FillRectangle(hatch, ClientRectangle);
            }
            else if (IsAloneInFloatWindow()) { return; }
            else if (tabs.Count == 0) {
                // The grey area uses only the padding fields, not DockPadding.
                Rectangle area = new Rectangle(paddingLeft, paddingTop, Width - paddingLeft - paddingRight, Height - paddingTop - paddingBottom);
                g.FillRectangle(SystemBrushes.ControlDark, area);
            }
            else if (displayMode == DisplayMode.Docked) {
                DrawToolWindow(g, forePen, backPen, ref left, ref offset, ref depth, ref baseline, format);
            }
            else if (displayMode == DisplayMode.Document) {
                DrawDocumentTabs(g, forePen, backPen, ref left, ref offset, ref depth, ref baseline, format);
            }
        }

        /// <summary>
        /// Draws the tab strip 26 pixels above the content and records each tab's hit rectangle in
        /// LayoutBounds. Drawing stops after the first tab that does not fit.
        /// </summary>
        private void DrawDocumentTabs(Graphics g, Pen forePen, Pen backPen, ref float left, ref int offset, ref int depth, ref int baseline, StringFormat format) {
            // For example, with the 23-pixel top padding UpdateLayout uses for DisplayMode.Document,
            // baseline is -3.
            baseline = DockPadding.Top - 26;
            BackColor = DockingHost.DarkTheme ? SystemColors.ControlDarkDark : SystemColors.Control;
            g.Clear(DockingHost.DarkTheme ? DockingHost.DarkBackground : SystemColors.Control);

            // Tab text is centred here and the alignment is set back to Near at the end, so later
            // users of the same format object get the default.
            format.Alignment = StringAlignment.Center;
            // This sets the field itself, so after one DisplayMode.Document paint, MeasureTab and
            // DrawToolWindow also stop adding icons for this panel.
            showIcons = false;

            //Constrói a borda de volta dos items
            if (!DockingHost.DarkTheme) {
                // Light theme only: a border inside the padding fields, and the line under the tab
                // strip at baseline + 22.
                g.DrawRectangle(SystemPens.ControlDark, paddingLeft, paddingTop, Width - 1 - paddingLeft - paddingRight, Height - 1 - paddingTop - paddingBottom);
                g.DrawLine(SystemPens.ControlDark, 1 + paddingLeft, baseline + 26 - 4, Width - 2 - paddingRight, baseline + 26 - 4);
            }

            // Tabs start 2 pixels right of the left DockPadding; with Document side padding 2 and
            // no extra padding that is x = 4. offset 6 puts each tab's top 6 pixels below
            // baseline. depth -17 makes the right edge reach down to baseline + 22.
            left = DockPadding.Left - 1 + 3;
            offset = 6;
            depth = -17;     //Tamanho da aresta

            Brush textBrush;
            Font font;
            // Keeps the tabs left of where UpdateLayout puts the menu and close buttons (32 and 18
            // pixels from the right). The extra 28 pixels are reserved only when the active window
            // allows closing.
            int limit = this.Width - 8;
            if (activeTab != null && activeTab.Window.AllowClose) { limit -= 28; }
            //Usado para calcular se os items estao cabendo na regiao
            tabsOverflow = false;
            g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, left, baseline + 26 - 4, Width, baseline + 26 - 4);
            for (int index = 0; index < tabs.Count; index++) {
                DockContent tab = tabs[index] as DockContent;
                // Tabs scrolled off to the left get empty bounds, so OnMouseDown and
                // HandleTabHover cannot hit them.
                if (index < firstVisibleTab) {
                    tab.LayoutBounds = RectangleF.Empty;
                    continue;
                }

                font = new Font(Font, FontStyle.Bold);
                // With fit true, MeasureTab caps the width at an equal share of limit. For
                // example, limit 400, side padding 2 and three tabs: (400 - 2 - 2 + 2 - 8) / 3 =
                // 130.
                SizeF size = MeasureTab(tab, g, true, font, limit);

                // A tab reaching limit - 2 is narrowed to end there and marks overflow. The loop
                // stops after drawing it.
                if (left + (int)size.Width >= limit - 2) {
                    tabsOverflow = true;
                    size.Width = limit - left - 2;
                }

                //Geometria do desenho
                GraphicsPath outline = new GraphicsPath();
                // The outline runs down the right edge, along the top, and down a slanted left
                // edge to baseline + 23. Each tab is therefore drawn 6 pixels wider than its
                // measured width and overlaps the next one, which starts at left + size.Width.
                outline.AddLine(left + size.Width + 6, baseline + offset + 2, left + size.Width + 6, baseline + offset - depth - 1);
                outline.AddLine(left + size.Width + 6, baseline + offset + 2, left + size.Width + 4, baseline + offset);
                outline.AddLine(left + size.Width + 4, baseline + offset, left + 18, baseline + offset);
                outline.AddLine(left + 18, baseline + offset, left + 13, baseline + offset + 3);
                outline.AddLine(left, baseline + 26 - 3, left + 14, baseline + offset + 3);

                //O objeto "area" e para retangular a regiao que a aba ocupa
                GraphicsPath area = outline.Clone() as GraphicsPath;
                // Closing the bottom edge gives a filled shape, whose bounds become the tab's hit
                // rectangle for the mouse handlers.
                area.AddLine(left, baseline + 26 - 3, left + size.Width + 6, baseline + 26 - 3);
                tab.LayoutBounds = area.GetBounds();

                //Desenho de fundo da aba
                if (tab == activeTab) {
                    g.FillPath(new SolidBrush(DockingHost.DarkTheme ? Color.Black : Color.White), area);
                }
                else {
                    g.FillPath(DockingHost.DarkTheme ? SystemBrushes.ControlDarkDark : SystemBrushes.Control, area);
                }
                g.DrawPath(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, outline);

                //Desenho de apagamento das linhas de borda
                g.FillRectangle(DockingHost.DarkTheme ? Brushes.Black : Brushes.White, left, baseline + 26 - 3, Width, 1);
                g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, left, baseline + 26 - 1, Width, baseline + 26 - 1);

                //Texto de aba
                if (tab == activeTab && ContainsFocus) { font = new Font(Font, FontStyle.Bold); }
                else { font = new Font(Font, FontStyle.Regular); }
                textBrush = new SolidBrush(DockingHost.DarkTheme ? Color.White : Color.Black);
                // The active tab is bold only while focus is inside the panel, but MeasureTab
                // measured bold, so regular text has spare room. The text box starts 12 pixels
                // into the tab and is centred in a 24-pixel band that begins 3 pixels above the
                // tab's top.
                RectangleF textBounds = new RectangleF(left + 12, baseline + offset - 3 + (24 - size.Height) / 2, size.Width - 10, size.Height);
                g.TextRenderingHint = Font.Name.Equals(StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                g.DrawString(tab.Window.TabText, font, textBrush, textBounds, format);

                // Truncating the width to an integer keeps tab positions on whole pixels.
                left += (int)size.Width;
                //SE O ULTIMO ITEM NAO COUBER NO ESPACO CONSIDERA-SE QUE NO MOMENTO NENHUM OUTRO CONSEGUE SER PLOTADO
                if (tabsOverflow) { break; }
            }
            //Caso seja necessário módulos de avanço e retrocesso de aba
            if (tabsOverflow) {
                // Covers the strip from limit to the right edge, under the buttons. Scrolling
                // right stays enabled while firstVisibleTab is below the last index.
                g.FillRectangle(DockingHost.DarkTheme ? SystemBrushes.ControlDarkDark : SystemBrushes.Control, limit, baseline + 4, Width - 2 - limit, 18);
                if (firstVisibleTab < tabs.Count - 1) { scrollRightButton.Enabled = true; }
                else { scrollRightButton.Enabled = false; }
            }
            else {
                scrollRightButton.Enabled = false;
            }

            format.Alignment = StringAlignment.Near;
        }
        /// <summary>
        /// Draws the Docked look. A caption bar fills the top DockPadding, except inside a
        /// FloatWindow. A frame surrounds the content. With several tabs and no detachment, a tab
        /// strip fills the bottom 26 pixels UpdateLayout reserved, and each tab's LayoutBounds is
        /// stored for hit testing.
        /// </summary>
        private void DrawToolWindow(Graphics g, Pen forePen, Pen backPen, ref float left, ref int offset, ref int depth, ref int baseline, StringFormat format) {
            Brush textBrush;
            // Width of the framed area: client width minus side padding, plus 2. For example, 300
            // wide with side padding 1 gives 300.
            int width = Width - DockPadding.Left - DockPadding.Right + 2;
            float textHeight = 0f;

            // Caption top. With top padding equal to titleHeight this is 0; for a Bottom-docked
            // panel UpdateLayout adds the splitter width, making it 4.
            baseline = DockPadding.Top - titleHeight;
            BackColor = DockingHost.DarkTheme ? DockingHost.DarkBackground : SystemColors.Control;
            g.Clear(DockingHost.DarkTheme ? Color.Black : Color.White);

            //NÃO desenha o titulo e o botão de menu quando esse painel estiver aberto dentro de uma janela flutuante
            if (!IsInFloatingWindow()) {
                // While focus is inside the panel, the caption and the three buttons take the
                // active-caption colours; otherwise they take the darker control colours. The
                // buttons are invalidated so they repaint in the new colours.
                if (ContainsFocus) {
                    // depth arrives as 16 from OnPaint, so the bar is baseline + 16 high; with
                    // baseline 0 that equals the caption height.
                    g.FillRectangle(DockingHost.DarkTheme ? SystemBrushes.WindowText : SystemBrushes.ActiveCaption, DockPadding.Left - 1, baseline, width, baseline + depth);  //Fundo do Titulo
                    textBrush = DockingHost.DarkTheme ? SystemBrushes.Control : SystemBrushes.ActiveCaptionText;

                    pinButton.BackColor = menuButton.BackColor = closeButton.BackColor = DockingHost.DarkTheme ? SystemColors.WindowText : SystemColors.ActiveCaption;
                    pinButton.ForeColor = menuButton.ForeColor = closeButton.ForeColor = DockingHost.DarkTheme ? SystemColors.Control : SystemColors.ActiveCaptionText;
                }
                else {
                    //Titulo
                    g.FillRectangle(DockingHost.DarkTheme ? new SolidBrush(DockingHost.DarkBorder) : SystemBrushes.ControlDark, DockPadding.Left - 1, baseline, width, baseline + depth);  //Fundo do Titulo
                    textBrush = DockingHost.DarkTheme ? SystemBrushes.ControlDarkDark : SystemBrushes.Control;

                    pinButton.BackColor = menuButton.BackColor = closeButton.BackColor = DockingHost.DarkTheme ? DockingHost.DarkBorder : SystemColors.ControlDark;
                    pinButton.ForeColor = menuButton.ForeColor = closeButton.ForeColor = DockingHost.DarkTheme ? SystemColors.Control : SystemColors.Control;
                }
                closeButton.Invalidate();
                menuButton.Invalidate();
                pinButton.Invalidate();

                if (activeTab != null) {
                    textHeight = g.MeasureString(activeTab.Window.Text, Font).Height;
                    g.TextRenderingHint = Font.Name.Equals(StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    // The title is centred vertically in titleHeight and stops 46 pixels short of
                    // the right, clear of the three 15-pixel button slots.
                    g.DrawString(activeTab.Window.Text, Font, textBrush, new RectangleF(DockPadding.Left - 1 + 2, baseline + (titleHeight - textHeight) / 2, width - 46, textHeight), format);
                }
            }

            //Borda de Titulo
            g.DrawRectangle(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, DockPadding.Left - 1, baseline + titleHeight - 1, width - 1, Height - DockPadding.Top - DockPadding.Bottom + 1);

            //Barra de paginas do painel
            if (tabs.Count > 1 & !detached) {
                DockHost root = RootPanel;
                // The gradient is defined over the root panel's rectangle shifted into this
                // panel's coordinates. Strips in different panels therefore show pieces of one
                // continuous gradient across the window.
                Rectangle rootBounds = root.RectangleToScreen(root.ClientRectangle);
                Rectangle bounds = RectangleToScreen(ClientRectangle);

                rootBounds.X -= bounds.X;
                rootBounds.Y -= bounds.Y;
                // The strip is 23 pixels high and starts 3 pixels below the content bottom. For
                // example, Height 300 and bottom padding 26 give y = 277.
                Rectangle strip = new Rectangle(DockPadding.Left - 1, Height - DockPadding.Bottom + 3, width + 1, 23);
                LinearGradientBrush gradient = new LinearGradientBrush(rootBounds, DockingHost.DarkTheme ? SystemColors.ControlDarkDark : SystemColors.Control, DockingHost.DarkTheme ? DockingHost.DarkBackground : Color.White, LinearGradientMode.Horizontal);

                g.FillRectangle(gradient, strip);   //Constroi a barra de paginas
                g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, DockPadding.Left - 1, Height - DockPadding.Bottom + 3, width - 1, Height - DockPadding.Bottom + 3);

                left = DockPadding.Left - 1 + 4;
                // offset is the tabs' bottom line, Height - DockPadding.Bottom + 24; with Height
                // 300 and bottom 26 that is 298, and tabs rise depth (21) pixels from it.
                offset = Height - DockPadding.Bottom - 2 + 26;
                depth = 21;

                foreach (DockContent tab in tabs) {
                    // Measured against the full panel width, so each tab is capped at an equal
                    // share of that width minus the padding.
                    SizeF size = MeasureTab(tab, g, true, Font, Width);
                    // The hit rectangle is 22 pixels high, inset one pixel on each side; with the
                    // numbers above it spans y 276 to 298.
                    tab.LayoutBounds = new Rectangle((int)left + 1, Height - DockPadding.Bottom + 2, (int)size.Width - 2, 22);

                    int right = (int)(left + size.Width) - 1;

                    if (tab == activeTab) {
                        g.FillRectangle(new SolidBrush(DockingHost.DarkTheme ? Color.Black : Color.White), tab.LayoutBounds);
                        g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, right, offset - 2, right, offset - depth);
                        g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, left + 2, offset, right - 2, offset);
                        g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, left, offset - 2, left, offset - depth);
                        g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, left, offset - 2, left + 2, offset);
                        g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, right, offset - 2, right - 2, offset);
                        textBrush = new SolidBrush(DockingHost.DarkTheme ? Color.White : Color.Black);
                    }
                    else {
                        // A divider follows an inactive tab unless the next tab is the active one,
                        // which draws its own frame, or it is the last tab.
                        int next = tabs.IndexOf(tab) + 1;
                        if (!(next == tabs.IndexOf(activeTab)) & !(next == tabs.Count)) {
                            g.DrawLine(DockingHost.DarkTheme ? SystemPens.ControlDarkDark : SystemPens.ControlDark, right - 2, offset - 4, right - 2, offset - depth + 3);
                        }
                        textBrush = new SolidBrush(DockingHost.DarkTheme ? Color.White : Color.FromArgb(64, 64, 64));
                    }

                    // Centres the text vertically on offset - 10, 3 pixels in from the tab's left.
                    RectangleF textBounds = new RectangleF(left + 3, offset + 2 + (-24 - size.Height) / 2, size.Width - 6, size.Height);

                    //Desenha o icone do formulario associado
                    if (showIcons && tab.Window.Icon != null) {
                        try {
                            using (Icon icon = new Icon(tab.Window.Icon, 16, 16))
                                g.DrawIcon(icon, new Rectangle((int)textBounds.X + 1, offset + 2 + -20, 16, 16));
                        }
                        catch (Exception ex) {
                            DockHelper.ShowMainFormWithText(true, StringTable.asX() + ex.Message);
                            DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                        }
                        // Shifted and narrowed by text height + 3, the same allowance MeasureTab
                        // added for the icon. This happens even when drawing the icon failed and
                        // was only logged.
                        textBounds.Offset(size.Height + 3, 0);
                        textBounds.Width -= size.Height + 3;
                    }

                    g.TextRenderingHint = Font.Name.Equals(StringTable.EQ(), StringComparison.OrdinalIgnoreCase) ? TextRenderingHint.AntiAlias : TextRenderingHint.ClearTypeGridFit;
                    g.DrawString(tab.Window.TabText, Font, textBrush, textBounds, format);
                    left += (int)size.Width;
                }
            }
        }
        /// <summary>
        /// The width is the text width plus 12 for a bold font or 6 otherwise, plus the icon
        /// allowance when icons are shown. With fit set, it is capped at the given width minus
        /// padding and 8, divided by the tab count. OnPaint draws tabs only when tabs.Count is not
        /// zero, so the division has a nonzero divisor there.
        /// </summary>
        private SizeF MeasureTab(DockContent tab, Graphics g, bool fit, Font font, int width) {
            SizeF size = g.MeasureString(tab.Window.TabText, font);
            if (font.Bold) {
                size.Width += 12;
            }
            else {
                size.Width += 6;
            }
            if (showIcons && tab.Window.Icon != null) {
                size.Width += size.Height + 3;
            }

            if (size.Width > (width - DockPadding.Left - DockPadding.Right + 2 - 8) / tabs.Count & fit) {
                size.Width = (width - DockPadding.Left - DockPadding.Right + 2 - 8) / tabs.Count;
            }

            return size;
        }

        //Evento acionado ao focar sobre o painel
        protected override void OnEnter(System.EventArgs e) {
            base.OnEnter(e);
            // Re-raises open for the active tab, or inside a FloatWindow refreshes the window's
            // style and size limits. This is skipped during AttachTab and AttachPanel. The repaint
            // switches the caption to its focused colours.
            if (activeTab != null && !isAttaching && tabs.Count != 0) {
                if (TopLevelControl is FloatWindow)
                    RefreshTabState(true);
                else
                    activeTab.RaiseOpenClose(true);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Mirrors OnEnter with RaiseOpenClose(false). The repaint restores the unfocused caption
        /// colours.
        /// </summary>
        protected override void OnLeave(System.EventArgs e) {
            base.OnLeave(e);
            if (activeTab != null && !isAttaching) {
                activeTab.RaiseOpenClose(false);
            }
            this.Invalidate();
        }

        /// <summary>
        /// The chrome is drawn from the current Width and Height, so every size change repaints.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e) {
            base.OnSizeChanged(e);
            Invalidate();
        }

        //Pintura do controle que redimensiona o Panel
        private void OnSplitterPaint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            DockHost root = RootPanel;
            // Uses the same root-relative gradient as the tab strip, so the splitter lines up with
            // it.
            Rectangle rootBounds = root.RectangleToScreen(root.ClientRectangle);
            Rectangle bounds = splitter.RectangleToScreen(splitter.ClientRectangle);
            rootBounds.X -= bounds.X; rootBounds.Y -= bounds.Y;
            LinearGradientBrush gradient = new LinearGradientBrush(rootBounds, DockingHost.DarkTheme ? SystemColors.ControlDarkDark : SystemColors.Control, DockingHost.DarkTheme ? Color.Black : Color.White, LinearGradientMode.Horizontal);
            g.FillRectangle(gradient, splitter.ClientRectangle);
        }
        #endregion

        #region [METODOS]
        #region PUBLICOS
        /// <summary>
        /// Indica se a posição atual do parametro é válida para esse painel
        /// </summary>
        /// <param name="point">Posição do Mouse para exibição do painel</param>
        protected bool ContainsScreenPoint(Point point) {
            try {
                Rectangle bounds = RectangleToScreen(ClientRectangle);
                // Inside a FloatWindow the window's bounds are used instead, which are already in
                // screen coordinates and include the window frame.
                if (IsInFloatingWindow()) { bounds = Parent.Bounds; }
                return bounds.Contains(point);
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.asx() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
                return false;
            }
        }
        /// <summary>
        /// Maps a screen point to a drop target. Inside DockPadding, a point within dockZone of an
        /// edge yields a new, unparented DockHost docked to that side. The edges are checked Left,
        /// Right, Top, Bottom, so a corner goes to Left or Right. The placeholder has the dragged
        /// size, capped at half this panel; other inner points give null.
        /// </summary>
        internal DockHost CreateDockPlaceholder(Size size, DisplayMode mode, Point point) {
            Rectangle bounds = RectangleToScreen(ClientRectangle);
            Rectangle inner = new Rectangle(bounds.Left + DockPadding.Left, bounds.Top + DockPadding.Top, bounds.Width - DockPadding.Left - DockPadding.Right, bounds.Height - DockPadding.Top - DockPadding.Bottom);
            if (inner.Contains(point)) {
                DockHost placeholder = null;
                // For example, with dockZone 20, a panel 600 wide and a dragged window 400 wide, a
                // point 12 pixels from the inner left gives a Left placeholder of width min(400,
                // 300) = 300.
                if (point.X - inner.Left <= dockZone) {
                    placeholder = new DockHost() { Mode = mode, Dock = DockStyle.Left };
                    if (size.Width > Width / 2)
                        placeholder.Width = Width / 2;
                    else
                        placeholder.Width = size.Width;
                    placeholder.Height = Height;
                    // Locations are screen coordinates taken from bounds. AttachPanel copies them
                    // to the panel that takes the placeholder's place.
                    placeholder.Location = new Point(bounds.X, bounds.Y);
                }
                else if (inner.Right - point.X <= dockZone) {
                    placeholder = new DockHost() { Mode = mode, Dock = DockStyle.Right };
                    if (size.Width > Width / 2)
                        placeholder.Width = Width / 2;
                    else
                        placeholder.Width = size.Width;
                    placeholder.Height = Height;
                    placeholder.Location = new Point(bounds.X + Width - placeholder.Width, bounds.Y);
                }
                else if (point.Y - inner.Top <= dockZone) {
                    placeholder = new DockHost() { Mode = mode, Dock = DockStyle.Top };
                    if (size.Height > Height / 2)
                        placeholder.Height = Height / 2;
                    else
                        placeholder.Height = size.Height;
                    placeholder.Width = Width;
                    placeholder.Location = new Point(bounds.X, bounds.Y);
                }
                else if (inner.Bottom - point.Y <= dockZone) {
                    placeholder = new DockHost() { Mode = mode, Dock = DockStyle.Bottom };
                    if (size.Height > Height / 2)
                        placeholder.Height = Height / 2;
                    else
                        placeholder.Height = size.Height;
                    placeholder.Width = Width;
                    placeholder.Location = new Point(bounds.X, bounds.Y + Height - placeholder.Height);
                }
                return placeholder;
            }
            //Caso seja uma janela flutuante e esteja pairando no item que o contem retorna o proprio painel
            if (IsInFloatingWindow()) {
                if ((Parent as FloatWindow).Bounds.Contains(point) & displayMode == mode) {
                    return this;
                }
            }
            //Caso esteja no range de gerenciamento desse painel
            if (bounds.Contains(point)) {
                //Caso esteja na aba de gerenciamento de janelas
                if (point.Y <= bounds.Top + DockPadding.Top && displayMode == mode) {
                    // The top padding band (caption or document tab strip) accepts same-mode
                    // content as extra tabs. The Fill anchor from GetDockAnchor lands here.
                    return this;
                }
                //Caso o Mouse esteja no rodape do painel - Usado na aba de gerenciamento de janelas
                if (displayMode == mode
                    && displayMode == DisplayMode.Docked
                    && tabs.Count > 1
                    && point.Y > bounds.Top + Height - DockPadding.Bottom) {
                    // A Docked panel with several tabs also accepts same-mode content over its
                    // bottom tab strip.
                    return this;
                }
            }
            return null;   //Indica que o evento nao pertence a esse painel
        }
        /// <summary>
        /// Abre e ativa o formulario de indice passado
        /// </summary>
        /// <param name="index">Indice da janela a ser aberta</param>
        public void SelectTab(int index) {
            try {
                // An index outside the list makes ArrayList throw, which the catch reports; a null
                // entry is skipped.
                if (tabs[index] != null) {
                    ActiveTab = tabs[index] as DockContent;
                }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.asY() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        /// <summary>
        /// Redesenha o painel caso a janela passada como parâmetro pertença a ele
        /// </summary>
        /// <param name="tab">Janela a ser atualizada</param>
        public void RefreshTab(DockContent tab) {
            try {
                if (tabs != null && tab != null) {
                    if (tabs.Contains(tab) == false) { return; }
                    Invalidate();
                }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.asy() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        /// <summary>
        /// Exibe a janela passada como parâmetro
        /// </summary>
        /// <param name="tab">Janela a ser exibida</param>
        public void ActivateTab(DockContent tab) {
            try {
                if (tabs != null && tab != null) {
                    // A tab belonging to another panel is ignored.
                    if (tabs.Contains(tab) == false) { return; }
                    ActiveTab = tab;
                }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.asY() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Redimenciona o painel de acordo com o tamanho da janela
        /// </summary>
        /// <param name="resize">Indica se a janela flutuante deve ser redimensionada</param>
        internal void RefreshTabState(bool resize) {
            // Does nothing until the panel has a top-level control and an active tab. In a
            // FloatWindow it applies the active window's style and, when resize is set, the limits
            // from ApplySizeLimits; elsewhere it only repaints. A detached panel also repaints the
            // DockingHost that holds it.
            if (TopLevelControl == null || activeTab == null) { return; }
            DockForm form = activeTab.Window;

            if (TopLevelControl is FloatWindow) {
                FloatWindow window = TopLevelControl as FloatWindow;

                form.ApplyFloatWindowStyle(window);

                //Redimensiona o form ao primeiro nivel de pai titulo
                if (resize) { ApplySizeLimits(window); }
            }
            else {
                Invalidate();
            }

            if (detached) { dropTarget.TargetHost.Invalidate(); }
        }
        /// <summary>
        /// Redimenciona o Form se baseando nas janelas do painel
        /// </summary>
        /// <param name="window">Form Pai</param>
        internal void ApplySizeLimits(FloatWindow window) {
            // The minimum is the largest non-empty MinimumContentSize over all tabs, plus this panel's padding. An
            // empty result removes the limit.
            Size minimum = Size.Empty;
            // The maximum is the smallest non-empty MaximumContentSize in each dimension. A value
            // of 0 means none yet, so the first tab that sets one wins. For example, (800, 600)
            // and (640, 700) give (640, 600).
            Size maximum = Size.Empty;
            // The minimum is taken per dimension, so minimums (200, 0) and (150, 120) give (200,
            // 120).
            foreach (DockContent tab in tabs) {
                if (!tab.MinimumContentSize.IsEmpty) {
                    if (tab.MinimumContentSize.Width > minimum.Width) minimum.Width = tab.MinimumContentSize.Width;
                    if (tab.MinimumContentSize.Height > minimum.Height) minimum.Height = tab.MinimumContentSize.Height;
                }
                if (!tab.MaximumContentSize.IsEmpty) {
                    if (maximum.Width == 0 || tab.MaximumContentSize.Width < maximum.Width) maximum.Width = tab.MaximumContentSize.Width;
                    if (maximum.Height == 0 || tab.MaximumContentSize.Height < maximum.Height) maximum.Height = tab.MaximumContentSize.Height;
                }
            }
            try {
                // Padding (not DockPadding) is added on both axes. Size.Empty removes the window's
                // limit.
                Size padding = new Size(Padding.Left + Padding.Right, Padding.Top + Padding.Bottom);
                if (minimum.IsEmpty)
                    window.MinimumSize = Size.Empty;
                else
                    window.MinimumSize = Size.Add(minimum, padding);

                if (maximum.IsEmpty)
                    window.MaximumSize = Size.Empty;
                else
                    window.MaximumSize = Size.Add(maximum, padding);
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.asZ() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        #endregion
        #region E/S
        #region CONJUNTO DE PAINEIS (EVENTOS DO CONTAINER/CONTROL)
        /// <summary>
        /// While isLoading is true, controls are only recorded in childPanels or tabs, with no
        /// layout, activation or base call. Otherwise a new tab becomes active and the layout is
        /// redone, and a button refreshes visibility and layout. A child panel that is not a ghost
        /// is listed; the splitter and ghosts stay out of both lists.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e) {
            if (isLoading) {
                if (e.Control is DockHost) {
                    childPanels.Add(e.Control);
                    return;
                }
                if (e.Control is DockContent) {
                    tabs.Add(e.Control);
                }
                return;
            }
            if (e.Control is DockContent && e.Control != splitter) {
                //Adiciona o conteudo de Janela a colecao
                tabs.Add(e.Control);
                UpdateButtons();
                // The ActiveTab setter shows the new tab and hides the previous one, so the most
                // recently added tab is the visible one.
                ActiveTab = e.Control as DockContent;
                UpdateLayout();
            }
            else if (e.Control is HoverButton) {
                if (tabs.Count > 0) {
                    UpdateButtons();
                }
                else {
                    HideButtons();
                }
                UpdateLayout();
            }
            else if (e.Control is DockHost && !(e.Control as DockHost).isGhost) {
                childPanels.Add(e.Control);
            }

            base.OnControlAdded(e);
            this.Invalidate();
        }
        /// <summary>
        /// While isRemoving is true, removals only update the lists and return early. That skips
        /// the fold below, the reactivation and base.OnControlRemoved. CloseContents, TryDock and
        /// the fold itself set the flag so that moving controls out does not reshape the tree
        /// halfway.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e) {
            if (isRemoving) {
                if (e.Control is DockHost) {
                    childPanels.Remove(e.Control);
                    return;
                }
                if (e.Control is DockContent) {
                    tabs.Remove(e.Control);
                }
                return;
            }
            if (e.Control is DockContent && e.Control != splitter) {
                //Remove o conteudo de Janela da colecao
                tabs.Remove(e.Control);
                if (tabs.Count == 0) {
                    HideButtons();
                }
                else {
                    UpdateButtons();
                }
                UpdateLayout();
            }
            else if (e.Control is DockHost) {
                // Ghosts were never listed, so removing one changes nothing here.
                if ((e.Control as DockHost).isGhost) { return; }
                childPanels.Remove(e.Control);
                //Se tiver apenas um sub-painel move os items dele para esse painel
                if (childPanels.Count == 1) {
                    //Painel que ficara com os items de tras
                    DockHost child = childPanels[0] as DockHost;
                    // The child has isRemoving set, so as AddRange below moves its children and
                    // tabs out, its own handler only updates its lists and does not reshape
                    // itself. For example, when panel A leaves a parent split into A and B, B's
                    // content moves up into the parent and B is disposed.
                    child.isRemoving = true;

                    //Remove o sub-painel desse painel
                    Controls.Remove(child);

                    //Atualiza o painel com os detalhes do sub-painel
                    Mode = child.Mode;
                    // Mode was copied just above; removeWhenEmpty also follows the surviving
                    // child, so the merged panel keeps that child's removal rule.
                    removeWhenEmpty = child.removeWhenEmpty;
                    //Adiciona os items novamente ao painel
                    Controls.AddRange(child.childPanels.ToArray(typeof(DockHost)) as DockHost[]);
                    Controls.AddRange(child.tabs.ToArray(typeof(DockContent)) as DockContent[]);

                    //Dispensa o Panel de sua depedencia
                    child.Dispose(); child = null;

                    //Atualiza os controles
                    UpdateLayout();
                }
            }

            // After a removal outside isRemoving, the last remaining tab becomes active, so
            // removing the visible tab brings another one forward.
            if (tabs.Count > 0) {
                ActiveTab = tabs[tabs.Count - 1] as DockContent;
            }

            base.OnControlRemoved(e);
            this.Invalidate();
        }
        /// <summary>
        /// Atualiza os controles desse painel como base no status interno da apresentação
        /// </summary>
        internal void UpdateLayout() {
            // Recomputes DockPadding, places the splitter and buttons, then lays out the children.
            // Docked outside a FloatWindow: top titleHeight, bottom 26 with several tabs and no
            // detachment (else 1), sides 1; inside a FloatWindow the top is 1. Document: top 23,
            // bottom 2, sides 2. An empty, removable panel gets none. The padding fields are added
            // on top.
            int top = 0;
            int bottom = 0;
            int side = 0;

            // A FloatWindow holding only this panel with at most one tab shows bare content with
            // no padding or splitter. The early return also skips the buttons and the child
            // panels.
            if (IsAloneInFloatWindow()) {
                DockPadding.All = 0;
                splitter.Hide();
                this.Invalidate();
                return;
            }

            if (tabs.Count != 0 | !removeWhenEmpty) {
                if (displayMode == DisplayMode.Docked) {
                    if (IsInFloatingWindow()) { top = 1; }
                    else {
                        top = titleHeight;
                    }
                    if (tabs.Count > 1 & !detached) { bottom = 26; }
                    else { bottom = 1; }
                    side = 1;
                }
                else if (displayMode == DisplayMode.Document) {
                    top = 23; bottom = 2; side = 2;
                }
            }
            this.DockPadding.Top = top + paddingTop;
            this.DockPadding.Bottom = bottom + paddingBottom;
            this.DockPadding.Right = side + paddingRight;
            this.DockPadding.Left = side + paddingLeft;
            // The splitter sits on the edge facing the rest of the parent, and its width is added
            // to that side's padding. For example, a Left panel 200 wide, Docked with three tabs
            // and splitterWidth 4, gets padding Left 1, Right 5, Top 16, Bottom 26, with the
            // splitter at x = 196.
            switch (Dock) {
                case DockStyle.Left:
                    this.DockPadding.Right += splitterWidth;
                    splitter.Height = Height;
                    splitter.Width = splitterWidth;
                    splitter.Location = new Point(Width - splitterWidth, 0);
                    splitter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    splitter.Cursor = Cursors.VSplit;
                    splitter.Show();
                    break;
                case DockStyle.Right:
                    this.DockPadding.Left += splitterWidth;
                    splitter.Height = Height;
                    splitter.Width = splitterWidth;
                    splitter.Location = new Point(0, 0);
                    splitter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                    splitter.Cursor = Cursors.VSplit;
                    splitter.Show();
                    break;

                case DockStyle.Top:
                    this.DockPadding.Bottom += splitterWidth;
                    splitter.Height = splitterWidth;
                    splitter.Width = Width;
                    splitter.Location = new Point(0, Height - splitterWidth);
                    splitter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    splitter.Cursor = Cursors.HSplit;
                    splitter.Show();
                    break;
                case DockStyle.Bottom:
                    this.DockPadding.Top += splitterWidth;
                    splitter.Height = splitterWidth;
                    splitter.Width = Width;
                    splitter.Location = new Point(0, 0);
                    splitter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    splitter.Cursor = Cursors.HSplit;
                    splitter.Show();
                    break;

                case DockStyle.Fill:
                    splitter.Hide();
                    break;
                default:
                    splitter.Hide();
                    break;
            }

            //Atualiza os botoes de controle e de fechamento
            if (displayMode == DisplayMode.Document) {
                menuButton.Size = closeButton.Size = new Size(14, 13);
                menuButton.ForeColor = closeButton.ForeColor = DockingHost.DarkTheme ? SystemColors.HighlightText : SystemColors.ControlText;
                menuButton.BackColor = closeButton.BackColor = DockingHost.DarkTheme ? DockingHost.DarkBackground : SystemColors.Control;
                closeButton.SetNormalBorderColor(Color.White);
                menuButton.SetNormalBorderColor(Color.White);
                closeButton.SetPressedBorderColor(Color.Gray);
                menuButton.SetPressedBorderColor(Color.Gray);
                Color hoverColor = DockingHost.DarkTheme ? Color.FromArgb(50, 10, 36, 106) : SystemColors.Control;
                closeButton.SetHoverBackColor(hoverColor);
                menuButton.SetHoverBackColor(hoverColor);

                // Document buttons sit in the top tab strip. With top padding 23, y is 23 - 26 + 7
                // = 4; close is 18 and menu 32 pixels from the right edge.
                closeButton.Location = new Point(Width - 18 - paddingRight, this.DockPadding.Top - 26 + 7);

                scrollRightButton.Hide();
                scrollLeftButton.Hide();

                menuButton.Location = new Point(Width - 18 - 14 - paddingRight, this.DockPadding.Top - 26 + 7);
                pinButton.Hide();
            }
            else if (displayMode == DisplayMode.Docked) {
                pinButton.Size = menuButton.Size = new Size(14, 13);
                pinButton.ForeColor = menuButton.ForeColor = closeButton.ForeColor = SystemColors.HighlightText;
                pinButton.BackColor = menuButton.BackColor = closeButton.BackColor = SystemColors.ControlDarkDark;
                closeButton.SetNormalBorderColor(Color.White);
                menuButton.SetNormalBorderColor(Color.White);
                pinButton.SetNormalBorderColor(Color.White);
                closeButton.SetPressedBorderColor(Color.Gray);
                menuButton.SetPressedBorderColor(Color.Gray);
                pinButton.SetPressedBorderColor(Color.Gray);

                // The pin button appears only for a window with NeverDock. Its tooltip takes one
                // StringTable text while the panel is attached, not floating, and the root allows
                // drops, and the other text otherwise. These are the two cases OnPinClick tells
                // apart.
                if (activeTab?.Window?.NeverDock ?? false) {
                    string tooltip;
                    if (!IsDetached() && !(TopLevelControl is FloatWindow) && !((RootPanel as DockingHost)?.AllowDrop == false))
                        tooltip = StringTable.asQ();
                    else
                        tooltip = StringTable.asz();
                    pinButton.TooltipText = tooltip;
                    pinButton.Show();
                }
                else
                    pinButton.Hide();

                // From the right: close, pin, then menu, each 15 pixels apart. y is 2 pixels below
                // the caption top, which is 2 when the top padding is just titleHeight.
                menuButton.Location = new Point(Width - DockPadding.Right - 15 - 15 - 15, DockPadding.Top - titleHeight + 2);
                pinButton.Location = new Point(Width - DockPadding.Right - 15 - 15, DockPadding.Top - titleHeight + 2);

                closeButton.Size = new Size(14, 13);
                closeButton.Location = new Point(Width - DockPadding.Right - 15, DockPadding.Top - titleHeight + 2);
            }
            Invalidate();

            // Children are laid out after this panel, so the whole subtree follows a change made
            // at any level.
            foreach (object child in childPanels) {
                ((DockHost)child).UpdateLayout();
            }
        }

        /// <summary>
        /// Remove o sub-painel desse painel
        /// </summary>
        /// <param name="panel">Item</param>
        protected void RemoveChildPanel(DockHost panel) {
            // Removing from Controls first lets OnControlRemoved update childPanels, and fold a
            // lone survivor, before the panel is disposed. A panel that is not a direct child is
            // ignored.
            if (Controls.Contains(panel)) {
                Controls.Remove(panel);
                panel.Dispose();
            }
        }
        /// <summary>
        /// Searches depth-first in childPanels order for the first panel with no child panels whose
        /// mode matches and that is not the excluded one. Returns null when none is found. A panel
        /// with children is never returned itself.
        /// </summary>
        public DockHost FindPanelByLayout(DisplayMode mode, DockHost excluded) {
            DockHost found = null;
            foreach (object child in childPanels) {
                found = ((DockHost)child).FindPanelByLayout(mode, excluded);
                if (found != null) { return found; }
            }
            if (childPanels.Count == 0 && displayMode == mode && this != excluded) { found = this; }
            return found;
        }
        /// <summary>
        /// Adds this panel's own tabs if it has any, otherwise those of its children in order. A
        /// panel holding both contributes only its own tabs.
        /// </summary>
        internal void CollectTabs(ArrayList list) {
            if (tabs.Count > 0) {
                foreach (DockContent tab in tabs) {
                    list.Add(tab);
                }
            }
            else {
                foreach (object child in childPanels) {
                    ((DockHost)child).CollectTabs(list);
                }
            }
        }
        #endregion
        #region INTERNO
        //Verifica a exibicao dos botoes de controle da janela
        private void UpdateButtons() {
            // The close and menu buttons follow the active window's AllowClose. Here the pin
            // button shows for any Docked panel; UpdateLayout applies the narrower NeverDock rule
            // when it runs.
            if (activeTab != null && activeTab.Window.AllowClose) { closeButton.Show(); }
            else { closeButton.Hide(); }

            if (activeTab != null && activeTab.Window.AllowClose) { menuButton.Show(); }
            else { menuButton.Hide(); }

            if (displayMode == DisplayMode.Docked) { pinButton.Show(); }
            else {
                pinButton.Hide();
            }
        }
        //Esconde os botoes de controle da janela
        private void HideButtons() {
            // Used when the panel has no tabs; the scroll buttons are hidden too.
            closeButton.Hide();
            pinButton.Hide();
            menuButton.Hide();
            scrollLeftButton.Hide();
            scrollRightButton.Hide();
        }

        //Esconde todos os objetos e dispensa esse painel de seu container
        public void CloseContents() {
            // With child panels, each child is closed recursively. With several tabs, only the
            // active tab closes, and only if its window allows it. Otherwise all tabs close. A
            // window with ShowCloseButton is detached and marked not open instead of closed. The
            // panel is then removed if it is empty.
            DockContent tab = null;
            if (childPanels.Count > 0) {
                //Informa que a ordem de remocao vem do PAI - Impedindo a remocao do painel atual
                isRemoving = true;
                //Remove todos os paineis filhos de forma individual
                while (childPanels.Count > 0) {
                    // An emptied child normally removes itself through RemoveChildPanel, which
                    // drops it from childPanels while isRemoving is set here. The explicit removal
                    // below covers a child that stays, for example one with removeWhenEmpty false;
                    // without it the loop would not end.
                    DockHost child = childPanels[0] as DockHost;
                    child.isRemoving = true;
                    // Assigning the field instead of ActiveTab skips the hide and RaiseOpenClose
                    // calls for the child's tab.
                    child.activeTab = null;

                    child.CloseContents();

                    if (childPanels.Contains(child)) {
                        childPanels.Remove(child);
                    }
                }
                //Informa que a ordem de remocao acabou - retorna aos nivel padrao de remocao do painel
                isRemoving = false;
            }
            else if (tabs.Count > 1 & activeTab != null) {
                // A window that does not allow closing ends the whole call, and the panel stays as
                // it is.
                if (!activeTab.Window.AllowClose) { return; }
                tab = activeTab;
                if (tab.Window.ShowCloseButton) {
                    DetachContent(tab.Window);
                    tab.Window.IsOpen = false;
                }
                else {
                    tab.Window.Close();
                }
            }
            else {
                //Fecha todas as janelas de uma vez
                ArrayList contents = new ArrayList();
                // Closing a window changes tabs through OnControlRemoved, so the loop runs over a
                // copy.
                contents.AddRange(tabs);

                foreach (DockContent content in contents) {
                    if (content.Window.ShowCloseButton) {
                        DetachContent(content.Window);
                        content.Window.IsOpen = false;
                    }
                    else {
                        content.Window.Close();
                    }
                }

                if (tabs.Count == 0) { tabs.Clear(); }
            }
            // A detached panel is handed back to the DockingHost with Fill instead of being
            // removed from a parent panel.
            if (tabs.Count == 0 & childPanels.Count == 0 & removeWhenEmpty) {
                //Remove o proprio painel caso não haja mais paineis dentro
                if (detached) {
                    dropTarget.TargetHost.SetPaneDock(this, DockStyle.Fill, false);
                    return;
                }
                if (Parent is DockHost) {
                    (Parent as DockHost).RemoveChildPanel(this);
                }
            }
        }
        #endregion
        #region EVENTOS DE CAMPO
        private void OnCloseClick(object sender, System.EventArgs e) {
            CloseContents();
        }

        private void OnScrollLeftClick(object sender, System.EventArgs e) {
            // Moves the first visible document tab one step left; the next paint recomputes
            // LayoutBounds from firstVisibleTab.
            firstVisibleTab--;
            if (firstVisibleTab == 0) {
                scrollLeftButton.Enabled = false;
            }
            this.Invalidate();
        }
        private void OnScrollRightClick(object sender, System.EventArgs e) {
            // Disables at the last index, so one tab stays visible.
            firstVisibleTab++;
            if (firstVisibleTab > 0) {
                scrollLeftButton.Enabled = true;
            }
            if (firstVisibleTab == tabs.Count - 1) {
                scrollRightButton.Enabled = false;
            }
            this.Invalidate();
        }
        private void OnMenuButtonClick(object sender, System.EventArgs e) {
            // Setting dragSource to the panel makes the Float item float the whole panel rather
            // than one tab.
            dragSource = this;
            contextMenu.Show(Control.MousePosition);
        }
        private void OnPinClick(object sender, System.EventArgs e) {
            // Floats when the panel is detached, sits in a FloatWindow, or the root disallows
            // drops; a detached panel first goes back to the DockingHost with Fill. Otherwise it
            // toggles detachment.
            if (detached || TopLevelControl is FloatWindow || (RootPanel as DockingHost)?.AllowDrop == false) {
                dragSource = this;
                if (detached) {
                    dropTarget.TargetHost.SetPaneDock(this, DockStyle.Fill, false);
                }
                StartFloating();
                return;
            }
            SetDetached(!detached);
        }

        private void PaintCloseButton(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Pen pen = new Pen(closeButton.ForeColor);
            // The centre comes from menuButton, which UpdateLayout gives the same 14 by 13 size as
            // closeButton, so it is (7, 6). Each stroke of the cross is drawn twice, one pixel
            // apart, to make it thicker.
            int centerX = menuButton.Width >> 1;
            int centerY = menuButton.Height >> 1;
            g.DrawLine(pen, centerX - 3, centerY + 3, centerX + 3, centerY - 3);
            g.DrawLine(pen, centerX - 4, centerY + 3, centerX + 2, centerY - 3);
            g.DrawLine(pen, centerX - 3, centerY - 3, centerX + 3, centerY + 3);
            g.DrawLine(pen, centerX - 4, centerY - 3, centerX + 2, centerY + 3);
        }
        private void PaintScrollLeft(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Pen pen = new Pen(scrollLeftButton.ForeColor);
            int shiftX = 0;
            int shiftY = 0;
            // Pressing shifts the arrow one pixel down and right; a disabled button shows only the
            // outline.
            if (scrollLeftButton.GetIsPressed()) { shiftX = 1; shiftY = 1; }
            GraphicsPath arrow = new GraphicsPath();
            arrow.AddLine(shiftX + 4, shiftY + 6, shiftX + 8, shiftY + 2);
            arrow.AddLine(shiftX + 8, shiftY + 2, shiftX + 8, shiftY + 10);
            arrow.AddLine(shiftX + 8, shiftY + 10, shiftX + 4, shiftY + 6);
            g.DrawPath(pen, arrow);
            if (scrollLeftButton.Enabled) {
                g.FillPath(new SolidBrush(pen.Color), arrow);
            }
        }

        private void PaintScrollRight(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Pen pen = new Pen(scrollRightButton.ForeColor);
            int shiftX = 0;
            int shiftY = 0;
            if (scrollRightButton.GetIsPressed()) { shiftX = 1; shiftY = 1; }
            GraphicsPath arrow = new GraphicsPath();
            arrow.AddLine(shiftX + 4, shiftY + 2, shiftX + 4, shiftY + 10);
            arrow.AddLine(shiftX + 4, shiftY + 10, shiftX + 8, shiftY + 6);
            arrow.AddLine(shiftX + 8, shiftY + 6, shiftX + 4, shiftY + 2);
            g.DrawPath(pen, arrow);
            if (scrollRightButton.Enabled) {
                g.FillPath(new SolidBrush(pen.Color), arrow);
            }
        }
        private void PaintMenuButton(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Pen pen = new Pen(menuButton.ForeColor);
            int centerX = menuButton.Width >> 1;
            int centerY = menuButton.Height >> 1;
            GraphicsPath arrow = new GraphicsPath();
            // A small downward triangle just below the centre, filled when the button is enabled.
            arrow.AddLine(centerX - 3, centerY + 1, centerX + 2, centerY + 1);
            arrow.AddLine(centerX + 2, centerY + 1, centerX - 0.5f, centerY + 3);
            arrow.AddLine(centerX - 0.5f, centerY + 3, centerX - 3, centerY + 1);
            g.DrawPath(pen, arrow);
            if (menuButton.Enabled) {
                g.FillPath(new SolidBrush(pen.Color), arrow);
            }
        }
        private void PaintPinButton(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            Pen pen = new Pen(menuButton.ForeColor);
            int centerX = (menuButton.Width >> 1) - 1;
            int centerY = menuButton.Height >> 1;
            g.TranslateTransform(centerX, centerY);
            // The pin shape is rotated 90 degrees when the panel is detached or floating, so its
            // orientation shows which action OnPinClick will take.
            if (detached || TopLevelControl is FloatWindow) {
                g.RotateTransform(90);
            }
            g.DrawLine(pen, -3, 1, 3, 1);
            g.DrawLine(pen, -2, -4, 2, -4);
            g.DrawLine(pen, 0, 2, 0, 4);
            g.DrawLine(pen, -2, -3, -2, 0);
            g.DrawLine(pen, 1, -3, 1, 0);
            g.DrawLine(pen, 2, -3, 2, 0);
        }
        #endregion
        #region RELACIONADOS AO CONTROLE DO PROJETO
        /// <summary>
        /// Ajusta a posição do formulario dentro de um espaço válido
        /// </summary>
        /// <param name="source">Objeto que esta sendo acoplado</param>
        /// <param name="e">Parametros do acoplamento</param>
        public bool TryDock(object source, PaneEventArgs e) {
            // Returns true when the event was already handled or this panel took it, including
            // when an error was reported. Returns false when the panel declines, so other panels
            // can try.
            if (e.GetHandled()) { return true; }
            try {
                // `&` binds tighter than `|`, so this rejects when any one of these holds: the
                // source mode is Standalone; it is Document while this panel is Docked; this panel
                // has children and e.GetDropped() is false; the source is this panel's own top-level
                // window; this panel is detached; or the top-level control is hidden and the
                // source is a FloatWindow. Every operand is evaluated, because `|` does not
                // short-circuit.
                if (e.GetSource() == DisplayMode.Standalone | e.GetSource() == DisplayMode.Document & displayMode == DisplayMode.Docked | childPanels.Count > 0 & !e.GetDropped() | source == TopLevelControl | detached | TopLevelControl?.Visible == false & source is FloatWindow) {
                    return false;
                }
                // | binds tighter than &&, so when the top-level control is a FloatWindow the
                // panel declines while that window is moving, has docking off, or is hidden.
                if (TopLevelControl is FloatWindow && (TopLevelControl as FloatWindow).GetIsMoving() | !(TopLevelControl as FloatWindow).GetIsDockEnabled() | !(TopLevelControl as FloatWindow).Visible) { return false; }
                if (!ContainsScreenPoint(e.GetPosition())) {
                    return false;
                }
                // When DockingHost.FindToolWindowAt reports a different float window at the point,
                // this panel declines the drop.
                if (TopLevelControl is FloatWindow) {
                    FloatWindow window = DockingHost.FindToolWindowAt(e.GetPosition(), 1);
                    if (!(window == TopLevelControl) & window != null) {
                        return false;
                    }
                }

                // While ShowPreview runs, a form other than the main form is made an owned form of
                // the first open form; it is released right afterwards.
                if (Application.OpenForms.Count > 0 && FindForm() != DockHelper.GetMainForm())
                    Application.OpenForms[0].AddOwnedForm(FindForm());
                DockingHost.ShowPreview(this, e);
                if (Application.OpenForms.Count > 0 && FindForm() != DockHelper.GetMainForm())
                    Application.OpenForms[0].RemoveOwnedForm(FindForm());
                // GetHandled is read again because ShowPreview receives the same arguments and
                // runs between the two checks.
                if (e.GetHandled()) { return false; }

                // The dragged object's size seeds the placeholder. An unknown source gives
                // Size.Empty, which yields a zero-width or zero-height side placeholder.
                Size size = Size.Empty;
                if (source is FloatWindow) { size = (source as FloatWindow).Size; }
                else if (source is DockHost) { size = (source as DockHost).Size; }
                else if (source is DockForm) { size = (source as DockForm).Size; }
                e.SetTarget(CreateDockPlaceholder(size, e.GetSource(), e.GetPosition()));

                if (e.GetTarget() == null) {
                    return false;
                }
                // Later TryDock calls with these arguments return at their first line.
                e.SetHandled(true);

                // Without CanDock only the target and Handled are set, and nothing is attached.
                if (e.GetCanDock()) {
                    //Caso para passagem de um form solitario para o compartilhado precisa ser instanciado
                    //um painel temporario com o conteudo do painel atual
                    if (!childPanels.Contains(e.GetTarget()) & e.GetTarget() != this) {
                        // A new side placeholder needs a sibling. The current tabs, and the
                        // children when there are two or more, move into a holder docked Fill, so
                        // this panel holds the holder plus the placeholder. The holder inherits
                        // removeWhenEmpty, and this panel becomes removable once empty.
                        DockHost holder = new DockHost() { removeWhenEmpty = removeWhenEmpty };
                        holder.SetDockZone(dockZone);
                        removeWhenEmpty = true;
                        DockContent current = ActiveTab;
                        // Moving each tab fires this panel's OnControlRemoved. The saved active
                        // tab is then restored on the holder.
                        holder.Controls.AddRange(tabs.ToArray(typeof(DockContent)) as DockContent[]);
                        holder.ActiveTab = current;
                        holder.Mode = displayMode;
                        if (childPanels.Count > 1) {
                            //Adiciona todos os paineis DESSE painel ao painel temporario
                            isRemoving = true;
                            // isRemoving stops this panel from folding while its children are
                            // moved out one by one.
                            holder.Controls.AddRange(childPanels.ToArray(typeof(DockHost)) as DockHost[]);
                            isRemoving = false;
                        }
                        // The holder is added after it is filled. Adding it fires the holder's
                        // OnParentChanged, which runs its UpdateLayout.
                        Controls.Add(holder);
                        holder.Dock = DockStyle.Fill;
                    }
                    // A single form joins through its DockContent; a FloatWindow or panel joins as
                    // a whole panel.
                    if (source is DockForm) {
                        AttachTab((source as DockForm).Content, e.GetTarget());
                    }
                    else {
                        DockHost panel = null;
                        if (source is FloatWindow) { panel = (source as FloatWindow).GetDockContainer(); }
                        else if (source is DockHost) { panel = source as DockHost; }
                        AttachPanel(panel, e.GetTarget());
                    }

                    if (TopLevelControl != null)
                        TopLevelControl.BringToFront();
                    if (TopLevelControl != null)
                        TopLevelControl.Invalidate(true);
                }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTA() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            return true;
        }
        internal void AttachTab(DockContent tab, DockHost target) {
            // Target is this panel: the tab becomes one more tab. Target is a new placeholder: the
            // tab goes into it and the placeholder is added as a child, which OnControlAdded lists
            // in childPanels.
            if (tab == null | target == null) { return; }
            try {
                isAttaching = true;
                if (target == this) {
                    this.Controls.Add(tab);
                }
                else {
                    target.Controls.Add(tab);
                    this.Controls.Add(target);
                }
                isAttaching = false;
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTa() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        internal void AttachPanel(DockHost panel, DockHost target) {
            // When joining this panel, the dragged panel's tabs (its own, or its children's when
            // it has none, via CollectTabs) are moved in. When joining a placeholder, the dragged
            // panel takes the placeholder's location, size and Dock and is added in its place; the
            // placeholder itself is not added.
            if (panel == null | target == null) { return; }
            try {
                isAttaching = true;
                if (target == this) {
                    ArrayList contents = new ArrayList();
                    panel.CollectTabs(contents);

                    this.Controls.AddRange(contents.ToArray(typeof(DockContent)) as DockContent[]);
                    UpdateLayout();
                }
                else {
                    panel.Location = target.Location;
                    panel.Size = target.Size;
                    panel.Dock = target.Dock;

                    this.Controls.Add(panel);
                }
                isAttaching = false;
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTB() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        /// <summary>
        /// The main window's document area, where the catalogs are docked.
        /// </summary>
        public static DockHost MainPanel {
            // Static shortcut that reads fenbeTix.fenbeTix.documentHost.DockArea; it does not
            // depend on the instance.
            get { return fenbeTix.fenbeTix.documentHost.DockArea; }
        }
        /// <summary>
        /// The window shown in the pane that DockContent fills (GetTopPanel), or null when that
        /// pane holds none.
        /// </summary>
        public DockContent ActiveContent {
            get { return GetTopPanel()?.ActiveTab; }
        }
        public bool AddContent(DockForm form, DockStyle dock) {
            return DockContent(form, dock);
        }
        /// <summary>
        /// This panel when it holds windows, otherwise null.
        /// </summary>
        public DockHost GetHost() {
            return tabs.Count != 0 ? this : null;
        }
        /// <summary>
        /// Retorna o primeiro painel sem sub-paineis
        /// </summary>
        /// <returns>Painel encontrado</returns>
        public DockHost GetTopPanel() {
            // Follows the first child at each level, so the result is the first leaf in
            // childPanels order. An error is reported and gives null.
            try {
                if (childPanels.Count > 0) {
                    return (childPanels[0] as DockHost).GetTopPanel();
                }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTb() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
                return null;
            }
            return this;
        }

        /// <summary>
        /// Docks a form from code by simulating a drop. It delegates down the first child at each
        /// level, shows the form if it is closed, converts the side to a screen point with
        /// GetDockAnchor, and runs TryDock with the preview suppressed. Returns
        /// form.IsNestedInPane, or false for DockStyle.None or an error.
        /// </summary>
        public bool DockContent(DockForm form, DockStyle dock) {
            try {
                Point point = Point.Empty;

                if (childPanels.Count > 0) {
                    return (childPanels[0] as DockHost).DockContent(form, dock);
                }
                //Exibe a janela antes de atracar
                if (!form.IsOpen) {
                    // ShowAfterFloat is false only around this Show and is set back to true
                    // afterwards.
                    form.ShowAfterFloat = false;
                    form.Show();
                    form.ShowAfterFloat = true;
                }
                if (form.ParentHost != null) { form.RegisterWithHost(); }
                if (dock == DockStyle.None) {
                    return false;
                }

                point = GetDockAnchor(dock);
                // SetPreviewSuppressed(true) and SetPreviewSuppressed(false) bracket the synthetic
                // TryDock call.
                DockingHost.SetPreviewSuppressed(true);
                TryDock(form, new PaneEventArgs(point, form.WindowType, true));
                DockingHost.SetPreviewSuppressed(false);
                return form.IsNestedInPane;
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTC() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
            return false;
        }
        //Retorna as cordenadas abstratas para insercao de um form no espaco do painel de destino
        internal Point GetDockAnchor(DockStyle dock) {
            // Produces a point that CreateDockPlaceholder maps back to the same side: half a
            // dockZone inside the inner edge, centred along it. For example, bounds left 100, left
            // padding 1 and dockZone 20 give x = 111, 10 pixels inside the 20-pixel zone. Fill
            // aims at the middle of the top padding band, where the panel takes content as a tab.
            // None gives Point.Empty.
            Point point = Point.Empty;
            Rectangle bounds = RectangleToScreen(ClientRectangle);
            switch (dock) {
                case DockStyle.Left:
                    point = new Point(bounds.Left + DockPadding.Left + dockZone / 2, bounds.Top + bounds.Height / 2);
                    break;
                case DockStyle.Right:
                    point = new Point(bounds.Left + bounds.Width - DockPadding.Right - dockZone / 2, bounds.Top + bounds.Height / 2);
                    break;
                case DockStyle.Top:
                    point = new Point(bounds.Left + bounds.Width / 2, bounds.Top + DockPadding.Top + dockZone / 2);
                    break;
                case DockStyle.Bottom:
                    point = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height - DockPadding.Bottom - dockZone / 2);
                    break;
                case DockStyle.Fill:
                    // Inside a FloatWindow the window's bounds replace the panel's, as in
                    // ContainsScreenPoint.
                    if (IsInFloatingWindow()) { bounds = Parent.Bounds; }
                    point = new Point(bounds.Left + bounds.Width / 2, bounds.Top + DockPadding.Top / 2);
                    break;
            }
            return point;
        }

        /// <summary>
        /// Remove a janela desse painel
        /// </summary>
        /// <param name="form">Janela a ser removida</param>
        internal bool DetachContent(DockForm form) {
            // Returns whether the content was in this panel. The empty-panel check runs even when
            // it was not. An empty, removable panel is removed from its parent panel or closes its
            // FloatWindow.
            bool removed = false;
            if (Controls.Contains(form.Content)) {
                Controls.Remove(form.Content);
                removed = true;
            }
            if (tabs.Count == 0 & childPanels.Count == 0 & removeWhenEmpty) {
                //Remove o proprio painel caso não haja mais paineis dentro
                if (Parent is DockHost) {
                    (Parent as DockHost).RemoveChildPanel(this);
                }
                else if (Parent is FloatWindow) {
                    (Parent as FloatWindow).Close();
                }
            }
            return removed;
        }
        #endregion
        #region TECLADO
        /// <summary>
        /// Responsável pelo evento de controle das teclas que foram pressionadas para o sistema de janelas
        /// </summary>
        /// <param name="sender">objeto do evento</param>
        /// <param name="e">objeto de parâmetros do evento</param>
        public void ForwardKeyDown(object sender, KeyEventArgs e) {
            try {
                // Passes the key to the child panel holding focus, recursively. A panel with no
                // focused child passes it to its own active window.
                foreach (DockHost child in childPanels) {
                    if (child.ContainsFocus) {
                        child.ForwardKeyDown(sender, e);
                        return;
                    }
                }
                if (activeTab != null) { activeTab.Window.ForwardKeyDown(e); }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTc() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Responsável pelo evento de controle das teclas que foram soltas para o sistema do painel atual
        /// </summary>
        /// <param name="sender">objeto do evento</param>
        /// <param name="e">objeto de parâmetros do evento</param>
        public void ForwardKeyUp(object sender, KeyEventArgs e) {
            try {
                // Unlike ForwardKeyDown, the loop breaks instead of returning, so after a focused
                // child has handled it this panel's own active window also receives the key-up.
                foreach (DockHost child in childPanels) {
                    if (child.ContainsFocus) {
                        child.ForwardKeyUp(sender, e);
                        break;
                    }
                }
                if (activeTab != null) { activeTab.Window.ForwardKeyUp(e); }
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTD() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// OVERRIDE utilizado para indentificar as teclas pressionada antes mesmo do repasse ao evento KeyDown
        /// </summary>
        /// <param name="keyData">Tecla correspondente</param>
        /// <returns>Indica se foi ok</returns>
        protected override bool IsInputKey(Keys keyData) {
            // Treating every key as an input key delivers arrows, Tab and similar keys to KeyDown
            // instead of using them for focus navigation.
            return true;
        }
        /// <summary>
        /// Evento de dimencionamento do painel em resposta a tela de origem
        /// </summary>
        /// <param name="e">Lista de parametros do evento</param>
        protected override void OnResize(EventArgs e) {
            //Caso a Janela nao esteja minimizada ajusta os sub-paineis
            if (FindForm() != null && FindForm().WindowState == FormWindowState.Normal) {
                // Acts only in the Normal window state. A Fill child under 50 pixels wide or high,
                // but not 0, makes later Left/Right or Top/Bottom siblings in childPanels absorb
                // this panel's size change. For example, a Fill child 30 wide followed by a Left
                // child: growing from 600 to 700 widens the Left child by 100.
                bool narrow = false, shallow = false;
                foreach (DockHost child in childPanels) {
                    if (child.Dock == DockStyle.Fill) {
                        narrow = child.Width != 0 && child.Width < 50;
                        shallow = child.Height != 0 && child.Height < 50;
                    }
                    else if (child.Dock == DockStyle.Left || child.Dock == DockStyle.Right) {
                        if (narrow) { child.Width += Width - lastSize.Width; }
                    }
                    else if (child.Dock == DockStyle.Top || child.Dock == DockStyle.Bottom) {
                        if (shallow) { child.Height += Height - lastSize.Height; }
                    }
                }
                // Updated only here, so size changes made while minimized or maximized are counted
                // in the next Normal delta.
                lastSize = Size;
            }
            base.OnResize(e);
        }

        protected override void OnParentChanged(EventArgs e) {
            // Every parent change runs UpdateLayout and updates the DockingHost registry: the
            // panel is registered when it has a parent and unregistered when it has none.
            UpdateLayout();
            //Caso exista um pai adiciona o painel ao gerenciador de formularios
            if (Parent != null)
                DockingHost.RegisterPane(this);
            else    //Caso contrario remove o mesmo do gerenciador
                DockingHost.UnregisterPane(this);

            base.OnParentChanged(e);
        }
        #endregion
        #region ANIMACAO HANDYDOCK
        //Carrega a imagem do painel e inicia a animacao de retracao
        internal void BeginSlideIn() {
            //Carrega a imagem original do painel
            snapshot = new Bitmap(Width, Height);
            // Captures the panel as it looks now and hides the child controls so only the bitmap
            // paints, then starts the outgoing slide. With DockingHost.HasChanges off,
            // EndSlide(true) hides the panel at once.
            DrawToBitmap(snapshot, ClientRectangle);

            isAnimating = true;
            slidingIn = false;  //Informa que vai ser uma animacao de ocultacao/retracao do painel
            slideOffset = Point.Empty;
            foreach (Control control in Controls) {
                control.Hide();
            }
            Show();         //Mostra o painel principal
            BringToFront();  //Coloca o painel no topo dos demais componentes do Form principal
            Invalidate();   //Redesenha o painel para concluir a aplicacao do bitmap
            if (DockingHost.HasChanges) {
                animationTimer.Start();     //Inicia a animacao caso o usuario solicite a mesma
            }
            else {
                EndSlide(true);      //Finaliza apenas o Hide() de transicao de imagem do painel sem animacao
            }
        }

        //Carrega a imagem do painel e inicia a animacao de retracao
        internal void BeginSlideOut() {
            //Carrega a imagem original do painel
            snapshot = new Bitmap(Width, Height);
            // Same steps as BeginSlideIn.
            DrawToBitmap(snapshot, ClientRectangle);
            isAnimating = true;
            slidingIn = false;  //Informa que vai ser uma animacao de ocultacao/retracao do painel
            slideOffset = Point.Empty;
            foreach (Control control in Controls) {
                control.Hide();
            }
            Show();         //Mostra o painel principal
            BringToFront();  //Coloca o painel no topo dos demais componentes do Form principal
            Invalidate();   //Redesenha o painel para concluir a aplicacao do bitmap

            if (DockingHost.HasChanges) { animationTimer.Start(); }       //Inicia a animacao caso o usuario solicite a mesma
            else { EndSlide(true); }     //Finaliza apenas o Hide() de transicao de imagem do painel sem animacao
        }

        internal void BeginSlideSwap() {
            //Carrega a imagem original do painel
            snapshot = new Bitmap(Width, Height);
            // Incoming slide. snapshot is the panel itself, and targetSnapshot is the DockingHost
            // image cropped at this panel's Left, Top and size; OnPaint uses it as the backdrop
            // while snapshot moves in.
            DrawToBitmap(snapshot, ClientRectangle);

            //Carrega a imagem do painel destino
            Bitmap hostImage = new Bitmap(dropTarget.TargetHost.Width, dropTarget.TargetHost.Height);
            targetSnapshot = new Bitmap(Width, Height);  //Imagem para painel destino
            Rectangle hostBounds = dropTarget.TargetHost.ClientRectangle;
            dropTarget.TargetHost.DrawToBitmap(hostImage, hostBounds);
            Graphics g = Graphics.FromImage(targetSnapshot);
            g.DrawImage(hostImage, 0, 0, new Rectangle(this.Left, this.Top, this.Width, this.Height), GraphicsUnit.Pixel);    //Recorta a regiao do painel na imagem do destino
            g.Dispose();

            isAnimating = true;
            slidingIn = true;   //Informa que vai ser uma animacao de exibicao do painel
            slideOffset = Point.Empty;

            foreach (Control control in Controls) {
                control.Hide();
            }
            Show();         //Mostra o painel principal
            BringToFront();  //Coloca o painel no topo dos demais componentes do Form principal

            // The start offset puts the snapshot one full panel size outside on DropSide, for
            // example -Width for Left; OnAnimationTick moves it back toward 0.
            if (DockingHost.HasChanges) {
                switch (dropTarget.DropSide) {
                    case DockStyle.Left:
                        slideOffset.X = -Width; break;
                    case DockStyle.Right:
                        slideOffset.X = Width; break;
                    case DockStyle.Top:
                        slideOffset.Y = -Height; break;
                    case DockStyle.Bottom:
                        slideOffset.Y = Height; break;
                }
                Invalidate();   //Redesenha o painel para concluir a aplicacao do bitmap
                animationTimer.Start();           //Inicia a animacao caso o usuario solicite a mesma
            }
            else {
                EndSlide(false);     //Finaliza sem animacao
            }
        }

        private void OnAnimationTick(object sender, System.EventArgs e) {
            // Each tick moves the snapshot 50 pixels. An incoming slide ends once the next step
            // would reach 0. For example, Width 230 from Left goes -230, -180, -130, -80, -30,
            // then EndSlide(false) shows the real controls in place. DropSide Fill ends at the
            // first tick.
            if (slidingIn) {
                switch (dropTarget.DropSide) {
                    case DockStyle.Left:
                        if (slideOffset.X + 50 >= 0) {
                            EndSlide(false);
                            return;
                        }
                        slideOffset.X += 50;
                        break;
                    case DockStyle.Right:
                        if (slideOffset.X - 50 <= 0) {
                            EndSlide(false);
                            return;
                        }
                        slideOffset.X -= 50;
                        break;
                    case DockStyle.Top:
                        if (slideOffset.Y + 50 >= 0) {
                            EndSlide(false);
                            return;
                        }
                        slideOffset.Y += 50;
                        break;
                    case DockStyle.Bottom:
                        if (slideOffset.Y - 50 <= 0) {
                            EndSlide(false);
                            return;
                        }
                        slideOffset.Y -= 50;
                        break;
                    case DockStyle.Fill:
                        EndSlide(false);
                        return;
                }
            }
            else {
                // Outgoing: moves away toward DropSide until the next step would pass a full panel
                // size, then EndSlide(true) hides the panel.
                switch (dropTarget.DropSide) {
                    case DockStyle.Left:
                        if (slideOffset.X - 50 <= -Width) {
                            EndSlide(true);
                            return;
                        }
                        slideOffset.X -= 50;
                        break;
                    case DockStyle.Right:
                        if (slideOffset.X + 50 >= Width) {
                            EndSlide(true);
                            return;
                        }
                        slideOffset.X += 50;
                        break;
                    case DockStyle.Top:
                        if (slideOffset.Y - 50 <= -Height) {
                            EndSlide(true);
                            return;
                        }
                        slideOffset.Y -= 50;
                        break;
                    case DockStyle.Bottom:
                        if (slideOffset.Y + 50 >= Height) {
                            EndSlide(true);
                            return;
                        }
                        slideOffset.Y += 50;
                        break;
                    case DockStyle.Fill:
                        EndSlide(true);
                        return;
                }
            }
            Invalidate();
        }
        internal void EndSlide(bool hide) {
            // Clears the animation flag and DockingHost.mouseHeld, shows the other controls but
            // only the active tab, and stops the timer. With hide, the panel hides,
            // ClearActivePane is called on the DockingHost and both bitmaps are disposed.
            // Otherwise the panel comes forward with focus, its buttons are refreshed, and the
            // bitmaps are kept.
            isAnimating = DockingHost.mouseHeld = false;
            if (hide) { Hide(); }   //Caso de retracao oculta o painel
            foreach (Control control in Controls) {
                if (!(control is DockContent) | control == activeTab) {
                    control.Show();
                }
            }

            animationTimer.Stop();
            if (hide) {
                dropTarget.TargetHost?.ClearActivePane();

                //Libera os bitmaps de animacao do painel
                if (snapshot != null) { snapshot.Dispose(); snapshot = null; }
                if (targetSnapshot != null) { targetSnapshot.Dispose(); targetSnapshot = null; }
            }
            else {
                BringToFront();
                Focus();
                UpdateButtons();      //Chama a aplicacao dos Items no painel
                Invalidate();   //Redesenha o painel para concluir a aplicacao do bitmap
            }
        }

        internal void CompleteSlideDock() {
            // Hands the panel back from the DockingHost, then re-docks it with a synthetic drop.
            // SetDropped(true) lets TryDock accept even when the target already has child panels,
            // which it otherwise refuses.
            dropTarget.TargetHost.SetPaneDock(this, dropTarget.OriginalSide, false);

            PaneEventArgs args;
            // Goes into TargetPanel on DropSide when that panel is neither the root nor undocked;
            // otherwise into the DockingHost on OriginalSide.
            if (!(dropTarget.TargetPanel.RootPanel == dropTarget.TargetPanel) & dropTarget.TargetPanel.Dock != DockStyle.None) {
                args = new PaneEventArgs(dropTarget.TargetPanel.GetDockAnchor(dropTarget.DropSide), Mode, true);
                args.SetDropped(true);

                DockingHost.SetPreviewSuppressed(true);
                dropTarget.TargetPanel.TryDock(this, args);
                DockingHost.SetPreviewSuppressed(false);
            }
            else {
                //Caso o painel destino seja o painel base
                PaneEventArgs hostArgs = new PaneEventArgs(((DockHost)dropTarget.TargetHost).GetDockAnchor(dropTarget.OriginalSide), Mode, true);
                hostArgs.SetDropped(true);

                DockingHost.SetPreviewSuppressed(true);
                ((DockHost)dropTarget.TargetHost).TryDock(this, hostArgs);
                DockingHost.SetPreviewSuppressed(false);
            }
        }
        #endregion

        #region MOUSE
        /// <summary>
        /// Identifica se foi pressionado algum botão do mouse sobre a área dos componentes de gerenciamento gerando ações individuais
        /// </summary>
        /// <param name="e">Parametros do evento</param>
        protected override void OnMouseDown(MouseEventArgs e) {
            // Taking focus runs OnEnter, which gives the caption its focused colours before any
            // tab handling.
            if (!ContainsFocus) { Focus(); }
            if (e.Button == MouseButtons.Right) {
                contextMenu.Show(this, e.X, e.Y);
            }

            //Checa se o painel e detentor de janelas
            ArrayList contents = new ArrayList();
            CollectTabs(contents);
            // The whole panel is a drag source only outside a FloatWindow and when its subtree
            // holds tabs. A tab whose window disallows dragging clears it in the loop below.
            if (!IsInFloatingWindow() & contents.Count > 0) {
                dragSource = this;
            }
            else {
                dragSource = null;
            }

            //Se algum botao foi pressionado sobre a janela checa se foi sobre a lista de formularios
            mouseOrigin = new Point(e.X, e.Y);
            int count = tabs.Count;
            for (int index = 0; index < count; index++) {
                DockContent tab = tabs[index] as DockContent;
                if (!tab.Window.AllowDrag) { dragSource = null; }
                // LayoutBounds holds the bounds stored by the last paint. Tabs before firstVisibleTab have
                // empty bounds and are never hit.
                if (tab.LayoutBounds.Contains(e.X, e.Y)) {
                    // A hit tab becomes active. It can be dragged only when its window has
                    // NeverDock, and then only that tab floats.
                    ActiveTab = tab;
                    if (tab.Window.NeverDock) {
                        dragSource = tab;     //Inicia o drag apenas se a janela permitir
                    }
                    else { dragSource = null; }
                    // A middle click on a DisplayMode.Document tab closes through the same path as the
                    // menu. The early return skips base.OnMouseDown whenever a tab is hit.
                    if (e.Button == MouseButtons.Middle & Mode == DisplayMode.Document) { ToggleClick(this, null); }
                    return;
                }
            }

            //Caso nao exista nenhuma aba de controle por perto
            base.OnMouseDown(e);
        }
        /// <summary>
        /// In the tab-strip test below, &amp; binds tighter than |. It matches a non-Document panel
        /// with several tabs and the pointer in the bottom strip, or a Document panel with the
        /// pointer in the top 26 pixels. There, HandleTabHover gets the event and no float starts.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            //Controle da barra de abas
            if (tabs.Count > 1 & e.Y > Height - DockPadding.Bottom & !(Mode == DisplayMode.Document)
                | e.Y < 26 & Mode == DisplayMode.Document) {
                if (ClientRectangle.Contains(e.X, e.Y)) {
                    HandleTabHover(new Point(e.X, e.Y));
                    base.OnMouseMove(e);
                    return;
                }
            }
            // A DockingHost, or a panel with no tabs and no children, returns before the drag
            // check.
            if (this is DockingHost | tabs.Count == 0 & childPanels.Count == 0) {
                return;
            }
            // Floating starts when the left button has moved more than 20 pixels on either axis
            // from mouseOrigin with a drag source set. A detached panel first goes back to the
            // DockingHost.
            if (e.Button == MouseButtons.Left & dragSource != null & (Math.Abs(mouseOrigin.X - e.X) > 20 | Math.Abs(mouseOrigin.Y - e.Y) > 20)) {
                if (detached) {
                    dropTarget.TargetHost.SetPaneDock(this, DockStyle.Fill, false);
                }
                StartFloating();
            }
            else if (e.Button == MouseButtons.None
                & hoveredTab == null
                & activeTab != null
                & !IsInFloatingWindow()) {
                // Outside a FloatWindow, hovering with no button sets the tooltip to the active
                // window's text. hoveredTab stops it being set again until OnMouseLeave clears it.
                toolTip.SetToolTip(this, activeTab.Window.Text);
                toolTip.Active = true;
                hoveredTab = activeTab;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Coloca o conteudo arrastado em uma janela flutuante
        /// </summary>
        private void StartFloating() {
            // Floats dragSource in a new FloatWindow placed at the pointer, which starts moving
            // with the mouse at a 10-pixel offset. The restore side and the detached flag are
            // cleared first.
            restoreDock = DockStyle.None;
            detached = false;

            FloatWindow window = new FloatWindow(dragSource);
            window.Show();
            window.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
            if (!DockingHost.GetAutoHide()) {
                window.Opacity = 1;
            }
            window.BeginMove(new Point(Control.MousePosition.X + 10, Control.MousePosition.Y + 10));

            // Cleared so later mouse moves do not float the same source again.
            dragSource = null;

            //Caso o painel tenha ficado vazio remove o mesmo do painel pai
            if (tabs.Count == 0 & displayMode == DisplayMode.Document & removeWhenEmpty & Parent is DockHost) {
                (Parent as DockHost).Controls.Remove(this);
            }
        }

        protected override void OnMouseLeave(System.EventArgs e) {
            // Removes the context menu HandleTabHover attached and resets the tooltip state.
            ContextMenuStrip = null;
            base.OnMouseLeave(e);

            //Se o painel estiver destacado repassa o evento ao painel base
            if (detached) {
                // A detached panel passes the leave on to the DockingHost that holds it.
                dropTarget.TargetHost.OnMouseLeave(e);
            }
            hoveredTab = null;
            toolTip.Active = false;
            toolTip.RemoveAll();
        }
        #endregion
        #region CONTROLE DE REDIMENSIONAMENTO DE PANEL
        private void OnSplitterMouseDown(object sender, MouseEventArgs e) {
            // Converts the press from splitter to panel coordinates and adds a 4-pixel ghost,
            // centred on the pointer, to the parent. The parent's padding field for that side
            // shifts it. Any dock other than Left, Right or Bottom uses the last branch.
            // OnControlAdded keeps ghosts out of childPanels.
            mouseOrigin = new Point(e.X + splitter.Left, e.Y + splitter.Top);
            DockHost parent = Parent as DockHost;
            resizeGhost = new DockHost() { isGhost = true };
            if (Dock == DockStyle.Left) {
                resizeGhost.Location = new Point(Location.X + mouseOrigin.X - 2 + parent.paddingLeft, Location.Y);
                resizeGhost.Size = new Size(4, Height);
            }
            else if (Dock == DockStyle.Right) {
                resizeGhost.Location = new Point(Location.X + mouseOrigin.X - 2 - parent.paddingRight, Location.Y);
                resizeGhost.Size = new Size(4, Height);
            }
            else if (Dock == DockStyle.Bottom) {
                resizeGhost.Location = new Point(Location.X, Location.Y + mouseOrigin.Y - 2 - parent.paddingBottom);
                resizeGhost.Size = new Size(Width, 4);
            }
            else {
                resizeGhost.Location = new Point(Location.X, Location.Y + mouseOrigin.Y - 2 + parent.paddingTop);
                resizeGhost.Size = new Size(Width, 4);
            }
            Parent.Controls.Add(resizeGhost);
            resizeGhost.BringToFront();

            isResizing = true;
        }
        private void OnSplitterMouseMove(object sender, MouseEventArgs e) {
            if (isResizing) {
                // Clamps the splitter position to stay dockZone * 3 pixels from each parent edge;
                // for example, Left dock, dockZone 20, parent 800 wide keeps x within 60 to 740.
                // For Right and Bottom the position is relative to this panel's near edge, so the
                // limits and the ghost position are shifted by the parent and panel sizes.
                mouseOrigin = new Point(e.X + splitter.Left, e.Y + splitter.Top);
                DockHost parent = Parent as DockHost;
                int parentWidth = parent.Width;
                int parentHeight = parent.Height;
                switch (Dock) {
                    case DockStyle.Left:
                        if (mouseOrigin.X < dockZone * 3) { mouseOrigin.X = dockZone * 3; }
                        else if (mouseOrigin.X > parentWidth - dockZone * 3) { mouseOrigin.X = parentWidth - dockZone * 3; }
                        resizeGhost.Location = new Point(mouseOrigin.X - 2 + parent.paddingLeft, 0);
                        break;
                    case DockStyle.Right:
                        if (mouseOrigin.X > Width - dockZone * 3) { mouseOrigin.X = Width - dockZone * 3; }
                        else if (mouseOrigin.X < Width - parentWidth + dockZone * 3) { mouseOrigin.X = Width - parentWidth + dockZone * 3; }
                        resizeGhost.Location = new Point(parentWidth - Width + mouseOrigin.X - 2 - parent.paddingRight, 0);
                        break;
                    case DockStyle.Top:
                        if (mouseOrigin.Y < dockZone * 3) { mouseOrigin.Y = dockZone * 3; }
                        else if (mouseOrigin.Y > parentHeight - dockZone * 3) { mouseOrigin.Y = parentHeight - dockZone * 3; }
                        resizeGhost.Location = new Point(0, mouseOrigin.Y - 2 + parent.paddingTop);
                        break;
                    case DockStyle.Bottom:
                        if (mouseOrigin.Y > Height - dockZone * 3) { mouseOrigin.Y = Height - dockZone * 3; }
                        else if (mouseOrigin.Y < Height - parentHeight + dockZone * 3) { mouseOrigin.Y = Height - parentHeight + dockZone * 3; }
                        resizeGhost.Location = new Point(0, parentHeight - Height + mouseOrigin.Y - 2 - parent.paddingBottom);
                        break;
                }
                resizeGhost.BringToFront();
                Invalidate();
            }
        }

        private void OnSplitterMouseUp(object sender, MouseEventArgs e) {
            if (isResizing) {
                // Removes and disposes the ghost and clamps the release point as the move handler
                // does. Left and Top then set Width or Height to it, with floors of 40 and 60.
                // Right and Bottom move the near edge and resize by the shift.
                isResizing = false;
                Parent.Controls.Remove(resizeGhost);
                Parent.Invalidate();

                resizeGhost.Dispose(); resizeGhost = null;
                mouseOrigin = new Point(e.X + splitter.Left, e.Y + splitter.Top);
                switch (Dock) {
                    case DockStyle.Left:
                        if (mouseOrigin.X < dockZone * 3) { mouseOrigin.X = dockZone * 3; }
                        else if (mouseOrigin.X > Parent.Width - dockZone * 3) { mouseOrigin.X = Parent.Width - dockZone * 3; }
                        break;
                    case DockStyle.Right:
                        if (mouseOrigin.X > Width - dockZone * 3) { mouseOrigin.X = Width - dockZone * 3; }
                        else if (mouseOrigin.X < Width - Parent.Width + dockZone * 3) { mouseOrigin.X = Width - Parent.Width + dockZone * 3; }
                        break;
                    case DockStyle.Top:
                        if (mouseOrigin.Y < dockZone * 3) { mouseOrigin.Y = dockZone * 3; }
                        else if (mouseOrigin.Y > Parent.Height - dockZone * 3) { mouseOrigin.Y = Parent.Height - dockZone * 3; }
                        break;
                    case DockStyle.Bottom:
                        if (mouseOrigin.Y > Height - dockZone * 3) { mouseOrigin.Y = Height - dockZone * 3; }
                        else if (mouseOrigin.Y < Height - Parent.Height + dockZone * 3) { mouseOrigin.Y = Height - Parent.Height + dockZone * 3; }
                        break;
                }
                switch (Dock) {
                    case DockStyle.Left:
                        // With dockZone 20 and a parent at least 120 wide, the clamp keeps x at 60
                        // or more, so the 40-pixel floor is not reached.
                        if (mouseOrigin.X < 40)
                            Width = 40;
                        else
                            Width = mouseOrigin.X;
                        break;
                    case DockStyle.Right:
                        int shiftX;
                        // For example, Width 200 released at x = -50: the panel moves 50 pixels
                        // left and grows to 250. A shift that would leave less than 40 pixels
                        // becomes Width - 40, so the panel ends exactly 40 wide.
                        if (Width - mouseOrigin.X < 40)
                            shiftX = Width - 40;
                        else
                            shiftX = mouseOrigin.X;

                        Location = new Point(Location.X + shiftX, Location.Y);
                        Width -= shiftX;
                        break;
                    case DockStyle.Top:
                        if (mouseOrigin.Y < 60)
                            Height = 60;
                        else
                            Height = mouseOrigin.Y;
                        break;
                    case DockStyle.Bottom:
                        int shiftY;
                        // Same as the Right case, vertically, with a 60-pixel floor.
                        if (Height - mouseOrigin.Y < 60)
                            shiftY = Height - 60;
                        else
                            shiftY = mouseOrigin.Y;

                        Location = new Point(Location.X, Location.Y + shiftY);
                        Height -= shiftY;
                        break;
                }
            }
        }
        #endregion
        #region CONTROLE INTERNO DE PAINEL GERENCIADOR DE MULTIPLOS PAINEIS
        private void HandleTabHover(Point point) {
            // With the left button down over another tab, drags the active tab along the strip.
            // Otherwise the hovered tab's window text goes into the tooltip and the tab context
            // menu is attached. Outside all tabs, both are cleared.
            if (activeTab == null) { return; }
            for (int index = 0; index < tabs.Count; index++) {
                DockContent tab = tabs[index] as DockContent;
                RectangleF bounds = tab.LayoutBounds;
                if (bounds.Contains(point)) {
                    if (Control.MouseButtons == MouseButtons.Left && tab != activeTab) {
                        if (index > tabs.IndexOf(activeTab)) {
                            // The active tab moves right only after the pointer passes its right
                            // edge by the width difference, so after the swap the pointer lies
                            // inside the moved tab. For example, with adjacent tabs, active 100 to
                            // 180 and hovered 180 to 300: the swap happens at x 220, after which
                            // the hovered tab spans 100 to 220 and the active 220 to 300.
                            if (point.X - activeTab.LayoutBounds.Right < bounds.Width - activeTab.LayoutBounds.Width) { return; }
                            tabs.Remove(activeTab);
                            // After the removal the hovered tab stands at index - 1, so index is just past it.
                            tabs.Insert(index, activeTab);
                        }
                        else {
                            // Moving left, removing the active tab does not shift the hovered
                            // tab's index, so inserting at that index puts the active tab just
                            // before it.
                            if (activeTab.LayoutBounds.Left - point.X < bounds.Width - activeTab.LayoutBounds.Width) { return; }
                            tabs.Remove(activeTab);
                            tabs.Insert(index, activeTab);
                        }
                        Invalidate();
                        return;
                    }
                    else if (hoveredTab != tab) {
                        toolTip.SetToolTip(this, tab.Window.Text);
                        toolTip.Active = true;
                        ContextMenuStrip = contextMenu;
                        hoveredTab = tab;
                    }
                    return;
                }
            }
            ContextMenuStrip = null;
            toolTip.Active = false;
            hoveredTab = null;
        }
        #endregion
        #endregion
        #endregion
        #region MENUS DE CONTROLE
        /// <summary>
        /// Coloca a página atual em uma janela independente
        /// </summary>
        public void FloatClick(object sender, System.EventArgs e) {
            // Floats whatever dragSource holds; a detached panel first goes back to the
            // DockingHost with Fill.
            if (detached) {
                dropTarget.TargetHost.SetPaneDock(this, DockStyle.Fill, false);
            }
            StartFloating();
        }
        public void ToggleClick(object sender, System.EventArgs e) {
            // Close entry shared by the menu and the middle-click path in OnMouseDown; runs
            // CloseContents through OnCloseClick.
            OnCloseClick(sender, e);
        }

        public void ToggleFirstOption(object sender, System.EventArgs e) {
            // IsLocked takes the current AllowDocking, and AllowDocking then becomes its opposite.
            // For example, AllowDocking true leaves IsLocked true and AllowDocking false.
            DockingHost.AllowDocking = !(DockingHost.IsLocked = DockingHost.AllowDocking);
        }

        public void ToggleSecondOption(object sender, System.EventArgs e) {
            DockingHost.IsLocked = !DockingHost.IsLocked;
        }

        public void ToggleThirdOption(object sender, System.EventArgs e) {
            // HasChanges decides whether BeginSlideIn, BeginSlideOut and BeginSlideSwap animate or
            // finish at once.
            DockingHost.HasChanges = !DockingHost.HasChanges;
        }

        private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // Cancels when there is no active tab, and below when its window neither allows
                // closing nor has NeverDock.
                if (activeTab == null) {
                    e.Cancel = true;
                    return;
                }
                bool canClose = activeTab.Window.AllowClose;
                bool canDrag = activeTab.Window.NeverDock;
                if (!canClose & !canDrag) { e.Cancel = true; }

                //Seleciona o menu de fixacao das paginas caso as janelas tenham essa funcao
                contextMenu.Items[2].Text = this.IsDetached() ? StringTable.GetString0() : StringTable.ass();
                // Item 2 is the pin item from SetupControls. It shows only for an attached panel
                // whose pin button is visible, and is disabled inside a FloatWindow or when the
                // root disallows drops.
                contextMenu.Items[2].Visible = !this.IsDetached() && pinButton.Visible;
                contextMenu.Items[2].Enabled = !(TopLevelControl is FloatWindow) && !((RootPanel as DockingHost)?.AllowDrop == false);

                //Seleciona se as opcoes do painel destacado estarao visiveis
                if (contextMenu.Items[3].Visible = DockingHost.ShowGuides && detached) {
                    ((global::App.FileTree.MenuItem)contextMenu.Items[3]).Checked = DockingHost.AllowDocking;
                }
                // Like the item-3 line above, the condition assigns Visible and tests the assigned
                // value. Items 3 to 5 show only for a detached panel with DockingHost.ShowGuides
                // on, and only then is their check mark updated.
                if (contextMenu.Items[4].Visible = DockingHost.ShowGuides && detached) {
                    ((global::App.FileTree.MenuItem)contextMenu.Items[4]).Checked = DockingHost.IsLocked;
                }
                if (contextMenu.Items[5].Visible = DockingHost.ShowGuides && detached) {
                    //Seleciona se a janela esta em estado de animacao para HANDY DOCK
                    ((global::App.FileTree.MenuItem)contextMenu.Items[5]).Checked = DockingHost.HasChanges;
                }

                contextMenu.Items[6].Text = StringTable.CachedString1017();

                // Float shows for NeverDock windows and close for closable ones; the separator
                // item shows only when both do.
                floatItem.Visible = canDrag;
                closeItem.Visible = canClose;
                secondOptionItem.Visible = false;
                separatorItem.Visible = canClose & canDrag;
            }
            catch (Exception ex) {
                DockHelper.ShowMainFormWithText(true, StringTable.aTd() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.asw() + ex.Message, StringTable.GetString0(), StringTable.FQ(), null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
                e.Cancel = true;    //Cancela o Popup do menu
            }
        }
        #endregion

        #region [XML]
        /// <summary>
        /// Writes one element per panel with Dock, Width, Height, the mode and RestoreDock. Child
        /// panels follow recursively, then the tabs whose window has SaveLayoutOnClose. ReadXml
        /// reads them back in the same nesting.
        /// </summary>
        internal virtual void WriteXml(XmlTextWriter writer) {
            writer.WriteStartElement(StringTable.aTE());
            writer.WriteAttributeString(StringTable.aTe(), Dock.ToString());
            writer.WriteAttributeString(StringTable.aTF(), Width.ToString());
            writer.WriteAttributeString(StringTable.aTf(), Height.ToString());
            if (displayMode == DisplayMode.Standalone) {
                writer.WriteAttributeString(StringTable.GetString34(), StringTable.aTG());
            }
            else if (displayMode == DisplayMode.Document) {
                writer.WriteAttributeString(StringTable.GetString34(), StringTable.aTg());
            }
            else if (displayMode == DisplayMode.Docked) {
                writer.WriteAttributeString(StringTable.GetString34(), StringTable.aTH());
            }
            writer.WriteAttributeString(StringTable.aTh(), RestoreDock.ToString());
            #region PAINEIS DENTRO DESSE PAINEL
            foreach (object child in childPanels) {
                ((DockHost)child).WriteXml(writer);
            }
            #endregion
            foreach (DockContent tab in tabs) {
                if (tab.Window.SaveLayoutOnClose) {
                    tab.WriteXml(writer);
                }
            }
            writer.WriteEndElement();
        }
        internal virtual void ReadXml(XmlReader reader) {
            // Advances onto the element. For any panel other than the DockingHost it reads Dock,
            // size, mode and restore side, then walks the rest for nested panels and tabs. An
            // unrecognised Dock, mode or restore value clears isLoading and stops loading this
            // panel before anything nested is read.
            reader.Read();
            if (!(this is DockingHost)) {
                string value = reader.GetAttribute(StringTable.aTe());
                if (value == StringTable.aTI()) { Dock = DockStyle.Fill; }
                else if (value == StringTable.aTi()) { Dock = DockStyle.Top; }
                else if (value == StringTable.aTJ()) { Dock = DockStyle.Bottom; }
                else if (value == StringTable.aTj()) { Dock = DockStyle.Left; }
                else if (value == StringTable.aTK()) { Dock = DockStyle.Right; }
                else if (value == StringTable.aTG()) { Dock = DockStyle.None; }
                else { isLoading = false; return; }

                value = reader.GetAttribute(StringTable.aTF());
                if (value != null) {
                    // int.Parse throws on a non-numeric value, and nothing in this method catches
                    // it.
                    Width = int.Parse(value);
                }
                value = reader.GetAttribute(StringTable.aTf());
                if (value != null) {
                    Height = int.Parse(value);
                }

                value = reader.GetAttribute(StringTable.GetString34());
                // Only these two mode values load. A panel written with DisplayMode.Standalone stops here.
                if (value == StringTable.aTg()) { Mode = DisplayMode.Document; }
                else if (value == StringTable.aTH()) { Mode = DisplayMode.Docked; }
                else { isLoading = false; return; }

                value = reader.GetAttribute(StringTable.aTh());
                // A restore side other than Fill or None also overwrites Dock, so a panel saved
                // detached from Top is docked Top again before SetDetached runs.
                if (value == StringTable.aTI()) { restoreDock = DockStyle.Fill; }
                else if (value == StringTable.aTi()) { restoreDock = Dock = DockStyle.Top; }
                else if (value == StringTable.aTJ()) { restoreDock = Dock = DockStyle.Bottom; }
                else if (value == StringTable.aTj()) { restoreDock = Dock = DockStyle.Left; }
                else if (value == StringTable.aTK()) { restoreDock = Dock = DockStyle.Right; }
                else if (value == StringTable.aTG()) { restoreDock = DockStyle.None; }
                else { isLoading = false; return; }
            }
            while (reader.Read()) {
                if (reader.IsStartElement()) {
                    if (reader.Name == StringTable.aTE()) {
                        DockHost panel = new DockHost();
                        // ReadSubtree limits the nested read to that element, so the child stops
                        // at its own end tag.
                        panel.ReadXml(reader.ReadSubtree());
                        // An empty loaded panel is not added. A non-empty one is added, and this
                        // panel's DockPadding drops to zero.
                        if (!panel.IsEmpty()) {
                            Controls.Add(panel);
                            DockPadding.All = 0;
                        }
                        // Non-document panels with a restore side are detached again. SetDetached
                        // needs a DockingHost as RootPanel, so an empty panel that was not added
                        // stays as it is; a false argument returns at the fresh panel's null
                        // TargetHost.
                        if (panel.displayMode != DisplayMode.Document) {
                            panel.SetDetached(panel.restoreDock != DockStyle.None);
                        }
                    }
                    else if (reader.Name == StringTable.aTk()) {
                        DockContent content = new DockContent();
                        content.ReadXml(reader);
                        // Adding goes through OnControlAdded, which under isLoading only lists the
                        // tab.
                        Controls.Add(content);
                    }
                    // Set again after every nested element.
                    removeWhenEmpty = true;
                }
            }
            isLoading = false;
        }
        #endregion

        /// <summary>
        /// Value type held in dropTarget: the DockingHost that took the detached panel, the parent
        /// panel it left, the side it slides on (DropSide) and its top ancestor's side
        /// (OriginalSide). A default instance has a null TargetHost.
        /// </summary>
        private struct DockDropTarget {
            public DockStyle DropSide;
            public DockStyle OriginalSide;
            public DockHost TargetPanel;
            public DockingHost TargetHost;
            public DockDropTarget(DockingHost host, DockHost panel, DockStyle dropSide, DockStyle originalSide) {
                TargetHost = host;
                TargetPanel = panel;
                DropSide = dropSide;
                OriginalSide = originalSide;
            }
        }
    }
}
