/*
 * A keyless row of the vwDispatchBagPackageContents view: one item line in a dispatch bag, with
 * its category and size priorities.
 */
namespace Common
{
    public class vwDispatchBagPackageContent
    {
        public int DispatchId { get; set; }
        public long? BagNumber { get; set; }
        public int? Category_OrderPriority { get; set; }
        public string ItemType { get; set; }
        public int? Size_OrderPriority { get; set; }
        public int? ItemCount { get; set; }
        public string Size { get; set; }
    }
}
