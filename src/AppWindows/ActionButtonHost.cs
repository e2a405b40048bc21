using System.Windows.Forms;

namespace AppWindows
{
    public class ActionButtonHost : Panel
    {
    }
}
