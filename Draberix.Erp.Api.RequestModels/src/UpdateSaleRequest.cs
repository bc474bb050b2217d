/*
 * Carries a full replacement of a sale header, with the same fields and validation as the sale
 * create request plus the Id of the sale. Fields that are not sent keep their defaults: null for
 * the nullable ones, and 0, false or DateTime.MinValue for the rest.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSaleRequest
    {
        /// <summary>
        /// Guid.Empty passes [Required] here, because a Guid is never null.
        /// </summary>
        [Required]
        public Guid Id { get; set; }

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

        [Required]
        public double PaidValue { get; set; }

        [Required]
        public double ChangeValue { get; set; }

        public int? HeadCount { get; set; }

        public int? OperationOrderCode { get; set; }

        /// <summary>
        /// AccessKey is limited to 100 characters and null passes; CancelAccessKey and Observation
        /// have no limit.
        /// </summary>
        [MaxLength(100)]
        public string AccessKey { get; set; }

        [Required]
        public DateTime MovementDate { get; set; }

        [Required]
        public DateTime EmissionDate { get; set; }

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
