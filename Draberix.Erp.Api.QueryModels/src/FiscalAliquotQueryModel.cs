/*
 * Stores one fiscal aliquot for a company: its name, numeric value, type code with copied type
 * name, and an active flag. Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class FiscalAliquotQueryModel : IQueryModel
    {
        public string AliquotTypeName { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A plain double that reads as 0 when absent. The int AliquotTypeCode likewise defaults to
        /// 0 and is paired with AliquotTypeName above.
        /// </summary>
        public double Value { get; set; }
        public int AliquotTypeCode { get; set; }
        public bool IsActive { get; set; }
    }
}
