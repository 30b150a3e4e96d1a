/*
 * Some of an invoice item's count packed together. DispatchId is nullable, so a package may have
 * no dispatch.
 */
namespace Common
{
    public class Package
    {
        public int PackageId { get; set; }
        public int InvoiceItemId { get; set; }
        public int? DispatchId { get; set; }
        public int ItemCount { get; set; }

        public virtual InvoiceItem InvoiceItem { get; set; }
    }
}
