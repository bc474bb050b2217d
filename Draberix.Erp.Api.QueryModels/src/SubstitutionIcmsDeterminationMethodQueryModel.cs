/*
 * Read-side lookup document pairing an int Code with a Name, plus audit and company fields and an
 * active flag. TaxGroupQueryModel holds a SubstitutionIcmsDeterminationMethodId along with copies
 * of a matching Code and Name. Extra stored elements are ignored on read.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class SubstitutionIcmsDeterminationMethodQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public int Code { get; set; }

        public string Name { get; set; }

        public bool IsActive { get; set; }
    }
}
