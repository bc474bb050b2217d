/*
 * Read-side document for one stock movement: audit and company fields, the product and quantity,
 * an int MovementType, category and location ids, a free-text observation and an IsManual flag. It
 * keeps only ids, with no display names. [BsonIgnoreExtraElements] lets reads skip stored elements
 * that are not declared here.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class StockMovementQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public Guid ProductId { get; set; }

        public double Quantity { get; set; }

        public int MovementType { get; set; }

        public Guid StockMovementCategoryId { get; set; }

        public Guid StockLocationId { get; set; }

        public string Observation { get; set; }

        public bool IsManual { get; set; }
    }
}
