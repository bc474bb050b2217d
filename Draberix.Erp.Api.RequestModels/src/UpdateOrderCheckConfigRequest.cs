/*
 * Has the same fields as CreateOrderCheckConfigRequest plus an Id Guid, which is why only this one
 * of the two imports System.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateOrderCheckConfigRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int StartNumber { get; set; }

        [Required]
        public int EndNumber { get; set; }

        /// <summary>
        /// Null here means the value was not sent, which is kept apart from 0.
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
