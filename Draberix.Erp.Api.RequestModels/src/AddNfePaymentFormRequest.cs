/*
 * Holds the input for adding a payment form to an Nfe: the Id and NfePaymentFormId, the form and
 * term to use by Guid, and the amount as a double.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddNfePaymentFormRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfePaymentFormId { get; set; }

        [Required]
        public Guid PaymentFormId { get; set; }

        [Required]
        public Guid PaymentTermId { get; set; }

        [Required]
        public double Value { get; set; }
    }
}
