namespace BravoRo
{
    /// <summary>
    /// A payment line of a reservation or a document. Code: -1 cash, -2 card, -3 cheque, -4 transfer.
    /// </summary>
    public class clsPaymentItem
    {
        public int ID;
        public int Code;
        public string Name;
        public string Number;
        public string ValidityDate;
        public string ConfirmationCode;
        public string BankNum;
        public string BranchNum;
        public string AccountNum;
        public float Total;
    }
}
