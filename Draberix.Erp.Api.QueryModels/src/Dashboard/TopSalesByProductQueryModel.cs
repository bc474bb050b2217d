/*
 * Inherits every member of TopSalesQueryModel unchanged and differs only by type.
 */
namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class TopSalesByProductQueryModel : TopSalesQueryModel
    {
    }
}
