/*
 * An item size, keyed by InventoryItemTypeSizeId, with its label and OrderPriority.
 */
namespace Common
{
    public class InventoryItemTypeSize
    {
        public int InventoryItemTypeSizeId { get; set; }
        public string Size { get; set; }
        public int OrderPriority { get; set; }
    }
}
