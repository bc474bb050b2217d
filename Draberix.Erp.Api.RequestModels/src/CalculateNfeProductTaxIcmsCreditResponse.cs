/*
 * Per-product calculation result carrying a single ICMS credit amount.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class CalculateNfeProductTaxIcmsCreditResponse
    {
        public double IcmsCreditValue { get; set; }
    }
}
