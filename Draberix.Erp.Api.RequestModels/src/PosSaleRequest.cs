/*
 * Input model for a sale posted from a point of sale: header totals, cancellation data and, as
 * nested lists, the sold items and the payment forms used. Required checks on its doubles, Guids
 * and bools cannot fail once the body binds, since those types always hold a value. Only Required
 * strings such as ProductBarCode, ProductName, ProductUnitAcronym and ProductGoalName reject null
 * or blank input. No totals are cross-checked here.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosSaleRequest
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
		public Guid MovementTypeId { get; set; }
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
		/// AccessKey is optional and has no length check.
		/// </summary>
		public string AccessKey { get; set; }
		[Required]
		public DateTime MovementDate { get; set; }
		[Required]
		public DateTime EmissionDate { get; set; }
		[Required]
		public bool IsOrder { get; set; }
		[Required]
		public bool IsCancelled { get; set; }
		/// <summary>
		/// CancelDate, CancelAccessKey and CancelOperatorId are nullable and have no Required tie
		/// to IsCancelled.
		/// </summary>
		public DateTime? CancelDate { get; set; }
		public string CancelAccessKey { get; set; }
		public Guid? CancelOperatorId { get; set; }
		public string Observation { get; set; }
		/// <summary>
		/// Items and PaymentForms have no Required attribute and may be null.
		/// </summary>
		public List<SaleItem> Items { get; set; }
		public List<SalePaymentForm> PaymentForms { get; set; }

		public class SaleItem
		{
			[Required]
			public Guid Id { get; set; }
			[Required]
			public Guid ProductId { get; set; }
			[Required]
			public string ProductBarCode { get; set; }
			[Required]
			public Guid MarketingClassificationId { get; set; }
			public Guid? OwnerProductId { get; set; }
			public Guid? OrderCheckHistoryId { get; set; }
			[Required]
			public double Quantity { get; set; }
			public double? CostValue { get; set; }
			[Required]
			public double SellValue { get; set; }
			[Required]
			public double AdditionValue { get; set; }
			[Required]
			public double DiscountValue { get; set; }
			[Required]
			public double TotalValue { get; set; }
			[Required]
			public bool IsCancelled { get; set; }
			[Required]
			public string ProductName { get; set; }
			[Required]
			public string ProductUnitAcronym { get; set; }
			[Required]
			public string ProductGoalName { get; set; }
			public string NcmCode { get; set; }
		}

		public class SalePaymentForm
		{
			[Required]
			public Guid Id { get; set; }
			[Required]
			public Guid PaymentFormId { get; set; }
			/// <summary>
			/// These three values have no Required attribute; as non-nullable doubles they default
			/// to zero when omitted.
			/// </summary>
			public double AdditionValue { get; set; }
			public double DiscountValue { get; set; }
			public double ChangeValue { get; set; }
			[Required]
			public double Value { get; set; }
		}
	}
}
