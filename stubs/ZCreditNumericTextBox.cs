// Stand-in for the clearing library's ZCredit.NumericTextBox (not served): a TextBox that
// takes digits only.
using System.Windows.Forms;

namespace ZCredit
{
    public class NumericTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }
    }
}
