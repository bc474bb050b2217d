/*
 * Input for creating a customer of a company, with identity and registration numbers, a city id
 * and address, and contact data. Required string fields fail when null or blank; TradingName and
 * Email are capped at 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCustomerRequest
    {
        [Required]
        public string Name { get; set; }
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        /// <summary>
        /// PersonType and IeIndicator are plain ints with no range check here, so any integer
        /// passes.
        /// </summary>
        [Required]
        public int PersonType { get; set; }
        /// <summary>
        /// Cpf, Cnpj, Rg and StateRegistration are all optional, so nothing here requires any
        /// document number.
        /// </summary>
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string Rg { get; set; }
        [Required]
        public int IeIndicator { get; set; }
        public DateTime? BirthDate { get; set; }
        [MaxLength(255)]
        public string TradingName { get; set; }
        public string SuframaRegistration { get; set; }
        public string Notes { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public Guid CityId { get; set; }
        [Required]
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        [Required]
        public string AddressNumber { get; set; }
        [Required]
        public string Neighborhood { get; set; }
        [Required]
        public string ZipCode { get; set; }
        [Required]
        [MaxLength(255)]
        public string Email { get; set; }
        public string Cellphone { get; set; }
        public string Phone { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
