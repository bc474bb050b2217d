/*
 * Input for creating a shipping company, holding the same identity, address and contact fields as
 * customers and suppliers but without business type, fiscal regime, birth date or
 * SuframaRegistration.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateShippingCompanyRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid CityId { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public int PersonType { get; set; }
        /// <summary>
        /// None of the four document numbers is required, whatever PersonType holds.
        /// </summary>
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string Rg { get; set; }

        [MaxLength(255)]
        public string TradingName { get; set; }
        public string Notes { get; set; }

        [Required]
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        [Required]
        public string AddressNumber { get; set; }
        [Required]
        public string Neighborhood { get; set; }
        [Required]
        public string ZipCode { get; set; }
        /// <summary>
        /// Email is required and capped at 255 characters, while both phone numbers are optional.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Email { get; set; }
        public string Cellphone { get; set; }
        public string Phone { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
