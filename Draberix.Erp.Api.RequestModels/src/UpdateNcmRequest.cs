/*
 * Holds a Guid Id with the same NCM fields and length limits as CreateNcmRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateNcmRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Limits count characters: 800 for Name, Category, TributationUnitDescription and
        /// Observation, and 255 for Code and TributationUnit, so a 256-character Code fails.
        /// </summary>
        [Required]
        [MaxLength(800)]
        public string? Name { get; set; }

        [Required]
        [MaxLength(255)]
        public string? Code { get; set; }

        [Required]
        [MaxLength(800)]
        public string? Category { get; set; }

        /// <summary>
        /// StartDate is a DateTime, so [Required] cannot reject it; EndDate may be null.
        /// </summary>
        [Required]
        public System.DateTime StartDate { get; set; }

        public System.DateTime? EndDate { get; set; }

        [Required]
        [MaxLength(255)]
        public string? TributationUnit { get; set; }

        [Required]
        [MaxLength(800)]
        public string? TributationUnitDescription { get; set; }

        [MaxLength(800)]
        public string? Observation { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
