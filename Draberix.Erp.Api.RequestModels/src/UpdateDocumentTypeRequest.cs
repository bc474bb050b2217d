/*
 * Repeats the Name and IsActive of CreateDocumentTypeRequest and adds a [Required] Guid Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateDocumentTypeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
