/*
 * Describes a sync job for a company: its name, its start and target times, an optional end time,
 * flags for updating, enabled, restart and sales-only upload, a numeric upload type and a list of
 * per-entity entries.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime Target { get; set; }
        public DateTime? End { get; set; }
        public bool IsUpdating { get; set; }
        public bool IsEnabled { get; set; }
        public bool NeedsRestart { get; set; }
        public bool UploadOnlySalesData { get; set; }
        public int UploadType { get; set; }
        public List<Entity> Entities { get; set; }
        /// <summary>
        /// Each entry follows one named entity with its own times and flags; List&lt;Entity&gt;
        /// above binds to this nested type, not to the empty Entity declared in the namespace.
        /// </summary>
        public class Entity
        {
            public string Name { get; set; }
            public DateTime Start { get; set; }
            public DateTime Target { get; set; }
            public DateTime? End { get; set; }
            public bool IsUpdating { get; set; }
            public bool IsEnabled { get; set; }
            public bool IsFullUpload { get; set; }
        }
    }
}
