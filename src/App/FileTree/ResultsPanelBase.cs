/*
 * Panel that drops two window messages with a zero result and passes all others to the base
 * handler. Any exception is reported through DockHelper as a message line followed by the stack
 * trace.
 */
namespace App.FileTree
{
    using App.Dialogs;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public class ResultsPanelBase : Panel
    {
        protected override void WndProc(ref Message m)
        {
            try
            {
                int msg = m.Msg;
                if (msg == 0xa4 || msg == 0x204)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
            catch (Exception exception)
            {
                DockHelper.ShowMainFormWithText(true, Resources.StringTable.CachedString4527() + exception.Message);
                DockHelper.ShowMainFormWithText(false, exception.StackTrace);
            }
        }
    }
}
