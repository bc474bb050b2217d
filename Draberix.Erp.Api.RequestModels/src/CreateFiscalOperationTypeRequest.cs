/*
 * Holds a Name, which must be non-blank and at most 255 characters, and an IsActive flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalOperationTypeRequest
    {
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
