using System.Windows.Forms;

namespace App.FileTree
{
    public class ComboBoxEx : ComboBox
    {
    }
}
