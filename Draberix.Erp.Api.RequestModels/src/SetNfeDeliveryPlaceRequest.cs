/*
 * Holds the address to set as an Nfe's delivery place, along with the DeliveryPlaceId Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeDeliveryPlaceRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid DeliveryPlaceId { get; set; }

        /// <summary>
        /// Nullable, so the address may be sent without an address type.
        /// </summary>
        public Guid? AddressTypeId { get; set; }

        [Required]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// This is the only optional string; the other address strings are rejected if null or
        /// blank.
        /// </summary>
        public string AddressLine2 { get; set; }

        [Required]
        public string AddressNumber { get; set; }

        [Required]
        public string Neighborhood { get; set; }

        [Required]
        public Guid CityId { get; set; }

        [Required]
        public string ZipCode { get; set; }
    }
}
