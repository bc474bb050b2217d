/*
 * Collects an address to add for Id: address lines, neighborhood, city, zip code, an address type
 * and an IsMain flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPersonAddressRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid PersonAddressId { get; set; }
        [Required]
        public Guid AddressTypeId { get; set; }
        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, and MaxLength(255) rejects
        /// anything longer than 255 characters.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string AddressLine1 { get; set; }
        [MaxLength(255)]
        public string AddressLine2 { get; set; }
        [Required]
        [MaxLength(255)]
        public string Neighborhood { get; set; }
        [Required]
        public Guid CityId { get; set; }
        /// <summary>
        /// Optional, since a null value passes MaxLength; otherwise it holds at most 50 characters.
        /// </summary>
        [MaxLength(50)]
        public string ZipCode { get; set; }
        [Required]
        public bool IsMain { get; set; }
    }
}
