/*
 * Holds the fields for a new NCM entry: a name, a code, a category, a start date and an optional
 * end date, a tributation unit and its description, an observation and an IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateNcmRequest
    {
        /// <summary>
        /// Name, Category, TributationUnitDescription and Observation allow up to 800 characters;
        /// Code and TributationUnit allow 255.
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

        [Required]
        public System.DateTime StartDate { get; set; }

        public System.DateTime? EndDate { get; set; }

        [Required]
        [MaxLength(255)]
        public string? TributationUnit { get; set; }

        [Required]
        [MaxLength(800)]
        public string? TributationUnitDescription { get; set; }

        /// <summary>
        /// Observation is optional, but when it is given it is limited to 800 characters.
        /// </summary>
        [MaxLength(800)]
        public string? Observation { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
