using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppWindows
{
    /// <summary>
    /// The group frame of NodeOptionsDialog's option boxes: a GroupBox whose frame line is drawn in
    /// the colour A, broken behind the caption.
    /// </summary>
    public class ActionButtonHost : GroupBox
    {
        public Color A = SystemColors.ControlDark;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size caption = TextRenderer.MeasureText(Text, Font);
            int top = caption.Height / 2;
            using (Pen pen = new Pen(A))
            {
                e.Graphics.DrawLines(pen, new Point[] { new Point(6, top), new Point(0, top), new Point(0, Height - 1), new Point(Width - 1, Height - 1), new Point(Width - 1, top), new Point(Math.Min(Width - 1, caption.Width + 8), top) });
            }
        }
    }
}
