/*
 * Carries changed values for one supplier address. Unlike the add request, SupplierAddressId is
 * marked Required, although Required on a Guid never fails.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditSupplierAddressRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SupplierAddressId { get; set; }

        [Required]
        public Guid AddressTypeId { get; set; }

        [Required]
        [MaxLength(255)]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Optional second line; null passes, and longer text fails once it exceeds 255 characters.
        /// </summary>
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
