/*
 * Names the company and point of sale whose most recent movements are asked for; both fields are
 * marked required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
	public class LastMovementsRequest
	{
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public Guid PointOfSaleId { get; set; }
	}
}
