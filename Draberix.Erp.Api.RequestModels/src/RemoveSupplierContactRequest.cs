/*
 * Names one supplier contact to remove by pairing the supplier Id with the SupplierContactId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveSupplierContactRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SupplierContactId { get; set; }

    }
}
