/*
 * Holds shipping company data to set on an Nfe. Unlike the issuer and recipient requests, only Id
 * and ShippingCompanyId are [Required], so Name and every address string may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeShippingCompanyRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ShippingCompanyId { get; set; }

        public string Name { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public Guid? ShippingCompanyAddressId { get; set; }
        public Guid? AddressTypeId { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string Neighborhood { get; set; }
        /// <summary>
        /// CityId is a non-nullable Guid even though the address fields around it are optional, so
        /// it always holds a value.
        /// </summary>
        public Guid CityId { get; set; }
        public string ZipCode { get; set; }
    }
}
