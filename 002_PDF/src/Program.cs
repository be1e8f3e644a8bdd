/*
 * Entry point: a first argument of "uninstall" or "update_completed" goes to the custom-action
 * handler and the program ends without a window, and any other start runs the JRE download form in
 * a Windows Forms message loop.
 */
using System;
using System.Windows.Forms;
using Core.Constants;
using PDF.Popups;

namespace PDF
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // An installer or updater reports its event through an argument, with no window.
            if (args.Length > 0 && args[0] == "uninstall")
            {
                CustomActions.CustomActions.HandleAction(ActionEvents.uninstall);
                return;
            }
            if (args.Length > 0 && args[0] == "update_completed")
            {
                CustomActions.CustomActions.HandleAction(ActionEvents.update_completed);
                return;
            }
            Application.EnableVisualStyles();
            // This must come before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new JREDownload());
        }
    }
}
