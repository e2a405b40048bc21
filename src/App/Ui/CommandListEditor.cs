using System.Windows.Forms;

namespace App.Ui
{
    public class CommandListEditor : UserControl
    {
    }
}
