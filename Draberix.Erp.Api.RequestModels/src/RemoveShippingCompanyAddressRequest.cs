/*
 * Identifies the address to remove by Id and ShippingCompanyAddressId; unset Guids still pass
 * [Required] as Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveShippingCompanyAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ShippingCompanyAddressId { get; set; }
    }
}
