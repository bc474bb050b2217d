/*
 * Carries an Id, an offer type code and optional product, price table, price and quantity values
 * for adding a promotion offer.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPromotionOfferRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Not marked [Required]; as a Guid it holds Guid.Empty when not sent.
        /// </summary>
        public Guid PromotionOfferId { get; set; }

        [Required]
        public int OfferTypeCode { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? PriceTableId { get; set; }

        public double? PromotionPrice { get; set; }

        public double? MinQuantity { get; set; }

        public double? QuantityToTake { get; set; }

        public double? QuantityToPay { get; set; }
    }
}
