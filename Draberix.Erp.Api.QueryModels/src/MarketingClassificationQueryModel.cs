/*
 * Models one node of a classification tree. RootId, ParentId, Level and Order place the node, and
 * colours and flags sit beside them. HasChild and HasProduct are stored values that nothing here
 * derives, so whatever writes the model must refresh them when children or products change.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    [BsonIgnoreExtraElements]
    public class MarketingClassificationQueryModel : IQueryModel
    {
        #region Additional Classes

        /// <summary>
        /// Links a product note to this classification, with its own required and active flags;
        /// this nested class has no BsonIgnoreExtraElements of its own.
        /// </summary>
        public class MarketingClassificationProductNoteItem
        {
            public Guid Id { get; set; }
            public Guid ProductNoteId { get; set; }
            public string ProductNoteName { get; set; }
            public bool IsRequired { get; set; }
            public bool IsActive { get; set; }
        }
        #endregion

        #region IQueryModel Members

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public IEnumerable<MultiIntegrationQueryModel> MultiIntegration { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion

        public string Name { get; set; }
        public Guid RootId { get; set; }
        /// <summary>
        /// Nullable, unlike RootId, so a node can be stored without a parent.
        /// </summary>
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Depth in the tree; nothing here checks it against the chain of ParentId values.
        /// </summary>
        public int Level { get; set; }
        public int Order { get; set; }
        public string BackgroundColor { get; set; }
        public string TextColor { get; set; }
        public bool ApplyServiceCharge { get; set; }
        public bool IsFavorite { get; set; }
        public bool IsActive { get; set; }
        public bool HasChild { get; set; }
        public bool HasProduct { get; set; }
        public IEnumerable<MarketingClassificationProductNoteItem> ProductNotes { get; set; }
    }
}
