/*
 * Payload for cloning a product from BaseProductId under a new main barcode and name, each limited
 * to 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Draberix.Erp.Api.RequestModels
{
    public class ProductCloneRequest
    {
        [Required]
        public Guid BaseProductId { get; set; }

        [Required]
        [MaxLength(255)]
        public string MainBarcode { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
    }
}
