/*
 * Builds a fixed-width bank-debit file from a table of rows and the stored business details, then
 * writes it under the first free name msv.001, msv.002 and so on in the given folder. Every field
 * is forced to its width by Num or Txt, and the closing record carries the summed amount and the
 * row count. Any failure is logged and reported as false.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace BravoRo
{
    /// <summary>
    /// Writes the Masav bank-debit file msv.NNN: a header record, one detail record per row and a
    /// total record, 128 characters each, Hebrew in code page 1255 as the open-format files.
    /// </summary>
    public class clsMasavCreation
    {
        private clsDBLayer DBLayerCls;
        private string[,] m_Rows;
        private string m_Folder;

        public clsMasavCreation(ref clsDBLayer db, string[,] rows, string folder)
        {
            DBLayerCls = db;
            m_Rows = rows;
            m_Folder = folder;
        }

        public bool CreateMasavFile()
        {
            try
            {
                DataRow bus = DBLayerCls.GetBusinessDetails().Tables[0].Rows[0];
                string sender = Num(bus[17].ToString(), 5);
                string mosad = Num(bus[18].ToString(), 8);
                string today = DateTime.Now.ToString("yyMMdd");
                int serial = 1;
                // With msv.001 and msv.002 present, the new file becomes msv.003.
                while (File.Exists(Path.Combine(m_Folder, "msv." + serial.ToString("000"))))
                {
                    serial++;
                }
                string serialText = serial.ToString("000");
                StringBuilder sb = new StringBuilder();
                sb.Append("K" + mosad + "00" + today + "0" + serialText + "0" + today + sender + "000000" +
                    Txt(bus[19].ToString(), 30) + new string(' ', 56) + "KOT\r\n");
                long total = 0;
                for (int i = 0; i <= m_Rows.GetUpperBound(0); i++)
                {
                    // Column 5 is parsed in the current culture and turned into whole hundredths,
                    // so "125.50" gives 12550. Math.Round on a decimal rounds halves to even, so
                    // "0.125" gives 12.
                    long agorot = (long)Math.Round(decimal.Parse(m_Rows[i, 5], CultureInfo.CurrentCulture) * 100);
                    total += agorot;
                    sb.Append("1" + mosad + "00" + "000000" + Num(m_Rows[i, 0], 2) + Num(m_Rows[i, 1], 3) + "0000" +
                        Num(m_Rows[i, 2], 9) + "0" + Num(m_Rows[i, 3], 9) + Txt(m_Rows[i, 4], 16) + Num(agorot.ToString(), 13) +
                        Num(m_Rows[i, 6], 20) + DateTime.Now.ToString("yyMMyyMM") + new string('0', 24) + "  \r\n");
                }
                // The count is GetUpperBound(0) + 1, so an empty array writes no detail records
                // and a count of zero.
                sb.Append("5" + mosad + "00" + today + "0" + serialText + Num(total.ToString(), 15) +
                    new string('0', 15) + Num((m_Rows.GetUpperBound(0) + 1).ToString(), 7) + new string('0', 7) + new string(' ', 63) + "\r\n");
                File.WriteAllText(Path.Combine(m_Folder, "msv." + serialText), sb.ToString(), Encoding.GetEncoding(1255));
                return true;
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From CreateMasavFile()");
                return false;
            }
        }

        private static string Num(string val, int width)
        {
            // Left-pads with zeros and keeps the rightmost characters: Num("42", 5) gives "00042"
            // and Num("1234567", 5) gives "34567".
            string s = val.Trim().PadLeft(width, '0');
            return s.Substring(s.Length - width);
        }

        private static string Txt(string val, int width)
        {
            // Right-pads with spaces and cuts to width, keeping the leftmost characters.
            return val.Trim().PadRight(width).Substring(0, width);
        }
    }
}
