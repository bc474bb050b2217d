/*
 * Stores one detail entry under a fiscal operation type, with its name, an entry flag and an
 * active flag, plus the parent's id and copied name. Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class FiscalOperationTypeDetailQueryModel : IQueryModel
    {
        /// <summary>
        /// Text copy matching FiscalOperationTypeId below. The two are not kept in step by this
        /// type.
        /// </summary>
        public string FiscalOperationTypeName { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid FiscalOperationTypeId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A single entry flag, where the operation type model holds separate entry and exit flags.
        /// </summary>
        public bool IsEntry { get; set; }
        public bool IsActive { get; set; }
    }
}
