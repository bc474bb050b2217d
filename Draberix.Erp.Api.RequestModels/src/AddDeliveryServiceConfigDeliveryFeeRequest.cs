/*
 * Adds one delivery fee tier, made of a maximum range, a fee value and a time to deliver.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
		public class AddDeliveryServiceConfigDeliveryFeeRequest
		{
				[Required]
				public Guid Id { get; set; }
				[Required]
				public Guid DeliveryServiceConfigDeliveryFeeId { get; set; }
				/// <summary>
				/// There are no range attributes, so zero or negative values in any of these three
				/// fields pass.
				/// </summary>
				[Required]
				public double MaxRange { get; set; }
				[Required]
				public double Value { get; set; }
				[Required]
				public int TimeToDeliver { get; set; }
		}
}
