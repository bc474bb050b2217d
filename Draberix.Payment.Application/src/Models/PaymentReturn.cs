/*
 * Code and message pair built by PaymentResult.MessageReturnFromCode.
 */
namespace Draberix.Payment.Application.Models
{
    public class PaymentReturn
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
