using System.Collections.Generic;
using System.Windows.Forms;
using App.Ui;
using App.FileTree;
using App.Dialogs;

namespace Explorer
{
    /// <summary>
    /// The names under which the main window, the node lists and the search panel reach the
    /// members of the file list. Each one stands for the member that does the job.
    /// </summary>
    public partial class ExplorerView : DockForm
    {
        // The list and its columns in list order: the name column, then the nine detail columns.
        public ItemListView List
        {
            get { return ItemList; }
        }
        public ItemListView DetailsList
        {
            get { return ItemList; }
        }
        public ColumnHeader Column1 { get { return NameColumn; } }
        public ColumnHeader Column2 { get { return PrimaryColumn; } }
        public ColumnHeader Column3 { get { return NinthColumn; } }
        public ColumnHeader Column4 { get { return ModifiedColumn; } }
        public ColumnHeader Column5 { get { return DateColumn; } }
        public ColumnHeader Column6 { get { return EighthColumn; } }
        public ColumnHeader Column7 { get { return ThirdColumn; } }
        public ColumnHeader Column8 { get { return CountColumn; } }
        public ColumnHeader Column9 { get { return FourthColumn; } }
        public ColumnHeader Column10 { get { return AuthorColumn; } }

        // The grid lines of the detail list, kept in IsCompact as ApplyViewMode draws them.
        public bool GridLines
        {
            get { return IsCompact; }
            set { ApplyViewMode(ViewMode, PreviousViewMode, value); }
        }

        /// <summary>Takes the font size, view, columns and tip delay from the settings.</summary>
        public void ApplySettings()
        {
            ResetLayout();
            ApplyToolTipDelay();
        }

        /// <summary>Shows the detail list (view mode 0) when asked; otherwise the view stays.</summary>
        public void SetDetailsVisible(bool visible)
        {
            if (visible)
            {
                ApplyViewMode(0, PreviousViewMode, IsCompact);
            }
        }

        /// <summary>Puts back the view that the main window saved at close (ViewMode, PreviousViewMode, IsCompact).</summary>
        public void RestoreView(int mode, int size, bool compact)
        {
            ApplyViewMode(mode, size, compact);
        }

        public void ApplyRating(List<ListViewItem> items, bool goUp, string toolPath)
        {
            OpenItems(items, goUp, toolPath);
        }

        /// <summary>Lists node, as after its properties were changed.</summary>
        public void Reveal(TreeNode node)
        {
            ReloadNode(node);
        }

        // The search panel: d keeps the sort before a search, E shows the list after find-next.
        public void d()
        {
            SaveSortState();
        }

        public void E()
        {
            TryFocusActive(true);
        }

        // The node list paints its entries and their detail cells through these.
        public void PaintNodeListItem(object sender, DrawListViewItemEventArgs e, int viewMode, bool drawSeparator, bool reserved, bool useNodeBitmap, string key)
        {
            PaintItem(sender, e, null, false, false, false, viewMode, drawSeparator, useNodeBitmap, reserved, fenbeTix.fenbeTix.ExtensionRegistry.IconSpacing, fenbeTix.fenbeTix.ExtensionRegistry.IconPadding, fenbeTix.fenbeTix.ExtensionRegistry.IconFlags);
        }

        public void PaintNodeListSubItem(object sender, DrawListViewSubItemEventArgs e, ColumnSorter sorter, int viewMode, int fontSizeIndex)
        {
            PaintSubItem(sender, e, false, sorter, viewMode, false, fontSizeIndex);
        }
    }
}
