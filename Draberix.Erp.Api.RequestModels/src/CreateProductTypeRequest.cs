/*
 * Carries a new product type's name, limited to 255 characters, and its composition and active
 * flags; no Id is sent.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductTypeRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public bool AllowComposition { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
