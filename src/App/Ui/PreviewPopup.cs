/*
 * Shows a borderless pop-up preview beside the mouse cursor: either a single tip made of a title,
 * a text and a detail (ShowSingle), or a grid or strip of thumbnail tiles for a list of tree nodes
 * (ShowNodes). Each layout call replaces the form's child controls, sizes the form from the
 * content and the screen, places it near the cursor and starts HideTimer. That timer's first tick
 * shows the window and starts ShowTimer, whose tick hides the window again through Dismiss unless
 * the cursor is over it. IsLayoutPending makes a layout call return false while another one runs,
 * and it is cleared on each way out. Grid tiles carry a context menu whose items are enabled from
 * the links between the source's node, CurrentNode and the tile's node; the menu's clicks go to
 * the shared fenbeTix.fenbeTix helpers and are recorded as undo entries, and most handlers clear
 * the shared HandlersEnabled flag while they run.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using App.FileTree;
using App.Dialogs;
using Explorer;
using Resources;

namespace App.Ui
{
    /// <summary>
    /// The public fields are read again on every layout call, so fonts, colors, ZoomLevel and
    /// TabStop set between calls take effect on the next preview. The two timer intervals are the
    /// exception: the constructor copies them from ShowIntervalMs and HideIntervalMs once.
    /// </summary>
    public class PreviewPopup : System.Windows.Forms.Form
    {
        /// <summary>
        /// AnimateWindow is called with PopupFlags combinations. HideIfNotHovered passes the
        /// caller's delay as the time, and the reveal tick passes a fixed 50; both calls run only
        /// when UseAnimation is set.
        /// </summary>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindow(IntPtr handle, int time, uint flags);

        /// <summary>
        /// ZoomStep is the number of pixels a tile grows for each ZoomLevel above 1. ShowNodes
        /// computes grow = ZoomStep * ZoomLevel - ZoomStep, and its vertical layout may replace
        /// that with another multiple of ZoomStep, or with zero, so the requested columns fit.
        /// </summary>
        public const int ZoomStep = 60;
        public const int ThumbnailMargin = 33;
        public const int DefaultZoom = 3;
        public const int HideDelay = 50;
        public const int ShowDelay = 50;

        /// <summary>
        /// A ZoomLevel of 0 makes both ShowSingle and ShowNodes return false without showing
        /// anything. At the default of 3, grow is 60 * 3 - 60 = 120, so a tile is 136 + 120 = 256
        /// by 152 + 120 = 272 pixels and its picture is 240 pixels square.
        /// </summary>
        public int ZoomLevel = 3;
        public Form OwnerForm;
        /// <summary>
        /// ItemFont is applied only to the b label of a ShowSingle tip, just before that label's
        /// tab stops are set. ShowNodes tiles use the form's Font.
        /// </summary>
        public Font ItemFont;
        /// <summary>
        /// TabStop is passed to SetTabStops for the b label of a ShowSingle tip, which sends it
        /// multiplied by 4, so the default 4 is sent as 16.
        /// </summary>
        public int TabStop = 4;
        public bool IsDragging;
        /// <summary>
        /// ShowNodes sets SourceItem from its source argument. The layout, click and menu code
        /// handles a TreeNode, or a ListViewItem whose Tag is a TreeNode. Any other value leaves
        /// the source node and owner null, and a menu click then does nothing beyond hiding the
        /// popup.
        /// </summary>
        public object SourceItem;
        /// <summary>
        /// SourceNodes holds the list passed to ShowNodes. OnPictureNodeClick looks up the clicked
        /// node's index in it, so a ShowNodes call must have set it before that handler runs.
        /// </summary>
        public List<TreeNode> SourceNodes;
        /// <summary>
        /// TextColor and BackgroundColor are copied onto the panel, each tile and each label at
        /// layout time, so changing them later does not recolor a preview that is already shown.
        /// </summary>
        public Color TextColor = Color.Black;
        public Color BackgroundColor = SystemColors.Info;

        /// <summary>
        /// ActiveFolder is the listing ShowNodes builds for the source's folder, or null when none
        /// was created. The picture click opens items in it when the tile's list item is not a
        /// visible root.
        /// </summary>
        public ExplorerView ActiveFolder;
        /// <summary>
        /// FocusedPicture is the single tile picture drawn with a FixedSingle border. When another
        /// picture is hovered or opens the menu, the old one goes back to no border before the new
        /// one is stored.
        /// </summary>
        public PictureBox FocusedPicture;
        /// <summary>
        /// PreviousNode holds fenbeTix.fenbeTix.FocusedNode as it was when ShowNodes started. The
        /// finally block of ShowNodes writes it back when it is not null and then sets it to null,
        /// so the shared focused node is the same after the tiles are built.
        /// </summary>
        public TreeNode PreviousNode;
        /// <summary>
        /// CurrentNode is the node argument of the last ShowNodes call. When it is null,
        /// OnItemMenuOpening hides both separators and the attach, set-main, paste, clear, detach,
        /// parent set-main and parent detach items.
        /// </summary>
        public TreeNode CurrentNode;
        /// <summary>
        /// IsRecursive stores the horizontal argument of ShowNodes. The mouse-wheel handler uses it
        /// to choose between the horizontal strip and the vertical scroll bar.
        /// </summary>
        public bool IsRecursive;
        /// <summary>
        /// ItemPanel is the FlowLayoutPanel that holds the current tiles. ShowNodes disposes the
        /// previous panel, with its tiles, before it builds a new one, and the scroll handlers move
        /// the panel's scroll position.
        /// </summary>
        public Panel ItemPanel;
        public bool HasDetails;
        /// <summary>
        /// DropShadowClassStyle is OR'd into the window class style in CreateParams.
        /// </summary>
        private const int DropShadowClassStyle = 131072;
        private const int PopupStyle = unchecked((int)0x80000000);

        /// <summary>
        /// ShowBorder decides whether OnPopupPaint draws the one-pixel frame. ShowSingle sets it to
        /// true, and ShowNodes sets it to false for each tile it builds, so a grid preview is left
        /// unframed.
        /// </summary>
        public bool ShowBorder;
        public string LastPath;
        /// <summary>
        /// The constructor copies ShowIntervalMs and HideIntervalMs into the timers, and that is
        /// the only place they are read, so assigning them afterwards has no effect. With the
        /// defaults, a preview appears 50 ms after layout and is checked for hiding every 5000 ms
        /// after that.
        /// </summary>
        public int ShowIntervalMs = 5000;
        public int HideIntervalMs = 50;
        public bool IsLocked;
        public bool UseAnimation;

        /// <summary>
        /// HardwareTier is read once from ShellUtils.GetWindowsVersionNumber when the form is
        /// created. The constructor turns on double buffering only when it is 50 or more.
        /// </summary>
        public int HardwareTier = ShellUtils.GetWindowsVersionNumber();
        /// <summary>
        /// HideTimer's tick reveals the popup and starts ShowTimer. ShowTimer's tick calls Dismiss,
        /// which hides the popup unless the cursor is on it. Each layout stops ShowTimer after its
        /// guard and starts HideTimer at its end.
        /// </summary>
        public readonly Timer ShowTimer = new Timer();
        public readonly Timer HideTimer = new Timer();

        /// <summary>
        /// ShowSingle and ShowNodes set IsLayoutPending while they build a preview. Both return
        /// false at once when it is already set, and once it is set, every return path of both
        /// methods clears it again, as do HideIfNotHovered and MoveTo.
        /// </summary>
        public bool IsLayoutPending;
        private IContainer components;
        private ContextMenuStrip itemMenu;
        private global::App.FileTree.MenuItem openMenuItem;
        private global::App.FileTree.MenuItem showInFolderMenuItem;
        private global::App.FileTree.MenuItem openWindowMenuItem;
        private global::App.FileTree.MenuItem parentDetachMenuItem;
        private global::App.FileTree.MenuItem clearMenuItem;
        private global::App.FileTree.MenuItem pasteMenuItem;
        private ToolStripSeparator separator1;
        private global::App.FileTree.MenuItem attachMenuItem;
        private global::App.FileTree.MenuItem detachMenuItem;
        /// <summary>
        /// MenuCloseTimer polls every 200 ms while the tile menu is open. It closes the menu once
        /// the cursor is outside both the menu and the picture the menu was opened from, and its
        /// Tag carries the menu to the tick handler.
        /// </summary>
        public Timer MenuCloseTimer;
        private global::App.FileTree.MenuItem parentSetMainMenuItem;
        private global::App.FileTree.MenuItem hideMenuItem;
        private global::App.FileTree.MenuItem unhideMenuItem;
        private global::App.FileTree.MenuItem setMainMenuItem;
        private ToolStripSeparator separator2;
        /// <summary>
        /// verticalScrollBar and horizontalScrollStrip are created once and reused. ShowSingle and
        /// ShowNodes remove them from Controls, and only ShowNodes puts one of them back, by
        /// setting its Parent to the form.
        /// </summary>
        private VScrollBar verticalScrollBar;
        private HorizontalScrollStrip horizontalScrollStrip;

        private global::App.FileTree.MenuItem parentPasteMenuItem;
        private global::App.FileTree.MenuItem parentClearMenuItem;

        /// <summary>
        /// OnPopupLoad applies SetWindowTheme to both scroll bars.
        /// </summary>
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int SetWindowTheme(IntPtr handle, string subAppName, string subIdList);
        /// <summary>
        /// SetWindowPos is called only by Reveal, just before Show.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern uint SetWindowPos(IntPtr handle, IntPtr insertAfter, int x, int y, int width, int height, int flags);
        /// <summary>
        /// LockWindowUpdate stops ItemPanel from painting while the scroll handlers move it;
        /// passing IntPtr.Zero releases the lock.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdate(IntPtr handle);

        public PreviewPopup()
        {
            InitializeComponent();

            // The ticks are wired here, so both timers are usable as soon as the form exists.
            // Neither timer is started until a layout call or MoveTo.
            ShowTimer.Interval = ShowIntervalMs;
            HideTimer.Interval = HideIntervalMs;
            ShowTimer.Tick += OnShowTimerTick;
            HideTimer.Tick += OnHideTimerTick;
            // The form is marked as not selectable. The tile pictures still get focus, through
            // explicit Focus calls in the mouse and menu handlers.
            SetStyle(ControlStyles.Selectable, false);
            // Double buffering and opaque painting are turned on only when HardwareTier is 50 or
            // more. With Opaque set, the form does not paint its own background, so the panels
            // laid over it supply what is seen.
            if (HardwareTier >= 50)
            {
                DoubleBuffered = true;
                SetStyle(ControlStyles.DoubleBuffer, true);
                SetStyle(ControlStyles.Opaque, true);
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
        }

        /// <summary>
        /// CreateParams is read when the window handle is created, so its styles apply from the
        /// first Show. Changing the constants affects only windows created after the change.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // DropShadowClassStyle is OR'd in, which keeps the class styles the base form has
                // already set.
                cp.ClassStyle = cp.ClassStyle | DropShadowClassStyle;
                // A pop-up window, which the window manager does not activate when it is shown.
                cp.Style = cp.Style | PopupStyle;
                return cp;
            }
        }

        /// <summary>
        /// Runs once, when the form first loads. It takes the shared DialogFont when one is set,
        /// which later layouts copy onto tiles through Font. It also sets the strip's NoFocus, and
        /// it themes both scroll bars when ExtensionRegistry.erl is true.
        /// </summary>
        private void OnPopupLoad(object sender, EventArgs e)
        {
            if (fenbeTix.fenbeTix.DialogFont != null)
            {
                Font = fenbeTix.fenbeTix.DialogFont;
            }
            horizontalScrollStrip.NoFocus = true;
            if (fenbeTix.fenbeTix.ExtensionRegistry.erl)
            {
                SetWindowTheme(verticalScrollBar.Handle, StringTable.CachedString976(), null);
                SetWindowTheme(horizontalScrollStrip.Handle, StringTable.CachedString976(), null);
            }
        }

        /// <summary>
        /// Calls SetWindowPos with a zero insert-after handle, zeroes for position and size, and
        /// the flag value 83, and then calls Show. MoveTo and the HideTimer tick call it after Left
        /// and Top have been set.
        /// </summary>
        public void Reveal()
        {
            SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, 83);
            Show();
        }

        public void OnShowTickNoop()
        {
        }

        /// <summary>
        /// A hide that checks the cursor and is not forced, so the popup stays up while the cursor
        /// is inside it. delay becomes the animation time passed to AnimateWindow.
        /// </summary>
        public void Dismiss(int delay)
        {
            HideIfNotHovered(delay, true, false);
        }

        /// <summary>
        /// Hides the popup unless its context menu is open or, when checkCursor is set, the cursor
        /// is still inside it; force hides it even then. HideTimer is stopped first on every path,
        /// so a pending reveal is cancelled even when the popup is kept. ShowTimer is stopped only
        /// when the hide condition holds, so a popup that is kept is checked again on the next
        /// ShowTimer tick. With checkCursor false nothing is hidden, and IsLayoutPending is cleared
        /// on every path.
        /// </summary>
        public void HideIfNotHovered(int delay, bool checkCursor, bool force)
        {
            HideTimer.Stop();
            if (!itemMenu.Visible)
            {
                if (checkCursor)
                {
                    // Sleeps 50 ms on the calling thread before reading Cursor.Position. When
                    // called from the timer and mouse handlers this is the UI thread, which
                    // handles no messages during that time.
                    System.Threading.Thread.Sleep(50);
                    Point cursor = System.Windows.Forms.Cursor.Position;
                    // The popup goes when force is set, when Bounds (screen coordinates for this
                    // top-level form) does not contain the cursor, or when Bounds.Width is smaller
                    // than Width.
                    if (force || !Bounds.Contains(cursor) || Bounds.Width < Width)
                    {
                        ShowTimer.Stop();
                        if (Visible)
                        {
                            // With UseAnimation, the window is animated with PopupFlags 524288,
                            // 65536 and 2 over delay milliseconds. A failure is logged together
                            // with its stack trace, and Hide still runs.
                            if (UseAnimation)
                            {
                                try
                                {
                                    AnimateWindow(Handle, delay, (uint)(PopupFlags.FlagBit524288 | PopupFlags.FlagBit65536 | PopupFlags.FlagBit2));
                                }
                                catch (Exception ex)
                                {
                                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xI() + ex.Message);
                                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                }
                            }
                            Hide();
                        }
                    }
                }
            }
            IsLayoutPending = false;
        }

        /// <summary>
        /// Zoom mode scales the image to fit the PictureBox and keeps its aspect ratio. ShowNodes
        /// applies it to each picture that received an image.
        /// </summary>
        public void FitImage(PictureBox picture)
        {
            picture.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Measures text in the form's Font, wrapped at the form's current Width. The 300 by 300
        /// bitmap only supplies a Graphics to measure with, so its size does not limit the result.
        /// </summary>
        public SizeF MeasureText(string text)
        {
            Graphics graphics = Graphics.FromImage(new Bitmap(300, 300));
            StringFormat format = new StringFormat();
            return graphics.MeasureString(text, Font, Width, format);
        }

        /// <summary>
        /// Lays out one tip from a title, a text and a detail, each with an optional image, and
        /// schedules it to show beside the cursor. It returns false without changing anything when
        /// all three strings equal StringTable.GetString0(), when ZoomLevel is 0, or while another
        /// layout runs. lastTop and lastHeight bring in the previous tip's top and height and carry
        /// this tip's out, so successive tips can keep from covering each other. anchorLeft and
        /// anchorWidth describe a region the tip is placed beside. reserved is not read.
        /// </summary>
        public bool ShowSingle(int x, int y, bool reserved, int maxWidth, string title, Image titleImage, string text, string detail, Image textImage, ref int lastTop, ref int anchorLeft, ref int anchorWidth, ref int lastHeight)
        {
            if ((title == StringTable.GetString0() && text == StringTable.GetString0() && detail == StringTable.GetString0()) || ZoomLevel == 0 || IsLayoutPending)
            {
                return false;
            }
            // The flag is set before any control is touched, so a re-entrant call from an event
            // raised during layout returns false.
            IsLayoutPending = true;
            ShowTimer.Stop();
            // Drops whatever the previous preview put on the form, including the scroll bars added
            // in InitializeComponent. ShowNodes re-parents them when it needs them. The previous
            // tip's panel, with its tile, is disposed; the scroll bars are kept.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is Panel)
                {
                    Controls[i].Dispose();
                }
            }
            Controls.Clear();
            // The panel starts at the form's current size and is anchored on all sides, so it
            // follows the Width and Height set further down.
            Panel panel = new Panel();
            panel.Width = Width;
            panel.Height = Height;
            panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel.AutoSize = true;
            panel.BackColor = BackgroundColor;
            panel.MouseLeave += OnItemMouseLeave;
            Controls.Add(panel);
            ItemInfoPanel tile = new ItemInfoPanel();
            panel.Controls.Clear();
            panel.Controls.Add(tile);
            tile.MouseLeave += OnItemMouseLeave;
            tile.C.MouseLeave += OnItemMouseLeave;
            tile.c.MouseLeave += OnItemMouseLeave;
            tile.B.MouseLeave += OnItemMouseLeave;
            tile.C.MouseLeave += OnItemMouseLeave;
            tile.a.MouseLeave += OnItemMouseLeave;
            tile.guk.MouseLeave += OnItemMouseLeave;
            tile.b.MouseLeave += OnItemMouseLeave;
            tile.Location = new Point(0, 0);
            tile.Font = Font;
            // b gets ItemFont and the TabStop tab stops. SetTabStops reads b's Handle, which
            // creates the label's window if it does not exist yet.
            SetLabelFont(tile.b, ItemFont);
            SetTabStops(tile.b, TabStop);
            tile.BackColor = BackgroundColor;
            // With ShowBorder true, OnPopupPaint frames this tip.
            ShowBorder = true;
            // gul and C are hidden here, and gum and e below; a text tip uses only a, B, guk, c
            // and b.
            tile.gul.Visible = tile.C.Visible = false;
            tile.C.ForeColor = TextColor;
            tile.C.BackColor = BackgroundColor;
            // B, c and b size themselves to their text, and the positions and form size computed
            // below depend on those sizes.
            tile.B.AutoSize = tile.c.AutoSize = tile.b.AutoSize = true;
            tile.B.Top = 9;
            tile.a.Top = 5;
            tile.gum.Visible = tile.e.Visible = false;
            tile.e.ForeColor = TextColor;
            tile.e.BackColor = BackgroundColor;
            tile.guk.Image = textImage;
            tile.guk.Visible = textImage != null;
            tile.c.Text = text;
            tile.c.ForeColor = TextColor;
            tile.c.BackColor = BackgroundColor;
            tile.c.Visible = true;
            // A MaximumSize height of 0 limits only the width, so each auto-sized label wraps at
            // maxWidth + 1 pixels and grows downward as needed.
            tile.c.MaximumSize = new Size(maxWidth + 1, 0);
            tile.b.Text = detail;
            tile.b.ForeColor = TextColor;
            tile.b.BackColor = BackgroundColor;
            tile.b.Visible = true;
            tile.b.MaximumSize = new Size(maxWidth + 1, 0);
            tile.a.Image = titleImage;
            tile.a.Visible = titleImage != null;
            tile.B.Text = title;
            tile.B.ForeColor = TextColor;
            tile.B.BackColor = BackgroundColor;
            tile.B.Visible = true;
            tile.B.MaximumSize = new Size(maxWidth + 1, 0);
            // This branch runs when the detail or the title differs from GetString0(). A tip with
            // only text takes the else branch, which uses the given x and y unchanged.
            if (tile.b.Text != StringTable.GetString0() || tile.B.Text != StringTable.GetString0())
            {
                // A row starts 30 pixels in when it has an image and 7 pixels in otherwise. With a
                // title of Height 15 at Top 9, the text goes to 9 + 15 + 7 = 31 and its image to 5
                // + 15 + 7 = 27. When the title equals GetString0(), both stay on the title's row.
                tile.B.Left = tile.a.Image != null ? 30 : 7;
                tile.c.Top = tile.B.Text == StringTable.GetString0() ? tile.B.Top : tile.B.Height + tile.B.Top + 7;
                tile.c.Left = tile.guk.Image != null ? 30 : 7;
                tile.guk.Top = tile.B.Text == StringTable.GetString0() ? tile.a.Top : tile.B.Height + tile.a.Top + 7;
                // Detail goes under the text, or takes the text's place when the text is empty. An
                // empty detail ends with the text, or takes the title's place when both are empty.
                tile.b.Top = tile.b.Text == StringTable.GetString0() ? (tile.c.Text == StringTable.GetString0() ? tile.B.Top : tile.c.Bottom - tile.b.Height) : tile.c.Text == StringTable.GetString0() ? tile.c.Top : tile.c.Height + tile.c.Top + 7;
                tile.b.Left = tile.guk.Image != null ? 30 : 7;

                // The form is 7 pixels wider than the rightmost of title, text and detail, and 7
                // pixels taller than the lower of title and detail. With right edges of 180, 220
                // and 200, Width becomes 227.
                Width = tile.B.Right > tile.c.Right ? tile.B.Right : tile.c.Right;
                Width = (tile.b.Right > Width ? tile.b.Right : Width) + 7;
                Height = (tile.B.Bottom > tile.b.Bottom ? tile.B.Bottom : tile.b.Bottom) + 7;
                tile.Width = panel.Width = Width;
                tile.Height = Height;
                // From here on, the passed x and y are replaced by the live cursor position.
                x = System.Windows.Forms.Cursor.Position.X;
                y = System.Windows.Forms.Cursor.Position.Y;
                // When the cursor is right of anchorLeft and anchorWidth is not 0, the tip goes to
                // the left of the cursor. Otherwise it goes to the right, flipping left if it
                // would pass the screen width. For x = 1800 and Width = 227 on a 1920-wide screen,
                // 1808 + 227 = 2035 > 1920, so Left = 1800 - 227 - 8 = 1565.
                if (x > anchorLeft && anchorWidth != 0)
                {
                    Left = x - Width - 8;
                }
                else
                {
                    Left = x + 8;
                    if (Left + Width > Screen.GetBounds(this).Width)
                    {
                        Left = x - Width - 8;
                    }
                }
                // A tip taller than the screen is pinned to the top and moved sideways by
                // anchorWidth beyond the cursor. On the right side it is pulled back so it ends at
                // the screen width.
                if (Height > Screen.GetBounds(this).Height)
                {
                    Top = 0;
                    if (Left < x)
                    {
                        Left = x - Width - anchorWidth - 8;
                    }
                    else
                    {
                        Left = x + anchorWidth + 8;
                        if (Left + Width > Screen.GetBounds(this).Width)
                        {
                            Left = Screen.GetBounds(this).Width - Width;
                        }
                    }
                }
                else
                {
                    // When the previous tip's top was below the cursor, this tip goes above the
                    // cursor. Otherwise it goes 8 pixels below, and if that overlaps the previous
                    // tip's span it is moved sideways instead. For lastTop 400, lastHeight 120 and
                    // y 450, Top becomes 458, and 400 + 120 = 520 > 458, so the tip moves.
                    if (lastTop > y)
                    {
                        Top = y - Height - 8;
                    }
                    else
                    {
                        Top = y + 8;
                        if (lastTop + lastHeight > Top)
                        {
                            // If the cursor is left of anchorLeft, the tip moves to the left of
                            // the cursor, or to 0 when it would pass the left edge. Otherwise it
                            // moves 8 pixels past the anchor's right end (past the cursor when
                            // anchorWidth is 0) and is pulled back to end at the screen width.
                            if (x < anchorLeft)
                            {
                                if (x - Width < 0)
                                {
                                    Left = 0;
                                }
                                else
                                {
                                    Left = x - Width - 8;
                                }
                            }
                            else
                            {
                                Left = anchorWidth != 0 ? anchorLeft + anchorWidth : x;
                                Left += 8;
                                if (Screen.GetBounds(this).Width - Left < Width)
                                {
                                    Left = Screen.GetBounds(this).Width - Width;
                                }
                            }
                        }
                    }
                }
                // Only the top and left edges are clamped, so a tip can still run past the right
                // or bottom edge.
                if (Top < 0)
                {
                    Top = 0;
                }
                if (Left < 0)
                {
                    Left = 0;
                }
                // Starting HideTimer schedules the reveal, and the tip stays hidden until that
                // tick. If the timer calls fail, the exception is logged, the popup is dismissed
                // and false is returned.
                try
                {
                    if (ShowTimer.Enabled)
                    {
                        ShowTimer.Stop();
                    }
                    HideTimer.Start();
                }
                catch (Exception ex)
                {
                    fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xi() + ex.Message);
                    fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                    Dismiss(50);
                    IsLayoutPending = false;
                    return false;
                }
                finally
                {
                    // GC.Collect runs after each tip laid out in this branch, including the
                    // failure path, because finally runs before that return.
                    GC.Collect();
                }
            }
            else
            {
                // The text-only path places the tip at the given x and y without clamping and
                // without the collection.
                Top = y;
                Left = x;
                if (ShowTimer.Enabled)
                {
                    ShowTimer.Stop();
                }
                HideTimer.Start();
            }
            // Both shown paths record this tip's top and height in the ref arguments for the next
            // call.
            lastTop = Top;
            lastHeight = this.Height;
            IsLayoutPending = false;
            return true;
        }

        /// <summary>
        /// Builds one tile per node that passes the exclusion flags, each with a caption, an icon
        /// with link overlays and a loaded thumbnail. The tiles form a wrapping grid, or a strip
        /// when horizontal is set, and the form is sized and placed by the cursor. It returns false
        /// when CountVisible finds nothing, when ZoomLevel is 0, while another layout runs, when an
        /// archive entry's o() returns true or reading the entry throws, on any exception, or when
        /// no thumbnail was found and no status of 4 or more was set. Passing found as true skips
        /// that last test. On true, top, left, width and height receive the popup's bounds.
        /// </summary>
        public bool ShowNodes(TreeNode node, int x, int y, bool horizontal, bool hideExcluded, bool found, bool markCurrent, bool interactive, bool hasDetails, int reserved, object source, List<TreeNode> nodes, string caption, Image defaultIcon, int columns, int maxColumns, ref int top, ref int left, ref int width, ref int height)
        {
            // CurrentNode, PreviousNode and IsRecursive are set even when the call returns false
            // just below.
            CurrentNode = node;
            PreviousNode = fenbeTix.fenbeTix.FocusedNode;
            IsRecursive = horizontal;
            // count, from ItemFinder.CountVisible, sizes the grid and the scroll ranges. The loop
            // applies its own flag test to decide which nodes get tiles.
            int count = ItemFinder.CountVisible(nodes, hideExcluded, true);
            if (count == 0 || ZoomLevel == 0 || IsLayoutPending)
            {
                return false;
            }
            IsLayoutPending = true;
            SourceItem = source;
            SourceNodes = nodes;
            HasDetails = hasDetails;
            ShowTimer.Stop();
            ItemPanel?.Dispose();
            Controls.Clear();
            // The vertical bar is hidden here. The vertical branch at the end makes it visible
            // again only when room for it was reserved.
            verticalScrollBar.Visible = false;
            // A new panel is created on every call. The previous one is disposed above, with its
            // tiles and pictures, before Controls.Clear.
            FlowLayoutPanel flowPanel = new FlowLayoutPanel();
            flowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowPanel.BackColor = BackgroundColor;
            // WrapContents is off for the horizontal layout, so the panel does not wrap its tiles
            // into rows.
            flowPanel.WrapContents = !horizontal;
            ItemPanel = flowPanel;
            ItemPanel.MouseLeave += OnItemMouseLeave;
            ItemPanel.MouseWheel += OnPanelMouseWheel;
            Controls.Add(ItemPanel);

            // grow is the extra size each tile gets beyond 136 by 152: 0 at ZoomLevel 1 and 120 at
            // ZoomLevel 3.
            int grow = ZoomStep * ZoomLevel - ZoomStep;
            int columnCount;
            int rowCount;
            Rectangle area;
            // For the strip, columnCount is one column fewer than the full screen width holds, and
            // rowCount is as many rows as fit in half the working-area height. On a 1920-wide
            // screen with grow 120 that is (1920 - 256) / 256 = 6 columns, and a 1040-high working
            // area gives 1040 / 2 / 272 = 1 row.
            if (horizontal)
            {
                area = Screen.GetBounds(this);
                columnCount = (area.Width - (136 + grow)) / (136 + grow);
                area = Screen.GetWorkingArea(this);
                rowCount = area.Height / 2 / (152 + grow);
            }
            else
            {
                // The caller's columns value is capped at maxColumns only when maxColumns is 5 or
                // less.
                if (columns > maxColumns && maxColumns <= 5)
                {
                    columns = maxColumns;
                }
                // With several nodes, and more requested columns than half the screen holds plus
                // one, columns drops to the node count if that is smaller. grow is then recomputed
                // in ZoomStep steps so that many tiles fit in half the screen. Example: 1920 wide,
                // columns 5, grow 120: 960 / 256 + 1 = 4 < 5; 960 / 5 = 192 is at least 136, so
                // grow = 60 * (((960 - 7) / 5 - 76) / 60) = 60 * (114 / 60) = 60.
                if (count > 1)
                {
                    area = Screen.GetBounds(this);
                    if (area.Width / 2 / (136 + grow) + 1 < columns)
                    {
                        if (count < columns)
                        {
                            columns = count;
                        }
                        area = Screen.GetBounds(this);
                        // When half the screen gives each column less than 136 pixels, grow
                        // becomes 0 and the tiles take their smallest size.
                        if (area.Width / 2 / columns < 136)
                        {
                            grow = 0;
                        }
                        else
                        {
                            area = Screen.GetBounds(this);
                            grow = ZoomStep * (((area.Width / 2 - 7) / columns - 76) / ZoomStep);
                        }
                    }
                }
                // The grid spans about half the screen width. With grow 60 that is 960 / 196 + 1 =
                // 5 columns, and a 1040-high working area holds 1040 / 212 = 4 rows.
                area = Screen.GetBounds(this);
                columnCount = area.Width / 2 / (136 + grow) + 1;
                area = Screen.GetWorkingArea(this);
                rowCount = area.Height / (152 + grow);
            }

            int offsetX = 0;
            int offsetY = 0;
            int wrapCount = columnCount;
            int verticalBarWidth = 0;
            int horizontalBarHeight = 0;
            int shownCount = 0;

            // The counts are clamped to at least one column, at most maxColumns columns and at
            // least one row. With fewer nodes than columns, the grid becomes a single row exactly
            // count tiles wide.
            if (columnCount == 0)
            {
                columnCount = 1;
            }
            if (columnCount > maxColumns)
            {
                columnCount = maxColumns;
            }

            if (rowCount == 0)
            {
                rowCount = 1;
            }
            if (columnCount > count)
            {
                columnCount = count;
                rowCount = 1;
            }
            else if (horizontal)
            {
                // For the strip, rows are capped at nodes.Count / columnCount, and wrapCount, the
                // tiles per row, is nodes.Count divided by the rows, rounded up. Twenty nodes in 1
                // row give a wrapCount of 20, which is more than 6 columns, so room for a
                // horizontal strip is reserved.
                if (rowCount > nodes.Count / columnCount)
                {
                    rowCount = nodes.Count / columnCount;
                }
                wrapCount = (nodes.Count + rowCount - 1) / rowCount;
                if (columnCount < wrapCount)
                {
                    // A new VScrollBar's Width supplies the system scroll-bar thickness, which is
                    // used as the strip's height.
                    horizontalBarHeight = new VScrollBar().Width;
                }
                ItemPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            }
            else
            {
                area = Screen.GetWorkingArea(this);
                // For the grid, if the working area is shorter than one tile, grow shrinks so that
                // one row of tiles fits in its height.
                if (area.Height < 152 + grow)
                {
                    area = Screen.GetWorkingArea(this);
                    grow = area.Height - 152;
                }
                wrapCount = columnCount;
                // Rows are capped at count divided by columns, rounded up: 7 nodes in 5 columns
                // need (7 - 1) / 5 + 1 = 2 rows.
                if (rowCount > (count - 1) / columnCount + 1)
                {
                    rowCount = (count - 1) / columnCount + 1;
                }
                // Room for a vertical bar is reserved when the rows cannot hold every tile, or
                // when they are taller than the working area.
                bool needsScroll = wrapCount * rowCount < count;
                if (!needsScroll)
                {
                    area = Screen.GetWorkingArea(this);
                    needsScroll = area.Height < (152 + grow) * rowCount;
                }
                if (needsScroll)
                {
                    verticalBarWidth = new VScrollBar().Width;
                }
                ItemPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }

            // The form is exactly the size of the grid plus any reserved bar: 5 columns of 196
            // make 980 pixels, plus the bar's width when there is one.
            Width = (136 + grow) * columnCount + verticalBarWidth;
            Height = (152 + grow) * rowCount + horizontalBarHeight - (horizontal ? 0 : 0);
            ItemPanel.Controls.Clear();
            ItemPanel.Width = (136 + grow) * columnCount;
            ItemPanel.Height = (152 + grow) * rowCount - (horizontal ? 0 : 0);
            ItemPanel.Enter += OnPanelEnter;

            int status = 0;
            bool inFolder;
            TreeNode baseFolder;
            TreeNode sourceNode = null;
            TreeNode folder = null;
            ExplorerView view = null;
            Image icon;
            // folder is the folder the source lives in. For a TreeNode it is the node's visible
            // parent. For a ListViewItem it is the item's node when that is a visible root,
            // otherwise the list's Tag when that is a TreeNode, otherwise the node's visible
            // parent.
            TreeNode sourceTreeNode = SourceItem as TreeNode;
            if (sourceTreeNode != null)
            {
                folder = NodeHelper.GetVisibleParent(sourceTreeNode);
                sourceNode = sourceTreeNode;
            }
            else
            {
                ListViewItem sourceListItem = SourceItem as ListViewItem;
                if (sourceListItem != null)
                {
                    folder = NodeHelper.IsVisibleRoot((TreeNode)sourceListItem.Tag) ? (TreeNode)sourceListItem.Tag : sourceListItem.ListView?.Tag is TreeNode ? (TreeNode)sourceListItem.ListView?.Tag : NodeHelper.GetVisibleParent((TreeNode)sourceListItem.Tag);
                    sourceNode = (TreeNode)sourceListItem.Tag;
                }
            }
            // A listing for the source node, or for its visible parent, is created and registered
            // so each tile can find its list item in it. ActiveFolder keeps it for the picture
            // click.
            TreeNode viewNode = NodeHelper.IsVisibleRoot(sourceNode) ? sourceNode : NodeHelper.GetVisibleParent(sourceNode);
            if (viewNode != null)
            {
                bool unused;
                ExplorerView created = fenbeTix.fenbeTix.CreateListing(null, viewNode, null, null, SourceItem, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, false, false, out unused);
                if (created != null)
                {
                    fenbeTix.fenbeTix.RegisterDocument(created, null);
                    view = created;
                }
            }
            ActiveFolder = view;
            baseFolder = folder;
            TreeItem folderItem = (TreeItem)folder?.Tag;
            // inFolder is true when folder has no TreeItem or its Created has bit 4. In that case
            // each tile recomputes folder from the source's visible parent instead of keeping
            // baseFolder.
            inFolder = folderItem == null || (folderItem.Created & 4L) != 0L;
            try
            {
                SuspendLayout();
                int column = 0;
                foreach (TreeNode entry in nodes)
                {
                    // Nodes with Created bit 34359738368 never get a tile, and nodes with bit
                    // 17179869184 are skipped only when hideExcluded is set.
                    if ((!hideExcluded || (((TreeItem)entry.Tag).Created & 17179869184L) == 0L) && (((TreeItem)entry.Tag).Created & 34359738368L) == 0L)
                    {
                        ItemInfoPanel tile = new ItemInfoPanel();
                        tile.Font = Font;
                        // MaximumSize keeps a tile from growing past one grid cell.
                        tile.MaximumSize = new Size(136 + grow, 152 + grow);
                        tile.BackColor = BackgroundColor;
                        ItemPanel.Controls.Add(tile);
                        // The picture's Tag points back to its tile. The click, menu-opening and
                        // menu-click handlers depend on this to find the tile.
                        tile.gul.Tag = tile;
                        tile.gul.BackColor = BackgroundColor;
                        tile.gum.Tag = tile;
                        tile.gum.BackColor = BackgroundColor;
                        tile.MouseLeave += OnItemMouseLeave;
                        tile.b.MouseLeave += OnItemMouseLeave;
                        tile.B.MouseLeave += OnItemMouseLeave;
                        tile.a.MouseLeave += OnItemMouseLeave;
                        tile.c.MouseLeave += OnItemMouseLeave;
                        tile.guk.MouseLeave += OnItemMouseLeave;
                        tile.gul.MouseLeave += OnItemMouseLeave;
                        // Without interactive, the pictures get no click, move or enter handlers
                        // and no menu. All tiles share the one itemMenu, and OnItemMenuOpening
                        // finds the tile from the menu's SourceControl.
                        if (interactive)
                        {
                            tile.gul.MouseClick += OnPictureMouseClick;
                            tile.gul.MouseMove += OnPictureMouseMove;
                            tile.gul.MouseEnter += OnPictureMouseEnter;
                            tile.gul.ContextMenuStrip = itemMenu;
                            tile.gum.MouseClick += OnPictureMouseClick;
                            tile.gum.MouseEnter += OnPictureMouseEnter;
                            tile.gum.ContextMenuStrip = itemMenu;
                        }
                        tile.b.Visible = tile.B.Visible = tile.a.Visible = false;
                        tile.C.ForeColor = TextColor;
                        tile.C.BackColor = BackgroundColor;
                        tile.e.Visible = tile.gum.Visible = false;
                        tile.e.ForeColor = TextColor;
                        tile.e.BackColor = BackgroundColor;
                        tile.c.Visible = tile.C.Visible = tile.gul.Visible = true;
                        tile.c.AutoSize = false;
                        tile.c.Top = 7;
                        tile.guk.Top = 5;
                        tile.c.ForeColor = TextColor;
                        tile.c.BackColor = BackgroundColor;
                        tile.B.ForeColor = TextColor;
                        tile.B.BackColor = BackgroundColor;
                        // guh keeps the tile's node and gui its item in the source listing, or
                        // null when it has none. The click and menu handlers read both, and gug
                        // records whether the tile is the current one.
                        tile.guh = entry;
                        // Looks the entry up in the source listing; when view is null, a null list
                        // is passed.
                        ListViewItem listItem = ExplorerView.FindListViewItem((ListView)(view != null ? view.ItemList : null), entry, false);
                        bool isCurrent;
                        // When the list item's node is a visible root, the icon comes from
                        // IconLookup by that node's ImageIndex, and the tile is current when that
                        // node's CurrentName equals the entry's FullPath, ignoring case. Otherwise
                        // defaultIcon is used, and the comparison is made against the source
                        // node's CurrentName, or the folder's when there is no list item.
                        if (listItem != null)
                        {
                            if (NodeHelper.IsVisibleRoot((TreeNode)listItem.Tag))
                            {
                                icon = fenbeTix.fenbeTix.IconLookup.A(((TreeNode)listItem.Tag).ImageIndex);
                                isCurrent = ((TreeItem)((TreeNode)listItem.Tag).Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                            }
                            else
                            {
                                icon = defaultIcon;
                                isCurrent = ((TreeItem)sourceNode.Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                            }
                            tile.gug = isCurrent;
                            tile.gui = listItem;
                        }
                        else
                        {
                            tile.gug = false;
                            tile.gui = null;
                            icon = defaultIcon;
                            isCurrent = folder != null && ((TreeItem)folder.Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                        }
                        tile.c.Text = caption;
                        tile.guk.Image = icon;
                        tile.guk.Visible = icon != null;
                        // A current tile draws on a clone, so the shared icon stays unchanged. The
                        // bz overlay goes on every current icon, and the cp mark only with
                        // markCurrent; each overlay image is disposed after drawing.
                        if (icon != null)
                        {
                            if (isCurrent)
                            {
                                Image marked = (Image)icon.Clone();
                                tile.guk.Image = marked;
                                Graphics markGraphics = Graphics.FromImage(marked);
                                using (Image overlay = IconResources.bz())
                                {
                                    markGraphics.DrawImage(overlay, 0, 0, overlay.Width, overlay.Height);
                                }
                                if (markCurrent)
                                {
                                    using (Image mark = IconResources.cp())
                                    {
                                        markGraphics.DrawImage(mark, 0, 0, mark.Width, mark.Height);
                                    }
                                }
                            }
                        }
                        tile.C.Text = StringTable.GetString0();
                        tile.C.Visible = false;
                        tile.C.AutoSize = false;
                        // The caption starts 30 pixels in when there is an icon and 7 pixels in
                        // otherwise.
                        tile.c.Left = tile.guk.Image != null ? 30 : 7;
                        ShowBorder = false;
                        // The tile fills one cell, and its square picture is 16 pixels narrower
                        // than the tile: with grow 120 the tile is 256 by 272 and the picture 240
                        // by 240.
                        tile.Width = 136 + grow;
                        tile.Height = 152 + grow;
                        tile.c.Height = 16;
                        tile.gul.Height = tile.c.Width = tile.gul.Width = 120 + grow;
                        tile.gul.Tag = tile;
                        // status is reset for each tile and collects only this tile's load result
                        // code.
                        status = 0;
                        MemoryStream stream = null;
                        ShellUtils.FileItem fileType;
                        // path starts as the node's file path. When the entry's CurrentName
                        // differs from GetString0(), it becomes linkedPath for entries with
                        // Created bit 8589934592 and replaces path for all other entries.
                        string path = NodeHelper.GetFilePath(entry);
                        string linkedPath = StringTable.GetString0();
                        if (((TreeItem)entry.Tag).Context.CurrentName != StringTable.GetString0())
                        {
                            if ((((TreeItem)entry.Tag).Created & 8589934592L) != 0L)
                            {
                                linkedPath = ((TreeItem)entry.Tag).Context.CurrentName;
                            }
                            else
                            {
                                path = ((TreeItem)entry.Tag).Context.CurrentName;
                            }
                        }
                        bool isLinked = linkedPath != StringTable.GetString0() && (((TreeItem)entry.Tag).Created & 8589934592L) != 0L;
                        bool isAttached = false;
                        folder = inFolder ? NodeHelper.GetVisibleParent(SourceItem is ListViewItem ? (TreeNode)((ListViewItem)SourceItem).Tag : SourceItem is TreeNode ? (TreeNode)SourceItem : baseFolder) : baseFolder;
                        // When the folder's context has an entry named by path, the tile counts as
                        // attached, path falls back to the entry's FullPath, and linkedPath and
                        // isLinked are refreshed from the entry.
                        if (folder != null && ((TreeItem)folder.Tag).Context.FindByName(path) != null)
                        {
                            path = ((TreeItem)entry.Tag).FullPath;
                            isAttached = true;
                            if (((TreeItem)entry.Tag).Context.CurrentName != StringTable.GetString0())
                            {
                                linkedPath = ((TreeItem)entry.Tag).Context.CurrentName;
                            }
                            isLinked = linkedPath != StringTable.GetString0() && (((TreeItem)entry.Tag).Created & 8589934592L) != 0L;
                        }
                        // When there is more than one node, an entry with bit 8589934592 gets its
                        // file name as the caption, with a prefix unless ExtensionRegistry.eoj is
                        // set.
                        if (nodes.Count > 1 && (((TreeItem)entry.Tag).Created & 8589934592L) != 0L)
                        {
                            tile.c.Text = (fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xJ()) + Path.GetFileName(path);
                        }
                        bool hasLink = false;
                        TreeNode owner = null;
                        // For a ListViewItem source, the entry is looked up by FullPath in the
                        // owner's context when the owner is a visible root. Otherwise it is looked
                        // up in the list folder's context, but only when the owner's own context
                        // lacks it; an owner that is the entry itself is first looked up there by
                        // its own FullPath.
                        ListViewItem ownerItem = source as ListViewItem;
                        if (ownerItem != null)
                        {
                            owner = (TreeNode)ownerItem.Tag;
                            TreeNode linkedNode = null;
                            bool linked = false;
                            if (!NodeHelper.IsVisibleRoot((TreeNode)ownerItem.Tag))
                            {
                                if (((TreeItem)((TreeNode)ownerItem.Tag).Tag).Context.FindByName(((TreeItem)entry.Tag).FullPath) == null)
                                {
                                    TreeNode listFolder = ownerItem.ListView?.Tag as TreeNode;
                                    if (listFolder != null)
                                    {
                                        if (ownerItem.Tag != (object)entry || (linkedNode = ((TreeItem)listFolder.Tag).Context.FindByName(((TreeItem)((TreeNode)ownerItem.Tag).Tag).FullPath)) == null)
                                        {
                                            linked = (linkedNode = ((TreeItem)listFolder.Tag).Context.FindByName(((TreeItem)entry.Tag).FullPath)) != null;
                                        }
                                        else
                                        {
                                            linked = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                linked = (linkedNode = ((TreeItem)((TreeNode)ownerItem.Tag).Tag).Context.FindByName(((TreeItem)entry.Tag).FullPath)) != null;
                            }
                            hasLink = linked;
                            // A linked entry is attached, gets the bY icon when the owner is not a
                            // visible root, and is current when the folder's CurrentNode is the
                            // linked node. An unlinked entry takes its link state from bit
                            // 8589934592 and is current when the owner's CurrentName matches,
                            // unless it is already attached.
                            if (linked)
                            {
                                if (!NodeHelper.IsVisibleRoot((TreeNode)ownerItem.Tag))
                                {
                                    icon = IconResources.bY();
                                }
                                isAttached = true;
                                isCurrent = linkedNode != null && folder != null && (object)((TreeItem)folder.Tag).Context.CurrentNode == (object)linkedNode;
                            }
                            else
                            {
                                hasLink = (((TreeItem)entry.Tag).Created & 8589934592L) != 0L;
                                isCurrent = !isAttached && ((TreeItem)((TreeNode)ownerItem.Tag).Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                            }
                        }
                        else
                        {
                            // For a TreeNode source, the entry is looked up only when the source
                            // is a visible root. A hit makes the tile linked and attached, and
                            // current when the source's CurrentName matches the hit's FullPath.
                            TreeNode ownerNode = SourceItem as TreeNode;
                            if (ownerNode != null)
                            {
                                owner = ownerNode;
                                TreeNode linkedChild = NodeHelper.IsVisibleRoot(ownerNode) ? ((TreeItem)ownerNode.Tag).Context.FindByName(((TreeItem)entry.Tag).FullPath) : null;
                                if (linkedChild != null)
                                {
                                    hasLink = true;
                                    isAttached = true;
                                    isCurrent = ((TreeItem)ownerNode.Tag).Context.CurrentName.Equals(((TreeItem)linkedChild.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                                }
                                else
                                {
                                    hasLink = (((TreeItem)entry.Tag).Created & 8589934592L) != 0L;
                                    isCurrent = folder != null && ((TreeItem)folder.Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                                }
                            }
                        }
                        // Overlays are drawn on a clone of the chosen icon in this order. DH goes
                        // on when linkedPath, or the FullPath when linkedPath equals GetString0(),
                        // has the FO extension. Then Cd (when the entry's context has nodes) or bz
                        // (otherwise) goes on when the tile is linked, is current or has a
                        // linkedPath. Last, cp goes on a current tile.
                        if (owner != null && icon != null)
                        {
                            Image composed = (Image)icon.Clone();
                            tile.guk.Image = composed;
                            Graphics iconGraphics = Graphics.FromImage(composed);
                            if (Path.GetExtension(linkedPath == StringTable.GetString0() ? ((TreeItem)entry.Tag).FullPath : linkedPath).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                            {
                                iconGraphics.DrawImage(IconResources.DH(), 0, 0, IconResources.DH().Width, IconResources.DH().Height);
                            }
                            if (hasLink | isCurrent || linkedPath != StringTable.GetString0())
                            {
                                using (Image overlay = ((TreeItem)entry.Tag).Context.Nodes.Count != 0 ? IconResources.Cd() : IconResources.bz())
                                {
                                    iconGraphics.DrawImage(overlay, 0, 0, overlay.Width, overlay.Height);
                                }
                                if (isCurrent)
                                {
                                    using (Image mark = IconResources.cp())
                                    {
                                        iconGraphics.DrawImage(mark, 0, 0, mark.Width, mark.Height);
                                    }
                                }
                            }
                            TreeNode linkedTarget = null;
                            // For an attached tile that is also found in the owner's visible
                            // parent, or whose owner is not a visible root, E is shown and enabled
                            // exactly when markCurrent is set. With markCurrent, the icon becomes
                            // bY with an overlay, E gets CN with its own overlay and mark, E moves
                            // 18 pixels right of the icon, and the caption moves 36 pixels right.
                            if (isAttached)
                            {
                                TreeNode ownerParent = NodeHelper.GetVisibleParent(owner);
                                if ((ownerParent != null && (linkedTarget = ((TreeItem)ownerParent.Tag).Context.FindByName(((TreeItem)entry.Tag).FullPath)) != null) || !NodeHelper.IsVisibleRoot(owner))
                                {
                                    tile.E.Enabled = tile.E.Visible = markCurrent;
                                    if (markCurrent)
                                    {
                                        tile.guk.Image = (Image)IconResources.bY();
                                        Graphics folderGraphics = Graphics.FromImage(tile.guk.Image);
                                        using (Image overlay = linkedTarget != null && ((TreeItem)linkedTarget.Tag).Context.Nodes.Count != 0 ? IconResources.Cd() : IconResources.bz())
                                        {
                                            folderGraphics.DrawImage(overlay, 0, 0, overlay.Width, overlay.Height);
                                        }
                                        if (folder != null && ((TreeItem)folder.Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
                                        {
                                            using (Image mark = IconResources.cp())
                                            {
                                                folderGraphics.DrawImage(mark, 0, 0, mark.Width, mark.Height);
                                            }
                                        }
                                        tile.E.Image = (Image)IconResources.CN();
                                        tile.E.Location = new Point(tile.guk.Location.X + 18, tile.guk.Location.Y);
                                        tile.c.Location = new Point(tile.guk.Location.X + 36, tile.guk.Location.Y);
                                        Graphics linkGraphics = Graphics.FromImage(tile.E.Image);
                                        using (Image overlay = ((TreeItem)entry.Tag).Context.Nodes.Count != 0 ? IconResources.Cd() : IconResources.bz())
                                        {
                                            linkGraphics.DrawImage(overlay, 0, 0, overlay.Width, overlay.Height);
                                        }
                                        if (((TreeItem)owner.Tag).Context.CurrentName.Equals(((TreeItem)entry.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
                                        {
                                            using (Image mark = IconResources.cp())
                                            {
                                                linkGraphics.DrawImage(mark, 0, 0, mark.Width, mark.Height);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        {
                            string resolved;
                            // For a linked tile, the small gum picture previews path first, and
                            // the caption then names linkedPath. With ExtensionRegistry.BZ set,
                            // the two paths are swapped beforehand and isLinked is cleared, so
                            // their roles reverse.
                            if (linkedPath != StringTable.GetString0())
                            {
                                if (fenbeTix.fenbeTix.ExtensionRegistry.BZ)
                                {
                                    string swap;
                                    swap = path;
                                    path = linkedPath;
                                    linkedPath = swap;
                                    isLinked = false;
                                }
                                // A path with the FO extension is resolved with
                                // ShellUtils.ResolveShortcutPath, falling back to the entry's
                                // Name. The result is used only when it exists as a file and has a
                                // registered file type, and status becomes 8 otherwise. When both
                                // give GetString0(), path and status are left unchanged.
                                if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                {
                                    if ((resolved = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0())
                                    {
                                        resolved = ((TreeItem)entry.Tag).Name;
                                    }
                                    if (resolved != StringTable.GetString0())
                                    {
                                        if (File.Exists(resolved) && (fileType = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(resolved).ToLower())) != null)
                                        {
                                            path = resolved;
                                        }
                                        else
                                        {
                                            status = 8;
                                        }
                                    }
                                }
                                // The small preview is built only when ExtensionRegistry.ewx is
                                // not 0.
                                if (path != StringTable.GetString0() && fenbeTix.fenbeTix.ExtensionRegistry.ewx != 0)
                                {
                                    // An extension qualifies when it has a registered file type,
                                    // or when FrameToolPath is set and the extension appears in the exb
                                    // list. Each list item is matched with its trailing separator
                                    // so one extension cannot match inside a longer one.
                                    if ((fileType = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower())) != null || (fenbeTix.fenbeTix.FrameToolPath != null && (fenbeTix.fenbeTix.ExtensionRegistry.exb + StringTable.ff()).IndexOf(Path.GetExtension(path) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1))
                                    {
                                        // Both locks are taken in the same order as for the main
                                        // thumbnail below: BrowserForm.PageIndex first, then
                                        // thumbnailCache.
                                        lock (BrowserForm.PageIndex)
                                        {
                                            lock (fenbeTix.fenbeTix.thumbnailCache)
                                            {
                                                int percent = fenbeTix.fenbeTix.ExtensionRegistry.ewx;
                                                tile.gum.Visible = percent != 0;
                                                if (percent != 0)
                                                {
                                                    // gum and e are sized to ewx percent of the picture,
                                                    // since width * 100 * percent / 10000 equals width *
                                                    // percent / 100. A 240-pixel picture with ewx 40
                                                    // gives 96 pixels, and both controls sit in the
                                                    // picture's bottom-right corner.
                                                    tile.gum.Size = tile.e.Size = new Size(tile.gul.Width * 100 * percent / 10000, tile.gul.Height * 100 * percent / 10000);
                                                    Point corner = new Point(tile.gul.Right - tile.gum.Width, tile.gul.Bottom - tile.gum.Height);
                                                    tile.e.Location = corner;
                                                    tile.gum.Location = corner;
                                                    // LoadImage gets gum's height and the stream, which
                                                    // is still null here because the archive read for
                                                    // this tile comes later.
                                                    Image preview = fenbeTix.fenbeTix.LoadImage(fileType, path, tile.gum.Height, false, false, false, out status, (Stream)stream);
                                                    tile.gum.Image = preview;
                                                    if (preview != null)
                                                    {
                                                        FitImage(tile.gum);
                                                    }
                                                    // A nonzero status shows e with the
                                                    // LoadErrorMessages text for that code.
                                                    tile.e.Visible = status != 0;
                                                    if (status != 0)
                                                    {
                                                        tile.e.Text = fenbeTix.fenbeTix.LoadErrorMessages[status];
                                                        tile.gun.SetToolTip(tile.e, Path.GetFileName(fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xj() + (isLinked ? StringTable.GetString0() : StringTable.xK()) + StringTable.gb()) + Path.GetFileName(path));
                                                    }
                                                    tile.gun.SetToolTip(tile.gum, Path.GetFileName(fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xj() + (isLinked ? StringTable.GetString0() : StringTable.xK()) + StringTable.gb()) + Path.GetFileName(path));
                                                }
                                            }
                                        }
                                    }
                                }
                                // After the small preview, path switches to linkedPath, so the
                                // main thumbnail below shows that path. The caption gets its file
                                // name, with a prefix unless eoj is set.
                                path = linkedPath;
                                tile.c.Text = (fenbeTix.fenbeTix.ExtensionRegistry.eoj ? StringTable.GetString0() : StringTable.xj() + (isLinked ? StringTable.xK() : StringTable.GetString0()) + StringTable.gb()) + Path.GetFileName(path);
                            }
                            // Shortcut resolution for the main path: the resolved target, or else
                            // the entry's Name, replaces path, and status becomes 8 when both
                            // equal GetString0().
                            if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                            {
                                if ((resolved = ShellUtils.ResolveShortcutPath(path, 1000)) != StringTable.GetString0())
                                {
                                    path = resolved;
                                }
                                else if ((resolved = ((TreeItem)entry.Tag).Name) != StringTable.GetString0())
                                {
                                    path = resolved;
                                }
                                else
                                {
                                    status = 8;
                                }
                            }
                            if (path != StringTable.GetString0())
                            {
                                // When ItemCatalog.GetDirectoryEntry returns an entry and its o()
                                // returns true, the whole preview is abandoned with false.
                                // Otherwise a() is called with a new MemoryStream, that stream is
                                // passed to LoadImage below, and the caption gets the xk suffix.
                                if ((fileType = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower())) != null || (fenbeTix.fenbeTix.FrameToolPath != null && (fenbeTix.fenbeTix.ExtensionRegistry.exb + StringTable.ff()).IndexOf(Path.GetExtension(path) + StringTable.ff(), StringComparison.OrdinalIgnoreCase) != -1))
                                {
                                    ArchiveEntry archive = fenbeTix.fenbeTix.ItemCatalog.GetDirectoryEntry(path, false, true);
                                    try
                                    {
                                        if (archive != null)
                                        {
                                            if (archive.o())
                                            {
                                                IsLayoutPending = false;
                                                return false;
                                            }
                                            archive.a(stream = new MemoryStream());
                                            tile.c.Text = tile.c.Text + StringTable.xk();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xL() + ex.Message);
                                        fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                                        IsLayoutPending = false;
                                        return false;
                                    }
                                    // The shortcut is resolved again. The target is used when it
                                    // exists and GetFileItem finds a type for the shortcut path's
                                    // extension; otherwise status becomes 8.
                                    if (Path.GetExtension(path).Equals(StringTable.FO(), StringComparison.OrdinalIgnoreCase))
                                    {
                                        string shortcutTarget;
                                        if ((shortcutTarget = ShellUtils.ResolveShortcutPath(path, 1000)) == StringTable.GetString0())
                                        {
                                            shortcutTarget = ((TreeItem)entry.Tag).Name;
                                        }
                                        if (shortcutTarget != StringTable.GetString0())
                                        {
                                            if (File.Exists(shortcutTarget) && (fileType = fenbeTix.fenbeTix.ExtensionRegistry.GetFileItem(Path.GetExtension(path).ToLower())) != null)
                                            {
                                                path = shortcutTarget;
                                            }
                                            else
                                            {
                                                status = 8;
                                            }
                                        }
                                    }
                                    lock (BrowserForm.PageIndex)
                                    {
                                        lock (fenbeTix.fenbeTix.thumbnailCache)
                                        {
                                            // The thumbnail is loaded at the picture's height, and
                                            // status receives a code that is used as an index into
                                            // LoadErrorMessages.
                                            Image thumbnail = fenbeTix.fenbeTix.LoadImage(fileType, path, tile.gul.Height, false, false, false, out status, (Stream)stream);
                                            tile.gul.Image = thumbnail;
                                            if (thumbnail != null)
                                            {
                                                FitImage(tile.gul);
                                                // found is set by the first tile that gets a
                                                // thumbnail and stays set for the rest of the loop.
                                                found = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // C gets LoadErrorMessages[status] once any thumbnail was found or
                            // status is 4 or more, and it is visible only when status is not 0.
                            // Because found carries over, every later tile shows its status even
                            // when its own load found nothing.
                            if (found || status >= 4)
                            {
                                tile.C.Visible = status != 0;
                                tile.C.Text = fenbeTix.fenbeTix.LoadErrorMessages[status];
                            }
                            // column counts the tiles in the current row and wraps after
                            // wrapCount, matching the rows the flow panel forms; shownCount counts
                            // the tiles built.
                            offsetX += 136 + grow;
                            if (++column == wrapCount)
                            {
                                column = 0;
                                offsetX = 0;
                                offsetY += 152 + grow;
                            }
                            shownCount++;
                        }
                    }
                }
                // Both branches below read ItemPanel.Controls[0]. If the filter left no tile, the
                // indexer throws, and the catch logs the error, dismisses the popup and returns
                // false. For the strip, LargeChange is one screenful of columns and SmallChange
                // one tile, and Maximum is count / rowCount rounded up, times the tile width: 20
                // tiles in 1 row at 256 pixels give 5120.
                if (horizontal)
                {
                    horizontalScrollStrip.Parent = this;
                    horizontalScrollStrip.LargeChange = ItemPanel.Controls[0].Width * columnCount;
                    horizontalScrollStrip.SmallChange = ItemPanel.Controls[0].Width;
                    horizontalScrollStrip.Left = 0;
                    horizontalScrollStrip.Width = Width;
                    horizontalScrollStrip.Top = Height - horizontalScrollStrip.Height;
                    horizontalScrollStrip.Minimum = 0;
                    horizontalScrollStrip.Value = 0;
                    horizontalScrollStrip.Maximum = count != 0 ? (count + rowCount - 1) / rowCount * ItemPanel.Controls[0].Width : horizontalScrollStrip.Minimum;
                    // The strip is shown only when room for it was reserved, and the panel's own
                    // scroll range is set to match the strip's.
                    horizontalScrollStrip.Visible = horizontalBarHeight != 0;
                    horizontalScrollStrip.BringToFront();
                    ItemPanel.HorizontalScroll.Minimum = horizontalScrollStrip.Minimum;
                    ItemPanel.HorizontalScroll.Maximum = horizontalScrollStrip.Maximum;
                    ItemPanel.HorizontalScroll.Value = horizontalScrollStrip.Value;
                }
                else
                {
                    // For the grid, the panel and the form are one tile high for a single row and
                    // tile height times rows otherwise. The bar spans the full height at the right
                    // edge, and its Maximum is count / columnCount rounded up, times the tile
                    // height: 23 tiles in 5 columns at 212 pixels give 5 * 212 = 1060.
                    ItemPanel.Height = rowCount == 1 ? 152 + grow : ItemPanel.Controls[0].Height * rowCount;
                    Height = ItemPanel.Height;
                    verticalScrollBar.Parent = this;
                    verticalScrollBar.LargeChange = ItemPanel.Controls[0].Height * rowCount;
                    verticalScrollBar.SmallChange = ItemPanel.Controls[0].Height;
                    verticalScrollBar.Top = 0;
                    verticalScrollBar.Left = Width - verticalScrollBar.Width;
                    verticalScrollBar.Height = Height;
                    verticalScrollBar.Minimum = 0;
                    verticalScrollBar.Value = 0;
                    verticalScrollBar.Maximum = count != 0 ? (count + columnCount - 1) / columnCount * ItemPanel.Controls[0].Height : verticalScrollBar.Minimum;
                    verticalScrollBar.Visible = verticalBarWidth != 0;
                    verticalScrollBar.BringToFront();
                    ItemPanel.VerticalScroll.Minimum = verticalScrollBar.Minimum;
                    ItemPanel.VerticalScroll.Maximum = verticalScrollBar.Maximum;
                    ItemPanel.VerticalScroll.Value = verticalScrollBar.Value;
                }
                // The popup goes 8 pixels right of the cursor, or to its left when the right edge
                // would pass the screen width. When the cursor is higher up the screen than the
                // popup is tall, the popup goes 8 pixels below the cursor and is pulled up to end
                // at the working area's height; otherwise it goes above. For y = 300 and Height
                // 424 it lands at Top 308.
                x = System.Windows.Forms.Cursor.Position.X;
                y = System.Windows.Forms.Cursor.Position.Y;
                Left = x + 8;
                {
                    int right = x + Width;
                    area = Screen.GetBounds(this);
                    if (right > area.Width)
                    {
                        Left = x - Width - 8;
                    }
                }
                if (y < Height)
                {
                    Top = y + 8;
                    int bottom = y + 8 + Height;
                    area = Screen.GetWorkingArea(this);
                    if (bottom > area.Height)
                    {
                        area = Screen.GetWorkingArea(this);
                        Top = area.Height - Height;
                    }
                }
                else
                {
                    Top = y - Height - 8;
                }
                // Only the top and left edges are clamped.
                if (Top < 0)
                {
                    Top = 0;
                }
                if (Left < 0)
                {
                    Left = 0;
                }
                ResumeLayout();
                // A preview with no thumbnail and no status of 4 or more is not shown: it is
                // dismissed and false is returned. Otherwise HideTimer schedules the reveal.
                if (found || status >= 4)
                {
                    if (ShowTimer.Enabled)
                    {
                        ShowTimer.Stop();
                    }
                    HideTimer.Start();
                }
                else
                {
                    Dismiss(50);
                    IsLayoutPending = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xi() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                Dismiss(50);
                IsLayoutPending = false;
                return false;
            }
            finally
            {
                GC.Collect();
                IsLayoutPending = false;
                if (PreviousNode != null)
                {
                    fenbeTix.fenbeTix.FocusedNode = PreviousNode;
                }
                PreviousNode = null;
            }
            // The output bounds are written only when the result is true.
            top = Top;
            left = Left;
            width = Width;
            height = Height;
            IsLayoutPending = false;
            return true;
        }

        /// <summary>
        /// Moves the popup to x and y, restarts ShowTimer so the hide check comes a full interval
        /// later, and shows the window at once without waiting for HideTimer. It always returns
        /// false, because the last line returns the value assigned to IsLayoutPending. A failure is
        /// logged and the popup dismissed.
        /// </summary>
        public bool MoveTo(int x, int y)
        {
            Top = y;
            Left = x;
            try
            {
                if (ShowTimer.Enabled)
                {
                    ShowTimer.Stop();
                }
                ShowTimer.Start();
                Reveal();
            }
            catch (Exception ex)
            {
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xi() + ex.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                Dismiss(50);
            }
            return IsLayoutPending = false;
        }

        /// <summary>
        /// Sends message 203 to the label's window with a count of 1 and a single tab stop of 4 *
        /// tabs. Reading label.Handle creates the window when it does not exist yet.
        /// </summary>
        public void SetTabStops(Label label, int tabs)
        {
            NativeMethods.SendMessage(label.Handle, 203, 1, new int[] { 4 * tabs });
        }

        public void SetLabelFont(Label label, Font font)
        {
            label.Font = font;
        }

        private void OnShowTimerTick(object sender, EventArgs e)
        {
            // The shared HandlersEnabled flag is cleared while the popup hides and then restored to its
            // earlier value.
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // Dismiss checks the cursor, so a hovered popup stays, and this timer keeps running
            // and checks again on the next interval.
            Dismiss(50);
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// Reveal tick: it stops itself so it fires once per layout, starts the ShowTimer
        /// countdown, animates the window when UseAnimation is set, and shows it. HandlersEnabled
        /// is cleared meanwhile and then restored.
        /// </summary>
        private void OnHideTimerTick(object sender, EventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            HideTimer.Stop();
            ShowTimer.Start();
            if (UseAnimation)
            {
                AnimateWindow(Handle, 50, (uint)(PopupFlags.FlagBit524288 | PopupFlags.FlagBit2));
            }
            Reveal();
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        private void OnPanelEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws the frame only when ShowBorder is set. The rectangle is Width - 1 by Height - 1
        /// because DrawRectangle covers one pixel more than its size, which keeps the right and
        /// bottom lines inside the form.
        /// </summary>
        private void OnPopupPaint(object sender, PaintEventArgs e)
        {
            if (ShowBorder)
            {
                using (Pen pen = new Pen(this.ForeColor))
                {
                    pen.DashStyle = DashStyle.Solid;
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        /// <summary>
        /// Entering a tile picture activates the popup window.
        /// </summary>
        private void OnPictureMouseEnter(object sender, EventArgs e)
        {
            Activate();
        }

        private void OnItemMouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Moves the highlight to the picture under the mouse. Only when that picture is not
        /// FocusedPicture does it take focus; the old picture then loses its FixedSingle border and
        /// the new one gets it. HandlersEnabled is cleared and then restored.
        /// </summary>
        private void OnPictureMouseMove(object sender, MouseEventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if ((object)FocusedPicture != sender)
            {
                ((PictureBox)sender).Focus();
                if (FocusedPicture != null)
                {
                    FocusedPicture.BorderStyle = BorderStyle.None;
                }
                FocusedPicture = (PictureBox)sender;
                FocusedPicture.BorderStyle = BorderStyle.FixedSingle;
            }
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// A click hides the popup at once (forced) and opens the tile's item. It uses the listed
        /// item when the tile has one, and otherwise the source list's window or the node itself.
        /// HandlersEnabled is set to true at the end, not restored to its earlier value.
        /// </summary>
        private void OnPictureMouseClick(object sender, MouseEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            // The tile is found through the picture's Tag, which ShowNodes set. A picture without
            // a tile only clears and then sets HandlersEnabled.
            ItemInfoPanel tile = ((PictureBox)sender).Tag as ItemInfoPanel;
            if (tile != null)
            {
                // The popup is hidden, forced, before anything is opened.
                this.HideIfNotHovered(50, true, true);
                if (tile.gui != null)
                {
                    // When the tile's list item is a visible root, a new listing of that node is
                    // built and registered. The tile's node is opened in it, or the listing's
                    // first item when the node is not listed.
                    if (NodeHelper.IsVisibleRoot((TreeNode)tile.gui.Tag))
                    {
                        bool unused;
                        ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, (TreeNode)tile.gui.Tag, null, null, tile.gui.Tag, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                        fenbeTix.fenbeTix.RegisterDocument(view, null);
                        ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, tile.guh, false);
                        if (match != null)
                        {
                            fenbeTix.fenbeTix.OpenItem(view, null, (TreeNode)match.Tag, match);
                        }
                        else
                        {
                            ListView list = view != null ? view.ItemList : null;
                            fenbeTix.fenbeTix.OpenItem(view, null, (TreeNode)tile.gui.Tag, list != null && list.Items.Count != 0 ? list.Items[0] : null);
                        }
                    }
                    else
                    {
                        // Otherwise the source decides. A visible-root source opens the tile's
                        // list item in ActiveFolder; any other source opens the source's own node
                        // or item.
                        TreeNode sourceNode = SourceItem as TreeNode;
                        if (sourceNode != null)
                        {
                            if (NodeHelper.IsVisibleRoot(sourceNode))
                            {
                                fenbeTix.fenbeTix.OpenItem(ActiveFolder, null, (TreeNode)tile.gui.Tag, tile.gui);
                            }
                            else
                            {
                                fenbeTix.fenbeTix.OpenItem(ActiveFolder, null, sourceNode, null);
                            }
                        }
                        else
                        {
                            ListViewItem sourceItem = SourceItem as ListViewItem;
                            if (sourceItem != null)
                            {
                                if (NodeHelper.IsVisibleRoot((TreeNode)sourceItem.Tag))
                                {
                                    fenbeTix.fenbeTix.OpenItem(ActiveFolder, null, (TreeNode)tile.gui.Tag, tile.gui);
                                }
                                else
                                {
                                    fenbeTix.fenbeTix.OpenItem(ActiveFolder, null, (TreeNode)sourceItem.Tag, sourceItem);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a list item, a source list owned by a NodeListForm activates the
                    // source item there; otherwise the tile's node is opened with no view.
                    ListViewItem sourceItem = SourceItem as ListViewItem;
                    NodeListForm listForm = sourceItem != null ? sourceItem.ListView?.Tag as NodeListForm : null;
                    if (listForm != null)
                    {
                        listForm.ActivateItem(sourceItem);
                    }
                    else
                    {
                        fenbeTix.fenbeTix.OpenItem(null, null, tile.guh, null);
                    }
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Opens a node stored in a picture's Tag as a TreeNode. The owner is the source node, the
        /// source item's node, or else the node itself. Nothing happens unless the owner is a
        /// visible root and a listing for it is created. In that case the target starts as the
        /// listing's first item, is refined through FindRelatedItem and further listings, and the
        /// popup is hidden, forced, before OpenItem runs.
        /// </summary>
        private void OnPictureNodeClick(object sender, MouseEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            TreeNode node = ((PictureBox)sender).Tag as TreeNode;
            if (node != null)
            {
                TreeNode owner;
                TreeNode sourceNode = SourceItem as TreeNode;
                if (sourceNode != null)
                {
                    owner = sourceNode;
                }
                else
                {
                    ListViewItem sourceItem = SourceItem as ListViewItem;
                    if (sourceItem != null)
                    {
                        owner = (TreeNode)sourceItem.Tag;
                    }
                    else
                    {
                        owner = node;
                    }
                }
                if (NodeHelper.IsVisibleRoot(owner))
                {
                    bool unused;
                    ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, owner, null, null, SourceItem, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                    ListViewItem target = null;
                    if (view != null)
                    {
                        ListView list = view.ItemList;
                        target = list != null && list.Items.Count != 0 ? list.Items[0] : null;
                        fenbeTix.fenbeTix.RegisterDocument(view, null);
                        ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, node, false);
                        if (match != null)
                        {
                            // FindRelatedItem gets the match, SourceNodes and the node's index in
                            // SourceNodes, so SourceNodes must be set, as ShowNodes does.
                            ListViewItem related = fenbeTix.fenbeTix.ViewDefaults.FindRelatedItem(match, SourceNodes, SourceNodes.IndexOf(node));
                            if (related != null)
                            {
                                view = fenbeTix.fenbeTix.CreateListing(null, NodeHelper.IsVisibleRoot((TreeNode)match.Tag) ? (TreeNode)related.Tag : owner, null, null, NodeHelper.IsVisibleRoot((TreeNode)match.Tag) ? (TreeNode)related.Tag : SourceItem, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                                fenbeTix.fenbeTix.RegisterDocument(view, null);
                                bool resolved = false;
                                // When the match is a visible root, the related listing's first
                                // item becomes the target. The node becomes the related node when
                                // that node's CurrentName equals the clicked node's FullPath, and
                                // the first item's node otherwise.
                                if (NodeHelper.IsVisibleRoot((TreeNode)match.Tag))
                                {
                                    ListView relatedList = view != null ? view.ItemList : null;
                                    ListViewItem first = relatedList != null && relatedList.Items.Count != 0 ? relatedList.Items[0] : null;
                                    if (first != null)
                                    {
                                        if (((TreeItem)((TreeNode)related.Tag).Tag).Context.CurrentName.Equals(((TreeItem)node.Tag).FullPath, StringComparison.OrdinalIgnoreCase))
                                        {
                                            node = (TreeNode)related.Tag;
                                            target = first;
                                        }
                                        else
                                        {
                                            node = (TreeNode)(target = first).Tag;
                                        }
                                        resolved = true;
                                    }
                                }
                                if (!resolved)
                                {
                                    ListViewItem located = ExplorerView.FindListViewItem((ListView)view.ItemList, node, false);
                                    if (located != null)
                                    {
                                        node = (TreeNode)(target = located).Tag;
                                    }
                                }
                            }
                            else
                            {
                                view = fenbeTix.fenbeTix.CreateListing(null, (TreeNode)match.Tag, null, null, NodeHelper.IsVisibleRoot((TreeNode)match.Tag) ? (TreeNode)match.Tag : node, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                                fenbeTix.fenbeTix.RegisterDocument(view, null);
                                ListViewItem located = ExplorerView.FindListViewItem((ListView)(view != null ? view.ItemList : null), node, false);
                                if (located != null)
                                {
                                    node = (TreeNode)(target = located).Tag;
                                }
                            }
                        }
                        else
                        {
                            // Without a match the target is cleared, so OpenItem gets no list
                            // item.
                            target = null;
                        }
                        this.HideIfNotHovered(50, true, true);
                        fenbeTix.fenbeTix.OpenItem(view, null, node, target);
                    }
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Decides which tile-menu items are visible and enabled, from the tile under the menu, the
        /// source item, CurrentNode and their links, and starts MenuCloseTimer. Hide and unhide
        /// start hidden and are shown only when enabled. Without a tile, every item except open and
        /// show-in-folder is disabled. HandlersEnabled is set to true at the end.
        /// </summary>
        private void OnItemMenuOpening(object sender, CancelEventArgs e)
        {
            fenbeTix.fenbeTix.HandlersEnabled = false;
            TreeNode folder = null;
            TreeNode item = null;
            separator1.Visible = attachMenuItem.Visible = setMainMenuItem.Visible = detachMenuItem.Visible = separator2.Visible = parentDetachMenuItem.Visible = pasteMenuItem.Visible = clearMenuItem.Visible = parentSetMainMenuItem.Visible = CurrentNode != null;
            unhideMenuItem.Visible = hideMenuItem.Visible = false;
            ItemInfoPanel tile = null;
            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu != null)
            {
                PictureBox picture = menu.SourceControl as PictureBox;
                if (picture != null)
                {
                    tile = picture.Tag as ItemInfoPanel;
                }
            }
            // A TreeNode source is both folder and item. For a ListViewItem, item is its node.
            // folder is then the visible parent when the list folder has Created bit 4, the list
            // folder otherwise, the visible parent (or RootNode in Mode 6) for a NodeListForm
            // list, and the item's own node when neither applies.
            if (tile != null)
            {
                TreeNode sourceNode = SourceItem as TreeNode;
                if (sourceNode != null)
                {
                    folder = item = sourceNode;
                }
                else
                {
                    ListViewItem sourceItem = SourceItem as ListViewItem;
                    if (sourceItem != null)
                    {
                        item = (TreeNode)sourceItem.Tag;
                        TreeNode listFolder = sourceItem.ListView.Tag as TreeNode;
                        if (listFolder != null)
                        {
                            if ((((TreeItem)listFolder.Tag).Created & 4L) != 0L)
                            {
                                folder = NodeHelper.GetVisibleParent((TreeNode)sourceItem.Tag);
                            }
                            else
                            {
                                folder = listFolder;
                            }
                        }
                        else
                        {
                            NodeListForm listForm = sourceItem.ListView?.Tag as NodeListForm;
                            if (listForm != null)
                            {
                                folder = listForm.Mode != 6 ? NodeHelper.GetVisibleParent((TreeNode)sourceItem.Tag) : listForm.RootNode;
                            }
                            else
                            {
                                folder = (TreeNode)sourceItem.Tag;
                            }
                        }
                    }
                }
                // The tile's picture takes focus and the highlight, as on mouse move.
                tile.gul.Focus();
                if (FocusedPicture != null)
                {
                    FocusedPicture.BorderStyle = BorderStyle.None;
                }
                FocusedPicture = tile.gul;
                FocusedPicture.BorderStyle = BorderStyle.FixedSingle;
                // MenuCloseTimer is restarted with the menu in its Tag and a 200 ms interval.
                MenuCloseTimer.Stop();
                MenuCloseTimer.Tag = itemMenu;
                MenuCloseTimer.Interval = 200;
                MenuCloseTimer.Enabled = true;
                MenuCloseTimer.Start();
                // Open-in-window needs a folder whose Created lacks bit 2, or
                // NodeHelper.HasFlag(folder, 2, false) to return true.
                openWindowMenuItem.Enabled = (folder != null && (((TreeItem)folder.Tag).Created & 2L) == 0L) || NodeHelper.HasFlag(folder, 2L, false);
                if (CurrentNode != null)
                {
                    TreeNode parent;
                    TreeNode linked;
                    // These rules look the tile's node up by FullPath in the context of item's
                    // visible parent. Attach needs it absent, detach needs it present, set-main
                    // needs the parent's CurrentName to differ, and clear needs it present with
                    // child nodes. Paste depends on ClipboardSelection.A.
                    attachMenuItem.Enabled = item != null && tile.guh != null && (parent = NodeHelper.GetVisibleParent(item)) != null && ((TreeItem)parent.Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath) == null;
                    setMainMenuItem.Enabled = item != null && tile.guh != null && (parent = NodeHelper.GetVisibleParent(item)) != null && !((TreeItem)parent.Tag).Context.CurrentName.Equals(((TreeItem)tile.guh.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                    pasteMenuItem.Enabled = item != null && tile.guh != null && fenbeTix.fenbeTix.ClipboardSelection.A((List<TreeNode>)null, (IDataObject)null, true, false, false, true);
                    clearMenuItem.Enabled = item != null && tile.guh != null && (parent = NodeHelper.GetVisibleParent(item)) != null && (linked = ((TreeItem)parent.Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath)) != null && ((TreeItem)linked.Tag).Context.Nodes.Count != 0;
                    detachMenuItem.Enabled = item != null && tile.guh != null && (parent = NodeHelper.GetVisibleParent(item)) != null && ((TreeItem)parent.Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath) != null;
                    // The parent-level items test item itself. Set-main needs the tile's node to
                    // have bit 8589934592 and item's CurrentName to differ from its FullPath;
                    // paste and clear need item to be a visible root.
                    parentSetMainMenuItem.Enabled = item != null && tile.guh != null && (((TreeItem)tile.guh.Tag).Created & 8589934592L) != 0L && !((TreeItem)item.Tag).Context.CurrentName.Equals(((TreeItem)tile.guh.Tag).FullPath, StringComparison.OrdinalIgnoreCase);
                    parentPasteMenuItem.Enabled = folder != null && item != null && tile.guh != null && NodeHelper.IsVisibleRoot(item) && fenbeTix.fenbeTix.ClipboardSelection.A((List<TreeNode>)null, (IDataObject)null, true, false, false, true);
                    parentClearMenuItem.Enabled = folder != null && item != null && tile.guh != null && NodeHelper.IsVisibleRoot(item) && (linked = ((TreeItem)item.Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath)) != null && ((TreeItem)linked.Tag).Context.Nodes.Count != 0;
                    // The link is looked up in folder's context when item and the tile's node
                    // share a path, and in item's context otherwise. Bit 17179869184 on the link
                    // enables unhide and its absence enables hide, so at most one of the two
                    // shows, and neither shows when no link is found.
                    bool canUnhide = folder != null && item != null && tile.guh != null && (linked = ((TreeItem)(((TreeItem)item.Tag).FullPath.Equals(((TreeItem)tile.guh.Tag).FullPath, StringComparison.OrdinalIgnoreCase) ? folder : item).Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath)) != null && (((TreeItem)linked.Tag).Created & 17179869184L) != 0L;
                    unhideMenuItem.Enabled = canUnhide;
                    unhideMenuItem.Visible = canUnhide;
                    bool canHide = folder != null && item != null && tile.guh != null && (linked = ((TreeItem)(((TreeItem)item.Tag).FullPath.Equals(((TreeItem)tile.guh.Tag).FullPath, StringComparison.OrdinalIgnoreCase) ? folder : item).Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath)) != null && (((TreeItem)linked.Tag).Created & 17179869184L) == 0L;
                    hideMenuItem.Enabled = canHide;
                    hideMenuItem.Visible = canHide;
                    parentDetachMenuItem.Enabled = item != null && tile.guh != null && ((TreeItem)item.Tag).Context.FindByName(((TreeItem)tile.guh.Tag).FullPath) != null;
                }
            }
            else
            {
                openWindowMenuItem.Enabled = attachMenuItem.Enabled = setMainMenuItem.Enabled = detachMenuItem.Enabled = parentDetachMenuItem.Enabled = pasteMenuItem.Enabled = clearMenuItem.Enabled = parentSetMainMenuItem.Enabled = parentPasteMenuItem.Enabled = parentClearMenuItem.Enabled = unhideMenuItem.Enabled = hideMenuItem.Enabled = false;
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;
        }

        /// <summary>
        /// Carries out the clicked tile-menu item, told apart by comparing sender with each item
        /// field. It finds the tile through the Tag of the menu's SourceControl and hides the
        /// popup, forced. When the tile has a list item and the source is a ListViewItem, open,
        /// show-in-folder and open-window act on the source's list or node, and the other items go
        /// to ApplyMenuAction. Otherwise, when the tile has a node, the source's NodeListForm or
        /// node decides. Exceptions are logged, and HandlersEnabled is set to true at the end.
        /// </summary>
        private void OnMenuItemClick(object sender, EventArgs e)
        {
            ItemInfoPanel tile = null;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            global::App.FileTree.MenuItem clicked = sender as global::App.FileTree.MenuItem;
            if (clicked != null)
            {
                ContextMenuStrip menu = clicked.Owner as ContextMenuStrip;
                if (menu != null)
                {
                    PictureBox picture = menu.SourceControl as PictureBox;
                    if (picture != null)
                    {
                        object tag = picture.Tag;
                        tile = tag as ItemInfoPanel;
                        if (tile != null)
                        {
                            try
                            {
                                this.HideIfNotHovered(50, true, true);
                                bool unused;
                                if (tile.gui != null && SourceItem is ListViewItem)
                                {
                                    // Open from a NodeListForm list: a visible-root source item is
                                    // replaced by the tile's listed item when that is also a
                                    // visible root, and its node opens in a window with the tile's
                                    // node wrapped in a new ListViewItem. Any other item opens in
                                    // its visible parent's window.
                                    if (sender == openMenuItem)
                                    {
                                        ListViewItem sourceItem = SourceItem as ListViewItem;
                                        if (sourceItem != null && sourceItem.ListView?.Tag is NodeListForm)
                                        {
                                            if (NodeHelper.IsVisibleRoot((TreeNode)sourceItem.Tag))
                                            {
                                                ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, (TreeNode)sourceItem.Tag, null, null, (TreeNode)sourceItem.Tag, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                                                if (view != null)
                                                {
                                                    ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, tile.guh, false);
                                                    if (match != null && NodeHelper.IsVisibleRoot((TreeNode)match.Tag))
                                                    {
                                                        sourceItem = match;
                                                    }
                                                }
                                                fenbeTix.fenbeTix.UiStyle.OpenNodeWindow((TreeNode)sourceItem.Tag, (TreeNode)sourceItem.Tag, (TreeNode)sourceItem.Tag, new ListViewItem() { Tag = tile.guh }, false);
                                            }
                                            else
                                            {
                                                TreeNode parent = NodeHelper.GetVisibleParent((TreeNode)sourceItem.Tag);
                                                if (parent != null)
                                                {
                                                    fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(parent, parent, parent, sourceItem, false);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For a list whose Tag is a folder node, a
                                            // visible-root item opens in the folder's window with
                                            // the tile's list item, and any other item in its own
                                            // node's window. A TreeNode source opens at the tile's
                                            // listed node when that node is a visible root.
                                            ListViewItem listItem = SourceItem as ListViewItem;
                                            TreeNode listFolder = listItem != null ? listItem.ListView?.Tag as TreeNode : null;
                                            if (listFolder != null)
                                            {
                                                if (NodeHelper.IsVisibleRoot((TreeNode)listItem.Tag))
                                                {
                                                    object context = (((TreeItem)listFolder.Tag).Created & 4L) != 0L ? listItem : listItem;
                                                    fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(listFolder, context, (TreeNode)listItem?.Tag, tile.gui, false);
                                                }
                                                else
                                                {
                                                    TreeNode listNode = (TreeNode)listItem.Tag;
                                                    fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(listNode, null, (TreeNode)listItem.Tag, listItem, false);
                                                }
                                            }
                                            else
                                            {
                                                TreeNode sourceNode = SourceItem as TreeNode;
                                                if (sourceNode != null)
                                                {
                                                    if (NodeHelper.IsVisibleRoot((TreeNode)tile.gui?.Tag))
                                                    {
                                                        fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(sourceNode, (TreeNode)tile.gui?.Tag, (TreeNode)tile.gui?.Tag, null, false);
                                                    }
                                                    else
                                                    {
                                                        fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(sourceNode, sourceNode, sourceNode, tile.gui, false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (sender == showInFolderMenuItem)
                                    {
                                        // Show-in-folder opens a folder view of the listed node's
                                        // visible parent, then selects the node and scrolls it
                                        // into view.
                                        ExplorerView view = fenbeTix.fenbeTix.UiStyle.CreateFolderView(NodeHelper.GetVisibleParent((TreeNode)tile.gui.Tag), (TreeNode)tile.gui.Tag);
                                        if (view != null)
                                        {
                                            ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, (TreeNode)tile.gui.Tag, false);
                                            if (match != null)
                                            {
                                                match.Selected = true;
                                                match.EnsureVisible();
                                            }
                                        }
                                    }
                                    else if (sender == openWindowMenuItem)
                                    {
                                        // Open-in-window finds or creates the window of the
                                        // source's node and passes the tile's node to it.
                                        ListViewItem listItem = SourceItem as ListViewItem;
                                        if (listItem != null && listItem.ListView?.Tag is NodeListForm)
                                        {
                                            fenbeTix.fenbeTix.FindOrCreateNodeWindow((TreeNode)listItem.Tag, tile.guh, null, true);
                                        }
                                        else if (listItem != null && listItem.ListView?.Tag is TreeNode)
                                        {
                                            fenbeTix.fenbeTix.FindOrCreateNodeWindow((TreeNode)listItem.Tag, tile.guh, null, true);
                                        }
                                        else
                                        {
                                            TreeNode sourceNode = SourceItem as TreeNode;
                                            if (sourceNode != null)
                                            {
                                                fenbeTix.fenbeTix.FindOrCreateNodeWindow(sourceNode, tile.guh, null, true);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For the remaining items, the action's parent is the
                                        // source's visible parent when the list folder has Created
                                        // bit 4 and the list folder otherwise; for a NodeListForm
                                        // list it is the visible parent. CurrentNode is the target
                                        // of the current-level actions.
                                        ListViewItem listItem = SourceItem as ListViewItem;
                                        TreeNode listFolder = listItem != null ? listItem.ListView?.Tag as TreeNode : null;
                                        if (listFolder != null)
                                        {
                                            if ((((TreeItem)listFolder.Tag).Created & 4L) != 0L)
                                            {
                                                ApplyMenuAction((TreeNode)listItem.Tag, NodeHelper.GetVisibleParent((TreeNode)listItem.Tag), CurrentNode);
                                            }
                                            else
                                            {
                                                ApplyMenuAction((TreeNode)listItem.Tag, listFolder, CurrentNode);
                                            }
                                        }
                                        else
                                        {
                                            ListViewItem otherItem = SourceItem as ListViewItem;
                                            if (otherItem != null && otherItem.ListView?.Tag is NodeListForm)
                                            {
                                                TreeNode parent = NodeHelper.GetVisibleParent((TreeNode)otherItem.Tag);
                                                ApplyMenuAction((TreeNode)otherItem.Tag, parent, CurrentNode);
                                            }
                                        }
                                    }
                                }
                                else if (tile.guh != null)
                                {
                                    ListViewItem listItem = SourceItem as ListViewItem;
                                    NodeListForm listForm = listItem != null ? listItem.ListView?.Tag as NodeListForm : null;
                                    if (listForm != null)
                                    {
                                        TreeNode selected;
                                        object context = null;
                                        // For a NodeListForm in Mode 6, the source item is
                                        // replaced by its match in the root's window. Otherwise
                                        // the selection is the item's node when it is a visible
                                        // root and its visible parent when not, and it is passed
                                        // as context too when its tree's Tag has a NodeHelper as
                                        // Extra.
                                        if (sender == openMenuItem)
                                        {
                                            TreeNode root = listForm.RootNode;
                                            if (listForm.Mode == 6)
                                            {
                                                ListViewItem match = ExplorerView.FindListViewItem((ListView)fenbeTix.fenbeTix.FindOrCreateNodeWindow(root, null, null, false).ItemList, (TreeNode)listItem.Tag, false);
                                                if (match != null)
                                                {
                                                    listItem = match;
                                                }
                                                selected = (TreeNode)listItem.Tag;
                                            }
                                            else
                                            {
                                                selected = NodeHelper.IsVisibleRoot((TreeNode)listItem?.Tag) ? (TreeNode)listItem?.Tag : NodeHelper.GetVisibleParent((TreeNode)listItem?.Tag);
                                                if (((TreeItem)selected?.TreeView?.Tag).Extra is NodeHelper)
                                                {
                                                    context = selected;
                                                }
                                            }
                                            fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(root, context, selected, listItem, false);
                                        }
                                        else if (sender == showInFolderMenuItem)
                                        {
                                            // Show-in-folder starts from the form's RootNode or
                                            // the item's node and opens its visible parent's
                                            // folder view. A visible root in a tree whose Tag has
                                            // a NodeHelper Extra instead opens its own view, with
                                            // the tile's node selected.
                                            TreeNode target = listForm.RootNode ?? (TreeNode)listItem.Tag;
                                            if (target != null)
                                            {
                                                if ((selected = NodeHelper.GetVisibleParent(target)) == null)
                                                {
                                                    selected = target;
                                                }
                                                if (((TreeItem)selected?.TreeView.Tag).Extra is NodeHelper && NodeHelper.IsVisibleRoot(target))
                                                {
                                                    selected = target;
                                                    target = tile.guh;
                                                }
                                                ExplorerView view = fenbeTix.fenbeTix.UiStyle.CreateFolderView(selected, target);
                                                if (view != null)
                                                {
                                                    ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, target, false);
                                                    if (match != null)
                                                    {
                                                        match.Selected = true;
                                                        match.EnsureVisible();
                                                    }
                                                }
                                            }
                                        }
                                        else if (sender == openWindowMenuItem)
                                        {
                                            selected = listForm.RootNode ?? (TreeNode)listItem.Tag;
                                            if (selected != null)
                                            {
                                                fenbeTix.fenbeTix.FindOrCreateNodeWindow(selected, tile.guh, null, true);
                                            }
                                        }
                                        else
                                        {
                                            // The other items act on the form's RootNode as both
                                            // target and parent, with CurrentNode as the current
                                            // node.
                                            if ((selected = listForm.RootNode) != null)
                                            {
                                                ApplyMenuAction(selected, selected, CurrentNode);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        TreeNode node = null;
                                        TreeNode sourceNode = SourceItem as TreeNode;
                                        if (sourceNode != null)
                                        {
                                            node = sourceNode;
                                        }
                                        else
                                        {
                                            ListViewItem sourceListItem = SourceItem as ListViewItem;
                                            if (sourceListItem != null)
                                            {
                                                node = (TreeNode)sourceListItem.Tag;
                                            }
                                        }
                                        // With a plain node source, open prefers the tile's listed
                                        // node when it is a visible root. The other items act with
                                        // the source node as target and parent, and its visible
                                        // parent as current node.
                                        if (node != null)
                                        {
                                            if (sender == openMenuItem)
                                            {
                                                ExplorerView view = fenbeTix.fenbeTix.CreateListing(null, node, null, null, node, fenbeTix.fenbeTix.ExtensionRegistry.SortColumn, fenbeTix.fenbeTix.ExtensionRegistry.SortDirection, 0L, 0, 0, false, false, false, false, false, false, false, true, true, out unused);
                                                if (view != null)
                                                {
                                                    ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, tile.guh, false);
                                                    if (match != null && NodeHelper.IsVisibleRoot((TreeNode)match.Tag))
                                                    {
                                                        node = (TreeNode)match.Tag;
                                                    }
                                                }
                                                fenbeTix.fenbeTix.UiStyle.OpenNodeWindow(node, node, node, new ListViewItem() { Tag = tile.guh }, false);
                                            }
                                            else if (sender == showInFolderMenuItem)
                                            {
                                                ExplorerView view = fenbeTix.fenbeTix.UiStyle.CreateFolderView(node, tile.guh);
                                                if (view != null)
                                                {
                                                    ListViewItem match = ExplorerView.FindListViewItem((ListView)view.ItemList, tile.guh, false);
                                                    if (match != null)
                                                    {
                                                        match.Selected = true;
                                                        match.EnsureVisible();
                                                    }
                                                }
                                            }
                                            else if (sender == openWindowMenuItem)
                                            {
                                                ListViewItem ownerItem = SourceItem as ListViewItem;
                                                if (ownerItem != null && ownerItem.ListView?.Tag is NodeListForm)
                                                {
                                                    fenbeTix.fenbeTix.FindOrCreateNodeWindow((TreeNode)ownerItem.Tag, tile.guh, null, true);
                                                }
                                                else if (ownerItem != null && ownerItem.ListView?.Tag is TreeNode)
                                                {
                                                    fenbeTix.fenbeTix.FindOrCreateNodeWindow((TreeNode)ownerItem.Tag, tile.guh, null, true);
                                                }
                                                else
                                                {
                                                    TreeNode ownerNode = SourceItem as TreeNode;
                                                    if (ownerNode != null)
                                                    {
                                                        fenbeTix.fenbeTix.FindOrCreateNodeWindow(ownerNode, tile.guh, null, true);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                ApplyMenuAction(node, node, NodeHelper.GetVisibleParent(node));
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.xl() + ex.Message);
                                fenbeTix.fenbeTix.LogMessage(0, false, ex.StackTrace);
                            }
                        }
                    }
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = true;

            // Applies a link change for the clicked item. targetNode selects the owning file tree
            // and is the undo target; parentNode receives the parent-level actions and currentNode
            // the current-level ones. Each action is wrapped in an undo entry: ActiveEntry is
            // created with the ChangeCount from before the change, and BeginRange with the
            // ChangeCount from after it is pushed, so create, act, push must stay in that order.
            // UpdateNode and CloseAllWindows run whenever targetNode and the tile's node are both
            // set.
            void ApplyMenuAction(TreeNode targetNode, TreeNode parentNode, TreeNode currentNode)
            {
                if (targetNode != null && tile.guh != null)
                {
                    NodeHelper helper = NodeHelper.GetOwnerFileTree(targetNode);
                    // For a tile node with bit 8589934592 whose path differs from targetNode's,
                    // the parent-level actions go to targetNode instead of parentNode. The
                    // set-main, detach, attach and clear items are excluded from this switch.
                    if (!((TreeItem)targetNode.Tag).FullPath.Equals(((TreeItem)tile.guh.Tag).FullPath, StringComparison.OrdinalIgnoreCase) && (((TreeItem)tile.guh.Tag).Created & 8589934592L) != 0L && sender != setMainMenuItem && sender != detachMenuItem && sender != attachMenuItem && sender != clearMenuItem)
                    {
                        parentNode = targetNode;
                    }
                    if (currentNode != null)
                    {
                        if (sender == attachMenuItem || sender == setMainMenuItem || sender == pasteMenuItem || sender == clearMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.YA(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, currentNode);
                            // Attach runs first whenever the attach item was enabled when the menu
                            // opened, also for set-main, paste and clear, so those act on an
                            // attached node. The attach and the action share one undo entry.
                            if (attachMenuItem.Enabled)
                            {
                                fenbeTix.fenbeTix.UiStyle.AttachLink(currentNode, tile.guh);
                            }
                            if (sender == setMainMenuItem)
                            {
                                fenbeTix.fenbeTix.UiStyle.MakeMainLink(currentNode, tile.guh);
                            }
                            else if (sender == pasteMenuItem)
                            {
                                fenbeTix.fenbeTix.UiStyle.C(currentNode, tile.guh);
                            }
                            else if (sender == clearMenuItem)
                            {
                                fenbeTix.fenbeTix.UiStyle.c(currentNode, tile.guh);
                            }
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == detachMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.Ya(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, currentNode);
                            fenbeTix.fenbeTix.UiStyle.DetachLink(currentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                    }
                    if (parentNode != null)
                    {
                        if (sender == parentSetMainMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.YB(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.MakeMainLink(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == parentDetachMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.Yb(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.DetachLink(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == parentPasteMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.YC(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.C(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == parentClearMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.CachedString1004(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.c(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == unhideMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.Yc(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.ShowLink(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                        else if (sender == hideMenuItem)
                        {
                            helper.ActiveEntry = new ActionContext(StringTable.YD(), helper.ChangeCount, fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0, targetNode);
                            fenbeTix.fenbeTix.UiStyle.HideLink(parentNode, tile.guh);
                            helper.PushHistory(helper.ActiveEntry.BeginRange(helper.ChangeCount, false));
                        }
                    }
                    fenbeTix.fenbeTix.UiStyle.UpdateNode(currentNode);
                    fenbeTix.fenbeTix.CloseAllWindows();
                }
            }
        }

        private void OnItemMenuMouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stops itself, then closes the menu when the cursor is over neither the menu nor the
        /// picture the menu came from. Otherwise it starts again and keeps polling until the menu
        /// closes, which also happens when the menu or its source is not a PictureBox.
        /// HandlersEnabled is restored afterwards.
        /// </summary>
        public void OnMenuTimerTick(object sender, EventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            MenuCloseTimer.Stop();
            bool closed = false;
            ContextMenuStrip menu = ((Timer)sender).Tag as ContextMenuStrip;
            if (menu != null)
            {
                PictureBox picture = menu.SourceControl as PictureBox;
                if (picture != null && !menu.ClientRectangle.Contains(menu.PointToClient(System.Windows.Forms.Control.MousePosition)) && !picture.ClientRectangle.Contains(picture.PointToClient(System.Windows.Forms.Control.MousePosition)))
                {
                    itemMenu.Close();
                    closed = true;
                }
            }
            if (!closed)
            {
                MenuCloseTimer.Start();
            }
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// Closing the menu by any means stops the poll.
        /// </summary>
        private void OnItemMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            MenuCloseTimer.Stop();
        }

        private void OnVerticalScroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Copies the bar's value into the panel's scroll position while the panel is hidden and
        /// locked against painting, so the steps in between are not drawn. At value 0,
        /// AutoScrollPosition is also reset to the origin. The lock is released with IntPtr.Zero
        /// only after the panel is shown again.
        /// </summary>
        private void OnVerticalValueChanged(object sender, EventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            LockWindowUpdate(ItemPanel.Handle);
            ItemPanel.Visible = false;
            ItemPanel.VerticalScroll.Value = verticalScrollBar.Value;
            if (verticalScrollBar.Value == 0)
            {
                ItemPanel.AutoScrollPosition = new Point(0, 0);
            }
            ItemPanel.Visible = true;
            LockWindowUpdate(IntPtr.Zero);
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// Works like the vertical handler, but for the horizontal strip and the panel's
        /// HorizontalScroll.
        /// </summary>
        private void OnHorizontalValueChanged(object sender, EventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            LockWindowUpdate(ItemPanel.Handle);
            ItemPanel.Visible = false;
            ItemPanel.HorizontalScroll.Value = horizontalScrollStrip.Value;
            if (horizontalScrollStrip.Value == 0)
            {
                ItemPanel.AutoScrollPosition = new Point(0, 0);
            }
            ItemPanel.Visible = true;
            LockWindowUpdate(IntPtr.Zero);
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// Each wheel event moves one LargeChange, a page, whatever the size of Delta. A negative
        /// Delta scrolls forward and a positive one back, clamped at Maximum and Minimum, and
        /// IsRecursive selects the horizontal strip. With Value 0, LargeChange 1060 and Maximum
        /// 1060, one forward turn gives 1060, and a second one stays at 1060.
        /// </summary>
        private void OnPanelMouseWheel(object sender, MouseEventArgs e)
        {
            bool previous = fenbeTix.fenbeTix.HandlersEnabled;
            fenbeTix.fenbeTix.HandlersEnabled = false;
            if (e.Delta < 0)
            {
                if (IsRecursive)
                {
                    if (horizontalScrollStrip.Value + horizontalScrollStrip.LargeChange > horizontalScrollStrip.Maximum)
                    {
                        horizontalScrollStrip.Value = horizontalScrollStrip.Maximum;
                    }
                    else
                    {
                        horizontalScrollStrip.Value += horizontalScrollStrip.LargeChange;
                    }
                }
                else
                {
                    if (verticalScrollBar.Value + verticalScrollBar.LargeChange > verticalScrollBar.Maximum)
                    {
                        verticalScrollBar.Value = verticalScrollBar.Maximum;
                    }
                    else
                    {
                        verticalScrollBar.Value += verticalScrollBar.LargeChange;
                    }
                }
            }
            else
            {
                if (IsRecursive)
                {
                    if (horizontalScrollStrip.Value - horizontalScrollStrip.LargeChange < horizontalScrollStrip.Minimum)
                    {
                        horizontalScrollStrip.Value = horizontalScrollStrip.Minimum;
                    }
                    else
                    {
                        horizontalScrollStrip.Value -= horizontalScrollStrip.LargeChange;
                    }
                }
                else
                {
                    if (verticalScrollBar.Value - verticalScrollBar.LargeChange < verticalScrollBar.Minimum)
                    {
                        verticalScrollBar.Value = verticalScrollBar.Minimum;
                    }
                    else
                    {
                        verticalScrollBar.Value -= verticalScrollBar.LargeChange;
                    }
                }
            }
            fenbeTix.fenbeTix.HandlersEnabled = previous;
        }

        /// <summary>
        /// Disposes the components container, which owns the menu and MenuCloseTimer, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the tile menu with fourteen items and two separators, and routes every item's
        /// click to OnMenuItemClick, which tells them apart by reference. The menu and
        /// MenuCloseTimer join components and are disposed with it. Both scroll bars start hidden
        /// as children of the form. The form is borderless, kept out of the taskbar and placed
        /// manually, so the Left and Top set by the layout methods are used as given.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            itemMenu = new ContextMenuStrip(components);
            openMenuItem = new global::App.FileTree.MenuItem();
            showInFolderMenuItem = new global::App.FileTree.MenuItem();
            openWindowMenuItem = new global::App.FileTree.MenuItem();
            separator1 = new ToolStripSeparator();
            attachMenuItem = new global::App.FileTree.MenuItem();
            setMainMenuItem = new global::App.FileTree.MenuItem();
            pasteMenuItem = new global::App.FileTree.MenuItem();
            clearMenuItem = new global::App.FileTree.MenuItem();
            detachMenuItem = new global::App.FileTree.MenuItem();
            separator2 = new ToolStripSeparator();
            parentSetMainMenuItem = new global::App.FileTree.MenuItem();
            parentPasteMenuItem = new global::App.FileTree.MenuItem();
            parentClearMenuItem = new global::App.FileTree.MenuItem();
            unhideMenuItem = new global::App.FileTree.MenuItem();
            hideMenuItem = new global::App.FileTree.MenuItem();
            parentDetachMenuItem = new global::App.FileTree.MenuItem();
            MenuCloseTimer = new Timer(components);
            verticalScrollBar = new VScrollBar();
            horizontalScrollStrip = new HorizontalScrollStrip();
            itemMenu.SuspendLayout();
            SuspendLayout();

            itemMenu.Items.AddRange(new ToolStripItem[] {
                this.openMenuItem,
                this.showInFolderMenuItem,
                this.openWindowMenuItem,
                this.separator1,
                this.attachMenuItem,
                this.setMainMenuItem,
                this.pasteMenuItem,
                this.clearMenuItem,
                this.detachMenuItem,
                this.separator2,
                this.parentSetMainMenuItem,
                this.parentPasteMenuItem,
                this.parentClearMenuItem,
                this.unhideMenuItem,
                this.hideMenuItem,
                this.parentDetachMenuItem});
            itemMenu.Name = StringTable.lE();
            itemMenu.Size = new Size(286, 324);
            itemMenu.Closed += OnItemMenuClosed;
            itemMenu.Opening += OnItemMenuOpening;
            itemMenu.MouseLeave += OnItemMenuMouseLeave;

            openMenuItem.Image = (Image)IconResources.cd();
            openMenuItem.ImageTransparentColor = Color.Silver;
            openMenuItem.Name = StringTable.xM();
            openMenuItem.Size = new Size(285, 22);
            openMenuItem.Text = StringTable.lF();
            openMenuItem.Click += OnMenuItemClick;

            showInFolderMenuItem.Image = (Image)IconResources.ar();
            showInFolderMenuItem.ImageTransparentColor = Color.Silver;
            showInFolderMenuItem.Name = StringTable.xm();
            showInFolderMenuItem.Size = new Size(285, 22);
            showInFolderMenuItem.Text = StringTable.xN();
            showInFolderMenuItem.Click += OnMenuItemClick;

            openWindowMenuItem.Image = (Image)IconResources.DT();
            openWindowMenuItem.ImageTransparentColor = Color.Magenta;
            openWindowMenuItem.Name = StringTable.xn();
            openWindowMenuItem.Size = new Size(285, 22);
            openWindowMenuItem.Text = StringTable.xO();
            openWindowMenuItem.Click += OnMenuItemClick;

            separator1.Name = StringTable.xo();
            separator1.Size = new Size(282, 6);

            attachMenuItem.Image = (Image)IconResources.Bt();
            attachMenuItem.ImageTransparentColor = Color.Silver;
            attachMenuItem.Name = StringTable.RE();
            attachMenuItem.Size = new Size(285, 22);
            attachMenuItem.Text = StringTable.xP();
            attachMenuItem.Click += OnMenuItemClick;

            setMainMenuItem.Image = (Image)IconResources.BU();
            setMainMenuItem.ImageTransparentColor = Color.Silver;
            setMainMenuItem.Name = StringTable.xp();
            setMainMenuItem.Size = new Size(285, 22);
            setMainMenuItem.Text = StringTable.xQ();
            setMainMenuItem.Click += OnMenuItemClick;

            pasteMenuItem.Image = (Image)IconResources.CB();
            pasteMenuItem.ImageTransparentColor = Color.Silver;
            pasteMenuItem.Name = StringTable.xq();
            pasteMenuItem.Size = new Size(285, 22);
            pasteMenuItem.Text = StringTable.xR();
            pasteMenuItem.Click += OnMenuItemClick;

            clearMenuItem.ImageTransparentColor = Color.Silver;
            clearMenuItem.Name = StringTable.xr();
            clearMenuItem.Size = new Size(285, 22);
            clearMenuItem.Text = StringTable.xS();
            clearMenuItem.Click += OnMenuItemClick;

            detachMenuItem.Image = (Image)IconResources.@as();
            detachMenuItem.ImageTransparentColor = Color.Magenta;
            detachMenuItem.Name = StringTable.xs();
            detachMenuItem.Size = new Size(285, 22);
            detachMenuItem.Text = StringTable.xT();
            detachMenuItem.Visible = false;
            detachMenuItem.Click += OnMenuItemClick;

            separator2.Name = StringTable.xt();
            separator2.Size = new Size(282, 6);

            parentSetMainMenuItem.Image = (Image)IconResources.cP();
            parentSetMainMenuItem.ImageTransparentColor = Color.Silver;
            parentSetMainMenuItem.Name = StringTable.oF();
            parentSetMainMenuItem.Size = new Size(285, 22);
            parentSetMainMenuItem.Text = StringTable.Le();
            parentSetMainMenuItem.Click += OnMenuItemClick;

            parentPasteMenuItem.Image = (Image)IconResources.CA();
            parentPasteMenuItem.ImageTransparentColor = Color.Silver;
            parentPasteMenuItem.Name = StringTable.xU();
            parentPasteMenuItem.Size = new Size(285, 22);
            parentPasteMenuItem.Text = StringTable.xu();
            parentPasteMenuItem.Click += OnMenuItemClick;

            parentClearMenuItem.ImageTransparentColor = Color.Silver;
            parentClearMenuItem.Name = StringTable.LC();
            parentClearMenuItem.Size = new Size(285, 22);
            parentClearMenuItem.Text = StringTable.xV();
            parentClearMenuItem.Click += OnMenuItemClick;

            unhideMenuItem.Image = (Image)IconResources.Cg();
            unhideMenuItem.ImageTransparentColor = Color.Silver;
            unhideMenuItem.Name = StringTable.xv();
            unhideMenuItem.Size = new Size(285, 22);
            unhideMenuItem.Text = StringTable.Lk();
            unhideMenuItem.Click += OnMenuItemClick;

            hideMenuItem.Image = (Image)IconResources.CH();
            hideMenuItem.ImageTransparentColor = Color.Silver;
            hideMenuItem.Name = StringTable.xW();
            hideMenuItem.Size = new Size(285, 22);
            hideMenuItem.Text = StringTable.xw();
            hideMenuItem.Click += OnMenuItemClick;

            parentDetachMenuItem.Image = (Image)IconResources.@as();
            parentDetachMenuItem.ImageTransparentColor = Color.Magenta;
            parentDetachMenuItem.Name = StringTable.xX();
            parentDetachMenuItem.Size = new Size(285, 22);
            parentDetachMenuItem.Text = StringTable.xx();
            parentDetachMenuItem.Click += OnMenuItemClick;

            MenuCloseTimer.Tick += OnMenuTimerTick;

            verticalScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            verticalScrollBar.Location = new Point(118, 0);
            verticalScrollBar.Name = StringTable.xY();
            verticalScrollBar.Size = new Size(17, 155);
            verticalScrollBar.TabIndex = 9;
            verticalScrollBar.Visible = false;
            verticalScrollBar.Scroll += OnVerticalScroll;
            verticalScrollBar.ValueChanged += OnVerticalValueChanged;

            horizontalScrollStrip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            horizontalScrollStrip.Location = new Point(-1, 136);
            horizontalScrollStrip.Name = StringTable.xy();
            horizontalScrollStrip.Size = new Size(139, 17);
            horizontalScrollStrip.TabIndex = 10;
            horizontalScrollStrip.Visible = false;
            horizontalScrollStrip.ValueChanged += OnHorizontalValueChanged;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Info;
            ClientSize = new Size(137, 154);
            Controls.Add(this.horizontalScrollStrip);
            Controls.Add(this.verticalScrollBar);
            FormBorderStyle = FormBorderStyle.None;
            Name = StringTable.xZ();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = StringTable.xz();
            Load += OnPopupLoad;
            Paint += OnPopupPaint;
            itemMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Flag values for AnimateWindow; [Flags] lets them be OR'd together. HideIfNotHovered
        /// combines 524288, 65536 and 2, and the reveal tick combines 524288 and 2.
        /// </summary>
        [Flags]
        public enum PopupFlags : uint
        {
            FlagBit1 = 1u,
            FlagBit2 = 2u,
            FlagBit4 = 4u,
            FlagBit8 = 8u,
            FlagBit16 = 16u,
            FlagBit65536 = 65536u,
            FlagBit131072 = 131072u,
            FlagBit262144 = 262144u,
            FlagBit524288 = 524288u,
        }
    }
}
