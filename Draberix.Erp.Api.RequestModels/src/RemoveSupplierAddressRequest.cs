/*
 * Names one supplier address to remove by pairing the supplier Id with the SupplierAddressId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveSupplierAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SupplierAddressId { get; set; }

    }
}
