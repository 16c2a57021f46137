// Stand-in for the PureComponents.NicePanel UI library (not served): a plain panel that draws
// its header text over a coloured strip, with the style objects and members the designers set.
using System.Drawing;
using System.Windows.Forms;

namespace PureComponents.NicePanel
{
    /// <summary>
    /// A WinForms panel that keeps the library's style and image settings only as plain property
    /// bags and paints a solid strip across its top padding, which the constructor makes 24 pixels,
    /// with the header text centred in it. A Style whose container back colour is not fully
    /// transparent also becomes the panel's BackColor. The header fill style, the footer, the
    /// images and the button flags are stored but never drawn.
    /// </summary>
    public enum BorderStyle { None, FixedSingle, FourSide, Solid, Double }
    public enum CaptionAlign { Left, Top, Outset }
    public enum FillStyle { Flat, Solid, GradientHorizontal, GradientVertical, Horizontal, Vertical, HorizontalFading, VerticalFading, HorizontalSolid, VerticalSolid }
    public enum Shape { Default, Rectangular, Rounded }
    public enum PanelHeaderSize { Small, Medium, Large }
    public enum ContainerImageSize { Tiny, Small, Original }
    public enum ImageClipArt { None, ACE, EARTH_MAP, Bank, Document, ToolBar }

    public class ContainerImage
    {
        public ContentAlignment Alignment { get; set; }
        public ImageClipArt ClipArt { get; set; }
        public Image Image { get; set; }
        public ContainerImageSize Size { get; set; }
        public int Transparency { get; set; }
    }

    public class HeaderImage
    {
        public ImageClipArt ClipArt { get; set; }
        public Image Image { get; set; }
    }

    public class ContainerStyle
    {
        public Color BackColor { get; set; }
        public Color BaseColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public CaptionAlign CaptionAlign { get; set; }
        public Color FadeColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FlashItemBackColor { get; set; }
        public Color FocusItemBackColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Shape Shape { get; set; }
    }

    public class PanelHeaderStyle
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color FadeColor { get; set; }
        public FillStyle FillStyle { get; set; }
        public Color FlashBackColor { get; set; }
        public Color FlashFadeColor { get; set; }
        public Color FlashForeColor { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public PanelHeaderSize Size { get; set; }
        public ContentAlignment TextAlign { get; set; }
    }

    public class PanelStyle
    {
        public ContainerStyle ContainerStyle { get; set; } = new ContainerStyle();
        public PanelHeaderStyle FooterStyle { get; set; } = new PanelHeaderStyle();
        public PanelHeaderStyle HeaderStyle { get; set; } = new PanelHeaderStyle();
    }

    public class NicePanel : Panel
    {
        private string m_HeaderText = "";
        private PanelStyle m_Style = new PanelStyle();

        public bool CollapseButton { get; set; }
        public bool CloseButton { get; set; }
        public bool ContextMenuButton { get; set; }
        public ContainerImage ContainerImage { get; set; } = new ContainerImage();
        public HeaderImage HeaderImage { get; set; } = new HeaderImage();
        public HeaderImage FooterImage { get; set; } = new HeaderImage();
        public string FooterText { get; set; }
        public bool IsExpanded { get; set; }
        public bool OriginalFooterVisible { get; set; }
        public int OriginalHeight { get; set; }
        public bool Resizable { get; set; }

        public NicePanel()
        {
            Padding = new Padding(2, 24, 2, 2);
        }

        public string HeaderText
        {
            get { return m_HeaderText; }
            set { m_HeaderText = value ?? ""; Invalidate(); }
        }

        public PanelStyle Style
        {
            get { return m_Style; }
            set
            {
                m_Style = value;
                if (value != null && value.ContainerStyle != null && value.ContainerStyle.BackColor.A > 0)
                    BackColor = value.ContainerStyle.BackColor;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PanelHeaderStyle header = m_Style != null ? m_Style.HeaderStyle : null;
            Color back = header != null ? header.BackColor : Color.SteelBlue;
            Color fore = header != null ? header.ForeColor : Color.White;
            Font font = header != null && header.Font != null ? header.Font : Font;
            Rectangle strip = new Rectangle(0, 0, Width, Padding.Top);
            using (SolidBrush brush = new SolidBrush(back))
                e.Graphics.FillRectangle(brush, strip);
            TextRenderer.DrawText(e.Graphics, m_HeaderText, font, strip, fore,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.RightToLeft);
        }
    }
}
