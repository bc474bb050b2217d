using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;
using Draberix.Payment.Application.Services;
using Draberix.Payment.Core.Helper;
using Draberix.Payment.SoftwareExpress.Infrastructure.Services;

namespace Draberix.Payment.Infrastructure.Services
{
    /// <summary>
    /// Define serviço de Injeção de dependência para Pagamento Tef
    /// </summary>
    public class PaymentTefInjectionService : IPaymentTefInjectionService
    {
        /// <summary>
        /// Método utilizado para escolher integração com PinPad
        /// </summary>
        /// <param name="paymentConfiguration">Configuração de Pagamento</param>
        /// <returns>Configura TEF</returns>
        public IPaymentTefService ChoosePaymentTef(PaymentConfiguration paymentConfiguration)
        {
            // Picks the provider from the configured type; a new service with its own helpers is
            // built on every call.
            switch (paymentConfiguration.Type)
            {
                case TefType.SoftwareExpress:
                    return new SoftwareExpressService(new StringHelper(), new IniFilesHelper(), paymentConfiguration);
                // Any unrecognised type falls back to SoftwareExpress, so no configuration value
                // ever yields null or an exception here.
                default:
                    return new SoftwareExpressService(new StringHelper(), new IniFilesHelper(), paymentConfiguration);
            }
        }
    }
}
