/*
 * Per-product PIS calculation result: regular and substitution PIS amounts.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class CalculateNfeProductTaxPisResponse
    {
        public double PisValue { get; set; }
        public double SubstitutionPisValue { get; set; }
    }
}
