namespace BravoRo
{
    /// <summary>
    /// The tax document kinds FrmInvoiceReceiptPrint names.
    /// </summary>
    public enum DocumentType
    {
        TaxInvoice = 0,
        TaxCreditInvoice = 1,
        InvoiceReceipt = 2,
        Receipt = 3
    }
}
