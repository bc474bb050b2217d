/*
 * Holds one geocoded address: its text and the resolved latitude and longitude as non-nullable
 * doubles, so an unset coordinate reads as 0.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class AddressGeocodeQueryModel
    {
        public Guid Id { get; set; }

        public string Address { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
