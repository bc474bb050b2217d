/*
 * Carries changed values for one stock movement category. Name must be non-blank and at most 255
 * characters. Required on the Guid, int and bool fields never fails, because value types always
 * hold a value.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateStockMovementCategoryRequest
    {
        [Required]
        public Guid Id { get; set; }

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
