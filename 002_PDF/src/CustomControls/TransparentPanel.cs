/*
 * A panel created with the transparent extended window style that skips background painting, so
 * whatever lies beneath it shows through.
 */
using System.Windows.Forms;

namespace PDF.CustomControls
{ 
    public class TransparentPanel : Panel
{
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT
            return cp;
        }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
        // Do nothing to keep background transparent
    }
}
}
