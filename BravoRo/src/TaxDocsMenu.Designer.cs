namespace BravoRo
{
    partial class TaxDocsMenu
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
            this.cmdCustomers = new Glass.GlassButton();
            this.cmdInvoiceReceipts = new Glass.GlassButton();
            this.cmdCreditBilling = new Glass.GlassButton();
            this.cmdMasavBilling = new Glass.GlassButton();
            this.cmdOpenFormat = new Glass.GlassButton();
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
            this.lblHeader.Text = "מסמכים";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.cmdCustomers);
            this.PanelButtons.Controls.Add(this.cmdInvoiceReceipts);
            this.PanelButtons.Controls.Add(this.cmdCreditBilling);
            this.PanelButtons.Controls.Add(this.cmdMasavBilling);
            this.PanelButtons.Controls.Add(this.cmdOpenFormat);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Padding = new System.Windows.Forms.Padding(40, 10, 40, 10);
            // 
            // cmdCustomers
            // 
            this.cmdCustomers.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdCustomers.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdCustomers.ForeColor = System.Drawing.Color.White;
            this.cmdCustomers.GlowColor = System.Drawing.Color.White;
            this.cmdCustomers.Name = "cmdCustomers";
            this.cmdCustomers.Size = new System.Drawing.Size(330, 40);
            this.cmdCustomers.TabIndex = 1;
            this.cmdCustomers.Text = "לקוחות";
            this.cmdCustomers.Click += new System.EventHandler(this.cmdCustomers_Click);
            // 
            // cmdInvoiceReceipts
            // 
            this.cmdInvoiceReceipts.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdInvoiceReceipts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdInvoiceReceipts.ForeColor = System.Drawing.Color.White;
            this.cmdInvoiceReceipts.GlowColor = System.Drawing.Color.White;
            this.cmdInvoiceReceipts.Name = "cmdInvoiceReceipts";
            this.cmdInvoiceReceipts.Size = new System.Drawing.Size(330, 40);
            this.cmdInvoiceReceipts.TabIndex = 2;
            this.cmdInvoiceReceipts.Text = "חשבוניות מס קבלה";
            this.cmdInvoiceReceipts.Click += new System.EventHandler(this.cmdInvoiceReceipts_Click);
            // 
            // cmdCreditBilling
            // 
            this.cmdCreditBilling.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdCreditBilling.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdCreditBilling.ForeColor = System.Drawing.Color.White;
            this.cmdCreditBilling.GlowColor = System.Drawing.Color.White;
            this.cmdCreditBilling.Name = "cmdCreditBilling";
            this.cmdCreditBilling.Size = new System.Drawing.Size(330, 40);
            this.cmdCreditBilling.TabIndex = 3;
            this.cmdCreditBilling.Text = "חיוב קבוע באשראי";
            this.cmdCreditBilling.Click += new System.EventHandler(this.cmdCreditBilling_Click);
            // 
            // cmdMasavBilling
            // 
            this.cmdMasavBilling.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdMasavBilling.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdMasavBilling.ForeColor = System.Drawing.Color.White;
            this.cmdMasavBilling.GlowColor = System.Drawing.Color.White;
            this.cmdMasavBilling.Name = "cmdMasavBilling";
            this.cmdMasavBilling.Size = new System.Drawing.Size(330, 40);
            this.cmdMasavBilling.TabIndex = 4;
            this.cmdMasavBilling.Text = "חיוב מס\"ב";
            this.cmdMasavBilling.Click += new System.EventHandler(this.cmdMasavBilling_Click);
            // 
            // cmdOpenFormat
            // 
            this.cmdOpenFormat.BackColor = System.Drawing.Color.SteelBlue;
            this.cmdOpenFormat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdOpenFormat.ForeColor = System.Drawing.Color.White;
            this.cmdOpenFormat.GlowColor = System.Drawing.Color.White;
            this.cmdOpenFormat.Name = "cmdOpenFormat";
            this.cmdOpenFormat.Size = new System.Drawing.Size(330, 40);
            this.cmdOpenFormat.TabIndex = 5;
            this.cmdOpenFormat.Text = "ממשק פתוח";
            this.cmdOpenFormat.Click += new System.EventHandler(this.cmdOpenFormat_Click);
            // 
            // TaxDocsMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(424, 360);
            this.Controls.Add(this.PanelButtons);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TaxDocsMenu";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "מסמכים";
            this.PanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel PanelButtons;
        private System.Windows.Forms.Label lblHeader;
        private Glass.GlassButton cmdCustomers;
        private Glass.GlassButton cmdInvoiceReceipts;
        private Glass.GlassButton cmdCreditBilling;
        private Glass.GlassButton cmdMasavBilling;
        private Glass.GlassButton cmdOpenFormat;
    }
}
