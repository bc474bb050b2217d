/*
 * Carries one contact to add for a shipping company: a contact type and a value that must be
 * non-blank and at most 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddShippingCompanyContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid ShippingCompanyContactId { get; set; }

        [Required]
        public Guid ContactTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }
}
