/*
 * Describes a person as read from MongoDB: identity and fiscal fields, type data held in three
 * forms, and lists of documents, contacts and addresses. Each referenced lookup is kept as an id
 * plus a name, so callers can display it without a second query. The class has no logic, and
 * nothing here keeps the paired values consistent with each other.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PersonQueryModel : IQueryModel
    {
        /// <summary>
        /// These names go with the nullable ids GenderId, BusinessTypeId and FiscalRegimeTypeId.
        /// Each one is stored independently of its id.
        /// </summary>
        public string GenderName { get; set; }
        public string BusinessTypeName { get; set; }
        public string FiscalRegimeTypeName { get; set; }
        /// <summary>
        /// Person types appear three ways: here as id and name pairs, in PersonTypes as a string,
        /// and in Types as bare Guids. Nothing here keeps these three in step.
        /// </summary>
        public IEnumerable<PersonTypeItem> TypeList { get; set; }
        public string PersonTypes { get; set; }
        /// <summary>
        /// Whichever value this flag holds, the fields for both kinds of person stay nullable or
        /// optional, so either set may be empty.
        /// </summary>
        public bool IsPhysicalPerson { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string Observation { get; set; }
        /// <summary>
        /// BirthDate is null when no date is stored.
        /// </summary>
        public DateTime? BirthDate { get; set; }
        public Guid? GenderId { get; set; }
        public string BusinessName { get; set; }
        public Guid? BusinessTypeId { get; set; }
        public Guid? FiscalRegimeTypeId { get; set; }
        public bool IsActive { get; set; }
        public IEnumerable<Guid> Types { get; set; }
        public IEnumerable<PersonDocument> Documents { get; set; }
        public IEnumerable<PersonContact> Contacts { get; set; }
        public IEnumerable<PersonAddress> Addresses { get; set; }

        /// <summary>
        /// The nested classes have no BsonIgnoreExtraElements attribute. An unmapped element in a
        /// stored type, document, contact or address sub-document makes deserialization fail.
        /// </summary>
        public class PersonTypeItem
        {
            public Guid Id { get; set; }
            public string Name { get; set; }
        }

        public class PersonDocument
        {
            public Guid Id { get; set; }
            public Guid DocumentTypeId { get; set; }
            public string DocumentTypeName { get; set; }
            /// <summary>
            /// The value is kept as raw text, whatever its DocumentTypeId, and nothing here
            /// validates its format.
            /// </summary>
            public string Value { get; set; }
        }

        public class PersonContact
        {
            public Guid Id { get; set; }
            public Guid ContactTypeId { get; set; }
            public string ContactTypeName { get; set; }
            public string Value { get; set; }
        }

        public class PersonAddress
        {
            public Guid Id { get; set; }
            public Guid AddressTypeId { get; set; }
            public string AddressTypeName { get; set; }
            public string AddressLine1 { get; set; }
            public string AddressLine2 { get; set; }
            public string Neighborhood { get; set; }
            /// <summary>
            /// CountryCode sits alongside CountryId and CountryName. The city and state fields
            /// follow the same pattern, with each location stored as an id, codes and names.
            /// </summary>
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
            /// Nothing here limits IsMain to a single address. A consumer that picks one should
            /// decide what happens when none or several are marked.
            /// </summary>
            public bool IsMain { get; set; }
        }
    }
}
