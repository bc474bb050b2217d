/*
 * Input for editing a company address. Unlike the customer address requests, it gives the city,
 * state and country as names and acronyms, plus optional coordinates, instead of a CityId.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditCompanyAddressRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid CompanyAddressId { get; set; }
        [Required]
        public Guid AddressTypeId { get; set; }
        [Required]
        public string AddressLine1 { get; set; }
        /// <summary>
        /// None of these strings has a length limit or a required check, so null passes for each.
        /// </summary>
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string Neighborhood { get; set; }
        public string CityName { get; set; }
        public string StateAcronym { get; set; }
        public string StateName { get; set; }
        public string CountryAcronym { get; set; }
        public string CountryName { get; set; }
        public string ZipCode { get; set; }
        /// <summary>
        /// Null when no coordinates are given. There is no range check on either value.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        [Required]
        public bool IsMain { get; set; }
    }
}
