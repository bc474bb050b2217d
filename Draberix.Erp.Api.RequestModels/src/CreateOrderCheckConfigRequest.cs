/*
 * Holds the settings for creating an order check config: a number range, three optional money
 * values, two flags and the owning CompanyId.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateOrderCheckConfigRequest
    {
        [Required]
        public int StartNumber { get; set; }

        [Required]
        public int EndNumber { get; set; }

        /// <summary>
        /// Null means the value was not sent, which is kept apart from 0.
        /// </summary>
        public double? LimitValue { get; set; }
        public double? CouvertValue { get; set; }
        public double? ConsumptionValue { get; set; }

        [Required]
        public bool IsGroupCheck { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }
}
