/*
 * Names the TypeId to remove from record Id; both are Required Guids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemovePersonTypeRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid TypeId { get; set; }
    }
}
