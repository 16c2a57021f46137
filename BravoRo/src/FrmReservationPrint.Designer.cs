namespace BravoRo
{
    partial class FrmReservationPrint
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
            this.ReservationViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.btnPrint = new Glass.GlassButton();
            this.btnExit = new Glass.GlassButton();
            this.PanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReservationViewer
            // 
            this.ReservationViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReservationViewer.LocalReport.ReportEmbeddedResource = "BravoRo.ReservationPrint.rdlc";
            this.ReservationViewer.Location = new System.Drawing.Point(0, 0);
            this.ReservationViewer.Name = "ReservationViewer";
            this.ReservationViewer.Size = new System.Drawing.Size(840, 640);
            this.ReservationViewer.TabIndex = 0;
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.btnPrint);
            this.PanelButtons.Controls.Add(this.btnExit);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelButtons.Location = new System.Drawing.Point(0, 640);
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Size = new System.Drawing.Size(840, 50);
            this.PanelButtons.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPrint.Location = new System.Drawing.Point(700, 10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(130, 30);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "הדפסה";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.DarkRed;
            this.btnExit.Location = new System.Drawing.Point(10, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(130, 30);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "יציאה";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmReservationPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 690);
            this.Controls.Add(this.ReservationViewer);
            this.Controls.Add(this.PanelButtons);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Name = "FrmReservationPrint";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "הדפסת אישור הזמנה";
            this.Load += new System.EventHandler(this.FrmReservationPrint_Load);
            this.PanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer ReservationViewer;
        private System.Windows.Forms.Panel PanelButtons;
        private Glass.GlassButton btnPrint;
        private Glass.GlassButton btnExit;
    }
}
