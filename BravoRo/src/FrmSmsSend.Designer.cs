namespace BravoRo
{
    partial class FrmSmsSend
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCellNumbers = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.cmdSend = new Glass.GlassButton();
            this.cmdExit = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // LblHeader
            // 
            this.LblHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.LblHeader.Location = new System.Drawing.Point(12, 9);
            this.LblHeader.Name = "LblHeader";
            this.LblHeader.Size = new System.Drawing.Size(376, 25);
            this.LblHeader.TabIndex = 0;
            this.LblHeader.Text = "משלוח SMS";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(288, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "מספרי נייד:";
            // 
            // txtCellNumbers
            // 
            this.txtCellNumbers.Location = new System.Drawing.Point(12, 42);
            this.txtCellNumbers.Name = "txtCellNumbers";
            this.txtCellNumbers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCellNumbers.Size = new System.Drawing.Size(270, 22);
            this.txtCellNumbers.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(288, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "תוכן ההודעה:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new System.Drawing.Point(12, 96);
            this.txtMessage.MaxLength = 500;
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(376, 140);
            this.txtMessage.TabIndex = 4;
            // 
            // cmdSend
            // 
            this.cmdSend.BackColor = System.Drawing.Color.LimeGreen;
            this.cmdSend.GlowColor = System.Drawing.Color.White;
            this.cmdSend.Location = new System.Drawing.Point(257, 248);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(131, 43);
            this.cmdSend.TabIndex = 5;
            this.cmdSend.Text = "שליחה";
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Red;
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Location = new System.Drawing.Point(12, 248);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(131, 43);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "ביטול";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // FrmSmsSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(400, 303);
            this.Controls.Add(this.LblHeader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCellNumbers);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.cmdExit);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSmsSend";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "משלוח SMS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCellNumbers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMessage;
        private Glass.GlassButton cmdSend;
        private Glass.GlassButton cmdExit;
    }
}
