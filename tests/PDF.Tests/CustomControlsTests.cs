/*
 * Checks two custom controls through subclasses that expose their protected members. The grid must
 * not be double buffered. The transparent panel must set the extended style bit 0x20 and leave the
 * surface untouched when asked to paint its background.
 */
using System.Drawing;
using System.Windows.Forms;
using PDF.CustomControls;
using Xunit;

namespace PDF.Tests
{
    public class CustomControlsTests
    {
        private class GridProbe : CustomDataGridView
        {
            public bool Buffered => DoubleBuffered;
        }

        private class PanelProbe : TransparentPanel
        {
            public int ExStyle => CreateParams.ExStyle;

            public void PaintBackground(Graphics graphics) => OnPaintBackground(new PaintEventArgs(graphics, ClientRectangle));
        }

        [Fact]
        public void GridHasDoubleBufferingOff()
        {
            Assert.False(new GridProbe().Buffered);
        }

        [Fact]
        public void PanelIsTransparentAndPaintsNoBackground()
        {
            using (var panel = new PanelProbe { BackColor = Color.Red, Size = new Size(4, 4) })
            using (var bitmap = new Bitmap(4, 4))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Blue);

                panel.PaintBackground(graphics);

                Assert.Equal(0x20, panel.ExStyle & 0x20);
                // The bitmap starts blue and the panel is red, so a pixel that is still blue
                // proves no background was filled.
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
            }
        }
    }
}
