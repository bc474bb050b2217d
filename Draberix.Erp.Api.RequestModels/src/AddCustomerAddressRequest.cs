/*
 * Carries the fields needed to add an address to a customer, checked by data-annotation
 * attributes. [Required] only rejects null, and for strings also empty or whitespace text.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddCustomerAddressRequest
    {
        /// <summary>
        /// A Guid or bool is never null, so [Required] on Id, AddressTypeId, CityId and IsMain also
        /// accepts Guid.Empty and false.
        /// </summary>
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Has no attribute, so it stays Guid.Empty when not set.
        /// </summary>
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
        [Required]
        public Guid CityId { get; set; }
        [MaxLength(50)]
        public string ZipCode { get; set; }
        [Required]
        public bool IsMain { get; set; }
    }
}
