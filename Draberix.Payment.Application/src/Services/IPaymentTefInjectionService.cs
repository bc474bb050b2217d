/*
 * Contract that maps a PaymentConfiguration, whose Type is a TefType, to an IPaymentTefService.
 */
using Draberix.Payment.Application.Models;

namespace Draberix.Payment.Application.Services
{
    public interface IPaymentTefInjectionService
    {
        IPaymentTefService ChoosePaymentTef(PaymentConfiguration paymentConfiguration);
    }
}
