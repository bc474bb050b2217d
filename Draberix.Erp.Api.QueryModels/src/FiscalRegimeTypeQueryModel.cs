/*
 * Stores one fiscal regime type for a company with its code, name, full name, active flag and an
 * optional tax regime reference. Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class FiscalRegimeTypeQueryModel : IQueryModel
    {
        /// <summary>
        /// Paired with the nullable TaxRegimeId below. This name string can be present even when
        /// the id is null.
        /// </summary>
        public string TaxRegimeName { get; set; }

        /// <summary>
        /// Stored as its own field and not composed here from Code or Name.
        /// </summary>
        public string FullName { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public Guid? TaxRegimeId { get; set; }
        /// <summary>
        /// A plain int, so a document without it reads as 0.
        /// </summary>
        public int Code { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
