/*
 * Identifies the contact to remove by Id and ShippingCompanyContactId; unset Guids still pass
 * [Required] as Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveShippingCompanyContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ShippingCompanyContactId { get; set; }
    }
}
