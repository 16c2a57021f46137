using System;
using System.Drawing;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// A small calendar shown at a screen point to pick one day.
    /// </summary>
    public partial class FrmChooseDay : Form
    {
        public FrmChooseDay(int x, int y)
        {
            InitializeComponent();
            Rectangle screen = Screen.FromPoint(new Point(x, y)).WorkingArea;
            Location = new Point(Math.Max(screen.Left, Math.Min(x, screen.Right - Width)), Math.Max(screen.Top, Math.Min(y, screen.Bottom - Height)));
        }

        /// <summary>
        /// Shows the calendar on the given day; true and the picked day, or false when cancelled.
        /// </summary>
        public bool ChooseDay(ref DateTime day)
        {
            calDay.SetDate(day);
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            day = calDay.SelectionStart.Date;
            return true;
        }

        private void calDay_DateSelected(object sender, DateRangeEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
