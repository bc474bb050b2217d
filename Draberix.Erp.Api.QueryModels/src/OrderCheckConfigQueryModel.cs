/*
 * Configures a numbered range of order checks from StartNumber to EndNumber, with optional limit,
 * couvert and consumption values, a group-check flag and a list of codes marked inactive.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using System.Collections.Generic;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    [BsonIgnoreExtraElements]
    public class OrderCheckConfigQueryModel : IQueryModel
    {
        #region IQueryModel Members

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        #endregion
        public string OrderCheckType { get; set; }
        /// <summary>
        /// Nothing here checks that StartNumber is at most EndNumber, or that InactiveCodes lie
        /// within the range.
        /// </summary>
        public int StartNumber { get; set; }
        public int EndNumber { get; set; }
        /// <summary>
        /// Null means no value was set, which is distinct from zero.
        /// </summary>
        public double? LimitValue { get; set; }
        public double? CouvertValue { get; set; }
        public double? ConsumptionValue { get; set; }
        public bool IsGroupCheck { get; set; }
        public bool IsActive { get; set; }
        public IEnumerable<int> InactiveCodes { get; set; }
    }
}
