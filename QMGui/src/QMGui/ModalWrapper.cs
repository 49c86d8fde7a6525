/*
 * Keeps one window handle in a static field shared by all wrappers and sends that window a custom
 * message to disable it before a wrapped form is shown modally, then to re-enable it. IsConnected
 * walks the same handle's parent chain. Assign Handle before calling EnableParent, IsConnected or
 * ShowDialog.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QMGui
{
    /// <summary>
    /// Wraps a form and disables the host window while the form is shown modally.
    /// </summary>
    public class ModalWrapper
    {
        // Window messages.
        private const int WM_USER = 1024;
        /// <summary>
        /// Equals WM_USER + 1, so it falls in the application-defined message range, and its effect
        /// depends on the window that receives it.
        /// </summary>
        private const int WM_ENABLEWINDOW = 1025;
        private static int windowHandle = 0;
        private Form form;

        // Constructor
        public ModalWrapper(Form form)
        {
            this.form = form;
        }

        // Accessor
        public static int Handle
        {
            get { return ModalWrapper.windowHandle; }
            set { ModalWrapper.windowHandle = value; }
        }

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int windowHandle, int Msg, int wParam, int lParam);

        [DllImport("user32", EntryPoint = "GetParent")]
        public static extern int GetParent(int windowHandle);

        /// <summary>
        /// Enables or disables the host window.
        /// </summary>
        /// <param name="enable">True enables, false disables</param>
        public static void EnableParent(bool enable)
        {
            if (enable)
            {
                SendMessage(windowHandle, WM_ENABLEWINDOW, 1, 1);
            }
            else
            {
                SendMessage(windowHandle, WM_ENABLEWINDOW, 0, 0);
            }
        }

        public FormStartPosition StartPosition
        {
            get { return this.form.StartPosition; }
            set { this.form.StartPosition = value; }
        }

       
        public static bool IsConnected()
        {
            // counts the ancestors of the window; four or more means it is hosted


            int myHandle = windowHandle;
            int szParent = windowHandle;
            int ancestorCount = 0;

            while (myHandle != 0)
            {
                myHandle = GetParent(myHandle);
                // The count ends one higher than the number of ancestors, because the final call
                // that returns zero is counted too. With three ancestors the calls give A, B, C,
                // then 0, so the count is 4 and the method returns true. A zero handle leaves the
                // count at 0.
                ancestorCount++;
            }


            if (ancestorCount >= 4)
            {
                return true;
            }
            return false;
        }

        public bool Focus()
        {
            return this.form.Focus();
        }

        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            try
            {
                ModalWrapper.EnableParent(false);
                return form.ShowDialog(owner);
            }
            finally
            {
                // Runs even when ShowDialog throws, so the host window is not left disabled.
                ModalWrapper.EnableParent(true);
            }
        }
    }
}
