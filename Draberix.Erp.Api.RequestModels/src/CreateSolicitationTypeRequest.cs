/*
 * Carries a new solicitation type. Name must be non-blank and at most 255 characters, and
 * CompanyId and IsActive bind as plain values.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSolicitationTypeRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
