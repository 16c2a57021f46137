/*
 * Plain data holder for a price with string date bounds and a description.
 */
namespace BravoRo
{
    public class clsItemPrice
    {
        public int ID = -1;

        public string FromDate;
        public string ToDate;
        public float price;
        public string Description;
        public int CurIndex;
    }

}
