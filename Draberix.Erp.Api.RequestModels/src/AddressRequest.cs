/*
 * Postal address nested in issuer and recipient payloads; the required string fields reject null,
 * empty or whitespace-only text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddressRequest
    {
        public Guid? AddressTypeId { get; set; }

        [Required]
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }

        [Required]
        public string AddressNumber { get; set; }

        [Required]
        public string Neighborhood { get; set; }

        /// <summary>
        /// Guid.Empty still passes this check.
        /// </summary>
        [Required]
        public Guid CityId { get; set; }

        [Required]
        public string ZipCode { get; set; }
    }
}
