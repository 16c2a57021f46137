namespace BravoRo
{
    partial class FrmGetPrintChoice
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
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkSMS = new System.Windows.Forms.CheckBox();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.cmdOK = new Glass.GlassButton();
            this.cmdCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // chkPrint
            // 
            this.chkPrint.Location = new System.Drawing.Point(20, 12);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(240, 24);
            this.chkPrint.TabIndex = 0;
            this.chkPrint.Text = "הדפסת אישור הזמנה";
            // 
            // chkSMS
            // 
            this.chkSMS.Location = new System.Drawing.Point(20, 42);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Size = new System.Drawing.Size(240, 24);
            this.chkSMS.TabIndex = 1;
            this.chkSMS.Text = "משלוח אישור בהודעת SMS";
            // 
            // chkEmail
            // 
            this.chkEmail.Location = new System.Drawing.Point(20, 72);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(240, 24);
            this.chkEmail.TabIndex = 2;
            this.chkEmail.Text = "משלוח אישור בדואר אלקטרוני";
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.Color.OliveDrab;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(150, 108);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(110, 30);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "אישור";
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Red;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(20, 108);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(110, 30);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "ביטול";
            // 
            // FrmGetPrintChoice
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(280, 150);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.chkSMS);
            this.Controls.Add(this.chkEmail);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmGetPrintChoice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "אישור הזמנה";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkSMS;
        private System.Windows.Forms.CheckBox chkEmail;
        private Glass.GlassButton cmdOK;
        private Glass.GlassButton cmdCancel;
    }
}
