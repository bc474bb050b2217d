/*
 * Carries only an Id, with none of the address fields that SetNfeDeliveryPlaceRequest takes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfeDeliveryPlaceRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
