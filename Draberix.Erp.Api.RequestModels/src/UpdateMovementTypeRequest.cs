/*
 * Holds a Guid Id with the Name, CompanyId and IsActive of a movement type, plus optional Code and
 * IntegrationId strings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateMovementTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        public string? Code { get; set; }

        /// <summary>
        /// Name must be non-blank and at most 255 characters.
        /// </summary>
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
