/*
 * Flat view of a manual stock movement that pairs each referenced id with a stored display name:
 * product, movement type, category and location. Unlike StockMovementQueryModel, it has no
 * [BsonIgnoreExtraElements] attribute and does not implement IQueryModel.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    public class StockMovementManualQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public string ProductName { get; set; }

        public Guid ProductId { get; set; }

        public double Quantity { get; set; }

        public string MovementTypeName { get; set; }

        public int MovementType { get; set; }

        public string StockMovementCategoryName { get; set; }

        /// <summary>
        /// The category id is named MovementCategoryId here but StockMovementCategoryId in
        /// StockMovementQueryModel, so any mapping between the two must name both.
        /// </summary>
        public Guid MovementCategoryId { get; set; }

        public string StockLocationName { get; set; }

        public Guid StockLocationId { get; set; }

        public string Observation { get; set; }
    }
}
