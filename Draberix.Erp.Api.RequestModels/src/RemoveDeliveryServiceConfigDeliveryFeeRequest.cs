/*
 * Identifies one delivery fee entry to remove by Id plus DeliveryServiceConfigDeliveryFeeId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveDeliveryServiceConfigDeliveryFeeRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid DeliveryServiceConfigDeliveryFeeId { get; set; }
    }
}
