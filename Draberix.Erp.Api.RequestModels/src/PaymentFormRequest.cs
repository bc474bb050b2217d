/*
 * One payment form on an NF-e, linked to a form and a term by Id, with its value; Installments has
 * no attribute and may be null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class PaymentFormRequest
    {
        [Required]
        public Guid PaymentFormId { get; set; }

        [Required]
        public Guid PaymentTermId { get; set; }

        [Required]
        public double Value { get; set; }
        public IEnumerable<PaymentFormInstallmentRequest> Installments { get; set; }
    }
}
