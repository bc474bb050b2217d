/*
 * Carries Nfe totals as sent, one double each: ICMS, substitution, FCP, product, freight,
 * insurance, discount, import tax, IPI, Pis, Cofins, ancillary expense, the overall Nfe total and
 * the tax total.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeTotalRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public double IcmsTotalCalculationBasis { get; set; }

        /// <summary>
        /// These fields lack [Required] while their neighbours have it, but as non-nullable doubles
        /// all of them hold a value; an omitted one reads as 0, just like an omitted required one.
        /// </summary>
        public double IcmsTotalValue { get; set; }
        public double SubstitutionIcmsTotalCalculationBasis { get; set; }
        public double SubstitutionIcmsTotalValue { get; set; }
        public double IcmsExemptedTotalValue { get; set; }
        public double FcpTotalValue { get; set; }
        public double SubstitutionFcpTotalValue { get; set; }
        public double SubstitutionFcpWithheldTotalValue { get; set; }
        public double ProductTotalValue { get; set; }
        public double FreightTotalValue { get; set; }

        [Required]
        public double InsuranceTotalValue { get; set; }
        public double DiscountTotalValue { get; set; }

        [Required]
        public double ImportTaxTotalValue { get; set; }

        [Required]
        public double IpiTotalValue { get; set; }

        [Required]
        public double PisTotalValue { get; set; }

        [Required]
        public double CofinsTotalValue { get; set; }

        [Required]
        public double AncillaryExpenseTotalValue { get; set; }

        /// <summary>
        /// Taken as sent; nothing here sums it from the other totals.
        /// </summary>
        [Required]
        public double NfeTotalValue { get; set; }

        [Required]
        public double TaxTotalValue { get; set; }
    }
}
