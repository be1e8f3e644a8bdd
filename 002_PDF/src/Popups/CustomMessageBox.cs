using System.Windows.Forms;

namespace PDF.Popups
{
    public static class CustomMessageBox
    {
        /// <summary>
        /// Shows the message over its owner and waits until the user presses OK.
        /// </summary>
        public static DialogResult Show(string message, string title, MessageBoxIcon icon, IWin32Window owner)
        {
            return MessageBox.Show(owner, message, title, MessageBoxButtons.OK, icon);
        }
    }
}
