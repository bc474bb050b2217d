/*
 * Holds a company id together with its CNPJ, state registration and state acronym.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCompanyValidationRequest
    {
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string StateAcronym { get; set; }
        public Guid Id { get; set; }
    }
}
