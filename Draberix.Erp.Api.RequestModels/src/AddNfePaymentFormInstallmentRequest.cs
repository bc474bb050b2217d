/*
 * Holds the input for adding one installment to an Nfe payment form: the Id and NfePaymentFormId
 * Guids, the installment's own Guid, and its Number, DueDay and Value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddNfePaymentFormInstallmentRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfePaymentFormId { get; set; }

        [Required]
        public Guid NfePaymentFormInstallmentId { get; set; }

        [Required]
        public int Number { get; set; }

        [Required]
        public int DueDay { get; set; }

        [Required]
        public double Value { get; set; }
    }
}
