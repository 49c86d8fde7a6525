/*
 * Lets a raw Win32 handle serve as an IWin32Window owner, for example in Form.ShowDialog.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace QMGui
{
    /// <summary>
    /// Wraps a Win32 window handle as an IWin32Window.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        private IntPtr handle;

        public WindowWrapper()
        {
            // Captures the window that is in the foreground at construction; the handle is never
            // updated afterwards.
            handle = GetForegroundWindow();
        }

        public WindowWrapper(IntPtr handle)
        {
            this.handle = handle;
        }

        #region Accessors

        public IntPtr Handle
        {
            get { return handle; }
        }
        #endregion

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        static extern IntPtr GetForegroundWindow();
    }
}
