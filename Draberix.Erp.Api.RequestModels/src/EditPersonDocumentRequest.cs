/*
 * Edits a document: Id, PersonDocumentId and DocumentTypeId are Required Guids, and Value must be
 * non-blank and at most 100 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditPersonDocumentRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid PersonDocumentId { get; set; }
        [Required]
        public Guid DocumentTypeId { get; set; }
        [Required]
        [MaxLength(100)]
        public string Value { get; set; }
    }
}
