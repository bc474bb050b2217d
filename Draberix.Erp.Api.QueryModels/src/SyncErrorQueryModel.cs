/*
 * Record of one sync error for a company, with a domain string, the time it occurred, the message
 * and an IsErrorOnUpload flag.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    public class SyncErrorQueryModel
    {
        public Guid Id { get; set; }

        public string Domain { get; set; }

        public DateTime OccurenceDate { get; set; }

        public string ErrorMessage { get; set; }

        public int CompanyId { get; set; }

        public bool IsErrorOnUpload { get; set; }
    }
}
