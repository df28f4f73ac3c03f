// Stand-in for the skin library's form base class (CCWin.SkinMain), which no registry serves.
// MainForm draws its own title bar and buttons, so a borderless Form is all it needs.
using System.Windows.Forms;

namespace CCWin
{
    public class SkinMain : Form
    {
        public SkinMain()
        {
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
