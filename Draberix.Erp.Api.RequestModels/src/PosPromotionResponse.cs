/*
 * Output describing a promotion running from StartDate to an optional EndDate, limited to listed
 * weekdays with start and end times, and holding its offers. Each offer carries an int
 * OfferTypeCode beside nullable price, discount, margin and quantity fields.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosPromotionResponse
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public IEnumerable<PosPromotionWeekday> Weekdays { get; set; }
		public IEnumerable<PosPromotionOffer> Offers { get; set; }

		public class PosPromotionWeekday
		{
			public Guid Id { get; set; }
			public int WeekdayNumber { get; set; }
			/// <summary>
			/// Times are strings with no format check here.
			/// </summary>
			public string StartTime { get; set; }
			public string EndTime { get; set; }
		}

		public class PosPromotionOffer
		{
			public Guid Id { get; set; }
			public int OfferTypeCode { get; set; }
			public Guid? ProductId { get; set; }
			public string ProductName { get; set; }
			public double? ProductPriceCost { get; set; }
			public double? ProductPriceSell { get; set; }
			public double? PromotionPrice { get; set; }
			public double? PromotionDiscount { get; set; }
			public double? PromotionMargin { get; set; }
			public double? MinQuantity { get; set; }
			public double? QuantityToTake { get; set; }
			public double? QuantityToPay { get; set; }
		}
	}
}
