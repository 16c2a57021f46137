/*
 * Provides the data the document print forms bind to: a dataset of untyped tables named per
 * document kind, and one adapter per table that loads the rows of a single document by its number.
 * Every adapter derives from DocTableAdapter, which builds its SELECT from one of three templates
 * (header, items or payments) around the table name and binds the document number to the query's
 * only '?'. The dataset's table names, its properties and the adapters' table names must all
 * agree, since each table is looked up by its string name.
 */
using System.Data;

namespace BravoRo
{
    /// <summary>
    /// The tax documents as the print forms show them: a header, its items or payments, by document number.
    /// </summary>
    public class _BravoRo_TaxData : DataSet
    {
        public _BravoRo_TaxData()
        {
            DataSetName = "_BravoRo_TaxData";
            // Each of these seven kinds gets a header table and an items table; for example
            // "Quotations" adds Quotations and Quotations_Items.
            foreach (string doc in new string[] { "Invoice", "Invoice_Refund", "DeliveryNotes", "Quotations", "OrderRequest", "InvoicePerforma", "InvoiceReceipt" })
            {
                Tables.Add(doc);
                Tables.Add(doc + "_Items");
            }
            // Of the kinds with items, only InvoiceReceipt also has a payments table.
            Tables.Add("InvoiceReceipt_Payments");
            // Receipts have a header and payments but no items table.
            foreach (string doc in new string[] { "Receipt", "Receipt_Refund" })
            {
                Tables.Add(doc);
                Tables.Add(doc + "_Payments");
            }
        }

        /// <summary>
        /// These tables hold no columns until a Fill adds them from its query's result.
        /// </summary>
        public DataTable Invoice { get { return Tables["Invoice"]; } }
        public DataTable Invoice_Items { get { return Tables["Invoice_Items"]; } }
        public DataTable Invoice_Refund { get { return Tables["Invoice_Refund"]; } }
        public DataTable Invoice_Refund_Items { get { return Tables["Invoice_Refund_Items"]; } }
        public DataTable DeliveryNotes { get { return Tables["DeliveryNotes"]; } }
        public DataTable DeliveryNotes_Items { get { return Tables["DeliveryNotes_Items"]; } }
        public DataTable Quotations { get { return Tables["Quotations"]; } }
        public DataTable Quotations_Items { get { return Tables["Quotations_Items"]; } }
        public DataTable OrderRequest { get { return Tables["OrderRequest"]; } }
        public DataTable OrderRequest_Items { get { return Tables["OrderRequest_Items"]; } }
        public DataTable InvoicePerforma { get { return Tables["InvoicePerforma"]; } }
        public DataTable InvoicePerforma_Items { get { return Tables["InvoicePerforma_Items"]; } }
        public DataTable InvoiceReceipt { get { return Tables["InvoiceReceipt"]; } }
        public DataTable InvoiceReceipt_Items { get { return Tables["InvoiceReceipt_Items"]; } }
        public DataTable InvoiceReceipt_Payments { get { return Tables["InvoiceReceipt_Payments"]; } }
        public DataTable Receipt { get { return Tables["Receipt"]; } }
        public DataTable Receipt_Payments { get { return Tables["Receipt_Payments"]; } }
        public DataTable Receipt_Refund { get { return Tables["Receipt_Refund"]; } }
        public DataTable Receipt_Refund_Payments { get { return Tables["Receipt_Refund_Payments"]; } }
    }
}

namespace BravoRo._BravoRo_TaxDataTableAdapters
{
    /// <summary>
    /// Fills one table of a document by its number: the header with the customer's e-mail, the items
    /// with their description, or the payments with their kind's name.
    /// </summary>
    public class DocTableAdapter : clsReportTableAdapter
    {
        protected DocTableAdapter(string sql) : base(sql)
        {
        }

        /// <summary>
        /// The number is bound to the single '?' in the WHERE clause; a number with no rows leaves
        /// the table empty once FillTable has cleared it.
        /// </summary>
        public int Fill(DataTable dataTable, int DocID)
        {
            return FillTable(dataTable, DocID);
        }

        protected static string Header(string table)
        {
            // The LEFT JOIN keeps the header when no customer matches CustomerID; CustEmail is
            // then null.
            return "SELECT h.*, c.[Email] AS CustEmail FROM [" + table + "] AS h LEFT JOIN [Customers] AS c ON c.[ID] = h.[CustomerID] WHERE h.[DocID] = ?";
        }

        protected static string Items(string table)
        {
            // The free description wins when it has text, otherwise the sale item's name is used.
            // In Access Len of a null is null and the IIf test then counts as false, so a null
            // FreeDesc also falls back to ItemName, and an item with neither gives a null
            // ItemDesc. Rows come in ID order.
            return "SELECT i.*, IIf(Len(i.[FreeDesc]) > 0, i.[FreeDesc], s.[ItemName]) AS ItemDesc FROM [" + table + "] AS i " +
                "LEFT JOIN [SaleItems] AS s ON s.[ID] = i.[SaleItemID] WHERE i.[DocID] = ? ORDER BY i.[ID]";
        }

        protected static string Payments(string table)
        {
            // The IDs -1 to -4 map to fixed Hebrew names (cash, credit card, cheque, bank
            // transfer); any other ID takes its PaymentTypes description, so PaymentID 7 shows the
            // Description of row 7, and an ID with no row there gives a null PayDesc.
            return "SELECT p.*, IIf(p.[PaymentID] = -1, 'מזומן', IIf(p.[PaymentID] = -2, 'כרטיס אשראי', IIf(p.[PaymentID] = -3, 'המחאה', " +
                "IIf(p.[PaymentID] = -4, 'העברה בנקאית', t.[Description])))) AS PayDesc FROM [" + table + "] AS p " +
                "LEFT JOIN [PaymentTypes] AS t ON t.[ID] = p.[PaymentID] WHERE p.[DocID] = ? ORDER BY p.[ID]";
        }
    }

    /// <summary>
    /// Each adapter is only its template applied to its table name; a new document kind needs its
    /// tables in the dataset constructor, a property, and adapters here, all under the same name.
    /// </summary>
    public class InvoiceTableAdapter : DocTableAdapter { public InvoiceTableAdapter() : base(Header("Invoice")) { } }
    public class Invoice_ItemsTableAdapter : DocTableAdapter { public Invoice_ItemsTableAdapter() : base(Items("Invoice_Items")) { } }
    public class Invoice_RefundTableAdapter : DocTableAdapter { public Invoice_RefundTableAdapter() : base(Header("Invoice_Refund")) { } }
    public class Invoice_Refund_ItemsTableAdapter : DocTableAdapter { public Invoice_Refund_ItemsTableAdapter() : base(Items("Invoice_Refund_Items")) { } }
    public class DeliveryNotesTableAdapter : DocTableAdapter { public DeliveryNotesTableAdapter() : base(Header("DeliveryNotes")) { } }
    public class DeliveryNotes_ItemsTableAdapter : DocTableAdapter { public DeliveryNotes_ItemsTableAdapter() : base(Items("DeliveryNotes_Items")) { } }
    public class QuotationsTableAdapter : DocTableAdapter { public QuotationsTableAdapter() : base(Header("Quotations")) { } }
    public class Quotations_ItemsTableAdapter : DocTableAdapter { public Quotations_ItemsTableAdapter() : base(Items("Quotations_Items")) { } }
    public class OrderRequestTableAdapter : DocTableAdapter { public OrderRequestTableAdapter() : base(Header("OrderRequest")) { } }
    public class OrderRequest_ItemsTableAdapter : DocTableAdapter { public OrderRequest_ItemsTableAdapter() : base(Items("OrderRequest_Items")) { } }
    public class InvoicePerformaTableAdapter : DocTableAdapter { public InvoicePerformaTableAdapter() : base(Header("InvoicePerforma")) { } }
    public class InvoicePerforma_ItemsTableAdapter : DocTableAdapter { public InvoicePerforma_ItemsTableAdapter() : base(Items("InvoicePerforma_Items")) { } }
    public class InvoiceReceiptTableAdapter : DocTableAdapter { public InvoiceReceiptTableAdapter() : base(Header("InvoiceReceipt")) { } }
    public class InvoiceReceipt_ItemsTableAdapter : DocTableAdapter { public InvoiceReceipt_ItemsTableAdapter() : base(Items("InvoiceReceipt_Items")) { } }
    public class InvoiceReceipt_PaymentsTableAdapter : DocTableAdapter { public InvoiceReceipt_PaymentsTableAdapter() : base(Payments("InvoiceReceipt_Payments")) { } }
    public class ReceiptTableAdapter : DocTableAdapter { public ReceiptTableAdapter() : base(Header("Receipt")) { } }
    public class Receipt_PaymentsTableAdapter : DocTableAdapter { public Receipt_PaymentsTableAdapter() : base(Payments("Receipt_Payments")) { } }
    public class Receipt_RefundTableAdapter : DocTableAdapter { public Receipt_RefundTableAdapter() : base(Header("Receipt_Refund")) { } }
    public class Receipt_Refund_PaymentsTableAdapter : DocTableAdapter { public Receipt_Refund_PaymentsTableAdapter() : base(Payments("Receipt_Refund_Payments")) { } }
}
