/*
 * Read-side document for a stock movement category, with audit and company fields, a name, an
 * active flag and a ShowInManualMovement flag. Unknown stored elements are skipped on read through
 * [BsonIgnoreExtraElements].
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class StockMovementCategoryQueryModel : IQueryModel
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

        public bool ShowInManualMovement { get; set; }

        public bool IsActive { get; set; }
    }
}
