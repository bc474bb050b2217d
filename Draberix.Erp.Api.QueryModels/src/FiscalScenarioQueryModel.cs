/*
 * Holds one fiscal scenario as a read model: a name, an entry flag, an active flag, a fiscal
 * operation type, a CST origin, and an origin side and a destination side, each given by a state,
 * a fiscal regime type and a business type. Every reference is kept twice, as a Guid id and as a
 * copied name string, and nothing in this class keeps the two in step, so whatever writes the
 * model must update both.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;

    /// <summary>
    /// Lets the MongoDB driver skip stored elements that have no matching property instead of
    /// failing the read.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class FiscalScenarioQueryModel : IQueryModel
    {
        public string FiscalOperationTypeName { get; set; }
        public string CstOriginCode { get; set; }
        public string CstOriginName { get; set; }
        public string OriginStateName { get; set; }
        public string OriginFiscalRegimeTypeName { get; set; }
        public string OriginBusinessTypeName { get; set; }
        public string DestinationStateName { get; set; }
        public string DestinationFiscalRegimeTypeName { get; set; }
        public string DestinationBusinessTypeName { get; set; }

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

        public string Name { get; set; }
        public bool IsEntry { get; set; }
        public Guid FiscalOperationTypeId { get; set; }
        public Guid CstOriginId { get; set; }
        public Guid OriginStateId { get; set; }
        public Guid OriginFiscalRegimeTypeId { get; set; }
        public Guid OriginBusinessTypeId { get; set; }
        public Guid DestinationStateId { get; set; }
        public Guid DestinationFiscalRegimeTypeId { get; set; }
        public Guid DestinationBusinessTypeId { get; set; }
        public bool IsActive { get; set; }
    }
}
