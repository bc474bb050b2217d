/*
 * Read-side document for a solicitation type, with the standard audit and company fields plus a
 * name and an active flag. [BsonIgnoreExtraElements] makes reads tolerate stored elements that
 * this class does not declare.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class SolicitationTypeQueryModel : IQueryModel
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

        public bool IsActive { get; set; }
    }
}
