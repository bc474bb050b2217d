/*
 * Carries one supplier contact. Value must be non-blank and at most 255 characters, and
 * SupplierContactId has no validation rule.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddSupplierContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid SupplierContactId { get; set; }

        [Required]
        public Guid ContactTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Value { get; set; }

    }
}
