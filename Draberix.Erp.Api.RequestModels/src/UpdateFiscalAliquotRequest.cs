/*
 * Carries the same fields as CreateFiscalAliquotRequest, including CompanyId, plus a Guid Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateFiscalAliquotRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Name must be non-blank and at most 255 characters; a 256-character name fails MaxLength.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public double Value { get; set; }
        
        [Required]
        public int AliquotTypeCode { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
