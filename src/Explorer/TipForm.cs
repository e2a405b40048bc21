using System.Windows.Forms;

namespace Explorer
{
    public class TipForm : Form
    {
    }

    public class NodeLayout : Form
    {
    }
}
