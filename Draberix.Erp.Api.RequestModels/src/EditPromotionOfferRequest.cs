/*
 * Carries changes to one promotion offer with the same fields as the add request, but with
 * PromotionOfferId also marked [Required]. The nullable price and quantity fields stay null when
 * not sent.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditPromotionOfferRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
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
