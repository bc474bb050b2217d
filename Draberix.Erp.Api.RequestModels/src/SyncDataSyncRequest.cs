/*
 * Names a company with its last sync time and a limit date for a data sync.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncDataSyncRequest
    {
        public int CompanyId { get; set; }
        public DateTime LastSyncedOn { get; set; }
        public DateTime LimitDate { get; set; }
    }
}
