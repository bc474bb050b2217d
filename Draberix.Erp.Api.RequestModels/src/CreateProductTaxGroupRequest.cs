/*
 * Payload for linking a tax group to a product for a company, with a flag for whether the link is
 * the main one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductTaxGroupRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid TaxGroupId { get; set; }

        [Required]
        public bool IsMain { get; set; }
    }
}
