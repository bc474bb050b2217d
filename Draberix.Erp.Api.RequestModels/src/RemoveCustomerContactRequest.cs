/*
 * Identifies a customer contact to remove by the pair Id and CustomerContactId.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveCustomerContactRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid CustomerContactId { get; set; }
    }
}
