/*
 * Names the group GroupId to remove from record Id; both Guids are Required, yet Guid.Empty
 * passes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemovePaymentFormGroupRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid GroupId { get; set; }
    }
}
