/*
 * Has the same plan fields as the create request plus the Required Id: a capped Name, Color,
 * Price, optional limits, descriptions and three flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePlanRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public string Color { get; set; }
        /// <summary>
        /// Required never fails on a double, so 0 passes.
        /// </summary>
        [Required]
        public double Price { get; set; }
        public int? MaxUserQuantity { get; set; }
        public int? MaxPosQuantity { get; set; }
        public int? MaxInvoiceQuantity { get; set; }
        /// <summary>
        /// Required rejects only null, so an empty list passes.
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
