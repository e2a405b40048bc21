using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace App.FileTree
{
    /// <summary>
    /// The catalog's list view. With DarkMode the column headers are drawn dark; every other part
    /// is drawn by the owner's handlers. SortColumn, SearchColumn, SkipNotification and IsEditing
    /// are state that the owner keeps on the list.
    /// </summary>
    public class ItemListView : ListView
    {
        public bool DarkMode;
        public int SortColumn;
        public int SearchColumn;
        public bool SkipNotification;
        /// <summary>Set while an inline rename box is open over an item.</summary>
        public bool IsEditing;

        /// <summary>
        /// Removes the insertion mark a drag left behind; with redraw the list is repainted too.
        /// </summary>
        public void ResetDropMarker(bool redraw)
        {
            base.InsertionMark.Index = -1;
            if (redraw)
            {
                base.Invalidate();
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            if (this.DarkMode)
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Header.Text, this.Font, e.Bounds, SystemColors.HighlightText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            base.OnDrawColumnHeader(e);
        }
    }

    /// <summary>
    /// A label whose text is drawn with the given TextRenderingHint.
    /// </summary>
    public class LabelControl : Label
    {
        public TextRenderingHint TextRenderingHint = TextRenderingHint.SystemDefault;

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.TextRenderingHint = this.TextRenderingHint;
            base.OnPaint(e);
        }
    }

    /// <summary>
    /// A toolbar button; with DarkMode a checked button gets a light frame, which the dark
    /// renderer would not show.
    /// </summary>
    public class ToggleItem : ToolStripButton
    {
        public bool DarkMode;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.DarkMode && base.Checked)
            {
                e.Graphics.DrawRectangle(SystemPens.Highlight, 0, 0, base.Width - 1, base.Height - 1);
            }
        }
    }

    /// <summary>A toolbar button that opens its drop-down menu.</summary>
    public class AddressBox : ToolStripDropDownButton
    {
        public bool DarkMode;
    }

    /// <summary>A toolbar button with a separate arrow that opens its menu.</summary>
    public class DropDownButton : ToolStripSplitButton
    {
        public bool DarkMode;
    }

    /// <summary>
    /// The horizontal scroll bar under a thumbnail strip. With NoFocus set it never takes the
    /// keyboard focus, so keys stay with the window that shows it.
    /// </summary>
    public class HorizontalScrollStrip : HScrollBar
    {
        public bool NoFocus
        {
            get
            {
                return !base.GetStyle(ControlStyles.Selectable);
            }
            set
            {
                base.SetStyle(ControlStyles.Selectable, !value);
            }
        }
    }

    /// <summary>The position bar of a media preview.</summary>
    public class ScrubBar : TrackBar
    {
    }

    /// <summary>The read-only text pane of a viewer.</summary>
    public class InfoTextBox : RichTextBox
    {
    }

    /// <summary>
    /// A text box that takes a folder or file dragged onto it: the first dropped path becomes its
    /// text.
    /// </summary>
    public class DropTextBox : TextBox
    {
        public DropTextBox()
        {
            base.AllowDrop = true;
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            base.OnDragEnter(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths != null && paths.Length != 0)
            {
                base.Text = paths[0];
            }
            base.OnDragDrop(e);
        }
    }
}
