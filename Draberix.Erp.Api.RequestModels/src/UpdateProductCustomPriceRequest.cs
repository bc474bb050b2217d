/*
 * Payload for updating a product's custom price in one price table. It keeps PriceCompanyId, the
 * company the price belongs to, separate from ProductCompanyId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductCustomPriceRequest
    {
        [Required]
        public int PriceCompanyId { get; set; }

        [Required]
        public int ProductCompanyId { get; set; }

        [Required]
        public Guid ProductId { get; set; }

        [Required]
        public Guid PriceTableId { get; set; }

        /// <summary>
        /// Entry, ParameterMargin, Cost and GrossMargin may stay null, while Sell must always have
        /// a number.
        /// </summary>
        public double? Entry { get; set; }

        public double? ParameterMargin { get; set; }

        public double? Cost { get; set; }

        public double? GrossMargin { get; set; }

        [Required]
        public double Sell { get; set; }
    }
}
