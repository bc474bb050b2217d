/*
 * Describes one step of a combo product: its position, name, quantity bounds, repeat and fraction
 * flags, and the candidate items with their sell prices. Validation is declared only through
 * attributes, and those on value-type properties never fail.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductComboStepRequest
    {
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Nullable, unlike Id, which is marked Required.
        /// </summary>
        public Guid? ProductComboStepId { get; set; }
        [Required]
        public int Position { get; set; }
        [Required]
        public string Name { get; set; }
        [Required]
        public double MinQuantity { get; set; }
        /// <summary>
        /// The attributes set no range on MinQuantity or MaxQuantity and do not compare the two.
        /// </summary>
        [Required]
        public double MaxQuantity { get; set; }
        [Required]
        public bool CanRepeatSameItem { get; set; }
        [Required]
        public bool IsFractionItems { get; set; }
        public int? ValueCalculationType { get; set; }
        /// <summary>
        /// No attribute applies here, so Items may be null or empty.
        /// </summary>
        public List<ProductComboStepItem> Items { get; set; }
        
        public class ProductComboStepItem
        {
            /// <summary>
            /// Item Id is nullable, while ProductId and SellPrice must be present.
            /// </summary>
            public Guid? Id { get; set; }
            [Required]
            public Guid ProductId { get; set; }
            [Required]
            public double SellPrice { get; set; }

        }

    }
}
