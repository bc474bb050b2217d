/*
 * Output describing a combo product as ordered steps. Each step has a position, minimum and
 * maximum quantities and values, repeat and fraction switches, an optional ValueCalculationType
 * code, and the products that may be chosen in it with their sell prices.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosProductComboResponse
	{
		public Guid Id { get; set; }
		public Guid ProductId { get; set; }
		public string ProductName { get; set; }
		public IEnumerable<PosProductComboStep> Steps { get; set; }

		public class PosProductComboStep
		{
			public Guid Id { get; set; }
			public int Position { get; set; }
			public string Name { get; set; }
			public double MinQuantity { get; set; }
			public double MaxQuantity { get; set; }
			public double MinValue { get; set; }
			public double MaxValue { get; set; }
			public bool CanRepeatSameItem { get; set; }
			public bool IsFractionItems { get; set; }
			/// <summary>
			/// Nullable, so a step may carry no calculation type.
			/// </summary>
			public int? ValueCalculationType { get; set; }
			public IEnumerable<PosProductComboStepItem> Items { get; set; }
		}

		public class PosProductComboStepItem
		{
			public Guid Id { get; set; }
			public Guid ProductId { get; set; }
			public string ProductName { get; set; }
			public double SellPrice { get; set; }
		}
	}
}
