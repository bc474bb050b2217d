/*
 * Holds a new series: a CompanyId, the Guid of a fiscal document model, a Name, an int Series, an
 * InitialNumber and an IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalDocumentSeriesRequest
    {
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
        /// InitialNumber has no range check, so zero or a negative value passes validation.
        /// </summary>
        [Required]
        public int InitialNumber { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
