/*
 * Draws a progress bar fully in managed code. The client area is filled with BackColor and framed
 * by a one-pixel BorderColor border. A ForeColor bar then grows from the left in proportion to
 * Value within Minimum..Maximum.
 */
namespace App.FileTree
{
    using System.Drawing;
    using System.Windows.Forms;

    public class InfoLabel : ProgressBar
    {
        public Color BorderColor = Color.Gray;

        public InfoLabel()
        {
            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, so the native
            // bar never paints over it.
            base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Brush backBrush = new SolidBrush(this.BackColor);
            Brush barBrush = new SolidBrush(this.ForeColor);
            Pen pen = new Pen(this.BorderColor);
            e.Graphics.FillRectangle(backBrush, this.ClientRectangle);
            e.Graphics.DrawRectangle(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            // The bar spans the inner width less the two border pixels; e.g. width 102, range
            // 0..100 and Value 25 give 100*25/100 = 25 pixels.
            int width = (int) ((((double) (base.ClientSize.Width - 2)) * ((double) (base.Value - base.Minimum))) / ((double) (base.Maximum - base.Minimum)));
            Rectangle rect = new Rectangle(1, 1, width, base.ClientSize.Height - 2);
            e.Graphics.FillRectangle(barBrush, rect);
            backBrush.Dispose();
            barBrush.Dispose();
            pen.Dispose();
        }
    }
}
