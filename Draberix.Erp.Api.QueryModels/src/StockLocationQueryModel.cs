/*
 * Read-side document for a stock location, with audit and company fields, a name, an active flag
 * and an IsDefault flag. Nothing here ensures that only one location per company is marked
 * default. Extra stored elements are ignored on read.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class StockLocationQueryModel : IQueryModel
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

        public bool IsActive { get; set; }

        public bool IsDefault { get; set; }
    }
}
