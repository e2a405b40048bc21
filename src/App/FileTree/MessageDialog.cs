using System.Runtime.InteropServices;

namespace App.FileTree
{
    /// <summary>
    /// Provides native message and theming functions together with the message codes used with them.
    /// </summary>
    internal static class TreeNativeMethods
    {
        /// <summary>
        /// Message codes sent with SendMessage to a tree view: one sets and the other reads the
        /// control's extended style. They are passed as the message argument, so they must match
        /// what the native control expects, not a .NET value.
        /// </summary>
        public const int MessageCodeFirst = 4396;
        public const int MessageCodeSecond = 4397;
        /// <summary>
        /// Style flag value 4 is a single bit, so it can be combined with other extended style bits
        /// using bitwise OR.
        /// </summary>
        public const int SetFlag = 4;

        /// <summary>
        /// Sends the specified message to a window.
        /// </summary>
        /// <param name="p0">A handle to the window that receives the message.</param>
        /// <param name="p1">One of the <see href="https://learn.microsoft.com/en-us/windows/desktop/winmsg/window-messages">Windows Messages</see> that specify the message to be sent.</param>
        /// <param name="p2">Additional message-specific information.</param>
        /// <param name="p3">Additional message-specific information.</param>
        /// <returns>The return value specifies the result of the message processing; it depends on the message sent.</returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = false)]
        public static extern nint SendMessage(nint p0, int p1, nint p2, nint p3);

        /// <summary>
        /// Sets the visual style for a particular control. If this style is NULL, the control uses the default theme provided by the system.
        /// </summary>
        /// <param name="p0">Handle to the window (usually a control) to be themed.</param>
        /// <param name="p1">Application name of the visual style to use instead of the calling application's name, for example "Explorer".</param>
        /// <param name="p2">Semicolon-separated list of class names to use instead of the actual class names of the window.</param>
        /// <returns>
        /// This function returns S_OK if it succeeds. Otherwise, it returns an HRESULT error code.
        /// </returns>
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern int SetWindowTheme(nint p0, string p1, string p2);
    }
}
