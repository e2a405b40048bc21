namespace App.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public static class NativeMethods
    {
        /// <summary>
        /// The four handles below go in the insert-after argument of SetWindowPos. They are fixed
        /// z-order positions, not real windows.
        /// </summary>
        public static readonly IntPtr WindowTop = new IntPtr(0);
        public static readonly IntPtr WindowBottom = new IntPtr(1);
        public static readonly IntPtr WindowTopMost = new IntPtr(-1);
        public static readonly IntPtr WindowNotTopMost = new IntPtr(-2);
        public const int ValueSeventyFour = 0x4a;
        public const int UserMessageBase = 0x400;
        public const int ValueTwoHundredThree = 0xcb;
        public const int FlagOne = 1;
        public const uint ZeroUnsigned = 0u;
        public const uint UnsignedOne = 1u;
        public const uint UnsignedTwo = 2u;
        public const int ValueSixteen = 0x10;
        public const int ValueSeventeen = 0x11;
        public const int ValueEighteen = 0x12;
        public const uint UnsignedFiveSixtyThree = 0x233u;
        public const uint UnsignedSeventyThree = 0x49u;
        public const uint UnsignedFlagOne = 1u;
        public const uint UnsignedFlagTwo = 1u;
        /// <summary>
        /// Two-byte magic number at the start of a bitmap file, compared as a little-endian ushort.
        /// </summary>
        public const ushort BitmapFileSignature = 0x4d42;
        public const int ZeroInt = 0;
        public const int ValueEight = 8;

        /// <summary>
        /// Process-wide message filter. The -Ex form below changes the filter for one window only.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="ChangeWindowMessageFilter", SetLastError=true)]
        public static extern IntPtr ChangeWindowMessageFilter(uint p0, uint p1);
        [DllImport("user32.dll", EntryPoint="ChangeWindowMessageFilterEx", SetLastError=true)]
        public static extern bool ChangeWindowMessageFilterEx(IntPtr p0, uint p1, ChangeFilterAction p2, ref FilterChangeInfo p3);
        /// <summary>
        /// Sends one synthetic mouse event at the current cursor position. Only the flags vary; the
        /// coordinates, wheel data and extra info are always zero.
        /// </summary>
        public static void SendMouseEvent(MouseEventFlags y)
        {
            InputEvent[] gArray1 = new InputEvent[1];
            // Type zero marks the union as mouse input, so only the Mouse member of InputEvent is
            // read by SendInput.
            gArray1[0].Type = 0u;
            // With zero deltas and no Absolute flag, a Move flag moves nothing, so callers pass
            // button or wheel flags. With zero MouseData, a Wheel flag scrolls by zero.
            gArray1[0].Mouse.X2 = 0;
            gArray1[0].Mouse.Y2 = 0;
            gArray1[0].Mouse.MouseData = 0u;
            gArray1[0].Mouse.Flags = y;
            gArray1[0].Mouse.Time = 0u;
            gArray1[0].Mouse.ExtraInfo = IntPtr.Zero;
            // SendInput rejects the call unless the size argument equals the size it expects for
            // one input record. It is taken from the marshalled element, not from sizeof in C#.
            int p1 = Marshal.SizeOf(gArray1[0]);
            // The return value (how many events were inserted) is ignored, so a blocked or failed
            // injection is silent here.
            SendInput(1u, gArray1, p1);
        }

        /// <summary>
        /// Passes a hook event to the next hook in the chain. The first argument is the handle
        /// returned by InstallHook.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="CallNextHookEx")]
        public static extern int CallNextHookEx(IntPtr p0, int p1, WindowMessage p2, IntPtr p3);
        [DllImport("user32.dll", EntryPoint="ClientToScreen")]
        public static extern bool ClientToScreen(IntPtr p0, ref Point p1);
        [DllImport("user32.dll", EntryPoint="FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr p0, IntPtr p1, string p2, string p3);
        [DllImport("user32.dll", EntryPoint="GetAsyncKeyState")]
        public static extern short GetAsyncKeyState(int p0);
        [DllImport("user32.dll", EntryPoint="GetDC")]
        public static extern IntPtr GetDC(IntPtr p0);
        [DllImport("user32.dll", EntryPoint="GetScrollInfo", CharSet=CharSet.Auto)]
        public static extern int GetScrollInfo(IntPtr p0, int p1, ref ScrollInfo p2);
        /// <summary>
        /// Returns the window data at the given index as unsigned. Styles read here are written
        /// back through SetWindowLong with the same index.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="GetWindowLong")]
        public static extern uint GetWindowLong(IntPtr p0, int p1);
        [DllImport("user32.dll", EntryPoint="GetWindowRect")]
        public static extern bool GetWindowRect(IntPtr p0, out NativeRect p1);
        [DllImport("user32.dll", EntryPoint="HideCaret")]
        public static extern bool HideCaret(IntPtr p0);
        [DllImport("user32.dll", EntryPoint="ReleaseDC")]
        public static extern int ReleaseDC(IntPtr p0, IntPtr p1);
        [DllImport("user32.dll", EntryPoint="ScreenToClient")]
        public static extern bool ScreenToClient(IntPtr p0, ref Point p1);
        [DllImport("user32.dll", EntryPoint="SendInput", SetLastError=true)]
        public static extern uint SendInput(uint p0, InputEvent[] p1, int p2);
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(int p0, int p1, int p2, ref TextRequest p3);
        [DllImport("user32.dll", EntryPoint="SetScrollInfo", CharSet=CharSet.Auto)]
        public static extern int SetScrollInfo(IntPtr p0, int p1, ref ScrollInfo p2, int p3);
        [DllImport("user32.dll", EntryPoint="SetWindowLong")]
        public static extern uint SetWindowLong(IntPtr p0, int p1, uint p2);
        [DllImport("user32.dll", EntryPoint="SetWindowPos")]
        public static extern bool SetWindowPos(IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5, WindowPositionFlags p6);
        [DllImport("user32.dll", EntryPoint="SetWindowsHookEx", SetLastError=true)]
        private static extern IntPtr SetWindowsHookEx(HookType p0, HookProcedure p1, IntPtr p2, uint p3);
        /// <summary>
        /// Installs a hook for all threads (thread id zero) and returns its handle. The module
        /// handle comes from the first module of the executing assembly. The caller owns the handle
        /// and must pass it to UnhookWindowsHookEx. The caller must also keep the delegate
        /// referenced for as long as the hook lives. Otherwise the garbage collector can collect it
        /// while native code still calls it.
        /// </summary>
        public static IntPtr InstallHook(HookType y, HookProcedure z)
        {
            IntPtr hinstance2 = Marshal.GetHINSTANCE(Assembly.GetExecutingAssembly().GetModules()[0]);
            IntPtr hookptr1 = SetWindowsHookEx(y, z, hinstance2, 0u);
            // A zero handle means the hook was not installed. The Win32 error is read at once,
            // because SetLastError is set on the import and any later call could overwrite it.
            if (hookptr1 == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return hookptr1;
        }

        /// <summary>
        /// Overloads of one export. The managed signature only changes how the arguments are
        /// marshalled, so lParam must match the message being sent.
        /// </summary>
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(int p0, int p1, int p2, int p3);
        /// <summary>
        /// Pointer-sized handle form. The int array is pinned during the call, so the message may
        /// write into it.
        /// </summary>
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern IntPtr SendMessage(IntPtr p0, int p1, int p2, int[] p3);
        /// <summary>
        /// Reads one pixel through the window's device context. The point is in that window's
        /// client coordinates. A zero handle gives the whole screen's DC, so the point is then in
        /// screen coordinates. The DC is released before returning, so each call holds no GDI
        /// resource. The result is a COLORREF as GetPixel returns it. It is not a
        /// System.Drawing.Color.
        /// </summary>
        public static uint GetPixelAt(IntPtr y, Point z)
        {
            IntPtr ptr1 = GetDC(y);
            uint num1 = GetPixel(ptr1, z.X, z.Y);
            ReleaseDC(y, ptr1);
            return num1;
        }

        [DllImport("user32.dll", EntryPoint="UnhookWindowsHookEx", SetLastError=true)]
        public static extern bool UnhookWindowsHookEx(IntPtr p0);
        [DllImport("User32.dll", EntryPoint="FindWindow")]
        public static extern int FindWindow(string p0, string p1);
        [DllImport("user32.dll", EntryPoint="ShowWindow")]
        public static extern bool ShowWindow(IntPtr p0, int p1);
        [DllImport("user32.dll", EntryPoint="WindowFromPoint")]
        public static extern IntPtr WindowFromPoint(Point p0);

        /// <summary>
        /// Raw unmanaged copy of p2 bytes from the second pointer to the first. No bounds are
        /// checked, so both blocks must be at least that large.
        /// </summary>
        [DllImport("kernel32", EntryPoint="CopyMemory")]
        public static extern void CopyMemory(IntPtr p0, IntPtr p1, int p2);
        [DllImport("kernel32", EntryPoint="FreeLibrary", SetLastError=true)]
        public static extern bool FreeLibrary(IntPtr p0);
        [DllImport("kernel32", EntryPoint="GetProcAddress", SetLastError=true)]
        public static extern IntPtr GetProcAddress(IntPtr p0, string p1);
        [DllImport("kernel32", EntryPoint="LoadLibrary", SetLastError=true)]
        public static extern IntPtr LoadLibrary(string p0);
        [DllImport("kernel32", EntryPoint="LocalFree")]
        public static extern IntPtr LocalFree(IntPtr p0);
        [DllImport("kernel32", EntryPoint="LocalLock")]
        public static extern IntPtr LocalLock(IntPtr p0);
        [DllImport("kernel32", EntryPoint="LocalUnlock")]
        public static extern bool LocalUnlock(IntPtr p0);
        /// <summary>
        /// Fills the buffer with one or more null-separated names and returns the number of
        /// characters written. Zero means failure. The capacity argument must not exceed the
        /// builder's capacity.
        /// </summary>
        [DllImport("Kernel32", EntryPoint="QueryDosDevice")]
        public static extern uint QueryDosDevice(string p0, StringBuilder p1, int p2);

        [DllImport("gdi32.dll", EntryPoint="CreatePen")]
        public static extern IntPtr CreatePen(PenStyle p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="BitBlt")]
        public static extern bool BitBlt(IntPtr p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6, int p7, RasterOperation p8);
        [DllImport("gdi32.dll", EntryPoint="CreateCompatibleBitmap")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="CreateCompatibleDC")]
        public static extern IntPtr CreateCompatibleDC(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="CreateDC")]
        public static extern IntPtr CreateDC(string p0, string p1, string p2, IntPtr p3);
        [DllImport("gdi32.dll", EntryPoint="CreateDIBitmap")]
        public static extern IntPtr CreateDIBitmap(IntPtr p0, ref BitmapInfoHeader p1, uint p2, out IntPtr p3, ref BitmapInfo p4, uint p5);
        [DllImport("gdi32.dll", EntryPoint="CreateDIBSection")]
        public static extern IntPtr CreateDIBSection(IntPtr p0, ref BitmapInfo p1, uint p2, out IntPtr p3, IntPtr p4, uint p5);
        [DllImport("gdi32.dll", EntryPoint="CreateSolidBrush")]
        public static extern IntPtr CreateSolidBrush(int p0);
        [DllImport("gdi32.dll", EntryPoint="DeleteDC")]
        public static extern bool DeleteDC(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="DeleteObject")]
        public static extern bool DeleteObject(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="Ellipse")]
        public static extern bool Ellipse(IntPtr p0, int p1, int p2, int p3, int p4);
        [DllImport("gdi32.dll", EntryPoint="GetPixel")]
        public static extern uint GetPixel(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="GetTextExtentPoint32")]
        public static extern bool GetTextExtentPoint32(IntPtr p0, string p1, int p2, out Size p3);
        [DllImport("gdi32.dll", EntryPoint="LineTo")]
        public static extern bool LineTo(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="MoveToEx")]
        public static extern bool MoveToEx(IntPtr p0, int p1, int p2, ref Point p3);
        [DllImport("gdi32.dll", EntryPoint="Rectangle")]
        public static extern bool Rectangle(IntPtr p0, int p1, int p2, int p3, int p4);
        [DllImport("gdi32.dll", EntryPoint="SelectObject")]
        public static extern IntPtr SelectObject(IntPtr p0, IntPtr p1);

        /// <summary>
        /// The last argument is in and out. On input it is the buffer capacity in characters. On
        /// output it is the length written, or the length needed if the buffer was too small. The
        /// return value is an HRESULT, not a length.
        /// </summary>
        [DllImport("Shlwapi.dll", EntryPoint="AssocQueryString", CharSet=CharSet.Auto, SetLastError=true)]
        public static extern uint AssocQueryString(AssociationFlags p0, AssociationString p1, string p2, string p3, [Out] StringBuilder p4, ref uint p5);
        [DllImport("shell32.dll", EntryPoint="DragAcceptFiles")]
        public static extern void DragAcceptFiles(IntPtr p0, bool p1);
        [DllImport("shell32.dll", EntryPoint="ExtractAssociatedIcon")]
        public static extern IntPtr ExtractAssociatedIcon(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1, ref int p2);
        [DllImport("shell32.dll", EntryPoint="ExtractIcon")]
        public static extern IntPtr ExtractIcon(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1, int p2);
        [DllImport("shell32.dll", EntryPoint="ILCombine")]
        public static extern IntPtr ILCombine(IntPtr p0, IntPtr p1);
        /// <summary>
        /// On success the caller receives a COM object for the desktop folder and is responsible
        /// for releasing it.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint="SHGetDesktopFolder")]
        public static extern int SHGetDesktopFolder(ref IShellNamespace p0);
        [DllImport("shell32.dll", EntryPoint="SHGetFileInfo", CharSet=CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string p0, uint p1, ref ShellFileInfo p2, uint p3, FileInfoFlags p4);
        [DllImport("shell32.dll", EntryPoint="SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(IntPtr p0, uint p1, ref ShellFileInfo p2, uint p3, FileInfoFlags p4);
        /// <summary>
        /// The buffer must hold a full path (260 characters). Zero means the id list has no
        /// file-system path.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint="SHGetPathFromIDList")]
        public static extern int SHGetPathFromIDList(IntPtr p0, StringBuilder p1);
        /// <summary>
        /// On success p2 holds an id list that the caller must free.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint="SHGetSpecialFolderLocation")]
        public static extern int SHGetSpecialFolderLocation(IntPtr p0, FolderLocationFlags p1, ref IntPtr p2);

        /// <summary>
        /// The password and user name may be null to use the current credentials. The result is a
        /// Win32 error code, and zero is success.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint="WNetAddConnection2", CharSet=CharSet.Unicode)]
        public static extern int WNetAddConnection2(ref NetResource p0, string p1, string p2, int p3);
        [DllImport("mpr.dll", EntryPoint="WNetAddConnection3A", CharSet=CharSet.Unicode)]
        public static extern int WNetAddConnection3A(ref NetResource p0, string p1, string p2, int p3);
        /// <summary>
        /// The boolean forces disconnection even when files are open on the connection. The int
        /// selects flags such as updating the stored profile.
        /// </summary>
        [DllImport("mpr.dll", EntryPoint="WNetCancelConnection2", CharSet=CharSet.Unicode)]
        public static extern int WNetCancelConnection2(string p0, int p1, bool p2);

        /// <summary>
        /// Native rectangle stored as edges, not as size. Right and Bottom are the exclusive far
        /// edges, so width is Right minus Left.
        /// </summary>
        [Serializable, StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct NativeRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public NativeRect(int y, int z, int aa, int ab)
            {
                this.Left = y;
                this.Top = z;
                this.Right = aa;
                this.Bottom = ab;
            }

            /// <summary>
            /// Edges to size. For example, Left 10, Top 20, Right 110, Bottom 70 becomes X 10, Y
            /// 20, width 100, height 50.
            /// </summary>
            public static implicit operator Rectangle(NativeMethods.NativeRect y)
            {
                return new Rectangle(y.Left, y.Top, y.Right - y.Left, y.Bottom - y.Top);
            }

            /// <summary>
            /// Size to edges, the reverse of the operator above. X 10, width 100 gives Right 110,
            /// so a round trip keeps the same values.
            /// </summary>
            public static implicit operator NativeMethods.NativeRect(Rectangle y)
            {
                return new NativeMethods.NativeRect(y.X, y.Y, y.X + y.Width, y.Y + y.Height);
            }
        }

        /// <summary>
        /// The members number from zero in this order. The scroll functions read them as their bar
        /// selector, so reordering changes which bar a call touches.
        /// </summary>
        public enum ScrollBarKind
        {
            Horizontal,
            Vertical,
            Control,
            Both
        }

        /// <summary>
        /// Request block for the SendMessage overload that takes it by reference. The string is
        /// marshalled as a pointer. Any native write into it is not copied back into a managed
        /// string.
        /// </summary>
        public struct TextRequest
        {
            public int Index;
            public int SubItem;
            public string Text;
        }

        /// <summary>
        /// Several members share values (FrameChangedAlias with FrameChanged, NoOwnerZOrderAlias
        /// with NoOwnerZOrder). Enum.ToString and parsing can therefore report either name.
        /// </summary>
        [Flags]
        public enum WindowPositionFlags
        {
            NoSize = 1,
            NoMove = 2,
            NoZOrder = 4,
            NoRedraw = 8,
            NoActivate = 0x10,
            FrameChanged = 0x20,
            ShowWindowFlag = 0x40,
            HideWindowFlag = 0x80,
            NoCopyBits = 0x100,
            NoOwnerZOrder = 0x200,
            NoSendChanging = 0x400,
            FrameChangedAlias = 0x20,
            NoOwnerZOrderAlias = 0x200,
            DeferErase = 0x2000,
            AsyncWindowPos = 0x4000
        }

        [Flags]
        public enum MouseEventFlags
        {
            Move = 1,
            LeftDown = 2,
            LeftUp = 4,
            RightDown = 8,
            RightUp = 0x10,
            MiddleDown = 0x20,
            MiddleUp = 0x40,
            XDown = 0x80,
            XUp = 0x100,
            Wheel = 0x800,
            HorizontalWheel = 0x1000,
            MoveNoCoalesce = 0x2000,
            Absolute = 0x4000,
            VirtualDesk = 0x8000
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct KeyboardInput
        {
            public ushort VirtualKey;
            public ushort ScanCode;
            public KeyEventFlags Flags;
            public uint Time;
            public IntPtr ExtraInfo;
        }

        /// <summary>
        /// Native INPUT union. Mouse, Keyboard and Hardware overlap from offset four, and only the
        /// member matching Type is meaningful. The explicit total size is what Marshal.SizeOf
        /// reports and what SendInput receives as the record size.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size=0x1c)]
        public struct InputEvent
        {
            [FieldOffset(0)]
            public uint Type;
            [FieldOffset(4)]
            public MouseInput Mouse;
            [FieldOffset(4)]
            public KeyboardInput Keyboard;
            [FieldOffset(4)]
            public HardwareInput Hardware;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ExtendedRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public int Extra;
        }

        /// <summary>
        /// Hook callback shape passed to SetWindowsHookEx and forwarded through CallNextHookEx. The
        /// second parameter is typed as a window message, and a hook should hand unhandled events
        /// to CallNextHookEx.
        /// </summary>
        public delegate int HookProcedure(int p0, WindowMessage p1, IntPtr p2);

        public enum ChangeFilterAction : uint
        {
            Reset,
            Allow,
            Disallow
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct TrackingRecord
        {
            public ushort Type;
            public uint Time;
            public ushort Flags;
            public ushort Reserved;
            public uint Handle;
        }

        /// <summary>
        /// Header followed by the first palette entry. Palettes longer than one entry need a larger
        /// native block than this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct BitmapInfo
        {
            public BitmapInfoHeader Header;
            public ColorEntry Colors;
        }

        /// <summary>
        /// Each value is a GDI raster-operation code passed unchanged to BitBlt. They are not bit
        /// flags and must not be combined.
        /// </summary>
        public enum RasterOperation
        {
            SourceCopy = 0xcc0020,
            SourcePaint = 0xee0086,
            SourceAnd = 0x8800c6,
            SourceInvert = 0x660046,
            SourceErase = 0x440328,
            NotSourceCopy = 0x330008,
            NotSourceErase = 0x1100a6,
            MergeCopy = 0xc000ca,
            MergePaint = 0xbb0226,
            PatternCopy = 0xf00021,
            PatternPaint = 0xfb0a09,
            PatternInvert = 0x5a0049,
            DestinationInvert = 0x550009,
            Blackness = 0x42,
            Whiteness = 0xff0062
        }

        /// <summary>
        /// Flags passed to AssocQueryString. InitByExeNameAlias has the same value as
        /// InitByExeName.
        /// </summary>
        [Flags]
        public enum AssociationFlags : uint
        {
            None = 0,
            NoRemapClsid = 1,
            InitByExeName = 2,
            InitByExeNameAlias = 2,
            InitDefaultToStar = 4,
            InitDefaultToFolder = 8,
            NoUserSettings = 0x10,
            NoTruncate = 0x20,
            Verify = 0x40,
            RemapRunDll = 0x80,
            NoFixups = 0x100,
            IgnoreBaseClass = 0x200,
            InitIgnoreUnknown = 0x400,
            InitFixedProgId = 0x800,
            IsProtocol = 0x1000,
            InitForFile = 0x2000
        }

        [Flags]
        public enum NameFormatFlags : uint
        {
            Normal = 0,
            InFolder = 1,
            ForEditing = 0x1000,
            ForAddressBar = 0x4000,
            ForParsing = 0x8000
        }

        /// <summary>
        /// Attribute bits filled in by GetAttributesOf. CapabilityMask is the union of several
        /// single bits above it. Several members are aliases of the same bit.
        /// </summary>
        [Flags]
        public enum ShellAttributes : uint
        {
            CanCopy = 1,
            CanMove = 2,
            CanLink = 4,
            Storage = 8,
            CanRename = 0x10,
            CanDelete = 0x20,
            HasPropSheet = 0x40,
            DropTarget = 0x100,
            CapabilityMask = 0x177,
            Encrypted = 0x2000,
            Flag16384 = 0x4000,
            Flag32768 = 0x8000,
            Flag65536 = 0x10000,
            Flag131072 = 0x20000,
            Flag262144 = 0x40000,
            Flag524288 = 0x80000,
            Flag1032192 = 0xfc000,
            Flag268435456 = 0x10000000,
            Flag536870912 = 0x20000000,
            Flag1073741824 = 0x40000000,
            Flag2147483648 = 0x80000000,
            Flag2147483648Alias = 0x80000000,
            Flag16777216 = 0x1000000,
            Flag33554432 = 0x2000000,
            Flag67108864 = 0x4000000,
            Flag134217728 = 0x8000000,
            Flag1048576 = 0x100000,
            Flag2097152 = 0x200000,
            Flag4194304 = 0x400000,
            Flag4194304Alias = 0x400000,
            Flag4194304Alias2 = 0x400000,
            Flag8388608 = 0x800000,
            Flag1891958792 = 0x70c50008
        }

        /// <summary>
        /// The members from LargeIcon to OverlayIndex are modifiers that are combined with a
        /// request bit such as Icon. LargeIcon is zero, so it adds no bit and is what a request
        /// gets when SmallIcon is absent.
        /// </summary>
        [Flags]
        public enum FileInfoFlags
        {
            Icon = 0x100,
            DisplayName = 0x200,
            TypeName = 0x400,
            Attributes = 0x800,
            IconLocation = 0x1000,
            ExeType = 0x2000,
            SysIconIndex = 0x4000,
            LinkOverlay = 0x8000,
            Selected = 0x10000,
            AttrSpecified = 0x20000,
            LargeIcon = 0,
            SmallIcon = 1,
            OpenIcon = 2,
            ShellIconSize = 4,
            Pidl = 8,
            UseFileAttributes = 0x10,
            AddOverlays = 0x20,
            OverlayIndex = 0x40
        }

        /// <summary>
        /// Output block for SHGetFileInfo. The two strings are fixed buffers of 260 and 80
        /// characters inside the struct. Longer names come back cut to that length. A returned Icon
        /// handle is owned by the caller, who must destroy it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
        public struct ShellFileInfo
        {
            public IntPtr Icon;
            public int IconIndex;
            public uint Attributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
            public string DisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
            public string TypeName;
        }

        /// <summary>
        /// Shell item-id enumerator. PreserveSig makes each method return its raw HRESULT instead
        /// of throwing, so callers must check the result. Any id list returned by Next is owned by
        /// the caller.
        /// </summary>
        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F2-0000-0000-C000-000000000046")]
        public interface IIdListEnumerator
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Next(uint p0, out IntPtr p1, out int p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Skip(uint p0);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Reset();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Clone(out NativeMethods.IIdListEnumerator p0);
        }

        /// <summary>
        /// Scroll-bar state for Get and SetScrollInfo. Size must be set to the struct size and Mask
        /// to the wanted fields before either call. Fields outside the mask are ignored on set and
        /// left unchanged on get.
        /// </summary>
        public struct ScrollInfo
        {
            public uint Size;
            public uint Mask;
            public int Minimum;
            public int Maximum;
            public uint PageSize;
            public int Position;
            public int TrackPosition;
        }

        public enum DisplayFlags
        {
            Flag1 = 1,
            Flag2 = 2,
            Flag4 = 4,
            Flag8 = 8,
            Flag16 = 0x10,
            Flag23 = 0x17
        }

        /// <summary>
        /// Window message numbers. Several names share a value (the Alias members). Converting a
        /// value back to a name may therefore pick either one, so compare by value, not by name.
        /// </summary>
        public enum WindowMessage
        {
            Null,
            Create,
            Destroy,
            Move,
            Size = 5,
            Activate = 6,
            SetFocus = 7,
            KillFocus = 8,
            Enable = 10,
            SetRedraw = 11,
            SetText = 12,
            GetText = 13,
            GetTextLength = 14,
            Paint = 15,
            Close = 0x10,
            QueryEndSession = 0x11,
            QueryOpen = 0x13,
            EndSession = 0x16,
            Quit = 0x12,
            EraseBackground = 20,
            SysColorChange = 0x15,
            ShowWindow = 0x18,
            SettingChange = 0x1a,
            SettingChangeAlias = 0x1a,
            DevModeChange = 0x1b,
            ActivateApp = 0x1c,
            FontChange = 0x1d,
            TimeChange = 30,
            CancelMode = 0x1f,
            SetCursor = 0x20,
            MouseActivate = 0x21,
            ChildActivate = 0x22,
            QueueSync = 0x23,
            GetMinMaxInfo = 0x24,
            Message38 = 0x26,
            Message39 = 0x27,
            NextDialogControl = 40,
            Message42 = 0x2a,
            DrawItem = 0x2b,
            MeasureItem = 0x2c,
            DeleteItem = 0x2d,
            VKeyToItem = 0x2e,
            CharToItem = 0x2f,
            SetFont = 0x30,
            GetFont = 0x31,
            SetHotKey = 0x32,
            GetHotKey = 0x33,
            QueryDragIcon = 0x37,
            CompareItem = 0x39,
            GetObject = 0x3d,
            Compacting = 0x41,
            CommNotify = 0x44,
            WindowPosChanging = 70,
            WindowPosChanged = 0x47,
            Power = 0x48,
            CopyData = 0x4a,
            CancelJournal = 0x4b,
            Notify = 0x4e,
            InputLanguageChangeRequest = 80,
            InputLanguageChange = 0x51,
            TcardMessage = 0x52,
            Message83 = 0x53,
            Message84 = 0x54,
            Message85 = 0x55,
            Message123 = 0x7b,
            Message124 = 0x7c,
            Message125 = 0x7d,
            Message126 = 0x7e,
            Message127 = 0x7f,
            Message128 = 0x80,
            Message129 = 0x81,
            Message130 = 130,
            Message131 = 0x83,
            Message132 = 0x84,
            Message133 = 0x85,
            Message134 = 0x86,
            Message135 = 0x87,
            Message136 = 0x88,
            Message160 = 160,
            Message161 = 0xa1,
            Message162 = 0xa2,
            Message163 = 0xa3,
            Message164 = 0xa4,
            Message165 = 0xa5,
            Message166 = 0xa6,
            Message167 = 0xa7,
            Message168 = 0xa8,
            Message169 = 0xa9,
            Message171 = 0xab,
            Message172 = 0xac,
            Message173 = 0xad,
            Message254 = 0xfe,
            Message255 = 0xff,
            Message256 = 0x100,
            Message256Alias = 0x100,
            Message257 = 0x101,
            Message258 = 0x102,
            Message259 = 0x103,
            Message260 = 260,
            Message261 = 0x105,
            Message262 = 0x106,
            Message263 = 0x107,
            Message265 = 0x109,
            Message265Alias = 0x109,
            Message269 = 0x10d,
            Message270 = 270,
            Message271 = 0x10f,
            Message271Alias = 0x10f,
            Message272 = 0x110,
            Message273 = 0x111,
            Message274 = 0x112,
            Message275 = 0x113,
            Message276 = 0x114,
            Message277 = 0x115,
            Message278 = 0x116,
            Message279 = 0x117,
            Message287 = 0x11f,
            Message288 = 0x120,
            Message289 = 0x121,
            Message290 = 290,
            Message291 = 0x123,
            Message292 = 0x124,
            Message293 = 0x125,
            Message294 = 0x126,
            Message295 = 0x127,
            Message296 = 0x128,
            Message297 = 0x129,
            Message306 = 0x132,
            Message307 = 0x133,
            Message308 = 0x134,
            Message309 = 0x135,
            Message310 = 310,
            Message311 = 0x137,
            Message312 = 0x138,
            MouseMove = 0x200,
            MouseMoveAlias = 0x200,
            LeftButtonDown = 0x201,
            LeftButtonUp = 0x202,
            LeftButtonDoubleClick = 0x203,
            RightButtonDown = 0x204,
            RightButtonUp = 0x205,
            RightButtonDoubleClick = 0x206,
            MiddleButtonDown = 0x207,
            MiddleButtonUp = 520,
            MiddleButtonDoubleClick = 0x209,
            MouseWheel = 0x20a,
            XButtonDown = 0x20b,
            XButtonUp = 0x20c,
            XButtonDoubleClick = 0x20d,
            MouseHWheel = 0x20e,
            MouseHWheelAlias = 0x20e,
            Message528 = 0x210,
            Message529 = 0x211,
            Message530 = 530,
            Message531 = 0x213,
            Message532 = 0x214,
            Message533 = 0x215,
            Message534 = 0x216,
            Message536 = 0x218,
            Message537 = 0x219,
            Message544 = 0x220,
            Message545 = 0x221,
            Message546 = 0x222,
            Message547 = 0x223,
            Message548 = 0x224,
            Message549 = 0x225,
            Message550 = 550,
            Message551 = 0x227,
            Message552 = 0x228,
            Message553 = 0x229,
            Message560 = 560,
            Message561 = 0x231,
            Message562 = 0x232,
            Message563 = 0x233,
            Message564 = 0x234,
            Message641 = 0x281,
            Message642 = 0x282,
            Message643 = 0x283,
            Message644 = 0x284,
            Message645 = 0x285,
            Message646 = 0x286,
            Message648 = 0x288,
            Message656 = 0x290,
            Message657 = 0x291,
            Message673 = 0x2a1,
            Message675 = 0x2a3,
            Message672 = 0x2a0,
            Message674 = 0x2a2,
            Message689 = 0x2b1,
            Message704 = 0x2c0,
            Message735 = 0x2df,
            Message768 = 0x300,
            Message769 = 0x301,
            Message770 = 770,
            Message771 = 0x303,
            Message772 = 0x304,
            Message773 = 0x305,
            Message774 = 0x306,
            Message775 = 0x307,
            Message776 = 0x308,
            Message777 = 0x309,
            Message778 = 0x30a,
            Message779 = 0x30b,
            Message780 = 780,
            Message781 = 0x30d,
            Message782 = 0x30e,
            Message783 = 0x30f,
            Message784 = 0x310,
            Message785 = 0x311,
            Message786 = 0x312,
            Message791 = 0x317,
            Message792 = 0x318,
            Message793 = 0x319,
            Message794 = 0x31a,
            Message797 = 0x31d,
            Message798 = 0x31e,
            Message799 = 0x31f,
            Message800 = 0x320,
            Message801 = 0x321,
            Message831 = 0x33f,
            Message856 = 0x358,
            Message863 = 0x35f,
            Message864 = 0x360,
            Message895 = 0x37f,
            Message896 = 0x380,
            Message911 = 0x38f,
            Message32768 = 0x8000,
            /// <summary>
            /// Listed last but numerically the start of the application-defined range, equal to
            /// UserMessageBase.
            /// </summary>
            Message1024 = 0x400
        }

        [Flags]
        public enum KeyEventFlags
        {
            ExtendedKey = 1,
            KeyUp = 2,
            Unicode = 4,
            ScanCode = 8
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MouseInput
        {
            public int X2;
            public int Y2;
            public uint MouseData;
            public MouseEventFlags Flags;
            public uint Time;
            public IntPtr ExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HardwareInput
        {
            public uint Message;
            public ushort ParamLow;
            public ushort ParamHigh;
        }

        /// <summary>
        /// Hook kinds for InstallHook. The Alias and Alt members repeat the values of MsgFilter and
        /// MouseLowLevel.
        /// </summary>
        public enum HookType
        {
            MsgFilter = -1,
            MsgFilterAlias = -1,
            JournalRecord = 0,
            JournalPlayback = 1,
            Keyboard = 2,
            GetMessage = 3,
            CallWndProc = 4,
            Cbt = 5,
            SysMsgFilter = 6,
            Mouse = 7,
            Hardware = 8,
            Debug = 9,
            Shell = 10,
            ForegroundIdle = 11,
            CallWndProcRet = 12,
            KeyboardLowLevel = 13,
            MouseLowLevel = 14,
            MouseLowLevelAlias = 14,
            MsgFilterAlt = -1,
            MouseLowLevelAlt = 14
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct LocationBounds
        {
            public Point Origin;
            public int Reserved;
            public int Left;
            public int Right;
            public int Bottom;
        }

        public enum FilterStatus : uint
        {
            None,
            AlreadyAllowed,
            AlreadyDisallowed,
            AllowedHigher
        }

        /// <summary>
        /// Out block for ChangeWindowMessageFilterEx. Size must be set to the struct size before
        /// the call, and Status reports what the filter already held.
        /// </summary>
        public struct FilterChangeInfo
        {
            public uint Size;
            public NativeMethods.FilterStatus Status;
        }

        /// <summary>
        /// Size must hold the size of this header before it is passed to GDI. A positive Height
        /// means a bottom-up bitmap and a negative one a top-down bitmap.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct BitmapInfoHeader
        {
            public uint Size;
            public int Width;
            public int Height;
            public ushort Planes;
            public ushort BitCount;
            public uint Compression;
            public uint ImageSize;
            public int XPelsPerMeter;
            public int YPelsPerMeter;
            public uint ColorsUsed;
            public uint ColorsImportant;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ColorEntry
        {
            public byte Blue;
            public byte Green;
            public byte Red;
            public byte Reserved;
        }

        /// <summary>
        /// Low nibble is the line style, and the Width and Mask members cover further bit ranges.
        /// Several names are zero (Solid, Default, DefaultAlt), so they cannot be told apart once
        /// combined.
        /// </summary>
        public enum PenStyle
        {
            Solid,
            Dash = 1,
            Dot = 2,
            DashDot = 3,
            DashDotDot = 4,
            Null = 5,
            InsideFrame = 6,
            Alternate = 7,
            UserStyle = 8,
            StyleMask = 15,
            Default = 0,
            Width256 = 0x100,
            Width512 = 0x200,
            WidthMask = 0xf00,
            DefaultAlt = 0,
            Width4096 = 0x1000,
            Width8192 = 0x2000,
            WidthMask2 = 0xf000,
            DefaultAlt2 = 0,
            Width65536 = 0x10000,
            CapMask = 0xf0000
        }

        /// <summary>
        /// Which association value AssocQueryString returns. MaxValue only bounds the range and is
        /// not a query.
        /// </summary>
        public enum AssociationString
        {
            Command = 1,
            Executable = 2,
            FriendlyDocName = 3,
            FriendlyAppName = 4,
            NoOpen = 5,
            ShellNewValue = 6,
            DdeCommand = 7,
            DdeIfExec = 8,
            DdeApplication = 9,
            DdeTopic = 10,
            InfoTip = 11,
            QuickTip = 12,
            TileInfo = 13,
            ContentType = 14,
            DefaultIcon = 15,
            ShellExtension = 0x10,
            DropTarget = 0x11,
            DelegateExecute = 0x12,
            SupportedUriProtocols = 0x13,
            ProgId = 20,
            AppId = 0x15,
            AppPublisher = 0x16,
            AppIconReference = 0x17,
            MaxValue = 0x18
        }

        [Flags]
        public enum ShellContentFlags : uint
        {
            Folders = 0x20,
            NonFolders = 0x40,
            IncludeHidden = 0x80,
            InitOnFirstNext = 0x100,
            NetPrinterSearch = 0x200,
            Shareable = 0x400,
            Storage = 0x800
        }

        [Flags]
        public enum NameKind : uint
        {
            Normal,
            Relative = 1,
            Editing = 2
        }

        [Flags]
        public enum FolderLocationFlags : uint
        {
            None = 0,
            Folder36 = 0x24
        }

        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214E6-0000-0000-C000-000000000046")]
        public interface IShellNamespace
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint ParseDisplayName(IntPtr p0, IntPtr p1, [MarshalAs(UnmanagedType.LPWStr), In] string p2, out uint p3, out IntPtr p4, ref uint p5);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint EnumerateObjects(IntPtr p0, NativeMethods.ShellContentFlags p1, out NativeMethods.IIdListEnumerator p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint BindToObject(IntPtr p0, IntPtr p1, [In] ref Guid p2, out NativeMethods.IShellNamespace p3);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint BindToStorage(IntPtr p0, IntPtr p1, [In] ref Guid p2, [MarshalAs(UnmanagedType.Interface)] out object p3);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int CompareIds(int p0, IntPtr p1, IntPtr p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint CreateViewObject(IntPtr p0, [In] ref Guid p1, [MarshalAs(UnmanagedType.Interface)] out object p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetAttributesOf(int p0, out IntPtr p1, out NativeMethods.ShellAttributes p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetUiObject(IntPtr p0, int p1, [MarshalAs(UnmanagedType.LPArray), In] IntPtr[] p2, [In] ref Guid p3, IntPtr p4, [MarshalAs(UnmanagedType.Interface)] out object p5);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetDisplayNameOf(IntPtr p0, NativeMethods.NameFormatFlags p1, out NativeMethods.NameKind p2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint SetNameOf(IntPtr p0, IntPtr p1, [MarshalAs(UnmanagedType.LPWStr), In] string p2, NativeMethods.NameFormatFlags p3, out IntPtr p4);
        }

        /// <summary>
        /// Describes a network connection. The strings are marshalled as wide-character pointers,
        /// and a null LocalName connects without a drive letter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct NetResource
        {
            public int Scope;
            public int Type;
            public int DisplayType;
            public int Usage;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string LocalName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string RemoteName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Comment;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Provider;
        }
    }
}
