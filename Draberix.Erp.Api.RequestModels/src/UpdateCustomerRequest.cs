/*
 * Input for updating a customer by Id, including its personal or company document fields and its
 * company ownership.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCustomerRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        /// <summary>
        /// A plain int with no range attribute, so any value, including 0, passes. Nothing here
        /// ties it to whether Cpf or Cnpj is filled.
        /// </summary>
        [Required]
        public int PersonType { get; set; }
        /// <summary>
        /// These document fields are optional strings with no length or format checks; null passes.
        /// </summary>
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string Rg { get; set; }
        [Required]
        public int IeIndicator { get; set; }
        public DateTime? BirthDate { get; set; }
        /// <summary>
        /// Both names are optional: null passes, and only text longer than 255 characters fails.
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
