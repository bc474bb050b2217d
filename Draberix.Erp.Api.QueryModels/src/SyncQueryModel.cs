/*
 * Per-company sync settings and state: global switches, an int UploadType, and a list of Entity
 * entries. Each entry tracks one named entity's Start, Target, optional End and extra Targets,
 * along with its own flags. It holds values only, and no property is derived from another.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    public class SyncQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public IEnumerable<Entity> Entities { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsDebugMode { get; set; }

        public bool UploadOnlySalesData { get; set; }

        public int UploadType { get; set; }

        public bool NeedsRestart { get; set; }

        public bool HasDivergentValues { get; set; }

        public class Entity
        {
            public string Name { get; set; }

            public DateTime Start { get; set; }

            public DateTime Target { get; set; }

            /// <summary>
            /// Nullable, unlike Start and Target, so an entry can carry no End.
            /// </summary>
            public DateTime? End { get; set; }

            public IEnumerable<DateTime> Targets { get; set; }

            public bool IsUpdating { get; set; }

            public bool IsEnabled { get; set; }

            public bool IsFullUpload { get; set; }
        }
    }
}
