/*
 * Holds a non-blank Name of at most 255 characters, an int Code and an IsActive flag.
 */
using System.ComponentModel.DataAnnotations;
namespace Draberix.Erp.Api.RequestModels
{
    public class CreateFiscalDocumentModelRequest
    {
        [Required]
        [MaxLength(255)]
        public string? Name { get; set; }
        
        [Required]
        public int Code { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
