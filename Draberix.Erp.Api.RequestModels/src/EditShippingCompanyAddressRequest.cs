/*
 * Carries changed values for one shipping company address. The address fields follow the same text
 * rules as the supplier address requests: Required text must be non-blank and MaxLength limits the
 * character count.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditShippingCompanyAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ShippingCompanyAddressId { get; set; }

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

        /// <summary>
        /// Optional and limited to 50 characters; a null ZipCode passes MaxLength.
        /// </summary>
        [MaxLength(50)]
        public string ZipCode { get; set; }

        [Required]
        public bool IsMain { get; set; }

    }
}
