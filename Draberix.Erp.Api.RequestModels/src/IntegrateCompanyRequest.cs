/*
 * Input for creating a company through integration: plan, names and registration, tax regime and
 * business type, state, a flat address and contact data, plus an external integration id. Compared
 * with CreateCompanyRequest it requires TaxRegimeId, StateId, Email and the city, state and
 * country names, and it carries no coordinates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class IntegrateCompanyRequest
    {

        /// <summary>
        /// Id Plano 
        /// </summary>
        [Required]
        public Guid PlanId { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// Neither Cnpj nor Cpf is required, and MunicipalRegistration has no length cap here.
        /// </summary>
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        [MaxLength(255)]
        public string TradingName { get; set; }
        public string MunicipalRegistration { get; set; }
        [Required]
        public Guid TaxRegimeId { get; set; }
        [Required]
        public Guid BusinessTypeId { get; set; }
        [Required]
        public Guid StateId { get; set; }
        [Required]
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string Neighborhood { get; set; }
        [Required]
        public string CityName { get; set; }
        [Required]
        public string StateAcronym { get; set; }
        [Required]
        public string StateName { get; set; }
        [Required]
        public string CountryAcronym { get; set; }
        [Required]
        public string CountryName { get; set; }
        public string ZipCode { get; set; }
        [Required]
        public string Email { get; set; }
        /// <summary>
        /// Both phone numbers are optional free-form strings.
        /// </summary>
        public string PhoneNumber { get; set; }
        public string CellphoneNumber { get; set; }

        // external ids
        public string IntegrationId { get; set; }
    }
}
