/*
 * Carries an Id, a StateId, an NcmTaxId and four double tax values; every member except NcmTaxId
 * is marked [Required].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddNcmTaxRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid NcmTaxId { get; set; }

        [Required]
        public Guid StateId { get; set; }

        /// <summary>
        /// A double is never null, so [Required] lets 0 through, and no range limits any of these
        /// four values.
        /// </summary>
        [Required]
        public double FederalTax { get; set; }

        [Required]
        public double ImportTax { get; set; }

        [Required]
        public double StateTax { get; set; }

        [Required]
        public double MunicipalTax { get; set; }
    }
}
