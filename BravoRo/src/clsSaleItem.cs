using System.Collections;

namespace BravoRo
{
    /// <summary>
    /// A sale item line: an item of the sale list, a unit's default extra, or a document line.
    /// </summary>
    public class clsSaleItem
    {
        public enum eItemStatus
        {
            ItemNew,
            ItemUpdated
        }

        public int ID;
        public int ItemCode;
        public string ItemName;
        public float Quantity;
        public float UnitPrice;
        public int ItemType;
        public int ItemStatus;
        public Hashtable colItemPrices;
        public int ColCounter;
    }
}
