/*
 * Describes one installment by Number, DueDay and Quota for the record named by Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPaymentTermInstallmentRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid PaymentTermInstallmentId { get; set; }
        /// <summary>
        /// Required never rejects these value types, so 0 passes, and no range is checked.
        /// </summary>
        [Required]
        public int Number { get; set; }
        [Required]
        public int DueDay { get; set; }
        [Required]
        public double Quota { get; set; }
    }
}
