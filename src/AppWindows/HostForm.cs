/*
 * A dockable window that fills itself with a DockingHost, gives the form and that host a shared
 * dialog font when one is set, and stores itself in its ParentHost's Tag on load. Activation
 * requests either open and activate the content, or show the content's form without stealing
 * activation. When the window is activated while a catalog tree view exists but is unfocused, a
 * short timer defers focusing that tree and logs any failure. InitializeComponent must run first,
 * since it creates Canvas and the timer that the handlers use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppWindows
{
    public class HostForm : App.Dialogs.DockForm
    {
        public bool IsDirty;
        /// <summary>
        /// Win32 SW_SHOWNA: shows the window in its current state without activating it.
        /// </summary>
        private const int SwShowNa = 8;
        private System.ComponentModel.IContainer components;
        public Explorer.DockingHost Canvas;
        private System.Windows.Forms.Timer focusTimer;
        public HostForm()
        {
            this.InitializeComponent();
        }
        private void HostForm_Load(Object i, EventArgs l)
        {
            this.BindTag();
        }
        public void BindTag()
        {
            this.ApplyFont();
            if ( this.ParentHost != null )
            {
                this.ParentHost.Tag = this;
            }
        }
        public void ApplyFont()
        {
            if ( fenbeTix.fenbeTix.DialogFont != null )
            {
                // A null DialogFont leaves the designer font on both the form and Canvas.
                this.Font = this.Canvas.Font = fenbeTix.fenbeTix.DialogFont;
            }
        }
        public void SetActivated(bool i)
        {
            if ( i )
            {
                // Only an unopened window outside a pane is reopened; the content is activated
                // either way.
                if ( ! this.IsNestedInPane & ! this.IsOpen )
                {
                    this.IsOpen = true;
                }
                this.ActivateContent();
            }
        }
        public bool TryActivate(bool i)
        {
            // Returns false when the window is closed or i is false, and true from every other
            // branch.
            if ( this.IsOpen & i )
            {
                if ( this.IsNestedInPane )
                {
                    // Nested content already hosted under the fenbeTix window is left as it is.
                    if ( this.Content.TopLevelControl is fenbeTix.fenbeTix )
                    {
                        return true;
                    }
                    else
                    {
                        if ( ! object.Equals(this.Content.FindForm(), null) )
                        {
                            ShowWindow(this.Content.FindForm().Handle, SwShowNa);
                        }
                        else
                        {
                            // Content with no containing form gets plain focus when nested, but
                            // ActivateContent otherwise.
                            this.Content.Focus();
                        }
                    }
                }
                else
                {
                    if ( ! object.Equals(this.Content.FindForm(), null) )
                    {
                        ShowWindow(this.Content.FindForm().Handle, SwShowNa);
                    }
                    else
                    {
                        this.ActivateContent();
                    }
                }
                return true;
            }
            return false;
        }
        // The names under which the main window reaches the members above: the dock area that the
        // catalogs are docked into, the settings pass (the font) and activation.
        public Explorer.DockingHost DockArea
        {
            get { return this.Canvas; }
        }
        public void ApplySettings()
        {
            this.ApplyFont();
        }
        public bool A(bool i)
        {
            return this.TryActivate(i);
        }
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern int ShowWindow(System.IntPtr p0, uint p1);
        private void HostForm_Activated(Object i, EventArgs l)
        {
            if ( fenbeTix.fenbeTix.ItemCatalog != null && fenbeTix.fenbeTix.ItemCatalog.TreeView != null && ! fenbeTix.fenbeTix.ItemCatalog.TreeView.Focused )
            {
                // Stopping first restarts the 10 ms countdown, so quick repeated activations
                // produce one focus attempt.
                this.focusTimer.Stop();
                this.focusTimer.Interval = 10;
                this.focusTimer.Enabled = true;
                this.focusTimer.Start();
            }
        }
        private void focusTimer_Tick(Object i, EventArgs l)
        {
            // Stopping on the first tick makes each arming fire once.
            this.focusTimer.Stop();
            try
            {
                fenbeTix.fenbeTix.ItemCatalog.TreeView?.Focus();
            }
            catch ( Exception m )
            {
                fenbeTix.fenbeTix.LogMessage(0, true, Resources.StringTable.ayQ() + m.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, m.StackTrace);
            }
        }
        protected override void Dispose(bool i)
        {
            // components owns Canvas and focusTimer, so both are disposed here only when i is
            // true.
            if ( i && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose(i);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager i = new System.ComponentModel.ComponentResourceManager(typeof (HostForm));
            this.Canvas = new Explorer.DockingHost(this.components);
            this.focusTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            ((App.Dialogs.DockHost)this.Canvas).RestoreDock = System.Windows.Forms.DockStyle.None;
            this.Canvas.BackColor = System.Drawing.Color.Transparent;
            this.Canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Canvas.SetDockZone(20);
            ((App.Dialogs.DockHost)this.Canvas).Mode = App.Dialogs.DisplayMode.Document;
            this.Canvas.ApplyAutoHide(true);
            this.Canvas.Location = new System.Drawing.Point(0, 0);
            this.Canvas.Name = Resources.StringTable.rJ();
            this.Canvas.Padding = new System.Windows.Forms.Padding(2, 23, 2, 2);
            ((App.Dialogs.DockHost)this.Canvas).SetShowIcons(true);
            this.Canvas.Size = new System.Drawing.Size(330, 286);
            ((App.Dialogs.DockHost)this.Canvas).SetSplitterWidth(4);
            this.Canvas.TabIndex = 0;
            this.focusTimer.Tick += new System.EventHandler(this.focusTimer_Tick);
            this.AllowSplit = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(330, 286);
            this.Controls.Add(this.Canvas);
            this.WindowType = App.Dialogs.DisplayMode.Docked;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.ShowCloseButton = true;
            this.Icon = ((System.Drawing.Icon)(i.GetObject(Resources.StringTable.rj())));
            this.IsOpen = true;
            this.Name = Resources.StringTable.ayq();
            this.TabText = Resources.StringTable.gy();
            this.Text = Resources.StringTable.gy();
            this.Activated += new System.EventHandler(this.HostForm_Activated);
            this.Load += new System.EventHandler(this.HostForm_Load);
            this.ResumeLayout(false);
        }
    }
}
