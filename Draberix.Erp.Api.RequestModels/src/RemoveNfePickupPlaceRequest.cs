/*
 * Carries only an Id, with none of the address fields that SetNfePickupPlaceRequest takes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfePickupPlaceRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
