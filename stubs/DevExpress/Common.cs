// Stand-in for the DevExpress Utils, Utils.Menu, LookAndFeel, Skins, XtraEditors and XtraPrinting
// libraries (commercial, not served): the appearance, menu, tooltip and print types the occupancy
// screen sets or calls, as plain classes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap }
    public enum ToolTipIconType { None, Hand }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ToolTipController : Component
    {
        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public object ActiveObject { get; set; }

        /// <summary>
        /// The tip is dropped in this stub, while DevExpress attaches it to the control and shows
        /// it on hover.
        /// </summary>
        public void SetSuperTip(Control control, object superTip)
        {
        }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipIconType IconType { get; set; }
        public string Title { get; set; }
        public string ToolTip { get; set; }
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click += click;
        }

        public string Caption { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DXPopupMenu
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        internal void ShowPopup(Control owner, Point p)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            foreach (DXMenuItem item in Items)
            {
                DXMenuItem it = item;
                strip.Items.Add(it.Caption, null, (s, e) => it.PerformClick());
            }
            if (strip.Items.Count > 0)
                strip.Show(owner, p);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Office2003 }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.Skins
{
    // The occupancy screen imports this namespace and calls nothing in it.
    public static class SkinManager
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum DateEditCalendarViewType { Default, MonthInfo }
}

namespace DevExpress.XtraPrinting
{
    // A plain print of a control: one page with the control's picture scaled to the margins.
    public class PrintableComponentLink
    {
        private readonly Control m_Control;

        public PrintableComponentLink(Control control)
        {
            m_Control = control;
        }

        private PrintDocument CreateDocument()
        {
            PrintDocument doc = new PrintDocument();
            doc.DefaultPageSettings.Landscape = true;
            // This stub prints one landscape page holding a scaled picture of the control as drawn
            // on screen, whereas DevExpress renders the component's printable content through its
            // printing system.
            doc.PrintPage += (s, e) =>
            {
                using (Bitmap bmp = new Bitmap(m_Control.Width, m_Control.Height))
                {
                    m_Control.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                    float k = Math.Min((float)e.MarginBounds.Width / bmp.Width, (float)e.MarginBounds.Height / bmp.Height);
                    e.Graphics.DrawImage(bmp, e.MarginBounds.X, e.MarginBounds.Y, bmp.Width * k, bmp.Height * k);
                }
            };
            return doc;
        }

        public void ShowPreview()
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = CreateDocument();
                dlg.ShowDialog();
            }
        }

        public void Print()
        {
            CreateDocument().Print();
        }
    }
}
