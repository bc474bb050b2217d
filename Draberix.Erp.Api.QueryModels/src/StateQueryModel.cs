/*
 * Read-side document for a state: audit and company fields, its code, acronym and name, and the
 * ids and copied names of its country and region. It tolerates extra stored elements through
 * [BsonIgnoreExtraElements].
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class StateQueryModel : IQueryModel
    {
        public Guid Id { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? LastModifiedOn { get; set; }

        public string LastModifiedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string IntegrationId { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public Guid CountryId { get; set; }

        /// <summary>
        /// Nullable, so a state may have no region. RegionName is a separate stored copy that this
        /// class does not clear.
        /// </summary>
        public Guid? RegionId { get; set; }

        public string Code { get; set; }

        public string Acronym { get; set; }

        public string Name { get; set; }

        public bool IsActive { get; set; }

        public string CountryCode { get; set; }

        public string CountryName { get; set; }

        public string RegionName { get; set; }
    }
}
