namespace BravoRo
{
    partial class FrmCustomersBilling
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            PureComponents.NicePanel.ContainerImage containerImage1 = new PureComponents.NicePanel.ContainerImage();
            PureComponents.NicePanel.HeaderImage headerImage1 = new PureComponents.NicePanel.HeaderImage();
            PureComponents.NicePanel.HeaderImage headerImage2 = new PureComponents.NicePanel.HeaderImage();
            PureComponents.NicePanel.PanelStyle panelStyle1 = new PureComponents.NicePanel.PanelStyle();
            PureComponents.NicePanel.ContainerStyle containerStyle1 = new PureComponents.NicePanel.ContainerStyle();
            PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new PureComponents.NicePanel.PanelHeaderStyle();
            PureComponents.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new PureComponents.NicePanel.PanelHeaderStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BillingPanel = new PureComponents.NicePanel.NicePanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnProduceReport = new Glass.GlassButton();
            this.btnSendEmails = new Glass.GlassButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdExit = new Glass.GlassButton();
            this.cmdContinue = new Glass.GlassButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.lblProcessDesc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.GrdBillingData = new System.Windows.Forms.DataGridView();
            this.CustID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrencyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastOK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CardNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidityDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrencyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HolderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HolderName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProduceInvoice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.InvoiceDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddDateToInvoice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RetCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmailSent = new System.Windows.Forms.DataGridViewImageColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Printed = new System.Windows.Forms.DataGridViewImageColumn();
            this.Succeeded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApprovalNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BankNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ChkPrintTrans = new System.Windows.Forms.CheckBox();
            this.txtExtraInfo = new System.Windows.Forms.TextBox();
            this.txtDecription = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.MyPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.folderBrwsr = new System.Windows.Forms.FolderBrowserDialog();
            this.panelFile = new System.Windows.Forms.Panel();
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BillingPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpProgress.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdBillingData)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // BillingPanel
            // 
            this.BillingPanel.BackColor = System.Drawing.Color.Transparent;
            this.BillingPanel.CollapseButton = false;
            containerImage1.Alignment = System.Drawing.ContentAlignment.BottomRight;
            containerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            containerImage1.Image = null;
            containerImage1.Size = PureComponents.NicePanel.ContainerImageSize.Original;
            containerImage1.Transparency = 50;
            this.BillingPanel.ContainerImage = containerImage1;
            this.BillingPanel.ContextMenuButton = false;
            this.BillingPanel.Controls.Add(this.panel3);
            this.BillingPanel.Controls.Add(this.panel2);
            this.BillingPanel.Controls.Add(this.panel1);
            this.BillingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            headerImage1.ClipArt = PureComponents.NicePanel.ImageClipArt.None;
            headerImage1.Image = null;
            this.BillingPanel.FooterImage = headerImage1;
            this.BillingPanel.FooterText = "";
            this.BillingPanel.ForeColor = System.Drawing.Color.Black;
            headerImage2.ClipArt = PureComponents.NicePanel.ImageClipArt.ToolBar;
            headerImage2.Image = null;
            this.BillingPanel.HeaderImage = headerImage2;
            this.BillingPanel.HeaderText = "לקוחות לחיוב קבוע";
            this.BillingPanel.IsExpanded = true;
            this.BillingPanel.Location = new System.Drawing.Point(0, 0);
            this.BillingPanel.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.BillingPanel.Name = "BillingPanel";
            this.BillingPanel.OriginalFooterVisible = true;
            this.BillingPanel.OriginalHeight = 0;
            this.BillingPanel.Resizable = false;
            this.BillingPanel.Size = new System.Drawing.Size(979, 662);
            containerStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            containerStyle1.BaseColor = System.Drawing.Color.Transparent;
            containerStyle1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(45)))), ((int)(((byte)(150)))));
            containerStyle1.BorderStyle = PureComponents.NicePanel.BorderStyle.FixedSingle;
            containerStyle1.CaptionAlign = PureComponents.NicePanel.CaptionAlign.Outset;
            containerStyle1.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(232)))), ((int)(((byte)(252)))));
            containerStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Solid;
            containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
            containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            containerStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            containerStyle1.ForeColor = System.Drawing.Color.Black;
            containerStyle1.Shape = PureComponents.NicePanel.Shape.Default;
            panelStyle1.ContainerStyle = containerStyle1;
            panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(42)))), ((int)(((byte)(127)))));
            panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(191)))), ((int)(((byte)(227)))));
            panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            panelHeaderStyle1.FillStyle = PureComponents.NicePanel.FillStyle.Vertical;
            panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
            panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
            panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
            panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            panelHeaderStyle1.Size = PureComponents.NicePanel.PanelHeaderSize.Small;
            panelStyle1.FooterStyle = panelHeaderStyle1;
            panelHeaderStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(145)))), ((int)(((byte)(215)))));
            panelHeaderStyle2.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(191)))), ((int)(((byte)(227)))));
            panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(42)))), ((int)(((byte)(127)))));
            panelHeaderStyle2.FillStyle = PureComponents.NicePanel.FillStyle.Horizontal;
            panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(122)))), ((int)(((byte)(1)))));
            panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(159)))));
            panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
            panelHeaderStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panelHeaderStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            panelHeaderStyle2.Size = PureComponents.NicePanel.PanelHeaderSize.Medium;
            panelHeaderStyle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            panelStyle1.HeaderStyle = panelHeaderStyle2;
            this.BillingPanel.Style = panelStyle1;
            this.BillingPanel.TabIndex = 17;
            this.BillingPanel.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnProduceReport);
            this.panel3.Controls.Add(this.btnSendEmails);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cmdExit);
            this.panel3.Controls.Add(this.cmdContinue);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 586);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(979, 76);
            this.panel3.TabIndex = 47;
            // 
            // btnProduceReport
            // 
            this.btnProduceReport.BackColor = System.Drawing.Color.MediumPurple;
            this.btnProduceReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnProduceReport.ForeColor = System.Drawing.Color.Black;
            this.btnProduceReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnProduceReport.Location = new System.Drawing.Point(390, 7);
            this.btnProduceReport.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnProduceReport.Name = "btnProduceReport";
            this.btnProduceReport.Size = new System.Drawing.Size(123, 42);
            this.btnProduceReport.TabIndex = 80;
            this.btnProduceReport.Text = "דוח מצב";
            this.btnProduceReport.Visible = false;
            this.btnProduceReport.Click += new System.EventHandler(this.btnProduceReport_Click);
            // 
            // btnSendEmails
            // 
            this.btnSendEmails.BackColor = System.Drawing.Color.Yellow;
            this.btnSendEmails.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnSendEmails.ForeColor = System.Drawing.Color.Black;
            this.btnSendEmails.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSendEmails.Location = new System.Drawing.Point(262, 7);
            this.btnSendEmails.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.btnSendEmails.Name = "btnSendEmails";
            this.btnSendEmails.Size = new System.Drawing.Size(123, 42);
            this.btnSendEmails.TabIndex = 79;
            this.btnSendEmails.Text = "הפקת חשבוניות";
            this.btnSendEmails.Visible = false;
            this.btnSendEmails.Click += new System.EventHandler(this.btnSendEmails_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(556, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 48);
            this.label1.TabIndex = 78;
            this.label1.Tag = "|||";
            this.label1.Text = "1) מסך זה מרכז את כל הלקוחות המועמדים לחיוב תקופתי.\r\n" +
    "2) ניתן לשנות את סכום החיוב בצורה חד פעמית על ידי עריכת השדה בטבלה\r\n" +
    "3) להמשך התהליך יש ללחוץ על הכפתור \"המשך לחיוב\"";
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Salmon;
            this.cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdExit.ForeColor = System.Drawing.Color.Black;
            this.cmdExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdExit.Location = new System.Drawing.Point(134, 7);
            this.cmdExit.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(123, 42);
            this.cmdExit.TabIndex = 46;
            this.cmdExit.Text = "ביטול";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdContinue
            // 
            this.cmdContinue.BackColor = System.Drawing.Color.LightGreen;
            this.cmdContinue.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdContinue.ForeColor = System.Drawing.Color.Black;
            this.cmdContinue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdContinue.Location = new System.Drawing.Point(7, 7);
            this.cmdContinue.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(123, 42);
            this.cmdContinue.TabIndex = 45;
            this.cmdContinue.Text = "המשך לחיוב";
            this.cmdContinue.Click += new System.EventHandler(this.cmdContinue_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(979, 28);
            this.panel2.TabIndex = 46;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpProgress);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(979, 662);
            this.panel1.TabIndex = 45;
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.lblProcessDesc);
            this.grpProgress.Controls.Add(this.label2);
            this.grpProgress.Controls.Add(this.progressBar1);
            this.grpProgress.Location = new System.Drawing.Point(7, 506);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(964, 74);
            this.grpProgress.TabIndex = 80;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "סטטוס התקדמות";
            this.grpProgress.Visible = false;
            // 
            // lblProcessDesc
            // 
            this.lblProcessDesc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblProcessDesc.Location = new System.Drawing.Point(716, 46);
            this.lblProcessDesc.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblProcessDesc.Name = "lblProcessDesc";
            this.lblProcessDesc.Size = new System.Drawing.Size(235, 16);
            this.lblProcessDesc.TabIndex = 83;
            this.lblProcessDesc.Tag = "|||";
            this.lblProcessDesc.Text = "ייצור חשבוניות מס/קבלה";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(869, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 82;
            this.label2.Tag = "|||";
            this.label2.Text = "כעת מבצע :";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressBar1.Size = new System.Drawing.Size(702, 35);
            this.progressBar1.Step = 5;
            this.progressBar1.TabIndex = 81;
            this.progressBar1.UseWaitCursor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.GrdBillingData);
            this.groupBox2.Location = new System.Drawing.Point(7, 169);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(964, 331);
            this.groupBox2.TabIndex = 77;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "מועמדים לחיוב";
            // 
            // GrdBillingData
            // 
            this.GrdBillingData.AllowUserToAddRows = false;
            this.GrdBillingData.AllowUserToDeleteRows = false;
            this.GrdBillingData.AllowUserToOrderColumns = true;
            this.GrdBillingData.AllowUserToResizeColumns = false;
            this.GrdBillingData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.GrdBillingData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdBillingData.BackgroundColor = System.Drawing.Color.White;
            this.GrdBillingData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdBillingData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustID,
            this.CustName,
            this.Sum,
            this.CurrencyName,
            this.LastOK,
            this.Active,
            this.CardNum,
            this.ValidityDate,
            this.CurrencyType,
            this.HolderID,
            this.HolderName,
            this.ProduceInvoice,
            this.InvoiceDesc,
            this.AddDateToInvoice,
            this.RetCode,
            this.EmailSent,
            this.FileName,
            this.Email,
            this.InvoiceID,
            this.Printed,
            this.Succeeded,
            this.ApprovalNum,
            this.BankNum,
            this.BranchNum,
            this.AccountNum});
            this.GrdBillingData.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GrdBillingData.Location = new System.Drawing.Point(3, 21);
            this.GrdBillingData.MultiSelect = false;
            this.GrdBillingData.Name = "GrdBillingData";
            this.GrdBillingData.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.GrdBillingData.RowHeadersWidth = 30;
            this.GrdBillingData.Size = new System.Drawing.Size(958, 307);
            this.GrdBillingData.TabIndex = 76;
            // 
            // CustID
            // 
            this.CustID.HeaderText = "CustID";
            this.CustID.Name = "CustID";
            this.CustID.ReadOnly = true;
            this.CustID.Visible = false;
            // 
            // CustName
            // 
            this.CustName.HeaderText = "שם לקוח";
            this.CustName.Name = "CustName";
            this.CustName.ReadOnly = true;
            this.CustName.Width = 300;
            // 
            // Sum
            // 
            this.Sum.HeaderText = "סכום לחיוב";
            this.Sum.Name = "Sum";
            this.Sum.Width = 130;
            // 
            // CurrencyName
            // 
            this.CurrencyName.HeaderText = "מטבע";
            this.CurrencyName.Name = "CurrencyName";
            this.CurrencyName.ReadOnly = true;
            this.CurrencyName.Width = 70;
            // 
            // LastOK
            // 
            this.LastOK.HeaderText = "החיוב האחרון";
            this.LastOK.Name = "LastOK";
            this.LastOK.ReadOnly = true;
            this.LastOK.Width = 330;
            // 
            // Active
            // 
            this.Active.HeaderText = "לחייב";
            this.Active.Name = "Active";
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Active.Width = 50;
            // 
            // CardNum
            // 
            this.CardNum.HeaderText = "CardNum";
            this.CardNum.Name = "CardNum";
            this.CardNum.ReadOnly = true;
            this.CardNum.Visible = false;
            // 
            // ValidityDate
            // 
            this.ValidityDate.HeaderText = "ValidityDate";
            this.ValidityDate.Name = "ValidityDate";
            this.ValidityDate.ReadOnly = true;
            this.ValidityDate.Visible = false;
            // 
            // CurrencyType
            // 
            this.CurrencyType.HeaderText = "CurrencyType";
            this.CurrencyType.Name = "CurrencyType";
            this.CurrencyType.ReadOnly = true;
            this.CurrencyType.Visible = false;
            // 
            // HolderID
            // 
            this.HolderID.HeaderText = "HolderID";
            this.HolderID.Name = "HolderID";
            this.HolderID.ReadOnly = true;
            this.HolderID.Visible = false;
            // 
            // HolderName
            // 
            this.HolderName.HeaderText = "HolderName";
            this.HolderName.Name = "HolderName";
            this.HolderName.ReadOnly = true;
            this.HolderName.Visible = false;
            // 
            // ProduceInvoice
            // 
            this.ProduceInvoice.HeaderText = "ProduceInvoice";
            this.ProduceInvoice.Name = "ProduceInvoice";
            this.ProduceInvoice.ReadOnly = true;
            this.ProduceInvoice.Visible = false;
            // 
            // InvoiceDesc
            // 
            this.InvoiceDesc.HeaderText = "InvoiceDesc";
            this.InvoiceDesc.Name = "InvoiceDesc";
            this.InvoiceDesc.ReadOnly = true;
            this.InvoiceDesc.Visible = false;
            // 
            // AddDateToInvoice
            // 
            this.AddDateToInvoice.HeaderText = "AddDateToInvoice";
            this.AddDateToInvoice.Name = "AddDateToInvoice";
            this.AddDateToInvoice.ReadOnly = true;
            this.AddDateToInvoice.Visible = false;
            // 
            // RetCode
            // 
            this.RetCode.HeaderText = "RetCode";
            this.RetCode.Name = "RetCode";
            this.RetCode.ReadOnly = true;
            this.RetCode.Visible = false;
            // 
            // EmailSent
            // 
            this.EmailSent.HeaderText = "נשלח";
            this.EmailSent.Name = "EmailSent";
            this.EmailSent.ReadOnly = true;
            this.EmailSent.Visible = false;
            this.EmailSent.Width = 50;
            // 
            // FileName
            // 
            this.FileName.HeaderText = "FileName";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Visible = false;
            // 
            // Email
            // 
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Visible = false;
            // 
            // InvoiceID
            // 
            this.InvoiceID.HeaderText = "InvoiceID";
            this.InvoiceID.Name = "InvoiceID";
            this.InvoiceID.ReadOnly = true;
            this.InvoiceID.Visible = false;
            // 
            // Printed
            // 
            this.Printed.HeaderText = "הודפס";
            this.Printed.Name = "Printed";
            this.Printed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Printed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Printed.Visible = false;
            this.Printed.Width = 50;
            // 
            // Succeeded
            // 
            this.Succeeded.HeaderText = "הופק";
            this.Succeeded.Name = "Succeeded";
            this.Succeeded.Visible = false;
            this.Succeeded.Width = 50;
            // 
            // ApprovalNum
            // 
            this.ApprovalNum.HeaderText = "ApprovalNum";
            this.ApprovalNum.Name = "ApprovalNum";
            this.ApprovalNum.Visible = false;
            // 
            // BankNum
            // 
            this.BankNum.HeaderText = "BankNum";
            this.BankNum.Name = "BankNum";
            this.BankNum.Visible = false;
            // 
            // BranchNum
            // 
            this.BranchNum.HeaderText = "BranchNum";
            this.BranchNum.Name = "BranchNum";
            this.BranchNum.Visible = false;
            // 
            // AccountNum
            // 
            this.AccountNum.HeaderText = "AccountNum";
            this.AccountNum.Name = "AccountNum";
            this.AccountNum.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelFile);
            this.groupBox1.Controls.Add(this.ChkPrintTrans);
            this.groupBox1.Controls.Add(this.txtExtraInfo);
            this.groupBox1.Controls.Add(this.txtDecription);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(7, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(964, 129);
            this.groupBox1.TabIndex = 76;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "פרטי חיוב";
            // 
            // ChkPrintTrans
            // 
            this.ChkPrintTrans.AutoSize = true;
            this.ChkPrintTrans.Location = new System.Drawing.Point(10, 21);
            this.ChkPrintTrans.Name = "ChkPrintTrans";
            this.ChkPrintTrans.Size = new System.Drawing.Size(157, 20);
            this.ChkPrintTrans.TabIndex = 79;
            this.ChkPrintTrans.Text = "הפקת תדפיסים לחיובים";
            this.ChkPrintTrans.UseVisualStyleBackColor = true;
            // 
            // txtExtraInfo
            // 
            this.txtExtraInfo.Location = new System.Drawing.Point(10, 52);
            this.txtExtraInfo.Margin = new System.Windows.Forms.Padding(4);
            this.txtExtraInfo.Multiline = true;
            this.txtExtraInfo.Name = "txtExtraInfo";
            this.txtExtraInfo.Size = new System.Drawing.Size(865, 63);
            this.txtExtraInfo.TabIndex = 76;
            // 
            // txtDecription
            // 
            this.txtDecription.Location = new System.Drawing.Point(193, 22);
            this.txtDecription.Margin = new System.Windows.Forms.Padding(4);
            this.txtDecription.Name = "txtDecription";
            this.txtDecription.Size = new System.Drawing.Size(682, 22);
            this.txtDecription.TabIndex = 75;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label14.Location = new System.Drawing.Point(884, 52);
            this.label14.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 16);
            this.label14.TabIndex = 78;
            this.label14.Tag = "|||";
            this.label14.Text = "הערה לחיוב";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(884, 25);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 16);
            this.label5.TabIndex = 77;
            this.label5.Tag = "|||";
            this.label5.Text = "תאור חיוב";
            // 
            // MyPrintDocument
            // 
            this.MyPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.MyPrintDocument_PrintPage);
            // 
            // folderBrwsr
            // 
            this.folderBrwsr.ShowNewFolderButton = false;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.CmdBrowse);
            this.panelFile.Controls.Add(this.txtFilePath);
            this.panelFile.Controls.Add(this.label3);
            this.panelFile.Location = new System.Drawing.Point(10, 86);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(948, 37);
            this.panelFile.TabIndex = 80;
            this.panelFile.Visible = false;
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.BackColor = System.Drawing.Color.White;
            this.CmdBrowse.Location = new System.Drawing.Point(183, 10);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Size = new System.Drawing.Size(30, 22);
            this.CmdBrowse.TabIndex = 85;
            this.CmdBrowse.Text = "...";
            this.CmdBrowse.UseVisualStyleBackColor = false;
            this.CmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Enabled = false;
            this.txtFilePath.Location = new System.Drawing.Point(214, 10);
            this.txtFilePath.Margin = new System.Windows.Forms.Padding(4);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(651, 22);
            this.txtFilePath.TabIndex = 83;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(874, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 84;
            this.label3.Tag = "|||";
            this.label3.Text = "נתיב לשמירה";
            // 
            // FrmCustomersBilling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 662);
            this.Controls.Add(this.BillingPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmCustomersBilling";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmCustomersBilling";
            this.Shown += new System.EventHandler(this.FrmCustomersBilling_Shown);
            this.BillingPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grpProgress.ResumeLayout(false);
            this.grpProgress.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdBillingData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private PureComponents.NicePanel.NicePanel BillingPanel;
        private System.Windows.Forms.Panel panel3;
        private Glass.GlassButton cmdExit;
        private Glass.GlassButton cmdContinue;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtExtraInfo;
        private System.Windows.Forms.TextBox txtDecription;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView GrdBillingData;
        private System.Windows.Forms.CheckBox ChkPrintTrans;
        private System.Windows.Forms.Label label1;
        private Glass.GlassButton btnSendEmails;
        private System.Windows.Forms.GroupBox grpProgress;
        private System.Windows.Forms.Label lblProcessDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Glass.GlassButton btnProduceReport;
        private System.Drawing.Printing.PrintDocument MyPrintDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sum;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrencyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastOK;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.DataGridViewTextBoxColumn CardNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValidityDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrencyType;
        private System.Windows.Forms.DataGridViewTextBoxColumn HolderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn HolderName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ProduceInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDesc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AddDateToInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn RetCode;
        private System.Windows.Forms.DataGridViewImageColumn EmailSent;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceID;
        private System.Windows.Forms.DataGridViewImageColumn Printed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Succeeded;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApprovalNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BankNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountNum;
        private System.Windows.Forms.FolderBrowserDialog folderBrwsr;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Button CmdBrowse;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label label3;
    }
}
