/*
 * Carries only the Id whose business-hours entries are all removed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveDeliveryServiceConfigAllBusinessHoursRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
