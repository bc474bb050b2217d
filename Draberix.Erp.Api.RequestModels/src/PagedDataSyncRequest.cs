/*
 * Paging input of Skip and Take counts plus a nullable CompanyId.
 */
namespace Draberix.Erp.Api.RequestModels
{
	public class PagedDataSyncRequest
	{
		public int? CompanyId { get; set; }
		public int Skip { get; set; }
		public int Take { get; set; }
	}
}
