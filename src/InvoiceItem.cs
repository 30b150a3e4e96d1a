/*
 * One line of an invoice: a count of one item type. The invoice test expects BadCount to print as
 * a condemned line at no charge.
 */
namespace Common
{
    public class InvoiceItem
    {
        public int InvoiceItemId { get; set; }
        public int InvoiceId { get; set; }
        public int InventoryItemTypeId { get; set; }
        public int ItemCount { get; set; }
        public int BadCount { get; set; }
        public int CondemnedPrinted { get; set; }

        public virtual Invoice Invoice { get; set; }
        public virtual InventoryItemType InventoryItemType { get; set; }
    }
}
