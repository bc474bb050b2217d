/*
 * Carries the fields for updating a company: its identity and plan, registration numbers, names,
 * linked lookup ids, key dates, status flags, a default stock location, its state, tags and sales
 * channels. Validation attributes mark which fields must be present and cap most text fields at
 * 255 characters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCompanyRequest
    {
        [Required]
        public Guid Id { get; set; }
        public int SimplifiedId { get; set; }
        public int? ParentId { get; set; }
        [Required]
        public Guid PlanId { get; set; }
        public int? AdditionalUsers { get; set; }
        public int? AdditionalPos { get; set; }
        /// <summary>
        /// Required rejects null, empty and whitespace-only names, and longer names fail the
        /// 255-character limit.
        /// </summary>
        [MaxLength(255)]
        [Required]
        public string Name { get; set; }
        /// <summary>
        /// Cnpj, Cpf and SignAc carry no length or format attribute here.
        /// </summary>
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        [MaxLength(255)]
        public string TradingName { get; set; }
        [MaxLength(255)]
        public string LegalName { get; set; }
        [MaxLength(255)]
        public string OwnerName { get; set; }
        [MaxLength(255)]
        public string StateRegistration { get; set; }
        [MaxLength(255)]
        public string MunicipalRegistration { get; set; }
        public Guid? BusinessLineId { get; set; }
        public Guid? CompanyLocationTypeId { get; set; }
        public Guid? TaxRegimeId { get; set; }
        [Required]
        public Guid BusinessTypeId { get; set; }
        [Required]
        public Guid DefaultPriceTableId { get; set; }
        /// <summary>
        /// All three dates are nullable, so each of them may be left unset.
        /// </summary>
        public DateTime? OpeningDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string SignAc { get; set; }
        public bool HasStockControl { get; set; }
        [Required]
        public bool IsActive { get; set; }
        [Required]
        public bool HasSetupCompleted { get; set; }
        /// <summary>
        /// Nullable, unlike StateId, so a company may have no default stock location.
        /// </summary>
        public Guid? DefaultStockLocationId { get; set; }
        [Required]
        public Guid StateId { get; set; }
        /// <summary>
        /// Neither collection is initialized here, so each is null when it is not sent.
        /// </summary>
        public IEnumerable<Guid> TagIds { get; set; }
        public IEnumerable<Guid> SalesChannelIds { get; set; }
    }
}
