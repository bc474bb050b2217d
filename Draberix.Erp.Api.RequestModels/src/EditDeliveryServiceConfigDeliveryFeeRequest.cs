/*
 * Input for editing a delivery fee tier, with the same fields and validation as
 * AddDeliveryServiceConfigDeliveryFeeRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
		public class EditDeliveryServiceConfigDeliveryFeeRequest
		{
				[Required]
				public Guid Id { get; set; }
				[Required]
				public Guid DeliveryServiceConfigDeliveryFeeId { get; set; }
				/// <summary>
				/// There is no range check, so zero and negative values pass.
				/// </summary>
				[Required]
				public double MaxRange { get; set; }
				[Required]
				public double Value { get; set; }
				[Required]
				public int TimeToDeliver { get; set; }
		}
}
