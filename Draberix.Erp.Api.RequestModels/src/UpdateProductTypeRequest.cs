/*
 * Carries the replacement values for the product type with Id: a non-blank name of at most 255
 * characters plus its composition and active flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateProductTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public bool AllowComposition { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
