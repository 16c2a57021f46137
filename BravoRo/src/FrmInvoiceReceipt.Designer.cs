namespace BravoRo
{
    partial class FrmInvoiceReceipt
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
            PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
            PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
            PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
            this.MainPanel = new PureComponents.NicePanel.NicePanel();
            this.lblDocNum = new System.Windows.Forms.Label();
            this.dtDocDate = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblItems = new System.Windows.Forms.Label();
            this.lblPayments = new System.Windows.Forms.Label();
            this.lblExtraInfo = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.lblPercentDiscount = new System.Windows.Forms.Label();
            this.lblSumDiscount = new System.Windows.Forms.Label();
            this.lblNetTotal = new System.Windows.Forms.Label();
            this.lblTaxRate = new System.Windows.Forms.Label();
            this.lblTaxSum = new System.Windows.Forms.Label();
            this.lblDocTotal = new System.Windows.Forms.Label();
            this.lblPaid = new System.Windows.Forms.Label();
            this.txtCustName = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtExtraInfo = new System.Windows.Forms.TextBox();
            this.txtSubTotal = new System.Windows.Forms.TextBox();
            this.txtPercentDiscount = new System.Windows.Forms.TextBox();
            this.txtSumDiscount = new System.Windows.Forms.TextBox();
            this.txtNetTotal = new System.Windows.Forms.TextBox();
            this.txtTaxRate = new System.Windows.Forms.TextBox();
            this.txtTaxSum = new System.Windows.Forms.TextBox();
            this.txtDocTotal = new System.Windows.Forms.TextBox();
            this.txtPaid = new System.Windows.Forms.TextBox();
            this.chkRound = new System.Windows.Forms.CheckBox();
            this.cmdExit = new Glass.GlassButton();
            this.cmdSave = new Glass.GlassButton();
            this.cmdChooseCustomer = new Glass.GlassButton();
            this.GrdItems = new System.Windows.Forms.DataGridView();
            this.ItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChooseItem = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ttl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GrdPayments = new System.Windows.Forms.DataGridView();
            this.PayID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChoosePay = new System.Windows.Forms.DataGridViewButtonColumn();
            this.PayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConfirmationNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.components = new System.ComponentModel.Container();
            this.MnuPayTypes = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.Transparent;
            this.MainPanel.Controls.Add(this.lblDocNum);
            this.MainPanel.Controls.Add(this.lblDate);
            this.MainPanel.Controls.Add(this.dtDocDate);
            this.MainPanel.Controls.Add(this.lblCustName);
            this.MainPanel.Controls.Add(this.lblAddress);
            this.MainPanel.Controls.Add(this.lblCity);
            this.MainPanel.Controls.Add(this.lblPhone);
            this.MainPanel.Controls.Add(this.lblItems);
            this.MainPanel.Controls.Add(this.lblPayments);
            this.MainPanel.Controls.Add(this.lblExtraInfo);
            this.MainPanel.Controls.Add(this.lblSubTotal);
            this.MainPanel.Controls.Add(this.lblPercentDiscount);
            this.MainPanel.Controls.Add(this.lblSumDiscount);
            this.MainPanel.Controls.Add(this.lblNetTotal);
            this.MainPanel.Controls.Add(this.lblTaxRate);
            this.MainPanel.Controls.Add(this.lblTaxSum);
            this.MainPanel.Controls.Add(this.lblDocTotal);
            this.MainPanel.Controls.Add(this.lblPaid);
            this.MainPanel.Controls.Add(this.txtCustName);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.txtCity);
            this.MainPanel.Controls.Add(this.txtPhone);
            this.MainPanel.Controls.Add(this.txtExtraInfo);
            this.MainPanel.Controls.Add(this.txtSubTotal);
            this.MainPanel.Controls.Add(this.txtPercentDiscount);
            this.MainPanel.Controls.Add(this.txtSumDiscount);
            this.MainPanel.Controls.Add(this.txtNetTotal);
            this.MainPanel.Controls.Add(this.txtTaxRate);
            this.MainPanel.Controls.Add(this.txtTaxSum);
            this.MainPanel.Controls.Add(this.txtDocTotal);
            this.MainPanel.Controls.Add(this.txtPaid);
            this.MainPanel.Controls.Add(this.chkRound);
            this.MainPanel.Controls.Add(this.cmdExit);
            this.MainPanel.Controls.Add(this.cmdSave);
            this.MainPanel.Controls.Add(this.cmdChooseCustomer);
            this.MainPanel.Controls.Add(this.GrdItems);
            this.MainPanel.Controls.Add(this.GrdPayments);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.HeaderText = "חשבונית מס/קבלה";
            this.MainPanel.IsExpanded = true;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1004, 700);
            containerStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            containerStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            containerStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            containerStyle1.ForeColor = System.Drawing.Color.Black;
            panelStyle1.ContainerStyle = containerStyle1;
            panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            panelHeaderStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(230)))), ((int)(((byte)(251)))));
            panelHeaderStyle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            panelStyle1.HeaderStyle = panelHeaderStyle1;
            this.MainPanel.Style = panelStyle1;
            this.MainPanel.TabIndex = 0;
            // 
            // lblDocNum
            // 
            this.lblDocNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDocNum.Location = new System.Drawing.Point(620, 35);
            this.lblDocNum.Name = "lblDocNum";
            this.lblDocNum.Size = new System.Drawing.Size(370, 25);
            this.lblDocNum.TabIndex = 2;
            this.lblDocNum.Text = "חשבונית מס/קבלה חדשה";
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(140, 40);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 20);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "תאריך המסמך";
            // 
            // lblCustName
            // 
            this.lblCustName.Location = new System.Drawing.Point(895, 75);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(95, 20);
            this.lblCustName.TabIndex = 4;
            this.lblCustName.Text = "שם הלקוח";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(895, 107);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(95, 20);
            this.lblAddress.TabIndex = 5;
            this.lblAddress.Text = "כתובת";
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(445, 107);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(60, 20);
            this.lblCity.TabIndex = 6;
            this.lblCity.Text = "ישוב";
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(180, 107);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(60, 20);
            this.lblPhone.TabIndex = 7;
            this.lblPhone.Text = "טלפון";
            // 
            // lblItems
            // 
            this.lblItems.Location = new System.Drawing.Point(895, 138);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(95, 20);
            this.lblItems.TabIndex = 8;
            this.lblItems.Text = "פריטים";
            // 
            // lblPayments
            // 
            this.lblPayments.Location = new System.Drawing.Point(895, 330);
            this.lblPayments.Name = "lblPayments";
            this.lblPayments.Size = new System.Drawing.Size(95, 20);
            this.lblPayments.TabIndex = 9;
            this.lblPayments.Text = "תשלומים";
            // 
            // lblExtraInfo
            // 
            this.lblExtraInfo.Location = new System.Drawing.Point(895, 500);
            this.lblExtraInfo.Name = "lblExtraInfo";
            this.lblExtraInfo.Size = new System.Drawing.Size(95, 20);
            this.lblExtraInfo.TabIndex = 10;
            this.lblExtraInfo.Text = "הערות";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Location = new System.Drawing.Point(400, 500);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(105, 20);
            this.lblSubTotal.TabIndex = 11;
            this.lblSubTotal.Text = "סכום ביניים";
            // 
            // lblPercentDiscount
            // 
            this.lblPercentDiscount.Location = new System.Drawing.Point(400, 528);
            this.lblPercentDiscount.Name = "lblPercentDiscount";
            this.lblPercentDiscount.Size = new System.Drawing.Size(105, 20);
            this.lblPercentDiscount.TabIndex = 12;
            this.lblPercentDiscount.Text = "% הנחה";
            // 
            // lblSumDiscount
            // 
            this.lblSumDiscount.Location = new System.Drawing.Point(400, 556);
            this.lblSumDiscount.Name = "lblSumDiscount";
            this.lblSumDiscount.Size = new System.Drawing.Size(105, 20);
            this.lblSumDiscount.TabIndex = 13;
            this.lblSumDiscount.Text = "הנחה בש\"ח";
            // 
            // lblNetTotal
            // 
            this.lblNetTotal.Location = new System.Drawing.Point(400, 584);
            this.lblNetTotal.Name = "lblNetTotal";
            this.lblNetTotal.Size = new System.Drawing.Size(105, 20);
            this.lblNetTotal.TabIndex = 14;
            this.lblNetTotal.Text = "לפני מע\"מ";
            // 
            // lblTaxRate
            // 
            this.lblTaxRate.Location = new System.Drawing.Point(110, 500);
            this.lblTaxRate.Name = "lblTaxRate";
            this.lblTaxRate.Size = new System.Drawing.Size(105, 20);
            this.lblTaxRate.TabIndex = 15;
            this.lblTaxRate.Text = "% מע\"מ";
            // 
            // lblTaxSum
            // 
            this.lblTaxSum.Location = new System.Drawing.Point(110, 528);
            this.lblTaxSum.Name = "lblTaxSum";
            this.lblTaxSum.Size = new System.Drawing.Size(105, 20);
            this.lblTaxSum.TabIndex = 16;
            this.lblTaxSum.Text = "סכום מע\"מ";
            // 
            // lblDocTotal
            // 
            this.lblDocTotal.Location = new System.Drawing.Point(110, 556);
            this.lblDocTotal.Name = "lblDocTotal";
            this.lblDocTotal.Size = new System.Drawing.Size(105, 20);
            this.lblDocTotal.TabIndex = 17;
            this.lblDocTotal.Text = "סה\"כ לתשלום";
            // 
            // lblPaid
            // 
            this.lblPaid.Location = new System.Drawing.Point(110, 584);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(105, 20);
            this.lblPaid.TabIndex = 18;
            this.lblPaid.Text = "שולם";
            // 
            // dtDocDate
            // 
            this.dtDocDate.CustomFormat = "dd/MM/yyyy";
            this.dtDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtDocDate.Location = new System.Drawing.Point(20, 37);
            this.dtDocDate.Name = "dtDocDate";
            this.dtDocDate.Size = new System.Drawing.Size(115, 22);
            this.dtDocDate.TabIndex = 19;
            // 
            // txtCustName
            // 
            this.txtCustName.Location = new System.Drawing.Point(620, 72);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Size = new System.Drawing.Size(270, 22);
            this.txtCustName.TabIndex = 20;
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(620, 104);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(270, 22);
            this.txtAddress.TabIndex = 21;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(245, 104);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(195, 22);
            this.txtCity.TabIndex = 22;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(20, 104);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(155, 22);
            this.txtPhone.TabIndex = 23;
            // 
            // txtExtraInfo
            // 
            this.txtExtraInfo.Location = new System.Drawing.Point(520, 497);
            this.txtExtraInfo.Multiline = true;
            this.txtExtraInfo.Name = "txtExtraInfo";
            this.txtExtraInfo.Size = new System.Drawing.Size(370, 80);
            this.txtExtraInfo.TabIndex = 24;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Location = new System.Drawing.Point(300, 497);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(95, 22);
            this.txtSubTotal.TabIndex = 25;
            // 
            // txtPercentDiscount
            // 
            this.txtPercentDiscount.Location = new System.Drawing.Point(300, 525);
            this.txtPercentDiscount.Name = "txtPercentDiscount";
            this.txtPercentDiscount.Size = new System.Drawing.Size(95, 22);
            this.txtPercentDiscount.TabIndex = 26;
            this.txtPercentDiscount.TextChanged += new System.EventHandler(this.Totals_Changed);
            // 
            // txtSumDiscount
            // 
            this.txtSumDiscount.Location = new System.Drawing.Point(300, 553);
            this.txtSumDiscount.Name = "txtSumDiscount";
            this.txtSumDiscount.Size = new System.Drawing.Size(95, 22);
            this.txtSumDiscount.TabIndex = 27;
            this.txtSumDiscount.TextChanged += new System.EventHandler(this.Totals_Changed);
            // 
            // txtNetTotal
            // 
            this.txtNetTotal.Location = new System.Drawing.Point(300, 581);
            this.txtNetTotal.Name = "txtNetTotal";
            this.txtNetTotal.ReadOnly = true;
            this.txtNetTotal.Size = new System.Drawing.Size(95, 22);
            this.txtNetTotal.TabIndex = 28;
            // 
            // txtTaxRate
            // 
            this.txtTaxRate.Location = new System.Drawing.Point(10, 497);
            this.txtTaxRate.Name = "txtTaxRate";
            this.txtTaxRate.ReadOnly = true;
            this.txtTaxRate.Size = new System.Drawing.Size(95, 22);
            this.txtTaxRate.TabIndex = 29;
            // 
            // txtTaxSum
            // 
            this.txtTaxSum.Location = new System.Drawing.Point(10, 525);
            this.txtTaxSum.Name = "txtTaxSum";
            this.txtTaxSum.ReadOnly = true;
            this.txtTaxSum.Size = new System.Drawing.Size(95, 22);
            this.txtTaxSum.TabIndex = 30;
            // 
            // txtDocTotal
            // 
            this.txtDocTotal.Location = new System.Drawing.Point(10, 553);
            this.txtDocTotal.Name = "txtDocTotal";
            this.txtDocTotal.ReadOnly = true;
            this.txtDocTotal.Size = new System.Drawing.Size(95, 22);
            this.txtDocTotal.TabIndex = 31;
            // 
            // txtPaid
            // 
            this.txtPaid.Location = new System.Drawing.Point(10, 581);
            this.txtPaid.Name = "txtPaid";
            this.txtPaid.ReadOnly = true;
            this.txtPaid.Size = new System.Drawing.Size(95, 22);
            this.txtPaid.TabIndex = 32;
            // 
            // chkRound
            // 
            this.chkRound.Location = new System.Drawing.Point(520, 585);
            this.chkRound.Name = "chkRound";
            this.chkRound.Size = new System.Drawing.Size(200, 22);
            this.chkRound.TabIndex = 33;
            this.chkRound.Text = "עיגול סכום המסמך";
            this.chkRound.CheckedChanged += new System.EventHandler(this.Totals_Changed);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Red;
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Location = new System.Drawing.Point(853, 625);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(134, 35);
            this.cmdExit.TabIndex = 34;
            this.cmdExit.Text = "יציאה";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.BackColor = System.Drawing.Color.Gray;
            this.cmdSave.GlowColor = System.Drawing.Color.Transparent;
            this.cmdSave.Location = new System.Drawing.Point(713, 625);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(134, 35);
            this.cmdSave.TabIndex = 35;
            this.cmdSave.Text = "שמירה";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdChooseCustomer
            // 
            this.cmdChooseCustomer.BackColor = System.Drawing.Color.Gray;
            this.cmdChooseCustomer.GlowColor = System.Drawing.Color.Transparent;
            this.cmdChooseCustomer.Location = new System.Drawing.Point(495, 69);
            this.cmdChooseCustomer.Name = "cmdChooseCustomer";
            this.cmdChooseCustomer.Size = new System.Drawing.Size(120, 28);
            this.cmdChooseCustomer.TabIndex = 36;
            this.cmdChooseCustomer.Text = "בחירת לקוח";
            this.cmdChooseCustomer.Click += new System.EventHandler(this.cmdChooseCustomer_Click);
            // 
            // GrdItems
            // 
            this.GrdItems.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.GrdItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ItemID,
            this.ItemCode,
            this.ChooseItem,
            this.ItemName,
            this.Qtty,
            this.UnitPrice,
            this.Ttl});
            this.GrdItems.Location = new System.Drawing.Point(10, 160);
            this.GrdItems.Name = "GrdItems";
            this.GrdItems.RowHeadersWidth = 25;
            this.GrdItems.Size = new System.Drawing.Size(980, 165);
            this.GrdItems.TabIndex = 37;
            this.GrdItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdItems_CellContentClick);
            this.GrdItems.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grid_CellBeginEdit);
            this.GrdItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            this.GrdItems.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.Grid_RowsChanged);
            this.GrdItems.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Grid_RowsChanged);
            // 
            // ItemID
            // 
            this.ItemID.HeaderText = "";
            this.ItemID.Name = "ItemID";
            this.ItemID.Visible = false;
            // 
            // ItemCode
            // 
            this.ItemCode.HeaderText = "";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.Visible = false;
            // 
            // ChooseItem
            // 
            this.ChooseItem.HeaderText = "בחירה";
            this.ChooseItem.Name = "ChooseItem";
            this.ChooseItem.Text = "...";
            this.ChooseItem.UseColumnTextForButtonValue = true;
            this.ChooseItem.Width = 60;
            // 
            // ItemName
            // 
            this.ItemName.HeaderText = "תיאור הפריט";
            this.ItemName.Name = "ItemName";
            this.ItemName.Width = 430;
            // 
            // Qtty
            // 
            this.Qtty.HeaderText = "כמות";
            this.Qtty.Name = "Qtty";
            this.Qtty.Width = 80;
            // 
            // UnitPrice
            // 
            this.UnitPrice.HeaderText = "מחיר ליחידה (לפני מע\"מ)";
            this.UnitPrice.Name = "UnitPrice";
            this.UnitPrice.Width = 180;
            // 
            // Ttl
            // 
            this.Ttl.HeaderText = "סה\"כ";
            this.Ttl.Name = "Ttl";
            this.Ttl.ReadOnly = true;
            this.Ttl.Width = 150;
            // 
            // GrdPayments
            // 
            this.GrdPayments.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.GrdPayments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdPayments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PayID,
            this.PayCode,
            this.ChoosePay,
            this.PayName,
            this.PayNumber,
            this.PayDate,
            this.BankNum,
            this.BranchNum,
            this.AccountNum,
            this.ConfirmationNum,
            this.PayTotal});
            this.GrdPayments.Location = new System.Drawing.Point(10, 352);
            this.GrdPayments.Name = "GrdPayments";
            this.GrdPayments.RowHeadersWidth = 25;
            this.GrdPayments.Size = new System.Drawing.Size(980, 135);
            this.GrdPayments.TabIndex = 38;
            this.GrdPayments.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdPayments_CellContentClick);
            this.GrdPayments.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grid_CellBeginEdit);
            this.GrdPayments.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            this.GrdPayments.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.Grid_RowsChanged);
            this.GrdPayments.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Grid_RowsChanged);
            // 
            // PayID
            // 
            this.PayID.HeaderText = "";
            this.PayID.Name = "PayID";
            this.PayID.Visible = false;
            // 
            // PayCode
            // 
            this.PayCode.HeaderText = "";
            this.PayCode.Name = "PayCode";
            this.PayCode.Visible = false;
            // 
            // ChoosePay
            // 
            this.ChoosePay.HeaderText = "בחירה";
            this.ChoosePay.Name = "ChoosePay";
            this.ChoosePay.Text = "...";
            this.ChoosePay.UseColumnTextForButtonValue = true;
            this.ChoosePay.Width = 60;
            // 
            // PayName
            // 
            this.PayName.HeaderText = "אמצעי תשלום";
            this.PayName.Name = "PayName";
            this.PayName.ReadOnly = true;
            this.PayName.Width = 130;
            // 
            // PayNumber
            // 
            this.PayNumber.HeaderText = "מספר המחאה/כרטיס";
            this.PayNumber.Name = "PayNumber";
            this.PayNumber.Width = 150;
            // 
            // PayDate
            // 
            this.PayDate.HeaderText = "תאריך/תוקף";
            this.PayDate.Name = "PayDate";
            this.PayDate.Width = 100;
            // 
            // BankNum
            // 
            this.BankNum.HeaderText = "בנק";
            this.BankNum.Name = "BankNum";
            this.BankNum.Width = 70;
            // 
            // BranchNum
            // 
            this.BranchNum.HeaderText = "סניף";
            this.BranchNum.Name = "BranchNum";
            this.BranchNum.Width = 70;
            // 
            // AccountNum
            // 
            this.AccountNum.HeaderText = "חשבון";
            this.AccountNum.Name = "AccountNum";
            this.AccountNum.Width = 110;
            // 
            // ConfirmationNum
            // 
            this.ConfirmationNum.HeaderText = "אישור";
            this.ConfirmationNum.Name = "ConfirmationNum";
            this.ConfirmationNum.Width = 100;
            // 
            // PayTotal
            // 
            this.PayTotal.HeaderText = "סכום";
            this.PayTotal.Name = "PayTotal";
            this.PayTotal.Width = 120;
            // 
            // MnuPayTypes
            // 
            this.MnuPayTypes.Name = "MnuPayTypes";
            this.MnuPayTypes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MnuPayTypes.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MnuPayTypes_ItemClicked);
            // 
            // FrmInvoiceReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 700);
            this.ControlBox = false;
            this.Controls.Add(this.MainPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmInvoiceReceipt";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "חשבונית מס/קבלה";
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPayments)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private PureComponents.NicePanel.NicePanel MainPanel;
        private System.Windows.Forms.Label lblDocNum;
        private System.Windows.Forms.DateTimePicker dtDocDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.Label lblPayments;
        private System.Windows.Forms.Label lblExtraInfo;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Label lblPercentDiscount;
        private System.Windows.Forms.Label lblSumDiscount;
        private System.Windows.Forms.Label lblNetTotal;
        private System.Windows.Forms.Label lblTaxRate;
        private System.Windows.Forms.Label lblTaxSum;
        private System.Windows.Forms.Label lblDocTotal;
        private System.Windows.Forms.Label lblPaid;
        private System.Windows.Forms.TextBox txtCustName;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtExtraInfo;
        private System.Windows.Forms.TextBox txtSubTotal;
        private System.Windows.Forms.TextBox txtPercentDiscount;
        private System.Windows.Forms.TextBox txtSumDiscount;
        private System.Windows.Forms.TextBox txtNetTotal;
        private System.Windows.Forms.TextBox txtTaxRate;
        private System.Windows.Forms.TextBox txtTaxSum;
        private System.Windows.Forms.TextBox txtDocTotal;
        private System.Windows.Forms.TextBox txtPaid;
        private System.Windows.Forms.CheckBox chkRound;
        private Glass.GlassButton cmdExit;
        private Glass.GlassButton cmdSave;
        private Glass.GlassButton cmdChooseCustomer;
        private System.Windows.Forms.DataGridView GrdItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
        private System.Windows.Forms.DataGridViewButtonColumn ChooseItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Qtty;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ttl;
        private System.Windows.Forms.DataGridView GrdPayments;
        private System.Windows.Forms.ContextMenuStrip MnuPayTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayCode;
        private System.Windows.Forms.DataGridViewButtonColumn ChoosePay;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConfirmationNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayTotal;
    }
}
