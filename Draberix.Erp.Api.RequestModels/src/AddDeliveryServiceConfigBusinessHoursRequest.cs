/*
 * Adds one business-hours entry, made of a weekday code and start and end times, to a delivery
 * service config.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddDeliveryServiceConfigBusinessHoursRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid DeliveryServiceConfigBusinessHoursId { get; set; }
        [Required]
        public int WeekdayCode { get; set; }
        /// <summary>
        /// StartTime and EndTime are free strings and only need to be non-empty. Their format,
        /// their order and the range of WeekdayCode are not validated.
        /// </summary>
        [Required]
        public string StartTime { get; set; }
        [Required]
        public string EndTime { get; set; }
    }
}
