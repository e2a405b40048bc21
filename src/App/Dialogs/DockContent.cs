/*
 * A scrollable, double-buffered panel that holds one dockable pane's content and ties it to the
 * DockForm that owns it. Other code attaches paint, open and close callbacks through the Add and
 * Remove pairs, and RaiseOpenClose fires either the open set or the close set. WriteXml saves the
 * dock side, the size and the window's two state keys, and ReadXml reads them back and rebuilds
 * the DockForm from those keys. AdjustLock wraps layout changes in a nesting count, and
 * DockToParent brings this content's tab forward when the panel sits inside a DockHost.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Explorer;
using Resources;
using App.Dialogs;
namespace App.Dialogs
{
    public class DockContent : Panel
    {
        private readonly System.ComponentModel.Container components;
        /// <summary>
        /// Only set and read through LayoutBounds; this class never uses it for its own layout or
        /// painting.
        /// </summary>
        private RectangleF layoutBounds = Rectangle.Empty;
        /// <summary>
        /// Backs MinimumContentSize; the class only stores it and never applies it to its own Size.
        /// </summary>
        private Size restoreSize;
        /// <summary>
        /// Backs MaximumContentSize; like the minimum, it is stored here but never enforced by this
        /// class.
        /// </summary>
        private Size floatingSize;
        private DockForm window;
        private PaintEventHandler paintHandler;
        private EventHandler openHandler;
        private EventHandler closeHandler;
        /// <summary>
        /// Nesting depth for AdjustLock; layout stays suspended while it is above zero.
        /// </summary>
        private int lockCount;
        [Browsable(false)]
        public RectangleF LayoutBounds
        {
            get
            {
                return this.layoutBounds;
            }
            set
            {
                this.layoutBounds = value;
            }
        }
        [Browsable(false)]
        public DockForm Window
        {
            get
            {
                return this.window;
            }
            set
            {
                this.window = value;
            }
        }
        [Browsable(false)]
        public Size MinimumContentSize
        {
            get
            {
                return this.restoreSize;
            }
            set
            {
                this.restoreSize = value;
            }
        }
        [Browsable(false)]
        public Size MaximumContentSize
        {
            get
            {
                return this.floatingSize;
            }
            set
            {
                this.floatingSize = value;
            }
        }
        /// <summary>
        /// The panel joins the given container before anything else, so that container will dispose
        /// it along with its other components.
        /// </summary>
        public DockContent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.InitializeStyles();
        }
        public DockContent()
        {
            this.InitializeComponent();
            this.InitializeStyles();
        }
        private void InitializeStyles()
        {
            // Double buffering together with painting only in WM_PAINT keeps the paint handlers'
            // drawing from flickering over the background.
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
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
        /// AutoScroll shows scroll bars when child controls reach past the panel's edges.
        /// </summary>
        private void InitializeComponent()
        {
            base.AutoScroll = true;
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (base.Parent != null)
            {
                // The parent gets focus before the base handler runs, so any click in the content
                // moves focus to the host.
                base.Parent.Focus();
            }
            base.OnMouseDown(e);
        }
        protected override bool IsInputKey(Keys keyData)
        {
            // Every key counts as input, arrows and Tab included, so those keys raise key events
            // here and do not move focus to another control.
            return true;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Delegate.Remove returns null once the last handler is gone, so a null field means no
            // handlers are attached.
            if (this.paintHandler != null)
            {
                this.paintHandler(this, e);
            }
        }
        public override string ToString()
        {
            return this.window.Text;
        }
        /// <summary>
        /// Synchronized locks on this instance, so two adds or removes that run at once cannot
        /// overwrite each other's combined delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddPaintHandler(PaintEventHandler handler)
        {
            this.paintHandler = (PaintEventHandler)Delegate.Combine(this.paintHandler, handler);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemovePaintHandler(PaintEventHandler handler)
        {
            this.paintHandler = (PaintEventHandler)Delegate.Remove(this.paintHandler, handler);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddOpenHandler(EventHandler handler)
        {
            this.openHandler = (EventHandler)Delegate.Combine(this.openHandler, handler);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveOpenHandler(EventHandler handler)
        {
            this.openHandler = (EventHandler)Delegate.Remove(this.openHandler, handler);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddCloseHandler(EventHandler handler)
        {
            this.closeHandler = (EventHandler)Delegate.Combine(this.closeHandler, handler);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveCloseHandler(EventHandler handler)
        {
            this.closeHandler = (EventHandler)Delegate.Remove(this.closeHandler, handler);
        }
        public void RaiseOpenClose(bool opened)
        {
            // Each call fires one list only: true runs the open handlers and returns, false runs
            // the close handlers, and a null list is skipped.
            if (opened && this.openHandler != null)
            {
                this.openHandler(this, new EventArgs());
                return;
            }
            if (!opened && this.closeHandler != null)
            {
                this.closeHandler(this, new EventArgs());
            }
        }
        /// <summary>
        /// Writes one element whose attributes hold the dock side, the current width and height and
        /// the window's two state keys, and nests inside it whatever SaveState writes. The window
        /// must already be set.
        /// </summary>
        internal void WriteXml(System.Xml.XmlTextWriter writer)
        {
            writer.WriteStartElement(StringTable.GetString4701());
            writer.WriteAttributeString(StringTable.GetString4689(), this.Dock.ToString());
            writer.WriteAttributeString(StringTable.GetString4690(), base.Width.ToString());
            writer.WriteAttributeString(StringTable.GetString4691(), base.Height.ToString());
            writer.WriteAttributeString(StringTable.GetString34(), this.window.StateKey);
            writer.WriteAttributeString(StringTable.GetString33(), this.window.StateKeyAlt);
            this.window.SaveState(writer);
            writer.WriteEndElement();
        }
        internal void ReadXml(System.Xml.XmlReader reader)
        {
            try
            {
                // The attributes come from the reader's current element, so the reader must sit on
                // the element WriteXml produced. A dock value that matches none of the five
                // strings ends the read here, and size and window stay as they were.
                string attribute = reader.GetAttribute(StringTable.GetString4689());
                if (attribute == StringTable.GetString4696())
                {
                    this.Dock = DockStyle.Fill;
                }
                else
                {
                    if (attribute == StringTable.GetString4697())
                    {
                        this.Dock = DockStyle.Top;
                    }
                    else
                    {
                        if (attribute == StringTable.GetString4698())
                        {
                            this.Dock = DockStyle.Bottom;
                        }
                        else
                        {
                            if (attribute == StringTable.GetString4699())
                            {
                                this.Dock = DockStyle.Left;
                            }
                            else
                            {
                                if (attribute == StringTable.GetString4700())
                                {
                                    this.Dock = DockStyle.Right;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                attribute = reader.GetAttribute(StringTable.GetString4690());
                if (attribute != null)
                {
                    // A missing width or height keeps the current value; a non-numeric one throws
                    // and ends up in the catch below.
                    this.Width = int.Parse(attribute);
                }
                attribute = reader.GetAttribute(StringTable.GetString4691());
                if (attribute != null)
                {
                    this.Height = int.Parse(attribute);
                }
                attribute = reader.GetAttribute(StringTable.GetString34());
                if (attribute != null)
                {
                    // The window is rebuilt only when both keys are present. If either key is
                    // missing, or CreateDockForm returns null, the panel keeps its new dock and
                    // size but gets no window.
                    string altKey = reader.GetAttribute(StringTable.GetString33());
                    if (altKey != null)
                    {
                        DockForm form = new DockHelper().CreateDockForm(attribute, altKey);
                        if (form != null)
                        {
                            form.Content = this;
                            this.window = form;
                            form.EmbedContent();
                            form.LoadState(reader);
                            // When LoadState leaves a docked form closed, the form is shown with
                            // ShowAfterFloat turned off for that one call, and the flag is set
                            // back to true straight after.
                            if (form.IsOpen == false && form.WindowType == DisplayMode.Docked)
                            {
                                form.ShowAfterFloat = false;
                                form.Show();
                                form.ShowAfterFloat = true;
                            }
                            // The form registers with its host only after any Show above, and only
                            // when it has a ParentHost.
                            if (form.ParentHost != null)
                            {
                                form.RegisterWithHost();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, a bad number included, is reported twice through the main form
                // (first the message, then the stack trace) and then in a modal error dialog.
                // Whatever was applied before the failure stays in place.
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4715() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                MessageDialog dialog = new MessageDialog(StringTable.GetString4673() + ex.Message, StringTable.GetString0(), StringTable.String552(), (Font)null, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        /// <summary>
        /// Calls with 1 and -1 bracket a restyling of the window: layout stays suspended while the
        /// count is above 0, and resumes with a repaint when it comes back to 0.
        /// </summary>
        public void AdjustLock(int delta)
        {
            // Layout is suspended only on the first step up from zero, so nested brackets do not
            // stack. For example, +1, +1, -1 leaves the count at 1 and layout still suspended; the
            // final -1 brings it to 0, which resumes layout and repaints this panel and its
            // children. Any call that leaves the count at 0, even with delta 0, resumes and
            // repaints.
            if (this.lockCount == 0 && delta > 0)
            {
                base.SuspendLayout();
            }
            this.lockCount += delta;
            if (this.lockCount == 0)
            {
                base.ResumeLayout(true);
                base.Invalidate(true);
            }
        }
        public void DockToParent()
        {
            // Nothing happens unless the direct parent is a DockHost; in that case this content's
            // tab is activated first and then the host takes focus.
            if (base.Parent is DockHost)
            {
                (this.Parent as DockHost).ActivateTab(this);
                (base.Parent as DockHost).Select();
            }
        }
        public void GrowHeight(int amount)
        {
            // The width stays the same; a negative amount shrinks the height.
            this.Size = new Size(this.Size.Width, this.Size.Height + amount);
        }
    }
}
