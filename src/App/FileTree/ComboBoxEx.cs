using System.Drawing;
using System.Windows.Forms;

namespace App.FileTree
{
    /// <summary>
    /// A combo box that draws its own items, so the owner's DrawItem handlers run. A selected item
    /// is filled with HighlightColor (the system colour when it is empty). Scroll is raised when
    /// the wheel turns over the box.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public enum HighlightStyle
        {
            Standard
        }

        public Color HighlightColor = Color.Empty;
        public HighlightStyle HighlightMode;
        public event ScrollEventHandler Scroll;

        public ComboBoxEx()
        {
            base.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            if (!this.HighlightColor.IsEmpty && (e.State & DrawItemState.Selected) != 0)
            {
                e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, SystemColors.HighlightText, this.HighlightColor);
            }
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, base.GetItemText(base.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            this.Scroll?.Invoke(this, new ScrollEventArgs(e.Delta > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, base.SelectedIndex));
        }
    }
}
