using System;
using System.Windows.Forms;
using PDF.Popups;

namespace PDF
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new JREDownload());
        }
    }
}
