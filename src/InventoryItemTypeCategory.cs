/*
 * An item category, keyed by InventoryItemTypeCategoryId, with its name and OrderPriority.
 */
namespace Common
{
    public class InventoryItemTypeCategory
    {
        public int InventoryItemTypeCategoryId { get; set; }
        public string Category { get; set; }
        public int OrderPriority { get; set; }
    }
}
