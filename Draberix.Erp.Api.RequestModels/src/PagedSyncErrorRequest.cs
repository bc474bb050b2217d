/*
 * Paging input of Skip and Take counts with a non-nullable CompanyId.
 */
namespace Draberix.Erp.Api.RequestModels
{
	public class PagedSyncErrorRequest
	{
		public int CompanyId { get; set; }
		public int Skip { get; set; }
		public int Take { get; set; }
	}
}
