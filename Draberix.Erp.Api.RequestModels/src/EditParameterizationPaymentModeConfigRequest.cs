/*
 * Has the same fields as the add request, but ParameterizationPaymentModeConfigId is also Required
 * here; IpAddress and Identifier stay optional, and Required still accepts Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditParameterizationPaymentModeConfigRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid ParameterizationPaymentModeConfigId { get; set; }
        [Required]
        public Guid PaymentModeId { get; set; }
        public string IpAddress { get; set; }
        public string Identifier { get; set; }
    }
}
