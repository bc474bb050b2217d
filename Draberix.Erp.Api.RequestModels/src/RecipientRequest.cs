/*
 * Recipient identity, registrations, contact data and address for an NF-e; Id, Name and
 * IeIndicator are required, but only Name has its content checked, because a Guid or int passes at
 * its default.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RecipientRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }

        [Required]
        public int IeIndicator { get; set; }
        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public AddressRequest Address { get; set; }
    }
}
