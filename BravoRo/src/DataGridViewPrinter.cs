using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// Prints a grid's visible columns and rows, one page per DrawDataGridView call: title and
    /// subtitle on top, column headers on each page, the footer after the last row, page numbers.
    /// </summary>
    public class DataGridViewPrinter
    {
        private DataGridView m_Grid;
        private PrintDocument m_Doc;
        private bool m_Center, m_WithTitle, m_WithPaging, m_WithSubTitle, m_RightToLeft, m_WithFooter;
        private string m_Title, m_SubTitle, m_Footer;
        private Font m_TitleFont;
        private Color m_TitleColor;
        private int m_RowIndex = 0;
        private int m_PageNumber = 0;
        private bool m_FooterPage = false;

        public DataGridViewPrinter(DataGridView grid, PrintDocument doc, bool centerOnPage, bool withTitle, string title,
            Font titleFont, Color titleColor, bool withPaging, bool withSubTitle, bool rightToLeft, string subTitle,
            bool withFooter, string footer)
        {
            m_Grid = grid;
            m_Doc = doc;
            m_Center = centerOnPage;
            m_WithTitle = withTitle;
            m_Title = title;
            m_TitleFont = titleFont;
            m_TitleColor = titleColor;
            m_WithPaging = withPaging;
            m_WithSubTitle = withSubTitle;
            m_RightToLeft = rightToLeft;
            m_SubTitle = subTitle;
            m_WithFooter = withFooter;
            m_Footer = footer;
        }

        /// <summary>
        /// Draws the next page; true while rows or the footer are left for another page.
        /// The page is drawn on a 200 dpi picture first, because Mono misplaces text drawn straight on a printer.
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            Rectangle bounds = m_Doc.DefaultPageSettings.Bounds;
            using (Bitmap page = new Bitmap(bounds.Width * 2, bounds.Height * 2))
            {
                page.SetResolution(200, 200);
                bool more;
                using (Graphics pg = Graphics.FromImage(page))
                {
                    pg.Clear(Color.White);
                    pg.ScaleTransform(2, 2);
                    more = DrawPage(pg, bounds);
                }
                g.DrawImage(page, bounds);
                return more;
            }
        }

        private bool DrawPage(Graphics g, Rectangle bounds)
        {
            Margins margins = m_Doc.DefaultPageSettings.Margins;
            float left = margins.Left, right = bounds.Width - margins.Right;
            float top = margins.Top, bottom = bounds.Height - margins.Bottom;
            Font font = m_Grid.DefaultCellStyle.Font ?? m_Grid.Font;
            m_PageNumber++;

            if (m_WithTitle)
                top += DrawText(g, m_Title, m_TitleFont, new SolidBrush(m_TitleColor), left, top, right - left) + 4;
            if (m_WithSubTitle && m_SubTitle.Length > 0)
                top += DrawText(g, m_SubTitle, font, Brushes.Black, left, top, right - left) + 4;
            float rowHeight = font.GetHeight(g) + 8;
            if (m_WithPaging)
            {
                bottom -= rowHeight;
                DrawText(g, "עמוד " + m_PageNumber, font, Brushes.Black, left, bottom + 4, right - left);
            }

            // Column widths in proportion to the grid's, shrunk to the page when wider.
            List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
            float gridWidth = 0;
            foreach (DataGridViewColumn col in m_Grid.Columns)
            {
                if (col.Visible && col.Width > 0)
                {
                    cols.Add(col);
                    gridWidth += col.Width;
                }
            }
            cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            float scale = Math.Min(1f, (right - left) / Math.Max(gridWidth, 1));
            float tableWidth = gridWidth * scale;
            float x0 = m_Center ? left + (right - left - tableWidth) / 2 : (m_RightToLeft ? right - tableWidth : left);
            float xStart = m_RightToLeft ? x0 + tableWidth : x0;

            DrawRow(g, cols, null, xStart, top, scale, rowHeight, font);
            top += rowHeight;
            while (m_RowIndex < m_Grid.Rows.Count && top + rowHeight <= bottom)
            {
                DataGridViewRow row = m_Grid.Rows[m_RowIndex++];
                if (row.IsNewRow || !row.Visible)
                    continue;
                DrawRow(g, cols, row, xStart, top, scale, rowHeight, row.DefaultCellStyle.Font ?? font);
                top += rowHeight;
            }
            if (m_RowIndex < m_Grid.Rows.Count)
                return true;

            if (m_WithFooter)
            {
                if (top + 8 + g.MeasureString(m_Footer, font).Height > bottom && !m_FooterPage)
                {
                    // The footer does not fit under the last rows: the next page gets it.
                    m_FooterPage = true;
                    return true;
                }
                DrawText(g, m_Footer, font, Brushes.Black, left, top + 8, right - left);
            }
            return false;
        }

        private void DrawRow(Graphics g, List<DataGridViewColumn> cols, DataGridViewRow row, float x, float y, float scale,
            float height, Font font)
        {
            foreach (DataGridViewColumn col in cols)
            {
                float w = col.Width * scale;
                if (m_RightToLeft)
                    x -= w;
                if (row == null)
                    g.FillRectangle(Brushes.LightGray, x, y, w, height);
                g.DrawRectangle(Pens.Black, x, y, w, height);
                object val = row == null ? col.HeaderText : row.Cells[col.Index].FormattedValue;
                DrawText(g, Convert.ToString(val), font, Brushes.Black, x + 2, y + 4, w - 4);
                if (!m_RightToLeft)
                    x += w;
            }
        }

        /// <summary>
        /// Draws the text centred over the width, cut with an ellipsis where it is wider; returns its height.
        /// </summary>
        private float DrawText(Graphics g, string text, Font font, Brush brush, float x, float y, float width)
        {
            StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap | (m_RightToLeft ? StringFormatFlags.DirectionRightToLeft : 0));
            fmt.Alignment = StringAlignment.Center;
            fmt.Trimming = StringTrimming.EllipsisCharacter;
            float height = g.MeasureString(text, font, (int)width, fmt).Height;
            g.DrawString(text, font, brush, new RectangleF(x, y, width, height), fmt);
            return height;
        }
    }
}
