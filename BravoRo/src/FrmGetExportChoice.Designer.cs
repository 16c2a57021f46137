namespace BravoRo
{
    partial class FrmGetExportChoice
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
            this.lblQuestion = new System.Windows.Forms.Label();
            this.cmdPrint = new Glass.GlassButton();
            this.cmdExcel = new Glass.GlassButton();
            this.cmdCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // lblQuestion
            // 
            this.lblQuestion.Location = new System.Drawing.Point(12, 9);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(396, 30);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "כיצד להפיק את הטבלה?";
            this.lblQuestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdPrint
            // 
            this.cmdPrint.BackColor = System.Drawing.Color.Gray;
            this.cmdPrint.GlowColor = System.Drawing.Color.Transparent;
            this.cmdPrint.Location = new System.Drawing.Point(284, 48);
            this.cmdPrint.Name = "cmdPrint";
            this.cmdPrint.Size = new System.Drawing.Size(124, 35);
            this.cmdPrint.TabIndex = 1;
            this.cmdPrint.Text = "הדפסה";
            this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // cmdExcel
            // 
            this.cmdExcel.BackColor = System.Drawing.Color.Gray;
            this.cmdExcel.GlowColor = System.Drawing.Color.Transparent;
            this.cmdExcel.Location = new System.Drawing.Point(148, 48);
            this.cmdExcel.Name = "cmdExcel";
            this.cmdExcel.Size = new System.Drawing.Size(124, 35);
            this.cmdExcel.TabIndex = 2;
            this.cmdExcel.Text = "ייצוא לאקסל";
            this.cmdExcel.Click += new System.EventHandler(this.cmdExcel_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Red;
            this.cmdCancel.GlowColor = System.Drawing.Color.White;
            this.cmdCancel.Location = new System.Drawing.Point(12, 48);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(124, 35);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "ביטול";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // FrmGetExportChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(420, 95);
            this.Controls.Add(this.lblQuestion);
            this.Controls.Add(this.cmdPrint);
            this.Controls.Add(this.cmdExcel);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmGetExportChoice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "הדפסה / ייצוא";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblQuestion;
        private Glass.GlassButton cmdPrint;
        private Glass.GlassButton cmdExcel;
        private Glass.GlassButton cmdCancel;
    }
}
