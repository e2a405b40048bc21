//*************************************************************************************************
//                                                                                       ShellUtils
//  System Functions (functions only)
//*************************************************************************************************
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Reflection;
using System.Security.Principal;
using App.Ui;
using AppWindows;
using Resources;

#pragma warning disable 1591, 618, 649

namespace App.Dialogs {

	/// <summary>
	/// Groups the application's shell-side helpers. These are small data holders for archive cache
	/// entries, loader file items and tool entries; Win32 wrappers for hooks, key injection and IME
	/// handling; edit context menus that share a symbol submenu; a string-keyed settings table
	/// saved with BinaryFormatter; and static helpers for paths, encodings, archives, files, combo
	/// boxes and images. Archive lookups pass a caller-owned Dictionary of CacheEntry through
	/// OpenArchiveEntry, GetArchiveContainer and the FindArchiveItem methods, so repeated paths
	/// reuse archives already opened. Encoding detection runs DetectBomEncoding first and falls
	/// back to DetectLegacyEncoding, and the file readers build on that pair. The only instance
	/// fields are EntryCache and EntryOrder, which FindEntryByName searches.
	/// </summary>
	public class ShellUtils {
		/// <summary>
		/// Values follow the Win32 TOKEN_INFORMATION_CLASS numbering because GetTokenInformation
		/// passes the enum straight through as its integer. In the code shown, only ElevationType
		/// is queried, by GetElevationType.
		/// </summary>
		public enum TokenInfoClass {
		    User = 1, Groups = 2, Privileges = 3, Owner = 4, PrimaryGroup = 5, DefaultDacl = 6, Source = 7, Type = 8, ImpersonationLevel = 9, Statistics = 10, RestrictedSids = 11, SessionId = 12, 
		    GroupsAndPrivileges = 13, SessionReference = 14, SandBoxInert = 15, AuditPolicy = 16, Origin = 17, ElevationType = 18, LinkedToken = 19, Elevation = 20, HasRestrictions = 21, AccessInformation = 22, VirtualizationAllowed = 23, 
		    VirtualizationEnabled = 24, IntegrityLevel = 25, UiAccess = 26, MandatoryPolicy = 27, Logger = 28, IsAppContainer = 29
		}
		/// <summary>
		/// Mirrors the three token elevation types. GetElevationType casts the raw Int32 read from
		/// the token buffer to this enum, so the values must stay 1, 2 and 3 for the cast to map
		/// correctly.
		/// </summary>
		public enum ElevationLevel {
			Default = 1, Full = 2, Limited = 3
		}
		/// <summary>
		/// One cache slot per archive key in the dictionary passed to OpenArchiveEntry. Archive
		/// stays null until that archive has been opened, and Password is compared with
		/// StringTable.GetString0() to decide whether a password prompt is needed.
		/// </summary>
		public class CacheEntry {
			public Archive2 Archive = null;
			public string OriginalPath = StringTable.GetString0();
			public string Password = StringTable.GetString0();
			public int Index = 0;
			public CacheEntry() { }

			public CacheEntry( Archive2 c) { this.Archive = c; }

			public CacheEntry( Archive2 c, string sa) {
				this.Archive = c;
				this.OriginalPath = sa;
			}
			public CacheEntry( Archive2 c, string sa, string sb) {
				this.Archive = c;
				this.OriginalPath = sa;
				this.Password = sb;
			}
			public CacheEntry( Archive2 c, string sa, string sb, int ia) {
				this.Archive = c;
				this.OriginalPath = sa;
				this.Password = sb;
				this.Index = ia;
			}

			public void SetOriginalPath(string sa) { this.OriginalPath = sa; }

			public void SetPassword(string sa) { this.Password = sa; }

			public void SetIndex(int ia) { this.Index = ia; }
		}

		/// <summary>
		/// Describes one image loader entry. LoadImage decodes with System.Drawing when UseBitmap
		/// is set and otherwise passes Loader to the plugin host. FindEntryByName matches on
		/// FileName and skips entries whose IsEnabled is false.
		/// </summary>
		public class FileItem {
			public bool IsEnabled = false;
			public string DisplayName = StringTable.GetString0();
			public string FileName = StringTable.GetString0();
			public string Description = StringTable.GetString0();
			public SUSIE_CONTOL.SusiePlugin Loader = null;
			public bool UseBitmap = false;
			public EventHandler Changed = null;
			public FileItem() { }

			public FileItem(SUSIE_CONTOL.SusiePlugin c, bool b1, string sa, string sb, string sc, bool b2, EventHandler ev) {
				this.Loader = c;
				this.IsEnabled = b1;
				this.DisplayName = sa;
				this.FileName = sb;
				this.Description = sc;
				this.UseBitmap = b2;
				this.Changed = ev;
			}
		}

		public class IndexedName {
			public int Position;
			public string Label;
			public IndexedName() { }

			public IndexedName(int ia, string sa) { this.Position = ia; this.Label = sa; }
		}

		public class ToolEntry {
			public bool IsSelected = false;
			public string Caption = StringTable.GetString0();
			public string Value = StringTable.GetString0();
			public string Tip = StringTable.GetString0();
			public bool IsDefault = false;

			public ToolEntry() { }

			public ToolEntry(bool b, string sa, string sb, string sc, bool b2) {
				this.IsSelected = b;
				this.Caption = sa;
				this.Value = sb;
				this.Tip = sc;
				this.IsDefault = b2;
			}
		}

		/// <summary>
		/// Thin P/Invoke declarations for user32, gdi32 and kernel32; CenteredMessageBox,
		/// KeyboardSender and the redraw helpers further down call through them.
		/// </summary>
		public class NativeMethods {		
			public const int WmSetRedraw = 0x000b; // WM_SETREDRAW
			/// <summary>
			/// GetWindowLong index for the module instance handle of a window; CenteredMessageBox
			/// passes the value read with it as the hook's module argument.
			/// </summary>
			public const int GwlHinstance = -6;
			public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);
			/// <summary>
			/// Matches the Win32 RECT layout of four 32-bit ints (left, top, right, bottom), which
			/// GetWindowRect fills through an out parameter. The field order below must therefore
			/// stay as it is.
			/// </summary>
			public struct RectInfo {
				public RectInfo(int l, int t, int r, int b) {
					this.Left = l;
					this.Top = t;
					this.Right = r;
					this.Bottom = b;
				}

				public int Left;
				public int Top;
				public int Right;
				public int Bottom;
			}

			/// <summary>
			/// Hook type passed to SetWindowsHookEx to install a CBT hook on the current thread.
			/// </summary>
			public const int WhCbt = 5;
			/// <summary>
			/// Compared against nCode inside HookCallback. In a CBT hook, code 5 is HCBT_ACTIVATE,
			/// which arrives when a window such as the message box is about to be activated.
			/// </summary>
			public const int WhCbtAlias = 5;
			public const int SwShowNormal = 1;
			public const int SwShowNoActivate = 4;
			public const int SwpNoRedraw = 16;
			[DllImport( "gdi32.dll" )]
			public static extern bool TextOut(IntPtr hdc, int x, int y, string s, int c);

			[DllImport( "gdi32.dll" )]
			public static extern bool DeleteObject(IntPtr hGdiObj);

			[DllImport( "gdi32.dll" )]
			public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObj);

			[DllImport( "user32.dll", CharSet = CharSet.Auto )]
			public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

			[DllImport( "user32.dll" )]
			public static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

			[DllImport( "kernel32.dll" )]
			public static extern IntPtr GetCurrentThreadId();

			/// <summary>
			/// The HookProc delegate handed to this call must stay reachable until the hook is
			/// removed; otherwise the garbage collector can free the thunk that the system calls
			/// back into.
			/// </summary>
			[DllImport( "user32.dll" )]
			public static extern IntPtr SetWindowsHookEx( int nHook, HookProc lpfn, IntPtr hMod, IntPtr dwThreadId);

			[DllImport( "user32.dll" )]
			public static extern bool UnhookWindowsHookEx(IntPtr hHook);

			[DllImport( "user32.dll" )]
			public static extern IntPtr CallNextHookEx(IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam);

			[DllImport( "user32.dll" )]
			public static extern bool SetWindowPos(IntPtr hwnd, int hwndInsertAfter, int x, int y, int cx, int cy, uint wFlags);

			[DllImport( "user32.dll" )]
			public static extern bool GetWindowRect(IntPtr hwnd, out RectInfo rectangle);

			[DllImport( "user32.dll" )]
			public static extern uint keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);

		}

		/// <summary>
		/// Synthesizes key chords with keybd_event. Each method presses every key in order, then
		/// releases them in the same order, so the target sees the modifier held down while the
		/// second key goes down.
		/// </summary>
		public class KeyboardSender {
			/// <summary>
			/// dwFlags value that marks a release. The press calls pass 0, which means key down.
			/// </summary>
			private const uint KeyEventKeyUp = 2;	// KEYEVENTF_KEYUP

			/// <summary>
			/// Presses and releases the left Windows key together with the OEM_2 key. The three
			/// edit context menus call this from their reconvert items, right after switching the
			/// control's IME on.
			/// </summary>
			public static void SendWinKeyCombo() {
				NativeMethods.keybd_event( 0x5B, 0, 0, 0 ); // VK_LWIN
				NativeMethods.keybd_event( 0xBF, 0, 0, 0 ); // VK_OEM_2

				NativeMethods.keybd_event( 0x5B, 0, KeyEventKeyUp, 0 );
				NativeMethods.keybd_event( 0xBF, 0, KeyEventKeyUp, 0 );
			}

			public static void SendCtrlX() {
				NativeMethods.keybd_event( 0x11, 0, 0, 0 ); // VK_CONTROL
				NativeMethods.keybd_event( 0x58, 0, 0, 0 ); // VK_X

				NativeMethods.keybd_event( 0x11, 0, KeyEventKeyUp, 0 );
				NativeMethods.keybd_event( 0x58, 0, KeyEventKeyUp, 0 );
			}

			public static void SendCtrlC() {
				NativeMethods.keybd_event( 0x11, 0, 0, 0 ); // VK_CONTROL
				NativeMethods.keybd_event( 0x43, 0, 0, 0 ); // VK_C

				NativeMethods.keybd_event( 0x11, 0, KeyEventKeyUp, 0 );
				NativeMethods.keybd_event( 0x43, 0, KeyEventKeyUp, 0 );
			}

			public static void SendCtrlV() {
				NativeMethods.keybd_event( 0x11, 0, 0, 0 ); // VK_CONTROL
				NativeMethods.keybd_event( 0x56, 0, 0, 0 ); // VK_V

				NativeMethods.keybd_event( 0x11, 0, KeyEventKeyUp, 0 );
				NativeMethods.keybd_event( 0x56, 0, KeyEventKeyUp, 0 );
			}

			/// <summary>
			/// Single-key tap, so no modifier ordering is involved.
			/// </summary>
			public static void SendDelete() {
				NativeMethods.keybd_event( 0x2E, 0, 0, 0 ); // VK_DELETE

				NativeMethods.keybd_event( 0x2E, 0, KeyEventKeyUp, 0 );
			}
		}

		/// <summary>
		/// Shows a MessageBox centred over its owner window. A CBT hook is installed on the calling
		/// thread just before MessageBox.Show, and HookCallback moves the dialog when it is
		/// activated and then removes the hook. Instances are private and created per call by the
		/// static overloads, so each hook handle belongs to exactly one message box.
		/// </summary>
		public class CenteredMessageBox {
			#region static public function
			/// <summary>
			/// A new instance per call keeps the hook handle and owner of this message box separate
			/// from any other call.
			/// </summary>
			static public DialogResult ShowCenteredMessage(System.Windows.Forms.IWin32Window window, string s_text, string s_capt, MessageBoxButtons msgbb, MessageBoxIcon msgbi) {
				CenteredMessageBox messageBoxCenter = new CenteredMessageBox( window );
				return messageBoxCenter.ShowMessage( s_text, s_capt, msgbb, msgbi );
			}

			static public DialogResult ShowCenteredMessage(System.Windows.Forms.IWin32Window window, string s_text, string s_capt, MessageBoxButtons msgbb, MessageBoxIcon msgbi, MessageBoxDefaultButton msgbdb) {
				CenteredMessageBox messageBoxCenter = new CenteredMessageBox( window );
				return messageBoxCenter.ShowMessage( s_text, s_capt, msgbb, msgbi, msgbdb );
			}

			private CenteredMessageBox(System.Windows.Forms.IWin32Window window) {
				this.owner = window;
			}
			#endregion

			/// <summary>
			/// Window whose rectangle the dialog is centred on. Its Handle is also used to read the
			/// module instance that is passed to SetWindowsHookEx.
			/// </summary>
			private readonly System.Windows.Forms.IWin32Window owner;
			// to hold the hook handle
			private IntPtr hookHandle = IntPtr.Zero;

			/// <summary>
			/// Hooks the current thread only, so only windows created by this thread, including the
			/// MessageBox, reach HookCallback. MessageBox.Show blocks until the box closes, and
			/// GC.KeepAlive after it keeps the delegate reachable for the whole time the hook can
			/// fire.
			/// </summary>
			private DialogResult ShowMessage(string s_text, string s_capt, MessageBoxButtons msgbb, MessageBoxIcon msgbi, MessageBoxDefaultButton msgbdb) {
				IntPtr windowHelp = NativeMethods.GetWindowLong( owner.Handle, NativeMethods.GwlHinstance);
				IntPtr threadId = NativeMethods.GetCurrentThreadId();
				NativeMethods.HookProc hookProc = new NativeMethods.HookProc( this.HookCallback );
				this.hookHandle = NativeMethods.SetWindowsHookEx( NativeMethods.WhCbt, hookProc, windowHelp, threadId );
				DialogResult result = MessageBox.Show( this.owner, s_text, s_capt, msgbb, msgbi, msgbdb );
				GC.KeepAlive( hookProc );
				return result;
			}

			/// <summary>
			/// Same hook-then-show sequence as the overload above, without a default-button
			/// argument.
			/// </summary>
			private DialogResult ShowMessage(string s_text, string s_capt, MessageBoxButtons msgbb, MessageBoxIcon msgbi) {
				IntPtr windowHelp = NativeMethods.GetWindowLong( this.owner.Handle, NativeMethods.GwlHinstance );
				IntPtr threadId = NativeMethods.GetCurrentThreadId();
				NativeMethods.HookProc hookProc = new NativeMethods.HookProc( this.HookCallback );
				this.hookHandle = NativeMethods.SetWindowsHookEx( NativeMethods.WhCbt, hookProc, windowHelp, threadId );
				DialogResult result = MessageBox.Show( this.owner, s_text, s_capt, msgbb, msgbi );
				GC.KeepAlive( hookProc );
				return result;
			}

			/// <summary>
			/// CBT hook procedure. On the activation code it centres the dialog on the owner and
			/// unhooks, so the move happens once per message box. Every other code is passed on to
			/// the next hook unchanged.
			/// </summary>
			private IntPtr HookCallback(int code, IntPtr wParam, IntPtr lParam) {
				//If dialog box appeared.
				if(code == NativeMethods.WhCbtAlias) {
					NativeMethods.RectInfo window;
					NativeMethods.GetWindowRect( this.owner.Handle, out window ); // Return dialog box owner border size.
					NativeMethods.RectInfo message;
					NativeMethods.GetWindowRect( wParam, out message ); // return message box border size
					// calc message box moving size.
					int x = window.Left + ( ( window.Right - window.Left ) / 2 ) - ( ( message.Right - message.Left ) / 2 );
					// SetWindowPos then gets flags 0x01, 0x04 and 0x10 (SWP_NOSIZE, SWP_NOZORDER,
					// SWP_NOACTIVATE), so only the position changes and the zero size arguments
					// are ignored.
					int y = window.Top + ( ( window.Bottom - window.Top ) / 2 ) - ( ( message.Bottom - message.Top ) / 2 );
					// message box center move. 
					NativeMethods.SetWindowPos( wParam, 0, x, y, 0, 0, 0x01 | 0x0004 | 0x0010 );
					// The next hook is called while hookHandle is still valid, and only then is
					// the hook removed. Zeroing the field afterwards records that this instance no
					// longer owns a hook.
					IntPtr result = NativeMethods.CallNextHookEx( this.hookHandle, code, wParam, lParam );
					NativeMethods.UnhookWindowsHookEx( this.hookHandle );
					this.hookHandle = IntPtr.Zero;
					return result;
				}
				return NativeMethods.CallNextHookEx( this.hookHandle, code, wParam, lParam );
			}
		}

		// ******************************************************************
		// WindowsFunctions
		// ******************************************************************
		#region WindowsFunctions
		public class ImeInputEventArgs : System.EventArgs {
		    /// <summary>
		    /// Carries one chunk of typed text from ImeWindowHook. isCharacter is true for a single
		    /// WM_CHAR and false for an IME result string, and length is the size the IME call
		    /// reported for that string.
		    /// </summary>
		    private string text;
		    private bool isCharacter;
		    private int length;
		    public ImeInputEventArgs(String s, bool b, int i) {
		        this.text = s;
		        this.isCharacter = b;
		        this.length = i;
		    }

		    public String GetText() {
		        return text;
		    }

		    public int GetLength() {
		        return length;
		    }

		    public bool GetIsCharacter() {
		        return isCharacter;
		    }
		}
		/// <summary>
		/// Mirrors text typed into source into target's Text. The constructor subclasses source's
		/// window with ImeWindowHook and subscribes OnImeInput. The hook reports input only after
		/// SetHookEnabled(true), because Enabled starts false. Plain characters are appended as
		/// typed; IME reading strings are widened to full-width first.
		/// </summary>
		public class ImeTextInterceptor {
		    const int WmChar = 0x0102; // WM_CHAR
		    const int WmImeStartComposition = 0x010D; // WM_IME_STARTCOMPOSITION
		    const int WmImeEndComposition = 0x010E; // WM_IME_ENDCOMPOSITION
		    const int WmImeComposition = 0x010F; // WM_IME_COMPOSITION
		    const int GcsCompReadStr = 0x0001; // GCS_COMPREADSTR
		    const int GcsCompReadAttr = 0x0002; // GCS_COMPREADATTR
		    const int GcsCompReadClause = 0x0004; // GCS_COMPREADCLAUSE
		    const int GcsCompStr = 0x0008; // GCS_COMPSTR
		    const int GcsCompAttr = 0x0010; // GCS_COMPATTR
		    const int GcsCompClause = 0x0020; // GCS_COMPCLAUSE
		    const int GcsCursorPos = 0x0080; // GCS_CURSORPOS
		    const int GcsDeltaStart = 0x0100; // GCS_DELTASTART
		    /// <summary>
		    /// Flag that WndProc tests in lParam and requests from ImmGetCompositionString, so the
		    /// reading of the committed result is mirrored rather than the result string itself.
		    /// </summary>
		    const int GcsResultReadStr = 0x0200; // GCS_RESULTREADSTR
		    const int GcsResultReadClause = 0x0400; // GCS_RESULTREADCLAUSE
		    const int GcsResultStr = 0x0800; // GCS_RESULTSTR
		    const int GcsResultClause = 0x1000; // GCS_RESULTCLAUSE
		    const int ValueMinusOne = -1;
		    const int ValueMinusTwo = -2;

		    /// <summary>
		    /// These Imm32 imports take window and context handles as int, so every caller converts
		    /// Handle with ToInt32.
		    /// </summary>
		    [DllImport("Imm32.dll")]
		    static extern int ImmGetContext(int hwnd);
		    [DllImport("Imm32.dll")]
		    static extern int ImmReleaseContext(int hwnd, int HIMC);
		    [DllImport("Imm32.dll")]
		    static extern int ImmGetCompositionString(int HIMC, int dwIndex, StringBuilder lpBuf, int dwBufLen);
		    [DllImport("Imm32.dll")]
		    static extern int ImmGetOpenStatus(int HIMC);

		    System.Windows.Forms.Control source;
		    System.Windows.Forms.Control target;
		    ImeWindowHook hook;

		    public ImeTextInterceptor(System.Windows.Forms.Control ctl1, System.Windows.Forms.Control ctl2) {
		        this.source = ctl1;
		        this.target = ctl2;
		        hook = new ImeWindowHook(this.source);
		        hook.AddHandler(new ImeWindowHook.CompositionHandler(OnImeInput));
		    }

		    public bool GetHookEnabled() {
		        return hook.GetEnabled();
		    }

		    public void SetHookEnabled(bool b) {
		        hook.SetEnabled(b);
		    }

		    /// <summary>
		    /// The hook runs before the control handles the message, so source is still empty when
		    /// its first character arrives; target is therefore reset at the start of each new
		    /// entry. Non-character input is converted with StrConv Wide under locale 1041 before
		    /// it is appended.
		    /// </summary>
		    void OnImeInput(object sender, ImeInputEventArgs e) {
		        if(source.Text.Length == 0)
		            this.target.Text = StringTable.GetString0();
		        var s = e.GetIsCharacter() ? e.GetText() : Microsoft.VisualBasic.Strings.StrConv(e.GetText(), Microsoft.VisualBasic.VbStrConv.Wide, 1041);
		        this.target.Text += s;
		    }

		    /// <summary>
		    /// NativeWindow subclass on the source control's existing handle. It inspects WM_CHAR
		    /// and WM_IME_COMPOSITION before default processing and reports text through
		    /// inputHandler.
		    /// </summary>
		    private class ImeWindowHook : System.Windows.Forms.NativeWindow {
		        public delegate void CompositionHandler(object sender, ShellUtils.ImeInputEventArgs e);
		        protected bool Enabled;
		        CompositionHandler inputHandler;
		        /// <summary>
		        /// Lock-free add. Delegate.Combine builds a new invocation list from a snapshot,
		        /// and CompareExchange installs it only if the field still holds that snapshot;
		        /// otherwise the loop retries with the value another thread stored.
		        /// </summary>
		        public void AddHandler(CompositionHandler w) {
		            CompositionHandler w2 = inputHandler;
		            CompositionHandler w1;
		            do{
		                w1 = w2;
		                CompositionHandler w3 = (CompositionHandler)Delegate.Combine(w1,w);
		                w2 = System.Threading.Interlocked.CompareExchange(ref inputHandler, w3, w1);
		            } while(w2 != w1);
		        }
		        /// <summary>
		        /// Same compare-and-swap retry as AddHandler, using Delegate.Remove to build the
		        /// new list.
		        /// </summary>
		        public void RemoveHandler(CompositionHandler w) {
		            CompositionHandler w2 = inputHandler;
		            CompositionHandler w1;
		            do{
		                w1 = w2;
		                CompositionHandler w3 = (CompositionHandler)Delegate.Remove(w1,w);
		                w2 = System.Threading.Interlocked.CompareExchange(ref inputHandler, w3, w1);
		            } while(w2 != w1);
		        }
		        /// <summary>
		        /// Reading ctl.Handle creates the window if needed and takes it over. The handle is
		        /// released on HandleDestroyed, so the subclass does not outlive the window.
		        /// </summary>
		        public ImeWindowHook(Control ctl) {
		            AssignHandle(ctl.Handle);
		            ctl.HandleDestroyed += new EventHandler(OnHandleDestroyed);
		        }

		        internal void OnHandleDestroyed(object sender, EventArgs e) {
		            ReleaseHandle();
		        }

		        public bool GetEnabled() {
		            return Enabled;
		        }

		        public void SetEnabled(bool value) {
		            Enabled = value;
		        }

		        /// <summary>
		        /// Acts only while Enabled is set. base.WndProc runs afterwards in every case, so
		        /// the control still receives and processes all messages.
		        /// </summary>
		        protected override void WndProc(ref Message m) {
		            if(Enabled) {
		                int hIMC;
		                switch(m.Msg) {
		                    case WmChar:
		                        // For WM_CHAR, text is reported only when the IME is closed (open
		                        // status 0), since with the IME open typed keys arrive as
		                        // composition. Characters below 32 are skipped. Only the low byte
		                        // of wParam becomes the character, so it lies in 0 to 255.
		                        hIMC = ImmGetContext(this.Handle.ToInt32());
		                        if(ImmGetOpenStatus(hIMC) == 0) {
		                            char ch;
		                            ch = Convert.ToChar(m.WParam.ToInt32() & 0xff);
		                            if(m.WParam.ToInt32() >= 32) {
		                                ShellUtils.ImeInputEventArgs e = new ShellUtils.ImeInputEventArgs(ch.ToString(), true, 1);
		                                inputHandler(this, e);
		                            }
		                        }
		                        // The context is released on every WM_CHAR path, whether or not
		                        // text was reported.
		                        ImmReleaseContext(this.Handle.ToInt32(), hIMC);
		                        break;

		                    case WmImeComposition:
		                        // Acts only when lParam flags a ready result reading string. The
		                        // first call, with a null buffer and length 0, returns the size
		                        // needed. The second call fills a buffer of that size, and the
		                        // string is cut to dwSize if it comes back longer.
		                        if((m.LParam.ToInt32() & GcsResultReadStr) != 0) {
		                            hIMC = ImmGetContext(Handle.ToInt32());
		                            int dwSize = ImmGetCompositionString(hIMC, GcsResultReadStr, null, 0);
		                            if(dwSize > 0) {
		                                var lpstr = new StringBuilder(dwSize);
		                                ImmGetCompositionString(hIMC, GcsResultReadStr, lpstr, dwSize);
		                                string s = lpstr.ToString();
		                                if(s.Length > dwSize)
		                                    s = s.Substring(0, dwSize);
		                                ShellUtils.ImeInputEventArgs e = new ShellUtils.ImeInputEventArgs(s, false, dwSize);
		                                inputHandler(this, e);
		                            }
		                            ImmReleaseContext(Handle.ToInt32(), hIMC);
		                        }
		                        break;
		                }
		            }
		            base.WndProc(ref m);
		        }
		    }
		}

		/// <summary>
		/// Answers right-button-up in both the client and non-client area with result 0 and skips
		/// default processing, which is the step that would turn the click into a context menu
		/// request. All other messages go to base.WndProc.
		/// </summary>
		public class ContextMenuBlocker : System.Windows.Forms.NativeWindow {
		    public ContextMenuBlocker() {
		    }
		    protected override void WndProc(ref Message m) {
		        switch(m.Msg) {
		            case 0x00A5:	// WM_NCRBUTTONUP
		            case 0x0205:	// WM_RBUTTONUP
		                m.Result = IntPtr.Zero;
		                break;
		            default:
		                base.WndProc(ref m);
		                break;
		        }
		    }
		}

		/// <summary>
		/// Wraps a child window of a TreeView or ListView, found by the class name from
		/// StringTable.ayR(). It remembers that window's IME mode at the moment it loses focus, so
		/// GetImeMode can still report that mode after focus has moved on.
		/// </summary>
		public class ImeStatusWindow : System.Windows.Forms.NativeWindow {
		    bool imeSaved;
		    System.Windows.Forms.ImeMode savedImeMode;

		    [DllImport("user32.dll", SetLastError = true)]
		    extern static IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childHandle, String className, String windowTitle);

		    /// <summary>
		    /// Returns null when the tree view has no child of that class, so callers must check
		    /// the result. Otherwise the found handle is subclassed by a new instance.
		    /// </summary>
		    public static ImeStatusWindow FindChildWindow(TreeView treeView) {
		        IntPtr hWnd;
		        ImeStatusWindow treeViewIme = null;
		        hWnd = FindWindowEx(treeView.Handle, IntPtr.Zero, StringTable.ayR(), null);
		        if(hWnd != IntPtr.Zero) {
		            treeViewIme = new ImeStatusWindow();
		            treeViewIme.AssignHandle(hWnd);
		        }
		        return treeViewIme;
		    }

		    /// <summary>
		    /// ListView counterpart of the TreeView overload, with the same lookup and the same
		    /// null result when nothing is found.
		    /// </summary>
		    public static ImeStatusWindow FindChildWindow(ListView listView) {
		        IntPtr hWnd;
		        ImeStatusWindow treeViewIme = null;
		        hWnd = FindWindowEx(listView.Handle, IntPtr.Zero, StringTable.ayR(), null);
		        if(hWnd != IntPtr.Zero) {
		            treeViewIme = new ImeStatusWindow();
		            treeViewIme.AssignHandle(hWnd);
		        }
		        return treeViewIme;
		    }
		    protected override void WndProc(ref Message m) {
		        // Saved before base.WndProc handles WM_KILLFOCUS, while the IME context still
		        // reflects this window.
		        if(m.Msg == 0x0008) {	// WM_KILLFOCUS
		            this.savedImeMode = System.Windows.Forms.ImeContext.GetImeMode(this.Handle);
		            this.imeSaved = true;
		        }
		        base.WndProc(ref m);
		    }

		    /// <summary>
		    /// Once focus has been lost at least once, the saved mode is returned instead of the
		    /// live one, even after the window regains focus, because imeSaved is never cleared.
		    /// </summary>
		    public System.Windows.Forms.ImeMode GetImeMode() {
		        if(this.imeSaved)
		            return this.savedImeMode;
		        return System.Windows.Forms.ImeContext.GetImeMode(this.Handle);
		    }

		    public void SetImeMode(System.Windows.Forms.ImeMode imeMode) {
		        System.Windows.Forms.ImeContext.SetImeStatus(imeMode, this.Handle);
		    }
		}

		/// <summary>
		/// Floating in-place editor. It is created hidden on the parent at the given position and
		/// size with the starting text, and the caller has to show and focus it. It commits once,
		/// on Enter, Escape or loss of focus: it hides itself and raises the handler with the final
		/// text and IME mode. Escape commits the text given to the constructor, which works as a
		/// cancel.
		/// </summary>
		public class ImeAwareTextBox : TextBox {
			/// <summary>
			/// A single instance of this class is reused for the commit. Tag and MaxLength keep the
			/// constructor's values; Commit overwrites Text and Mode.
			/// </summary>
			public class ImeTextEventArgs : System.EventArgs {
				public object Tag;
				public String Text = StringTable.GetString0();
				public int MaxLength;
				public ImeMode Mode;
			}
			public delegate void ImeTextHandler(object sender, ShellUtils.ImeAwareTextBox.ImeTextEventArgs e);

			private const int NiCompositionStr = 0x0015;
			private const int CpsComplete = 0x0001;
			private const int CompositionFlag = 0x00020000;

			ImeTextHandler textHandler;
			/// <summary>
			/// Set on the first commit and never cleared, so one editor raises its handler at most
			/// once.
			/// </summary>
			bool committed;
			/// <summary>
			/// Same compare-and-swap retry as ImeWindowHook.AddHandler, applied to textHandler.
			/// </summary>
			public void AddImeHandler(ImeTextHandler value) {
				ImeTextHandler current = textHandler;
				ImeTextHandler weblinkEvent;
				do {
					weblinkEvent = current;
					ImeTextHandler newLinkEvent = (ImeTextHandler)Delegate.Combine( weblinkEvent, value );
					current = System.Threading.Interlocked.CompareExchange( ref textHandler, newLinkEvent, weblinkEvent );
				} while(current != weblinkEvent);
			}

			public void RemoveImeHandler(ImeTextHandler value) {
				ImeTextHandler current = textHandler;
				ImeTextHandler weblinkEvent;
				do {
					weblinkEvent = current;
					ImeTextHandler newLinkEvent = (ImeTextHandler)Delegate.Remove( weblinkEvent, value );
					current = System.Threading.Interlocked.CompareExchange( ref textHandler, newLinkEvent, weblinkEvent );
				} while(current != weblinkEvent);
			}	
			
			/// <summary>
			/// Holds the constructor's text until Commit runs, which is what lets Escape restore
			/// it.
			/// </summary>
			private readonly ImeTextEventArgs args = new ImeTextEventArgs();
			public ImeAwareTextBox(Control parent, ImeMode imeMode, bool isRtl, object o, String s, int maxLength, int cx, int cy, int il, int it) {
				args.Tag = o;
				args.Text = s;
				this.args.MaxLength = maxLength;
				this.args.Mode = imeMode;
				// Hidden first; the box stays hidden until the caller shows it.
				this.Hide();
				this.Parent = parent;
				this.Left = il;
				this.Top = it;
				this.Size = new Size( cx, cy );
				this.Text = s;
				// Clicking elsewhere commits the current text through LostFocus, with the same
				// result as pressing Enter.
				this.LostFocus += new EventHandler( HandleLostFocus );
				this.ImeMode = imeMode;
				this.KeyDown += new KeyEventHandler( HandleKeyDown );
				// The menu reads ReadOnly once while it is built, here before any caller can
				// change it, so its IME items are created.
				this.ContextMenuStrip = new TextBoxContextMenu( this, isRtl );
				this.KeyPress += new KeyPressEventHandler( HandleKeyPress );
			}
			[DllImport("imm32.dll")]
			public static extern int ImmSetCompositionString(IntPtr himc, int index, IntPtr lpcomp, int cblp, int lpchread, int chread);

			[DllImport("Imm32.dll")]
			private static extern IntPtr ImmGetContext(IntPtr hwnd);
			[DllImport("Imm32.dll")]
			private static extern Boolean ImmGetOpenStatus(IntPtr hIME);

			[DllImport("Imm32.dll")]
			private static extern Boolean ImmNotifyIME(
			        IntPtr hIMC,
			        int dwAction,
			        int dwIndex,
			        int dwValue
			    );
			[DllImport("Imm32.dll")]
			private static extern Boolean ImmReleaseContext(
			        IntPtr hWnd,
			        IntPtr hIMC
			    );
			bool imeModeSaved;
			System.Windows.Forms.ImeMode savedImeMode;
			/// <summary>
			/// Records ImeMode as focus leaves. The LostFocus raised inside base.WndProc then runs
			/// Commit, which already sees the saved value.
			/// </summary>
			protected override void WndProc(ref Message m) {
				switch(m.Msg) {
					case 0x0008:	// WM_KILLFOCUS
						this.savedImeMode = this.ImeMode;
						this.imeModeSaved = true;
						break;
				}
				base.WndProc(ref m);
			}
			/// <summary>
			/// The committed guard matters because Hide moves focus away from the box. The
			/// LostFocus that follows Enter would otherwise raise the handler a second time.
			/// </summary>
			private void Commit(string s) {
				if(this.committed == false) {
					this.committed = true;
					this.Hide();
					this.args.Text = s;
					// Mode is the value saved on WM_KILLFOCUS when there is one. On Enter or
					// Escape before any focus loss, it is the current ImeMode.
					this.args.Mode = this.imeModeSaved ? this.savedImeMode : this.ImeMode;
					if(textHandler != null)
						textHandler(this,this.args);
					else
						this.committed = true;
				}
			}

			/// <summary>
			/// Enter commits the edited text. Escape commits args.Text, which still holds the
			/// constructor's text because Commit is the only other writer.
			/// </summary>
			private void HandleKeyDown(object sender,KeyEventArgs e) {
				if(e.KeyCode == Keys.Return)
					this.Commit(this.Text);
				else if(e.KeyCode == Keys.Escape) {
					this.Commit(this.args.Text);
					return;
				}
			}

			private void HandleLostFocus(object sender,EventArgs e) {
				this.Commit(this.Text);
			}

			/// <summary>
			/// Marks Enter (13) and Escape (27) as handled, so the TextBox does not also process
			/// them as characters after KeyDown has committed.
			/// </summary>
			private void HandleKeyPress(object sender,KeyPressEventArgs e) {
				if(e.KeyChar == (char)13 || e.KeyChar == (char)27)
					e.Handled = true;
			}
		}
		#endregion // WindowsFunctions

		#region Menu
		/// <summary>
		/// Edit context menu for a TextBox. Items are built once in a fixed order, and OnOpening
		/// re-evaluates each item's enabled or checked state from the box every time the menu
		/// opens. The IME and reconvert items exist only if the box was not ReadOnly at
		/// construction, and OnOpening touches them only under the same test.
		/// </summary>
		public class TextBoxContextMenu : App.FileTree.ContextMenu {
			App.FileTree.MenuItem undoItem=null;
			App.FileTree.MenuItem cutItem=null;
			App.FileTree.MenuItem copyItem=null;
			App.FileTree.MenuItem pasteItem=null;
			App.FileTree.MenuItem deleteItem=null;
			App.FileTree.MenuItem selectAllItem=null;
			App.FileTree.MenuItem rightToLeftItem=null;
			App.FileTree.MenuItem controlCharItem=null;
			App.FileTree.MenuItem symbolItem=null;
			App.FileTree.MenuItem imeItem=null;
			App.FileTree.MenuItem reconvertItem=null;
			TextBox textBox = null;
			public TextBoxContextMenu(	TextBox textBox, bool f_rtl ) : base() {
				this.textBox = textBox;
				// The right-to-left flag selects the render mode and is also passed to every item.
				this.RenderMode = f_rtl ? ToolStripRenderMode.ManagerRenderMode : ToolStripRenderMode.Professional;
				this.Items.Add( this.undoItem = new App.FileTree.MenuItem( StringTable.yV(), null, new EventHandler( this.OnUndo ), f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.cutItem = new App.FileTree.MenuItem( StringTable.yX(), null, new EventHandler( this.OnCut ),f_rtl ) );
				this.Items.Add( this.copyItem = new App.FileTree.MenuItem( StringTable.RC(), null, new EventHandler( this.OnCopy ),f_rtl ) );
				this.Items.Add( this.pasteItem = new App.FileTree.MenuItem( StringTable.CachedString1112(), null, new EventHandler( this.OnPaste ),f_rtl ) );
				this.Items.Add( this.deleteItem = new App.FileTree.MenuItem( StringTable.LX(), null, new EventHandler( this.OnDelete ),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.selectAllItem = new App.FileTree.MenuItem( StringTable.GetString6255(), null, new EventHandler( this.OnSelectAll ),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.rightToLeftItem = new App.FileTree.MenuItem( StringTable.GetString6256(), null, new EventHandler( this.OnToggleRightToLeft ),f_rtl ) );
				this.Items.Add( this.controlCharItem = new App.FileTree.MenuItem( StringTable.GetString6257(), null, new EventHandler( this.OnToggleCheck ),f_rtl ) );
				// The symbol item gets no click handler. Its dropdown comes from SymbolInsertMenu,
				// whose items carry the text to insert in Tag and call OnInsertSymbol.
				this.Items.Add( this.symbolItem = new App.FileTree.MenuItem( StringTable.GetString6258(), null, null,f_rtl ) );
				this.symbolItem.DropDown = new ShellUtils.SymbolInsertMenu(new EventHandler( this.OnInsertSymbol ),f_rtl).Menu;
				if(!this.textBox.ReadOnly) {
					this.Items.Add( new ToolStripSeparator() );
					this.Items.Add( this.imeItem = new App.FileTree.MenuItem( StringTable.GetString6259(), null, new EventHandler( this.OnToggleIme ),f_rtl ) );
					this.Items.Add( this.reconvertItem = new App.FileTree.MenuItem( StringTable.GetString6260(), null, new EventHandler( this.OnReconvert ),f_rtl ) );
				}
				this.Opening += new System.ComponentModel.CancelEventHandler( this.OnOpening );
			}

			/// <summary>
			/// The menu's own RightToLeft is reset to No on every opening, before item states are
			/// computed.
			/// </summary>
			public void OnOpening (object sender, System.ComponentModel.CancelEventArgs e) {
				((App.FileTree.ContextMenu)sender).RightToLeft = RightToLeft.No;	
				this.undoItem.Enabled = this.textBox.CanUndo;
				// Cut and Delete need an editable box and a selection, Copy needs only a
				// selection, and Paste needs an editable box plus text on the clipboard.
				this.cutItem.Enabled = this.deleteItem.Enabled = !this.textBox.ReadOnly && this.textBox.SelectedText.Length != 0;
				this.copyItem.Enabled = this.textBox.SelectedText.Length != 0;
				this.pasteItem.Enabled = !this.textBox.ReadOnly && Clipboard.ContainsText();
				// Select All is disabled when the whole text is already selected, which includes
				// an empty box because both lengths are 0.
				this.selectAllItem.Enabled = !(this.textBox.Text.Length == this.textBox.SelectedText.Length);
				this.rightToLeftItem.Checked = this.textBox.RightToLeft == RightToLeft.Yes;
				// The control-character and symbol items are disabled on every opening.
				this.controlCharItem.Enabled = this.symbolItem.Enabled = false;
				if(!this.textBox.ReadOnly) {
					// The label shows the first string while the IME is NoControl or Off, and the
					// other string otherwise, matching the direction OnToggleIme will switch.
					this.imeItem.Text = this.textBox.ImeMode == ImeMode.NoControl || this.textBox.ImeMode == ImeMode.Off ? StringTable.GetString6259() : StringTable.GetString6261();
					// Reconvert needs a selection and an IME that is not already On or OnHalf.
					this.reconvertItem.Enabled = !this.textBox.ReadOnly && this.textBox.ImeMode != ImeMode.On && this.textBox.ImeMode != ImeMode.OnHalf 
							&& this.textBox.SelectedText.Length != 0;
				}
			}

			private void OnPaste (object sender, EventArgs e) {
				this.textBox.Paste();
			}

			private void OnCopy (object sender, EventArgs e) {
				this.textBox.Copy();
			}

			private void OnCut (object sender, EventArgs e) {
				this.textBox.Cut();
			}

			private void OnSelectAll (object sender, EventArgs e) {
				this.textBox.SelectAll();
			}

			private void OnDelete (object sender, EventArgs e) {
				this.textBox.Paste(StringTable.GetString0());
			}

			private void OnUndo (object sender, EventArgs e) {
				this.textBox.Undo();
			}

			private void OnToggleRightToLeft (object sender, EventArgs e) {
				this.textBox.RightToLeft = this.textBox.RightToLeft == RightToLeft.Yes ? RightToLeft.No : RightToLeft.Yes;
			}

			private void OnToggleCheck (object sender, EventArgs e) {
				((App.FileTree.MenuItem)sender).Checked = !((App.FileTree.MenuItem)sender).Checked;
			}

			private void OnInsertSymbol (object sender, EventArgs e) {
				// Inserts the clicked item's Tag at SelectionStart by rebuilding Text. A selected
				// range stays in the text instead of being replaced.
				this.textBox.Text = this.textBox.Text.Insert(this.textBox.SelectionStart,(String)((App.FileTree.MenuItem)sender).Tag);
			}

			/// <summary>
			/// NoControl or Off become On; every other mode, OnHalf included, becomes NoControl.
			/// </summary>
			private void OnToggleIme (object sender, EventArgs e) {
				this.textBox.ImeMode = this.textBox.ImeMode == ImeMode.NoControl || this.textBox.ImeMode == ImeMode.Off ? ImeMode.On : ImeMode.NoControl;
			}

			/// <summary>
			/// Turns the IME on, then sends the key chord from KeyboardSender.SendWinKeyCombo to
			/// the window that has keyboard focus.
			/// </summary>
			private void OnReconvert (object sender, EventArgs e) {
				this.textBox.ImeMode = ImeMode.On;
				ShellUtils.KeyboardSender.SendWinKeyCombo();
			}
		}
		/// <summary>
		/// Same item layout as TextBoxContextMenu, for a ComboBoxEx, with its own one-step undo.
		/// The menu's Tag holds a saved text, and OnUndo swaps it with the current text, so a
		/// second Undo goes back again. Only OnCut and OnUndo write Tag.
		/// </summary>
		public class CustomTextContextMenu : App.FileTree.ContextMenu {
			App.FileTree.MenuItem undoItem=null;
			App.FileTree.MenuItem cutItem=null;
			App.FileTree.MenuItem copyItem=null;
			App.FileTree.MenuItem pasteItem=null;
			App.FileTree.MenuItem deleteItem=null;
			App.FileTree.MenuItem selectAllItem=null;
			App.FileTree.MenuItem rightToLeftItem=null;
			App.FileTree.MenuItem controlCharItem=null;
			App.FileTree.MenuItem symbolItem=null;
			App.FileTree.MenuItem imeItem=null;
			App.FileTree.MenuItem reconvertItem=null;
			App.FileTree.ComboBoxEx comboBox = null;

			public CustomTextContextMenu(App.FileTree.ComboBoxEx comboBox, bool f_rtl) : base() {
				this.comboBox = comboBox;
				this.RenderMode = f_rtl ? ToolStripRenderMode.ManagerRenderMode : ToolStripRenderMode.Professional;
				this.Tag = (Object)StringTable.GetString0();
				this.Items.Add(this.undoItem = new App.FileTree.MenuItem( StringTable.yV(), null, new EventHandler(this.OnUndo),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.cutItem = new App.FileTree.MenuItem( StringTable.yX(), null, new EventHandler(this.OnCut) ,f_rtl) );
				this.Items.Add( this.copyItem = new App.FileTree.MenuItem(StringTable.RC(), null, new EventHandler(this.OnCopy) ,f_rtl) );
				this.Items.Add( this.pasteItem = new App.FileTree.MenuItem( StringTable.CachedString1112(), null, new EventHandler(this.OnPaste) ,f_rtl) );
				this.Items.Add( this.deleteItem = new App.FileTree.MenuItem( StringTable.LX(), null, new EventHandler(this.OnDelete) ,f_rtl) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.selectAllItem = new App.FileTree.MenuItem(StringTable.GetString6255(), null, new EventHandler(this.OnSelectAll) ,f_rtl) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.rightToLeftItem = new App.FileTree.MenuItem( StringTable.GetString6256(), null, new EventHandler(this.OnToggleRightToLeft) ,f_rtl) );
				this.Items.Add( this.controlCharItem = new App.FileTree.MenuItem( StringTable.GetString6257(), null, new EventHandler(this.OnToggleCheck) ,f_rtl) );
				this.Items.Add( this.symbolItem = new App.FileTree.MenuItem( StringTable.GetString6258(), null, new EventHandler(this.OnInsertSymbol) ,f_rtl) );
				this.symbolItem.DropDown = new ShellUtils.SymbolInsertMenu(new EventHandler(this.OnInsertSymbol) ,f_rtl).Menu;
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.imeItem = new App.FileTree.MenuItem(StringTable.GetString6259(), null, new EventHandler(this.OnToggleIme) ,f_rtl) );
				this.Items.Add( this.reconvertItem = new App.FileTree.MenuItem(StringTable.GetString6260(), null, new EventHandler(this.OnReconvert) ,f_rtl) );
				this.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpening);
			}
			
			public void OnOpening (Object sender, System.ComponentModel.CancelEventArgs e) {
				((App.FileTree.ContextMenu)sender).RightToLeft = RightToLeft.No;

				// Tag starts as StringTable.GetString0(), so Undo is enabled as soon as the text
				// differs from that value.
				this.undoItem.Enabled = this.comboBox.Text != (String)this.Tag;
				this.cutItem.Enabled = this.copyItem.Enabled = this.deleteItem.Enabled = this.comboBox.SelectedText.Length != 0;
				// Unlike the TextBox menu, Cut, Paste and Delete are not tied to any read-only
				// state.
				this.pasteItem.Enabled = Clipboard.ContainsText();
				this.selectAllItem.Enabled = !(this.comboBox.Text.Length == this.comboBox.SelectedText.Length);
				this.rightToLeftItem.Checked = this.comboBox.RightToLeft == RightToLeft.Yes;
				this.controlCharItem.Enabled = this.symbolItem.Enabled = false;
				this.imeItem.Text = this.comboBox.ImeMode == ImeMode.NoControl || this.comboBox.ImeMode == ImeMode.Off ? StringTable.GetString6259() : StringTable.GetString6261();
				this.reconvertItem.Enabled = this.comboBox.ImeMode != ImeMode.On && this.comboBox.ImeMode != ImeMode.OnHalf && this.comboBox.SelectedText.Length != 0;
			}

			private void OnPaste(Object sender, EventArgs e) {
				// Builds the new text by hand. With a selection, the selected range is removed and
				// the clipboard text inserted at its start; without one, the text is inserted at
				// the caret. Example: text "abcdef", start 2, length 2 and clipboard "XY" give
				// "abXYef".
				this.comboBox.Text = this.comboBox.SelectedText.Length != 0 ? this.comboBox.Text.Remove(this.comboBox.SelectionStart,this.comboBox.SelectionLength).Insert(this.comboBox.SelectionStart,Clipboard.GetText()) :
						this.comboBox.Text.Insert(this.comboBox.SelectionStart,Clipboard.GetText()); 
			}

			private void OnCopy(Object sender, EventArgs e) {
				this.CopyToClipboard(this.comboBox.SelectedText);
			}

			/// <summary>
			/// The text before the cut is saved in Tag before the selection is removed, so Undo can
			/// restore it.
			/// </summary>
			private void OnCut(Object sender, EventArgs e) {
				this.CopyToClipboard(this.comboBox.SelectedText);
				this.Tag = (Object)this.comboBox.Text;
				this.comboBox.Text = this.comboBox.Text.Remove( this.comboBox.SelectionStart, this.comboBox.SelectionLength );
			}

			private void OnSelectAll(Object sender, EventArgs e) {
				this.comboBox.SelectAll();
			}

			private void OnDelete(Object sender, EventArgs e) {
				this.comboBox.Text = this.comboBox.Text.Remove( this.comboBox.SelectionStart, this.comboBox.SelectionLength );
			}

			/// <summary>
			/// Swaps the current text with Tag, so calling Undo twice returns to the text before
			/// the first call.
			/// </summary>
			private void OnUndo( Object sender, EventArgs e) {
				String s = this.comboBox.Text;
				this.comboBox.Text = (String)this.Tag;
				this.Tag = (Object)s;
			}

			private void OnToggleRightToLeft(Object sender, EventArgs e) {
				this.comboBox.RightToLeft = this.comboBox.RightToLeft == RightToLeft.Yes ? RightToLeft.No : RightToLeft.Yes;
			}

			private void OnToggleCheck(Object sender,EventArgs e) {
				((App.FileTree.MenuItem)sender).Checked = !((App.FileTree.MenuItem)sender).Checked;
			}

			private void OnInsertSymbol(Object sender, EventArgs e) {
				this.comboBox.Text = this.comboBox.Text.Insert( this.comboBox.SelectionStart, (String)((App.FileTree.MenuItem)sender).Tag );
			}

			private void OnToggleIme(Object sender, EventArgs e) {
				this.comboBox.ImeMode = this.comboBox.ImeMode == ImeMode.NoControl || this.comboBox.ImeMode == ImeMode.Off ? ImeMode.On : ImeMode.NoControl;
			}

			private void OnReconvert(Object sender, EventArgs e) {
				this.comboBox.ImeMode = ImeMode.On;
				ShellUtils.KeyboardSender.SendWinKeyCombo();
			}

			/// <summary>
			/// Clipboard failures are reported through DockHelper with message and stack trace
			/// instead of propagating out of the menu click.
			/// </summary>
			private void CopyToClipboard(string s) {
				try {
					Clipboard.SetText( s );
				}
				catch(Exception x) {
					DockHelper.ShowMainFormWithText( true, StringTable.GetString6262() + x.Message );
					DockHelper.ShowMainFormWithText( false, x.StackTrace );
				}
			}

		}

		/// <summary>
		/// Edit context menu for a NumericUpDown. Editing goes to the inner TextBox found at
		/// construction, while right-to-left and IME state are read from and set on the
		/// NumericUpDown itself.
		/// </summary>
		public class NumericUpDownContextMenu : App.FileTree.ContextMenu {
			App.FileTree.MenuItem undoItem=null;
			App.FileTree.MenuItem cutItem=null;
			App.FileTree.MenuItem copyItem=null;
			App.FileTree.MenuItem pasteItem=null;
			App.FileTree.MenuItem deleteItem=null;
			App.FileTree.MenuItem selectAllItem=null;
			App.FileTree.MenuItem rightToLeftItem=null;
			App.FileTree.MenuItem controlCharItem=null;
			App.FileTree.MenuItem symbolItem=null;
			App.FileTree.MenuItem imeItem=null;
			App.FileTree.MenuItem reconvertItem=null;
			NumericUpDown numericUpDown = null;
			TextBox editBox = null;

			public NumericUpDownContextMenu(NumericUpDown numericUpDown, bool f_rtl) : base() {
				this.numericUpDown = numericUpDown;
				this.RenderMode = f_rtl ? ToolStripRenderMode.ManagerRenderMode : ToolStripRenderMode.Professional;
				this.Tag = (Object)StringTable.GetString0();
				this.Items.Add( this.undoItem = new App.FileTree.MenuItem( StringTable.yV(), null, new EventHandler( this.OnUndo ),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.cutItem = new App.FileTree.MenuItem( StringTable.yX(), null, new EventHandler( this.OnCut ),f_rtl ) );
				this.Items.Add( this.copyItem = new App.FileTree.MenuItem( StringTable.RC(), null, new EventHandler( this.OnCopy ),f_rtl ) );
				this.Items.Add( this.pasteItem = new App.FileTree.MenuItem( StringTable.CachedString1112(), null, new EventHandler( this.OnPaste ),f_rtl ) );
				this.Items.Add( this.deleteItem = new App.FileTree.MenuItem( StringTable.LX(), null, new EventHandler(this.OnDelete ),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.selectAllItem = new App.FileTree.MenuItem( StringTable.GetString6255(), null, new EventHandler(this.OnSelectAll ),f_rtl ) );
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.rightToLeftItem = new App.FileTree.MenuItem( StringTable.GetString6256(), null, new EventHandler( this.OnToggleRightToLeft ),f_rtl ) );
				this.Items.Add( this.controlCharItem = new App.FileTree.MenuItem( StringTable.GetString6257(), null, new EventHandler( this.OnToggleCheck ),f_rtl ) );
				this.Items.Add( this.symbolItem = new App.FileTree.MenuItem( StringTable.GetString6258(), null, new EventHandler( this.OnInsertSymbol ),f_rtl ) );
				this.symbolItem.DropDown = new ShellUtils.SymbolInsertMenu(new EventHandler( this.OnInsertSymbol ),f_rtl ) .Menu;
				this.Items.Add( new ToolStripSeparator() );
				this.Items.Add( this.imeItem = new App.FileTree.MenuItem( StringTable.GetString6259(), null, new EventHandler( this.OnToggleIme ),f_rtl ) );
				this.Items.Add( this.reconvertItem = new App.FileTree.MenuItem( StringTable.GetString6260(), null, new EventHandler(this.OnReconvert ),f_rtl ) );
				this.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpening);
				// Takes the second child control as the edit box; the cast throws if that child is
				// not a TextBox.
				this.editBox = (TextBox)this.numericUpDown.Controls[1];
			}

			public void OnOpening (object sender, System.ComponentModel.CancelEventArgs e) {
				// Opening is cancelled when no edit box was stored, so no item state is read from
				// a null field.
				if(this.editBox == null) {
					e.Cancel = true;
					return;
				}
				((App.FileTree.ContextMenu)sender).RightToLeft = RightToLeft.No;
				this.undoItem.Enabled = this.editBox.CanUndo;
				this.cutItem.Enabled = this.copyItem.Enabled = this.deleteItem.Enabled = this.editBox.SelectedText.Length != 0;
				this.pasteItem.Enabled = Clipboard.ContainsText();
				this.selectAllItem.Enabled = !(this.editBox.Text.Length == this.editBox.SelectedText.Length);
				this.rightToLeftItem.Checked = numericUpDown.RightToLeft == RightToLeft.Yes;
				this.controlCharItem.Enabled = this.symbolItem.Enabled = false;
				this.imeItem.Text = this.numericUpDown.ImeMode == ImeMode.NoControl || this.numericUpDown.ImeMode == ImeMode.Off ? StringTable.GetString6259() : StringTable.GetString6261();
				this.reconvertItem.Enabled = this.numericUpDown.ImeMode != ImeMode.On && this.numericUpDown.ImeMode != ImeMode.OnHalf && this.editBox.SelectedText.Length != 0;
			}

			private void OnPaste (object sender, EventArgs e) {
				this.editBox.Paste();
			}

			private void OnCopy (object sender, EventArgs e) {
				this.editBox.Copy();
			}

			private void OnCut(object sender, EventArgs e) {
				this.editBox.Cut();
			}

			private void OnSelectAll(object sender, EventArgs e) {
				this.editBox.SelectAll();
			}

			private void OnDelete(object sender, EventArgs e) {
				this.editBox.Paste(StringTable.GetString0()); 
			}

			private void OnUndo(object sender, EventArgs e) {
				this.editBox.Undo();
			}

			private void OnToggleRightToLeft(object sender, EventArgs e) {
				this.numericUpDown.RightToLeft = this.numericUpDown.RightToLeft == RightToLeft.Yes ? RightToLeft.No : RightToLeft.Yes;
			}

			private void OnToggleCheck (object sender,EventArgs e) {
				((App.FileTree.MenuItem)sender).Checked = !((App.FileTree.MenuItem)sender).Checked;
			}

			private void OnInsertSymbol (object sender, EventArgs e) {
				// The symbol text is typed into the focused control through SendKeys.Send, which
				// treats characters such as + ^ % ~ and braces in Tag as key codes.
				System.Windows.Forms.SendKeys.Send((String)((App.FileTree.MenuItem)sender).Tag);
			}

			private void OnToggleIme (object sender, EventArgs e) {
				this.numericUpDown.ImeMode = this.numericUpDown.ImeMode == ImeMode.NoControl || this.numericUpDown.ImeMode == ImeMode.Off ? ImeMode.On : ImeMode.NoControl;
			}

			private void OnReconvert (object sender, EventArgs e) {
				this.numericUpDown.ImeMode = ImeMode.On;
				ShellUtils.KeyboardSender.SendWinKeyCombo();
			}
		}

		/// <summary>
		/// Builds a dropdown of symbol items from three parallel arrays: the captions, the shortcut
		/// text shown beside each item, and the text stored in Tag for the click handler to insert.
		/// Callers attach the Menu field as a DropDown.
		/// </summary>
		public class SymbolInsertMenu : App.FileTree.ContextMenu {
			public App.FileTree.ContextMenu Menu = new App.FileTree.ContextMenu();
			String[] captions = 
			{   StringTable.GetString6263(),
				StringTable.GetString6264(),
				StringTable.GetString6265(),
				StringTable.GetString6266(),
				StringTable.GetString6267(),
				StringTable.GetString6268(),
				StringTable.GetString6269(),
				StringTable.GetString6270(),
				StringTable.GetString6271(),
				StringTable.GetString6272(),
				StringTable.GetString6273(),
				StringTable.GetString6274(),
				StringTable.GetString6275(),
				StringTable.GetString6276(),
				StringTable.GetString6277(),
				StringTable.BIT(),
				StringTable.GetString6279(),
			};
			String[] shortcutTexts = 
			{   StringTable.GetString6280(),
				StringTable.GetString6281(),
				StringTable.GetString6282(),
				StringTable.GetString6283(),
				StringTable.GetString6284(),
				StringTable.GetString6285(),
				StringTable.GetString6286(),
				StringTable.GetString6287(),
				StringTable.GetString6288(),
				StringTable.GetString6289(),
				StringTable.GetString6290(),
				StringTable.GetString6291(),
				StringTable.GetString6292(),
				StringTable.GetString6293(),
				StringTable.GetString6294(),
				StringTable.GetString6295(),
				StringTable.GetString6296(),
			};
			String[] insertTexts = 
			{   StringTable.GetString6297(),
				StringTable.GetString6298(),
				StringTable.GetString6299(),
				StringTable.GetString6300(),
				StringTable.GetString6301(),
				StringTable.GetString6302(),
				StringTable.GetString6303(),
				StringTable.GetString6304(),
				StringTable.GetString6305(),
				StringTable.GetString6306(),
				StringTable.GetString6307(),
				StringTable.GetString6308(),
				StringTable.GetString6309(),
				StringTable.GetString6310(),
				StringTable.GetString6311(),
				StringTable.GetString6312(),
				StringTable.GetString6313(),
			};

			public SymbolInsertMenu (EventHandler eventEncoding,bool f_rtl) {
				// The loop runs over captions.Length, so shortcutTexts and insertTexts need at
				// least as many entries; all three arrays hold 17 here.
				for(int i = 0; i < captions.Length; i++) {
					App.FileTree.MenuItem mi = new App.FileTree.MenuItem(this.captions[i],f_rtl) { Tag = (Object)this.insertTexts[i], ShortcutKeyDisplayString = this.shortcutTexts[i] };
					// Every item shares the one handler passed in, and the handler tells items
					// apart by sender.Tag.
					mi.Click += eventEncoding;
					this.Menu.Items.Add( mi );
				}
			}
		}
		#endregion // Menu
		
		#region Render
		/// <summary>
		/// Professional renderer with flat colours. The strip background is light gray; buttons are
		/// salmon when pressed or checked, aquamarine when hovered and silver otherwise.
		/// </summary>
		public class PastelRenderer : System.Windows.Forms.ToolStripProfessionalRenderer {
			protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) {
				SolidBrush brush = new SolidBrush(Color.LightGray);
				e.Graphics.FillRectangle(brush, e.AffectedBounds);
				brush.Dispose();
			}

			protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) {
				ToolStripButton button = (ToolStripButton) e.Item ;
				SolidBrush brush;
				// Pressed or Checked is tested first, so a checked button keeps the salmon colour
				// even while hovered.
				if( button.Pressed || button.Checked ) {
					brush = new SolidBrush( Color.LightSalmon ) ;
				}
				else if( button.Selected ) {
					brush = new SolidBrush( Color.Aquamarine ) ;
				}
				else {
					brush = new SolidBrush( Color.Silver ) ;
				}
				e.Graphics.FillRectangle(brush, button.ContentRectangle) ;
				brush.Dispose();
			}
		}
		#endregion // Render
		#region System Functions
		/// <summary>
		/// String-keyed settings table backed by a Hashtable. Typed getters take a default that is
		/// returned for a missing key and otherwise convert the stored object with Convert.
		/// LoadFromFile and SaveToFile persist the whole table with BinaryFormatter, and
		/// TableBinder limits loading to a short list of core types.
		/// </summary>
		[DefaultMember("Item")]
		public class KeyValueStore {
			public Hashtable Table = new Hashtable();
			public KeyValueStore () {}

			/// <summary>
			/// A missing key gives StringTable.GetString0(); the cast throws if the stored value is
			/// not a string.
			/// </summary>
			public string GetValue3(String s) {
				if(Table.Contains(s))
					return (String)this.Table[s];
				return StringTable.GetString0();
			}
	
			public void Clear() {
				this.Table.Clear();
			}
	
			public bool ContainsKey(String s) {
				return this.Table.Contains(s);
			}
	
			/// <summary>
			/// Overwrites or adds, so unlike Hashtable.Add a repeated key is not an error.
			/// </summary>
			public void SetValue(String ss,String s) {
				if(Table.ContainsKey(ss))
					this.Table[ss] = s;
				else
					this.Table.Add(ss,s);
			}
	
			/// <summary>
			/// Stores s[ia] to s[X-1] under keys made of ss plus the index; ss "item" with ia 0 and
			/// X 2 gives "item0" and "item1". It uses Hashtable.Add, which throws when such a key
			/// already exists.
			/// </summary>
			public void AddIndexedValues(String ss,String[] s,int ia,int X) {
				for(int i = ia; i < X; i++)
					this.Table.Add((Object) (ss + i.ToString()),(Object)s[i]);
			}
	
			/// <summary>
			/// Plain indexer read, so a missing key gives null rather than default text.
			/// </summary>
			public string GetValue2(String s) {
				return (String)this.Table[s];
			}
	
			public string GetValueOrDefault(String s,String ia) {
				if(this.Table.Contains(s))
					ia = (String)this.Table[s];
				return ia;
			}
	
			/// <summary>
			/// Inverse of AddIndexedValues with the same key pattern. It writes
			/// StringTable.GetString0() where a key is missing and returns X, not the number of
			/// keys found.
			/// </summary>
			public int GetIndexedValues(String ss,String[] s,int ia,int X) {
				for(int i = ia; i < X; i++)
					if(this.Table.Contains((Object) (ss + i.ToString())))
						s[i] = (String)this.Table[ss + i.ToString()];
					else
						s[i] = StringTable.GetString0();
				return X;
			}
	
			/// <summary>
			/// Each numeric getter converts with the matching Convert method, so a stored string
			/// such as "42" and a boxed number both work. A value that does not convert throws.
			/// </summary>
			public int GetInt(String s,int ia) {
				if(this.Table.Contains(s))
					ia = Convert.ToInt32(this.Table[s]);
				return ia;
			}
			
			public uint GetUInt(String s,uint ia) {
				if(this.Table.Contains(s))
					ia = Convert.ToUInt32(this.Table[s]);
				return ia;
			}
	
			public long GetLong(String s,long ia) {
				if(this.Table.ContainsKey(s))
					ia = Convert.ToInt64(this.Table[s]);
				return ia;
			}
	
			public ulong GetULong(String s,ulong ia) {
				if(this.Table.ContainsKey(s))
					ia = Convert.ToUInt64(this.Table[s]);
				return ia;
			}
	
			public decimal GetDecimal(String s,decimal ia) {
				if(this.Table.Contains(s))
					ia = Convert.ToDecimal(this.Table[s]);
				return ia;
			}
			
			public float GetFloat(String s,float ia) {
				if(this.Table.Contains(s))
					ia = Convert.ToSingle(this.Table[s]);
				return ia;
			}
	
			/// <summary>
			/// Booleans are kept as integers: any non-zero value reads as true, and a stored text
			/// such as "True" fails the Int32 conversion.
			/// </summary>
			public bool GetBool(String s,bool ia) {
				if(this.Table.Contains(s))
					ia = Convert.ToInt32(this.Table[s]) != 0;
				return ia;
			}
	
			/// <summary>
			/// Dates are stored as strings and parsed with the current culture.
			/// </summary>
			public DateTime GetDateTime(String s,DateTime ia) {
				if(this.Table.Contains(s))
					ia = DateTime.Parse((String)this.Table[s]);
				return ia;
			}
	
			/// <summary>
			/// Colours are stored as their 32-bit ARGB integer.
			/// </summary>
			public Color GetColor(String s,Color ia) {
				if(this.Table.Contains(s))
					ia = Color.FromArgb(Convert.ToInt32(this.Table[s]));
				return ia;
			}
	
			/// <summary>
			/// A missing file returns false and leaves Table unchanged. On success Table is
			/// replaced, not merged. A stream containing a type outside TableBinder's list makes
			/// Deserialize throw SerializationException, which reaches the caller.
			/// </summary>
			public bool LoadFromFile(String s) {
				if(File.Exists(s)) {
					FileStream fm = new FileStream(s, FileMode.Open, FileAccess.Read);
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter fb =
							new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					fb.Binder = new TableBinder();
					Table = (Hashtable)fb.Deserialize(fm);
					fm.Close();
					return true;
				}
				return false;
			}
			
			/// <summary>
			/// Creates or truncates the file and writes the whole table. It returns true whenever
			/// no exception is thrown; exceptions reach the caller.
			/// </summary>
			public bool SaveToFile(String s) {
				FileStream fm = new FileStream(s, FileMode.Create, FileAccess.Write);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter fb = 
									new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				fb.Serialize(fm, Table);
				fm.Close();
				return true;
			}

			// Only the types a stored settings table consists of may be read back.
			private sealed class TableBinder : SerializationBinder {
				/// <summary>
				/// Resolves only the listed type names, and only from an assembly whose name starts
				/// with mscorlib. Anything else throws and stops Deserialize, so storing a value of
				/// another type in Table needs a new case here, or the saved file will no longer
				/// load.
				/// </summary>
				public override Type BindToType(string assemblyName, string typeName) {
					if(assemblyName != null && assemblyName.StartsWith("mscorlib", StringComparison.Ordinal)) {
						switch(typeName) {
							case "System.Collections.Hashtable":
							case "System.Collections.IComparer":
							case "System.Collections.IHashCodeProvider":
							case "System.Collections.IEqualityComparer":
							case "System.String":
							case "System.Object":
							case "System.Int32":
							case "System.Single":
								return Type.GetType(typeName);
						}
					}
					throw new SerializationException(typeName);
				}
			}
		}

		/// <summary>
		/// Both methods manage network connections. WriteSetting connects the remote name s through
		/// WNetAddConnection2 with X1 and X2 as the credential arguments; ReadIntSetting cancels
		/// the connection to s through WNetCancelConnection2 with force set. Each returns the API
		/// result, 0 meaning success, and reports exceptions through DockHelper, returning 0 in
		/// that case too.
		/// </summary>
		public class IniFile {
			public int WriteSetting(string s, string X1, string X2) {
				var r = 0;
				try {
					// Type 1 in the resource description is RESOURCETYPE_DISK, and the remote name
					// is the only address given.
					global::App.Dialogs.NativeMethods.NetResource s8 = new global::App.Dialogs.NativeMethods.NetResource() { Scope = 0, Type = 1, DisplayType = 0, Usage = 0, LocalName = StringTable.GetString0(), RemoteName = s, Provider = StringTable.GetString0() };
					r = global::App.Dialogs.NativeMethods.WNetAddConnection2(ref s8, X1, X2, 0);
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true, StringTable.GetString6314() + e.Message);
					DockHelper.ShowMainFormWithText(false, e.StackTrace);
				}
				return r;
			}

			public int ReadIntSetting(string s) {
				var r = 0;
				try {
					r = global::App.Dialogs.NativeMethods.WNetCancelConnection2(s, 0, true);
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true, StringTable.GetString6315() + e.Message);
					DockHelper.ShowMainFormWithText(false, e.StackTrace);
				}
				return r;
			}
		}

		/// <summary>
		/// Compares by current-culture lowercase, and GetHashCode folds the same way so equal
		/// strings hash equally, as Dictionary and HashSet require. A null argument throws.
		/// </summary>
		public class CaseInsensitiveComparer : IEqualityComparer<string> {
			public bool Equals(string a, string ss) {
				return a.ToLower() == ss.ToLower();
			}

			public int GetHashCode(string s) {
				return s.ToLower().GetHashCode();
			}
		}
		// ------------------------------
		// ListView で列毎に並び順を保存
		// ------------------------------
		public class ListViewColumnSorter : IComparer {
			/// <summary>
			/// IComparer for a ListView: it compares the sub-item text in SortColumn according to a
			/// SortKind, then applies SortOrder. SetSortEnabled stores SortEnabled as 0 or 1.
			/// </summary>
			public int SortEnabled;
			public int SortColumn;
			public System.Windows.Forms.SortOrder SortOrder;
			public enum SortKind {Text=0,Integer=1,DateTime=2,Time=3,Custom=4,PaddedText=5,TextIgnoreCase=6,OrdinalIgnoreCase=7}
			public SortKind SortType;
			/// <summary>
			/// When set and long enough, ColumnTypes overrides SortType for the current column on
			/// each Compare call, and the chosen kind is written back into SortType.
			/// </summary>
			public SortKind[] ColumnTypes;

			public void SetSortEnabled(int value) {
				SortEnabled = value != 0 ? 1 : 0;
			}

			public int GetSortEnabled() {
				return SortEnabled;
			}

			/// <summary>
			/// Selecting the same column again flips Ascending and Descending; a different column
			/// keeps the current order. An order of None stays None.
			/// </summary>
			public void SortByColumn(int value) {
				if(this.SortColumn == value) {
					if(this.SortOrder == System.Windows.Forms.SortOrder.Ascending)
						this.SortOrder = System.Windows.Forms.SortOrder.Descending;
					else if(this.SortOrder == System.Windows.Forms.SortOrder.Descending)
						this.SortOrder = System.Windows.Forms.SortOrder.Ascending;
				}
				this.SortColumn = value;
			}

			public int GetSortColumnIndex() {
				return this.SortColumn;
			}

			public void SetSortColumn(int value) {
				this.SortColumn = value;
			}

			public int GetSortColumn() {
				return this.SortColumn;
			}

			public void SetSortOrder(System.Windows.Forms.SortOrder value) {
				this.SortOrder = value;
			}

			public System.Windows.Forms.SortOrder GetSortOrder() {
				return this.SortOrder;
			}

			public void SetSortType(SortKind value) {
				this.SortType = value;
			}

			public SortKind GetSortType() {
				return this.SortType;
			}

			public void SetColumnTypes(SortKind[] value) {
				this.ColumnTypes = value;
			}

			public SortKind[] GetColumnTypes() {
				return this.ColumnTypes;
			}
			public string[] ColumnKeys = 
			{	StringTable.EG(),
				StringTable.oQ(),
			};
			/// <summary>
			/// iFilesystemType goes into SortEnabled as given, without the 0-or-1 mapping that
			/// SetSortEnabled applies.
			/// </summary>
			public ListViewColumnSorter(int iFilesystemType, int iSortCol, System.Windows.Forms.SortOrder sortOrder, SortKind bType) {
				this.SortEnabled = iFilesystemType;
				this.SortColumn = iSortCol;
				this.SortOrder = sortOrder;
				this.SortType = bType;
			}
			public ListViewColumnSorter() {
				this.SortEnabled = 0;
				this.SortColumn = 0;
				this.SortOrder = System.Windows.Forms.SortOrder.Ascending;
				this.SortType = SortKind.Text;
			}

			public string ReverseString(string s) {
				var x = s.ToCharArray();
				Array.Reverse(x);
				return new String(x);
			}
			/// <summary>
			/// Returns the leading part of src that matches key under cmp, stopping at the first
			/// mismatch. For example, key "abcx" and src "abd" give "ab". A mismatch on the first
			/// character gives the fallback text; a key matched to its end gives the whole match.
			/// </summary>
			public string GetCommonPrefix(string key, string src, StringComparison cmp) {
				// IndexOf must find the prefix at 0 within the first j characters of src, and the
				// result is cut from src, not from key. Example: key "ab" and src "Ab" under
				// OrdinalIgnoreCase give "Ab". An empty key breaks out on j = 1.
				for(int j = 1; j <= key.Length + 1; j++) {
					if(j > key.Length || j > src.Length || src.IndexOf(key.Substring(0, j), 0, j, cmp) != 0) {
						if(j <= 1)
							break;
						return src.Substring(0, j - 1);
					}
				}
				return StringTable.GetString0();
			}

			/// <summary>
			/// Text is parsed on every comparison, so Integer and DateTime columns throw on text
			/// that does not parse. The Time and Custom kinds are not handled in the switch and
			/// compare as equal.
			/// </summary>
			public int Compare(Object x, Object y) {
				int re = 0;
				ListViewItem lx = (ListViewItem)x;
				ListViewItem ly = (ListViewItem)y;
				if(this.ColumnTypes != null && this.ColumnTypes.Length > this.SortColumn)
					this.SortType = this.ColumnTypes[this.SortColumn];
				switch(this.SortType) {
					case SortKind.Integer:
						// Integer columns compare by difference: "10" against "9" gives 1, so 10
						// sorts after 9, unlike plain text ordering.
						re = (int.Parse(lx.SubItems[this.SortColumn].Text) - int.Parse(ly.SubItems[this.SortColumn].Text));
						break;
					case SortKind.DateTime:
						re = System.DateTime.Compare(System.DateTime.Parse(lx.SubItems[this.SortColumn].Text), System.DateTime.Parse(ly.SubItems[this.SortColumn].Text));
						break;
					case SortKind.TextIgnoreCase:
						re = string.Compare(lx.SubItems[this.SortColumn].Text, ly.SubItems[this.SortColumn].Text, true);
						break;
					case SortKind.Text:
						re = string.Compare(lx.SubItems[this.SortColumn].Text, ly.SubItems[this.SortColumn].Text);
						break;
					case SortKind.OrdinalIgnoreCase:
						re = string.Compare(lx.SubItems[this.SortColumn].Text, ly.SubItems[this.SortColumn].Text, StringComparison.OrdinalIgnoreCase);
						break;
					case SortKind.PaddedText:
						// Left-pads both texts to 15 characters, so texts of different length are
						// compared position by position after the padding.
						re = string.Compare(lx.SubItems[this.SortColumn].Text.PadLeft(15, ' '), ly.SubItems[this.SortColumn].Text.PadLeft(15, ' '));
						break;
				}
				// Descending negates the result; None makes every pair equal.
				if(this.SortOrder == System.Windows.Forms.SortOrder.Descending)
					re = -re;
				else if(this.SortOrder == System.Windows.Forms.SortOrder.None)
					re = 0;

				return (re);
			}
		}

		public const int WindowsErrorLimit = 10032;
		public const int MaxWaitMilliseconds = 1000;
		public const int StateIdle = 0;
		public const int StateBusy = 1;
		public const int StateReady = 2;
		public const int StatePending = 3;
		public const int StateFailed = 4;
		public const int StateClosed = 5;

		/// <summary>
		/// Unicode strings with an exact entry-point name, so no A or W suffix is searched.
		/// </summary>
		[DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);

		/// <summary>
		/// The class argument is declared as TokenInfoClass, so the enum goes to the API as its
		/// integer value.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError=true)]
		public static extern bool GetTokenInformation(IntPtr TokenHandle, TokenInfoClass TokenInformationClass, IntPtr TokenInformation, uint TokenInformationLength, out uint ReturnLength);

		/// <summary>
		/// Opens topic ia in help file s when the file exists. Otherwise, or if Help.ShowHelp
		/// throws, it shows an error MessageDialog naming the file, with a different trailing text
		/// for the two cases.
		/// </summary>
		public static void ShowFileHelp(string s, int ia) {
			try {
				if(File.Exists(s)) {
					Help.ShowHelp(new Control(), s, HelpNavigator.TopicId, ia.ToString());
				}
				else {
					MessageDialog mp = new MessageDialog(StringTable.aTU() + Path.GetFileName(s) + StringTable.aTu(),StringTable.GetString0(),StringTable.FQ(),null,SystemIcons.Error,3,DialogResult.None,DialogResult.None,DialogResult.OK);
					mp.ShowDialog();
					mp.Dispose();
				}
			}
			catch {
				MessageDialog mp = new MessageDialog(StringTable.aTU()+Path.GetFileName(s) + StringTable.aTV(),StringTable.GetString0(),StringTable.FQ(),null,SystemIcons.Error,3,DialogResult.None,DialogResult.None,DialogResult.OK);
				mp.ShowDialog();
				mp.Dispose();
			}
		}

		/// <summary>
		/// Reads the current window style and ORs in the tree-view no-tooltips bit, keeping every
		/// other style bit. It then turns off node tooltips in the managed property as well.
		/// </summary>
		public static void HideTreeTooltips(TreeView treeView) {
			uint uiStyle = global::App.Dialogs.NativeMethods.GetWindowLong(treeView.Handle, -16);                  // GWL_STYLE
			unchecked {
				uiStyle = uiStyle | 0x0080 /* TVS_NOTOOLTIPS */;
			}
			global::App.Dialogs.NativeMethods.SetWindowLong(treeView.Handle, -16, uiStyle);
			treeView.ShowNodeToolTips = false;
		}

		public static bool IsAdministrator() {															// Is current user in Administrators group?
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}
		
		/// <summary>
		/// On NT platforms this is the OS major version; any other platform reports 10.
		/// </summary>
		public static int GetWindowsMajorVersion() {
			OperatingSystem os = Environment.OSVersion;
			return (os.Platform == PlatformID.Win32NT) ? os.Version.Major : 10;
		}

		/// <summary>
		/// Build 22000 or later on major version 10 is reported as 110 plus minor, because major *
		/// 10 + minor alone would give 100 for both. Non-NT platforms return 100.
		/// </summary>
		public static int GetWindowsVersionNumber() {	// XP=51, Vista=60, 7=61, 8=62, 8.1=63, 10=100, 11=110
			OperatingSystem os = Environment.OSVersion;
			if(os.Platform == PlatformID.Win32NT) {
				if(os.Version.Major == 10 && os.Version.Build >= 22000)
					return 110 + os.Version.Minor;
				return os.Version.Major * 10 + os.Version.Minor;
			}
			return 100;
		}

		/// <summary>
		/// Before NT 6 it returns Default without querying. Otherwise it allocates an Int32 buffer,
		/// asks GetTokenInformation for the current token's elevation type and casts the value read
		/// back; a failed call leaves Default. The buffer is freed in finally whether the call
		/// succeeds or throws.
		/// </summary>
		public static ElevationLevel GetElevationType() {	// ユーザーアカウント制御（UAC）に関するユーザーの選択 
			ElevationLevel ret = ElevationLevel.Default;
			if(
				Environment.OSVersion.Platform != PlatformID.Win32NT ||
				Environment.OSVersion.Version.Major < 6)
				return ret;
			uint requiredSize = (uint)Marshal.SizeOf( typeof( System.Int32 ) );
			IntPtr elevationResultPtr = Marshal.AllocHGlobal((int)requiredSize);
			try {
				var identity = WindowsIdentity.GetCurrent();
				uint returnedSize;
				var success = GetTokenInformation(identity.Token, TokenInfoClass.ElevationType, elevationResultPtr, requiredSize, out returnedSize);
				if(success)
					ret = (ElevationLevel)Marshal.ReadInt32(elevationResultPtr);				// Read the result back
			}
			finally {
				Marshal.FreeHGlobal(elevationResultPtr);
			}
			return ret;
		}

		/// <summary>
		/// Round-trips s through the encoding named by StringTable.aTv(). UTF-16 bytes are
		/// converted to that encoding and decoded again, so characters it cannot represent come
		/// back as that encoding's replacement.
		/// </summary>
		public static string ConvertToSystemEncoding(string s) {
			Encoding u = Encoding.Unicode;
			byte[] kunikodo = u.GetBytes(s);

			Encoding euc = Encoding.GetEncoding(StringTable.aTv());
			byte[] eucCode = Encoding.Convert(u, euc, kunikodo);

			char[] eucStr = new char[euc.GetCharCount(eucCode, 0, eucCode.Length)];
			euc.GetChars(eucCode, 0, eucCode.Length, eucStr, 0);

			return new string(eucStr);
		}

		/// <summary>
		/// Checks byte-order marks in order: UTF-16 BE; FF FE, which is UTF-32 LE when followed by
		/// two zero bytes and UTF-16 LE otherwise; UTF-8; UTF-32 BE. It returns null when there is
		/// no mark or the array is too short for the next test. A 2- or 3-byte array starting FF FE
		/// counts as UTF-16 LE.
		/// </summary>
		public static Encoding DetectBomEncoding(byte[] y) {
			if(y.Length < 2)
				return null;
			if(y[0] == 0xfe && y[1] == 0xff)					// UTF-16 BE
				return new UnicodeEncoding(true, true);

			if(y[0] == 0xff && y[1] == 0xfe) {					// UTF-16 LE / UTF-32 LE
				if(
						4 <= y.Length && y[2] == 0x00 && y[3] == 0x00)
					return new UTF32Encoding(false,true);
				return new UnicodeEncoding(false,true);
			}
			if(y.Length < 3)
				return null;
			if(y[0] == 0xef && y[1] == 0xbb && y[2] == 0xbf)	// UTF8
				return new UTF8Encoding(true,true);
			if(y.Length < 4)
				return null;
			if(y[0] == 0 && y[1] == 0 && y[2] == 0xfe && y[3] == 0xff)	// UTF32 BE
				return new UTF32Encoding(true, true);
			return null;
		}

		/// <summary>
		/// Guesses among ASCII, ISO-2022-JP (50220), EUC-JP (51932), Shift_JIS (932) and UTF-8 for
		/// text without a BOM. Bytes with no ESC and nothing at or above 0x80, an empty array
		/// included, are ASCII. A JIS escape sequence returns 50220 at once. Otherwise three passes
		/// score multibyte patterns, the strictly highest score wins, and a tie at the top returns
		/// null.
		/// </summary>
		public static Encoding DetectLegacyEncoding(byte[] bytes) {
			int i_MaxByteNum= bytes.Length;
			bool isAscii = true;

			//-------------------------------
			// 	入力がASCIIか
			//-------------------------------
			for(int i = 0 ;i < i_MaxByteNum; ++i) {
				byte bA = bytes[i];

				// ASCII文字外
				if(bA == 0x1b || bA >= 0x80) {
					isAscii = false;
					break;
				}
			}
			if(isAscii)
				return Encoding.ASCII;

			//-------------------------------------
			// 	入力がJISか
			//-------------------------------------
			for(int i = 0 ;i < i_MaxByteNum - 2; ++i) {
				// The loop stops two bytes early so bytes[i+2] stays in range; the four- and
				// six-byte sequences check their own extra bounds.
				byte bA = bytes[i];
				byte bB = bytes[i+1];
				byte bC = bytes[i+2];

				if(bA == 0x1B) {
					if(bB == 0x24 && bC == 0x40) {
						// エンコード指定文字「ESC $ @」
						return Encoding.GetEncoding(50220);
					}else if(bB == 0x24 && bC == 0x42) {
						// エンコード指定文字「ESC $ B」
						return Encoding.GetEncoding(50220);
					}
					if(bB == 0x28 && (bC == 0x42 || bC == 0x4a)) {
						// エンコード指定文字「ESC ( B」「ESC ( J」
						return Encoding.GetEncoding(50220);
					}
					if(bB == 0x28 && bC == 0x49) {
						// エンコード指定文字「ESC ( I」
						return Encoding.GetEncoding(50220);
					}
					if(i < i_MaxByteNum - 3) {

						byte bD = bytes[i + 3];

						if(bB == 0x24 && bC == 0x28 && bD == 0x44) {
							// エンコード指定文字「ESC $ ( D」
							return Encoding.GetEncoding(50220);
						}
						if(
								i < i_MaxByteNum - 5 &&
								bB == 0x26 && bC == 0x40 &&
								bD == 0x1b &&
								bytes[i + 4] == 0x24 && bytes[i + 5] == 0x42) {

								// エンコード指定文字「ESC & @ ESC $ B」
								return Encoding.GetEncoding(50220);
						}
					}
				}
			}

			//---------------------------------------
			// 	入力がJIS以外か
			//---------------------------------------
			int ShiftJIS   = 0;
			int euc        = 0;
			int Utf8       = 0;
			// 	入力がShift-JISか
			for(int i = 0 ;i < i_MaxByteNum - 1; ++i) {
				byte bA = bytes[i];
				byte bB = bytes[i+1];
				// A lead byte 0x81-0x9F or 0xE0-0xFC followed by a trail byte 0x40-0x7E or
				// 0x80-0xFC adds 2, and the trail byte is skipped. Example: 0x82 0xA0 scores 2.
				if((
						(bA >= 0x81 && bA <= 0x9F) ||
						(bA >= 0xE0 && bA <= 0xFC)) &&
					(
						(bB >= 0x40 && bB <= 0x7E) ||
						(bB >= 0x80 && bB <= 0xFC))
				) {
					ShiftJIS += 2;
					 ++i;
				}
			}
			// 	入力がEUCか
			for(int i = 0 ;i < i_MaxByteNum - 1; ++i) {
				byte bA = bytes[i];
				byte bB = bytes[i+1];
				// Two bytes in 0xA1-0xFE, or 0x8E followed by 0xA1-0xDF, score 2. 0x8F followed by
				// two bytes in 0xA1-0xFE scores 3.
				if(	(( 0xA1 <= bA) && (bA <= 0xFE)
						&& ( 0xA1 <= bB) && (bB <= 0xFE))|| (0x8E == bA && ( 0xA1 <= bB) && (bB <= 0xDF))
				) {
					// 2byte code
					euc+=2;
					 ++i;
				}
				else if(i < i_MaxByteNum - 2) {
					byte bC = bytes[i+2];
					if(		(0x8F == bA)
							&& (0xA1 <= bB) && (bB <= 0xFE)
							&& (0xA1 <= bC) && (bC <= 0xFE)) {
						// 3byte code
						euc+=3;
						i+=2;
					}
				}
			}
			// 	入力がUTF-8か
			for(int i = 0 ;i < i_MaxByteNum - 1; ++i) {
				byte bA = bytes[i];
				byte bB = bytes[i+1];
				// Scores 2-byte sequences (lead 0xC0-0xDF) and 3-byte sequences (lead 0xE0-0xEF)
				// whose continuation bytes lie in 0x80-0xBF; 4-byte sequences are not scored.
				// Example: E3 81 82 scores 3 here, 2 in the Shift_JIS pass and 0 for EUC, so UTF-8
				// wins.
				if((	0xC0 <= bA && bA <= 0xDF) && (0x80 <= bB && bB <= 0xBF)) {
					// 2byte code
					Utf8+=2;
					 ++i;
				}
				else if(i < i_MaxByteNum - 2) {
					byte bC = bytes[i+2];
					if(
							(0xE0 <= bA && bA <= 0xEF) && (0x80 <= bB && bB <= 0xBF) && (0x80 <= bC && bC <= 0xBF)) {
						// 3byte code
						Utf8+=3;
						i+=2;
					}
				}
			}
			// EUC
			if(euc > ShiftJIS && euc > Utf8)
				return Encoding.GetEncoding(51932);

			// Shift_JIS
			if(ShiftJIS > euc && ShiftJIS > Utf8)
				return Encoding.GetEncoding(932);

			// UTF-8
			if(Utf8 > euc && Utf8 > ShiftJIS)
				return Encoding.UTF8;

			// to convert nothing
			return null;
		}

		/// <summary>
		/// Divides by digitNum at least once, then keeps dividing while the value is still at least
		/// digitNum, stopping after larghezza steps. i counts the divisions and picks the unit
		/// label. Example: 1536 with digitNum 1024 gives 1.5 and i = 1. A non-zero result below 1
		/// is raised to 1, so 500 shows as 1 in that unit. An i beyond the table takes
		/// StringTable.fj().
		/// </summary>
		public string FormatByteSize(float value, int digitNum, String format, int larghezza) {
			String[] Unit = {StringTable.GetString0(),StringTable.GetString42(),StringTable.GetString44(),StringTable.GetString46(),StringTable.fg(),StringTable.fH(),
					StringTable.fh(),StringTable.fI(),StringTable.fi()};
			int i = 0;
			while(true) {
				value = value / digitNum;
				i++;
				if (value < digitNum) break;
				if (i == larghezza ) break;
			}
			if ((value != 0 ) && (value < 1)) value = 1;

			return String.Format(StringTable.fJ(), value.ToString(format), i < Unit.Length ? Unit[i] : StringTable.fj());
		}

		/// <summary>
		/// Opens key s under HKEY_CLASSES_ROOT, reads its default value as the name of a second
		/// key, and returns that key's default value. A missing key or default value, or any
		/// exception, gives s without its first character followed by StringTable.fK(). When s
		/// equals StringTable.GetString0(), that text is returned unchanged.
		/// </summary>
		public static String GetRegisteredFileType(String s) {															// ファイルタイプの情報
			if(s != StringTable.GetString0()) {
				try {
					using(Microsoft.Win32.RegistryKey regInfo = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(s)) {
						if(regInfo == null)
							return (s.Substring(1) + StringTable.fK());
						string fileType = StringTable.GetString0();
						if((fileType = (String)regInfo.GetValue(StringTable.GetString0())) == null)
							return (s.Substring(1) + StringTable.fK());
						// If the second key is missing, OpenSubKey returns null; the exception
						// that follows goes to the catch and gives the same fallback text.
						return ((String)Microsoft.Win32.Registry.ClassesRoot.
									OpenSubKey(fileType).GetValue(StringTable.GetString0()));
					}
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true, StringTable.aTW() + e.Message);
					DockHelper.ShowMainFormWithText(false, e.StackTrace);
					return (s.Substring(1) + StringTable.fK());
				}
			}
			else
				return StringTable.GetString0();
		}

		/// <summary>
		/// Returns true when the measured text is wider than x. y and z give the size of the
		/// scratch bitmap, and y is also the layout width.
		/// </summary>
		public static bool FitsWithinWidth(String s, int x,int y, int z, Font font) {
			return x < MeasureTextWidth(s,y,z,font);
		}
		/// <summary>
		/// Measures on a scratch bitmap of x by y pixels, with x as the layout width. Any failure,
		/// such as a size the Bitmap constructor rejects, returns 0.
		/// </summary>
		public static float MeasureTextWidth(String s, int x, int y, Font font) {
			try {
				using(Bitmap b = new Bitmap(x,y)) {
					using(Graphics g = Graphics.FromImage(b)) {
						StringFormat format  = new StringFormat();
						SizeF size = g.MeasureString(s, font, x, format);
						return size.Width;
					}
				}
			}
			catch {
			}
			return 0;
		}

		/// <summary>
		/// When Path.GetFileName returns StringTable.GetString0(), s with leading and trailing
		/// backslashes trimmed is used instead.
		/// </summary>
		public static string GetFileNameOrRoot(string s) {															// ファイル名のみを得る
			string re;
			if((re = Path.GetFileName(s)) == StringTable.GetString0()) {
				re = s.Trim('\\');
			}
			return re;
		}

		/// <summary>
		/// Splits on backslashes and replaces the middle segment with the StringTable.fS() marker;
		/// if the middle already is the marker, a neighbour is removed instead, so repeated calls
		/// keep shortening. Example: a\b\c\d\e becomes a\b\M\d\e, then a\b\M\e, then a\M\e.
		/// </summary>
		public static string ShortenPathMiddle(String sa) {															// ディレクトリを短く表示
			var li = new List<String>(sa.Split('\\'));
			int ib = li.Count/2;
			if(li[ib] != StringTable.fS())
				li[ib] = StringTable.fS();
			else if(li.Count % 2 == 0 && ib > 1)
				li.RemoveAt(ib-1);
			else if(li.Count % 2 == 1 && ib < li.Count - 2 )
				li.RemoveAt(ib+1);
			var sb = new StringBuilder(li[0]);
			for(var i = 1; i < li.Count;i++)
				sb.Append('\\').Append(li[i]);
			return sb.ToString();
		}

		/// <summary>
		/// Input equal to StringTable.GetString0() is returned as is, and a root gives the null
		/// from GetDirectoryName. Otherwise trailing backslashes are trimmed, and the result is
		/// lowercased when f_lc is set.
		/// </summary>
		public static string GetParentDirectory(String s, bool f_lc) {
			if(s == StringTable.GetString0())
				return s;
			if((s = Path.GetDirectoryName(s)) != null) {
				s = s.TrimEnd('\\');
				if(f_lc)
					s = s.ToLower();
			}
			return s;
		}

		/// <summary>
		/// Like GetFileNameOrRoot, but the fallback is f unchanged.
		/// </summary>
		public static string GetFileNameSafe(string f) {
			string re;
			if((re = Path.GetFileName(f)) == StringTable.GetString0())
				re = f;
			return re;
		}

		/// <summary>
		/// Turns the null that GetDirectoryName gives for a root or a null input into
		/// StringTable.GetString0().
		/// </summary>
		public static string GetDirectoryNameSafe(string s) {
			string ret;
			if((ret = Path.GetDirectoryName(s)) == null)
				ret = StringTable.GetString0();
			return ret;
		}

		/// <summary>
		/// Keeps what follows the last ia, skipping only one character from its start; "a\b\c" with
		/// "\" gives "c", but "a::b" with "::" gives ":b". Without a match ss is returned whole.
		/// </summary>
		public static string TrimBeforeLast(string ss, string ia) {
			int il;
			if((il = ss.LastIndexOf(ia)) != -1) {
				ss = ss.Substring(il + 1);
			}
			return ss;
		}

		/// <summary>
		/// Keeps what precedes the last ia. Unlike TrimFromFirst, no match gives
		/// StringTable.GetString0() instead of ss.
		/// </summary>
		public static string TrimFromLast(string ss, string ia) {
			int il;
			if((il = ss.LastIndexOf(ia)) != -1) {
				ss = ss.Substring(0,il);
			}
			else
				ss = StringTable.GetString0();
			return ss;
		}

		/// <summary>
		/// Keeps what precedes the first ia, or all of ss if there is none.
		/// </summary>
		public static string TrimFromFirst(string ss, string ia) {
			int il;
			if((il = ss.IndexOf(ia)) != -1) {
				ss = ss.Substring(0,il);
			}
			return ss;
		}

		/// <summary>
		/// Keeps the text from one character past the first ia's start; ss is returned whole
		/// without a match.
		/// </summary>
		public static string TrimBeforeFirst(string ss, string ia) {
			int il;
			if((il = ss.IndexOf(ia)) != -1) {
				ss = ss.Substring(il + 1);
			}
			return ss;
		}

		/// <summary>
		/// Returns the text after the last ia; when that text equals StringTable.GetString0(), the
		/// text before ia is returned instead. Example: "a\b" with "\" gives "b".
		/// </summary>
		public static string GetLastSegment(string ss, string ia) {
			int il; String ib;
			ib = ss;
			if((il = ss.LastIndexOf(ia)) != -1) {
				if((ib = ss.Substring(il + 1)) == StringTable.GetString0())
					ib = ss.Substring(0,il);
			}
			return ib;
		}

		/// <summary>
		/// Joins the short date and the short time after replacing the StringTable.GetString19()
		/// and StringTable.Ft() texts with StringTable.GetString0(). The time part is left-padded
		/// with zeros to at least 4 characters.
		/// </summary>
		public static string FormatShortDateTime(DateTime dateTime) {
			return dateTime.ToShortDateString().Replace(StringTable.GetString19(),StringTable.GetString0()) +
					dateTime.ToShortTimeString().Replace(StringTable.Ft(),StringTable.GetString0()).PadLeft(4,'0');
		}

		/// <summary>
		/// Predicate that accepts every input.
		/// </summary>
		public static bool AcceptAllPaths(string s) {
			return true;
		}

		/// <summary>
		/// Returns StringTable.GetString0() for that same input or when GetFullPath throws. With
		/// f_lc set and a result that has a parent, trailing backslashes are trimmed; f_lc does
		/// nothing else here.
		/// </summary>
		public static string GetFullPathSafe(String s, bool f_lc) {
			try {
				if(s != StringTable.GetString0()) {
					s = Path.GetFullPath(s);
					if(f_lc && Path.GetDirectoryName(s) != null) {
						return (s.TrimEnd('\\'));
					}
					return s;
				}
			}
			catch{}
			return StringTable.GetString0();
		}

		public static bool AcceptAllNames(string s) {
			return true;
		}

		/// <summary>
		/// Splits a yyyymmdd integer into year, month and day joined by StringTable.GetString191().
		/// Example: 12340506 gives 1234, 05 and 06.
		/// </summary>
		public static string FormatDateNumber(int ia ) {
			return (ia / 10000).ToString() + StringTable.GetString191() + (ia / 100 % 100).ToString().PadLeft(2,'0')
					+ StringTable.GetString191() + (ia % 100).ToString().PadLeft(2,'0');
		}

		/// <summary>
		/// Replaces at most iCount matches of sOld from left to right, finding them with cmp and
		/// cmpo; a negative iCount never equals the running count, so it replaces all. Null or
		/// empty input, empty sOld or iCount 0 return sIn unchanged, and a null cmp falls back to
		/// invariant ordinal matching.
		/// </summary>
		public static string ReplaceWithLimit(string sIn, string sOld, string sNew, int iCount, CompareInfo cmp, CompareOptions cmpo) {
			if (sIn == null || sIn.Length == 0 || sOld == null || sOld.Length == 0 || iCount == 0) {
				return sIn;
			}
			if (cmp == null) {
				cmp = CultureInfo.InvariantCulture.CompareInfo;
				cmpo = CompareOptions.Ordinal;
			}
			int iLenIn = sIn.Length;
			int iLenOld = sOld.Length;
			StringBuilder sb = new StringBuilder(iLenIn);
			int iCorrectLocationBlock = 0;
			int iNumberOfReplace = 0;
			do {
				// Each search starts after the previous match, so matches never overlap and
				// inserted text is not searched again. Example: "aaa" with old "aa", new "b" and
				// count -1 gives "ba".
				int iTargetLocation = cmp.IndexOf(sIn, sOld, iCorrectLocationBlock, cmpo);
				if (iTargetLocation < 0) {
					sb.Append(sIn.Substring(iCorrectLocationBlock));
					break;
				}
				sb.Append(sIn.Substring(iCorrectLocationBlock, iTargetLocation - iCorrectLocationBlock));
				sb.Append(sNew);
				iCorrectLocationBlock = iTargetLocation + iLenOld;
				iNumberOfReplace++;

				if (iNumberOfReplace == iCount) {
					sb.Append(sIn.Substring(iCorrectLocationBlock));
					break;
				}
			} while (iCorrectLocationBlock < iLenIn);
			return sb.ToString();
		}

		/// <summary>
		/// Ordinal overload that ignores case when f_ci is set.
		/// </summary>
		public static string ReplaceWithLimit(string sIn, string sOld, string sNew, int iCount, bool f_ci) {
			return ReplaceWithLimit(sIn, sOld, sNew, iCount, CultureInfo.InvariantCulture.CompareInfo, (f_ci) ? CompareOptions.OrdinalIgnoreCase : CompareOptions.Ordinal);
		}

		public static string ReplaceWithLimit(string sIn, string sOld, string sNew, int iCount) {
			return ReplaceWithLimit(sIn, sOld, sNew, iCount, CultureInfo.InvariantCulture.CompareInfo, CompareOptions.Ordinal);
		}

		/// <summary>
		/// Returns ia - ib when f_ is set, otherwise ib alone.
		/// </summary>
		public static int ChooseDifference(bool f_, int ia, int ib ) {
			return f_ ? ia - ib : ib;
		}

		/// <summary>
		/// Opens a path that runs through nested archives and returns the cache entry of the
		/// innermost one reached. The lowered path is scanned for each StringTable.EC() marker, and
		/// the prefix up to the marker position plus 4 characters becomes a key in li. The first
		/// archive opens from disk; each later one is extracted into memory from the previous
		/// archive, with a password prompt when needed. Any exception returns null.
		/// </summary>
		public static CacheEntry OpenArchiveEntry(string ss, bool f_lc, Dictionary<string, CacheEntry> li, EventHandler<ArchiveEventArgs> ev) {
			var iPtb = 0;
			var iPtbn = 0;
			var bf = true;
			string ssf = StringTable.GetString0();
			string ssr = StringTable.GetString0();
			string ssrio = StringTable.GetString0();
			string ssp = ss;
			CacheEntry fio = null;
			Archive2 ai = null;
			try {
				ssp = ssp.ToLower();
				// The appended StringTable.GetString20() lets a marker at the very end be found.
				// Indexes come from sl but substrings are cut from ssp and ss, so the aTw-to-aTX
				// replacement has to keep lengths equal for them to line up.
				var sl = (ssp + StringTable.GetString20()).Replace(StringTable.aTw(),StringTable.aTX());

				ArchiveSettings ai2 = new ArchiveSettings();
				// The same settings object is passed to every Archive2.A call in this method.
				ai2.A((TextWriter)null);
				ai2.A(Encoding.GetEncoding(932));
				while((iPtbn = sl.IndexOf(StringTable.EC(),iPtb)) != -1) {
					// ssr is the part since the previous marker, ssf the lowered cache key, and
					// ssrio the same prefix in its original case, which is shown in the password
					// dialog.
					ssr = ssp.Substring(iPtb,iPtbn - iPtb + 4);
					ssf = ssp.Substring(0,iPtbn + 4);
					ssrio = ss.Substring(0,iPtbn + 4);
					// A missing key gets a new CacheEntry at once, so even a failed open leaves a
					// slot in li.
					if(li.ContainsKey(ssf))
						fio = li[ssf];
					else
						li.Add(ssf,fio = new CacheEntry());
					if(fio.Archive == null) {
						// bf is true only for the first marker, which is opened directly from the
						// path. Later markers read entry ssr out of the archive opened in the
						// previous step.
						if(bf == true) {
							if(Archive2.a(ssf,false) && (ai = Archive2.A(ssf,ai2)) != null) {
								fio.Archive = ai;
								ai.A(new EventHandler<ArchiveEventArgs>(ev.Invoke));
							}
							else
								ai = null;
						}
						else {
							ArchiveEntry z;
							if((z = ai.I(ssr)) != null) {
								MemoryStream m = new MemoryStream();
								if(z.o()) {
									// The prompt appears only when no password is cached and f_lc
									// is set; an uncached password without f_lc returns null.
									if(fio.Password == StringTable.GetString0()) {
										if(f_lc) {
											String ssk = StringTable.GetString0();
											PasswordDialog mp = new PasswordDialog(true, StringTable.aTx(), ssrio,StringTable.GetString0(),0,true,true,false,null);
											// A cancelled dialog leaves ssk at
											// StringTable.GetString0(), and that value is still
											// passed on.
											if(mp.ShowDialog() == DialogResult.OK)
												ssk = mp.Password;
											mp.Dispose();
											z.bry(m,ssk);
											m.Position = 0;
											if((ai = Archive2.A(m,ai2)) != null) {
												fio.Archive = ai;
												ai.A(new EventHandler<ArchiveEventArgs>(ev.Invoke));
											}
											else
												return null;
										}
										else
											return null;
									}
								}
								else {
									try {
										z.a(m);
										m.Position = 0;
										if((ai = Archive2.A(m,ai2)) != null) {
											fio.Archive = ai;
											ai.A(new EventHandler<ArchiveEventArgs>(ev.Invoke));
										}
										else
											ai = null;
									}
									catch(Exception e) {
										DockHelper.ShowMainFormWithText(true,StringTable.aTY() + e.Message);
										DockHelper.ShowMainFormWithText(false,e.StackTrace);
										ai = null;
									}
								}
							}
							else
								ai = null;
						}
					}
					else
						ai = li[ssf].Archive;

					ai.e(false);
					// Moves past the marker; when that lies beyond the path, the scan ends,
					// otherwise the next marker is searched from there.
					if((iPtb = iPtbn + 5) > ssp.Length)
						break;
					bf = false;
					if(f_lc && ai == null) {
						return null;
					}
				}
			}
			catch {
				return null;
			}
			// The entry for the last key visited.
			return fio;
		}

		/// <summary>
		/// Lowers s before the lookup because OpenArchiveEntry stores lowered keys.
		/// </summary>
		public bool IsCachedArchive(string s, Dictionary<string, CacheEntry> x) {
			s = s.ToLower();
			return x.ContainsKey(s);
		}

		/// <summary>
		/// Cuts ssa 4 characters past the first marker found in ssa itself, in its original case.
		/// The lowered, replaced copy is returned only when there is no marker.
		/// </summary>
		public string GetArchiveKey(string ssa) {
			int iPtb;
			String ssr = (ssa + StringTable.GetString20()).ToLower().Replace(StringTable.aTw(),StringTable.aTX());

			if((iPtb = ssa.IndexOf(StringTable.EC())) != -1)
				ssr = ssa.Substring(0,iPtb + 4);
			return ssr;
		}

		/// <summary>
		/// Finds the marker in the lowered, replaced copy but cuts the original s. No marker gives
		/// StringTable.GetString0().
		/// </summary>
		public string GetArchivePrefix(string s) {
			int iPtb;
			if((iPtb = (s + StringTable.GetString20()).ToLower().Replace(StringTable.aTw(),StringTable.aTX()).IndexOf(StringTable.EC())) != -1)
				return s.Substring(0,iPtb + 4);
			else
				return StringTable.GetString0();
		}

		/// <summary>
		/// Searches for the last StringTable.aTX() occurrence rather than the marker and cuts s 4
		/// characters past it.
		/// </summary>
		public string GetLastArchivePrefix(string s) {
			int iPtb;
			if((iPtb = (s + StringTable.GetString20()).ToLower().Replace(StringTable.aTw(),StringTable.aTX()).LastIndexOf(StringTable.aTX())) != -1) {
				return s.Substring(0,iPtb + 4);
			}
			else
				return StringTable.GetString0();
		}

		/// <summary>
		/// Finds the last marker in the parent directory of s and returns the rest of s starting 5
		/// characters after the marker position. No marker in the parent gives
		/// StringTable.GetString0().
		/// </summary>
		public static string GetArchiveInnerPath(string s) {
			int iPtb;
			String ssr = (GetParentDirectory(s,false) +
					StringTable.GetString20()).ToLower().Replace(StringTable.aTw(),StringTable.aTX());
			int iPtbn = ssr.LastIndexOf(StringTable.EC());
			iPtb = iPtbn;
			if(iPtbn != -1 && iPtb + 5 <= ssr.Length)
				return s.Substring(iPtb + 5,s.Length - iPtb - 5);
			return StringTable.GetString0();
		}

		/// <summary>
		/// Null when OpenArchiveEntry fails; otherwise that entry's Archive, which may itself be
		/// null.
		/// </summary>
		public static Archive2 GetArchiveContainer(String sa, bool b, Dictionary<string, CacheEntry> li, EventHandler<ArchiveEventArgs> ev) {
			CacheEntry s1 = null;
			if((s1 = OpenArchiveEntry(sa,b,li,ev)) != null)
				return s1.Archive;
			return null;
		}

		public ArchiveEntry FindArchiveItem(string s, bool x, Dictionary<string, CacheEntry> li, EventHandler<ArchiveEventArgs> ev) {
			s = s.ToLower();
			Archive2 ai = null;
			if((ai = GetArchiveContainer(s,x,li,ev)) != null) {
				if(ev != null)
					ai.A(new EventHandler<ArchiveEventArgs>(ev.Invoke));
				return ai.I(GetLastArchivePrefix(s));
			}
			else
				return null;
		}

		/// <summary>
		/// Opens the chain for the directory part of the lowered path. An empty inner path uses
		/// ai.C(0); otherwise the inner path goes to ai.I.
		/// </summary>
		public static ArchiveEntry FindArchiveItemByPath(string s, bool x, Dictionary<string, CacheEntry> li, EventHandler<ArchiveEventArgs> ev) {
			s = s.ToLower();
			Archive2 ai = null;
			if((ai = GetArchiveContainer(Path.GetDirectoryName(s),x,li,ev)) != null) {
				if(ev != null)
					ai.A(new EventHandler<ArchiveEventArgs>(ev.Invoke));
				String ss = GetArchiveInnerPath(s);
				return ss == StringTable.GetString0() ? ai.C(0) : ai.I(ss);
			}
			else
				return null;
		}

		/// <summary>
		/// Returns true as soon as one entry's o() is true, and false for an archive with no such
		/// entry.
		/// </summary>
		public bool HasModifiedItems(Archive2 archive) {
			foreach(ArchiveEntry s in archive) {
				if(s.o())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Calls bry with the password when entry.o() is true, otherwise B; both receive the
		/// target's directory and the full path. It returns true unless a call throws, and
		/// exceptions reach the caller.
		/// </summary>
		public bool SaveArchiveItem(ArchiveEntry entry, string path, string password) {
			if(entry.o())
				entry.bry(Path.GetDirectoryName(path),path,password);
			else
				entry.B(Path.GetDirectoryName(path),path);
			return true;
		}

		/// <summary>
		/// Scales X uniformly to fit ia by ib and centres it on a canvas filled with backColor.
		/// Example: 200 by 100 into 100 by 100 uses factor 0.5 and draws 100 by 50 at y = 25. The
		/// caller owns the returned bitmap.
		/// </summary>
		public static Image FitImageToSize(Image X,int ia,int ib,System.Drawing.Color backColor) {
			System.Drawing.Bitmap canvas = new Bitmap(ia,ib);
			using(Graphics g = Graphics.FromImage(canvas)) {
				g.FillRectangle(new SolidBrush(backColor),0,0,ia,ib);
				float fa = (float)ia/(float)X.Width;
				float fb = (float)ib/(float)X.Height;
				float fc = Math.Min(fa,fb);
				fa = X.Width * fc;
				fb = X.Height * fc;
				g.DrawImage(X,(ia-fa)/2,(ib-fb)/2,fa,fb);
			}
			return canvas;
		}

		/// <summary>
		/// Loads one image from a file path or, when entry is given, from an archive entry, and
		/// sets re to a status text built around s. Extensions matching StringTable.aTy() or aTZ()
		/// are rejected when animated. Decoding uses System.Drawing when z.UseBitmap is set, else
		/// the plugin loader. With z null, or neither option available, it returns null with the
		/// StringTable.atd() text.
		/// </summary>
		public static Image LoadImage(SUSIE_CONTOL.SusieMain loader, FileItem z, string s, ArchiveEntry entry, out string re) {
			Image image = null;
			try {
				if(z != null) {
					Image probe;
					String ext = Path.GetExtension(s).ToLower();
					bool f_ad = ext == StringTable.aTy()|| ext == StringTable.aTZ();
					if(entry == null) {
						if(!File.Exists(s)) {
							re = StringTable.aTz() + s + StringTable.eZ();
							return null;
						}
						if(f_ad) {
							// The Bitmap used for the animation check is separate from the one
							// decoded below.
							Bitmap A1 = new Bitmap(s);
							probe = A1;
							if(A1 != null && ImageAnimator.CanAnimate(probe)) {
								re = StringTable.atA() + s + StringTable.eZ();
								return null;
							}
						}
						if(z.UseBitmap) {
							Bitmap A1 = new Bitmap(s);
							image = A1;
							if(A1 == null) {
								re = StringTable.ata() + s + StringTable.eZ();
								return null;
							}
						}
						else if(loader != null) {
							Bitmap A1 = loader.gjg(z.Loader,s);
							image = A1;
							if(A1 == null) {
								re = StringTable.atB() + s + StringTable.eZ();
								return null;
							}
						}
					}
					else if(entry != null) {
						using(var m = new MemoryStream()) {
							// When entry.o() is true the entry is not read, and null is returned.
							if(entry.o()) {
								re = StringTable.atb() + s + StringTable.eZ();
								return null;
							}
							try {
								entry.a(m);
								m.Position = 0;
								if(f_ad) {
									Bitmap A1 = new Bitmap(m);
									probe = A1;
									if(A1 != null && ImageAnimator.CanAnimate(probe)) {
										re = StringTable.atA() + s + StringTable.eZ();
										return null;
									}
									// Rewinds after the probe so the decoder below reads the
									// stream from the start.
									m.Position = 0;
								}
								if(z.UseBitmap) {
									Bitmap A1 = new Bitmap(m);
									image = A1;
									if(A1 == null) {
										re = StringTable.ata() + s + StringTable.eZ();
										return null;
									}
								}
								else if(loader != null) {
									Bitmap A1 = loader.gjg(z.Loader,m);
									image = A1;
									if(A1 == null) {
										re = StringTable.atB() + s + StringTable.eZ();
										return null;
									}
								}
							}
							catch(Exception e) {
								// Read or decode failures inside the archive branch are reported
								// and returned as the StringTable.atc() text.
								DockHelper.ShowMainFormWithText(true,StringTable.atC() + e.Message);
								DockHelper.ShowMainFormWithText(false,e.StackTrace);
								re = StringTable.atc() + s + StringTable.eZ();
								return null;
							}
						}
					}
				}
			}
			catch(Exception e) {
				DockHelper.ShowMainFormWithText(true,StringTable.atD() + e.Message);
				DockHelper.ShowMainFormWithText(false,e.StackTrace);
				re = StringTable.atc() + s + StringTable.eZ();
				return null;
			}
			re = StringTable.atd() + s + StringTable.eZ();
			return image;
		}

		/// <summary>
		/// Produces the same output as FormatShortDateTime.
		/// </summary>
		public static string FormatShortDateTime2(DateTime dateTime) {
			return dateTime.ToShortDateString().Replace(StringTable.GetString19(), StringTable.GetString0()) +
					dateTime.ToShortTimeString().Replace(StringTable.Ft(), StringTable.GetString0()).PadLeft(4, '0');
		}

		/// <summary>
		/// Appends one StringTable label per set flag in a fixed order: archive, compressed,
		/// directory, encrypted, hidden, read-only, sparse, system. Other flags add nothing.
		/// </summary>
		public static string DescribeFileAttributes(FileAttributes attributes) {
			string ss = StringTable.GetString0();

			if((attributes & FileAttributes.Archive) != 0)
				ss = ss + StringTable.kQ();
			if((attributes & FileAttributes.Compressed) != 0)
				ss = ss + StringTable.atE();
			if((attributes & FileAttributes.Directory) != 0)
				ss = ss + StringTable.CachedString829();
			if((attributes & FileAttributes.Encrypted) != 0)
				ss = ss + StringTable.ate();
			if((attributes & FileAttributes.Hidden) != 0)
				ss = ss + StringTable.kx();
			if((attributes & FileAttributes.ReadOnly) != 0)
				ss = ss + StringTable.CachedString826();
			if((attributes & FileAttributes.SparseFile) != 0)
				ss = ss + StringTable.FU();
			if((attributes & FileAttributes.System) != 0)
				ss = ss + StringTable.ko();
			return (ss);
		}

		/// <summary>
		/// f_ selects copy over move. f_o selects the overwrite overload; otherwise the overload
		/// that shows only error dialogs is used. A missing source returns false before anything
		/// runs, and exceptions are reported and return false.
		/// </summary>
		public static bool CopyOrMoveFile(bool f_, bool f_o, string sf, string s) {

			if(!File.Exists(sf))
				return false;

			try {
				Microsoft.VisualBasic.Devices.Computer myComp = new Microsoft.VisualBasic.Devices.Computer();
				if(f_) {
					if(f_o) {
						myComp.FileSystem.CopyFile(sf,s,true);
					}
					else {
						myComp.FileSystem.CopyFile(sf,s,
								Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs);
					}
				}
				else {
					if(f_o) {
						myComp.FileSystem.MoveFile(sf,s,true);
					}
					else {
						myComp.FileSystem.MoveFile(sf,s,
								Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs);
					}
				}
			}
			catch(Exception e) {
				DockHelper.ShowMainFormWithText(true,StringTable.atF() + e.Message);
				DockHelper.ShowMainFormWithText(false,e.StackTrace);
				return false;
			}

			return true;
		}

		/// <summary>
		/// A missing source counts as success; x is passed to RenameFile as the new name.
		/// </summary>
		public static bool RenameFileSafe(string s, string x) {

			if(File.Exists(s)) {
				try {
					Microsoft.VisualBasic.Devices.Computer myComp = new Microsoft.VisualBasic.Devices.Computer();
					myComp.FileSystem.RenameFile(s,x);
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atf() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// f_ sends the file to the recycle bin instead of deleting it permanently, and a user
		/// cancel is ignored rather than thrown.
		/// </summary>
		public static bool RecycleFile(bool f_, string s) {

			return DeleteFileWithOptions(s,Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs
						,f_ ? Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin
						:	Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently,
					Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
		}

		/// <summary>
		/// f_ui shows all dialogs, f_rc recycles, and f_uc makes a cancel throw, which
		/// DeleteFileWithOptions then reports and turns into false.
		/// </summary>
		public static bool RecycleFileOptions(string s, bool f_ui, bool f_rc, bool f_uc) {

			return DeleteFileWithOptions(s,f_ui ? Microsoft.VisualBasic.FileIO.UIOption.AllDialogs
						: Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
					f_rc ? Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin
							: Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently,
					f_uc ? Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException
							: Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
		}

		/// <summary>
		/// A missing file counts as success. A cancellation or any other exception returns false;
		/// the exception is reported first.
		/// </summary>
		public static bool DeleteFileWithOptions(string s, Microsoft.VisualBasic.FileIO.UIOption ui, Microsoft.VisualBasic.FileIO.RecycleOption rc,
				Microsoft.VisualBasic.FileIO.UICancelOption uc) {

			if(File.Exists(s)) {
				try {
					Microsoft.VisualBasic.Devices.Computer myComp = new Microsoft.VisualBasic.Devices.Computer();
					myComp.FileSystem.DeleteFile(s,ui,rc,uc);
				}
				catch(OperationCanceledException ec) {
					DockHelper.ShowMainFormWithText(true,StringTable.atG() + ec.Message);
					DockHelper.ShowMainFormWithText(false,ec.StackTrace);
					return false;
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atG() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Removes the directory with its contents, to the recycle bin when f_ is set. A missing
		/// directory counts as success.
		/// </summary>
		public static bool DeleteDirectory(bool f_, string s) {

			if(Directory.Exists(s)) {
				try {
					if(f_) {
						Microsoft.VisualBasic.Devices.Computer myComp = new Microsoft.VisualBasic.Devices.Computer();
						myComp.FileSystem.DeleteDirectory(s,Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
								Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
					} else	{
						Microsoft.VisualBasic.Devices.Computer myComp = new Microsoft.VisualBasic.Devices.Computer();
						myComp.FileSystem.DeleteDirectory(s,Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
								Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently);
					}
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atg() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads up to x bytes from the start of s, tries the BOM check, then the heuristic. The
		/// buffer keeps length x even for shorter files, so trailing zero bytes take part in
		/// detection. A read of 0 bytes, an input equal to StringTable.GetString0(), or an
		/// exception gives null.
		/// </summary>
		public static Encoding DetectFileEncoding(string s, int x) {
			if(s != StringTable.GetString0()) {
				try {
					using(FileStream reader = new FileStream(s, FileMode.Open, FileAccess.Read)) {
						Byte[] b = new Byte[x];
						if(reader.Read(b,0,x) > 0) {
							Encoding est;
							if((est = DetectBomEncoding(b)) == null)
								est = DetectLegacyEncoding(b);
							return (est);
						}
					}
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atH() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
				}
			}
			return null;
		}

		/// <summary>
		/// x = -1 reads the whole file. The bytes are decoded with the detected encoding and
		/// trailing NUL characters removed; no detected encoding, an empty file or an error gives
		/// StringTable.GetString0().
		/// </summary>
		public static string ReadFileHead(string s, int x) {
			if(s != StringTable.GetString0()) {
				try {
					using(FileStream reader = new FileStream(s, FileMode.Open, FileAccess.Read)) {
						if(x == -1)
							x = (int)reader.Length;
						byte[] b = new Byte[x];
						if(reader.Read(b,0,x) > 0) {
							Encoding est;
							if((est = DetectBomEncoding(b)) == null)
								est = DetectLegacyEncoding(b);
							if(est != null)
								return est.GetString(b).TrimEnd('\0');
						}
					}
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.ath() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
				}
			}
			return StringTable.GetString0();
		}

		/// <summary>
		/// Detects the encoding from the first 100 bytes, then reads the whole file in that
		/// encoding, closing the reader in finally. No detected encoding gives
		/// StringTable.GetString0().
		/// </summary>
		public static string ReadFileText(string s) {
			StreamReader rf = null;
			if(s != StringTable.GetString0()) {
				try {
					Encoding est;
					if((est = DetectFileEncoding(s,100)) != null) {
						rf = new StreamReader(s,est);
						return rf.ReadToEnd();
					}
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atI() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
				}
				finally {
					if(rf != null) {
						rf.Close();
					}
				}
			}
			return StringTable.GetString0();
		}

		/// <summary>
		/// Text comes first and the path second: s is written over file st in the encoding named by
		/// StringTable.aTv(). A path equal to StringTable.GetString0() returns false without
		/// writing.
		/// </summary>
		public static bool WriteFileText(string s, string st) {
			if(st != StringTable.GetString0()) {
				StreamWriter wf = null;
				try {
					wf = new StreamWriter(st,false,Encoding.GetEncoding(StringTable.aTv()));
					wf.Write(s);
				}
				catch(Exception e) {
					DockHelper.ShowMainFormWithText(true,StringTable.atI() + e.Message);
					DockHelper.ShowMainFormWithText(false,e.StackTrace);
					return false;
				}
				finally {
					if(wf != null) {
						wf.Close();
					}
				}
				return true;
			}
			return false;
		}

		public static bool ListContainsIgnoreCase(List<string> sa, string s) {
			foreach(string X in sa) {
				if(X.Equals(s, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Loads the shortcut s and returns its target only when that target is an existing file. A
		/// folder target, a missing target or a load failure gives StringTable.GetString0().
		/// </summary>
		public static string ResolveShortcutPath(string s, int iX) {
			try {
				using(ShortcutFile x8=new ShortcutFile(s)) {
					if(File.Exists(x8.a()))
						return x8.a();
				}
			}
			catch(Exception e) {
				DockHelper.ShowMainFormWithText(true,StringTable.ati() + e.Message);
				DockHelper.ShowMainFormWithText(false,e.StackTrace);
			}
			return StringTable.GetString0();
		}

		/// <summary>
		/// Writes a shortcut at shortcutPath to target, with the normal-window show command and the
		/// target's folder as working directory. It returns true once Save succeeds and false after
		/// a reported exception.
		/// </summary>
		public static bool CreateShortcut(string target, string shortcutPath) {
			try {
				using(ShortcutFile R = new ShortcutFile()) {
					R.A(target);
					R.A(ShortcutOptions.a);
					R.a(Path.GetDirectoryName(target));
					R.C(shortcutPath);
					return true;
				}
			}
			catch(Exception e) {
				DockHelper.ShowMainFormWithText(true,StringTable.atJ() + e.Message);
				DockHelper.ShowMainFormWithText(false,e.StackTrace);
			}
			return false;
		}

		/// <summary>
		/// Creates the COM object whose class id comes from StringTable.atj() and calls its
		/// StringTable.atK() method with x to get a second object. It sets that object's
		/// StringTable.atk() property to s and calls its StringTable.aPY() method. Both objects are
		/// released in finally; a missing s or any failure returns false.
		/// </summary>
		public static bool InvokeComMethod(string s, string x) {
			object wShell = null;
			object target = null;
			try {
				if(File.Exists(s)) {
					Type cCreator = Type.GetTypeFromCLSID(new Guid(StringTable.atj()));
					wShell = Activator.CreateInstance(cCreator);
					target = cCreator.InvokeMember(StringTable.atK(),BindingFlags.InvokeMethod, null,wShell,new object[]{x});
					cCreator.InvokeMember(StringTable.atk(),BindingFlags.SetProperty, null,target,new object[]{s});
					cCreator.InvokeMember(StringTable.aPY(),BindingFlags.InvokeMethod, null,target,null);
					return true;
				}
			}
			catch(Exception e) {
				DockHelper.ShowMainFormWithText(true,StringTable.atJ() + e.Message);
				DockHelper.ShowMainFormWithText(false,e.StackTrace);
			}
			finally {
				if(target != null) {
					System.Runtime.InteropServices.Marshal.FinalReleaseComObject(target);
				}
				if(wShell != null) {
					System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wShell);
				}
			}

			return false;
		}

		/// <summary>
		/// Two independent parts. With f_and, ss is appended to sb, plainly for iAllFlag 1 with
		/// f_andb, and after a numbered prefix for 0, 2, 3 or 4 with the matching flag or for 5
		/// regardless of flags. With f_or, ss is returned under the same flag scheme; otherwise
		/// StringTable.GetString0() is returned.
		/// </summary>
		public static string FormatNumberedOutput(
										int iAllFlag,
										String ss,
										bool f_and,
										bool f_andb,
										bool f_and1,
										bool f_and2,
										bool f_and3,
										bool f_and4,
										ref System.Text.StringBuilder sb,
										ref int id,
										bool f_or,
										bool f_orb,
										bool f_or1,
										bool f_or2,
										bool f_or3,
										bool f_or4
										) {
			if(f_and) {
				if(iAllFlag == 1 & f_andb) {
					sb.Append(ss);
				}
				else if(iAllFlag == 0 & f_and1 || iAllFlag == 2 & f_and2 || 
						iAllFlag == 3 & f_and3 || iAllFlag == 4 & f_and4 ||
						iAllFlag == 5) {
					// id is used and then incremented, so starting at 1 gives 00001, then 00002;
					// id -1 writes StringTable.atL() instead and is left unchanged.
					if(id != -1) {
						sb.Append(StringTable.Fx());
						sb.Append(id.ToString().PadLeft(5,'0'));
						sb.Append(StringTable.gb());
						id++;
					}
					else
						sb.Append(StringTable.atL());
					sb.Append(ss);
				}
			}

			if(f_or) {
				if(iAllFlag == 1 & f_orb || iAllFlag == 0 & f_or1 || iAllFlag == 2 & f_or2 ||
						iAllFlag == 3 & f_or3 || iAllFlag == 4 & f_or4 || iAllFlag == 5)
					return ss;
			}
			return StringTable.GetString0();
		}

		public static void EmptyStub() {

		}

		/// <summary>
		/// Mode 0 appends ss as is. Mode 4 increments id before use, so id 0 produces 00001. Other
		/// modes leave sa unchanged, and ss is returned in every case.
		/// </summary>
		public static string AppendFormattedLine(ref string sa, ref int id, int i, string ss) {
			switch(i) {
			case 0:
					sa = sa + ss;
					break;
			case 4:
					id++;
					sa = sa + StringTable.Fx() + id.ToString().PadLeft(5,'0') + StringTable.gb() + ss;
					break;
			}
			return ss;
		}

		/// <summary>
		/// Writes X to s in code page 932, appending when f_a is set. A failure while opening or
		/// writing returns false.
		/// </summary>
		public static bool WriteTextFileSjis(string s, string X, bool f_a) {
			bool re = true;
			
			try {
				using(var wf = new StreamWriter(s, f_a, Encoding.GetEncoding(932))) {
					try {
						wf.Write(X);
					}
					catch {
						re = false;
					}
				}
			}
			catch {
				return false;
			}
		
			return re;
		}

		/// <summary>
		/// Asks a yes/no question built around Z and replaces X's text with Y only on Yes; using
		/// disposes the dialog either way.
		/// </summary>
		public static void ConfirmReplaceText(TextBox X, string Y, string Z) {
			using(MessageDialog dialog = new MessageDialog(Z + StringTable.atl() + Z + StringTable.atM(),StringTable.atm(),
												Z + StringTable.atN(),X.Font,
												SystemIcons.Question,3,DialogResult.None,DialogResult.Yes,DialogResult.No))
				if(dialog.ShowDialog() == DialogResult.Yes)
					X.Text = Y;
		}

		/// <summary>
		/// On Yes, replaces all items with Y and widens the dropdown. The result tells whether the
		/// replacement happened.
		/// </summary>
		public static bool ConfirmReplaceItems(ComboBox X, string[] Y, string Z, string AA) {
			using(MessageDialog dialog = new MessageDialog(Z + StringTable.atn() + AA,StringTable.atm(),
												Z + StringTable.atN(),X.Font,
												SystemIcons.Question,3,DialogResult.None,DialogResult.Yes,DialogResult.No))
				if(dialog.ShowDialog() == DialogResult.Yes) {
					X.Items.Clear();
					X.Items.AddRange(Y);
					AutoSizeDropDown(X);
					return true;
				}
			return false;
		}

		/// <summary>
		/// Most-recent-first history. An equal item is removed, the last slot is dropped once Count
		/// reaches limit Y, and Z goes to the top and into Text. Example: limit 3, items B, C, D
		/// and Z = C give C, B, D. A disabled combo or a Z equal to StringTable.GetString0() leaves
		/// the list untouched.
		/// </summary>
		public static string AddComboItem(ComboBox X, int Y, string Z) {
			if(X.Enabled && Z != StringTable.GetString0()) {
				if(X.Items.Contains(Z))
					X.Items.Remove(Z);
				if(X.Items.Count >= Y)
					X.Items.RemoveAt(Y-1);
				X.Items.Insert(0,Z);
				X.Text = Z;
				AutoSizeDropDown(X);
			}
			return Z;
		}

		/// <summary>
		/// Same history rule for existing directories, using the full path with trailing
		/// backslashes trimmed. A duplicate is looked for exactly first, then case-insensitively,
		/// and the new top entry is selected by index.
		/// </summary>
		public static string AddComboDirectory(ComboBox X, int Y, string Z) {
			if(X.Enabled && Z != StringTable.GetString0() && Directory.Exists(Z) &&
					(File.GetAttributes(Z) & FileAttributes.Directory) != 0) {
				if((Z = GetFullPathSafe(Z,true)) != StringTable.GetString0()) {
					if(X.Items.Contains(Z))
						X.Items.Remove(Z);
					else
						for(int i = 0; i < X.Items.Count; i++) {
							if(string.Compare(X.Items[i].ToString(),Z,true) == 0) {
								X.Items.RemoveAt(i);
								break;
							}
						}
					if(X.Items.Count >= Y)
						X.Items.RemoveAt(Y-1);
					X.Items.Insert(0,Z);
					X.SelectedIndex = 0;
					AutoSizeDropDown(X);
				}
			}
			return Z;
		}

		/// <summary>
		/// Normalises Z like AddComboDirectory but only selects. An exact match is written to
		/// SelectedText, a case-insensitive match is selected by index, and no match changes
		/// nothing.
		/// </summary>
		public static string SelectComboDirectory(ComboBox X, string Z) {
			if(X.Enabled && Z != StringTable.GetString0() && Directory.Exists(Z) &&
					(File.GetAttributes(Z) & FileAttributes.Directory) != 0) {
				if((Z = GetFullPathSafe(Z,true)) != StringTable.GetString0()) {
					if(X.Items.Contains(Z))
						X.SelectedText = Z;
					else {
						for(int i = 0; i < X.Items.Count; i++) {
							if(string.Compare(X.Items[i].ToString(),Z,true) == 0) {
								X.SelectedIndex = i;
								break;
							}
						}
					}
				}
			}
			return Z;
		}

		/// <summary>
		/// True when the text, measured in the combo's font, is wider than the whole control.
		/// </summary>
		public static bool IsComboTextTruncated(ComboBox X) {
			Graphics g = X.CreateGraphics();
			SizeF s = g.MeasureString(X.Text, X.Font);
			return X.Width < s.Width ? true : false;
		}

		/// <summary>
		/// Sets DropDownWidth to the widest item text plus 25 pixels. The loop casts each item to
		/// String, so every item must be a string.
		/// </summary>
		public static void AutoSizeDropDown(ComboBox comboBox) {
			Graphics G = comboBox.CreateGraphics();
			int i = 0;
			foreach(String s in comboBox.Items) {
				i = ( int )Math.Max( ( float )i,G.MeasureString( s,comboBox.Font ).Width );
			}
			int i1 = 25;
			comboBox.DropDownWidth = i + i1;
		}

		/// <summary>
		/// Same measurement as IsComboTextTruncated, for a TextBox.
		/// </summary>
		public static bool IsTextBoxTruncated(TextBox X) {
			Graphics g = X.CreateGraphics();
			SizeF s = g.MeasureString(X.Text, X.Font);
			return X.Width < s.Width ? true : false;
		}

		/// <summary>
		/// Walks EntryOrder, so the first enabled entry in that order wins; keys missing from
		/// EntryCache are skipped. StringTable.GetString191() is appended to both FileName and X,
		/// so X matches only where the appended text or the end of FileName follows it.
		/// </summary>
		public FileItem FindEntryByName(string X) {
			if(X != StringTable.GetString0()) {
				foreach(string Y in this.EntryOrder) {
					if(this.EntryCache.ContainsKey(Y) && this.EntryCache[Y].IsEnabled &&
							(this.EntryCache[Y].FileName + StringTable.GetString191()).Contains(X + StringTable.GetString191())) {
						return this.EntryCache[Y];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Message 0xB with 0 stops painting until ResumeRedraw is called; the two calls must be
		/// paired, or the control stays unpainted.
		/// </summary>
		public static void SuspendRedraw(Control X) {
			NativeMethods.SendMessage(X.Handle,0xB,0,0);
		}

		/// <summary>
		/// Turns painting back on and calls Refresh, so changes made while painting was suspended
		/// become visible.
		/// </summary>
		public static void ResumeRedraw(Control X) {
			NativeMethods.SendMessage(X.Handle,0xB,1,0);
			X.Refresh();
		}

		/// <summary>
		/// Loader entries that FindEntryByName searches; EntryOrder sets the search order and may
		/// name keys that EntryCache lacks.
		/// </summary>
		public Dictionary<string,FileItem> EntryCache = new Dictionary<string,FileItem>();
		public List<string> EntryOrder = new List<string>();

		public static Color DarkBackground = Color.FromArgb(45, 45, 48);            // #2D2D30
		public static Color DarkBorder = Color.FromArgb(27, 27, 28);            // #1B1B1C
		#endregion // System Functions
	}

	/// <summary>
	/// How a shortcut shows its target's window, as the shell's show-command value: a is a
	/// normal window.
	/// </summary>
	public enum ShortcutOptions {
		a = 1
	}

	/// <summary>
	/// A shell shortcut (.lnk file), read or written through the shell's ShellLink object. a()
	/// gives the target path, A sets the target or the show command, a(string) sets the working
	/// folder and C saves the shortcut under the given path.
	/// </summary>
	public class ShortcutFile : IDisposable {
		/// <summary>
		/// The ComImport class creates the shell's link object; it is used through IShellLinkW and
		/// cast to IPersistFile for loading and saving.
		/// </summary>
		[ComImport, Guid("00021401-0000-0000-C000-000000000046")]
		private class ShellLinkObject { }

		/// <summary>
		/// Methods must stay in the interface's vtable order, because COM interop calls them by
		/// slot position, not by name.
		/// </summary>
		[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214F9-0000-0000-C000-000000000046")]
		private interface IShellLinkW {
			void GetPath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder file, int size, IntPtr findData, uint flags);
			void GetIDList(out IntPtr idList);
			void SetIDList(IntPtr idList);
			void GetDescription([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder name, int size);
			void SetDescription([MarshalAs(UnmanagedType.LPWStr)] string name);
			void GetWorkingDirectory([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder dir, int size);
			void SetWorkingDirectory([MarshalAs(UnmanagedType.LPWStr)] string dir);
			void GetArguments([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder args, int size);
			void SetArguments([MarshalAs(UnmanagedType.LPWStr)] string args);
			void GetHotkey(out short hotkey);
			void SetHotkey(short hotkey);
			void GetShowCmd(out int showCmd);
			void SetShowCmd(int showCmd);
			void GetIconLocation([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder iconPath, int size, out int icon);
			void SetIconLocation([MarshalAs(UnmanagedType.LPWStr)] string iconPath, int icon);
			void SetRelativePath([MarshalAs(UnmanagedType.LPWStr)] string pathRel, int reserved);
			void Resolve(IntPtr hwnd, int flags);
			void SetPath([MarshalAs(UnmanagedType.LPWStr)] string file);
		}

		/// <summary>
		/// Created when the object is constructed, so both constructors hold a live COM object
		/// until Dispose.
		/// </summary>
		private IShellLinkW link = (IShellLinkW)new ShellLinkObject();

		public ShortcutFile() { }

		/// <summary>Reads the shortcut file at path.</summary>
		public ShortcutFile(string path) {
			((System.Runtime.InteropServices.ComTypes.IPersistFile)link).Load(path, 0);
		}

		/// <summary>
		/// Reads the target path into a 260-character buffer.
		/// </summary>
		public string a() {
			StringBuilder target = new StringBuilder(260);
			link.GetPath(target, target.Capacity, IntPtr.Zero, 0);
			return target.ToString();
		}

		public void A(string target) { link.SetPath(target); }

		public void A(ShortcutOptions show) { link.SetShowCmd((int)show); }

		public void a(string folder) { link.SetWorkingDirectory(folder); }

		/// <summary>
		/// Save with fRemember true makes the saved path the object's current file.
		/// </summary>
		public void C(string path) {
			((System.Runtime.InteropServices.ComTypes.IPersistFile)link).Save(path, true);
		}

		/// <summary>
		/// Releases the COM object once and nulls the field, so a second Dispose does nothing;
		/// other members called after that fail on the null field.
		/// </summary>
		public void Dispose() {
			if(link != null) {
				Marshal.ReleaseComObject(link);
				link = null;
			}
		}
	}
}
