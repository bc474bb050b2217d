/*
 * Declares an empty class; SyncProductStockRequest nests its own ProductStockItem with fields.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class ProductStockItem
    {
    }
}
