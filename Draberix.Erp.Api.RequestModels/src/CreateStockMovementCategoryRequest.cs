/*
 * Carries a new stock movement category. Name must be non-blank and at most 255 characters.
 * Required on the bools and CompanyId never fails, because value types always hold a value.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateStockMovementCategoryRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public bool ShowInManualMovement { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
