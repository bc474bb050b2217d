/*
 * Shipping company identity, contact data and address for an NF-e, with no validation attributes;
 * Address uses ShippingCompanyAddressRequest, so its fields are not required either.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class ShippingCompanyRequest
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public ShippingCompanyAddressRequest Address { get; set; }
    }
}
