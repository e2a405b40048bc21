using System.Runtime.InteropServices;

namespace App.FileTree
{
    /// <summary>
    /// Provides the native function that applies a visual style to a control.
    /// </summary>
    internal static class ThemeFunctions
    {
        /// <summary>
        /// Sets the visual style for a particular control. If this style is NULL, the control uses the default theme provided by the system.
        /// </summary>
        /// <param name="p0">Handle to the window (usually a control) to be themed.</param>
        /// <param name="p1">Application name of the visual style to use instead of the calling application's name, for example "Explorer".</param>
        /// <param name="p2">Semicolon-separated list of class names to use instead of the actual class names of the window.</param>
        /// <returns>This function returns S_OK if it succeeds. Otherwise, it returns an HRESULT error code.</returns>
        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = false)]
        public static extern int SetWindowTheme(nint p0, string p1, string p2);

    }
}
