/*
 * Adds nothing to TopSalesQueryModel, and only its type name is different.
 */
namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class TopSalesByProductQuantityQueryModel : TopSalesQueryModel
    {
    }
}
