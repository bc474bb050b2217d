/*
 * Names three report kinds, numbered from 1, so 0 matches none.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public enum ReportType
    {
        Synthetic = 1,
        Analytical = 2,
        ProductsOnly = 3
    }
}
