/*
 * Input for editing a customer address, with the same fields and limits as
 * AddCustomerAddressRequest. Here, though, CustomerAddressId carries [Required].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditCustomerAddressRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid CustomerAddressId { get; set; }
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
        /// <summary>
        /// The city is given only by its Guid, and Guid.Empty still passes [Required].
        /// </summary>
        [Required]
        public Guid CityId { get; set; }
        [MaxLength(50)]
        public string ZipCode { get; set; }
        [Required]
        public bool IsMain { get; set; }
    }
}
