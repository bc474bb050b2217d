/*
 * Mirrors CreateFiscalDocumentSeriesRequest, with a Guid Id added and LastNumber in place of
 * InitialNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalDocumentSeriesRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid FiscalDocumentModelId { get; set; }

        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public int Series { get; set; }

        /// <summary>
        /// LastNumber has no range check, so any int, including a negative one, passes validation.
        /// </summary>
        [Required]
        public int LastNumber { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
