/*
 * Describes a named price table as read from MongoDB, with company, audit fields and two flags.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PriceTableQueryModel : IQueryModel
    {
        /// <summary>
        /// Nothing here limits IsDefault to one table per company. A consumer picking the default
        /// must handle finding none or several.
        /// </summary>
        public bool IsDefault { get; set; }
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
