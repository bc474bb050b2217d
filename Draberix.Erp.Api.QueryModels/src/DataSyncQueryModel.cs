/*
 * Stores a company's data sync state: a limit date and one entry per device recording when it
 * synced and whether that sync succeeded. Extra stored elements are ignored on read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class DataSyncQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Non-nullable, so an absent value reads as DateTime.MinValue.
        /// </summary>
        public DateTime LimitDate { get; set; }

        /// <summary>
        /// No overall success flag is stored, so an aggregate status means scanning this list. It
        /// is null when missing.
        /// </summary>
        public IEnumerable<DataSyncDevice> Devices { get; set; }

        public class DataSyncDevice
        {
            public Guid Id { get; set; }
            public string DeviceId { get; set; }
            public string DeviceName { get; set; }
            public DateTime SyncedOn { get; set; }
            public bool IsSuccessful { get; set; }
        }
    }
}
