/*
 * Identifies one business-hours entry to remove by Id plus DeliveryServiceConfigBusinessHoursId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveDeliveryServiceConfigBusinessHoursRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid DeliveryServiceConfigBusinessHoursId { get; set; }
    }
}
