/*
 * A dispatch of one invoice, with the seal text printed on its bag slip.
 */
namespace Common
{
    public class Dispatch
    {
        public int DispatchId { get; set; }
        public int InvoiceId { get; set; }
        public string BagSeal { get; set; }

        public virtual Invoice Invoice { get; set; }
    }
}
