/*
 * Short company summary with ids, names, person kind, document number and the active flag; these
 * fields are a subset of PosCompanyDetailResponse plus IsActive.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosCompanyResponse
	{
		public Guid Id { get; set; }
		public int SimplifiedId { get; set; }
		public string Name { get; set; }
		public string TradingName { get; set; }
		public bool IsPhysicalPerson { get; set; }
		public string DocumentNumber { get; set; }
		public bool IsActive { get; set; }
	}
}
