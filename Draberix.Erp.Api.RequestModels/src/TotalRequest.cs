/*
 * Document-level totals for an NF-e: ICMS and substitution ICMS bases and values, exempted ICMS,
 * FCP amounts, product, freight, insurance, discount and ancillary totals, import, IPI, PIS and
 * COFINS totals, the NF-e total and a tax total. Every field is a non-nullable double, so an
 * omitted total reads as 0, and no code here derives them from the product lines.
 */
namespace Draberix.Erp.Api.RequestModels
{
    public class TotalRequest
    {
        public double IcmsTotalCalculationBasis { get; set; }
        public double IcmsTotalValue { get; set; }
        public double SubstitutionIcmsTotalCalculationBasis { get; set; }
        public double SubstitutionIcmsTotalValue { get; set; }
        public double IcmsExemptedTotalValue { get; set; }
        public double FcpTotalValue { get; set; }
        public double SubstitutionFcpTotalValue { get; set; }
        public double SubstitutionFcpWithheldTotalValue { get; set; }
        public double ProductTotalValue { get; set; }
        public double FreightTotalValue { get; set; }
        public double InsuranceTotalValue { get; set; }
        public double DiscountTotalValue { get; set; }
        public double ImportTaxTotalValue { get; set; }
        public double IpiTotalValue { get; set; }
        public double PisTotalValue { get; set; }
        public double CofinsTotalValue { get; set; }
        public double AncillaryExpenseTotalValue { get; set; }
        public double NfeTotalValue { get; set; }
        public double TaxTotalValue { get; set; }
    }
}
