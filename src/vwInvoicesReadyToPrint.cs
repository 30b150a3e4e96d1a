/*
 * A keyless row of the vwInvoicesReadyToPrint view, giving a customer, invoice and creation time.
 */
namespace Common
{
    using System;

    public class vwInvoicesReadyToPrint
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int InvoiceId { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
