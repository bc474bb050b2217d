/*
 * Carries the header of a new sale: optional cashier opening, point of sale and operator
 * references, the movement type, monetary totals, dates, cancellation data and flags. Only Name
 * and AccessKey have length limits. The Guid, double, bool and DateTime fields marked [Required]
 * never fail that check, because a value type is never null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSaleRequest
    {
        /// <summary>
        /// A nullable double, not a string or integer; it stays null when not sent.
        /// </summary>
        public double? IntegrationCode { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        public Guid? CashierOpeningId { get; set; }

        public Guid? PointOfSaleId { get; set; }

        [Required]
        public int PdvSimplifiedId { get; set; }

        public Guid? OperatorId { get; set; }

        [Required]
        public Guid MovementTypeId { get; set; }

        [Required]
        public bool IsCancelled { get; set; }

        [Required]
        public double BuyValue { get; set; }

        [Required]
        public double DiscountValue { get; set; }

        [Required]
        public double AdditionValue { get; set; }

        [Required]
        public double TotalValue { get; set; }

        /// <summary>
        /// PaidValue and ChangeValue are taken as given; no check here relates them to TotalValue.
        /// </summary>
        [Required]
        public double PaidValue { get; set; }

        [Required]
        public double ChangeValue { get; set; }

        public int? HeadCount { get; set; }

        public int? OperationOrderCode { get; set; }

        [MaxLength(100)]
        public string AccessKey { get; set; }

        [Required]
        public DateTime MovementDate { get; set; }

        [Required]
        public DateTime EmissionDate { get; set; }

        /// <summary>
        /// CancelDate, CancelAccessKey and CancelOperatorId are all optional, and no validation
        /// here ties them to IsCancelled.
        /// </summary>
        public DateTime? CancelDate { get; set; }

        public string CancelAccessKey { get; set; }

        public Guid? CancelOperatorId { get; set; }

        public string Observation { get; set; }

        [Required]
        public bool IsOrder { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }
}
