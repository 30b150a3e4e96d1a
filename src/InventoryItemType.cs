/*
 * A kind of item with its size, category and price. Only the size has a navigation, so the
 * category is reached by its id alone.
 */
namespace Common
{
    public class InventoryItemType
    {
        public int InventoryItemTypeId { get; set; }
        public string ItemType { get; set; }
        public int InventoryItemTypeCategoryId { get; set; }
        public int InventoryItemTypeSizeId { get; set; }

        /// <summary>
        /// Price of one item in cents.
        /// </summary>
        public int Cost { get; set; }

        public virtual InventoryItemTypeSize InventoryItemTypeSize { get; set; }
    }
}
