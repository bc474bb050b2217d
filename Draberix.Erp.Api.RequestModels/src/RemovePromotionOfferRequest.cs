/*
 * Identifies the promotion offer to remove by Id and PromotionOfferId; unset Guids arrive as
 * Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemovePromotionOfferRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid PromotionOfferId { get; set; }
    }
}
