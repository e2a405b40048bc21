/*
 * Floating tool windows and the drag-to-dock loop they run themselves. A FloatWindow hosts a
 * DockHost. Its WndProc takes over a caption press when the window is at normal size, moves the
 * window on each mouse move, and through PickDropTarget passes a PaneEventArgs to
 * DockingHost.InvokePaneEvents so pane handlers can name a target. While a target is under the
 * cursor, a DockPreview covers it; on release the same query runs with canDock set, and if a
 * target comes back the window closes without touching its host. WriteXml and ReadXml save and
 * restore the window bounds together with the nested host.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;
using Explorer;
using Resources;
using App.Dialogs;
namespace App.Dialogs
{
    /// <summary>
    /// Carries one drag or drop query to the pane-event handlers. The cursor position and the
    /// dragged container's mode go in, and a handler answers by setting Target, Handled,
    /// PreviewShown (a pane shows its drop preview, so it stays up) or Dropped (a drop decided in
    /// code, which a pane with child panels also takes).
    /// </summary>
    public class PaneEventArgs : EventArgs
    {
        private DockHost target;
        private DisplayMode source;
        private Point position;
        private bool canDock;
        private bool handled;
        private bool previewShown;
        private bool dropped;
        public Point GetPosition()
        {
            return position;
        }
        public void SetPosition(Point value)
        {
            position = value;
        }
        public DisplayMode GetSource()
        {
            return source;
        }
        public bool GetCanDock()
        {
            return canDock;
        }
        public bool GetHandled()
        {
            return handled;
        }
        public void SetHandled(bool value)
        {
            handled = value;
        }
        public bool GetPreviewShown()
        {
            return previewShown;
        }
        public void SetPreviewShown(bool value)
        {
            previewShown = value;
        }
        public bool GetDropped()
        {
            return dropped;
        }
        public void SetDropped(bool value)
        {
            dropped = value;
        }
        public DockHost GetTarget()
        {
            return target;
        }
        public void SetTarget(DockHost value)
        {
            target = value;
        }
        /// <summary>
        /// Every answer field starts as false or null, so a query that no handler answers yields no
        /// target; canDock cannot change after construction.
        /// </summary>
        public PaneEventArgs(Point position, DisplayMode source, bool canDock)
        {
            this.position = position;
            this.source = source;
            this.canDock = canDock;
            target = null;
            handled = false;
            previewShown = false;
        }
    }
}
namespace App.Dialogs
{
    internal class FloatWindow : Form
    {
        private bool isDockEnabled = true;
        /// <summary>
        /// Shared by all float windows: true from BeginMove until EndMove, and set again on every
        /// mouse move of a drag.
        /// </summary>
        public static bool IsDragging;
        private DockPreview preview;
        /// <summary>
        /// The DockHost that was under the cursor at the last UpdateGuide, or null.
        /// </summary>
        private DockHost hoveredContainer;
        private DockHost dockContainer;
        private bool isMoving;
        /// <summary>
        /// Screen positions of the mouse and of the window when the drag began. Each move sets the
        /// location to windowStart + (mouse − dragStart): a window at (100,100) dragged from
        /// (150,110) with the mouse now at (170,140) goes to (120,130).
        /// </summary>
        private Point dragStart;
        private Point windowStart;
        /// <summary>
        /// Set when a resize starts at normal size and cleared at the end of that resize, when the
        /// content event is raised.
        /// </summary>
        public bool PendingDock;
        /// <summary>
        /// Resting bounds. The size changes only at the end of a size or move loop or at load,
        /// while the position follows every pure move. WriteXml uses these bounds when the window
        /// is maximized or resized.
        /// </summary>
        public Rectangle NormalBounds = new Rectangle(0, 0, 100, 100);
        public bool IsSizeChanged;
        /// <summary>
        /// Set on activation; the next message handled without mouse capture activates the
        /// container and clears it.
        /// </summary>
        public bool IsDockArmed;
        public Form OwnerForm;
        [DllImport("DwmApi")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, int[] value, int size);
        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int SetWindowTheme(IntPtr hwnd, string subAppName, string subIdList);
        private IContainer components;
        public FloatWindow()
        {
            this.InitializeComponent();
            this.dockContainer = new DockHost();
            this.dockContainer.Dock = DockStyle.Fill;
            Control.ControlCollection controls = base.Controls;
            Control[] value = new DockHost[]
            {
                this.dockContainer
            };
            controls.AddRange(value);
            this.RegisterWindow();
            this.ResizeBegin += new EventHandler(this.FloatWindowResizeBegin);
            this.ResizeEnd += new EventHandler(this.FloatWindowResizeEnd);
            // With the dark theme on, DWM is asked for a dark title bar with attribute 19, and
            // attribute 20 is tried only if that call returns nonzero.
            if (DockingHost.DarkTheme)
            {
                if (FloatWindow.DwmSetWindowAttribute(((Control)this).FindForm().Handle, 19, new int[]
                {
                    1
                }, 4) != 0)
                {
                    FloatWindow.DwmSetWindowAttribute(((Control)this).FindForm().Handle, 20, new int[]
                    {
                        1
                    }, 4);
                }
                base.BackColor = DockingHost.DarkBackground;
            }
        }
        public FloatWindow(Panel panel)
        {
            isDockEnabled = true;
            NormalBounds = new Rectangle(0, 0, 100, 100);
            this.InitializeComponent();
            // The window starts invisible; BeginMove sets full opacity once a drag begins.
            base.Opacity = 0.0;
            if (panel is DockHost)
            {
                DockHost host = panel as DockHost;
                // With one tab, the client area takes the size of that tab's window; with several,
                // it takes the panel's own size.
                if (host.tabs.Count == 1)
                {
                    base.ClientSize = (host.tabs[0] as DockContent).Window.ClientSize;
                }
                else
                {
                    base.ClientSize = panel.Size;
                }
                // A host flagged removeWhenEmpty is taken over whole. Otherwise its tabs and child
                // panels move into a new host, because adding a control to another collection
                // takes it away from its old parent. The new host's mode comes from the first tab
                // that CollectTabs finds.
                if (host.removeWhenEmpty)
                {
                    this.dockContainer = host;
                }
                else
                {
                    this.dockContainer = new DockHost();
                    Control.ControlCollection tabControls = this.dockContainer.Controls;
                    Control[] value = (DockContent[])host.tabs.ToArray(typeof(DockContent));
                    tabControls.AddRange(value);
                    Control.ControlCollection panelControls = this.dockContainer.Controls;
                    value = (DockHost[])host.childPanels.ToArray(typeof(DockHost));
                    panelControls.AddRange(value);
                    ArrayList arrayList = new ArrayList();
                    this.dockContainer.CollectTabs(arrayList);
                    if (arrayList.Count > 0)
                    {
                        this.dockContainer.Mode = (arrayList[0] as DockContent).Window.WindowType;
                    }
                }
            }
            else
            {
                if (panel is DockContent)
                {
                    // A single content gets a new empty host, and its window sets up this form.
                    DockContent content = panel as DockContent;
                    base.ClientSize = content.Window.ClientSize;
                    this.dockContainer = new DockHost();
                    content.Window.ConfigureFloatWindow(this);
                }
            }
            // When there is at least one tab, the first tab's window styles the form and the host
            // applies its size limits, and only then is tab 0 selected.
            if (this.dockContainer.tabs.Count > 0)
            {
                (this.dockContainer.tabs[0] as DockContent).Window.ApplyFloatWindowStyle(this);
                this.dockContainer.ApplySizeLimits(this);
                this.dockContainer.SelectTab(0);
            }
            this.dockContainer.Dock = DockStyle.Fill;
            Control.ControlCollection controls = base.Controls;
            Control[] value2 = new DockHost[]
            {
                this.dockContainer
            };
            controls.AddRange(value2);
            this.RegisterWindow();
            if (DockingHost.DarkTheme)
            {
                if (FloatWindow.DwmSetWindowAttribute(((Control)this).FindForm().Handle, 19, new int[]
                {
                    1
                }, 4) != 0)
                {
                    FloatWindow.DwmSetWindowAttribute(((Control)this).FindForm().Handle, 20, new int[]
                    {
                        1
                    }, 4);
                }
                FloatWindow.SetWindowTheme(base.Handle, StringTable.CachedString976(), null);
                base.BackColor = DockingHost.DarkBackground;
            }
        }
        private void RegisterWindow()
        {
            // The minimize and maximize boxes come back on after InitializeComponent turned them
            // off, and then the form registers with DockingHost.
            base.MaximizeBox = true;
            this.MinimizeBox = true;
            DockingHost.RegisterToolWindow(this);
        }
        public DockHost GetHoveredContainer()
        {
            return this.hoveredContainer;
        }
        public bool GetIsMoving()
        {
            return this.isMoving;
        }
        public bool GetIsDockEnabled()
        {
            return this.isDockEnabled;
        }
        public void SetIsDockEnabled(bool value)
        {
            this.isDockEnabled = value;
        }
        public DockHost GetDockContainer()
        {
            return this.dockContainer;
        }
        public void SetDockContainer(DockHost value)
        {
            // The old host is removed and disposed, so it cannot be used again once it has been
            // replaced.
            if (this.dockContainer != null)
            {
                base.Controls.Remove(this.dockContainer);
                ((Control)this.dockContainer).Dispose();
            }
            this.dockContainer = value;
            Control.ControlCollection controls = base.Controls;
            Control[] value2 = new DockHost[]
            {
                this.dockContainer
            };
            controls.AddRange(value2);
        }
        protected override void WndProc(ref Message m)
        {
            // Right-button presses on the frame and in the client area are swallowed and never
            // reach default handling.
            if (m.Msg == 164 || m.Msg == 516)
            {
                m.Result = IntPtr.Zero;
                return;
            }
            // Until the main form is ready, mouse clicks do not activate this window and are
            // discarded. System move, restore, task-list, maximize and close commands are dropped
            // too; the mask clears the low four bits that the system uses inside the command
            // value.
            if (!DockHelper.IsMainFormReady())
            {
                if (m.Msg == 33)
                {
                    m.Result = (IntPtr)4L;
                    return;
                }
                if (m.Msg == 274)
                {
                    long command = m.WParam.ToInt64() & 65520L;
                    if (command == 61456L || command == 61728L || command == 61744L || command == 61488L || command == 61536L)
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }
                }
            }
            // A system size command skips the drag logic below, so default handling runs the
            // resize.
            bool isSizeCommand = m.Msg == 274 && (m.WParam.ToInt64() & 65520L) == 61440L;
            // When a size or move loop ends, the current bounds become the normal bounds.
            if (m.Msg == 562)
            {
                this.NormalBounds = this.Bounds;
            }
            bool sizeChanged;
            // Example: with normal bounds (10,10,300,200) and bounds (50,40,300,200), the sizes
            // match, so IsSizeChanged is false and the normal position moves to (50,40). Bounds of
            // (50,40,400,200) set IsSizeChanged and leave the normal bounds alone.
            this.IsSizeChanged = (sizeChanged = (this.NormalBounds.Size != this.Bounds.Size));
            if (!sizeChanged && (this.NormalBounds.X != Bounds.X || this.NormalBounds.Y != Bounds.Y))
            {
                this.NormalBounds.X = this.Bounds.X;
                this.NormalBounds.Y = this.Bounds.Y;
            }
            if (!isSizeCommand)
            {
                // A left press on the caption at normal size starts the custom drag and returns
                // before default handling, so the system move loop never starts; a maximized or
                // resized window is dragged the usual way.
                if (this.NormalBounds.Size == base.Size && m.Msg == 161 && m.WParam == (IntPtr)2)
                {
                    this.dragStart = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    this.Capture = true;
                    this.BeginMove(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                    return;
                }
                if (this.isMoving)
                {
                    if (m.Msg == 512)
                    {
                        // DoEvents lets other messages run, and one of them may dispose this form,
                        // which is why the check follows. If no button is held, the release was
                        // missed, and the drag ends without a drop.
                        Application.DoEvents();
                        if (base.IsDisposed)
                        {
                            return;
                        }
                        if (Control.MouseButtons == MouseButtons.None)
                        {
                            this.EndMove();
                            this.Refresh();
                            this.Show();
                            return;
                        }
                        // With auto-hide on, the window itself is hidden while it is dragged.
                        if (DockingHost.GetAutoHide() && base.Visible)
                        {
                            base.Hide();
                        }
                        base.Location = new Point(this.windowStart.X + Control.MousePosition.X - this.dragStart.X, this.windowStart.Y + Control.MousePosition.Y - this.dragStart.Y);
                        this.UpdateGuide();
                        this.Capture = (FloatWindow.IsDragging = true);
                        return;
                    }
                    else
                    {
                        // A button release, or a frame mouse move with no button held, ends the
                        // drag and asks for a drop target. When a target comes back, dockContainer
                        // is cleared before Close so that OnClosing leaves the host alone, and
                        // default handling is skipped.
                        if (m.Msg == 514 || (m.Msg == 160 && Control.MouseButtons == MouseButtons.None))
                        {
                            this.EndMove();
                            DockHost target = this.PickDropTarget(true);
                            if (target != null)
                            {
                                this.dockContainer = null;
                                base.Close();
                                return;
                            }
                            else
                            {
                                this.BringToFront();
                                this.Refresh();
                                this.Show();
                            }
                        }
                        else
                        {
                            // A mouse leave ends the drag without a drop.
                            if (m.Msg == 675)
                            {
                                this.EndMove();
                                this.BringToFront();
                                this.Refresh();
                                this.Show();
                            }
                        }
                    }
                }
                else
                {
                    // Outside a drag and without capture, an activation that FloatWindowActivated
                    // put off is completed here.
                    if (!this.Capture && this.IsDockArmed)
                    {
                        this.ActivateDockContainer();
                    }
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Starts a drag: records both start points, takes capture and makes the form owned by the
        /// first open form so it stays above that form. Full opacity shows a window that was
        /// created invisible.
        /// </summary>
        public void BeginMove(Point point)
        {
            this.isMoving = true;
            this.dragStart = point;
            this.windowStart = new Point(base.Location.X, base.Location.Y);
            this.BringToFront();
            this.Capture = (FloatWindow.IsDragging = true);
            if (Application.OpenForms.Count > 0)
            {
                Application.OpenForms[0].AddOwnedForm(this);
            }
            this.Opacity = 1.0;
        }
        /// <summary>
        /// Undoes BeginMove: closes this window's preview, releases capture, clears the shared flag
        /// and the ownership, and hides DockingHost's preview too.
        /// </summary>
        private void EndMove()
        {
            this.ClosePreview();
            this.Capture = (FloatWindow.IsDragging = false);
            this.isMoving = false;
            if (Application.OpenForms.Count > 0)
            {
                Application.OpenForms[0].RemoveOwnedForm(this);
            }
            DockingHost.HidePreview();
        }
        private void ActivateDockContainer()
        {
            // The flag is cleared before the container is activated, so each arming activates it
            // once.
            if (this.IsDockArmed)
            {
                this.IsDockArmed = false;
                new DockHelper().ActivateAndTrackForm(this.dockContainer, false);
            }
        }
        private void ClosePreview()
        {
            if (this.preview != null)
            {
                this.preview.Close();
                this.preview.Dispose();
                this.preview = null;
            }
        }
        /// <summary>
        /// Each call asks again for the target under the cursor. The preview is created on the
        /// first hit and sized to the target, then placed at the target's client origin in screen
        /// coordinates, or at its Location when it has no parent.
        /// </summary>
        internal void UpdateGuide()
        {
            this.hoveredContainer = this.PickDropTarget(false);
            if (this.hoveredContainer != null)
            {
                if (this.preview == null)
                {
                    this.preview = new DockPreview();
                    this.preview.Size = this.hoveredContainer.Size;
                    this.preview.Show();
                    this.BringToFront();
                }
                else
                {
                    this.preview.Size = this.hoveredContainer.Size;
                }
                if (this.hoveredContainer.Parent != null)
                {
                    this.preview.Location = this.hoveredContainer.RectangleToScreen(this.hoveredContainer.ClientRectangle).Location;
                    return;
                }
                this.preview.Location = this.hoveredContainer.Location;
                return;
            }
            else
            {
                // With no target and auto-hide on, the preview covers this window's own bounds
                // instead; without auto-hide it is closed.
                if (DockingHost.GetAutoHide())
                {
                    if (this.preview == null)
                    {
                        this.preview = new DockPreview();
                        this.preview.Size = base.Size;
                        this.preview.Show();
                    }
                    else
                    {
                        this.preview.Size = base.Size;
                    }
                    this.preview.Location = base.Location;
                    return;
                }
                this.ClosePreview();
                return;
            }
        }
        /// <summary>
        /// The dropping flag becomes the args' canDock, so hover queries and drop queries reach the
        /// same handlers and differ only in that flag; a drop query also hides DockingHost's
        /// preview. A null result means no handler named a target.
        /// </summary>
        internal DockHost PickDropTarget(bool dropping)
        {
            PaneEventArgs args = new PaneEventArgs(new Point(Control.MousePosition.X, Control.MousePosition.Y), this.dockContainer.Mode, dropping);
            DockingHost.InvokePaneEvents(this, args);
            if (args.GetCanDock())
            {
                DockingHost.HidePreview();
            }
            return args.GetTarget();
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview sends the form's keys here, and they go to the host; base handling is not
            // called.
            this.dockContainer.ForwardKeyDown(this, e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            this.dockContainer.ForwardKeyUp(this, e);
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Skipped when a drop has already taken the host; otherwise the active tab is cleared
            // and ToggleClick runs on the host before the form closes.
            if (this.dockContainer != null)
            {
                this.dockContainer.ActiveTab = null;
                this.dockContainer.ToggleClick(this, new EventArgs());
            }
            base.OnClosing(e);
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            DockingHost.BringToolWindowFront(this);
            DockHelper.RefreshMainForm();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }
        internal void WriteXml(XmlTextWriter writer)
        {
            writer.WriteStartElement(StringTable.GetString4702());
            // The current bounds are saved only in the normal state with an unchanged size;
            // otherwise NormalBounds is saved, so a maximized or resized window reopens at its
            // resting bounds.
            if (base.WindowState == FormWindowState.Normal && !this.IsSizeChanged)
            {
                writer.WriteAttributeString(StringTable.GetString4690(), Width.ToString());
                writer.WriteAttributeString(StringTable.GetString4691(), Height.ToString());
                writer.WriteAttributeString(StringTable.GetString4703(), base.Location.X.ToString());
                writer.WriteAttributeString(StringTable.GetString4704(), base.Location.Y.ToString());
            }
            else
            {
                writer.WriteAttributeString(StringTable.GetString4690(), this.NormalBounds.Width.ToString());
                writer.WriteAttributeString(StringTable.GetString4691(), this.NormalBounds.Height.ToString());
                writer.WriteAttributeString(StringTable.GetString4703(), this.NormalBounds.Location.X.ToString());
                writer.WriteAttributeString(StringTable.GetString4704(), this.NormalBounds.Location.Y.ToString());
            }
            this.dockContainer.WriteXml(writer);
            writer.WriteEndElement();
        }
        internal void ReadXml(XmlReader reader)
        {
            try
            {
                // The reader moves one node on before the attributes are read, so that node must
                // be the element WriteXml wrote.
                reader.Read();
                int left = 0;
                int top = 0;
                string attribute = reader.GetAttribute(StringTable.GetString4690());
                if (attribute != null)
                {
                    // Width and height are applied whenever present; a value that does not parse
                    // throws into the catch below.
                    Width = int.Parse(attribute);
                }
                attribute = reader.GetAttribute(StringTable.GetString4691());
                if (attribute != null)
                {
                    Height = int.Parse(attribute);
                }
                attribute = reader.GetAttribute(StringTable.GetString4703());
                if (attribute != null)
                {
                    left = int.Parse(attribute);
                }
                attribute = reader.GetAttribute(StringTable.GetString4704());
                if (attribute != null)
                {
                    top = int.Parse(attribute);
                }
                Rectangle rectangle = new Rectangle(left, top, Width, Height);
                Screen[] allScreens = Screen.AllScreens;
                // The saved position is applied only if its top-left corner lies in some screen's
                // working area; otherwise the window keeps its current location. For example, a
                // saved left of -2000 with one monitor spanning x 0 to 1920 is ignored.
                for (int i = 0; i < allScreens.Length; i++)
                {
                    Screen screen = allScreens[i];
                    if (screen.WorkingArea.Contains(rectangle.X, rectangle.Y))
                    {
                        base.Location = rectangle.Location;
                        break;
                    }
                }
                // The loop scans forward to the first start element with the host's name and hands
                // only that subtree to the host; any nodes after it stay unread.
                reader.Read();
                while (!reader.EOF)
                {
                    if (reader.IsStartElement() && reader.Name == StringTable.GetString4688())
                    {
                        this.dockContainer.ReadXml(reader.ReadSubtree());
                        break;
                    }
                    reader.Read();
                }
            }
            catch (Exception ex)
            {
                // Failures are reported the same way as in DockContent.ReadXml: through the main
                // form as the message and then the stack trace, then in a modal error dialog.
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4705() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.GetString4673() + ex.Message, StringTable.GetString0(), StringTable.String552(), (Font)null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        private void FloatWindowResizeBegin(object sender, EventArgs e)
        {
            // A resize that starts at normal size arms PendingDock; ResizeEnd raises the content
            // event once and disarms it.
            this.PendingDock = !this.IsSizeChanged;
        }
        private void FloatWindowResizeEnd(object sender, EventArgs e)
        {
            if (this.PendingDock)
            {
                this.PendingDock = false;
                new DockHelper().RaiseContentEvent(this.dockContainer);
            }
        }
        private void FloatWindowLoad(object sender, EventArgs e)
        {
            // Replaces the 100×100 default with the size the form actually has when it loads.
            this.NormalBounds.Size = base.Size;
        }
        private void FloatWindowActivated(object sender, EventArgs e)
        {
            // While the mouse is captured, activation is left to WndProc, which runs it once
            // capture is released.
            this.IsDockArmed = true;
            if (!this.Capture)
            {
                this.ActivateDockContainer();
            }
            if (!this.Capture)
            {
                new DockHelper().ActivateAndTrackForm(this.dockContainer, false);
            }
        }
        private void FloatWindowDeactivate(object sender, EventArgs e)
        {
            // Deactivation and closing only pass the host on to DockHelper.
            new DockHelper().DeactivateContent(this.dockContainer);
        }
        private void FloatWindowClosed(object sender, FormClosedEventArgs e)
        {
            new DockHelper().RemoveFromLists(this.dockContainer);
        }
        private void FloatWindowClosing(object sender, FormClosingEventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// KeyPreview routes keys to OnKeyDown and OnKeyUp. The Activated, Deactivate, FormClosing,
        /// FormClosed and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.ClientSize = new System.Drawing.Size(292, 252);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString4706();
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            base.Activated += new EventHandler(this.FloatWindowActivated);
            base.Deactivate += new EventHandler(this.FloatWindowDeactivate);
            base.FormClosing += new FormClosingEventHandler(this.FloatWindowClosing);
            base.FormClosed += new FormClosedEventHandler(this.FloatWindowClosed);
            base.Load += new EventHandler(this.FloatWindowLoad);
            base.ResumeLayout(false);
        }
    }
}
