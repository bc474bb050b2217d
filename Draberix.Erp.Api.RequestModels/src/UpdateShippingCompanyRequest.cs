/*
 * Carries replacement identity and registration data for the shipping company with Id: names,
 * person type, document numbers, notes, company and active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateShippingCompanyRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [MaxLength(255)]
        public string TradingName { get; set; }

        [Required]
        public int PersonType { get; set; }

        /// <summary>
        /// Cpf, Cnpj, StateRegistration and Rg are all optional with no length limit, and no check
        /// here compares them with PersonType.
        /// </summary>
        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string StateRegistration { get; set; }

        public string Rg { get; set; }

        [MaxLength(255)]
        public string Notes { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
