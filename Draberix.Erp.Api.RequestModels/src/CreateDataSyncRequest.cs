/*
 * Input for creating a data sync for one company.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateDataSyncRequest
    {
        /// <summary>
        /// Nullable, so it stays null when no limit date is given.
        /// </summary>
        public DateTime? LimitDate { get; set; }
        [Required]
        public int CompanyId { get; set; }
    }
}
