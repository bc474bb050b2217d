/*
 * Input model recording a cashier opening for a company, with its addition value and both movement
 * and opening dates; point of sale and operator are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosCashierOpeningRequest
	{
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public Guid CashierOpeningId { get; set; }
		public Guid? PointOfSaleId { get; set; }
		public Guid? OperatorId { get; set; }
		[Required]
		public double AdditionValue { get; set; }
		[Required]
		public DateTime MovementDate { get; set; }
		[Required]
		public DateTime OpeningDate { get; set; }
	}
}
