/*
 * Adds a document value of the given DocumentTypeId to the record named by Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPersonDocumentRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid PersonDocumentId { get; set; }
        [Required]
        public Guid DocumentTypeId { get; set; }
        /// <summary>
        /// Must be non-blank and no longer than 100 characters.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Value { get; set; }
    }
}
