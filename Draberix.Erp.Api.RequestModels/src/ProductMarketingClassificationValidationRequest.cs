/*
 * Payload for validating a marketing classification id within a company.
 */
using System;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductMarketingClassificationValidationRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid MarketingClassificationId { get; set; }
    }
}
