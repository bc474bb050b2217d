/*
 * Identifies a customer address to remove by the pair Id and CustomerAddressId.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveCustomerAddressRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid CustomerAddressId { get; set; }
    }
}
