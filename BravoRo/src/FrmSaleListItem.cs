/*
 * Edits sale items and their dated prices in two linked grids and writes the changes to the
 * database on save. The constructor loads every item into the upper grid and keeps a clsSaleItem
 * for each in ItemsList, keyed by a counter stored in the grid's hidden last column. Each item
 * carries its own table of clsItemPrice entries, keyed the same way. Selecting an item rebuilds
 * the lower grid from that table, and edits in the lower grid are copied back into it, so SaveData
 * writes the in-memory tables, not the grids. Deleted rows are queued by database ID and removed
 * only after the inserts and updates, and the inPopulate flag silences the grid handlers while
 * code itself fills or clears rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BravoRo
{
 public partial class FrmSaleListItem : Form
 {
  clsDBLayer DBLayerCls;
  DataSet FullListDataSet;
  /// <summary>
  /// True while code fills or clears a grid. The RowsAdded, CellValueChanged, end-edit, search and
  /// price-display logic returns at once while it is set, so rows added by code are not taken for
  /// user input.
  /// </summary>
  bool inPopulate = false;
  /// <summary>
  /// Maps the key in a sale-item row's column 5 to its clsSaleItem. Keys come from ItemsCounter,
  /// which only counts up, so a removed item leaves a gap rather than having its key reused.
  /// </summary>
  Hashtable ItemsList;
  /// <summary>
  /// Database IDs of removed sale items, keyed 0, 1, 2 in the order they were queued, and handed
  /// whole to the DB layer in SaveData.
  /// </summary>
  Hashtable DeletedSaleItems = new Hashtable();
  /// <summary>
  /// Database IDs of removed price rows, keyed by queue order like DeletedSaleItems.
  /// </summary>
  Hashtable DeletedPrices = new Hashtable();

  /// <summary>
  /// Index of the item row whose prices the lower grid last showed; set by ShowPricesGrid.
  /// </summary>
  int curSelectedItemRow;
  int ItemsCounter; //Counter for number of items already added
  #region Constractor
  public FrmSaleListItem()
  {
   InitializeComponent();
  }

  /// <summary>
  /// Loads the data with inPopulate set, so the RowsAdded and RowEnter events raised while the
  /// grids fill run none of their logic. The flag is cleared only after Populate returns.
  /// </summary>
  public FrmSaleListItem(ref clsDBLayer dbls)
  {
   inPopulate = true;
   InitializeComponent();

   DBLayerCls = dbls;
   Populate();
   inPopulate = false;
  }
  #endregion

  #region Functions

  void Populate()
  {
   LblHeader.Text = "רשימת חבילות המכירה וה EXTRAS במערכת";
   PopulateGridDate();
  }

  /// <summary>
  /// Fills the item grid from the first table of GetSaleItemsData(true), reading its columns by
  /// position: 0 ID, 1 code, 2 name, 3 type. A null result or an empty table leaves the grid and
  /// ItemsList empty. A conversion failure is logged and reported, and any rows already filled stay
  /// as they are.
  /// </summary>
  void PopulateGridDate()
  {
   try
   {
    ItemsCounter = 0;
    clsSaleItem SaleItm;
    System.Data.DataSet sitems = DBLayerCls.GetSaleItemsData(true);
    ItemsList = new Hashtable();

    if (sitems == null)
    {
     return;
    }
    if (sitems.Tables[0].Rows.Count == 0)
    {
     return;
    }
    FullListDataSet = sitems;
    int RecordsCount = sitems.Tables[0].Rows.Count;
    // Adds all rows at once ahead of the new-row placeholder, so grid row i matches table row i.
    GrdDataList.Rows.Add(RecordsCount);
    for (int i = 0; i < RecordsCount; i++)
    {
     SaleItm = new clsSaleItem();
     SaleItm.ID = Convert.ToInt32(sitems.Tables[0].Rows[i].ItemArray[0].ToString());
     SaleItm.ItemCode = Convert.ToInt32(sitems.Tables[0].Rows[i].ItemArray[1].ToString());
     SaleItm.ItemName = sitems.Tables[0].Rows[i].ItemArray[2].ToString();
     SaleItm.ItemType = Convert.ToInt32(sitems.Tables[0].Rows[i].ItemArray[3].ToString());

     GrdDataList.Rows[i].Cells[0].Value = SaleItm.ID;
     GrdDataList.Rows[i].Cells[1].Value = SaleItm.ItemCode;
     GrdDataList.Rows[i].Cells[2].Value = SaleItm.ItemName;
     GrdDataList.Rows[i].Cells[3].Value = SaleItm.ItemType;
     // Type 0 shows the first Extra choice and any other value the second;
     // GrdDataList_CellValueChanged maps the choice back to the type.
     if (SaleItm.ItemType == 0)
     {
      GrdDataList.Rows[i].Cells[4].Value = "לא";
     }
     else
     {
      GrdDataList.Rows[i].Cells[4].Value = "כן";
     }
     SaleItm.ColCounter = 0;
     // Hidden column 5 holds the ItemsList key, the link every other handler uses to find this
     // row's clsSaleItem. For example, the third loaded row gets key 2.
     GrdDataList.Rows[i].Cells[5].Value = ItemsCounter;
     SaleItm.colItemPrices = GetSaleItemPricesCol(ref SaleItm);
     ItemsList.Add(ItemsCounter++, SaleItm);
    }
   }
   catch (Exception ex)
   {
    DBLayerCls.LogErr(ex, "From PopulateGridData()");
    clsCommonLib.MsgBox("חלה תקלה בטעינת נתונים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
   }
  }

  /// <summary>
  /// Prices are keyed 0 to n-1 through saleitm.ColCounter, and each price's CurIndex equals its
  /// key. Prices added later continue from ColCounter. Returns an empty table if loading fails.
  /// </summary>
  Hashtable GetSaleItemPricesCol(ref clsSaleItem saleitm)
  {
   try
   {
    Hashtable col = new Hashtable();
    DataSet spricesds = DBLayerCls.GetSaleItemPrices(saleitm.ID);
    if (spricesds != null)
    {
     if (spricesds.Tables[0].Rows.Count > 0)
     {
      for (int j = 0; j < spricesds.Tables[0].Rows.Count; j++)
      {
       clsItemPrice curitem = new clsItemPrice();
       // Price columns are read by position: 0 ID, 1 from-date, 2 to-date, 3 price, 4 description.
       curitem.ID = Convert.ToInt32(spricesds.Tables[0].Rows[j].ItemArray[0]);
       curitem.FromDate = spricesds.Tables[0].Rows[j].ItemArray[1].ToString();
       curitem.ToDate = spricesds.Tables[0].Rows[j].ItemArray[2].ToString();
       curitem.price = Convert.ToSingle(spricesds.Tables[0].Rows[j].ItemArray[3]);
       curitem.Description = spricesds.Tables[0].Rows[j].ItemArray[4].ToString();
       curitem.CurIndex = saleitm.ColCounter;
       col.Add(saleitm.ColCounter++, curitem);
      }
     }
    }
    return col;
   }
   catch (Exception ex)
   {
    DBLayerCls.LogErr(ex, "From GetSaleItemPricesCol()");
    clsCommonLib.MsgBox("חלה תקלה בקבלת מחירונים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
    return new Hashtable();
   }
  }
  #endregion

  #region Events
  /// <summary>
  /// Removes the current item row and its ItemsList entry, so SaveData writes neither the item nor
  /// its prices. A row with a database ID also queues that ID for deletion; a row never saved has a
  /// null ID cell and is simply dropped.
  /// </summary>
  private void BtnDelRow_Click(object sender, EventArgs e)
  {
   if (GrdDataList.CurrentRow == null || GrdDataList.CurrentRow.IsNewRow)
   {
    return;
   }
   int CurRow = GrdDataList.CurrentRow.Index;
   // Item code 999 is refused as a fixed system item. The cell's text is compared, so an int value
   // or a typed string both match.
   if (Convert.ToString(GrdDataList.Rows[CurRow].Cells[1].Value).Equals("999"))
   {
    clsCommonLib.MsgBox("לא ניתן למחוק פריט כללי\nזהו פריט מערכת קבוע", "מחיקה", MessageBoxIcon.Warning);
    return;
   }
   if (GrdDataList.Rows[CurRow].Cells[0].Value != null)
   {
    int Key = Convert.ToInt32(GrdDataList.Rows[CurRow].Cells[0].Value.ToString());
    DeletedSaleItems.Add(DeletedSaleItems.Count, Key);
   }
   // The key is read before the row is removed, since afterwards CurRow no longer points at that
   // row.
   int CurColKey = Convert.ToInt32(GrdDataList.Rows[CurRow].Cells[5].Value);
   if (GrdDataList.CurrentRow.Index < GrdDataList.Rows.Count - 1)
   {
    GrdDataList.Rows.Remove(GrdDataList.CurrentRow);
   }

   if (ItemsList.Contains(CurColKey))
   {
    ItemsList.Remove(CurColKey);
   }

  }

  private void cmdExit_Click(object sender, EventArgs e)
  {
   this.Close();
  }

  private void cmdSave_Click(object sender, EventArgs e)
  {
   SaveData();

  }

  /// <summary>
  /// Writes every item row except the placeholder: rows with an ID are updated and the rest
  /// inserted. Each item's prices in ItemsList are then written under that item's ID. The form
  /// closes afterwards whatever the outcome, including after an exception.
  /// </summary>
  void SaveData()
  {
   try
   {
    bool succeeded = true;
    if (!ValidateData())
    {
     return;
    }
    for (int i = 0; i < GrdDataList.Rows.Count - 1; i++)
    {
     int ItemCode = Convert.ToInt32(GrdDataList.Rows[i].Cells[1].Value.ToString());
     String ItemName = GrdDataList.Rows[i].Cells[2].Value.ToString();
     int ItemType = Convert.ToInt32(GrdDataList.Rows[i].Cells[3].Value.ToString());
     int CurEntryKey=0;
     if (GrdDataList.Rows[i].Cells[0].Value != null)
     {
      CurEntryKey = Convert.ToInt32(GrdDataList.Rows[i].Cells[0].Value.ToString());
      // Because && short-circuits, once any call returns false the later insert and update calls
      // in this loop are skipped, not just reported.
      succeeded = succeeded && DBLayerCls.UpdateSaleItemEntry(CurEntryKey, ItemCode, ItemName, ItemType);
     }
     else
     {
      succeeded = succeeded && DBLayerCls.InsertSaleItemEntry(ItemCode, ItemName, ItemType);
      // A new item's ID is read back so that its prices can be inserted under it.
      CurEntryKey = Convert.ToInt32(DBLayerCls.GetSavedIDNum("SaleItems"));
     }
     int CurColKey = Convert.ToInt32(GrdDataList.Rows[i].Cells[5].Value);
     if (ItemsList.Contains(CurColKey))
     {
      foreach (clsItemPrice curpitm in ((clsSaleItem)ItemsList[CurColKey]).colItemPrices.Values)
      {
       // A price with ID -1 is inserted under CurEntryKey; any other ID is updated in place.
       if (curpitm.ID == -1)
       {
        succeeded = succeeded && DBLayerCls.InsertItemPriceEntry(CurEntryKey, curpitm.FromDate, curpitm.ToDate, curpitm.price, curpitm.Description);
       }
       else
       {
        succeeded = succeeded && DBLayerCls.UpdateItemPriceEntry(curpitm.ID, curpitm.FromDate, curpitm.ToDate, curpitm.price, curpitm.Description);
       }
      }
     }
    }

    if (!succeeded)
    {
     System.Windows.Forms.MessageBox.Show("חלה תקלה בשמירת הנתונים", "בדיקת מערכת", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    // succeeded is reset so that a delete failure is reported apart from a save failure.
    // Deletions run only after all inserts and updates.
    succeeded = true;
    succeeded = succeeded && DBLayerCls.DeletedSaleItemsEntries(DeletedSaleItems);
    succeeded = succeeded && DBLayerCls.DeletedItemsPriceEntries(DeletedPrices);
    if (!succeeded)
    {
     System.Windows.Forms.MessageBox.Show("חלה תקלה במחיקת השורות המבוקשות", "בדיקת מערכת", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    this.Close();
   }
   catch (Exception ex)
   {
    DBLayerCls.LogErr(ex, "From SaveData()");
    clsCommonLib.MsgBox("חלה תקלה בלתי צפויה בשמירת הנתונים!\nאנא נסו לבצע את הפעולה בשנית.", "לקוחות", MessageBoxIcon.Error);
    this.Close();
   }
  }


  /// <summary>
  /// When the user starts a new item, the grid adds a fresh placeholder at e.RowIndex, so the row
  /// being typed into is e.RowIndex - 1. That row gets type 0, the first Extra choice, the next key
  /// and an empty clsSaleItem, so price rows added later have an owner.
  /// </summary>
  private void GrdDataList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
  {
   if (inPopulate)
   {
    return;
   }
   GrdDataList.Rows[e.RowIndex - 1].Cells[3].Value = 0;
   GrdDataList.Rows[e.RowIndex - 1].Cells[4].Value = "לא";
   GrdDataList.Rows[e.RowIndex - 1].Cells[5].Value = ItemsCounter;
   clsSaleItem curitem = new clsSaleItem();
   curitem.colItemPrices = new Hashtable();
   ItemsList.Add(ItemsCounter++, curitem);
  }

  /// <summary>
  /// Mono raises no RowsAdded when the user starts a row in the new-row placeholder, and reads that row
  /// as empty until it is committed. Once it is, e.Row is the new placeholder below it, and the row is
  /// registered here as RowsAdded would register it, its edited prices copied as CellEndEdit would.
  /// </summary>
  private void Grd_UserAddedRow(object sender, DataGridViewRowEventArgs e)
  {
   DataGridView grd = (DataGridView)sender;
   // Row 0 has no row above it. A key already present in column 5 of the row above means RowsAdded
   // has registered that row, so it is not registered twice.
   if (inPopulate || e.Row.Index == 0 || grd.Rows[e.Row.Index - 1].Cells[5].Value != null)
   {
    return;
   }
   if (grd == GrdDataList)
   {
    GrdDataList_RowsAdded(grd, new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
   }
   else
   {
    grdPriceList_RowsAdded(grd, new DataGridViewRowsAddedEventArgs(e.Row.Index, 1));
    EndEditProcessing(e.Row.Index - 1);
   }
  }

  /// <summary>
  /// Keeps the hidden type column in step with the Extra combo: the first choice sets 0 and any
  /// other sets 1. SaveData stores that column.
  /// </summary>
  private void GrdDataList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
  {
   if (inPopulate)
   {
    return;
   }
   if (e.ColumnIndex != 4)
   {
    return;
   }
   if (GrdDataList.Rows[e.RowIndex].Cells[4].Value.ToString() == "לא")
   {
    GrdDataList.Rows[e.RowIndex].Cells[3].Value = 0;
   }
   else
   {
    GrdDataList.Rows[e.RowIndex].Cells[3].Value = 1;
   }
  }
  #endregion

  /// <summary>
  /// Checks every row except the placeholder and stops at the first problem, reporting its 1-based
  /// row number. The code and the description must be present, and the code must parse as an int.
  /// </summary>
  private bool ValidateData()
  {
   for (int i = 0; i < GrdDataList.Rows.Count - 1; i++)
   {
    if (GrdDataList.Rows[i].Cells[1].Value == null)
    {
     System.Windows.Forms.MessageBox.Show("חובה להזין את מספר הפריט" + "\n" + "אנא עדכנו את שורה מספר " + (i + 1).ToString(), "בדיקת מערכת", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
     return false;
    }
    if (GrdDataList.Rows[i].Cells[2].Value == null)
    {
     System.Windows.Forms.MessageBox.Show("חובה להזין את תאור הפריט" + "\n" + "אנא עדכנו את שורה מספר " + (i + 1).ToString(), "בדיקת מערכת", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
     return false;
    }
    int itemCode;
    if (!int.TryParse(GrdDataList.Rows[i].Cells[1].Value.ToString(), out itemCode))
    {
     System.Windows.Forms.MessageBox.Show("מספר הפריט שהוזן בשורה מספר " + (i + 1).ToString() + " אינו מספר חוקי!", "בדיקת מערכת", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
     return false;
    }
   }
   return true;
  }

  /// <summary>
  /// Searches the description column with String.Contains, which is ordinal and case-sensitive.
  /// Each matching row in turn is selected, has its prices shown and is scrolled to the top, so the
  /// last match is the one left in view. Empty text returns to the first row.
  /// </summary>
  private void FullTextSearch(string txt)
  {
   if (inPopulate)
   {
    return;
   }
   if (txt.Length > 0)
   {
    for (int i = 0; i < GrdDataList.Rows.Count - 1; i++)
    {
     if (Convert.ToString(GrdDataList[2, i].Value).Contains(txt))
     {
      GrdDataList.Rows[i].Selected = true;
      ShowPricesGrid(i);
      GrdDataList.FirstDisplayedScrollingRowIndex = i;
     }
    }
   }
   else
   {
    GrdDataList.Rows[0].Selected = true;
    GrdDataList.FirstDisplayedScrollingRowIndex = 0;
   }
  }


 

  /// <summary>
  /// Removes the current price row and its entry in the owning item's price table, which is found
  /// through the current item row's key. A price row whose ID cell holds a value also queues that
  /// value in DeletedPrices.
  /// </summary>
  private void cmdDelPriceRow_Click(object sender, EventArgs e)
  {
   if (grdPriceList.CurrentRow == null || grdPriceList.CurrentRow.IsNewRow)
   {
    return;
   }
   int CurRow = grdPriceList.CurrentRow.Index;
   if (grdPriceList.Rows[CurRow].Cells[0].Value != null)
   {
    int PriceKey = Convert.ToInt32(grdPriceList.Rows[CurRow].Cells[0].Value);
    DeletedPrices.Add(DeletedPrices.Count, PriceKey);
   }
   // The price key is read before the row is removed.
   int PriceColKey = Convert.ToInt32(grdPriceList.Rows[CurRow].Cells[5].Value);
   if (grdPriceList.CurrentRow.Index < grdPriceList.Rows.Count - 1)
   {
    grdPriceList.Rows.Remove(grdPriceList.CurrentRow);
   }

   int CurKey = Convert.ToInt32(GrdDataList.Rows[GrdDataList.CurrentRow.Index].Cells[5].Value);
   clsSaleItem CurSaleItm = (clsSaleItem)ItemsList[CurKey];
   CurKey = PriceColKey;
   if (CurSaleItm.colItemPrices.Contains(CurKey))
   {
    CurSaleItm.colItemPrices.Remove(CurKey);
   }
  }

  private void GrdDataList_CellClick(object sender, DataGridViewCellEventArgs e)
  {
  }

  private void GrdDataList_RowEnter(object sender, DataGridViewCellEventArgs e)
  {
   ShowPricesGrid(e.RowIndex);
  }

  /// <summary>
  /// Rebuilds the price grid from the in-memory table of the item at row, with inPopulate set so
  /// grdPriceList_RowsAdded creates no entries for these rows. The placeholder row, an unknown key
  /// or an empty table all leave the grid empty.
  /// </summary>
  void ShowPricesGrid(int row)
  {
   if (inPopulate)
   {
    return;
   }
   if (GrdDataList.Rows[row].IsNewRow)
   {
    inPopulate = true;
    grdPriceList.Rows.Clear();
    inPopulate = false;
    return;
   }
   curSelectedItemRow = row;
   int curSaleItem = Convert.ToInt32(GrdDataList.Rows[curSelectedItemRow].Cells[5].Value);
   inPopulate = true;
   grdPriceList.Rows.Clear();
   if (ItemsList.Contains(curSaleItem))
   {
    clsSaleItem CurSaleItem = (clsSaleItem)ItemsList[curSaleItem];
    if (CurSaleItem.colItemPrices.Count == 0)
    {
     inPopulate = false;
     return;
    }
    grdPriceList.Rows.Add(CurSaleItem.colItemPrices.Count);
    // Deleted prices leave gaps in the keys, so the rows are filled from the keys in order.
    ArrayList keys = new ArrayList(CurSaleItem.colItemPrices.Keys);
    keys.Sort();
    // Column 5 of each row receives the price's CurIndex. For example, keys 0, 2 and 3 left after
    // key 1 was deleted fill rows 0, 1 and 2 with 0, 2 and 3, so later edits and deletes find the
    // right entry.
    for (int i = 0; i < keys.Count; i++)
    {
     grdPriceList.Rows[i].Cells[0].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).ID;
     grdPriceList.Rows[i].Cells[2].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).FromDate;
     grdPriceList.Rows[i].Cells[3].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).ToDate;
     grdPriceList.Rows[i].Cells[4].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).price;
     grdPriceList.Rows[i].Cells[1].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).Description;
     grdPriceList.Rows[i].Cells[5].Value = ((clsItemPrice)CurSaleItem.colItemPrices[keys[i]]).CurIndex;
    }
   }
   inPopulate = false;
  }

  private void GrdDataList_RowLeave(object sender, DataGridViewCellEventArgs e)
  {
  }

  /// <summary>
  /// The placeholder has no price entry yet, so it is skipped; Grd_UserAddedRow handles it once it
  /// is committed.
  /// </summary>
  private void grdPriceList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
  {
   if (grdPriceList.Rows[e.RowIndex].IsNewRow)
   {
    return;
   }
   EndEditProcessing(e.RowIndex);



  }

  /// <summary>
  /// Copies one price row back into its clsItemPrice, found by the row's column 5 key within the
  /// current item's table. Empty cells get defaults written to both the cell and the object: a
  /// fixed from-date, a fixed to-date, price 0 and an empty description.
  /// </summary>
  void EndEditProcessing(int RowIndex)
  {
   if (inPopulate)
   {
    return;
   }
   int curSelectedItemPrice = Convert.ToInt32(grdPriceList.Rows[RowIndex].Cells[5].Value);
   int curSaleItem = Convert.ToInt32(GrdDataList.Rows[GrdDataList.CurrentRow.Index].Cells[5].Value);
   if (ItemsList.Contains(curSaleItem))
   {
    clsSaleItem CurSaleItem = (clsSaleItem)ItemsList[curSaleItem];
    if (grdPriceList.Rows[RowIndex].Cells[0].Value != null)
    {
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).ID = Convert.ToInt32(grdPriceList.Rows[RowIndex].Cells[0].Value);
    }
    if (grdPriceList.Rows[RowIndex].Cells[2].Value != null)
    {
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).FromDate = grdPriceList.Rows[RowIndex].Cells[2].Value.ToString();
    }
    else
    {
     grdPriceList.Rows[RowIndex].Cells[2].Value = "01/01/2000";
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).FromDate = "01/01/2000";
    }
    if (grdPriceList.Rows[RowIndex].Cells[3].Value != null)
    {
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).ToDate = grdPriceList.Rows[RowIndex].Cells[3].Value.ToString();
    }
    else
    {
     grdPriceList.Rows[RowIndex].Cells[3].Value = "31/12/2030";
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).ToDate = "31/12/2030";
    }
    if (grdPriceList.Rows[RowIndex].Cells[4].Value != null)
    {
     float price;
     // float.TryParse uses the current culture. Text that does not parse, such as "abc", becomes 0
     // in both the cell and the price.
     if (float.TryParse(grdPriceList.Rows[RowIndex].Cells[4].Value.ToString(), out price))
     {
      ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).price = price;
     }
     else
     {
      grdPriceList.Rows[RowIndex].Cells[4].Value = 0;
      ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).price = 0;
     }
    }
    else
    {
     grdPriceList.Rows[RowIndex].Cells[4].Value = 0;
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).price = 0;
    }
    if (grdPriceList.Rows[RowIndex].Cells[1].Value != null)
    {
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).Description = grdPriceList.Rows[RowIndex].Cells[1].Value.ToString();
    }
    else
    {
     ((clsItemPrice)CurSaleItem.colItemPrices[curSelectedItemPrice]).Description = "";
    }
   }
  }

  /// <summary>
  /// Registers a user-started price row, the one at e.RowIndex - 1 just above the new placeholder,
  /// under the current item. Its key is that item's ColCounter, which then advances; for example,
  /// an item loaded with two prices gives the new one key 2.
  /// </summary>
  private void grdPriceList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
  {
   if (inPopulate)
   {
    return;
   }
   int curSaleItem = Convert.ToInt32(GrdDataList.Rows[GrdDataList.CurrentRow.Index].Cells[5].Value);

   if (ItemsList.Contains(curSaleItem))
   {
    clsSaleItem CurSaleItem = (clsSaleItem)ItemsList[curSaleItem];
    clsItemPrice curitem = new clsItemPrice();
    curitem.CurIndex = CurSaleItem.ColCounter;
    grdPriceList.Rows[e.RowIndex - 1].Cells[5].Value = CurSaleItem.ColCounter;
    CurSaleItem.colItemPrices.Add(CurSaleItem.ColCounter++, curitem);
   }
  }

  private void grdPriceList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
  {
  }

  /// <summary>
  /// Opens the day picker at the cursor, seeded with the cell's date or with today. After ChooseDay
  /// returns, dt is written back to the cell as a short date string in the current culture's
  /// format.
  /// </summary>
  void GetChosenDateForGridCell(ref DataGridView grd, int row, int col, Point location)
  {
   DateTime dt;
   if (grd.Rows[row].Cells[col].Value != null)
   {
    dt = Convert.ToDateTime(grd.Rows[row].Cells[col].Value);
   }
   else
   {
    dt = DateTime.Now;
   }
   FrmChooseDay frm = new FrmChooseDay(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
   frm.ChooseDay(ref dt);
   frm.Dispose();
   grd.Rows[row].Cells[col].Value = dt.ToShortDateString();
  }

  /// <summary>
  /// The date columns are read-only, so a double-click on column 2 or 3 is how they get set.
  /// EndEditProcessing is then called directly, because setting a cell's value in code raises no
  /// CellEndEdit.
  /// </summary>
  private void grdPriceList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
  {
   if (e.RowIndex < 0 || grdPriceList.Rows[e.RowIndex].IsNewRow)
   {
    return;
   }
   if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
   {
    if (e.RowIndex >= 0)
    {
     GetChosenDateForGridCell(ref grdPriceList, e.RowIndex, e.ColumnIndex, e.Location);
     EndEditProcessing(e.RowIndex);

    }
   }
  }

  /// <summary>
  /// Each change to the search box reruns the search over the item grid.
  /// </summary>
  private void txtSearch_TextChanged_1(object sender, EventArgs e)
  {
   FullTextSearch(txtSearch.Text);
  }
 }
}
