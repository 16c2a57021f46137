// Stand-in for the McDull HTMLTextBox editor (not served): a plain multi-line text box that
// holds the HTML text as written.
using System.Windows.Forms;

namespace McDull.Windows.Forms
{
    public class HTMLTextBox : TextBox
    {
        public HTMLTextBox()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }
}
