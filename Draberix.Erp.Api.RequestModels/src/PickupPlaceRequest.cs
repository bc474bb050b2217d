/*
 * Pickup address for an NF-e with no validation attributes, so every field may be left unset;
 * CityId then holds Guid.Empty rather than null.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class PickupPlaceRequest
    {
        public Guid? Id { get; set; }

        public Guid? AddressTypeId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string Neighborhood { get; set; }
        public Guid CityId { get; set; }
        public string ZipCode { get; set; }
    }
}
