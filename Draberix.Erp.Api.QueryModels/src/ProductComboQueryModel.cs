/*
 * Describes a product combo as read from MongoDB. It holds the combo product's id and name, the
 * companies it is allowed for, and an ordered set of steps that each list selectable items. Nested
 * steps and items have no BsonIgnoreExtraElements attribute, so their stored sub-documents must
 * match these properties.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ProductComboQueryModel : IQueryModel
    {
        public string ProductName { get; set; }
        /// <summary>
        /// This is a list of company ids, kept separately from the owning CompanyId. Nothing here
        /// requires CompanyId to appear in the list.
        /// </summary>
        public IEnumerable<int> AllowedCompanies { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid ProductId { get; set; }
        public IEnumerable<ProductComboStep> Steps { get; set; }

        public class ProductComboStep
        {
            public Guid Id { get; set; }
            /// <summary>
            /// Position is an int for ordering steps. Nothing here sorts the steps by it or keeps
            /// the values unique.
            /// </summary>
            public int Position { get; set; }
            public string Name { get; set; }
            /// <summary>
            /// The quantity and value limits are doubles, and nothing here checks that each minimum
            /// is no greater than its maximum.
            /// </summary>
            public double MinQuantity { get; set; }
            public double MaxQuantity { get; set; }
            public double MinValue { get; set; }
            public double MaxValue { get; set; }
            public bool CanRepeatSameItem { get; set; }
            public bool IsFractionItems { get; set; }
            /// <summary>
            /// This is a nullable int whose values are not given any meaning here, and it is null
            /// when not stored.
            /// </summary>
            public int? ValueCalculationType { get; set; }
            public IEnumerable<ProductComboStepItem> Items { get; set; }
        }

        public class ProductComboStepItem
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public string ProductName { get; set; }
            public string MainBarcode { get; set; }
            /// <summary>
            /// SellPrice is stored per step item and is a binary double, so sums over it can carry
            /// rounding error.
            /// </summary>
            public double SellPrice { get; set; }
        }
    }
}
