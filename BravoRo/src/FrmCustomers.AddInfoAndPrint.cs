/*
 * Part of the customer form: it loads billing history, edits, validates and saves the
 * additional-info grid, deletes standing billing data, switches the billing type, and prints or
 * exports the customer documents grid. Grid edits stay on screen until save, when rows whose IDs
 * are gone from the grid are deleted in the database and every remaining row is written again.
 * Several handlers work around how Mono's DataGridView treats dates on new rows and combo-cell
 * values. Printing is a two-step path: SetupThePrinting configures MyPrintDocument and builds
 * MyDataGridViewPrinter, and the PrintPage handler then draws through that printer object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZCredit;
using ZCredit.Billing;

namespace BravoRo
{
    public partial class FrmCustomers : Form
    {
        // Methods
        private void ShowBillingHistory()
        {
            try
            {
                // The wait cursor is set inside the try so the finally block restores the default
                // cursor even when loading throws.
                this.Cursor = Cursors.WaitCursor;
                DataSet dataSet;
                // m_BillingType 1 reads history through a FrmBillingProcess instance; any other
                // value reads the Masav history from the data layer.
                if (m_BillingType == 1)
                {
                    FrmBillingProcess process = new FrmBillingProcess();
                    dataSet = process.GetCustomerBillingHistory(custID);
                }
                else
                {
                    dataSet = DBLayerCls.GetMasavCustomerBillingHistory(custID);
                }
                // A null DataSet means no earlier charges, and the grid is then left as it was;
                // otherwise the first table is bound.
                if (dataSet == null)
                {
                    clsCommonLib.MsgBox("לא נמצאו חיובים קודמים ללקוח זה", "חיובים קודמים", MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.grdBillingHistory.DataSource = dataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                this.DBLayerCls.LogErr(ex, "From ShowBillingHistory()");
                clsCommonLib.MsgBox("שגיאה בטעינת הסטוריית חיוב קבוע\nאנא נסו שנית", "חיוב קבוע", MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TabBilling_Leave(object sender, EventArgs e)
        {
        }

        private void cmbCities_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void txtCreateDate_MouseClick(object sender, MouseEventArgs e)
        {
            this.ChangeInsertionDate();
        }

        private void ChangeInsertionDate()
        {
            // The date can only be changed while custID is negative; for other customers the click
            // does nothing.
            if (this.custID < 0)
            {
                DateTime date = DateTime.Now.Date;
                // The picker opens at the mouse position and starts at today; ChooseDay writes the
                // picked day back through the ref argument and returns true only on a choice.
                FrmChooseDay frm = new FrmChooseDay(Cursor.Position.X, Cursor.Position.Y);
                if (frm.ChooseDay(ref date))
                {
                    this.txtCreateDate.Text = date.ToString("dd/MM/yyyy");
                }
                frm.Dispose();
            }
        }

        private void btnAdditionalInfo_Click(object sender, EventArgs e)
        {
            // The additional-info rows are populated before tab 5 is selected.
            this.MarkToolBarButton(7);
            this.PopulateAddInfo();
            this.TabScreens.SelectedIndex = 5;
        }
        
        private void BtnSendToCust_Click(object sender, EventArgs e)
        {
           
        }

        private void GrdAddInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on column 1, the date column, open the picker; RowIndex -1 is the header
            // row and is ignored.
            if ((e.ColumnIndex == 1) && (e.RowIndex >= 0))
            {
                this.GetDateForAddInfo(e.RowIndex);
            }
        }

        private void GetDateForAddInfo(int row)
        {
            try
            {
                DateTime date = DateTime.Now.Date;
                FrmChooseDay frm = new FrmChooseDay(Cursor.Position.X, Cursor.Position.Y);
                if (frm.ChooseDay(ref date))
                {
                    // The cell gets the same dd/MM/yyyy text used elsewhere for dates.
                    this.GrdAddInfo["ParmDate", row].Value = date.ToString("dd/MM/yyyy");
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                this.DBLayerCls.LogErr(ex, "From GetDateForAddInfo()");
                clsCommonLib.MsgBox("שגיאה בבחירת תאריך לנתון\nאנא נסו שנית", "נתונים נוספים", MessageBoxIcon.Hand);
            }
        }

        private void GrdAddInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Only the row at e.RowIndex is stamped with today's date; the row count carried in e
            // is not read.
            this.GrdAddInfo["ParmDate", e.RowIndex].Value = DateTime.Now.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Mono keeps no value set on the new-row placeholder, so once the row the user started is committed (above
        /// e.Row, the new placeholder) it gets its date here. Mono raises this for row 0 too, when the grid is shown.
        /// </summary>
        private void GrdAddInfo_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The Index > 0 test keeps the lookup off row -1, and the null test leaves a row that
            // already has a date untouched.
            if (e.Row.Index > 0 && this.GrdAddInfo["ParmDate", e.Row.Index - 1].Value == null)
            {
                this.GrdAddInfo_RowsAdded(sender, new DataGridViewRowsAddedEventArgs(e.Row.Index - 1, 1));
            }
        }

        /// <summary>
        /// Mono's combo cell shows its value as it is, so a type ID is shown here by its description, as .NET shows it.
        /// </summary>
        private void GrdAddInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 2 holds the type ID; ParmID's table holds the ID in column 0 and the
            // description in column 1.
            if (e.ColumnIndex == 2 && this.ParmID.DataSource != null)
            {
                foreach (DataRow parm in ((DataTable)this.ParmID.DataSource).Rows)
                {
                    if (parm[0].Equals(e.Value))
                    {
                        e.Value = parm[1];
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        private void btnSaveAddInfo_Click(object sender, EventArgs e)
        {
            // The grid is refilled and the success message shown only when the save returned true.
            if (this.SaveAddInfoData())
            {
                this.LoadAdditionnalInfoForCust();
                clsCommonLib.MsgBox("הנתונים הנוספים נשמרו בהצלחה!", "שמירה", MessageBoxIcon.Asterisk);
            }
        }

        private bool SaveAddInfoData()
        {
            bool saved;
            try
            {
                // A failed validation has already shown its own message, so false is returned
                // without one here.
                if (!this.ValidateAddInfoData())
                {
                    return false;
                }
                // Rows.Count - 1 skips the new-row placeholder: with three data rows and the
                // placeholder, Count is 4 and i runs 0 to 2. Hashtable.Add throws on a repeated
                // ID, which the catch reports as a save error.
                Hashtable aInfoIDs = new Hashtable();
                for (int i = 0; i < (this.GrdAddInfo.Rows.Count - 1); i++)
                {
                    if (this.GrdAddInfo[0, i].Value != null)
                    {
                        aInfoIDs.Add(this.GrdAddInfo[0, i].Value, this.GrdAddInfo[0, i].Value);
                    }
                }
                // DeleteExcessAddInfo also runs when no saved row is left, and then deletes them all.
                // It runs before the save loop, so the rows kept on screen are then written after
                // it.
                this.DBLayerCls.DeleteExcessAddInfo(aInfoIDs, this.custID);
                // Each row still in the grid is written, whether it is new or loaded earlier.
                for (int j = 0; j < (this.GrdAddInfo.Rows.Count - 1); j++)
                {
                    string infoID;
                    if (this.GrdAddInfo[0, j].Value == null)
                    {
                        // A row without a column 0 value is saved with an empty ID.
                        infoID = "";
                    }
                    else
                    {
                        infoID = this.GrdAddInfo[0, j].Value.ToString();
                    }
                    // Column 2 is read as a combo cell; its text value is swapped for the matching
                    // ID from column 0 of ParmID's table before conversion.
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)this.GrdAddInfo[2, j];
                    // Mono stores the picked item's text, not its ValueMember as .NET does.
                    foreach (DataRow parm in ((DataTable)this.ParmID.DataSource).Rows)
                    {
                        if (parm[1].Equals(cell.Value))
                        {
                            cell.Value = parm[0];
                        }
                    }
                    // Convert.ToInt32 and the ToString calls on columns 1 and 3 throw if a value
                    // is missing or not numeric; the catch then logs it and returns false.
                    this.DBLayerCls.SaveAddInfo(this.custID, infoID, this.GrdAddInfo[1, j].Value.ToString(), Convert.ToInt32(cell.Value), this.GrdAddInfo[3, j].Value.ToString());
                }
                saved = true;
            }
            catch (Exception exception)
            {
                this.DBLayerCls.LogErr(exception, "From SaveAddInfoData()");
                clsCommonLib.MsgBox("שגיאה בשמירת נתונים נוספים\nאנא נסו שנית", "נתונים נוספים", MessageBoxIcon.Hand);
                saved = false;
            }
            return saved;
        }

        private bool ValidateAddInfoData()
        {
            // Only the type column is checked, and the first empty one stops the check; the
            // placeholder row is skipped as in the save.
            for (int i = 0; i < (this.GrdAddInfo.Rows.Count - 1); i++)
            {
                if (this.GrdAddInfo[2, i].Value == null)
                {
                    clsCommonLib.MsgBox("ישנה שורה שלא נבחר בה סוג מידע\nאנא השלימו את סוג המידע לפני שמירה", "שמירה", MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        private void cmdDelRowAddInfo_Click(object sender, EventArgs e)
        {
            this.DeleteAddInfoRow();
        }

        private void DeleteAddInfoRow()
        {
            // Only the first selected row is removed, and never the new-row placeholder. The
            // removal is on screen only; the database row goes on the next save, when its ID is no
            // longer in the set passed to DeleteExcessAddInfo.
            if ((this.GrdAddInfo.SelectedRows.Count > 0) && !this.GrdAddInfo.SelectedRows[0].IsNewRow)
            {
                this.GrdAddInfo.Rows.Remove(this.GrdAddInfo.SelectedRows[0]);
            }
        }

        private void btnDelBilling_Click(object sender, EventArgs e)
        {
            this.DelBillingData();
        }

        private void DelBillingData()
        {
            // Nothing is deleted unless the user answers Yes to the confirmation.
            if (clsCommonLib.MsgBoxYN("מחיקת חיוב קבוע הינה מחיקה לצמיתות!\nהאם להמשיך?", "מחיקת חיוב קבוע") == DialogResult.Yes)
            {
                if (this.DBLayerCls.DeleteCustBillingData(this.custID))
                {
                    clsCommonLib.MsgBox("נתוני החיוב הקבוע נמחקו!", "מחיקה", MessageBoxIcon.Asterisk);
                }
                else
                {
                    clsCommonLib.MsgBox("נתוני החיוב הקבוע לא נמחקו!", "מחיקה", MessageBoxIcon.Hand);
                }
                // Billing data is reloaded after either outcome so the tab shows what the database
                // now holds.
                this.LoadBillingData();
            }
        }

        private void btnCreditMasavSwitch_Click(object sender, EventArgs e)
        {
            // Type 1 switches to 2; any other value switches to 1.
            if (this.m_BillingType == 1)
            {
                this.SwitchCreditMasavState(2);
            }
            else
            {
                this.SwitchCreditMasavState(1);
            }
        }

        private void btnTaxDocs_Click(object sender, EventArgs e)
        {
            // The menu is shown modally and disposed once it closes.
            TaxDocsMenu menu = new TaxDocsMenu(this.DBLayerCls, m_IsTrial);
            menu.LockCustomersButton();
            menu.ShowDialog();
            menu.Dispose();
        }

        private void cmdPrintTable_Click(object sender, EventArgs e)
        {
            this.ProcessPrintRequest();
        }

        private void ProcessPrintRequest()
        {
            FrmGetExportChoice choice = new FrmGetExportChoice();
            // The choice dialog is disposed before acting on its result: 1 prints, 2 exports, and
            // 0 or any other value does nothing.
            int action = choice.GetChoices();
            choice.Dispose();
            if (action != 0)
            {
                if (action == 1)
                {
                    this.PrintGrid();
                }
                else if (action == 2)
                {
                    this.ExportTable();
                }
            }
        }

        private void PrintGrid()
        {
            // Print runs only when the user confirmed the print dialog and the document and grid
            // printer were set up.
            if (this.SetupThePrinting())
            {
                MyPrintDocument.Print();
            }
        }

        private void ExportTable()
        {
            // The file goes to the user's Personal folder, named with the current time as twelve
            // digits (day, month, year, hour, minute, second), so exports a second apart get
            // different names.
            string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\Customer_Docs_" + DateTime.Now.ToString("ddMMyyHHmmss") + ".XLS";
            clsExportToExcel.exportToExcel(this.DBLayerCls.GetDocsForCustomer(this.custID), filename);
            // Process.Start opens the file with whatever program the system associates with .XLS.
            Process.Start(filename);
        }

        private bool SetupThePrinting()
        {
            PrintDialog dialog = new PrintDialog();
            // The dialog is limited to printing the whole document to a printer.
            dialog.AllowCurrentPage = false;
            dialog.AllowPrintToFile = false;
            dialog.AllowSelection = false;
            dialog.AllowSomePages = false;
            dialog.PrintToFile = false;
            dialog.ShowHelp = false;
            dialog.ShowNetwork = false;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            string documentName = "כרטסת מסמכים ללקוח";
            MyPrintDocument.DocumentName = documentName;
            MyPrintDocument.PrinterSettings = dialog.PrinterSettings;
            // Page settings come from the chosen printer before landscape and margins are set;
            // Margins are in hundredths of an inch, so 40 is 0.4 inch on each side.
            MyPrintDocument.DefaultPageSettings = dialog.PrinterSettings.DefaultPageSettings;
            MyPrintDocument.DefaultPageSettings.Landscape = true;
            MyPrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            // The subtitle uses columns 0 and 1 of the first row of the business details, which
            // are fetched twice here.
            string customizedSubTitleText = "עבור: " + this.DBLayerCls.GetBusinessDetails().Tables[0].Rows[0][0].ToString() + " (" + this.DBLayerCls.GetBusinessDetails().Tables[0].Rows[0][1].ToString() + ")\n";
            string customizedFooterText = "";
            // A new DataGridViewPrinter is built on GrdDocs for every print job; the footer flag
            // is false because the footer text is empty.
            this.MyDataGridViewPrinter = new DataGridViewPrinter(this.GrdDocs, this.MyPrintDocument, true, true, documentName, new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Point),
                Color.Black, true, true, true, customizedSubTitleText, customizedFooterText.Length > 0, customizedFooterText);
            return true;
        }

        private void MyPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // HasMorePages is set only while DrawDataGridView returns true, which makes the print
            // system raise this event again for the next page.
            if (this.MyDataGridViewPrinter.DrawDataGridView(e.Graphics))
            {
                e.HasMorePages = true;
            }
        }

        private void GrdDocs_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void GrdDocs_Sorted(object sender, EventArgs e)
        {
            // Row symbols are reapplied after every sort of the documents grid.
            this.SetRowSymbols();
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are disposed only on an explicit Dispose, not
            // when called from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
