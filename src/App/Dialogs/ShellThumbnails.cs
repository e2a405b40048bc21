/*
 * Turns file paths, directories and extensions into managed Icon objects by asking the Windows
 * shell through NativeMethods. Each native handle obtained is passed to TakeIcon, which copies it
 * into a managed Icon and releases the native handle, so callers own and dispose what they
 * receive. GetIconAtIndex is the main dispatcher: existing files use their embedded icons or their
 * association, directories use the folder lookup, and anything else falls back to an extension
 * lookup. Failed lookups return null, and the wrapped methods report exceptions through DockHelper
 * with message and stack trace instead of throwing.
 */
using Resources;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace App.Dialogs
{


    public class ShellThumbnails
    {
        /// <summary>
        /// Instance handle of the executing assembly's first module, resolved once in the static
        /// constructor and passed to each extraction call.
        /// </summary>
        private static readonly IntPtr moduleHandle;
        static ShellThumbnails()
        {
            moduleHandle = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().GetModules()[0]);
        }

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Order matters: the clone must be made while the handle is still valid, and only then
        /// does DestroyIcon free the native icon. The wrapper from FromHandle does not own the
        /// handle, so disposing it in the using block does not free it; the returned copy stands on
        /// its own.
        /// </summary>
        internal static Icon TakeIcon(IntPtr handle)
        {
            using (Icon icon = System.Drawing.Icon.FromHandle(handle))
            {
                Icon copy = (Icon)icon.Clone();
                DestroyIcon(handle);
                return copy;
            }
        }

        public static Icon GetIconFromFile( string path)
        {
            // Directories pass this check too; a path that exists neither as file nor directory
            // returns null without any native call.
            if (File.Exists(path) || Directory.Exists(path))
            {
                int iconIndex = 0;
                IntPtr iconHandle = NativeMethods.ExtractAssociatedIcon(moduleHandle, path, ref iconIndex);
                if (!iconHandle.Equals(IntPtr.Zero))
                {
                    return TakeIcon(iconHandle);
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same as GetIconAtIndex with index 0, the first icon in the file.
        /// </summary>
        public static Icon GetIconWithFlags( string path, NativeMethods.FileInfoFlags flags)
        {
            return GetIconAtIndex(path, flags, 0);
        }

        public static Icon GetIconAtIndex(string path, NativeMethods.FileInfoFlags flags, int index)
        {
            if (File.Exists(path))
            {
                // Index -1 makes the result the number of icons in the file rather than an icon;
                // zero means none, so the file's associated icon is used instead.
                IntPtr iconHandle = NativeMethods.ExtractIcon(moduleHandle, path, -1);
                if (iconHandle.Equals(IntPtr.Zero))
                {
                    return GetAssociatedIcon(path, flags);
                }
                int iconCount = iconHandle.ToInt32();
                // For a file holding 3 icons, index 2 extracts the third icon, while index 3 or -1
                // returns null.
                if (0 <= index && index < iconCount)
                {
                    iconHandle = NativeMethods.ExtractIcon(moduleHandle, path, index);
                    if (!iconHandle.Equals(IntPtr.Zero))
                    {
                        return TakeIcon(iconHandle);
                    }
                    return null;
                }
                return null;
            }
            if (System.IO.Directory.Exists(path))
            {
                return GetDirectoryShellIcon(path.ToLower(), flags);
            }
            // The path does not exist, so only its extension is used; for example "Report.TXT"
            // becomes ".txt".
            return GetShellIconWithFlags(Path.GetExtension(path).ToLower(), flags);
        }

        public static Icon GetShellIconWithFlags(string extension, NativeMethods.FileInfoFlags flags)
        {
            try
            {
                // The extension is appended to a fixed name prefix; with UseFileAttributes the
                // shell resolves the icon from that name alone, so no real file is needed.
                string fileName = StringTable.GetFileNamePrefix() + extension;
                NativeMethods.ShellFileInfo info;
                info = default(NativeMethods.ShellFileInfo);
                if (NativeMethods.SHGetFileInfo(fileName, 0u, ref info, (uint)Marshal.SizeOf(info), NativeMethods.FileInfoFlags.Icon | flags | NativeMethods.FileInfoFlags.UseFileAttributes) == IntPtr.Zero)
                {
                    return null;
                }
                return TakeIcon(info.Icon);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4820() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Same lookup as GetShellIconWithFlags but with no flags beyond Icon and
        /// UseFileAttributes.
        /// </summary>
        public static Icon GetShellIcon(string extension)
        {
            try
            {
                string fileName = StringTable.GetFileNamePrefix() + extension;
                NativeMethods.ShellFileInfo info;
                info = default(NativeMethods.ShellFileInfo);
                if (NativeMethods.SHGetFileInfo(fileName, 0u, ref info, (uint)Marshal.SizeOf(info), NativeMethods.FileInfoFlags.Icon | NativeMethods.FileInfoFlags.UseFileAttributes) == IntPtr.Zero)
                {
                    return null;
                }
                return TakeIcon(info.Icon);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4821() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                return null;
            }
        }

        public static Icon GetShellIconByPath( string path, NativeMethods.FileInfoFlags flags)
        {
            try
            {
                NativeMethods.ShellFileInfo info;
                info = default(NativeMethods.ShellFileInfo);
                // With UseFileAttributes and attributes 0, the shell treats the path as an
                // ordinary file and does not look it up on disk.
                if (NativeMethods.SHGetFileInfo(path, 0u, ref info, (uint)Marshal.SizeOf(info), NativeMethods.FileInfoFlags.Icon | flags | NativeMethods.FileInfoFlags.UseFileAttributes) == IntPtr.Zero)
                {
                    return null;
                }
                return TakeIcon(info.Icon);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4822() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                return null;
            }
        }

        public static Icon GetDirectoryShellIcon(string path, NativeMethods.FileInfoFlags flags)
        {
            try
            {
                NativeMethods.ShellFileInfo info;
                info = default(NativeMethods.ShellFileInfo);
                // 16 is the Win32 directory attribute, so with UseFileAttributes the shell returns
                // a folder icon for the path.
                if (NativeMethods.SHGetFileInfo(path, 16u, ref info, (uint)Marshal.SizeOf(info), NativeMethods.FileInfoFlags.Icon | flags | NativeMethods.FileInfoFlags.UseFileAttributes) == IntPtr.Zero)
                {
                    return null;
                }
                return TakeIcon(info.Icon);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4823() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                return null;
            }
        }

        public static Icon GetAssociatedIcon( string path, NativeMethods.FileInfoFlags flags)
        {
            try
            {
                // Exceptions from this framework call, such as for a missing file, are reported
                // and turned into null.
                return System.Drawing.Icon.ExtractAssociatedIcon(path);
            }
            catch (Exception ex)
            {
                DockHelper.ShowMainFormWithText(true, StringTable.GetString4824() + ex.Message);
                DockHelper.ShowMainFormWithText(false, ex.StackTrace);
                return null;
            }
        }
    }

}
