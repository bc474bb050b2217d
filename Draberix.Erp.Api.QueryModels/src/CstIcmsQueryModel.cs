/*
 * Stores one CST ICMS entry for a company, with its code, name, observation and active flag. Its
 * tax type is referenced by id with a copied name, and extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;

    [BsonIgnoreExtraElements]
    public class CstIcmsQueryModel : IQueryModel
    {
        /// <summary>
        /// Text copy matching CstTaxTypeId below. This type does not keep the name and the id
        /// consistent.
        /// </summary>
        public string CstTaxTypeName { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public Guid CstTaxTypeId { get; set; }
        public string Observation { get; set; }
        public bool IsActive { get; set; }
    }
}
