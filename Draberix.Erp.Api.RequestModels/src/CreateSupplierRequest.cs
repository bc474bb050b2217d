/*
 * Input for creating a supplier; it matches CreateCustomerRequest field for field except that it
 * has no IeIndicator, and the two are separate classes, so a field added to one is not present in
 * the other.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSupplierRequest
    {
        [Required]
        public string Name { get; set; }
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        /// <summary>
        /// PersonType is an unchecked int; whether Cpf or Cnpj applies is not tied to it in this
        /// type.
        /// </summary>
        [Required]
        public int PersonType { get; set; }
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string Rg { get; set; }
        /// <summary>
        /// BirthDate is nullable, so it may be left out for any person type.
        /// </summary>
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
