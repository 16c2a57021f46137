// Stand-in for the local report processing and rendering of Microsoft.Reporting.WinForms (not
// served): reads an .rdlc (parameters, data set fields, body text boxes and tables), fills it from
// the data sources and lays it out on A4 pages, written as PDF (PDFsharp), .xls (NPOI) or EMF
// records drawn by hand (libgdiplus records no metafiles and plays no text records, so text goes
// in as glyph outlines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Load finds the named .rdlc among the manifest resources of the loaded assemblies, and the
    /// constructor reads its parameters' default values and checks whether its Language begins with
    /// he. Every render runs the same chain. Fill turns the body's top-level text boxes into single
    /// blocks, and each table into static rows plus one row per data-source item. Layout flows
    /// those blocks down A4 pages as positioned cells, and ToPdf or ToEmf writes them, while ToXls
    /// writes the blocks without Layout. Parameters set through SetParameter stay on the instance
    /// and reach every later render.
    /// </summary>
    internal class ReportEngine
    {
        internal const int PagePixelsW = 794, PagePixelsH = 1123;
        private const float PageW = 595f, PageH = 842f, Margin = 36f, RowH = 15f, CellFont = 9f;
        private const float EmfUnits = 96f / 72f * 10f;
        private const string FontName = "DejaVu Sans";

        private readonly XElement m_Root;
        private readonly XNamespace m_Ns;
        private readonly bool m_Rtl;
        private readonly Dictionary<string, string> m_Params = new Dictionary<string, string>();

        internal string Name { get; }

        private class Block
        {
            public string Text;
            public float Size;
            public bool Bold;
            public float[] Widths;
            public List<object[]> Rows = new List<object[]>();
            public List<bool> Static = new List<bool>();
        }

        private class Cell
        {
            public float X, Y, W, H, Size;
            public string Text;
            public bool Bold, Right, Line;
        }

        private ReportEngine(Stream rdlc, string name)
        {
            m_Root = XDocument.Load(rdlc).Root;
            m_Ns = m_Root.Name.Namespace;
            string[] parts = name.Split('.');
            Name = parts.Length > 1 ? parts[parts.Length - 2] : name;
            // Right to left follows a Language beginning with he here, whereas the real renderer
            // takes the direction from each item's Direction style.
            m_Rtl = ((string)m_Root.Element(m_Ns + "Language") ?? "").StartsWith("he", StringComparison.OrdinalIgnoreCase);
            foreach (XElement p in m_Root.Descendants(m_Ns + "ReportParameter"))
                m_Params[(string)p.Attribute("Name")] = (string)p.Descendants(m_Ns + "Value").FirstOrDefault();
        }

        /// <summary>The report embedded under this name in any loaded assembly (the program or a test host).</summary>
        internal static ReportEngine Load(string resource)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic)
                    continue;
                Stream s = a.GetManifestResourceStream(resource);
                if (s != null)
                    using (s)
                        return new ReportEngine(s, resource);
            }
            throw new FileNotFoundException("The report definition '" + resource + "' has not been found in the loaded assemblies.");
        }

        internal void SetParameter(string name, string value)
        {
            if (!m_Params.ContainsKey(name))
                throw new ArgumentException("An attempt was made to set a report parameter '" + name + "' that is not defined in this report.");
            m_Params[name] = value;
        }

        #region Data

        private List<Block> Fill(IList<ReportDataSource> sources)
        {
            List<Block> blocks = new List<Block>();
            // Only top-level Textbox and Tablix items are rendered; images, lines, rectangles and
            // charts are skipped here, though the real renderer draws them.
            foreach (XElement item in m_Root.Element(m_Ns + "Body").Element(m_Ns + "ReportItems").Elements())
            {
                if (item.Name.LocalName == "Textbox")
                {
                    XElement style = item.Descendants(m_Ns + "Style").FirstOrDefault();
                    string size = style == null ? null : (string)style.Element(m_Ns + "FontSize");
                    blocks.Add(new Block
                    {
                        Text = Format(Eval(ValueOf(item), null)),
                        Size = size == null ? 10f : ToPoints(size),
                        Bold = style != null && (string)style.Element(m_Ns + "FontWeight") == "Bold"
                    });
                }
                else if (item.Name.LocalName == "Tablix")
                {
                    blocks.Add(FillTable(item, sources));
                }
            }
            return blocks;
        }

        private Block FillTable(XElement tablix, IList<ReportDataSource> sources)
        {
            Block b = new Block();
            // Row groups, column groups and aggregates are not processed here: every row that
            // names a field repeats once per data item, unlike the real renderer.
            b.Widths = tablix.Descendants(m_Ns + "TablixColumn").Select(c => ToPoints((string)c.Element(m_Ns + "Width"))).ToArray();
            string dataSet = (string)tablix.Element(m_Ns + "DataSetName");
            List<object> items = null;
            foreach (XElement row in tablix.Descendants(m_Ns + "TablixRow"))
            {
                string[] values = row.Descendants(m_Ns + "Textbox").Select(ValueOf).ToArray();
                if (!values.Any(v => v.Contains("Fields!")))
                {
                    b.Rows.Add(values.Select(v => Eval(v, null)).ToArray());
                    b.Static.Add(true);
                    continue;
                }
                if (items == null)
                    items = Rows(dataSet, sources);
                foreach (object item in items)
                {
                    b.Rows.Add(values.Select(v => Eval(v, f => FieldValue(dataSet, f, item))).ToArray());
                    b.Static.Add(false);
                }
            }
            return b;
        }

        private List<object> Rows(string dataSet, IList<ReportDataSource> sources)
        {
            ReportDataSource src = sources.FirstOrDefault(s => s.Name == dataSet);
            if (src == null)
                throw new InvalidOperationException("A data source instance has not been supplied for the data source '" + dataSet + "'.");
            IList list = ListBindingHelper.GetList(src.Value) as IList;
            return list == null ? new List<object>() : list.Cast<object>().ToList();
        }

        /// <summary>A row's value of the column that the data set's field names (DataRowView or object).</summary>
        private object FieldValue(string dataSet, string field, object item)
        {
            XElement f = m_Root.Descendants(m_Ns + "DataSet").Where(d => (string)d.Attribute("Name") == dataSet)
                .Descendants(m_Ns + "Field").FirstOrDefault(x => (string)x.Attribute("Name") == field);
            PropertyDescriptor pd = f == null ? null : TypeDescriptor.GetProperties(item)[(string)f.Element(m_Ns + "DataField")];
            return pd == null ? null : pd.GetValue(item);
        }

        private string ValueOf(XElement textbox)
        {
            return (string)textbox.Descendants(m_Ns + "Value").FirstOrDefault() ?? "";
        }

        private object Eval(string expr, Func<string, object> field)
        {
            // Only an entire =Fields!X.Value or =Parameters!X.Value is evaluated, and any other =
            // expression except a quoted literal appears as written. The real processor evaluates
            // full Visual Basic expressions.
            Match m = Regex.Match(expr, @"^=\s*(Fields|Parameters)!(\w+)\.Value\s*$");
            if (!m.Success)
                return expr.StartsWith("=\"") ? expr.Trim('=', '"') : expr;
            if (m.Groups[1].Value == "Parameters")
            {
                string v;
                return m_Params.TryGetValue(m.Groups[2].Value, out v) ? v : null;
            }
            return field == null ? null : field(m.Groups[2].Value);
        }

        /// <summary>
        /// Dates and numbers get fixed formats here, ignoring the text box's Format and the
        /// report's Language, which the real renderer applies.
        /// </summary>
        private static string Format(object v)
        {
            if (v == null || v is DBNull)
                return "";
            if (v is DateTime)
                return ((DateTime)v).ToString("dd/MM/yyyy");
            if (v is double || v is float || v is decimal)
                return Convert.ToDouble(v).ToString("#,0.00", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        private static float ToPoints(string size)
        {
            Match m = Regex.Match(size ?? "", @"^([\d.]+)\s*(in|cm|mm|pt)$");
            if (!m.Success)
                return 72f;
            float v = float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (m.Groups[2].Value)
            {
                case "in": return v * 72f;
                case "cm": return v * 72f / 2.54f;
                case "mm": return v * 72f / 25.4f;
            }
            return v;
        }

        #endregion

        #region Layout

        /// <summary>Text boxes and table rows one under another on A4 pages, in points; right to left for a Hebrew report.</summary>
        private List<List<Cell>> Layout(List<Block> blocks)
        {
            // Every page is A4 with half-inch margins, whatever page size and margins the report
            // declares, and table columns are stretched to the full width. The real renderer keeps
            // the report's page setup and column widths.
            List<List<Cell>> pages = new List<List<Cell>> { new List<Cell>() };
            float y = Margin, width = PageW - 2 * Margin;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(bmp))
            {
                foreach (Block b in blocks)
                {
                    if (b.Widths == null)
                    {
                        float h = b.Size * 1.6f;
                        if (y + h > PageH - Margin)
                        {
                            pages.Add(new List<Cell>());
                            y = Margin;
                        }
                        pages.Last().Add(MakeCell(measure, Margin, y, width, h, b.Text, b.Size, b.Bold));
                        y += h + 4;
                        continue;
                    }
                    float scale = width / Math.Max(1f, b.Widths.Sum());
                    for (int r = 0; r < b.Rows.Count; r++)
                    {
                        if (y + RowH > PageH - Margin)
                        {
                            pages.Add(new List<Cell>());
                            y = Margin;
                        }
                        float x = m_Rtl ? PageW - Margin : Margin;
                        for (int c = 0; c < b.Rows[r].Length && c < b.Widths.Length; c++)
                        {
                            float w = b.Widths[c] * scale;
                            if (m_Rtl)
                                x -= w;
                            pages.Last().Add(MakeCell(measure, x, y, w, RowH, Format(b.Rows[r][c]), CellFont, b.Static[r]));
                            if (!m_Rtl)
                                x += w;
                        }
                        y += RowH;
                        if (b.Static[r] || r == b.Rows.Count - 1)
                            pages.Last().Add(new Cell { X = Margin, Y = y, W = width, Line = true });
                    }
                    y += 10;
                }
            }
            return pages;
        }

        /// <summary>A text cell, its text cut to the width it has.</summary>
        private Cell MakeCell(Graphics measure, float x, float y, float w, float h, string text, float size, bool bold)
        {
            using (Font font = new Font(FontName, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
            {
                while (text.Length > 1 && measure.MeasureString(text, font).Width * 72f / measure.DpiX > w - 4)
                    text = text.Substring(0, text.Length - 1);
            }
            return new Cell { X = x + 2, Y = y, W = w - 4, H = h, Text = text, Size = size, Bold = bold, Right = m_Rtl };
        }

        #endregion

        #region PDF

        private class DejaVuFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                return new FontResolverInfo(bold ? "DejaVuSans-Bold" : "DejaVuSans");
            }

            public byte[] GetFont(string faceName)
            {
                // Font files are read from a fixed DejaVu folder, so every PDF uses DejaVu Sans
                // whatever fonts the report names.
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + faceName + ".ttf");
            }
        }

        internal byte[] ToPdf(IList<ReportDataSource> sources)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new DejaVuFontResolver();
            PdfDocument doc = new PdfDocument();
            foreach (List<Cell> page in Layout(Fill(sources)))
            {
                PdfPage p = doc.AddPage();
                p.Width = XUnit.FromPoint(PageW);
                p.Height = XUnit.FromPoint(PageH);
                using (XGraphics g = XGraphics.FromPdfPage(p))
                {
                    foreach (Cell c in page)
                    {
                        if (c.Line)
                        {
                            g.DrawLine(XPens.Black, c.X, c.Y, c.X + c.W, c.Y);
                            continue;
                        }
                        XFont font = new XFont(FontName, c.Size, c.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
                        g.DrawString(Visual(c.Text), font, XBrushes.Black, new XRect(c.X, c.Y, c.W, c.H),
                            c.Right ? XStringFormats.CenterRight : XStringFormats.CenterLeft);
                    }
                }
            }
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms, false);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// PDFsharp draws characters left to right: a line holding Hebrew is put in visual order
        /// (a right-to-left line whose runs of Latin letters and numbers keep their own order).
        /// </summary>
        private static string Visual(string text)
        {
            if (!Regex.IsMatch(text, "[\u0590-\u05FF]"))
                return text;
            List<string> parts = Regex.Matches(text, @"[A-Za-z0-9](?:[A-Za-z0-9 .,:/@_%+\-]*[A-Za-z0-9%])?|.")
                .Cast<Match>().Select(m => m.Value).ToList();
            parts.Reverse();
            StringBuilder sb = new StringBuilder();
            foreach (string p in parts)
                sb.Append(p == "(" ? ")" : p == ")" ? "(" : p);
            return sb.ToString();
        }

        #endregion

        #region Excel

        internal byte[] ToXls(IList<ReportDataSource> sources)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet(Name);
            sheet.IsRightToLeft = m_Rtl;
            ICellStyle bold = wb.CreateCellStyle();
            IFont font = wb.CreateFont();
            font.IsBold = true;
            bold.SetFont(font);
            ICellStyle date = wb.CreateCellStyle();
            date.DataFormat = wb.CreateDataFormat().GetFormat("dd/mm/yyyy");
            int r = 0, cols = 1;
            foreach (Block b in Fill(sources))
            {
                if (b.Widths == null)
                {
                    ICell cell = sheet.CreateRow(r++).CreateCell(0);
                    cell.SetCellValue(b.Text);
                    cell.CellStyle = bold;
                    continue;
                }
                for (int i = 0; i < b.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < b.Rows[i].Length; c++)
                    {
                        ICell cell = row.CreateCell(c);
                        object v = b.Rows[i][c];
                        if (v is DateTime)
                        {
                            cell.SetCellValue((DateTime)v);
                            cell.CellStyle = date;
                        }
                        else if (v is double || v is float || v is decimal || v is int || v is short || v is long)
                        {
                            cell.SetCellValue(Convert.ToDouble(v));
                        }
                        else
                        {
                            cell.SetCellValue(Format(v));
                            if (b.Static[i])
                                cell.CellStyle = bold;
                        }
                    }
                    cols = Math.Max(cols, b.Rows[i].Length);
                }
                r++;
            }
            for (int c = 0; c < cols; c++)
                sheet.SetColumnWidth(c, 18 * 256);
            using (MemoryStream ms = new MemoryStream())
            {
                wb.Write(ms);
                return ms.ToArray();
            }
        }

        #endregion

        #region EMF

        private const int EMR_HEADER = 1, EMR_EOF = 14, EMR_MOVETOEX = 27, EMR_MODIFYWORLDTRANSFORM = 36,
            EMR_SELECTOBJECT = 37, EMR_LINETO = 54, EMR_BEGINPATH = 59, EMR_ENDPATH = 60, EMR_CLOSEFIGURE = 61,
            EMR_FILLPATH = 62, EMR_POLYBEZIERTO16 = 88;
        private const int STOCK_BLACK_BRUSH = unchecked((int)0x80000004), STOCK_BLACK_PEN = unchecked((int)0x80000007);

        /// <summary>One EMF per page: lines, and text as filled glyph outlines, in tenths of a 96 dpi pixel.</summary>
        internal List<byte[]> ToEmf(IList<ReportDataSource> sources)
        {
            List<byte[]> result = new List<byte[]>();
            foreach (List<Cell> page in Layout(Fill(sources)))
            {
                MemoryStream body = new MemoryStream();
                BinaryWriter w = new BinaryWriter(body);
                int records = 0;
                Action<int, int[]> rec = (type, data) =>
                {
                    w.Write(type);
                    w.Write(8 + 4 * data.Length);
                    foreach (int d in data)
                        w.Write(d);
                    records++;
                };
                int tenth = BitConverter.ToInt32(BitConverter.GetBytes(0.1f), 0);
                rec(EMR_MODIFYWORLDTRANSFORM, new[] { tenth, 0, 0, tenth, 0, 0, 2 });
                rec(EMR_SELECTOBJECT, new[] { STOCK_BLACK_BRUSH });
                rec(EMR_SELECTOBJECT, new[] { STOCK_BLACK_PEN });
                foreach (Cell c in page)
                {
                    if (c.Line)
                    {
                        rec(EMR_MOVETOEX, new[] { U(c.X), U(c.Y) });
                        rec(EMR_LINETO, new[] { U(c.X + c.W), U(c.Y) });
                    }
                    else if (c.Text.Length > 0)
                    {
                        WriteText(c, rec);
                    }
                }
                rec(EMR_EOF, new[] { 0, 16, 20 });
                records++;
                MemoryStream file = new MemoryStream();
                BinaryWriter h = new BinaryWriter(file);
                foreach (int d in new[] { EMR_HEADER, 88, 0, 0, PagePixelsW - 1, PagePixelsH - 1, 0, 0, 20999, 29699,
                    0x464D4520, 0x10000, 88 + (int)body.Length, records, 1, 0, 0, 0, PagePixelsW, PagePixelsH, 210, 297 })
                    h.Write(d);
                h.Write(body.ToArray());
                result.Add(file.ToArray());
            }
            return result;
        }

        private static int U(float points)
        {
            return (int)Math.Round(points * EmfUnits);
        }

        private static void WriteText(Cell c, Action<int, int[]> rec)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap))
            {
                fmt.Alignment = c.Right ? StringAlignment.Far : StringAlignment.Near;
                fmt.LineAlignment = StringAlignment.Center;
                path.AddString(c.Text, new System.Drawing.FontFamily(FontName), c.Bold ? (int)FontStyle.Bold : 0, c.Size * EmfUnits,
                    new RectangleF(c.X * EmfUnits, c.Y * EmfUnits, c.W * EmfUnits, c.H * EmfUnits), fmt);
                if (path.PointCount == 0)
                    return;
                PointF[] pts = path.PathPoints;
                byte[] types = path.PathTypes;
                Func<int, int> xy = i => ((int)Math.Round(pts[i].X) & 0xFFFF) | ((int)Math.Round(pts[i].Y) << 16);
                rec(EMR_BEGINPATH, new int[0]);
                for (int i = 0; i < pts.Length; i++)
                {
                    int kind = types[i] & 7;
                    if (kind == 0)
                        rec(EMR_MOVETOEX, new[] { (int)Math.Round(pts[i].X), (int)Math.Round(pts[i].Y) });
                    else if (kind == 1)
                        rec(EMR_LINETO, new[] { (int)Math.Round(pts[i].X), (int)Math.Round(pts[i].Y) });
                    else
                    {
                        rec(EMR_POLYBEZIERTO16, new[] { 0, 0, 0, 0, 3, xy(i), xy(i + 1), xy(i + 2) });
                        i += 2;
                    }
                    if ((types[i] & 0x80) != 0)
                        rec(EMR_CLOSEFIGURE, new int[0]);
                }
                rec(EMR_ENDPATH, new int[0]);
                rec(EMR_FILLPATH, new[] { 0, 0, 0, 0 });
            }
        }

        #endregion
    }
}
