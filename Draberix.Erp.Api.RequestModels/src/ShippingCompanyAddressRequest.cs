/*
 * Shipping company address shaped like AddressRequest but with no validation attributes, so all
 * fields may be omitted and CityId then holds Guid.Empty.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class ShippingCompanyAddressRequest
    {
        public Guid? AddressTypeId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string Neighborhood { get; set; }
        public Guid CityId { get; set; }
        public string ZipCode { get; set; }
    }
}
