/*
 * Tree view that drops two window messages and sets Activated while one of three other messages is
 * handled. It grants a pending focus request on the first of those three messages. Any exception
 * in message handling is reported through DockHelper rather than thrown.
 */
namespace App.FileTree
{
    using App.Dialogs;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public class NodeTreeView : TreeView
    {
        public bool Activated;
        public bool PendingFocus;
        public int OsLevel = ShellUtils.GetWindowsVersionNumber();

        protected override void OnHandleCreated(EventArgs e)
        {
            // The native message with both arguments 4 is sent only when OsLevel is at least 50,
            // before the base handler runs.
            if (OsLevel >= 50)
            {
                TreeNativeMethods.SendMessage(base.Handle, 0x112c, (IntPtr)4, (IntPtr)4);
            }
            base.OnHandleCreated(e);
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // Activated is cleared on every message, so it is true only while one of the three
                // listed messages passes to the base handler.
                this.Activated = false;
                switch (m.Msg)
                {
                    case 0xa4:
                    case 0x203:
                        // These two messages get a zero result and never reach the base TreeView.
                        m.Result = IntPtr.Zero;
                        return;

                    case 0x114:
                    case 0x115:
                    case 0x20a:
                        this.Activated = true;
                        if (this.PendingFocus)
                        {
                            base.Focus();
                            this.PendingFocus = false;
                        }
                        break;
                }
                base.WndProc(ref m);
            }
            catch (Exception exception)
            {
                DockHelper.ShowMainFormWithText(true, Resources.StringTable.CachedString4523() + exception.Message);
                DockHelper.ShowMainFormWithText(false, exception.StackTrace);
            }
        }
    }
}
