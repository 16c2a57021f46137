/*
 * Defines only integer constants for the document kinds; the codes run from 1 to 6 and then jump
 * to 10.
 */
namespace BravoRo
{
    /// <summary>
    /// Document type codes.
    /// </summary>
    public class clsReceiptPrint
    {
        public const int DOC_TAXINVOICE = 1;
        public const int DOC_RECEIPT = 2;
        public const int DOC_VOUCHER = 3;
        public const int DOC_QUOTE = 4;
        public const int DOC_ORDER_REQ = 5;
        public const int DOC_INVOICE_PERFORMA = 6;
        public const int DOC_INVOICERECEIPT = 10;
    }
}
