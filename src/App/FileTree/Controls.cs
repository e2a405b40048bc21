using System.Windows.Forms;

namespace App.FileTree
{
    public class ItemListView : ListView
    {
    }

    public class LabelControl : Label
    {
    }

    public class ToggleItem : ToolStripButton
    {
    }

    public class AddressBox : ToolStripComboBox
    {
    }

    public class HorizontalScrollStrip : ToolStrip
    {
    }

    public class DropDownButton : ToolStripDropDownButton
    {
    }
}
