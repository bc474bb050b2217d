/*
 * Names a payment-mode configuration to remove by its ParameterizationPaymentModeConfigId under
 * the record Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveParameterizationPaymentModeConfigRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid ParameterizationPaymentModeConfigId { get; set; }
    }
}
