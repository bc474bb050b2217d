/*
 * Carries the Id and NfePaymentFormId, the first two Guids of AddNfePaymentFormRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfePaymentFormRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfePaymentFormId { get; set; }
    }
}
