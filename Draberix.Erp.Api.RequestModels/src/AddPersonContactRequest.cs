/*
 * Adds a contact value of the given ContactTypeId to the record named by Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPersonContactRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid PersonContactId { get; set; }
        [Required]
        public Guid ContactTypeId { get; set; }
        /// <summary>
        /// Must be non-blank and at most 255 characters.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }
}
