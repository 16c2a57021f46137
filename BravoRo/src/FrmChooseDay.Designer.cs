namespace BravoRo
{
    partial class FrmChooseDay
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
            this.calDay = new System.Windows.Forms.MonthCalendar();
            this.cmdCancel = new Glass.GlassButton();
            this.SuspendLayout();
            // 
            // calDay
            // 
            this.calDay.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.calDay.Location = new System.Drawing.Point(0, 0);
            this.calDay.MaxSelectionCount = 1;
            this.calDay.Name = "calDay";
            this.calDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.calDay.TabIndex = 0;
            this.calDay.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.calDay_DateSelected);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Red;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cmdCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cmdCancel.GlowColor = System.Drawing.Color.White;
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(233, 30);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "ביטול";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // FrmChooseDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(233, 214);
            this.Controls.Add(this.calDay);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmChooseDay";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "בחירת תאריך";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MonthCalendar calDay;
        private Glass.GlassButton cmdCancel;
    }
}
