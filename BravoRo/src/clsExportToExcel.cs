/*
 * Writes every table of a DataSet into a new .xls workbook through NPOI, one right-to-left sheet
 * per table named after it, and saves the workbook to the given file.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BravoRo
{
    /// <summary>
    /// Writes a DataSet to an Excel 97-2003 workbook (.xls): one sheet per table, the column names on the first row.
    /// </summary>
    public static class clsExportToExcel
    {
        public static void exportToExcel(DataSet ds, string fileName)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (DataTable table in ds.Tables)
            {
                ISheet sheet = book.CreateSheet(table.TableName);
                sheet.IsRightToLeft = true;
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object val = table.Rows[r][c];
                        ICell cell = row.CreateCell(c);
                        // Dates go in as dd/MM/yyyy text, not as date cells; other convertible
                        // values become numeric cells. The explicit checks keep strings, booleans
                        // and DBNull as text, since all three are IConvertible, and DBNull prints
                        // as an empty string.
                        if (val is DateTime)
                            cell.SetCellValue(((DateTime)val).ToString("dd/MM/yyyy"));
                        else if (val is IConvertible && !(val is string) && !(val is bool) && val != DBNull.Value)
                            cell.SetCellValue(Convert.ToDouble(val));
                        else
                            cell.SetCellValue(val.ToString());
                    }
                }
            }
            // FileMode.Create replaces an existing file of that name.
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }
}
