/*
 * Result of a per-product COFINS calculation: regular and substitution amounts.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class CalculateNfeProductTaxCofinsResponse
    {
        public double CofinsValue { get; set; }
        public double SubstitutionCofinsValue { get; set; }
    }
}
