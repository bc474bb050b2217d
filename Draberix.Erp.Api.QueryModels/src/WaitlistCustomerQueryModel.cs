/*
 * Read-side document for one waitlist entry: audit and company fields, contact details, party head
 * count, an observation, a priority flag, and an int StatusCode with its stored StatusName. Two
 * nullable timestamps record when a message was sent and when the entry finished, and both stay
 * null until set. Extra stored elements are skipped on read.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class WaitlistCustomerQueryModel : IQueryModel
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

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public string PagerNumber { get; set; }

        public int HeadCount { get; set; }

        public string Observation { get; set; }

        public int StatusCode { get; set; }

        public DateTime? MessageSentOn { get; set; }

        public DateTime? FinishedOn { get; set; }

        public bool IsPriority { get; set; }

        public string StatusName { get; set; }
    }
}
