using System.Drawing;
using System.Windows.Forms;

namespace AppWindows
{
    /// <summary>
    /// The captioned frame around NodeOptionsDialog's option boxes. The frame line is drawn in the
    /// colour A with the caption at its top; Paint handlers run afterwards and may paint over it,
    /// as the dialog's dark theme does.
    /// </summary>
    public class ActionButtonHost : Panel
    {
        public Color A = SystemColors.ControlDark;

        public ActionButtonHost()
        {
            ResizeRedraw = true;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = ClientRectangle;
            int captionWidth = TextRenderer.MeasureText(e.Graphics, Text, Font).Width;
            using (Pen pen = new Pen(A))
            {
                e.Graphics.DrawLines(pen, new Point[] { new Point(16, 8), new Point(0, 8), new Point(0, bounds.Bottom - 1), new Point(bounds.Right - 1, bounds.Bottom - 1), new Point(bounds.Right - 1, 8), new Point(captionWidth + 16, 8) });
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(16, 0), ForeColor);
            base.OnPaint(e);
        }
    }
}
