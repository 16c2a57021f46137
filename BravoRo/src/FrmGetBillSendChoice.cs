namespace BravoRo
{
    /// <summary>
    /// Asks how the billing documents are sent: 0 cancelled, 1 printed, 2 e-mailed.
    /// </summary>
    public class FrmGetBillSendChoice : FrmGetExportChoice
    {
        public FrmGetBillSendChoice() : base("כיצד להפיק את המסמכים?", "משלוח בדוא\"ל", "הדפסה / משלוח")
        {
        }
    }
}
