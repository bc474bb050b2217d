/*
 * Holds the issuer data to set on an Nfe: the IssuerId, a name, optional registration and contact
 * strings, and an address whose line, number, neighborhood, city and zip code are required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeIssuerRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid IssuerId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Cnpj and Cpf are both optional, and nothing here requires one of them or checks their
        /// format.
        /// </summary>
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public Guid? IssuerAddressId { get; set; }
        public Guid? AddressTypeId { get; set; }

        [Required]
        public string AddressLine1 { get; set; }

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
