/*
 * Holds the fields for a new aliquot: a Name, a CompanyId, a double Value, an int AliquotTypeCode
 * and an IsActive flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalAliquotRequest
    {
        /// <summary>
        /// Name must be non-blank and at most 255 characters, so a 256-character name fails
        /// MaxLength.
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
