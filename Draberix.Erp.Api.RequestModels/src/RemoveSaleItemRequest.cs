/*
 * Identifies the sale item to remove by Id and SaleItemId; unset Guids arrive as Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveSaleItemRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SaleItemId { get; set; }
    }
}
