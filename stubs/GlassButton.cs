// Stand-in for the Glass.GlassButton UI library (not served): a plain WinForms button
// with the members the program's designers set.
using System.Drawing;
using System.Windows.Forms;

namespace Glass
{
    public class GlassButton : Button
    {
        public Color GlowColor { get; set; }
    }
}
