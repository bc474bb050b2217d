/*
 * Describes a named permission as read from MongoDB, with its domain, access type, company and
 * audit fields, and an active flag.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PermissionQueryModel : IQueryModel
    {
        /// <summary>
        /// Domain and AccessType are free strings and not enums. Comparisons depend on the exact
        /// text that was stored.
        /// </summary>
        public string Domain { get; set; }
        public string AccessType { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
