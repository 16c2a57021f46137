namespace BravoRo
{
 partial class FrmDataLists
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
   this.panelTop = new System.Windows.Forms.Panel();
   this.LblHeader = new System.Windows.Forms.Label();
   this.cmbLists = new System.Windows.Forms.ComboBox();
   this.BtnDelRow = new Glass.GlassButton();
   this.GrdDataList = new System.Windows.Forms.DataGridView();
   this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.panelBottom = new System.Windows.Forms.Panel();
   this.cmdSave = new Glass.GlassButton();
   this.cmdExit = new Glass.GlassButton();
   this.panelTop.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.GrdDataList)).BeginInit();
   this.panelBottom.SuspendLayout();
   this.SuspendLayout();
   // 
   // panelTop
   // 
   this.panelTop.Controls.Add(this.LblHeader);
   this.panelTop.Controls.Add(this.cmbLists);
   this.panelTop.Controls.Add(this.BtnDelRow);
   this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
   this.panelTop.Location = new System.Drawing.Point(0, 0);
   this.panelTop.Name = "panelTop";
   this.panelTop.Size = new System.Drawing.Size(560, 58);
   this.panelTop.TabIndex = 0;
   // 
   // LblHeader
   // 
   this.LblHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.LblHeader.Location = new System.Drawing.Point(400, 16);
   this.LblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
   this.LblHeader.Name = "LblHeader";
   this.LblHeader.Size = new System.Drawing.Size(150, 26);
   this.LblHeader.TabIndex = 5;
   this.LblHeader.Text = "רשימות המערכת";
   // 
   // cmbLists
   // 
   this.cmbLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
   this.cmbLists.Location = new System.Drawing.Point(170, 16);
   this.cmbLists.Name = "cmbLists";
   this.cmbLists.Size = new System.Drawing.Size(220, 24);
   this.cmbLists.TabIndex = 1;
   this.cmbLists.SelectedIndexChanged += new System.EventHandler(this.cmbLists_SelectedIndexChanged);
   // 
   // BtnDelRow
   // 
   this.BtnDelRow.BackColor = System.Drawing.Color.DarkBlue;
   this.BtnDelRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.BtnDelRow.GlowColor = System.Drawing.Color.White;
   this.BtnDelRow.Location = new System.Drawing.Point(8, 8);
   this.BtnDelRow.Margin = new System.Windows.Forms.Padding(4);
   this.BtnDelRow.Name = "BtnDelRow";
   this.BtnDelRow.Size = new System.Drawing.Size(119, 42);
   this.BtnDelRow.TabIndex = 55;
   this.BtnDelRow.Text = "מחק שורה";
   this.BtnDelRow.Click += new System.EventHandler(this.BtnDelRow_Click);
   // 
   // GrdDataList
   // 
   this.GrdDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.GrdDataList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
   this.ID,
   this.Description});
   this.GrdDataList.Dock = System.Windows.Forms.DockStyle.Fill;
   this.GrdDataList.Location = new System.Drawing.Point(0, 58);
   this.GrdDataList.Margin = new System.Windows.Forms.Padding(4);
   this.GrdDataList.MultiSelect = false;
   this.GrdDataList.Name = "GrdDataList";
   this.GrdDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
   this.GrdDataList.Size = new System.Drawing.Size(560, 362);
   this.GrdDataList.TabIndex = 12;
   // 
   // ID
   // 
   this.ID.HeaderText = "ID";
   this.ID.Name = "ID";
   this.ID.ReadOnly = true;
   this.ID.Visible = false;
   // 
   // Description
   // 
   this.Description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
   this.Description.HeaderText = "תאור";
   this.Description.Name = "Description";
   // 
   // panelBottom
   // 
   this.panelBottom.Controls.Add(this.cmdSave);
   this.panelBottom.Controls.Add(this.cmdExit);
   this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
   this.panelBottom.Location = new System.Drawing.Point(0, 420);
   this.panelBottom.Name = "panelBottom";
   this.panelBottom.Size = new System.Drawing.Size(560, 60);
   this.panelBottom.TabIndex = 15;
   // 
   // cmdSave
   // 
   this.cmdSave.BackColor = System.Drawing.Color.LimeGreen;
   this.cmdSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.cmdSave.GlowColor = System.Drawing.Color.White;
   this.cmdSave.Location = new System.Drawing.Point(419, 8);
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
   this.cmdExit.Location = new System.Drawing.Point(8, 8);
   this.cmdExit.Margin = new System.Windows.Forms.Padding(4);
   this.cmdExit.Name = "cmdExit";
   this.cmdExit.Size = new System.Drawing.Size(131, 43);
   this.cmdExit.TabIndex = 54;
   this.cmdExit.Text = "יציאה ללא שמירה";
   this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
   // 
   // FrmDataLists
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackColor = System.Drawing.Color.Lavender;
   this.ClientSize = new System.Drawing.Size(560, 480);
   this.ControlBox = false;
   this.Controls.Add(this.GrdDataList);
   this.Controls.Add(this.panelBottom);
   this.Controls.Add(this.panelTop);
   this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
   this.Margin = new System.Windows.Forms.Padding(4);
   this.Name = "FrmDataLists";
   this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
   this.ShowInTaskbar = false;
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.panelTop.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.GrdDataList)).EndInit();
   this.panelBottom.ResumeLayout(false);
   this.ResumeLayout(false);

  }

  #endregion

  private System.Windows.Forms.Panel panelTop;
  private System.Windows.Forms.Label LblHeader;
  private System.Windows.Forms.ComboBox cmbLists;
  private Glass.GlassButton BtnDelRow;
  private System.Windows.Forms.DataGridView GrdDataList;
  private System.Windows.Forms.DataGridViewTextBoxColumn ID;
  private System.Windows.Forms.DataGridViewTextBoxColumn Description;
  private System.Windows.Forms.Panel panelBottom;
  private Glass.GlassButton cmdSave;
  private Glass.GlassButton cmdExit;
 }
}
