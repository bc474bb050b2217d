/*
 * Stores one fiscal operation type for a company with its name, direction flags and active flag.
 * Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class FiscalOperationTypeQueryModel : IQueryModel
    {
        /// <summary>
        /// Two independent booleans. Both can be true or both false, since nothing here makes them
        /// exclusive.
        /// </summary>
        public bool IsEntry { get; set; }
        public bool IsExit { get; set; }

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
