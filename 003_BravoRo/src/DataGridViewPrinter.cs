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
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            Rectangle bounds = m_Doc.DefaultPageSettings.Bounds;
            Margins margins = m_Doc.DefaultPageSettings.Margins;
            float left = bounds.Left + margins.Left, right = bounds.Right - margins.Right;
            float top = bounds.Top + margins.Top, bottom = bounds.Bottom - margins.Bottom;
            Font font = m_Grid.DefaultCellStyle.Font ?? m_Grid.Font;
            StringFormat fmt = new StringFormat(m_RightToLeft ? StringFormatFlags.DirectionRightToLeft : 0);
            fmt.Alignment = StringAlignment.Center;
            fmt.Trimming = StringTrimming.EllipsisCharacter;
            m_PageNumber++;

            if (m_WithTitle)
            {
                g.DrawString(m_Title, m_TitleFont, new SolidBrush(m_TitleColor), new RectangleF(left, top, right - left, m_TitleFont.GetHeight(g) + 4), fmt);
                top += m_TitleFont.GetHeight(g) + 4;
            }
            if (m_WithSubTitle && m_SubTitle.Length > 0)
            {
                SizeF size = g.MeasureString(m_SubTitle, font, (int)(right - left), fmt);
                g.DrawString(m_SubTitle, font, Brushes.Black, new RectangleF(left, top, right - left, size.Height), fmt);
                top += size.Height + 4;
            }
            if (m_WithPaging)
            {
                bottom -= font.GetHeight(g) + 4;
                g.DrawString("עמוד " + m_PageNumber, font, Brushes.Black, new RectangleF(left, bottom + 4, right - left, font.GetHeight(g)), fmt);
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
            float rowHeight = font.GetHeight(g) + 8;

            float xStart = m_RightToLeft ? x0 + tableWidth : x0;
            DrawRow(g, cols, null, xStart, top, scale, rowHeight, font, fmt);
            top += rowHeight;
            while (m_RowIndex < m_Grid.Rows.Count && top + rowHeight <= bottom)
            {
                DataGridViewRow row = m_Grid.Rows[m_RowIndex++];
                if (row.IsNewRow || !row.Visible)
                    continue;
                DrawRow(g, cols, row, xStart, top, scale, rowHeight, row.DefaultCellStyle.Font ?? font, fmt);
                top += rowHeight;
            }
            if (m_RowIndex < m_Grid.Rows.Count)
                return true;

            if (m_WithFooter)
            {
                SizeF size = g.MeasureString(m_Footer, font, (int)(right - left), fmt);
                if (top + 8 + size.Height > bottom && !m_FooterPage)
                {
                    // The footer does not fit under the last rows: the next page gets it.
                    m_FooterPage = true;
                    return true;
                }
                g.DrawString(m_Footer, font, Brushes.Black, new RectangleF(left, top + 8, right - left, size.Height), fmt);
            }
            return false;
        }

        private void DrawRow(Graphics g, List<DataGridViewColumn> cols, DataGridViewRow row, float x, float y, float scale,
            float height, Font font, StringFormat fmt)
        {
            foreach (DataGridViewColumn col in cols)
            {
                float w = col.Width * scale;
                if (m_RightToLeft)
                    x -= w;
                RectangleF cell = new RectangleF(x, y, w, height);
                if (row == null)
                    g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                object val = row == null ? col.HeaderText : row.Cells[col.Index].FormattedValue;
                g.DrawString(Convert.ToString(val), font, Brushes.Black, new RectangleF(x + 2, y + 4, w - 4, height - 4), fmt);
                if (!m_RightToLeft)
                    x += w;
            }
        }
    }
}
