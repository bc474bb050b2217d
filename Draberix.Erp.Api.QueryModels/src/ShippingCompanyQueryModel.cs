/*
 * Read-side document for a shipping company, with audit fields, the owning company, person and
 * registration fields, and nested contact and address lists. [BsonIgnoreExtraElements] makes the
 * MongoDB driver skip stored elements that have no matching property instead of throwing. Name
 * fields such as ContactTypeName and CityName are stored copies beside their ids, and nothing here
 * keeps them in step.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ShippingCompanyQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// Nullable, unlike CreatedOn, so an unmodified record can carry no modification date. A
        /// CreatedOn missing from the stored document reads back as DateTime.MinValue.
        /// </summary>
        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// Stored as a bare int, and this class attaches no meaning to its values.
        /// </summary>
        public int PersonType { get; set; }

        public string Name { get; set; }

        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string StateRegistration { get; set; }

        public string Rg { get; set; }

        public string TradingName { get; set; }

        public string Notes { get; set; }

        public IEnumerable<ShippingCompanyContact> Contacts { get; set; }

        public IEnumerable<ShippingCompanyAddress> Addresses { get; set; }

        public bool IsActive { get; set; }

        public class ShippingCompanyContact
        {
            public Guid Id { get; set; }

            public Guid ContactTypeId { get; set; }

            public string ContactTypeName { get; set; }

            public string Value { get; set; }
        }

        public class ShippingCompanyAddress
        {
            public Guid Id { get; set; }

            public Guid AddressTypeId { get; set; }

            public string AddressTypeName { get; set; }

            public string AddressLine1 { get; set; }

            public string AddressLine2 { get; set; }

            public string AddressNumber { get; set; }

            public string Neighborhood { get; set; }

            public string CountryCode { get; set; }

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

            /// <summary>
            /// A plain flag on each address; nothing here stops several addresses, or none, from
            /// being marked main.
            /// </summary>
            public bool IsMain { get; set; }
        }
    }
}
