using ArchControlsFramework.Controls;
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
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(20, 10).ToArgb());
                }
            });
        }
    }
}
