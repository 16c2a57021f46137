namespace BravoRo
{
    partial class FrmMainMenu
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

        private void InitializeComponent()
        {
            this.PanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.cmdVacancy = new Glass.GlassButton();
            this.cmdReservation = new Glass.GlassButton();
            this.cmdCustomers = new Glass.GlassButton();
            this.cmdTaxDocs = new Glass.GlassButton();
            this.cmdUnits = new Glass.GlassButton();
            this.cmdSaleItems = new Glass.GlassButton();
            this.cmdLists = new Glass.GlassButton();
            this.cmdBusinessDetails = new Glass.GlassButton();
            this.cmdBackup = new Glass.GlassButton();
            this.cmdExit = new Glass.GlassButton();
            this.PanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblHeader.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(424, 45);
            this.lblHeader.Text = "צימריסט - מערכת לניהול צימרים";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.cmdVacancy);
            this.PanelButtons.Controls.Add(this.cmdReservation);
            this.PanelButtons.Controls.Add(this.cmdCustomers);
            this.PanelButtons.Controls.Add(this.cmdTaxDocs);
            this.PanelButtons.Controls.Add(this.cmdUnits);
            this.PanelButtons.Controls.Add(this.cmdSaleItems);
            this.PanelButtons.Controls.Add(this.cmdLists);
            this.PanelButtons.Controls.Add(this.cmdBusinessDetails);
            this.PanelButtons.Controls.Add(this.cmdBackup);
            this.PanelButtons.Controls.Add(this.cmdExit);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Padding = new System.Windows.Forms.Padding(40, 10, 40, 10);
            // 
            // cmdVacancy
            // 
            this.cmdVacancy.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdVacancy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdVacancy.ForeColor = System.Drawing.Color.White;
            this.cmdVacancy.GlowColor = System.Drawing.Color.White;
            this.cmdVacancy.Name = "cmdVacancy";
            this.cmdVacancy.Size = new System.Drawing.Size(330, 40);
            this.cmdVacancy.TabIndex = 1;
            this.cmdVacancy.Text = "יומן תפוסה";
            this.cmdVacancy.Click += new System.EventHandler(this.cmdVacancy_Click);
            // 
            // cmdReservation
            // 
            this.cmdReservation.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdReservation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdReservation.ForeColor = System.Drawing.Color.White;
            this.cmdReservation.GlowColor = System.Drawing.Color.White;
            this.cmdReservation.Name = "cmdReservation";
            this.cmdReservation.Size = new System.Drawing.Size(330, 40);
            this.cmdReservation.TabIndex = 2;
            this.cmdReservation.Text = "הזמנה חדשה";
            this.cmdReservation.Click += new System.EventHandler(this.cmdReservation_Click);
            // 
            // cmdCustomers
            // 
            this.cmdCustomers.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdCustomers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdCustomers.ForeColor = System.Drawing.Color.White;
            this.cmdCustomers.GlowColor = System.Drawing.Color.White;
            this.cmdCustomers.Name = "cmdCustomers";
            this.cmdCustomers.Size = new System.Drawing.Size(330, 40);
            this.cmdCustomers.TabIndex = 3;
            this.cmdCustomers.Text = "לקוחות";
            this.cmdCustomers.Click += new System.EventHandler(this.cmdCustomers_Click);
            // 
            // cmdTaxDocs
            // 
            this.cmdTaxDocs.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdTaxDocs.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdTaxDocs.ForeColor = System.Drawing.Color.White;
            this.cmdTaxDocs.GlowColor = System.Drawing.Color.White;
            this.cmdTaxDocs.Name = "cmdTaxDocs";
            this.cmdTaxDocs.Size = new System.Drawing.Size(330, 40);
            this.cmdTaxDocs.TabIndex = 4;
            this.cmdTaxDocs.Text = "מסמכים";
            this.cmdTaxDocs.Click += new System.EventHandler(this.cmdTaxDocs_Click);
            // 
            // cmdUnits
            // 
            this.cmdUnits.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdUnits.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdUnits.ForeColor = System.Drawing.Color.White;
            this.cmdUnits.GlowColor = System.Drawing.Color.White;
            this.cmdUnits.Name = "cmdUnits";
            this.cmdUnits.Size = new System.Drawing.Size(330, 40);
            this.cmdUnits.TabIndex = 5;
            this.cmdUnits.Text = "יחידות אירוח";
            this.cmdUnits.Click += new System.EventHandler(this.cmdUnits_Click);
            // 
            // cmdSaleItems
            // 
            this.cmdSaleItems.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdSaleItems.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdSaleItems.ForeColor = System.Drawing.Color.White;
            this.cmdSaleItems.GlowColor = System.Drawing.Color.White;
            this.cmdSaleItems.Name = "cmdSaleItems";
            this.cmdSaleItems.Size = new System.Drawing.Size(330, 40);
            this.cmdSaleItems.TabIndex = 6;
            this.cmdSaleItems.Text = "פריטי מכירה";
            this.cmdSaleItems.Click += new System.EventHandler(this.cmdSaleItems_Click);
            // 
            // cmdLists
            // 
            this.cmdLists.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdLists.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdLists.ForeColor = System.Drawing.Color.White;
            this.cmdLists.GlowColor = System.Drawing.Color.White;
            this.cmdLists.Name = "cmdLists";
            this.cmdLists.Size = new System.Drawing.Size(330, 40);
            this.cmdLists.TabIndex = 7;
            this.cmdLists.Text = "רשימות";
            this.cmdLists.Click += new System.EventHandler(this.cmdLists_Click);
            // 
            // cmdBusinessDetails
            // 
            this.cmdBusinessDetails.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdBusinessDetails.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdBusinessDetails.ForeColor = System.Drawing.Color.White;
            this.cmdBusinessDetails.GlowColor = System.Drawing.Color.White;
            this.cmdBusinessDetails.Name = "cmdBusinessDetails";
            this.cmdBusinessDetails.Size = new System.Drawing.Size(330, 40);
            this.cmdBusinessDetails.TabIndex = 8;
            this.cmdBusinessDetails.Text = "פרטי העסק";
            this.cmdBusinessDetails.Click += new System.EventHandler(this.cmdBusinessDetails_Click);
            // 
            // cmdBackup
            // 
            this.cmdBackup.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdBackup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdBackup.ForeColor = System.Drawing.Color.White;
            this.cmdBackup.GlowColor = System.Drawing.Color.White;
            this.cmdBackup.Name = "cmdBackup";
            this.cmdBackup.Size = new System.Drawing.Size(330, 40);
            this.cmdBackup.TabIndex = 9;
            this.cmdBackup.Text = "גיבוי";
            this.cmdBackup.Click += new System.EventHandler(this.cmdBackup_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.DarkRed;
            this.cmdExit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdExit.ForeColor = System.Drawing.Color.White;
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(330, 40);
            this.cmdExit.TabIndex = 99;
            this.cmdExit.Text = "יציאה";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // FrmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(424, 560);
            this.Controls.Add(this.PanelButtons);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMainMenu";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "תפריט ראשי";
            this.PanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel PanelButtons;
        private System.Windows.Forms.Label lblHeader;
        private Glass.GlassButton cmdVacancy;
        private Glass.GlassButton cmdReservation;
        private Glass.GlassButton cmdCustomers;
        private Glass.GlassButton cmdTaxDocs;
        private Glass.GlassButton cmdUnits;
        private Glass.GlassButton cmdSaleItems;
        private Glass.GlassButton cmdLists;
        private Glass.GlassButton cmdBusinessDetails;
        private Glass.GlassButton cmdBackup;
        private Glass.GlassButton cmdExit;
    }
}
