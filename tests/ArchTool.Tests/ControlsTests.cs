/*
 * Checks the painting of two library controls inside Ui.Run. One test draws a bordered panel and
 * reads back pixels. The other paints a blue button twice and checks what becomes of the bitmap it
 * held after the first paint.
 */
using ArchControlsFramework.Controls;
using System;
using System.Drawing;
using Xunit;

namespace ArchTool.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ThemePanelDrawsItsBorder()
        {
            Ui.Run(() =>
            {
                using (ThemePanels panel = new ThemePanels { BorderColor = Color.Red, BorderSize = 1, BackColor = Color.White, Size = new Size(40, 20) })
                using (Bitmap bitmap = new Bitmap(40, 20))
                {
                    panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 20));
                    // In a 40×20 panel with a 1-pixel border, (0,10) lies on the left border at
                    // mid-height and (20,10) lies in the middle of the fill.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(20, 10).ToArgb());
                }
            });
        }

        [Fact]
        public void BlueButtonPaintKeepsNoEarlierBitmap()
        {
            Ui.Run(() =>
            {
                using (BlueButton button = new BlueButton { Text = "开始转换" })
                using (Bitmap bitmap = new Bitmap(110, 32))
                {
                    button.DrawToBitmap(bitmap, new Rectangle(0, 0, 110, 32));
                    // Taken from btnbmp after the first paint; the test passes only if the second
                    // paint has disposed it.
                    Bitmap first = Ui.Field<Bitmap>(button, "btnbmp");
                    button.DrawToBitmap(bitmap, new Rectangle(0, 0, 110, 32));
                    // A disposed bitmap no longer answers its size.
                    Assert.Throws<ArgumentException>(() => first.Width);
                }
            });
        }
    }
}
