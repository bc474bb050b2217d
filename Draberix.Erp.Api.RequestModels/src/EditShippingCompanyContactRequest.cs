/*
 * Carries a replacement contact type and value for the contact given by ShippingCompanyContactId,
 * alongside Id; Value must be non-blank and at most 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditShippingCompanyContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ShippingCompanyContactId { get; set; }

        [Required]
        public Guid ContactTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }
}
