/*
 * Describes an alert box to create or update, with optional start and end dates and flags for
 * whether it is active and can be dismissed.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class AlertBoxRequest
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// Both dates are nullable, and this type does not check that one comes before the other.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsDismissible { get; set; }
    }
}
