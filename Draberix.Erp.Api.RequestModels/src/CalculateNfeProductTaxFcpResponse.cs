/*
 * Per-product FCP calculation result: regular, substitution and withheld substitution ICMS FCP
 * amounts.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class CalculateNfeProductTaxFcpResponse
    {
        public double IcmsFcpValue { get; set; }
        public double SubstitutionIcmsFcpValue { get; set; }
        public double SubstitutionIcmsFcpWithheldValue { get; set; }
    }
}
