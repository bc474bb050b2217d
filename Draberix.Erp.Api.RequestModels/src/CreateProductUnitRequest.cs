/*
 * Carries a new product unit: name and acronym, each non-blank and at most 255 characters,
 * fractioning and active flags, the owning company number and an optional integration id.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductUnitRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        [MaxLength(255)]
        public string Acronym { get; set; }

        [Required]
        public bool CanBeFractioned { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }

        public string IntegrationId { get; set; }
    }
}
