/*
 * Carries one address to add for a shipping company: its type, street lines, number, neighborhood,
 * city, zip code and whether it is the main address.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddShippingCompanyAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Not marked [Required]; as a Guid it still holds Guid.Empty when not sent.
        /// </summary>
        public Guid ShippingCompanyAddressId { get; set; }

        [Required]
        public Guid AddressTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string AddressLine1 { get; set; }

        [MaxLength(255)]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Required and must be non-blank, but unlike the street lines it has no MaxLength.
        /// </summary>
        [Required]
        public string AddressNumber { get; set; }

        [Required]
        [MaxLength(255)]
        public string Neighborhood { get; set; }

        [Required]
        public Guid CityId { get; set; }

        [MaxLength(50)]
        public string ZipCode { get; set; }

        [Required]
        public bool IsMain { get; set; }
    }
}
