/*
 * Carries a point-of-sale cashier balancing for one cashier opening, with movement and closing
 * dates and the amounts reported for each payment form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosCashierBalancingRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid CashierOpeningId { get; set; }

        public Guid? PointOfSaleId { get; set; }
        public Guid? OperatorId { get; set; }

        [Required]
        public DateTime MovementDate { get; set; }

        [Required]
        public DateTime ClosingDate { get; set; }

        /// <summary>
        /// PaymentForms has no [Required], so the list may be null; each entry pairs its own Guid
        /// with a payment form Guid and a reported value.
        /// </summary>
        public List<CashierBalancingPaymentForm> PaymentForms { get; set; }

        public class CashierBalancingPaymentForm
        {
            [Required]
            public Guid Id { get; set; }

            [Required]
            public Guid PaymentFormId { get; set; }

            [Required]
            public double ReportedValue { get; set; }
        }

    }
}
