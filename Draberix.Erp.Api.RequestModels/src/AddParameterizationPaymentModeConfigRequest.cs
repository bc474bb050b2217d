/*
 * Input for adding a payment-mode configuration; Id and PaymentModeId carry Required, while
 * ParameterizationPaymentModeConfigId, IpAddress and Identifier are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddParameterizationPaymentModeConfigRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid ParameterizationPaymentModeConfigId { get; set; }
        [Required]
        public Guid PaymentModeId { get; set; }
        public string IpAddress { get; set; }
        public string Identifier { get; set; }
    }
}
