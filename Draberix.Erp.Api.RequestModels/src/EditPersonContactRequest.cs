/*
 * Edits a contact: Id, PersonContactId and ContactTypeId are Required Guids, and Value must be
 * non-blank and at most 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditPersonContactRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid PersonContactId { get; set; }
        [Required]
        public Guid ContactTypeId { get; set; }
        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }
}
