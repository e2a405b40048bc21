/*
 * Picture box used as a keyboard-focusable scroll surface. It turns three window messages and a
 * set of navigation keys into ScrollEventType values. It then reads the native scroll info and
 * raises a scroll event to handlers added with AddScrollHandler. Painting is skipped unless
 * ScaleEnabled is set, and a disabled control can be overpainted with DarkFill. FocusPending
 * defers a Focus call to the next scroll message.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using App.Dialogs;
using System.Diagnostics;
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace App.FileTree
{
    public class ProgressSlider : PictureBox
    {
        public double ScaleFactor = 1.0;
        public bool PaintDisabledBackground;
        /// <summary>
        /// Backing delegate for scroll subscribers; changed only through the compare-and-swap loops
        /// below.
        /// </summary>
        private ScrollEventHandler scrollHandler;
        private bool scaleEnabled;
        private bool painting;
        public static Color DarkBackground = Color.FromArgb(0x2d, 0x2d, 0x30);
        public static Color DarkFill = Color.FromArgb(0x1b, 0x1b, 0x1c);
        public double ZoomMinimum;
        public double ZoomMaximum;
        public int OsVersionLevel = ShellUtils.GetWindowsVersionNumber();
        public bool ScrollPending;
        public bool FocusPending;

        /// <summary>
        /// Adds a handler without a lock. The combined delegate is stored only if the field still
        /// holds the value read. Otherwise the loop retries with the newer value, so concurrent
        /// adds are not lost.
        /// </summary>
        public void AddScrollHandler(ScrollEventHandler handler)
        {
            ScrollEventHandler current = this.scrollHandler;
            ScrollEventHandler comparand;
            do
            {
                comparand = current;
                ScrollEventHandler value = (ScrollEventHandler) Delegate.Combine(comparand, handler);
                current = Interlocked.CompareExchange<ScrollEventHandler>(ref this.scrollHandler, value, comparand);
            }
            while (current != comparand);
        }

        public bool SetDoubleBuffered(bool value)
        {
            // Short-circuit means DoubleBuffered is assigned only when OsVersionLevel is at least
            // 50; the result is then the assigned value, otherwise false with the property
            // untouched.
            return ((this.OsVersionLevel >= 50) && (this.DoubleBuffered = value));
        }

        /// <summary>
        /// Removal uses the same retry loop; removing a handler that is not attached leaves the
        /// delegate unchanged.
        /// </summary>
        public void RemoveScrollHandler(ScrollEventHandler handler)
        {
            ScrollEventHandler current = this.scrollHandler;
            ScrollEventHandler comparand;
            do
            {
                comparand = current;
                ScrollEventHandler value = (ScrollEventHandler) Delegate.Remove(comparand, handler);
                current = Interlocked.CompareExchange<ScrollEventHandler>(ref this.scrollHandler, value, comparand);
            }
            while (current != comparand);
        }

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            this.scrollHandler?.Invoke(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.ScaleEnabled)
            {
                // The painting flag brackets base.OnPaint, so IsPainting reports true only during
                // that call.
                this.SetPainting(true);
                base.OnPaint(e);
                Graphics graphics = e.Graphics;
                // A zero factor is skipped, since scaling by zero would collapse the drawing
                // surface.
                if (this.ScaleFactor != 0.0)
                {
                    graphics.ScaleTransform((float) this.ScaleFactor, (float) this.ScaleFactor);
                }
                this.SetPainting(false);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
                // Reset after every message, so the flag is true only from a scroll message until
                // the next message is processed.
                this.ScrollPending = false;
                ScrollEventType type;
                switch (m.Msg)
                {
                    case 0x114:
                    case 0x115:
                    case 0x20a:
                        // For these three messages, the low word of WParam carries the scroll
                        // event code.
                        type = (ScrollEventType) (m.WParam.ToInt32() & 0xffff);
                        this.ScrollPending = true;
                        if (this.FocusPending)
                        {
                            this.Focus();
                            this.FocusPending = false;
                        }
                        break;

                    case 0x100:
                        // Key codes map to scroll steps in pairs; any other key returns without
                        // raising a scroll event.
                        switch (m.WParam.ToInt32())
                        {
                            case 0x25:
                            case 0x28:
                                type = ScrollEventType.SmallIncrement;
                                break;

                            case 0x26:
                            case 0x27:
                                type = ScrollEventType.SmallDecrement;
                                break;

                            case 0x22:
                                type = ScrollEventType.LargeIncrement;
                                break;

                            case 0x21:
                                type = ScrollEventType.LargeDecrement;
                                break;

                            case 0x24:
                                type = ScrollEventType.First;
                                break;

                            case 0x23:
                                type = ScrollEventType.Last;
                                break;

                            default:
                                return;
                        }
                        break;

                    case 0x0f:
                    case 0x85:
                    case 0x88:
                        // Base painting has already run, so when the control is disabled and
                        // PaintDisabledBackground is set the dark fill covers it. These messages
                        // then return without a scroll event.
                        if (this.PaintDisabledBackground && !base.Enabled)
                        {
                            using (Graphics graphics = Graphics.FromHwnd(base.Handle))
                            {
                                graphics.FillRectangle(new SolidBrush(DarkFill), base.ClientRectangle);
                            }
                        }
                        return;

                    default:
                        return;
                }
                // Only scroll messages and mapped keys reach here. Size must hold the structure
                // size before GetScrollInfo so the native call accepts it.
                NativeMethods.ScrollInfo info = new NativeMethods.ScrollInfo { Mask = 23u };
                info.Size = (uint) Marshal.SizeOf(info);
                NativeMethods.GetScrollInfo(m.HWnd, 1, ref info);
                int position = info.Position;
                int maximum = info.Maximum;
                // Subscribers receive the type together with the maximum and position read above.
                this.OnScroll(new ScrollEventArgs(type, maximum, position));
            }
            catch (Exception exception)
            {
                DockHelper.ShowMainFormWithText(true, Resources.StringTable.CachedString4526() + exception.Message);
                DockHelper.ShowMainFormWithText(false, exception.StackTrace);
            }
        }

        [DefaultValue(true)]
        public bool ScaleEnabled
        {
            get
            {
                return this.scaleEnabled;
            }
            set
            {
                this.scaleEnabled = value;
            }
        }

        public bool IsPainting()
        {
            return this.painting;
        }

        public void SetPainting(bool value)
        {
            this.painting = value;
        }

        public ProgressSlider()
        {
            // Starts enabled, matching the DefaultValue attribute. Selectable and TabStop let the
            // control take keyboard focus, which key messages need.
            this.ScaleEnabled = true;
            base.SetStyle(ControlStyles.Selectable, true);
            base.TabStop = true;
        }
    }
}
