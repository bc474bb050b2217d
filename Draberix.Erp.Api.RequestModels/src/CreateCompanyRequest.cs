/*
 * Input for creating a company: plan and extra seats, names and registration numbers,
 * classification ids, key dates, stock settings, tags, sales channels, and a flat address with
 * coordinates. Its attributes require neither Cnpj nor Cpf, so either may be sent alone or both
 * left empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCompanyRequest
    {
        public int? SimplifiedId { get; set; }
        public int? ParentId { get; set; }

        [Required]
        public Guid PlanId { get; set; }
        /// <summary>
        /// AdditionalUsers and AdditionalPos are nullable ints with no range attribute.
        /// </summary>
        public int? AdditionalUsers { get; set; }
        public int? AdditionalPos { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        /// <summary>
        /// Each of these optional names is capped at 255 characters but may be null or empty.
        /// </summary>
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

        public Guid? DefaultPriceTableId { get; set; }
        public DateTime? OpeningDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public string SignAc { get; set; }
        public bool HasStockControl { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public bool HasSetupCompleted { get; set; }

        public Guid? DefaultStockLocationId { get; set; }

        public IEnumerable<Guid> TagIds { get; set; }
        public IEnumerable<Guid> SalesChannelIds { get; set; }

        [Required]
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }

        public string AddressNumber { get; set; }

        public string Neighborhood { get; set; }

        public string CityName { get; set; }

        public string StateAcronym { get; set; }

        public string StateName { get; set; }

        public string CountryAcronym { get; set; }

        public string CountryName { get; set; }
        public string ZipCode { get; set; }

        /// <summary>
        /// Latitude is declared as Double, the same type as double, and like Longitude always holds
        /// a value, zero when unset, so [Required] never fails on it.
        /// </summary>
        [Required]
        public Double Latitude { get; set; }
        [Required]
        public double Longitude { get; set; }
    }
}
