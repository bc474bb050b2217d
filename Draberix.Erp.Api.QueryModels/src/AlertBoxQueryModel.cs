/*
 * Describes one alert box with its display text, type and icon, an optional date window, and
 * active and dismissible flags.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class AlertBoxQueryModel
    {
        public Guid Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Icon { get; set; }
        /// <summary>
        /// Both bounds are nullable, so a missing date stays null instead of defaulting to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool IsActive { get; set; }
        public bool IsDismissible { get; set; }

        public string LastModifiedBy { get; set; }
        public DateTime LastModifiedOn { get; set; }
    }
}
