namespace BravoRo
{
    partial class FrmReservation
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopMenu = new System.Windows.Forms.ToolStrip();
            this.BtnReservationDetails = new System.Windows.Forms.ToolStripButton();
            this.BtnReservationPayments = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnReservationSave = new System.Windows.Forms.ToolStripButton();
            this.BtnReservationCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnManageVacancy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnGenerateInvoice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnReservationExit = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PicNew = new System.Windows.Forms.PictureBox();
            this.picEdit = new System.Windows.Forms.PictureBox();
            this.picCanceled = new System.Windows.Forms.PictureBox();
            this.lblReservationStatus = new System.Windows.Forms.Label();
            this.TabScreens = new System.Windows.Forms.TabControl();
            this.TabOrderDetails = new System.Windows.Forms.TabPage();
            this.TabOrderPayments = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbOrderStatus = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtInsertDate = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtUpdateDate = new System.Windows.Forms.TextBox();
            this.grpCustomerData = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustNumber = new BravoRo.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHolderID = new BravoRo.NumericTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCell = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtOtherPhone = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnChooseCustomer = new Glass.GlassButton();
            this.btnCleanCust = new Glass.GlassButton();
            this.txtClientID = new BravoRo.NumericTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtArrival = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.dtDeparture = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNights = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.NumAdults = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.NumChilds = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.NumBabies = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.lstUnits = new System.Windows.Forms.CheckedListBox();
            this.btnUnitDetails = new Glass.GlassButton();
            this.lblAllNights = new System.Windows.Forms.Label();
            this.txtPriceForAllNights = new BravoRo.NumericTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtExtraInfo = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SaleItemsGrid = new System.Windows.Forms.DataGridView();
            this.CmdLoadUnitSaleItems = new Glass.GlassButton();
            this.SaleItemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qtty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ttl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelItem = new System.Windows.Forms.DataGridViewImageColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PaymentsGrid = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddPay = new System.Windows.Forms.DataGridViewImageColumn();
            this.PayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayIDNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConfirmationNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayRowStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DelPay = new System.Windows.Forms.DataGridViewImageColumn();
            this.grpCancelationFee = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtCancelationFee = new BravoRo.NumericTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCreditCardForCancelation = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtCreditCardValidityDateForCancelation = new System.Windows.Forms.MaskedTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtCardHolderCVVForCancelation = new BravoRo.NumericTextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtCardHolderNameForCancelation = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtCardHolderIDForCancelation = new BravoRo.NumericTextBox();
            this.btnCheckCreditValidity = new Glass.GlassButton();
            this.btnClearCancelationData = new Glass.GlassButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblAllNightsDup = new System.Windows.Forms.Label();
            this.txtNightsPriceDup = new BravoRo.NumericTextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtReservationTotal = new BravoRo.NumericTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtPercentDiscount = new BravoRo.NumericTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSumDiscount = new BravoRo.NumericTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtReservationNetTotal = new BravoRo.NumericTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtReservationPaid = new BravoRo.NumericTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtLeftToPay = new BravoRo.NumericTextBox();
            this.MnuPaymentsList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateWebsiteBGW = new System.ComponentModel.BackgroundWorker();
            this.TopMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanceled)).BeginInit();
            this.TabScreens.SuspendLayout();
            this.TabOrderDetails.SuspendLayout();
            this.TabOrderPayments.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpCustomerData.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNights)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAdults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChilds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBabies)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaleItemsGrid)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentsGrid)).BeginInit();
            this.grpCancelationFee.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopMenu
            // 
            this.TopMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnReservationDetails,
            this.BtnReservationPayments,
            this.toolStripSeparator4,
            this.BtnReservationSave,
            this.BtnReservationCancel,
            this.toolStripSeparator5,
            this.BtnManageVacancy,
            this.toolStripSeparator7,
            this.BtnGenerateInvoice,
            this.toolStripSeparator6,
            this.BtnReservationExit});
            this.TopMenu.Location = new System.Drawing.Point(0, 0);
            this.TopMenu.Name = "TopMenu";
            this.TopMenu.Size = new System.Drawing.Size(1000, 27);
            this.TopMenu.TabIndex = 0;
            this.TopMenu.Text = "TopMenu";
            // 
            // BtnReservationDetails
            // 
            this.BtnReservationDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnReservationDetails.Name = "BtnReservationDetails";
            this.BtnReservationDetails.Size = new System.Drawing.Size(90, 22);
            this.BtnReservationDetails.Text = "פרטי הזמנה";
            this.BtnReservationDetails.Click += new System.EventHandler(this.BtnReservationDetails_Click);
            // 
            // BtnReservationPayments
            // 
            this.BtnReservationPayments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnReservationPayments.Name = "BtnReservationPayments";
            this.BtnReservationPayments.Size = new System.Drawing.Size(90, 22);
            this.BtnReservationPayments.Text = "תשלומים";
            this.BtnReservationPayments.Click += new System.EventHandler(this.BtnReservationPayments_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnReservationSave
            // 
            this.BtnReservationSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnReservationSave.Name = "BtnReservationSave";
            this.BtnReservationSave.Size = new System.Drawing.Size(90, 22);
            this.BtnReservationSave.Text = "שמירת הזמנה";
            this.BtnReservationSave.Click += new System.EventHandler(this.BtnReservationSave_Click);
            // 
            // BtnReservationCancel
            // 
            this.BtnReservationCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnReservationCancel.Name = "BtnReservationCancel";
            this.BtnReservationCancel.Size = new System.Drawing.Size(90, 22);
            this.BtnReservationCancel.Text = "ביטול הזמנה";
            this.BtnReservationCancel.Click += new System.EventHandler(this.BtnReservationCancel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnManageVacancy
            // 
            this.BtnManageVacancy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnManageVacancy.Name = "BtnManageVacancy";
            this.BtnManageVacancy.Size = new System.Drawing.Size(90, 22);
            this.BtnManageVacancy.Text = "ניהול תפוסה";
            this.BtnManageVacancy.Click += new System.EventHandler(this.BtnManageVacancy_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnGenerateInvoice
            // 
            this.BtnGenerateInvoice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnGenerateInvoice.Name = "BtnGenerateInvoice";
            this.BtnGenerateInvoice.Size = new System.Drawing.Size(90, 22);
            this.BtnGenerateInvoice.Text = "הפקת חשבונית";
            this.BtnGenerateInvoice.Click += new System.EventHandler(this.BtnGenerateInvoice_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // BtnReservationExit
            // 
            this.BtnReservationExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnReservationExit.Name = "BtnReservationExit";
            this.BtnReservationExit.Size = new System.Drawing.Size(90, 22);
            this.BtnReservationExit.Text = "יציאה";
            this.BtnReservationExit.Click += new System.EventHandler(this.BtnReservationExit_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel1.Controls.Add(this.PicNew);
            this.panel1.Controls.Add(this.picEdit);
            this.panel1.Controls.Add(this.picCanceled);
            this.panel1.Controls.Add(this.lblReservationStatus);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 34);
            this.panel1.TabIndex = 1;
            // 
            // PicNew
            // 
            this.PicNew.Image = global::BravoRo.Properties.Resources.add16;
            this.PicNew.Location = new System.Drawing.Point(964, 5);
            this.PicNew.Name = "PicNew";
            this.PicNew.Size = new System.Drawing.Size(24, 24);
            this.PicNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicNew.TabStop = false;
            // 
            // picEdit
            // 
            this.picEdit.Image = global::BravoRo.Properties.Resources.apply16;
            this.picEdit.Location = new System.Drawing.Point(964, 5);
            this.picEdit.Name = "picEdit";
            this.picEdit.Size = new System.Drawing.Size(24, 24);
            this.picEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picEdit.TabStop = false;
            this.picEdit.Visible = false;
            // 
            // picCanceled
            // 
            this.picCanceled.Image = global::BravoRo.Properties.Resources.smalldelete;
            this.picCanceled.Location = new System.Drawing.Point(964, 5);
            this.picCanceled.Name = "picCanceled";
            this.picCanceled.Size = new System.Drawing.Size(24, 24);
            this.picCanceled.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCanceled.TabStop = false;
            this.picCanceled.Visible = false;
            // 
            // lblReservationStatus
            // 
            this.lblReservationStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblReservationStatus.Location = new System.Drawing.Point(660, 7);
            this.lblReservationStatus.Name = "lblReservationStatus";
            this.lblReservationStatus.Size = new System.Drawing.Size(300, 22);
            this.lblReservationStatus.Text = "קליטת הזמנה חדשה";
            // 
            // TabScreens
            // 
            this.TabScreens.Controls.Add(this.TabOrderDetails);
            this.TabScreens.Controls.Add(this.TabOrderPayments);
            this.TabScreens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabScreens.Location = new System.Drawing.Point(0, 61);
            this.TabScreens.Name = "TabScreens";
            this.TabScreens.SelectedIndex = 0;
            this.TabScreens.Size = new System.Drawing.Size(1000, 649);
            this.TabScreens.TabIndex = 2;
            // 
            // TabOrderDetails
            // 
            this.TabOrderDetails.BackColor = System.Drawing.Color.Lavender;
            this.TabOrderDetails.Controls.Add(this.groupBox1);
            this.TabOrderDetails.Controls.Add(this.grpCustomerData);
            this.TabOrderDetails.Controls.Add(this.groupBox2);
            this.TabOrderDetails.Controls.Add(this.groupBox3);
            this.TabOrderDetails.Controls.Add(this.groupBox4);
            this.TabOrderDetails.Location = new System.Drawing.Point(4, 25);
            this.TabOrderDetails.Name = "TabOrderDetails";
            this.TabOrderDetails.Padding = new System.Windows.Forms.Padding(3);
            this.TabOrderDetails.Size = new System.Drawing.Size(992, 620);
            this.TabOrderDetails.TabIndex = 0;
            this.TabOrderDetails.Text = "פרטי הזמנה";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtOrderNumber);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cmbOrderStatus);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtInsertDate);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtUpdateDate);
            this.groupBox1.Location = new System.Drawing.Point(500, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 84);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "נתוני הזמנה";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(380, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 20);
            this.label8.Text = "מספר הזמנה";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(250, 22);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.ReadOnly = true;
            this.txtOrderNumber.Size = new System.Drawing.Size(125, 22);
            this.txtOrderNumber.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(135, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 20);
            this.label12.Text = "סטטוס הזמנה";
            // 
            // cmbOrderStatus
            // 
            this.cmbOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOrderStatus.FormattingEnabled = true;
            this.cmbOrderStatus.Location = new System.Drawing.Point(8, 22);
            this.cmbOrderStatus.Name = "cmbOrderStatus";
            this.cmbOrderStatus.Size = new System.Drawing.Size(125, 24);
            this.cmbOrderStatus.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(380, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 20);
            this.label7.Text = "תאריך קליטה";
            // 
            // txtInsertDate
            // 
            this.txtInsertDate.Location = new System.Drawing.Point(250, 52);
            this.txtInsertDate.Name = "txtInsertDate";
            this.txtInsertDate.ReadOnly = true;
            this.txtInsertDate.Size = new System.Drawing.Size(125, 22);
            this.txtInsertDate.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(135, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 20);
            this.label11.Text = "תאריך עדכון";
            // 
            // txtUpdateDate
            // 
            this.txtUpdateDate.Location = new System.Drawing.Point(8, 52);
            this.txtUpdateDate.Name = "txtUpdateDate";
            this.txtUpdateDate.ReadOnly = true;
            this.txtUpdateDate.Size = new System.Drawing.Size(125, 22);
            this.txtUpdateDate.TabIndex = 5;
            // 
            // grpCustomerData
            // 
            this.grpCustomerData.Controls.Add(this.label2);
            this.grpCustomerData.Controls.Add(this.txtLastName);
            this.grpCustomerData.Controls.Add(this.label3);
            this.grpCustomerData.Controls.Add(this.txtFirstName);
            this.grpCustomerData.Controls.Add(this.label1);
            this.grpCustomerData.Controls.Add(this.txtCustNumber);
            this.grpCustomerData.Controls.Add(this.label5);
            this.grpCustomerData.Controls.Add(this.txtHolderID);
            this.grpCustomerData.Controls.Add(this.label15);
            this.grpCustomerData.Controls.Add(this.txtPhone);
            this.grpCustomerData.Controls.Add(this.label13);
            this.grpCustomerData.Controls.Add(this.txtCell);
            this.grpCustomerData.Controls.Add(this.label14);
            this.grpCustomerData.Controls.Add(this.txtFax);
            this.grpCustomerData.Controls.Add(this.label17);
            this.grpCustomerData.Controls.Add(this.txtOtherPhone);
            this.grpCustomerData.Controls.Add(this.label16);
            this.grpCustomerData.Controls.Add(this.txtEmail);
            this.grpCustomerData.Controls.Add(this.btnChooseCustomer);
            this.grpCustomerData.Controls.Add(this.btnCleanCust);
            this.grpCustomerData.Controls.Add(this.txtClientID);
            this.grpCustomerData.Location = new System.Drawing.Point(500, 96);
            this.grpCustomerData.Name = "grpCustomerData";
            this.grpCustomerData.Size = new System.Drawing.Size(486, 214);
            this.grpCustomerData.TabIndex = 6;
            this.grpCustomerData.TabStop = false;
            this.grpCustomerData.Text = "פרטי הלקוח";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(380, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 20);
            this.label2.Text = "שם משפחה";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(250, 22);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(125, 22);
            this.txtLastName.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(135, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 20);
            this.label3.Text = "שם פרטי";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(8, 22);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(125, 22);
            this.txtFirstName.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(380, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 20);
            this.label1.Text = "מספר לקוח";
            // 
            // txtCustNumber
            // 
            this.txtCustNumber.Location = new System.Drawing.Point(250, 52);
            this.txtCustNumber.Name = "txtCustNumber";
            this.txtCustNumber.Size = new System.Drawing.Size(125, 22);
            this.txtCustNumber.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(135, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 20);
            this.label5.Text = "ת.ז.";
            // 
            // txtHolderID
            // 
            this.txtHolderID.Location = new System.Drawing.Point(8, 52);
            this.txtHolderID.Name = "txtHolderID";
            this.txtHolderID.Size = new System.Drawing.Size(125, 22);
            this.txtHolderID.TabIndex = 10;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(380, 85);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 20);
            this.label15.Text = "טלפון";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(250, 82);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(125, 22);
            this.txtPhone.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(135, 85);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 20);
            this.label13.Text = "טלפון נייד";
            // 
            // txtCell
            // 
            this.txtCell.Location = new System.Drawing.Point(8, 82);
            this.txtCell.Name = "txtCell";
            this.txtCell.Size = new System.Drawing.Size(125, 22);
            this.txtCell.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(380, 115);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(98, 20);
            this.label14.Text = "פקס";
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(250, 112);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(125, 22);
            this.txtFax.TabIndex = 13;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(135, 115);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(98, 20);
            this.label17.Text = "טלפון נוסף";
            // 
            // txtOtherPhone
            // 
            this.txtOtherPhone.Location = new System.Drawing.Point(8, 112);
            this.txtOtherPhone.Name = "txtOtherPhone";
            this.txtOtherPhone.Size = new System.Drawing.Size(125, 22);
            this.txtOtherPhone.TabIndex = 14;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(380, 145);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(98, 20);
            this.label16.Text = "דואר אלקטרוני";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(8, 142);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtEmail.Size = new System.Drawing.Size(367, 22);
            this.txtEmail.TabIndex = 15;
            // 
            // btnChooseCustomer
            // 
            this.btnChooseCustomer.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnChooseCustomer.Location = new System.Drawing.Point(305, 172);
            this.btnChooseCustomer.Name = "btnChooseCustomer";
            this.btnChooseCustomer.Size = new System.Drawing.Size(170, 34);
            this.btnChooseCustomer.TabIndex = 16;
            this.btnChooseCustomer.Text = "בחירת לקוח מהמאגר";
            this.btnChooseCustomer.Click += new System.EventHandler(this.btnChooseCustomer_Click);
            // 
            // btnCleanCust
            // 
            this.btnCleanCust.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnCleanCust.Location = new System.Drawing.Point(130, 172);
            this.btnCleanCust.Name = "btnCleanCust";
            this.btnCleanCust.Size = new System.Drawing.Size(170, 34);
            this.btnCleanCust.TabIndex = 17;
            this.btnCleanCust.Text = "ניקוי פרטי לקוח";
            this.btnCleanCust.Click += new System.EventHandler(this.btnCleanCust_Click);
            // 
            // txtClientID
            // 
            this.txtClientID.Location = new System.Drawing.Point(8, 172);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(60, 22);
            this.txtClientID.TabIndex = 18;
            this.txtClientID.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dtArrival);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dtDeparture);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtNights);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.NumAdults);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.NumChilds);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.NumBabies);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.lstUnits);
            this.groupBox2.Controls.Add(this.btnUnitDetails);
            this.groupBox2.Controls.Add(this.lblAllNights);
            this.groupBox2.Controls.Add(this.txtPriceForAllNights);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(488, 304);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "פרטי האירוח";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(380, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 20);
            this.label4.Text = "תאריך הגעה";
            // 
            // dtArrival
            // 
            this.dtArrival.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtArrival.Location = new System.Drawing.Point(250, 22);
            this.dtArrival.Name = "dtArrival";
            this.dtArrival.Size = new System.Drawing.Size(125, 22);
            this.dtArrival.TabIndex = 20;
            this.dtArrival.ValueChanged += new System.EventHandler(this.dtArrival_ValueChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(380, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 20);
            this.label6.Text = "תאריך עזיבה";
            // 
            // dtDeparture
            // 
            this.dtDeparture.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeparture.Location = new System.Drawing.Point(250, 52);
            this.dtDeparture.Name = "dtDeparture";
            this.dtDeparture.Size = new System.Drawing.Size(125, 22);
            this.dtDeparture.TabIndex = 21;
            this.dtDeparture.ValueChanged += new System.EventHandler(this.dtDeparture_ValueChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(380, 85);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(98, 20);
            this.label9.Text = "מספר לילות";
            // 
            // txtNights
            // 
            this.txtNights.Location = new System.Drawing.Point(305, 82);
            this.txtNights.Name = "txtNights";
            this.txtNights.Size = new System.Drawing.Size(70, 22);
            this.txtNights.TabIndex = 22;
            this.txtNights.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNights.ValueChanged += new System.EventHandler(this.txtNights_ValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(380, 115);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 20);
            this.label10.Text = "מבוגרים";
            // 
            // NumAdults
            // 
            this.NumAdults.Location = new System.Drawing.Point(305, 112);
            this.NumAdults.Name = "NumAdults";
            this.NumAdults.Size = new System.Drawing.Size(70, 22);
            this.NumAdults.TabIndex = 23;
            this.NumAdults.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(380, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(98, 20);
            this.label18.Text = "ילדים";
            // 
            // NumChilds
            // 
            this.NumChilds.Location = new System.Drawing.Point(305, 142);
            this.NumChilds.Name = "NumChilds";
            this.NumChilds.Size = new System.Drawing.Size(70, 22);
            this.NumChilds.TabIndex = 24;
            this.NumChilds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(380, 175);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(98, 20);
            this.label19.Text = "תינוקות";
            // 
            // NumBabies
            // 
            this.NumBabies.Location = new System.Drawing.Point(305, 172);
            this.NumBabies.Name = "NumBabies";
            this.NumBabies.Size = new System.Drawing.Size(70, 22);
            this.NumBabies.TabIndex = 25;
            this.NumBabies.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 22);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(232, 20);
            this.label21.Text = "יחידות מוזמנות";
            // 
            // lstUnits
            // 
            this.lstUnits.CheckOnClick = true;
            this.lstUnits.FormattingEnabled = true;
            this.lstUnits.Location = new System.Drawing.Point(8, 44);
            this.lstUnits.Name = "lstUnits";
            this.lstUnits.Size = new System.Drawing.Size(232, 164);
            this.lstUnits.TabIndex = 26;
            this.lstUnits.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstUnits_ItemCheck);
            this.lstUnits.SelectedIndexChanged += new System.EventHandler(this.lstUnits_SelectedIndexChanged);
            // 
            // btnUnitDetails
            // 
            this.btnUnitDetails.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnUnitDetails.Location = new System.Drawing.Point(8, 214);
            this.btnUnitDetails.Name = "btnUnitDetails";
            this.btnUnitDetails.Size = new System.Drawing.Size(232, 34);
            this.btnUnitDetails.TabIndex = 27;
            this.btnUnitDetails.Text = "הצגת פרטי יחידה";
            this.btnUnitDetails.Click += new System.EventHandler(this.btnUnitDetails_Click);
            // 
            // lblAllNights
            // 
            this.lblAllNights.Location = new System.Drawing.Point(250, 265);
            this.lblAllNights.Name = "lblAllNights";
            this.lblAllNights.Size = new System.Drawing.Size(228, 20);
            this.lblAllNights.Text = "סה\"כ מחיר עבור לינה:";
            // 
            // txtPriceForAllNights
            // 
            this.txtPriceForAllNights.allowRealNumber = true;
            this.txtPriceForAllNights.Location = new System.Drawing.Point(125, 262);
            this.txtPriceForAllNights.Name = "txtPriceForAllNights";
            this.txtPriceForAllNights.Size = new System.Drawing.Size(120, 22);
            this.txtPriceForAllNights.TabIndex = 28;
            this.txtPriceForAllNights.Enter += new System.EventHandler(this.txtPriceForAllNights_Enter);
            this.txtPriceForAllNights.TextChanged += new System.EventHandler(this.txtPriceForAllNights_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtExtraInfo);
            this.groupBox3.Location = new System.Drawing.Point(698, 316);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 280);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "הערות";
            // 
            // txtExtraInfo
            // 
            this.txtExtraInfo.Location = new System.Drawing.Point(8, 22);
            this.txtExtraInfo.Multiline = true;
            this.txtExtraInfo.Name = "txtExtraInfo";
            this.txtExtraInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExtraInfo.Size = new System.Drawing.Size(272, 250);
            this.txtExtraInfo.TabIndex = 30;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.SaleItemsGrid);
            this.groupBox4.Controls.Add(this.CmdLoadUnitSaleItems);
            this.groupBox4.Location = new System.Drawing.Point(6, 316);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(686, 280);
            this.groupBox4.TabIndex = 31;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "תוספות להזמנה";
            // 
            // SaleItemsGrid
            // 
            this.SaleItemsGrid.AllowUserToDeleteRows = false;
            this.SaleItemsGrid.AllowUserToResizeRows = false;
            this.SaleItemsGrid.BackgroundColor = System.Drawing.Color.White;
            this.SaleItemsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SaleItemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SaleItemID,
            this.AddItem,
            this.ItemCode,
            this.SaleItem,
            this.Qtty,
            this.UnitPrice,
            this.Ttl,
            this.RowStatus,
            this.DelItem});
            this.SaleItemsGrid.Location = new System.Drawing.Point(8, 22);
            this.SaleItemsGrid.MultiSelect = false;
            this.SaleItemsGrid.Name = "SaleItemsGrid";
            this.SaleItemsGrid.RowHeadersVisible = false;
            this.SaleItemsGrid.Size = new System.Drawing.Size(670, 208);
            this.SaleItemsGrid.TabIndex = 32;
            this.SaleItemsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SaleItemsGrid_CellContentClick);
            this.SaleItemsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SaleItemsGrid_CellEndEdit);
            this.SaleItemsGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.SaleItemsGrid_RowsAdded);
            // 
            // SaleItemID
            // 
            this.SaleItemID.HeaderText = "SaleItemID";
            this.SaleItemID.Name = "SaleItemID";
            this.SaleItemID.Visible = false;
            // 
            // AddItem
            // 
            this.AddItem.HeaderText = "";
            this.AddItem.Name = "AddItem";
            this.AddItem.ToolTipText = "בחירת פריט";
            this.AddItem.Width = 30;
            // 
            // ItemCode
            // 
            this.ItemCode.HeaderText = "קוד פריט";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 90;
            // 
            // SaleItem
            // 
            this.SaleItem.HeaderText = "תאור פריט";
            this.SaleItem.Name = "SaleItem";
            this.SaleItem.ReadOnly = true;
            this.SaleItem.Width = 250;
            // 
            // Qtty
            // 
            this.Qtty.HeaderText = "כמות";
            this.Qtty.Name = "Qtty";
            this.Qtty.Width = 70;
            // 
            // UnitPrice
            // 
            this.UnitPrice.HeaderText = "מחיר ליחידה";
            this.UnitPrice.Name = "UnitPrice";
            this.UnitPrice.Width = 90;
            // 
            // Ttl
            // 
            this.Ttl.HeaderText = "סה\"כ";
            this.Ttl.Name = "Ttl";
            this.Ttl.ReadOnly = true;
            this.Ttl.Width = 100;
            // 
            // RowStatus
            // 
            this.RowStatus.HeaderText = "RowStatus";
            this.RowStatus.Name = "RowStatus";
            this.RowStatus.Visible = false;
            // 
            // DelItem
            // 
            this.DelItem.HeaderText = "";
            this.DelItem.Name = "DelItem";
            this.DelItem.ToolTipText = "מחיקת שורה";
            this.DelItem.Width = 30;
            // 
            // CmdLoadUnitSaleItems
            // 
            this.CmdLoadUnitSaleItems.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CmdLoadUnitSaleItems.Location = new System.Drawing.Point(458, 238);
            this.CmdLoadUnitSaleItems.Name = "CmdLoadUnitSaleItems";
            this.CmdLoadUnitSaleItems.Size = new System.Drawing.Size(220, 34);
            this.CmdLoadUnitSaleItems.TabIndex = 33;
            this.CmdLoadUnitSaleItems.Text = "טעינת פריטי ברירת מחדל";
            this.CmdLoadUnitSaleItems.Click += new System.EventHandler(this.CmdLoadUnitSaleItems_Click);
            // 
            // TabOrderPayments
            // 
            this.TabOrderPayments.BackColor = System.Drawing.Color.Lavender;
            this.TabOrderPayments.Controls.Add(this.groupBox5);
            this.TabOrderPayments.Controls.Add(this.grpCancelationFee);
            this.TabOrderPayments.Controls.Add(this.groupBox7);
            this.TabOrderPayments.Location = new System.Drawing.Point(4, 25);
            this.TabOrderPayments.Name = "TabOrderPayments";
            this.TabOrderPayments.Padding = new System.Windows.Forms.Padding(3);
            this.TabOrderPayments.Size = new System.Drawing.Size(992, 620);
            this.TabOrderPayments.TabIndex = 1;
            this.TabOrderPayments.Text = "תשלומים";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PaymentsGrid);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(980, 300);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "אמצעי תשלום";
            // 
            // PaymentsGrid
            // 
            this.PaymentsGrid.AllowUserToDeleteRows = false;
            this.PaymentsGrid.AllowUserToResizeRows = false;
            this.PaymentsGrid.BackgroundColor = System.Drawing.Color.White;
            this.PaymentsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PaymentsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.AddPay,
            this.PayCode,
            this.PayName,
            this.PayIDNumber,
            this.PayDate,
            this.ConfirmationNum,
            this.BankNum,
            this.BranchNum,
            this.AccountNum,
            this.Total,
            this.PayRowStatus,
            this.DelPay});
            this.PaymentsGrid.Location = new System.Drawing.Point(8, 22);
            this.PaymentsGrid.MultiSelect = false;
            this.PaymentsGrid.Name = "PaymentsGrid";
            this.PaymentsGrid.RowHeadersVisible = false;
            this.PaymentsGrid.Size = new System.Drawing.Size(964, 270);
            this.PaymentsGrid.TabIndex = 2;
            this.PaymentsGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PaymentsGrid_CellContentClick);
            this.PaymentsGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.PaymentsGrid_CellEndEdit);
            this.PaymentsGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.PaymentsGrid_RowsAdded);
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Visible = false;
            // 
            // AddPay
            // 
            this.AddPay.HeaderText = "";
            this.AddPay.Name = "AddPay";
            this.AddPay.ToolTipText = "הוספת תשלום";
            this.AddPay.Width = 30;
            // 
            // PayCode
            // 
            this.PayCode.HeaderText = "PayCode";
            this.PayCode.Name = "PayCode";
            this.PayCode.Visible = false;
            // 
            // PayName
            // 
            this.PayName.HeaderText = "אמצעי תשלום";
            this.PayName.Name = "PayName";
            this.PayName.ReadOnly = true;
            this.PayName.Width = 140;
            // 
            // PayIDNumber
            // 
            this.PayIDNumber.HeaderText = "מספר כרטיס/שיק";
            this.PayIDNumber.Name = "PayIDNumber";
            this.PayIDNumber.ReadOnly = true;
            this.PayIDNumber.Width = 130;
            // 
            // PayDate
            // 
            this.PayDate.HeaderText = "תאריך/תוקף";
            this.PayDate.Name = "PayDate";
            this.PayDate.ReadOnly = true;
            this.PayDate.Width = 100;
            // 
            // ConfirmationNum
            // 
            this.ConfirmationNum.HeaderText = "מספר אישור";
            this.ConfirmationNum.Name = "ConfirmationNum";
            this.ConfirmationNum.ReadOnly = true;
            this.ConfirmationNum.Width = 100;
            // 
            // BankNum
            // 
            this.BankNum.HeaderText = "בנק";
            this.BankNum.Name = "BankNum";
            this.BankNum.ReadOnly = true;
            this.BankNum.Width = 70;
            // 
            // BranchNum
            // 
            this.BranchNum.HeaderText = "סניף";
            this.BranchNum.Name = "BranchNum";
            this.BranchNum.ReadOnly = true;
            this.BranchNum.Width = 70;
            // 
            // AccountNum
            // 
            this.AccountNum.HeaderText = "חשבון";
            this.AccountNum.Name = "AccountNum";
            this.AccountNum.ReadOnly = true;
            this.AccountNum.Width = 110;
            // 
            // Total
            // 
            this.Total.HeaderText = "סכום";
            this.Total.Name = "Total";
            this.Total.Width = 100;
            // 
            // PayRowStatus
            // 
            this.PayRowStatus.HeaderText = "PayRowStatus";
            this.PayRowStatus.Name = "PayRowStatus";
            this.PayRowStatus.Visible = false;
            // 
            // DelPay
            // 
            this.DelPay.HeaderText = "";
            this.DelPay.Name = "DelPay";
            this.DelPay.ToolTipText = "מחיקת תשלום";
            this.DelPay.Width = 30;
            // 
            // grpCancelationFee
            // 
            this.grpCancelationFee.Controls.Add(this.label20);
            this.grpCancelationFee.Controls.Add(this.txtCancelationFee);
            this.grpCancelationFee.Controls.Add(this.label22);
            this.grpCancelationFee.Controls.Add(this.txtCreditCardForCancelation);
            this.grpCancelationFee.Controls.Add(this.label24);
            this.grpCancelationFee.Controls.Add(this.txtCreditCardValidityDateForCancelation);
            this.grpCancelationFee.Controls.Add(this.label23);
            this.grpCancelationFee.Controls.Add(this.txtCardHolderCVVForCancelation);
            this.grpCancelationFee.Controls.Add(this.label25);
            this.grpCancelationFee.Controls.Add(this.txtCardHolderNameForCancelation);
            this.grpCancelationFee.Controls.Add(this.label26);
            this.grpCancelationFee.Controls.Add(this.txtCardHolderIDForCancelation);
            this.grpCancelationFee.Controls.Add(this.btnCheckCreditValidity);
            this.grpCancelationFee.Controls.Add(this.btnClearCancelationData);
            this.grpCancelationFee.Location = new System.Drawing.Point(500, 312);
            this.grpCancelationFee.Name = "grpCancelationFee";
            this.grpCancelationFee.Size = new System.Drawing.Size(486, 284);
            this.grpCancelationFee.TabIndex = 3;
            this.grpCancelationFee.TabStop = false;
            this.grpCancelationFee.Text = "דמי ביטול";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(330, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(148, 20);
            this.label20.Text = "דמי ביטול";
            // 
            // txtCancelationFee
            // 
            this.txtCancelationFee.allowRealNumber = true;
            this.txtCancelationFee.Location = new System.Drawing.Point(200, 26);
            this.txtCancelationFee.Name = "txtCancelationFee";
            this.txtCancelationFee.Size = new System.Drawing.Size(125, 22);
            this.txtCancelationFee.TabIndex = 4;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(330, 59);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(148, 20);
            this.label22.Text = "מספר כרטיס אשראי";
            // 
            // txtCreditCardForCancelation
            // 
            this.txtCreditCardForCancelation.Location = new System.Drawing.Point(125, 56);
            this.txtCreditCardForCancelation.Name = "txtCreditCardForCancelation";
            this.txtCreditCardForCancelation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCreditCardForCancelation.Size = new System.Drawing.Size(200, 22);
            this.txtCreditCardForCancelation.TabIndex = 5;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(330, 89);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(148, 20);
            this.label24.Text = "תוקף (חודש/שנה)";
            // 
            // txtCreditCardValidityDateForCancelation
            // 
            this.txtCreditCardValidityDateForCancelation.Location = new System.Drawing.Point(255, 86);
            this.txtCreditCardValidityDateForCancelation.Mask = "00/00";
            this.txtCreditCardValidityDateForCancelation.Name = "txtCreditCardValidityDateForCancelation";
            this.txtCreditCardValidityDateForCancelation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCreditCardValidityDateForCancelation.Size = new System.Drawing.Size(70, 22);
            this.txtCreditCardValidityDateForCancelation.TabIndex = 6;
            this.txtCreditCardValidityDateForCancelation.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(330, 119);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(148, 20);
            this.label23.Text = "CVV";
            // 
            // txtCardHolderCVVForCancelation
            // 
            this.txtCardHolderCVVForCancelation.Location = new System.Drawing.Point(255, 116);
            this.txtCardHolderCVVForCancelation.Name = "txtCardHolderCVVForCancelation";
            this.txtCardHolderCVVForCancelation.Size = new System.Drawing.Size(70, 22);
            this.txtCardHolderCVVForCancelation.TabIndex = 7;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(330, 149);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(148, 20);
            this.label25.Text = "שם בעל הכרטיס";
            // 
            // txtCardHolderNameForCancelation
            // 
            this.txtCardHolderNameForCancelation.Location = new System.Drawing.Point(125, 146);
            this.txtCardHolderNameForCancelation.Name = "txtCardHolderNameForCancelation";
            this.txtCardHolderNameForCancelation.Size = new System.Drawing.Size(200, 22);
            this.txtCardHolderNameForCancelation.TabIndex = 8;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(330, 179);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(148, 20);
            this.label26.Text = "ת.ז. בעל הכרטיס";
            // 
            // txtCardHolderIDForCancelation
            // 
            this.txtCardHolderIDForCancelation.Location = new System.Drawing.Point(125, 176);
            this.txtCardHolderIDForCancelation.Name = "txtCardHolderIDForCancelation";
            this.txtCardHolderIDForCancelation.Size = new System.Drawing.Size(200, 22);
            this.txtCardHolderIDForCancelation.TabIndex = 9;
            // 
            // btnCheckCreditValidity
            // 
            this.btnCheckCreditValidity.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnCheckCreditValidity.Location = new System.Drawing.Point(250, 234);
            this.btnCheckCreditValidity.Name = "btnCheckCreditValidity";
            this.btnCheckCreditValidity.Size = new System.Drawing.Size(225, 36);
            this.btnCheckCreditValidity.TabIndex = 10;
            this.btnCheckCreditValidity.Text = "בדיקת תקינות כרטיס";
            this.btnCheckCreditValidity.Click += new System.EventHandler(this.btnCheckCreditValidity_Click);
            // 
            // btnClearCancelationData
            // 
            this.btnClearCancelationData.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnClearCancelationData.Location = new System.Drawing.Point(18, 234);
            this.btnClearCancelationData.Name = "btnClearCancelationData";
            this.btnClearCancelationData.Size = new System.Drawing.Size(225, 36);
            this.btnClearCancelationData.TabIndex = 11;
            this.btnClearCancelationData.Text = "ניקוי פרטי ביטול";
            this.btnClearCancelationData.Click += new System.EventHandler(this.btnClearCancelationData_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblAllNightsDup);
            this.groupBox7.Controls.Add(this.txtNightsPriceDup);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.txtReservationTotal);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.txtPercentDiscount);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.txtSumDiscount);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.txtReservationNetTotal);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.txtReservationPaid);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.txtLeftToPay);
            this.groupBox7.Location = new System.Drawing.Point(6, 312);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(488, 284);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "סיכום הזמנה";
            // 
            // lblAllNightsDup
            // 
            this.lblAllNightsDup.Location = new System.Drawing.Point(200, 29);
            this.lblAllNightsDup.Name = "lblAllNightsDup";
            this.lblAllNightsDup.Size = new System.Drawing.Size(278, 20);
            this.lblAllNightsDup.Text = "סה\"כ מחיר עבור לינה:";
            // 
            // txtNightsPriceDup
            // 
            this.txtNightsPriceDup.allowRealNumber = true;
            this.txtNightsPriceDup.Location = new System.Drawing.Point(60, 26);
            this.txtNightsPriceDup.Name = "txtNightsPriceDup";
            this.txtNightsPriceDup.Size = new System.Drawing.Size(135, 22);
            this.txtNightsPriceDup.TabIndex = 13;
            this.txtNightsPriceDup.Enter += new System.EventHandler(this.txtNightsPriceDup_Enter);
            this.txtNightsPriceDup.TextChanged += new System.EventHandler(this.txtNightsPriceDup_TextChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(200, 63);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(278, 20);
            this.label32.Text = "סה\"כ הזמנה";
            // 
            // txtReservationTotal
            // 
            this.txtReservationTotal.BackColor = System.Drawing.SystemColors.Info;
            this.txtReservationTotal.Location = new System.Drawing.Point(60, 60);
            this.txtReservationTotal.Name = "txtReservationTotal";
            this.txtReservationTotal.ReadOnly = true;
            this.txtReservationTotal.Size = new System.Drawing.Size(135, 22);
            this.txtReservationTotal.TabIndex = 14;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(200, 97);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(278, 20);
            this.label28.Text = "הנחה באחוזים";
            // 
            // txtPercentDiscount
            // 
            this.txtPercentDiscount.allowRealNumber = true;
            this.txtPercentDiscount.Location = new System.Drawing.Point(60, 94);
            this.txtPercentDiscount.Name = "txtPercentDiscount";
            this.txtPercentDiscount.Size = new System.Drawing.Size(135, 22);
            this.txtPercentDiscount.TabIndex = 15;
            this.txtPercentDiscount.TextChanged += new System.EventHandler(this.txtPercentDiscount_TextChanged);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(200, 131);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(278, 20);
            this.label27.Text = "הנחה בסכום";
            // 
            // txtSumDiscount
            // 
            this.txtSumDiscount.allowRealNumber = true;
            this.txtSumDiscount.Location = new System.Drawing.Point(60, 128);
            this.txtSumDiscount.Name = "txtSumDiscount";
            this.txtSumDiscount.Size = new System.Drawing.Size(135, 22);
            this.txtSumDiscount.TabIndex = 16;
            this.txtSumDiscount.TextChanged += new System.EventHandler(this.txtSumDiscount_TextChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(200, 165);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(278, 20);
            this.label29.Text = "סה\"כ לאחר הנחה";
            // 
            // txtReservationNetTotal
            // 
            this.txtReservationNetTotal.BackColor = System.Drawing.SystemColors.Info;
            this.txtReservationNetTotal.Location = new System.Drawing.Point(60, 162);
            this.txtReservationNetTotal.Name = "txtReservationNetTotal";
            this.txtReservationNetTotal.ReadOnly = true;
            this.txtReservationNetTotal.Size = new System.Drawing.Size(135, 22);
            this.txtReservationNetTotal.TabIndex = 17;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(200, 199);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(278, 20);
            this.label30.Text = "שולם";
            // 
            // txtReservationPaid
            // 
            this.txtReservationPaid.BackColor = System.Drawing.SystemColors.Info;
            this.txtReservationPaid.Location = new System.Drawing.Point(60, 196);
            this.txtReservationPaid.Name = "txtReservationPaid";
            this.txtReservationPaid.ReadOnly = true;
            this.txtReservationPaid.Size = new System.Drawing.Size(135, 22);
            this.txtReservationPaid.TabIndex = 18;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(200, 233);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(278, 20);
            this.label31.Text = "יתרה לתשלום";
            // 
            // txtLeftToPay
            // 
            this.txtLeftToPay.BackColor = System.Drawing.SystemColors.Info;
            this.txtLeftToPay.Location = new System.Drawing.Point(60, 230);
            this.txtLeftToPay.Name = "txtLeftToPay";
            this.txtLeftToPay.ReadOnly = true;
            this.txtLeftToPay.Size = new System.Drawing.Size(135, 22);
            this.txtLeftToPay.TabIndex = 19;
            // 
            // MnuPaymentsList
            // 
            this.MnuPaymentsList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CashToolStripMenuItem,
            this.CreditToolStripMenuItem,
            this.CheckToolStripMenuItem});
            this.MnuPaymentsList.Name = "MnuPaymentsList";
            this.MnuPaymentsList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MnuPaymentsList.Size = new System.Drawing.Size(61, 4);
            this.MnuPaymentsList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.MnuPaymentsList_ItemClicked);
            // 
            // CashToolStripMenuItem
            // 
            this.CashToolStripMenuItem.Name = "CashToolStripMenuItem";
            this.CashToolStripMenuItem.Tag = "-1";
            this.CashToolStripMenuItem.Text = "מזומן";
            // 
            // CreditToolStripMenuItem
            // 
            this.CreditToolStripMenuItem.Name = "CreditToolStripMenuItem";
            this.CreditToolStripMenuItem.Tag = "-2";
            this.CreditToolStripMenuItem.Text = "כרטיס אשראי";
            // 
            // CheckToolStripMenuItem
            // 
            this.CheckToolStripMenuItem.Name = "CheckToolStripMenuItem";
            this.CheckToolStripMenuItem.Tag = "-3";
            this.CheckToolStripMenuItem.Text = "המחאה";
            // 
            // UpdateWebsiteBGW
            // 
            this.UpdateWebsiteBGW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UpdateWebsiteBGW_DoWork);
            this.UpdateWebsiteBGW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UpdateWebsiteBGW_RunWorkerCompleted);
            // 
            // FrmReservation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1000, 710);
            this.ControlBox = false;
            this.Controls.Add(this.TabScreens);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TopMenu);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmReservation";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "טופס הזמנת אירוח";
            this.Load += new System.EventHandler(this.FrmReservation_Load);
            this.TopMenu.ResumeLayout(false);
            this.TopMenu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCanceled)).EndInit();
            this.TabScreens.ResumeLayout(false);
            this.TabOrderDetails.ResumeLayout(false);
            this.TabOrderPayments.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpCustomerData.ResumeLayout(false);
            this.grpCustomerData.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNights)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumAdults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumChilds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumBabies)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaleItemsGrid)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PaymentsGrid)).EndInit();
            this.grpCancelationFee.ResumeLayout(false);
            this.grpCancelationFee.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
