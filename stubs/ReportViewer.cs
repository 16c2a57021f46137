// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control and its local report
// renderer; not served): the embedded .rdlc's parameters, text boxes and tables, with the rows of
// the data sources, rendered as PDF, EXCEL (.xls) and Image (EMF pages) by ReportEngine.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// LocalReport loads its ReportEngine lazily from ReportEmbeddedResource and drops it when that
    /// changes, which also drops any parameters set before. The viewer shows the EMF pages stacked
    /// in one bitmap, or the error message.
    /// </summary>
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; }
        internal string Value { get; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        private static int s_Pages;
        private string m_Resource;
        private ReportEngine m_Engine;

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public bool EnableExternalImages { get; set; }

        public string ReportEmbeddedResource
        {
            get { return m_Resource; }
            set { m_Resource = value; m_Engine = null; }
        }

        private ReportEngine Engine
        {
            get { return m_Engine ?? (m_Engine = ReportEngine.Load(m_Resource)); }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
                Engine.SetParameter(p.Name, p.Value);
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            switch (format.ToUpperInvariant())
            {
                case "PDF":
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return Engine.ToPdf(DataSources);
                case "EXCEL":
                    mimeType = "application/vnd.ms-excel";
                    fileNameExtension = "xls";
                    return Engine.ToXls(DataSources);
            }
            throw new NotSupportedException("Specified rendering extension is not supported: " + format);
        }

        /// <summary>"Image": one EMF page per stream that createStream hands out, each named anew in the process.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // Image always yields EMF pages and deviceInfo is ignored, whereas the real Image
            // renderer defaults to TIFF unless OutputFormat asks otherwise.
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Specified rendering extension is not supported: " + format);
            foreach (byte[] emf in Engine.ToEmf(DataSources))
            {
                Stream s = createStream(Engine.Name + "_" + (++s_Pages), "EMF", null, "image/x-emf", false);
                s.Write(emf, 0, emf.Length);
            }
            warnings = new Warning[0];
        }

        internal Bitmap RenderScreen()
        {
            List<byte[]> pages = Engine.ToEmf(DataSources);
            Bitmap bmp = new Bitmap(ReportEngine.PagePixelsW, pages.Count * (ReportEngine.PagePixelsH + 10));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(SystemColors.AppWorkspace);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                for (int i = 0; i < pages.Count; i++)
                {
                    Rectangle r = new Rectangle(0, i * (ReportEngine.PagePixelsH + 10), ReportEngine.PagePixelsW, ReportEngine.PagePixelsH);
                    g.FillRectangle(Brushes.White, r);
                    using (Metafile mf = new Metafile(new MemoryStream(pages[i])))
                        g.DrawImage(mf, r);
                }
            }
            return bmp;
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly PictureBox m_Pages = new PictureBox();
        private readonly Label m_Error = new Label();

        public ReportViewer()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            m_Pages.SizeMode = PictureBoxSizeMode.AutoSize;
            m_Error.Dock = DockStyle.Top;
            m_Error.AutoSize = true;
            m_Error.Visible = false;
            Controls.Add(m_Pages);
            Controls.Add(m_Error);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public bool ShowBackButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }
        public bool ShowToolBar { get; set; }

        /// <summary>Shows the rendered pages, or, as the real viewer does, the processing error.</summary>
        public void RefreshReport()
        {
            // Rendering runs synchronously on the calling thread, unlike the real viewer, which
            // processes the report in the background.
            if (m_Pages.Image != null)
                m_Pages.Image.Dispose();
            m_Pages.Image = null;
            m_Error.Visible = false;
            try
            {
                m_Pages.Image = LocalReport.RenderScreen();
            }
            catch (Exception ex)
            {
                m_Error.Text = ex.Message;
                m_Error.Visible = true;
            }
        }
    }
}
