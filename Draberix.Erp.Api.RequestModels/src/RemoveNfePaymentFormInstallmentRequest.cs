/*
 * Names an installment by the same three Guids that AddNfePaymentFormInstallmentRequest uses,
 * without its number, due day or value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfePaymentFormInstallmentRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfePaymentFormId { get; set; }

        [Required]
        public Guid NfePaymentFormInstallmentId { get; set; }
    }
}
