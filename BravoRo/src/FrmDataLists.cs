using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace BravoRo
{
 /// <summary>
 /// The lookup lists the other screens read: one list is shown at a time, its entries added,
 /// renamed and deleted (soft delete) on save.
 /// </summary>
 public partial class FrmDataLists : Form
 {
  clsDBLayer DBLayerCls;
  string m_TableName;
  /// <summary>
  /// Keyed 0, 1, 2 and so on; the values are the IDs of the shown list deleted on save.
  /// </summary>
  Hashtable DeletedEntries = new Hashtable();

  public FrmDataLists(ref clsDBLayer dbls)
  {
   InitializeComponent();
   DBLayerCls = dbls;
   cmbLists.Items.Add(new ComboBoxItem("נתונים נוספים ללקוח", "CustomerParameters"));
   cmbLists.Items.Add(new ComboBoxItem("סוגי לקוחות", "CustomerType"));
   cmbLists.Items.Add(new ComboBoxItem("סטטוס לקוחות", "CustomerStatus"));
   cmbLists.Items.Add(new ComboBoxItem("סוכנים", "DealersIndex"));
   cmbLists.Items.Add(new ComboBoxItem("ישובים", "CitiesIndex"));
   cmbLists.Items.Add(new ComboBoxItem("סטטוס הזמנות", "ReservationStatus"));
   cmbLists.Items.Add(new ComboBoxItem("אבזור יחידות", "AccessoriesIndex"));
   cmbLists.SelectedIndex = 0;
  }

  /// <summary>
  /// Shows the chosen list's active entries; edits not saved in the list shown before are dropped.
  /// </summary>
  void PopulateGridData()
  {
   try
   {
    m_TableName = ((ComboBoxItem)cmbLists.SelectedItem).GetData();
    DeletedEntries.Clear();
    GrdDataList.Rows.Clear();
    DataSet ds = DBLayerCls.GetListTableData(m_TableName);
    if (ds == null)
    {
     return;
    }
    foreach (DataRow row in ds.Tables[0].Rows)
    {
     GrdDataList.Rows.Add(row[0], row[1].ToString());
    }
   }
   catch (Exception ex)
   {
    DBLayerCls.LogErr(ex, "From PopulateGridData()");
    clsCommonLib.MsgBox("חלה תקלה בטעינת נתונים!\nאנא נסו לבצע את הפעולה בשנית.", "רשימות", MessageBoxIcon.Error);
   }
  }

  private void cmbLists_SelectedIndexChanged(object sender, EventArgs e)
  {
   PopulateGridData();
  }

  private void BtnDelRow_Click(object sender, EventArgs e)
  {
   // The selected row, as the customer card's grids delete; on Mono a row header click selects a row
   // without making it current.
   if (GrdDataList.SelectedRows.Count == 0 || GrdDataList.SelectedRows[0].IsNewRow)
   {
    return;
   }
   DataGridViewRow row = GrdDataList.SelectedRows[0];
   // Only rows that already have a database ID need deleting on save.
   if (row.Cells[0].Value != null)
   {
    DeletedEntries.Add(DeletedEntries.Count, Convert.ToInt32(row.Cells[0].Value));
   }
   GrdDataList.Rows.Remove(row);
  }

  private void cmdExit_Click(object sender, EventArgs e)
  {
   this.Close();
  }

  private void cmdSave_Click(object sender, EventArgs e)
  {
   SaveData();
  }

  void SaveData()
  {
   try
   {
    // A description still being typed is kept.
    GrdDataList.EndEdit();
    if (!ValidateData())
    {
     return;
    }
    bool val = true;
    // Count - 1 skips the new-row placeholder.
    for (int i = 0; i < GrdDataList.Rows.Count - 1; i++)
    {
     string desc = GrdDataList.Rows[i].Cells[1].Value.ToString().Trim();
     if (GrdDataList.Rows[i].Cells[0].Value != null)
     {
      val = val && DBLayerCls.UpdateDataListEntry(m_TableName, Convert.ToInt32(GrdDataList.Rows[i].Cells[0].Value), desc);
     }
     else
     {
      val = val && DBLayerCls.InsertDataListEntry(m_TableName, desc);
     }
    }
    if (!val)
    {
     clsCommonLib.MsgBox("חלה תקלה בשמירת הנתונים", "רשימות", MessageBoxIcon.Error);
    }
    if (!DBLayerCls.UpdateDeletedDataListEntries(m_TableName, DeletedEntries))
    {
     clsCommonLib.MsgBox("חלה תקלה במחיקת השורות המבוקשות", "רשימות", MessageBoxIcon.Error);
    }
    this.Close();
   }
   catch (Exception ex)
   {
    DBLayerCls.LogErr(ex, "From SaveData()");
    clsCommonLib.MsgBox("חלה תקלה בלתי צפויה בשמירת הנתונים!\nאנא נסו לבצע את הפעולה בשנית.", "רשימות", MessageBoxIcon.Error);
    this.Close();
   }
  }

  private bool ValidateData()
  {
   for (int i = 0; i < GrdDataList.Rows.Count - 1; i++)
   {
    if (GrdDataList.Rows[i].Cells[1].Value == null || GrdDataList.Rows[i].Cells[1].Value.ToString().Trim().Length == 0)
    {
     clsCommonLib.MsgBox("חובה להזין תאור\nאנא עדכנו את שורה מספר " + (i + 1).ToString(), "בדיקת מערכת", MessageBoxIcon.Warning);
     return false;
    }
   }
   return true;
  }
 }
}
