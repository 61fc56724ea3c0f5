/*
 * Date picker that paints its own one-pixel border over the whole window after the base control
 * has handled the paint-related messages 641 and 15. The border is DeepSkyBlue while the control
 * is enabled, with red drawn over it when Error is set. For message 131 it adjusts the proposed
 * window rectangle by clientPadding before the base control sees it, which changes nothing while
 * the padding stays 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace adKontrolki.Layout
{
    public class adDate : DateTimePicker
    {
        #region PINVOKE

        /// <summary>
        /// Field order matches the structure read from LParam, three rectangles then a pointer, so
        /// Marshal can copy it in and out; only newWindow is edited.
        /// </summary>
        private struct NCCALSIZE_PARAMS
        {
            public RECT newWindow;
            public RECT oldWindow;
            public RECT clientWindow;
            private IntPtr windowPos;
        }
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32", EntryPoint = "GetWindowDC")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);

        [DllImport("user32", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        #endregion

        #region Constans
        /// <summary>
        /// Inset per side applied for message 131; with 2, a rectangle from left 0 to right 100
        /// would become 2 to 98.
        /// </summary>
        private int clientPadding = 0;
        private int actualBorderWidth = 1;
        private Color borderColor = Color.Red;
        private bool error = false;
        /// <summary>
        /// Setting Error only stores the flag; the red border appears or disappears at the next
        /// paint message handled in WndProc.
        /// </summary>
        public Boolean Error
        {
            get { return error; }
            set { error = value; }
        }
        #endregion

        public adDate()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 131)
            {
                // With a zero WParam LParam is read as a bare RECT, otherwise as NCCALSIZE_PARAMS,
                // whose first rectangle is the one adjusted.
                if (m.WParam == IntPtr.Zero)
                {
                    RECT rc = (RECT)Marshal.PtrToStructure(m.LParam, typeof(RECT));
                    rc.left += clientPadding;
                    rc.right -= clientPadding;
                    rc.top += clientPadding;
                    rc.bottom -= clientPadding;
                    // PtrToStructure returned a copy, so the edited rectangle has to be written
                    // back for the base control to see it.
                    Marshal.StructureToPtr(rc, m.LParam, false);
                }
                else
                {
                    NCCALSIZE_PARAMS sp = (NCCALSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(NCCALSIZE_PARAMS));
                    sp.newWindow.left += clientPadding;
                    sp.newWindow.right -= clientPadding;
                    sp.newWindow.top += clientPadding;
                    sp.newWindow.bottom -= clientPadding;
                    Marshal.StructureToPtr(sp, m.LParam, false);
                }
            }
            // The border is drawn after the base call so the control's own painting does not cover
            // it.
            base.WndProc(ref m);
            if (m.Msg == 641 || m.Msg == 15)
            {
                // A disabled control without Error gets no border and keeps the base appearance.
                if (Error || this.Enabled)
                {
                    // user32's GetWindowDC exists only on Windows; elsewhere the border is drawn through the window itself.
                    IntPtr hDC = Environment.OSVersion.Platform == PlatformID.Win32NT ? GetWindowDC(this.Handle) : IntPtr.Zero;
                    using (Graphics g = hDC != IntPtr.Zero ? Graphics.FromHdc(hDC) : Graphics.FromHwnd(this.Handle))
                    {
                        if (this.Enabled) ControlPaint.DrawBorder(g, new Rectangle(0, 0,
                            this.Size.Width,
                            this.Size.Height),
                            Color.DeepSkyBlue, actualBorderWidth, ButtonBorderStyle.Solid, // left
                            Color.DeepSkyBlue, actualBorderWidth, ButtonBorderStyle.Solid, // top
                            Color.DeepSkyBlue, actualBorderWidth, ButtonBorderStyle.Solid, // right
                            Color.DeepSkyBlue, actualBorderWidth, ButtonBorderStyle.Solid);// bottom

                        // Drawn after the blue border on the same rectangle, so red wins when both
                        // apply.
                        if (Error) ControlPaint.DrawBorder(g, new Rectangle(0, 0,
                            this.Size.Width,
                            this.Size.Height),
                            borderColor, actualBorderWidth, ButtonBorderStyle.Solid, // left
                            borderColor, actualBorderWidth, ButtonBorderStyle.Solid, // top
                            borderColor, actualBorderWidth, ButtonBorderStyle.Solid, // right
                            borderColor, actualBorderWidth, ButtonBorderStyle.Solid);// bottom
                    }
                    // The window DC is released only after the using block has disposed the
                    // Graphics built on it.
                    if (hDC != IntPtr.Zero) ReleaseDC(this.Handle, hDC);
                }
            }
        }
    }
}
