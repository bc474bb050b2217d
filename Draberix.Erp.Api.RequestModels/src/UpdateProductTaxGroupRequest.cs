/*
 * Payload for updating an existing product tax group link by Id, including whether it is the main
 * one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductTaxGroupRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid TaxGroupId { get; set; }

        [Required]
        public bool IsMain { get; set; }
    }
}
