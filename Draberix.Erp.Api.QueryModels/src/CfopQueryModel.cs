/*
 * Holds a Cfop record mapped from a MongoDB document, with the same fields as the Cest model plus
 * an IsEntry flag. Both booleans read as false when a document omits them, and fields without a
 * matching property are ignored through BsonIgnoreExtraElements.
 */
using System;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class CfopQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Observation { get; set; }
        public bool IsEntry { get; set; }
        public bool IsActive { get; set; }
    }
}
