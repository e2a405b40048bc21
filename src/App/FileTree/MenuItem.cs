/*
 * Menu item that, when ShowCheckMark is set, paints its own check and submenu-arrow bitmaps
 * instead of the ones ToolStripMenuItem draws. OnPaint hides the check state and drop-down from
 * the base painter, restores them, then overlays bitmaps loaded from resource streams.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using App.Dialogs;

namespace App.FileTree
{
    public class MenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// When true, OnPaint takes over drawing of the check mark and arrow; when false, painting
        /// is left entirely to the base class.
        /// </summary>
        public bool ShowCheckMark;
        public bool PromptForValue;

        /// <summary>The name under which the main window sets ShowCheckMark from the menu style option.</summary>
        public bool Theme
        {
            get { return this.ShowCheckMark; }
            set { this.ShowCheckMark = value; }
        }

        public MenuItem()
        {
        }

        public MenuItem(bool showCheckMark)
        {
            this.ShowCheckMark = showCheckMark;
        }

        public MenuItem(string text)
        {
            base.Text = text;
        }

        public MenuItem(string text, bool showCheckMark)
        {
            base.Text = text;
            this.ShowCheckMark = showCheckMark;
        }

        public MenuItem(string text, Image image, EventHandler onClick)
        {
            base.Text = text;
            base.Image = image;
            base.Click += onClick;
        }

        public MenuItem(string text, Image image, EventHandler onClick, bool showCheckMark)
        {
            base.Text = text;
            base.Image = image;
            base.Click += onClick;
            this.ShowCheckMark = showCheckMark;
        }

        /// <summary>
        /// A public GetEnumerator lets foreach run directly over a MenuItem, yielding its
        /// DropDownItems.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return base.DropDownItems.GetEnumerator();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ShowCheckMark)
            {
                // State and drop-down are saved so they can be put back after the base paint;
                // leaving them cleared would change the item's real state.
                CheckState previousState = base.CheckState;
                if (base.Image == null)
                {
                    // Clearing the state keeps the base painter from drawing its check; an item
                    // with an Image keeps its state and is drawn as usual.
                    base.CheckState = CheckState.Unchecked;
                }
                ToolStripDropDown dropDown = base.DropDown;
                // Detaching the drop-down stops the base painter from drawing its submenu arrow
                // during this pass.
                base.DropDown = null;
                base.OnPaint(e);
                base.CheckState = previousState;
                base.DropDown = dropDown;
                if ((base.Image == null) && (base.CheckState == CheckState.Checked))
                {
                    // The own check bitmap is drawn only for a checked item without an image, at a
                    // fixed 4,4 offset; stream and bitmap are disposed after each paint.
                    using (var stream = new DockHelper().LoadResourceStream(Resources.StringTable.CachedString4528()))
                    using (var bitmap = new Bitmap(stream))
                    {
                        e.Graphics.DrawImage(bitmap, new Point(4, 4));
                    }
                }
                if (base.Enabled && (base.DropDown?.Items.Count != 0))
                {
                    using (var stream = new DockHelper().LoadResourceStream(Resources.StringTable.CachedString4529()))
                    using (var bitmap = new Bitmap(stream))
                    {
                        // The arrow bitmap sits 20 pixels in from the right edge of the clip
                        // rectangle.
                        e.Graphics.DrawImage(bitmap, new Point(e.ClipRectangle.Right - 20, 4));
                    }
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
    }
}
