/*
 * Input for creating a company's price table with a name of at most 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePriceTableRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

        /// <summary>
        /// IsDefault is nullable, so leaving it out differs from sending false.
        /// </summary>
        public bool? IsDefault { get; set; }
        public Guid? PriceTableIdToCopy { get; set; }
    }
}
