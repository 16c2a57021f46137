namespace BravoRo
{
 partial class FrmSaleListItem
 {
  private System.ComponentModel.IContainer components = null;

  protected override void Dispose(bool disposing)
  {
   if (disposing && (components != null))
   {
    components.Dispose();
   }
   base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  private void InitializeComponent()
  {
   this.LblHeader = new System.Windows.Forms.Label();
   this.panel1 = new System.Windows.Forms.Panel();
   this.label22 = new System.Windows.Forms.Label();
   this.txtSearch = new System.Windows.Forms.TextBox();
   this.BtnDelRow = new Glass.GlassButton();
   this.PanelHolder = new System.Windows.Forms.TableLayoutPanel();
   this.grdPriceList = new System.Windows.Forms.DataGridView();
   this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.PriceDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.FromDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ToDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.Price = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.PColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.splitContainer2 = new System.Windows.Forms.SplitContainer();
   this.cmdSave = new Glass.GlassButton();
   this.cmdExit = new Glass.GlassButton();
   this.cmdDelPriceRow = new Glass.GlassButton();
   this.GrdDataList = new System.Windows.Forms.DataGridView();
   this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.Extra = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.ColID = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
   this.panel1.SuspendLayout();
   this.PanelHolder.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.grdPriceList)).BeginInit();
   this.splitContainer2.Panel1.SuspendLayout();
   this.splitContainer2.Panel2.SuspendLayout();
   this.splitContainer2.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.GrdDataList)).BeginInit();
   this.tableLayoutPanel1.SuspendLayout();
   this.SuspendLayout();
   // 
   // LblHeader
   // 
   this.LblHeader.Dock = System.Windows.Forms.DockStyle.Top;
   this.LblHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.LblHeader.Location = new System.Drawing.Point(369, 0);
   this.LblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
   this.LblHeader.Name = "LblHeader";
   this.LblHeader.Size = new System.Drawing.Size(360, 50);
   this.LblHeader.TabIndex = 5;
   this.LblHeader.Text = "כותרת לרשימה\r\n\r\n";
   // 
   // panel1
   // 
   this.panel1.Controls.Add(this.label22);
   this.panel1.Controls.Add(this.txtSearch);
   this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.panel1.Location = new System.Drawing.Point(130, 3);
   this.panel1.Name = "panel1";
   this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.panel1.Size = new System.Drawing.Size(232, 44);
   this.panel1.TabIndex = 6;
   // 
   // label22
   // 
   this.label22.AutoSize = true;
   this.label22.Dock = System.Windows.Forms.DockStyle.Right;
   this.label22.Location = new System.Drawing.Point(159, 0);
   this.label22.Name = "label22";
   this.label22.Size = new System.Drawing.Size(73, 16);
   this.label22.TabIndex = 84;
   this.label22.Text = "ערך לחיפוש";
   // 
   // txtSearch
   // 
   this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.txtSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.txtSearch.Location = new System.Drawing.Point(0, 22);
   this.txtSearch.Name = "txtSearch";
   this.txtSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.txtSearch.Size = new System.Drawing.Size(232, 22);
   this.txtSearch.TabIndex = 65;
   this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged_1);
   // 
   // BtnDelRow
   // 
   this.BtnDelRow.BackColor = System.Drawing.Color.DarkBlue;
   this.BtnDelRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.BtnDelRow.GlowColor = System.Drawing.Color.White;
   this.BtnDelRow.Location = new System.Drawing.Point(4, 4);
   this.BtnDelRow.Margin = new System.Windows.Forms.Padding(4);
   this.BtnDelRow.Name = "BtnDelRow";
   this.BtnDelRow.Size = new System.Drawing.Size(119, 42);
   this.BtnDelRow.TabIndex = 55;
   this.BtnDelRow.Text = "מחק שורת פריט";
   this.BtnDelRow.Click += new System.EventHandler(this.BtnDelRow_Click);
   // 
   // PanelHolder
   // 
   this.PanelHolder.ColumnCount = 1;
   this.PanelHolder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
   this.PanelHolder.Controls.Add(this.grdPriceList, 0, 2);
   this.PanelHolder.Controls.Add(this.splitContainer2, 0, 2);
   this.PanelHolder.Controls.Add(this.GrdDataList, 0, 1);
   this.PanelHolder.Controls.Add(this.tableLayoutPanel1, 0, 0);
   this.PanelHolder.Dock = System.Windows.Forms.DockStyle.Fill;
   this.PanelHolder.Location = new System.Drawing.Point(0, 0);
   this.PanelHolder.Margin = new System.Windows.Forms.Padding(4);
   this.PanelHolder.Name = "PanelHolder";
   this.PanelHolder.RowCount = 3;
   this.PanelHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
   this.PanelHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 334F));
   this.PanelHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 129F));
   this.PanelHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 109F));
   this.PanelHolder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
   this.PanelHolder.Size = new System.Drawing.Size(741, 577);
   this.PanelHolder.TabIndex = 5;
   // 
   // grdPriceList
   // 
   this.grdPriceList.AllowUserToOrderColumns = true;
   this.grdPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.grdPriceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
   this.dataGridViewTextBoxColumn1,
   this.PriceDescription,
   this.FromDate,
   this.ToDate,
   this.Price,
   this.PColID});
   this.grdPriceList.Dock = System.Windows.Forms.DockStyle.Fill;
   this.grdPriceList.Location = new System.Drawing.Point(4, 396);
   this.grdPriceList.Margin = new System.Windows.Forms.Padding(4);
   this.grdPriceList.MultiSelect = false;
   this.grdPriceList.Name = "grdPriceList";
   this.grdPriceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.grdPriceList.Size = new System.Drawing.Size(733, 121);
   this.grdPriceList.TabIndex = 16;
   this.grdPriceList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdPriceList_CellMouseClick);
   this.grdPriceList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdPriceList_RowsAdded);
   this.grdPriceList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdPriceList_CellEndEdit);
   this.grdPriceList.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.Grd_UserAddedRow);
   this.grdPriceList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdPriceList_CellMouseDoubleClick);
   // 
   // dataGridViewTextBoxColumn1
   // 
   this.dataGridViewTextBoxColumn1.HeaderText = "ID";
   this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
   this.dataGridViewTextBoxColumn1.ReadOnly = true;
   this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.dataGridViewTextBoxColumn1.Visible = false;
   // 
   // PriceDescription
   // 
   this.PriceDescription.HeaderText = "תאור מחירון";
   this.PriceDescription.Name = "PriceDescription";
   this.PriceDescription.Width = 300;
   // 
   // FromDate
   // 
   this.FromDate.HeaderText = "מתאריך";
   this.FromDate.Name = "FromDate";
   this.FromDate.ReadOnly = true;
   // 
   // ToDate
   // 
   this.ToDate.HeaderText = "עד תאריך";
   this.ToDate.Name = "ToDate";
   this.ToDate.ReadOnly = true;
   // 
   // Price
   // 
   this.Price.HeaderText = "מחיר";
   this.Price.Name = "Price";
   // 
   // PColID
   // 
   this.PColID.HeaderText = "ColID";
   this.PColID.Name = "PColID";
   this.PColID.ReadOnly = true;
   this.PColID.Visible = false;
   // 
   // splitContainer2
   // 
   this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
   this.splitContainer2.Location = new System.Drawing.Point(4, 525);
   this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
   this.splitContainer2.Name = "splitContainer2";
   // 
   // splitContainer2.Panel1
   // 
   this.splitContainer2.Panel1.Controls.Add(this.cmdSave);
   this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   // 
   // splitContainer2.Panel2
   // 
   this.splitContainer2.Panel2.Controls.Add(this.cmdExit);
   this.splitContainer2.Panel2.Controls.Add(this.cmdDelPriceRow);
   this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.splitContainer2.Size = new System.Drawing.Size(733, 101);
   this.splitContainer2.SplitterDistance = 139;
   this.splitContainer2.SplitterWidth = 5;
   this.splitContainer2.TabIndex = 15;
   // 
   // cmdSave
   // 
   this.cmdSave.BackColor = System.Drawing.Color.LimeGreen;
   this.cmdSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.cmdSave.GlowColor = System.Drawing.Color.White;
   this.cmdSave.Location = new System.Drawing.Point(4, 4);
   this.cmdSave.Margin = new System.Windows.Forms.Padding(4);
   this.cmdSave.Name = "cmdSave";
   this.cmdSave.Size = new System.Drawing.Size(131, 43);
   this.cmdSave.TabIndex = 52;
   this.cmdSave.Text = "שמירת מידע";
   this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
   // 
   // cmdExit
   // 
   this.cmdExit.BackColor = System.Drawing.Color.Red;
   this.cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.cmdExit.GlowColor = System.Drawing.Color.White;
   this.cmdExit.Location = new System.Drawing.Point(454, 4);
   this.cmdExit.Margin = new System.Windows.Forms.Padding(4);
   this.cmdExit.Name = "cmdExit";
   this.cmdExit.Size = new System.Drawing.Size(131, 43);
   this.cmdExit.TabIndex = 54;
   this.cmdExit.Text = "יציאה ללא שמירה";
   this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
   // 
   // cmdDelPriceRow
   // 
   this.cmdDelPriceRow.BackColor = System.Drawing.Color.DarkBlue;
   this.cmdDelPriceRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.cmdDelPriceRow.GlowColor = System.Drawing.Color.White;
   this.cmdDelPriceRow.Location = new System.Drawing.Point(4, 3);
   this.cmdDelPriceRow.Margin = new System.Windows.Forms.Padding(4);
   this.cmdDelPriceRow.Name = "cmdDelPriceRow";
   this.cmdDelPriceRow.Size = new System.Drawing.Size(131, 43);
   this.cmdDelPriceRow.TabIndex = 56;
   this.cmdDelPriceRow.Text = "מחק שורת מחיר";
   this.cmdDelPriceRow.Click += new System.EventHandler(this.cmdDelPriceRow_Click);
   // 
   // GrdDataList
   // 
   this.GrdDataList.AllowUserToOrderColumns = true;
   this.GrdDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.GrdDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
   this.ID,
   this.ItemCode,
   this.ItemName,
   this.ItemType,
   this.Extra,
   this.ColID});
   this.GrdDataList.Dock = System.Windows.Forms.DockStyle.Fill;
   this.GrdDataList.Location = new System.Drawing.Point(4, 62);
   this.GrdDataList.Margin = new System.Windows.Forms.Padding(4);
   this.GrdDataList.MultiSelect = false;
   this.GrdDataList.Name = "GrdDataList";
   this.GrdDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.GrdDataList.Size = new System.Drawing.Size(733, 326);
   this.GrdDataList.TabIndex = 12;
   this.GrdDataList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDataList_CellValueChanged);
   this.GrdDataList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDataList_RowEnter);
   this.GrdDataList.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDataList_RowLeave);
   this.GrdDataList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdDataList_RowsAdded);
   this.GrdDataList.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.Grd_UserAddedRow);
   this.GrdDataList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDataList_CellClick);
   // 
   // ID
   // 
   this.ID.HeaderText = "ID";
   this.ID.Name = "ID";
   this.ID.ReadOnly = true;
   this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.ID.Visible = false;
   // 
   // ItemCode
   // 
   this.ItemCode.HeaderText = "קוד פריט";
   this.ItemCode.Name = "ItemCode";
   this.ItemCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.ItemCode.Width = 150;
   // 
   // ItemName
   // 
   this.ItemName.HeaderText = "תאור פריט";
   this.ItemName.Name = "ItemName";
   this.ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.ItemName.Width = 400;
   // 
   // ItemType
   // 
   this.ItemType.HeaderText = "ItemType";
   this.ItemType.Name = "ItemType";
   this.ItemType.ReadOnly = true;
   this.ItemType.Visible = false;
   this.ItemType.Width = 5;
   // 
   // Extra
   // 
   this.Extra.DisplayStyleForCurrentCellOnly = true;
   this.Extra.HeaderText = "Extra";
   this.Extra.Items.AddRange(new object[] {
   "לא",
   "כן"});
   this.Extra.Name = "Extra";
   this.Extra.Resizable = System.Windows.Forms.DataGridViewTriState.False;
   this.Extra.ToolTipText = "סימון האם הפריט הוא פריט EXTRA";
   // 
   // ColID
   // 
   this.ColID.HeaderText = "ColID";
   this.ColID.Name = "ColID";
   this.ColID.ReadOnly = true;
   this.ColID.Visible = false;
   // 
   // tableLayoutPanel1
   // 
   this.tableLayoutPanel1.ColumnCount = 3;
   this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60.72607F));
   this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.27393F));
   this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
   this.tableLayoutPanel1.Controls.Add(this.BtnDelRow, 2, 0);
   this.tableLayoutPanel1.Controls.Add(this.LblHeader, 0, 0);
   this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
   this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
   this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
   this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
   this.tableLayoutPanel1.Name = "tableLayoutPanel1";
   this.tableLayoutPanel1.RowCount = 1;
   this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
   this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
   this.tableLayoutPanel1.Size = new System.Drawing.Size(733, 50);
   this.tableLayoutPanel1.TabIndex = 14;
   // 
   // FrmSaleListItem
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor = System.Drawing.Color.Lavender;
   this.ClientSize = new System.Drawing.Size(741, 577);
   this.ControlBox = false;
   this.Controls.Add(this.PanelHolder);
   this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.Margin = new System.Windows.Forms.Padding(4);
   this.Name = "FrmSaleListItem";
   this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.ShowInTaskbar = false;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.panel1.ResumeLayout(false);
   this.panel1.PerformLayout();
   this.PanelHolder.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.grdPriceList)).EndInit();
   this.splitContainer2.Panel1.ResumeLayout(false);
   this.splitContainer2.Panel2.ResumeLayout(false);
   this.splitContainer2.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.GrdDataList)).EndInit();
   this.tableLayoutPanel1.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  #endregion

  private System.Windows.Forms.Label LblHeader;
  private System.Windows.Forms.Panel panel1;
  private Glass.GlassButton BtnDelRow;
  private System.Windows.Forms.TableLayoutPanel PanelHolder;
  private System.Windows.Forms.DataGridView GrdDataList;
  private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
  private System.Windows.Forms.Label label22;
  private System.Windows.Forms.TextBox txtSearch;
  private System.Windows.Forms.DataGridView grdPriceList;
  private System.Windows.Forms.SplitContainer splitContainer2;
  private Glass.GlassButton cmdExit;
  private Glass.GlassButton cmdDelPriceRow;
  private Glass.GlassButton cmdSave;
  private System.Windows.Forms.DataGridViewTextBoxColumn ID;
  private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
  private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
  private System.Windows.Forms.DataGridViewTextBoxColumn ItemType;
  private System.Windows.Forms.DataGridViewComboBoxColumn Extra;
  private System.Windows.Forms.DataGridViewTextBoxColumn ColID;
  private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
  private System.Windows.Forms.DataGridViewTextBoxColumn PriceDescription;
  private System.Windows.Forms.DataGridViewTextBoxColumn FromDate;
  private System.Windows.Forms.DataGridViewTextBoxColumn ToDate;
  private System.Windows.Forms.DataGridViewTextBoxColumn Price;
  private System.Windows.Forms.DataGridViewTextBoxColumn PColID;
 }
}
