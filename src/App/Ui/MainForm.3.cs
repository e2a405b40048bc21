using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Subclasses the child window found inside a ListView so the input-method mode in force
		/// when that window loses focus can still be read afterwards.
		/// </summary>
		private class ImeWindow : NativeWindow
		{
			private bool imeCaptured;

			private ImeMode capturedImeMode;

			[DllImport("user32.dll", SetLastError = true)]
			private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

			private ImeWindow()
			{
			}

			public static ImeWindow AttachToListView(ListView listView)
			{
				ImeWindow imeWindow = null;
				// Searches only the direct children of the list view for the first window of the
				// class named by the string table; null is returned when none exists, so callers
				// must check it.
				IntPtr intPtr = FindWindowEx(listView.Handle, IntPtr.Zero, Resources.StringTable.ayR(), null);
				if (intPtr != IntPtr.Zero)
				{
					imeWindow = new ImeWindow();
					imeWindow.AssignHandle(intPtr);
				}
				return imeWindow;
			}

			protected override void WndProc(ref Message m)
			{
				// Message 8 is WM_KILLFOCUS; the mode is sampled before base processing runs,
				// while the window still holds its input context.
				if (m.Msg == 8)
				{
					capturedImeMode = GetImeMode();
					imeCaptured = true;
				}
				base.WndProc(ref m);
			}

			/// <summary>
			/// Once a focus loss has been seen, the captured value is always returned instead of
			/// querying the live context.
			/// </summary>
			public ImeMode GetImeMode()
			{
				if (imeCaptured)
				{
					return capturedImeMode;
				}
				return ImeContext.GetImeMode(base.Handle);
			}

			public void SetImeMode(ImeMode mode)
			{
				ImeContext.SetImeStatus(mode, base.Handle);
			}
		}

		private sealed class EntryRegistrar
		{
			public MainForm Owner;

			public ShellUtils.FileItem PendingEntry;

			/// <summary>
			/// Entries whose b() value equals GetString0() are skipped; otherwise only the first
			/// line of hjw() becomes the item's text.
			/// </summary>
			internal void Register(SUSIE_CONTOL.SusiePlugin entry)
			{
				if (entry.gkf() != Resources.StringTable.GetString0())
				{
					EventHandler eventHandler = entry.gkc(Process.GetCurrentProcess().Handle, SUSIE_CONTOL.ir.a);
					string text = new StringReader(entry.gke()).ReadLine();
					PendingEntry = new ShellUtils.FileItem(entry, true, entry.gkc(), entry.gkf(), text, false, null);
					// Dictionary-style Add keyed by display name, so a second entry with the same
					// name is expected to throw rather than overwrite.
					Owner.ItemSettings.Add(PendingEntry.DisplayName, PendingEntry);
				}
			}
		}
	}
}
