namespace BravoRo
{
    partial class FrmCheckDetails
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtBankNum = new BravoRo.NumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBranchNum = new BravoRo.NumericTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccountNum = new BravoRo.NumericTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCheckNum = new BravoRo.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTotal = new BravoRo.NumericTextBox();
            this.cmdOK = new Glass.GlassButton();
            this.cmdCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(150, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "בנק";
            // 
            // txtBankNum
            // 
            this.txtBankNum.Location = new System.Drawing.Point(20, 12);
            this.txtBankNum.Name = "txtBankNum";
            this.txtBankNum.Size = new System.Drawing.Size(125, 22);
            this.txtBankNum.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(150, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "סניף";
            // 
            // txtBranchNum
            // 
            this.txtBranchNum.Location = new System.Drawing.Point(20, 42);
            this.txtBranchNum.Name = "txtBranchNum";
            this.txtBranchNum.Size = new System.Drawing.Size(125, 22);
            this.txtBranchNum.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(150, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "חשבון";
            // 
            // txtAccountNum
            // 
            this.txtAccountNum.Location = new System.Drawing.Point(20, 72);
            this.txtAccountNum.Name = "txtAccountNum";
            this.txtAccountNum.Size = new System.Drawing.Size(125, 22);
            this.txtAccountNum.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(150, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "מספר המחאה";
            // 
            // txtCheckNum
            // 
            this.txtCheckNum.Location = new System.Drawing.Point(20, 102);
            this.txtCheckNum.Name = "txtCheckNum";
            this.txtCheckNum.Size = new System.Drawing.Size(125, 22);
            this.txtCheckNum.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(150, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "סכום";
            // 
            // txtTotal
            // 
            this.txtTotal.allowRealNumber = true;
            this.txtTotal.Location = new System.Drawing.Point(20, 132);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(125, 22);
            this.txtTotal.TabIndex = 4;
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.Color.OliveDrab;
            this.cmdOK.Location = new System.Drawing.Point(140, 165);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(110, 30);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "אישור";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Red;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(20, 165);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(110, 30);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "ביטול";
            // 
            // FrmCheckDetails
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(270, 207);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBankNum);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBranchNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAccountNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtCheckNum);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmCheckDetails";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "פרטי המחאה";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private BravoRo.NumericTextBox txtBankNum;
        private System.Windows.Forms.Label label2;
        private BravoRo.NumericTextBox txtBranchNum;
        private System.Windows.Forms.Label label3;
        private BravoRo.NumericTextBox txtAccountNum;
        private System.Windows.Forms.Label label4;
        private BravoRo.NumericTextBox txtCheckNum;
        private System.Windows.Forms.Label label5;
        private BravoRo.NumericTextBox txtTotal;
        private Glass.GlassButton cmdOK;
        private Glass.GlassButton cmdCancel;
    }
}
