/*
 * Adds nested redraw suspension to a RichTextBox. Paired Lock and Unlock calls keep a count:
 * painting stops at the first Lock through WM_SETREDRAW and resumes only when the count falls back
 * to zero, after the text can optionally be scrolled to its last line.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FlexGuiLauncher
{
    class RichTextBoxEx : RichTextBox
    {
        private const uint WM_SETREDRAW = 0x0B;
        [DllImport("User32.DLL")]
        public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        private int lockCount = 0;

        public void Lock()
        {
            if (lockCount == 0)
            {
                SendMessage(Handle, WM_SETREDRAW, 0, 0);
            }
            lockCount++;
        }

        public void Unlock()
        {
            Unlock(true);
        }

        public void Unlock(bool isAutoScroll)
        {
            if (lockCount == 0)
            {
                // An Unlock without a matching Lock throws instead of letting the count go below
                // zero.
                throw new InvalidOperationException("RichTextBoxEx Lock Error");
            }

            // 最後の行を表示
            if( isAutoScroll) 
            { 
                // With isAutoScroll this runs on every Unlock, inner ones included, before the
                // count drops.
                SelectionStart = TextLength;
                SelectionLength = 0;
                ScrollToCaret();
            }

            lockCount--;

            if (lockCount == 0)
            {
                SendMessage(Handle, WM_SETREDRAW, 1, 0);
                if (Visible)
                {
                    Refresh();
                }
            }
        }


    }
}
