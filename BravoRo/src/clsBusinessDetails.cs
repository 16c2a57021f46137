namespace BravoRo
{
    /// <summary>
    /// The business details the open-format export writes.
    /// </summary>
    public class clsBusinessDetails
    {
        public string BusinessName;
        public string BusinessNumber;
        public string Address;
        public string City;
        public string PhoneNumber;
        public string FaxNumber;
        public string CellNumber;
        public string BusinessType;
    }
}
