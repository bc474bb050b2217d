/*
 * Plain request shapes for lookups: each pairs a company id with the key that picks out a record,
 * such as a code, a device id, an email or a document, and the waitlist query adds optional
 * status, date and paging values.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
	public class GetByCodePisCofinsOperationNatureRequest
	{
		public int CompanyId { get; set; }
		public Guid CstPisCofinsId { get; set; }
		public string Code { get; set; }
	}

	public class GetByCodeRequest
	{
		/// <summary>
		/// Nullable here, unlike the other company ids, so a code lookup can be sent without one.
		/// </summary>
		public int? CompanyId { get; set; }
		public string Code { get; set; }
	}

	public class GetLastSuccessfulDataSyncRequest
	{
		public int CompanyId { get; set; }
		public string DeviceId { get; set; }
	}

	public class GetNextDataSyncRequest
	{
		public int CompanyId { get; set; }
		public string DeviceId { get; set; }
	}

	public class GetPersonRequest
	{
		public int CompanyId { get; set; }
		public string Email { get; set; }
		public string Document { get; set; }
	}

	public class GetWaitlistCustomerRequest
	{
		[System.ComponentModel.DataAnnotations.Required]
		public int CompanyId { get; set; }
		public int? StatusCode { get; set; }
		public DateTime? LocalDate { get; set; }
		public int? Skip { get; set; }
		public int? Take { get; set; }
	}
}
