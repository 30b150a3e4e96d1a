/*
 * The operator whose username PrintInvoice prints on the invoice slip.
 */
namespace Common
{
    public class OperatorLogin
    {
        public string Username { get; set; }
    }
}
