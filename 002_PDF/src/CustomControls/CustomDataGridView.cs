/*
 * A DataGridView that turns off double buffering when it is constructed.
 */
using System.Windows.Forms;

namespace PDF.CustomControls
{
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            // Disable double buffering
            DoubleBuffered = false;
        }
    }
}
