/*
 * Carries changed values for one supplier. Cpf, Cnpj, Rg, StateRegistration, SuframaRegistration
 * and Notes have no annotations, so any of them may be null and none has a length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSupplierRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid? BusinessTypeId { get; set; }

        public Guid? FiscalRegimeTypeId { get; set; }

        /// <summary>
        /// PersonType is an int with no range rule, so any number passes validation.
        /// </summary>
        [Required]
        public int PersonType { get; set; }

        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string StateRegistration { get; set; }

        public string Rg { get; set; }

        public DateTime? BirthDate { get; set; }

        /// <summary>
        /// TradingName and Name are limited to 255 characters but not required, so either may be
        /// null.
        /// </summary>
        [MaxLength(255)]
        public string TradingName { get; set; }

        [MaxLength(255)]
        public string Name { get; set; }

        public string SuframaRegistration { get; set; }

        public string Notes { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }

    }
}
