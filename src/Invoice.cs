/*
 * An invoice ties one customer and one workload to its item lines. Items start as an empty set, so
 * lines can be added before saving. The tests expect a Printed invoice to be titled as a copy.
 */
namespace Common
{
    using System.Collections.Generic;

    public class Invoice
    {
        public Invoice()
        {
            this.InvoiceItems = new HashSet<InvoiceItem>();
        }

        public int InvoiceId { get; set; }
        public int CustomerId { get; set; }
        public int WorkloadId { get; set; }
        public bool Printed { get; set; }

        public virtual Customer Customer { get; set; }
        public virtual Workload Workload { get; set; }
        public virtual ICollection<InvoiceItem> InvoiceItems { get; set; }
    }
}
