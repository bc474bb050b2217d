/*
 * Payload for checking a specific product price of a product within a company; all three ids are
 * marked Required.
 */
using System;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductAndPriceInPromotionValidationRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid ProductId { get; set; }

        [Required]
        public Guid ProductPriceId { get; set; }

    }
}
