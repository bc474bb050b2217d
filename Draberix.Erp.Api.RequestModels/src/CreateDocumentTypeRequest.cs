/*
 * Holds a Name and an IsActive flag; [Required] rejects a null, empty or whitespace-only Name.
 */
using System.ComponentModel.DataAnnotations;
namespace Draberix.Erp.Api.RequestModels
{
    public class CreateDocumentTypeRequest
    {
        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
