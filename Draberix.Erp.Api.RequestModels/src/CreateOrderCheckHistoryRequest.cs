/*
 * Input model carrying a snapshot of an order check: its point of sale, table, status, money
 * totals, head count and dates, plus its items and payment forms. Items and PaymentForms reuse the
 * nested types of OrderCheckHistoryQueryModel rather than types of their own, so their shape
 * follows that model.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class CreateOrderCheckHistoryRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public Guid PointOfSaleId { get; set; }
		[Required]
		public int OrderCheckCode { get; set; }
		public int? TableNumber { get; set; }
		/// <summary>
		/// Status is a free string; Required rejects null, empty or whitespace but checks against
		/// no set of allowed values.
		/// </summary>
		[Required]
		public string Status { get; set; }
		[Required]
		public double LimitValue { get; set; }
		[Required]
		public double CouvertValue { get; set; }
		[Required]
		public double ConsumptionValue { get; set; }
		[Required]
		public double TotalValue { get; set; }
		[Required]
		public int HeadCount { get; set; }
		/// <summary>
		/// TimeOfStay is a string, not a TimeSpan, and has no format check.
		/// </summary>
		public string TimeOfStay { get; set; }
		[Required]
		public bool LimitReleased { get; set; }
		[Required]
		public DateTime MovementDate { get; set; }
		[Required]
		public DateTime OrderCheckOpeningDate { get; set; }
		public DateTime? OrderCheckClosingDate { get; set; }
		public DateTime? LastItemTime { get; set; }
		public string CancellationJustification { get; set; }
		public DateTime? CancellationDate { get; set; }
		[Required]
		public bool IsGroupCheck { get; set; }
		[Required]
		public bool IsBlocked { get; set; }
		public IEnumerable<OrderCheckHistoryQueryModel.OrderCheckHistoryItem> Items { get; set; }
		public IEnumerable<OrderCheckHistoryQueryModel.OrderCheckHistoryPaymentForm> PaymentForms { get; set; }
	}
}
