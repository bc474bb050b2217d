/*
 * Describes one customer of a company, covering person type, registration numbers, fiscal regime,
 * business type, birth date and notes, with nested contact and address lists. Coded choices such
 * as PersonType and IeIndicator are ints, each paired with a name string near the top.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class CustomerQueryModel : IQueryModel
    {
        /// <summary>
        /// The nested classes lack the outer BsonIgnoreExtraElements attribute, so an unknown
        /// element inside a stored contact or address makes the read throw.
        /// </summary>
        public class CustomerContact
        {
            public Guid Id { get; set; }
            public Guid ContactTypeId { get; set; }
            public string ContactTypeName { get; set; }
            public string Value { get; set; }
        }

        public class CustomerAddress
        {
            public Guid Id { get; set; }
            public Guid AddressTypeId { get; set; }
            public string AddressTypeName { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string AddressNumber { get; set; }
            public string Neighborhood { get; set; }

            // City
            public string CountryCode { get; set; }
            /// <summary>
            /// These ids are plain Guids here, unlike the nullable ones on company addresses. An
            /// address stored without them reads Guid.Empty.
            /// </summary>
            public Guid CityId { get; set; }
            public string CityCode { get; set; }
            public string CityName { get; set; }
            public Guid StateId { get; set; }
            public string StateCode { get; set; }
            public string StateAcronym { get; set; }
            public string StateName { get; set; }
            public Guid CountryId { get; set; }
            public string CountryName { get; set; }

            public string ZipCode { get; set; }
            public bool IsMain { get; set; }
        }

        /// <summary>
        /// Name strings that pair with the ids and int codes declared below. Each pair is stored
        /// independently.
        /// </summary>
        public string FiscalRegimeTypeName { get; set; }
        public string BusinessTypeName { get; set; }
        public string IeIndicatorName { get; set; }
        public string PersonTypeName { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Nullable, so a customer without a business type or fiscal regime keeps null rather than
        /// Guid.Empty.
        /// </summary>
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        /// <summary>
        /// A plain int, so a document without it reads as 0.
        /// </summary>
        public int PersonType { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Cpf and Cnpj are both present as fields. No field here selects which one applies.
        /// </summary>
        public string Cpf { get; set; }
        public string Cnpj { get; set; }
        public string StateRegistration { get; set; }
        public string Rg { get; set; }
        /// <summary>
        /// A plain int that defaults to 0 when absent, paired with IeIndicatorName above.
        /// </summary>
        public int IeIndicator { get; set; }
        public DateTime? BirthDate { get; set; }
        public string TradingName { get; set; }
        public string SuframaRegistration { get; set; }
        public string Notes { get; set; }


        /// <summary>
        /// Both lists are null, not empty, when missing from the stored document.
        /// </summary>
        public IEnumerable<CustomerContact> Contacts { get; set; }
        public IEnumerable<CustomerAddress> Addresses { get; set; }

        /// <summary>
        /// Defaults to false when the stored document lacks it.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
