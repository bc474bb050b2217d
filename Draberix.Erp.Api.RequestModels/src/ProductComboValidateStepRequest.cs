/*
 * Payload for validating a combo step's quantity bounds, repeat flag and item list within a
 * company. Its nested ProductComboStepItem has the same shape as the one in
 * ProductComboStepRequest but is a separate type, so the two cannot be used in place of each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductComboValidateStepRequest
    {
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public double MinQuantity { get; set; }
        [Required]
        public double MaxQuantity { get; set; }
        [Required]
        public bool CanRepeatSameItem { get; set; }

        /// <summary>
        /// Not Required, so null and empty lists pass attribute validation.
        /// </summary>
        public List<ProductComboStepItem> Items { get; set; }

        public class ProductComboStepItem
        {
            public Guid? Id { get; set; }
            [Required]
            public Guid ProductId { get; set; }
            [Required]
            public double SellPrice { get; set; }

        }

    }
}
