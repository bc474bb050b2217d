/*
 * Describes a company as read from storage, with nested contact, address, tag and sales channel
 * lists. Unlike most models here, it does not implement IQueryModel and has no CompanyId. It is
 * identified by a Guid Id and an int SimplifiedId, with an int? ParentId. Related names, fiscal
 * and system settings, and royalty and marketing fund terms are flat fields on the same object.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class CompanyQueryModel
    {
        /// <summary>
        /// The attribute is set again here because the driver applies it per class map. The outer
        /// class's attribute does not cover nested documents.
        /// </summary>
        [BsonIgnoreExtraElements]
        public class CompanyContact
        {
            public Guid Id { get; set; }
            public Guid ContactTypeId { get; set; }
            public string ContactTypeName { get; set; }
            public string Value { get; set; }
        }

        [BsonIgnoreExtraElements]
        public class CompanyAddress
        {
            public Guid Id { get; set; }
            public Guid AddressTypeId { get; set; }
            public string AddressTypeName { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string AddressNumber { get; set; }
            public string Neighborhood { get; set; }

            /// <summary>
            /// City, state and country ids are nullable here, so an address can be stored without
            /// them. The customer address model makes the same ids required Guids.
            /// </summary>
            public Guid? CityId { get; set; }
            public string CityCode { get; set; }
            public string CityName { get; set; }

            public Guid? StateId { get; set; }
            public string StateCode { get; set; }
            public string StateAcronym { get; set; }
            public string StateName { get; set; }

            public Guid? CountryId { get; set; }
            public string CountryAcronym { get; set; }
            public string CountryName { get; set; }
            public string CountryCode { get; set; }

            public string ZipCode { get; set; }
            /// <summary>
            /// Nullable, so an address without coordinates stays null and is not read as the point
            /// 0,0.
            /// </summary>
            public double? Latitude { get; set; }
            public double? Longitude { get; set; }

            /// <summary>
            /// A per-address flag. The Addresses list does not limit how many entries set it.
            /// </summary>
            public bool IsMain { get; set; }
        }

        /// <summary>
        /// This class and CompanySalesChannelItem carry no BsonIgnoreExtraElements attribute. A
        /// stored tag or sales channel entry with an element not listed here makes deserialization
        /// throw.
        /// </summary>
        public class CompanyTagItem
        {
            public Guid Id { get; set; }
            public string Tag { get; set; }
        }

        public class CompanySalesChannelItem
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// DocumentNumber is stored apart from Cnpj and Cpf below, and no code here derives one
        /// from another.
        /// </summary>
        public bool IsPhysicalPerson { get; set; }
        public string DocumentNumber { get; set; }

        #region * Join

        public string BusinessLineName { get; set; }
        public string CompanyLocationTypeName { get; set; }
        /// <summary>
        /// TaxRegimeCode is a plain int while TaxRegimeId is nullable, so a company with no regime
        /// id still reads a code of 0.
        /// </summary>
        public int TaxRegimeCode { get; set; }
        public string TaxRegimeName { get; set; }
        public string BusinessTypeName { get; set; }
        public string DefaultPriceTableName { get; set; }
        public string RegionName { get; set; }
        public string DefaultStockLocationName { get; set; }

        public string ParentName { get; set; }
        public string PlanName { get; set; }

        #endregion

        #region * Auxiliary

        /// <summary>
        /// Stored flags, not computed here from ParentId or any point of sale data.
        /// </summary>
        public bool HasChildren { get; set; }
        public bool HasActivePos { get; set; }

        /// <summary>
        /// Held separately from the state fields on each address and from StateId below, so these
        /// values can differ from them.
        /// </summary>
        public string StateName { get; set; }
        public string StateAcronym { get; set; }
        public IEnumerable<CompanyTagItem> Tags { get; set; }
        public IEnumerable<CompanySalesChannelItem> SalesChannels { get; set; }

        #endregion

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }

        public string Name { get; set; }
        public string Cnpj { get; set; }
        public string Cpf { get; set; }
        public int SimplifiedId { get; set; }
        /// <summary>
        /// An int? like the count fields below, while Id is a Guid. ParentName above holds the
        /// matching text.
        /// </summary>
        public int? ParentId { get; set; }
        public Guid PlanId { get; set; }
        public int? AdditionalUsers { get; set; }
        public int? AdditionalPos { get; set; }

        #region * Contacts

        public string TradingName { get; set; }
        public string LegalName { get; set; }
        public string OwnerName { get; set; }
        public string StateRegistration { get; set; }
        public string MunicipalRegistration { get; set; }

        #endregion

        #region * FiscalConfig

        public Guid? BusinessLineId { get; set; }
        public Guid? CompanyLocationTypeId { get; set; }
        public Guid? TaxRegimeId { get; set; }
        /// <summary>
        /// Unlike the nullable fiscal ids above, these two are plain Guids and read as Guid.Empty
        /// when the stored document lacks them.
        /// </summary>
        public Guid BusinessTypeId { get; set; }
        public Guid DefaultPriceTableId { get; set; }

        #endregion

        #region * MetaData

        public DateTime? OpeningDate { get; set; }
        public DateTime? ClosingDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool? HasDigitalCertificate { get; set; }
        public bool HasLogo { get; set; }
        public string DigitalCertificatePassword { get; set; }
        public string DigitalCertificateFriendlyName { get; set; }
        public DateTime? DigitalCertificateExpirationDate { get; set; }
        public string SignAc { get; set; }

        #endregion

        #region * Royalties

        /// <summary>
        /// The fixed value and the percentage are both nullable, and this type does not choose
        /// between them or require either one.
        /// </summary>
        public double? RoyaltiesTaxValue { get; set; }
        public double? RoyaltiesPercentage { get; set; }
        public int? RoyaltiesDueDay { get; set; }

        #endregion

        #region * FundMarketing

        /// <summary>
        /// Same shape as the royalty fields. Each of the three stays null independently when
        /// absent.
        /// </summary>
        public double? FundMarketingValue { get; set; }
        public double? FundMarketingPercentage { get; set; }
        public int? FundMarketingDueDay { get; set; }

        #endregion

        #region * SystemConfig

        public bool HasStockControl { get; set; }
        public bool IsActive { get; set; }
        public bool HasSetupCompleted { get; set; }
        public Guid? DefaultStockLocationId { get; set; }

        #endregion

        #region * Address

        /// <summary>
        /// StateId is required and reads as Guid.Empty if missing, while RegionId stays null.
        /// </summary>
        public Guid StateId { get; set; }
        public Guid? RegionId { get; set; }

        #endregion
        
        /// <summary>
        /// Both lists are null, not empty, when the stored document lacks them.
        /// </summary>
        public IEnumerable<CompanyContact> Contacts { get; set; }
        public IEnumerable<CompanyAddress> Addresses { get; set; }
    }
}
