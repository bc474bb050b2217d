/*
 * Read-side document for a supplier, with audit and company fields, identity and registration
 * fields, optional business type and fiscal regime links, and nested contact and address lists.
 * Several ids travel with stored copies of their names, such as FiscalRegimeTypeName and
 * BusinessTypeName. The class keeps no link between an id and its name, so whatever writes the
 * document must update both. [BsonIgnoreExtraElements] lets reads skip stored elements that are
 * not declared here.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class SupplierQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// Both links are nullable; when one is null, the matching name property is a separate
        /// value that this class does not clear.
        /// </summary>
        public Guid? BusinessTypeId { get; set; }

        public Guid? FiscalRegimeTypeId { get; set; }

        public int PersonType { get; set; }

        public string Name { get; set; }

        public string Cpf { get; set; }

        public string Cnpj { get; set; }

        public string StateRegistration { get; set; }

        public string Rg { get; set; }

        /// <summary>
        /// Nullable, so an unknown date stays distinct from DateTime.MinValue, which is what a
        /// missing non-nullable DateTime reads back as.
        /// </summary>
        public DateTime? BirthDate { get; set; }

        public string TradingName { get; set; }

        public string SuframaRegistration { get; set; }

        public string Notes { get; set; }

        public IEnumerable<SupplierContact> Contacts { get; set; }

        public IEnumerable<SupplierAddress> Addresses { get; set; }

        public bool IsActive { get; set; }

        public string FiscalRegimeTypeName { get; set; }

        public string BusinessTypeName { get; set; }

        /// <summary>
        /// Has no id or code counterpart in this class; it is only a stored label.
        /// </summary>
        public string IeIndicatorName { get; set; }

        public string PersonTypeName { get; set; }

        public class SupplierContact
        {
            public Guid Id { get; set; }

            public Guid ContactTypeId { get; set; }

            public string ContactTypeName { get; set; }

            public string Value { get; set; }
        }

        public class SupplierAddress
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
            /// A plain flag; nothing prevents several addresses, or none, from being marked main.
            /// </summary>
            public bool IsMain { get; set; }
        }
    }
}
