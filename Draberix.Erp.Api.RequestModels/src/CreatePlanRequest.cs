/*
 * Defines a plan from Name, Color, Price, optional quantity limits, description strings and three
 * flags.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePlanRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public string Color { get; set; }
        [Required]
        public double Price { get; set; }
        /// <summary>
        /// Nullable limits; null is allowed and no range is checked.
        /// </summary>
        public int? MaxUserQuantity { get; set; }
        public int? MaxPosQuantity { get; set; }
        public int? MaxInvoiceQuantity { get; set; }
        /// <summary>
        /// Required rejects only a null list; an empty list or blank entries still pass.
        /// </summary>
        [Required]
        public IEnumerable<string> Descriptions { get; set; }
        [Required]
        public bool IsActive { get; set; }
        [Required]
        public bool IsPublic { get; set; }
        [Required]
        public bool IsRecommended { get; set; }
    }
}
