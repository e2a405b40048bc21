/*
 * A borderless owned form laid over a dock target during a drag to show where the dragged window
 * would land. When a DockHost is set, it paints a centred guide image on a background cleared to
 * its transparency key, and GetDockAtPoint matches a screen point against the guide's centre and
 * four arms to pick a DockStyle. Without a host it tints its whole area at 40% opacity, unless
 * auto-hide is on. The guide bitmaps load on first construction and are shared by every instance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using Explorer;
using Resources;
using App.Dialogs;
namespace App.Dialogs
{
    internal class DockPreview : Form
    {
        /// <summary>
        /// All seven bitmaps load together in Initialize while guideImage is still null, and every
        /// instance shares them from then on.
        /// </summary>
        private static Bitmap guideImage = null;
        private static Bitmap guideNoFillImage = null;
        private static Bitmap guideRestrictedImage = null;
        private static Bitmap extraImage1 = null;
        private static Bitmap extraImage2 = null;
        private static Bitmap extraImage3 = null;
        private static Bitmap extraImage4 = null;
        private DockHost container;
        private IContainer components;
        public DockPreview()
        {
            // A preview built without a container paints the plain tint, not the guide.
            this.Initialize();
            this.container = null;
        }
        public DockPreview(DockHost container)
        {
            this.Initialize();
            this.container = container;
        }
        private void Initialize()
        {
            this.InitializeComponent();
            // Ownership by the first open form keeps the preview above that form; at least one
            // form must already be open.
            Application.OpenForms[0].AddOwnedForm(this);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, false);
            if (DockPreview.guideImage == null)
            {
                DockPreview.guideImage = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4707()));
                DockPreview.guideNoFillImage = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4708()));
                DockPreview.guideRestrictedImage = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4709()));
                DockPreview.extraImage1 = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4710()));
                DockPreview.extraImage2 = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4711()));
                DockPreview.extraImage3 = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4712()));
                DockPreview.extraImage4 = new Bitmap(new DockHelper().LoadResourceStream(StringTable.GetString4713()));
            }
        }
        public DockHost GetContainer()
        {
            return this.container;
        }
        public void SetContainer(DockHost value)
        {
            this.container = value;
        }
        public DockStyle GetDockAt(int x, int y)
        {
            return this.GetDockAtPoint(new Point(x, y));
        }
        public DockStyle GetDockAtPoint(Point point)
        {
            // Guide geometry: a 29-pixel square centred on the form with a 32-pixel arm on each
            // side. For a 200×150 preview, left is 86 and top is 61, which gives a centre of
            // (86,61,29,29), a top arm of (86,29,29,32), a left arm of (54,61,32,29), a bottom arm
            // of (86,90,29,32) and a right arm of (115,61,32,29). All five are then converted to
            // screen coordinates to match the point.
            int guideSize = 29;
            int armLength = 32;
            int left = base.Width / 2 - guideSize / 2;
            int top = base.Height / 2 - guideSize / 2;
            Rectangle centerRect = base.RectangleToScreen(new Rectangle(left, top, guideSize, guideSize));
            Rectangle topRect = base.RectangleToScreen(new Rectangle(left, top - armLength, guideSize, armLength));
            Rectangle leftRect = base.RectangleToScreen(new Rectangle(left - armLength, top, armLength, guideSize));
            Rectangle bottomRect = base.RectangleToScreen(new Rectangle(left, top + guideSize, guideSize, armLength));
            Rectangle rightRect = base.RectangleToScreen(new Rectangle(left + guideSize, top, armLength, guideSize));
            // No side is offered unless every tab in the container is closable. The centre gives
            // Fill only when every tab is pinnable; otherwise a point there matches no arm and
            // ends as None.
            if (!this.container.AllTabsClosable())
            {
                return DockStyle.None;
            }
            if (centerRect.Contains(point) && this.container.AllTabsPinnable())
            {
                return DockStyle.Fill;
            }
            if (topRect.Contains(point))
            {
                return DockStyle.Top;
            }
            if (leftRect.Contains(point))
            {
                return DockStyle.Left;
            }
            if (bottomRect.Contains(point))
            {
                return DockStyle.Bottom;
            }
            if (rightRect.Contains(point))
            {
                return DockStyle.Right;
            }
            return DockStyle.None;
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Clearing to the transparency key makes every pixel that OnPaint does not draw
            // see-through.
            e.Graphics.Clear(this.TransparencyKey);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            this.BringToFront();
            // The form starts at opacity 0, so each paint raises it to full; the tint branch below
            // lowers it again.
            if (this.Opacity < 1.0)
            {
                this.Opacity = 1.0;
            }
            if (this.container != null)
            {
                if (this.container.AllTabsClosable() == false)
                {
                    return;
                }
                // The no-fill image is chosen when Fill is refused, matching the centre test in
                // GetDockAtPoint. The image is drawn unscaled and centred on the form.
                Bitmap image = DockPreview.guideImage;
                if (!this.container.AllTabsPinnable())
                {
                    image = DockPreview.guideNoFillImage;
                }
                else
                {
                    if (!this.container.AllTabsClosable())
                    {
                        image = DockPreview.guideRestrictedImage;
                    }
                }
                int x = base.Width / 2 - image.Width / 2;
                int y = base.Height / 2 - image.Height / 2;
                graphics.DrawImageUnscaled(image, new Point(x, y));
                return;
            }
            if (DockingHost.GetAutoHide())
            {
                return;
            }
            // Without a container, the whole form becomes a solid tint at 40% opacity; with
            // auto-hide on, it stays fully clear.
            this.Opacity = 0.4;
            graphics.Clear(Color.FromArgb(10, 36, 106));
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
        /// The form starts as a 1×1 borderless, invisible form, kept out of the taskbar and placed
        /// manually; callers set its size and location.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1, 1);
            base.FormBorderStyle = FormBorderStyle.None;
            this.Name = StringTable.GetString4714();
            this.Opacity = 0.0;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = StringTable.GetString4714();
            this.TransparencyKey = Color.Black;
            base.ResumeLayout(false);
        }
    }
}
