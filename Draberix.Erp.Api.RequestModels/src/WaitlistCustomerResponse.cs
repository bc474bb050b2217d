/*
 * Extends the waitlist customer query model with an elapsed-milliseconds value.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class WaitlistCustomerResponse : Draberix.Erp.Api.QueryModels.WaitlistCustomerQueryModel
    {
        public double MillisecondsElapsed { get; set; }
    }
}
