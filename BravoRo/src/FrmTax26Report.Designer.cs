namespace BravoRo
{
    partial class FrmTax26Report
    {
        private void InitializeComponent()
        {
            this.printDocTax26 = new System.Drawing.Printing.PrintDocument();
            this.SuspendLayout();
            // 
            // printDocTax26
            // 
            this.printDocTax26.DocumentName = "פלט חזותי";
            this.printDocTax26.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocTax26_PrintPage);
            // 
            // FrmTax26Report
            // 
            this.Document = this.printDocTax26;
            this.Name = "FrmTax26Report";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "פלט חזותי";
            this.ResumeLayout(false);
        }

        private System.Drawing.Printing.PrintDocument printDocTax26;
    }
}
