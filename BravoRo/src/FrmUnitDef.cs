/*
 * Lets the user list, create, edit and delete units, with their accessories and default sale
 * items, through the data layer passed in. The constructor fills the accessory list and the sale
 * item name map first, because LoadUnit matches saved IDs against both. LoadUnit resets every
 * control and then refills it from the database, setting m_UnitID only when the unit is found.
 * Saving runs only after ValidateUnit passes; it writes the unit row, then its accessories and
 * sale items, and always reloads the screen. An m_UnitID of -1 marks an unsaved unit: save inserts
 * it and delete refuses.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace BravoRo
{
    /// <summary>
    /// The units screen: lists the units and edits one with its accessories and default sale items.
    /// From a reservation it shows only the unit given.
    /// </summary>
    public partial class FrmUnitDef : Form
    {
        private clsDBLayer DBLayerCls;
        /// <summary>
        /// -1 while no stored unit is shown; LoadUnit sets it only once the unit's row is read, and
        /// SaveUnit sets it to the ID that InsertUnitData returns.
        /// </summary>
        private int m_UnitID = -1;
        /// <summary>
        /// Saved default sale items removed from the grid, deleted on save.
        /// </summary>
        private Hashtable m_DeletedSaleItems = new Hashtable();
        /// <summary>
        /// Sale item name to its ID: the grid's combo holds the names (Mono keeps no value member in a grid combo).
        /// </summary>
        private Hashtable m_SaleItemIDs = new Hashtable();

        public FrmUnitDef(int unitID, clsDBLayer db, bool fromReservation)
        {
            InitializeComponent();
            DBLayerCls = db;
            txtWeekdayPrice.allowRealNumber = true;
            txtWeekendPrice.allowRealNumber = true;
            // Only the designer's columns appear, so cell 0 stays the unit ID that
            // grdUnits_CellClick reads.
            grdUnits.AutoGenerateColumns = false;
            // Must run before LoadUnit. LoadUnit checks accessories by their IDs in this list and
            // finds sale item names through m_SaleItemIDs, so with empty lists nothing would be
            // checked or shown.
            LoadLists();
            if (fromReservation)
            {
                grdUnits.Visible = false;
                cmdNew.Visible = false;
                cmdDelete.Visible = false;
            }
            else
            {
                LoadUnitsGrid();
            }
            LoadUnit(unitID);
        }

        private void LoadLists()
        {
            try
            {
                DataSet ds = DBLayerCls.GetAccessories();
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Column 1 is the shown text and column 0 the ID kept as the item's data,
                    // which AccessoryID reads back.
                    lstAccessories.Items.Add(new ComboBoxItem(row[1].ToString(), row[0].ToString()));
                }
                ds = DBLayerCls.GetSaleItemsData(true);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    ItemID.Items.Add(row["ItemName"].ToString());
                    // The ID is stored as a boxed int, so LoadUnit can unbox it with a plain (int)
                    // cast.
                    m_SaleItemIDs[row["ItemName"].ToString()] = Convert.ToInt32(row["ID"]);
                }
            }
            catch (Exception ex)
            {
                // A failure is only logged, so the form still opens with whatever was added before
                // the error.
                DBLayerCls.LogErr(ex, "From FrmUnitDef.LoadLists()");
            }
        }

        private void LoadUnitsGrid()
        {
            DataSet ds = DBLayerCls.GetUnits();
            // A null result leaves the grid with its previous rows.
            if (ds != null)
            {
                grdUnits.DataSource = ds.Tables[0];
            }
        }

        /// <summary>
        /// Shows a unit, or clears the screen for a new one when unitID is -1.
        /// </summary>
        private void LoadUnit(int unitID)
        {
            try
            {
                // Resetting first means a missing unit or an exception leaves an empty screen with
                // m_UnitID at -1, so a later save inserts rather than overwrites.
                m_UnitID = -1;
                // Pending deletions belong to the unit shown before, so they are dropped on every
                // load.
                m_DeletedSaleItems.Clear();
                txtUnitNumber.Text = txtUnitName.Text = txtUnitDesc.Text = txtUnitPhoto.Text = "";
                txtCapacity.Text = txtWeekdayPrice.Text = txtWeekendPrice.Text = "";
                chkBaby.Checked = chkChildren.Checked = chkHandicaped.Checked = false;
                for (int i = 0; i < lstAccessories.Items.Count; i++)
                {
                    lstAccessories.SetItemChecked(i, false);
                }
                grdSaleItems.Rows.Clear();
                if (unitID == -1)
                {
                    return;
                }
                DataSet ds = DBLayerCls.GetUnitData(unitID);
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    clsCommonLib.MsgBox("היחידה המבוקשת אינה קיימת במערכת", "יחידות אירוח", MessageBoxIcon.Error);
                    return;
                }
                // The columns are read by position: 0 number, 1 name, 2 description, 3 photo, 4
                // capacity, 5 to 7 the three flags, 8 weekday price, 9 weekend price.
                object[] unit = ds.Tables[0].Rows[0].ItemArray;
                m_UnitID = unitID;
                txtUnitNumber.Text = unit[0].ToString();
                txtUnitName.Text = unit[1].ToString();
                txtUnitDesc.Text = unit[2].ToString();
                txtUnitPhoto.Text = unit[3].ToString();
                txtCapacity.Text = unit[4].ToString();
                chkBaby.Checked = Convert.ToBoolean(unit[5]);
                chkChildren.Checked = Convert.ToBoolean(unit[6]);
                chkHandicaped.Checked = Convert.ToBoolean(unit[7]);
                txtWeekdayPrice.Text = unit[8].ToString();
                txtWeekendPrice.Text = unit[9].ToString();

                Hashtable unitAcc = GetUnitAccessories();
                for (int i = 0; i < lstAccessories.Items.Count; i++)
                {
                    // An accessory is checked when its ID is among the saved ones, e.g. saved {3,
                    // 5} checks only the items whose data is 3 or 5.
                    lstAccessories.SetItemChecked(i, unitAcc.Contains(AccessoryID(i)));
                }
                ds = DBLayerCls.GetUnitsSaleItems(unitID);
                // Row columns are 0 the saved row ID, 1 the sale item ID and 2 the quantity; a row
                // whose item ID is not in m_SaleItemIDs adds no grid line.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    foreach (DictionaryEntry item in m_SaleItemIDs)
                    {
                        if ((int)item.Value == Convert.ToInt32(row[1]))
                        {
                            grdSaleItems.Rows.Add(row[0], item.Key, row[2]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLayerCls.LogErr(ex, "From FrmUnitDef.LoadUnit()");
                clsCommonLib.MsgBox("חלה תקלה בטעינת פרטי היחידה!\nאנא נסו לבצע את הפעולה בשנית.", "יחידות אירוח", MessageBoxIcon.Error);
            }
        }

        private int AccessoryID(int index)
        {
            // Returns the accessory ID at a list index; the data is the ID text stored by
            // LoadLists.
            return Convert.ToInt32(((ComboBoxItem)lstAccessories.Items[index]).GetData());
        }

        /// <summary>
        /// The accessory IDs saved for the current unit, as keys.
        /// </summary>
        private Hashtable GetUnitAccessories()
        {
            Hashtable unitAcc = new Hashtable();
            // Reads m_UnitID, so in SaveUnit it must come after an insert has set the new ID.
            foreach (DataRow row in DBLayerCls.GetUnitsAccessories(m_UnitID).Tables[0].Rows)
            {
                unitAcc[Convert.ToInt32(row[0])] = true;
            }
            return unitAcc;
        }

        /// <summary>
        /// The number and prices must be numbers, or the data layer cannot build its SQL.
        /// </summary>
        private bool ValidateUnit()
        {
            int unitNum;
            float price;
            // Capacity is not checked here; SaveUnit turns unparsable capacity into 0. A number
            // such as "12a" fails here.
            if (!int.TryParse(txtUnitNumber.Text, out unitNum))
            {
                clsCommonLib.MsgBox("חובה להזין את מספר היחידה", "יחידות אירוח", MessageBoxIcon.Warning);
                return false;
            }
            if (!float.TryParse(txtWeekdayPrice.Text, out price) || !float.TryParse(txtWeekendPrice.Text, out price))
            {
                clsCommonLib.MsgBox("חובה להזין את מחירי היחידה לאמצע ולסוף שבוע", "יחידות אירוח", MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the unit, its accessories and default sale items, then shows it again.
        /// </summary>
        private bool SaveUnit()
        {
            // Relies on ValidateUnit having passed; both parse with the current culture, so text
            // that passed there converts here without throwing.
            int unitNum = Convert.ToInt32(txtUnitNumber.Text);
            float weekday = Convert.ToSingle(txtWeekdayPrice.Text);
            float weekend = Convert.ToSingle(txtWeekendPrice.Text);
            int capacity;
            int.TryParse(txtCapacity.Text, out capacity);
            if (m_UnitID == -1)
            {
                m_UnitID = DBLayerCls.InsertUnitData(unitNum, txtUnitName.Text, txtUnitDesc.Text, txtUnitPhoto.Text, capacity,
                    chkBaby.Checked, chkChildren.Checked, chkHandicaped.Checked, weekday, weekend);
                // A failed insert leaves m_UnitID at -1 and skips the accessory and sale item
                // writes.
                if (m_UnitID == -1)
                {
                    return false;
                }
            }
            else if (!DBLayerCls.SaveUnitData(m_UnitID, unitNum, txtUnitName.Text, txtUnitDesc.Text, txtUnitPhoto.Text, capacity,
                chkBaby.Checked, chkChildren.Checked, chkHandicaped.Checked, weekday, weekend))
            {
                return false;
            }

            Hashtable unitAcc = GetUnitAccessories();
            Hashtable selectedAcc = new Hashtable();
            Hashtable newAcc = new Hashtable();
            // selectedAcc gets every checked ID and newAcc only those not yet saved. With saved
            // {3, 5} and checked {5, 7}, selectedAcc is {0:5, 1:7} and newAcc is {0:7}. Both are
            // keyed by position 0, 1, 2 and so on.
            foreach (int i in lstAccessories.CheckedIndices)
            {
                selectedAcc.Add(selectedAcc.Count, AccessoryID(i));
                if (!unitAcc.Contains(AccessoryID(i)))
                {
                    newAcc.Add(newAcc.Count, AccessoryID(i));
                }
            }

            Hashtable saleItems = new Hashtable();
            foreach (DataGridViewRow row in grdSaleItems.Rows)
            {
                // Skips the grid's blank entry row and rows whose combo text is empty or not a
                // known item name.
                if (row.IsNewRow || row.Cells[1].Value == null || !m_SaleItemIDs.Contains(row.Cells[1].Value))
                {
                    continue;
                }
                clsSaleItem item = new clsSaleItem();
                item.ItemStatus = (int)clsSaleItem.eItemStatus.ItemNew;
                // Cell 0 holds the saved row ID; a row added in the grid has none and stays
                // ItemNew.
                if (row.Cells[0].Value != null)
                {
                    item.ID = Convert.ToInt32(row.Cells[0].Value);
                    item.ItemStatus = (int)clsSaleItem.eItemStatus.ItemUpdated;
                }
                item.ItemCode = (int)m_SaleItemIDs[row.Cells[1].Value];
                // A failed TryParse sets Quantity to 0, so the empty or unparsable case is reset
                // to 1; "2.5" stays 2.5.
                if (row.Cells[2].Value == null || !float.TryParse(row.Cells[2].Value.ToString(), out item.Quantity))
                {
                    item.Quantity = 1;
                }
                saleItems.Add(saleItems.Count, item);
            }

            // The steps short-circuit: once one returns false, the later ones are not called.
            bool saved = DBLayerCls.DeleteExcessAccessories(m_UnitID, selectedAcc)
                && DBLayerCls.InsertUnitAccessories(newAcc, m_UnitID)
                && DBLayerCls.UpdateUnitSaleItems(m_UnitID, saleItems)
                && DBLayerCls.UpdateDeletedSaleItems(m_UnitID, m_DeletedSaleItems);
            if (grdUnits.Visible)
            {
                LoadUnitsGrid();
            }
            // Runs even when a step failed, showing what the database now holds and clearing
            // m_DeletedSaleItems.
            LoadUnit(m_UnitID);
            return saved;
        }

        private bool DeleteUnit()
        {
            if (!DBLayerCls.DeleteUnitFromIndex(m_UnitID))
            {
                return false;
            }
            LoadUnitsGrid();
            // Clears the screen and sets m_UnitID back to -1.
            LoadUnit(-1);
            return true;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Must come first: SaveUnit converts the text without catching errors.
            if (!ValidateUnit())
            {
                return;
            }
            if (SaveUnit())
            {
                clsCommonLib.MsgBox("פרטי היחידה נשמרו בהצלחה!", "יחידות אירוח", MessageBoxIcon.Information);
            }
            else
            {
                clsCommonLib.MsgBox("חלה תקלה בשמירת פרטי היחידה!\nאנא נסו לבצע את הפעולה בשנית.", "יחידות אירוח", MessageBoxIcon.Error);
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // -1 means no stored unit is loaded, e.g. after New or a failed load.
            if (m_UnitID == -1)
            {
                clsCommonLib.MsgBox("אנא בחרו יחידה מהרשימה על מנת למחוק אותה", "יחידות אירוח", MessageBoxIcon.Information);
                return;
            }
            if (clsCommonLib.MsgBoxYN("האם למחוק את היחידה " + txtUnitName.Text + "?", "יחידות אירוח") != DialogResult.Yes)
            {
                return;
            }
            if (!DeleteUnit())
            {
                clsCommonLib.MsgBox("חלה תקלה במחיקת היחידה!\nאנא נסו לבצע את הפעולה בשנית.", "יחידות אירוח", MessageBoxIcon.Error);
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            LoadUnit(-1);
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void grdUnits_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                LoadUnit(Convert.ToInt32(grdUnits.Rows[e.RowIndex].Cells[0].Value));
            }
        }

        private void cmdDelItemRow_Click(object sender, EventArgs e)
        {
            if (grdSaleItems.CurrentRow == null || grdSaleItems.CurrentRow.IsNewRow)
            {
                return;
            }
            // Only rows that have a saved ID are queued for deletion at save; unsaved rows are
            // simply removed.
            if (grdSaleItems.CurrentRow.Cells[0].Value != null)
            {
                clsSaleItem item = new clsSaleItem();
                item.ID = Convert.ToInt32(grdSaleItems.CurrentRow.Cells[0].Value);
                m_DeletedSaleItems.Add(m_DeletedSaleItems.Count, item);
            }
            grdSaleItems.Rows.Remove(grdSaleItems.CurrentRow);
        }

        private void cmdPhotoBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Jpeg files (*.jpg)|*.jpg|Bmp files (*.bmp)|*.bmp|Gif files (*.gif)|*.gif|Png files (*.png)|*.png|All files (*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The box keeps the full path of the chosen file as the unit's photo.
                txtUnitPhoto.Text = openFileDialog1.FileName;
            }
        }
    }
}
