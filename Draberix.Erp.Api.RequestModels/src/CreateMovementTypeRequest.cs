/*
 * Holds a Name, a CompanyId and an IsActive flag, with optional Code and IntegrationId strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateMovementTypeRequest
    {
        /// <summary>
        /// Code has no attributes, so a null value, an empty string or a string of any length
        /// passes.
        /// </summary>
        public string? Code { get; set; }

        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

        public string? IntegrationId { get; set; }
    }
}
