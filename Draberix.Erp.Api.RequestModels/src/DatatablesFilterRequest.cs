/*
 * Paging values for a table request; each may be null to leave it unset.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class DatatablesFilterRequest
    {
        public int? Skip { get; set; }
        public int? Take { get; set; }
        public int? Draw { get; set; }
    }
}
