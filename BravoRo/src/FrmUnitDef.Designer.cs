namespace BravoRo
{
    partial class FrmUnitDef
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
            this.grdUnits = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUnitNumber = new NumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUnitDesc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUnitPhoto = new System.Windows.Forms.TextBox();
            this.cmdPhotoBrowse = new Glass.GlassButton();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCapacity = new NumericTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWeekdayPrice = new NumericTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWeekendPrice = new NumericTextBox();
            this.chkBaby = new System.Windows.Forms.CheckBox();
            this.chkChildren = new System.Windows.Forms.CheckBox();
            this.chkHandicaped = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lstAccessories = new System.Windows.Forms.CheckedListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grdSaleItems = new System.Windows.Forms.DataGridView();
            this.cmdDelItemRow = new Glass.GlassButton();
            this.cmdSave = new Glass.GlassButton();
            this.cmdNew = new Glass.GlassButton();
            this.cmdDelete = new Glass.GlassButton();
            this.cmdExit = new Glass.GlassButton();
            this.UnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleItemRowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemID = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Qtty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grdUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaleItems)).BeginInit();
            this.SuspendLayout();
            // 
            // LblHeader
            // 
            this.LblHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.LblHeader.Location = new System.Drawing.Point(12, 9);
            this.LblHeader.Name = "LblHeader";
            this.LblHeader.Size = new System.Drawing.Size(836, 25);
            this.LblHeader.Text = "הגדרת יחידות האירוח";
            // 
            // grdUnits
            // 
            this.grdUnits.AllowUserToAddRows = false;
            this.grdUnits.AllowUserToDeleteRows = false;
            this.grdUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UnitID,
            this.UnitNumber,
            this.UnitName,
            this.UnitCapacity});
            this.grdUnits.Location = new System.Drawing.Point(560, 40);
            this.grdUnits.MultiSelect = false;
            this.grdUnits.Name = "grdUnits";
            this.grdUnits.ReadOnly = true;
            this.grdUnits.RowHeadersVisible = false;
            this.grdUnits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdUnits.Size = new System.Drawing.Size(288, 548);
            this.grdUnits.TabIndex = 0;
            this.grdUnits.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdUnits_CellClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(448, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "מספר יחידה";
            // 
            // txtUnitNumber
            // 
            this.txtUnitNumber.Location = new System.Drawing.Point(222, 42);
            this.txtUnitNumber.Name = "txtUnitNumber";
            this.txtUnitNumber.Size = new System.Drawing.Size(220, 22);
            this.txtUnitNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(448, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "שם יחידה";
            // 
            // txtUnitName
            // 
            this.txtUnitName.Location = new System.Drawing.Point(222, 70);
            this.txtUnitName.Name = "txtUnitName";
            this.txtUnitName.Size = new System.Drawing.Size(220, 22);
            this.txtUnitName.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(448, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "תאור יחידה";
            // 
            // txtUnitDesc
            // 
            this.txtUnitDesc.Location = new System.Drawing.Point(222, 98);
            this.txtUnitDesc.Multiline = true;
            this.txtUnitDesc.Name = "txtUnitDesc";
            this.txtUnitDesc.Size = new System.Drawing.Size(220, 50);
            this.txtUnitDesc.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(448, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "תמונה";
            // 
            // txtUnitPhoto
            // 
            this.txtUnitPhoto.Location = new System.Drawing.Point(272, 156);
            this.txtUnitPhoto.Name = "txtUnitPhoto";
            this.txtUnitPhoto.Size = new System.Drawing.Size(170, 22);
            this.txtUnitPhoto.TabIndex = 4;
            this.txtUnitPhoto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // cmdPhotoBrowse
            // 
            this.cmdPhotoBrowse.BackColor = System.Drawing.Color.DarkBlue;
            this.cmdPhotoBrowse.GlowColor = System.Drawing.Color.White;
            this.cmdPhotoBrowse.Location = new System.Drawing.Point(222, 154);
            this.cmdPhotoBrowse.Name = "cmdPhotoBrowse";
            this.cmdPhotoBrowse.Size = new System.Drawing.Size(45, 26);
            this.cmdPhotoBrowse.Text = "עיון";
            this.cmdPhotoBrowse.TabIndex = 5;
            this.cmdPhotoBrowse.Click += new System.EventHandler(this.cmdPhotoBrowse_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(448, 187);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "תפוסה";
            // 
            // txtCapacity
            // 
            this.txtCapacity.Location = new System.Drawing.Point(222, 184);
            this.txtCapacity.Name = "txtCapacity";
            this.txtCapacity.Size = new System.Drawing.Size(220, 22);
            this.txtCapacity.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(448, 215);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "מחיר אמצע שבוע";
            // 
            // txtWeekdayPrice
            // 
            this.txtWeekdayPrice.Location = new System.Drawing.Point(222, 212);
            this.txtWeekdayPrice.Name = "txtWeekdayPrice";
            this.txtWeekdayPrice.Size = new System.Drawing.Size(220, 22);
            this.txtWeekdayPrice.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(448, 243);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.Text = "מחיר סוף שבוע";
            // 
            // txtWeekendPrice
            // 
            this.txtWeekendPrice.Location = new System.Drawing.Point(222, 240);
            this.txtWeekendPrice.Name = "txtWeekendPrice";
            this.txtWeekendPrice.Size = new System.Drawing.Size(220, 22);
            this.txtWeekendPrice.TabIndex = 8;
            // 
            // chkBaby
            // 
            this.chkBaby.Location = new System.Drawing.Point(242, 271);
            this.chkBaby.Name = "chkBaby";
            this.chkBaby.Size = new System.Drawing.Size(200, 22);
            this.chkBaby.Text = "מותאם לתינוקות";
            this.chkBaby.TabIndex = 9;
            // 
            // chkChildren
            // 
            this.chkChildren.Location = new System.Drawing.Point(242, 296);
            this.chkChildren.Name = "chkChildren";
            this.chkChildren.Size = new System.Drawing.Size(200, 22);
            this.chkChildren.Text = "מותאם לילדים";
            this.chkChildren.TabIndex = 10;
            // 
            // chkHandicaped
            // 
            this.chkHandicaped.Location = new System.Drawing.Point(242, 321);
            this.chkHandicaped.Name = "chkHandicaped";
            this.chkHandicaped.Size = new System.Drawing.Size(200, 22);
            this.chkHandicaped.Text = "נגיש לנכים";
            this.chkHandicaped.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 20);
            this.label8.Text = "אבזור היחידה";
            // 
            // lstAccessories
            // 
            this.lstAccessories.CheckOnClick = true;
            this.lstAccessories.Location = new System.Drawing.Point(12, 65);
            this.lstAccessories.Name = "lstAccessories";
            this.lstAccessories.Size = new System.Drawing.Size(200, 220);
            this.lstAccessories.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(348, 350);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 20);
            this.label9.Text = "פריטי מכירה ברירת מחדל";
            // 
            // grdSaleItems
            // 
            this.grdSaleItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SaleItemRowID,
            this.ItemID,
            this.Qtty});
            this.grdSaleItems.Location = new System.Drawing.Point(12, 370);
            this.grdSaleItems.MultiSelect = false;
            this.grdSaleItems.Name = "grdSaleItems";
            this.grdSaleItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSaleItems.Size = new System.Drawing.Size(400, 165);
            this.grdSaleItems.TabIndex = 15;
            // 
            // cmdDelItemRow
            // 
            this.cmdDelItemRow.BackColor = System.Drawing.Color.DarkBlue;
            this.cmdDelItemRow.GlowColor = System.Drawing.Color.White;
            this.cmdDelItemRow.Location = new System.Drawing.Point(417, 370);
            this.cmdDelItemRow.Name = "cmdDelItemRow";
            this.cmdDelItemRow.Size = new System.Drawing.Size(131, 43);
            this.cmdDelItemRow.Text = "מחק שורת פריט";
            this.cmdDelItemRow.TabIndex = 16;
            this.cmdDelItemRow.Click += new System.EventHandler(this.cmdDelItemRow_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.LimeGreen;
            this.cmdSave.GlowColor = System.Drawing.Color.White;
            this.cmdSave.Location = new System.Drawing.Point(417, 545);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(131, 43);
            this.cmdSave.Text = "שמירת מידע";
            this.cmdSave.TabIndex = 17;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdNew
            // 
            this.cmdNew.BackColor = System.Drawing.Color.DarkBlue;
            this.cmdNew.GlowColor = System.Drawing.Color.White;
            this.cmdNew.Location = new System.Drawing.Point(280, 545);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(131, 43);
            this.cmdNew.Text = "יחידה חדשה";
            this.cmdNew.TabIndex = 18;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.BackColor = System.Drawing.Color.DarkBlue;
            this.cmdDelete.GlowColor = System.Drawing.Color.White;
            this.cmdDelete.Location = new System.Drawing.Point(143, 545);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(131, 43);
            this.cmdDelete.Text = "מחיקת יחידה";
            this.cmdDelete.TabIndex = 19;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Red;
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Location = new System.Drawing.Point(12, 545);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(131, 43);
            this.cmdExit.Text = "יציאה";
            this.cmdExit.TabIndex = 20;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // UnitID
            // 
            this.UnitID.DataPropertyName = "ID";
            this.UnitID.HeaderText = "ID";
            this.UnitID.Visible = false;
            this.UnitID.Name = "UnitID";
            // 
            // UnitNumber
            // 
            this.UnitNumber.DataPropertyName = "UnitNumber";
            this.UnitNumber.HeaderText = "מספר";
            this.UnitNumber.Width = 60;
            this.UnitNumber.Name = "UnitNumber";
            // 
            // UnitName
            // 
            this.UnitName.DataPropertyName = "UnitName";
            this.UnitName.HeaderText = "שם יחידה";
            this.UnitName.Width = 150;
            this.UnitName.Name = "UnitName";
            // 
            // UnitCapacity
            // 
            this.UnitCapacity.DataPropertyName = "UnitCapacity";
            this.UnitCapacity.HeaderText = "תפוסה";
            this.UnitCapacity.Width = 60;
            this.UnitCapacity.Name = "UnitCapacity";
            // 
            // SaleItemRowID
            // 
            this.SaleItemRowID.HeaderText = "ID";
            this.SaleItemRowID.Visible = false;
            this.SaleItemRowID.Name = "SaleItemRowID";
            // 
            // ItemID
            // 
            this.ItemID.HeaderText = "פריט מכירה";
            this.ItemID.Width = 250;
            this.ItemID.Name = "ItemID";
            // 
            // Qtty
            // 
            this.Qtty.HeaderText = "כמות";
            this.Qtty.Width = 80;
            this.Qtty.Name = "Qtty";
            // 
            // FrmUnitDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(860, 640);
            this.ControlBox = false;
            this.Controls.Add(this.LblHeader);
            this.Controls.Add(this.grdUnits);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUnitNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUnitName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUnitDesc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtUnitPhoto);
            this.Controls.Add(this.cmdPhotoBrowse);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCapacity);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtWeekdayPrice);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtWeekendPrice);
            this.Controls.Add(this.chkBaby);
            this.Controls.Add(this.chkChildren);
            this.Controls.Add(this.chkHandicaped);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lstAccessories);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.grdSaleItems);
            this.Controls.Add(this.cmdDelItemRow);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdNew);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdExit);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmUnitDef";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "יחידות אירוח";
            ((System.ComponentModel.ISupportInitialize)(this.grdUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSaleItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblHeader;
        private System.Windows.Forms.DataGridView grdUnits;
        private System.Windows.Forms.Label label1;
        private NumericTextBox txtUnitNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUnitDesc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtUnitPhoto;
        private Glass.GlassButton cmdPhotoBrowse;
        private System.Windows.Forms.Label label5;
        private NumericTextBox txtCapacity;
        private System.Windows.Forms.Label label6;
        private NumericTextBox txtWeekdayPrice;
        private System.Windows.Forms.Label label7;
        private NumericTextBox txtWeekendPrice;
        private System.Windows.Forms.CheckBox chkBaby;
        private System.Windows.Forms.CheckBox chkChildren;
        private System.Windows.Forms.CheckBox chkHandicaped;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckedListBox lstAccessories;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView grdSaleItems;
        private Glass.GlassButton cmdDelItemRow;
        private Glass.GlassButton cmdSave;
        private Glass.GlassButton cmdNew;
        private Glass.GlassButton cmdDelete;
        private Glass.GlassButton cmdExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleItemRowID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qtty;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
