/*
 * Issuer identity, registrations, contact data and address sent with an NF-e; only Id and Name are
 * marked required, and Name must hold non-whitespace text.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class IssuerRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Cnpj and Cpf are both optional, so either or both may be null.
        /// </summary>
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public AddressRequest Address { get; set; }
    }
}
