/*
 * Carries one supplier address for validation. Required text must be non-blank, and MaxLength
 * limits text to the stated number of characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddSupplierAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid SupplierAddressId { get; set; }

        [Required]
        public Guid AddressTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string AddressLine1 { get; set; }

        [MaxLength(255)]
        public string AddressLine2 { get; set; }

        [Required]
        public string AddressNumber { get; set; }

        [Required]
        [MaxLength(255)]
        public string Neighborhood { get; set; }

        [Required]
        public Guid CityId { get; set; }

        [MaxLength(50)]
        public string ZipCode { get; set; }

        /// <summary>
        /// Required cannot fail on a bool or Guid: an omitted value type keeps its default instead
        /// of becoming null.
        /// </summary>
        [Required]
        public bool IsMain { get; set; }

    }
}
