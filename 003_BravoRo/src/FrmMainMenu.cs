using System;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// The main window: one button per screen.
    /// </summary>
    public partial class FrmMainMenu : Form
    {
        public FrmMainMenu()
        {
            InitializeComponent();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
