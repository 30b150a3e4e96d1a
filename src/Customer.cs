/*
 * A customer row with a name and up to four address parts, keyed by CustomerId, which Invoice
 * refers to.
 */
namespace Common
{
    public class Customer
    {
        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressCity { get; set; }
        public string AddressPostCode { get; set; }
    }
}
