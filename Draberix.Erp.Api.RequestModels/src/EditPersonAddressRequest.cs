/*
 * Mirrors the add-address request with PersonAddressId also Required; string rules are the same:
 * non-blank where Required, length-capped, with AddressLine2 and ZipCode optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditPersonAddressRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid PersonAddressId { get; set; }
        [Required]
        public Guid AddressTypeId { get; set; }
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
        [MaxLength(50)]
        public string ZipCode { get; set; }
        /// <summary>
        /// Required on a bool never fails, so an omitted IsMain binds as false.
        /// </summary>
        [Required]
        public bool IsMain { get; set; }
    }
}
