using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// A TextBox that takes digits only; allowRealNumber lets one decimal point in, AllowSpace lets spaces in.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool allowRealNumber = false;
        public bool AllowSpace { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            if (char.IsDigit(c) || char.IsControl(c))
                return;
            if (c == '.' && allowRealNumber && !Text.Contains("."))
                return;
            if (c == ' ' && AllowSpace)
                return;
            e.Handled = true;
        }
    }
}
