using System.Windows.Forms;

namespace App.FileTree
{
    public class ContextMenu : ContextMenuStrip
    {
        public bool DarkMode;
    }
}
