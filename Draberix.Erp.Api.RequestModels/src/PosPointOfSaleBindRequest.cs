/*
 * Links a point of sale id to a string BindedPosId; Required rejects a blank BindedPosId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosPointOfSaleBindRequest
	{
		[Required]
		public Guid PointOfSaleId { get; set; }
		[Required]
		public string BindedPosId { get; set; }
	}
}
