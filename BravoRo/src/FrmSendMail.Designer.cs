namespace BravoRo
{
    partial class FrmSendMail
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
            this.txtTo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.htmlTxtBody = new McDull.Windows.Forms.HTMLTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAttachment = new System.Windows.Forms.TextBox();
            this.cmdSend = new Glass.GlassButton();
            this.cmdExit = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // LblHeader
            // 
            this.LblHeader.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.LblHeader.Location = new System.Drawing.Point(12, 9);
            this.LblHeader.Name = "LblHeader";
            this.LblHeader.Size = new System.Drawing.Size(576, 25);
            this.LblHeader.TabIndex = 0;
            this.LblHeader.Text = "משלוח דואר אלקטרוני";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(488, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "אל:";
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(12, 42);
            this.txtTo.Name = "txtTo";
            this.txtTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTo.Size = new System.Drawing.Size(470, 22);
            this.txtTo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(488, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "נושא:";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(12, 70);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(470, 22);
            this.txtSubject.TabIndex = 4;
            // 
            // htmlTxtBody
            // 
            this.htmlTxtBody.Location = new System.Drawing.Point(12, 100);
            this.htmlTxtBody.Name = "htmlTxtBody";
            this.htmlTxtBody.Size = new System.Drawing.Size(576, 260);
            this.htmlTxtBody.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(488, 371);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "קובץ מצורף:";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new System.Drawing.Point(12, 368);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtAttachment.Size = new System.Drawing.Size(470, 22);
            this.txtAttachment.TabIndex = 7;
            // 
            // cmdSend
            // 
            this.cmdSend.BackColor = System.Drawing.Color.LimeGreen;
            this.cmdSend.GlowColor = System.Drawing.Color.White;
            this.cmdSend.Location = new System.Drawing.Point(457, 402);
            this.cmdSend.Name = "cmdSend";
            this.cmdSend.Size = new System.Drawing.Size(131, 43);
            this.cmdSend.TabIndex = 8;
            this.cmdSend.Text = "שליחה";
            this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.BackColor = System.Drawing.Color.Red;
            this.cmdExit.GlowColor = System.Drawing.Color.White;
            this.cmdExit.Location = new System.Drawing.Point(12, 402);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(131, 43);
            this.cmdExit.TabIndex = 9;
            this.cmdExit.Text = "ביטול";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // FrmSendMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(600, 480);
            this.Controls.Add(this.LblHeader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.htmlTxtBody);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAttachment);
            this.Controls.Add(this.cmdSend);
            this.Controls.Add(this.cmdExit);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmSendMail";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "משלוח דואר";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LblHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSubject;
        private McDull.Windows.Forms.HTMLTextBox htmlTxtBody;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAttachment;
        private Glass.GlassButton cmdSend;
        private Glass.GlassButton cmdExit;
    }
}
