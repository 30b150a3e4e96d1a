/*
 * One row returned by DataModel.GetWorkloadInventoryForDispatches; every count and the cost are
 * nullable, so a missing value reads as null.
 */
namespace Common
{
    public class GetWorkloadInventoryForDispatches_Result
    {
        public string Category { get; set; }
        public string ItemType { get; set; }
        public string Size { get; set; }
        public int? ItemCount { get; set; }
        public int? Cost { get; set; }
        public int? BadCount { get; set; }
        public int? CondemnedPrinted { get; set; }
    }
}
