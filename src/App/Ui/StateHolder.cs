/*
 * Pairs an enabled flag with an arbitrary payload object; the constructor sets both, and both stay
 * public and writable.
 */
using System.Windows.Forms;

namespace App.Ui
{
    public class StateHolder
    {
        public bool IsEnabled;
        public object Payload;

        public StateHolder(bool isEnabled, object payload)
        {
            this.IsEnabled = isEnabled;
            this.Payload = payload;
        }
    }
}
