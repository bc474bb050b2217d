/*
 * Payload for setting a product's per-company status. Id and CompanyId identify the product and
 * the requesting company, and Companies holds one entry per target company with its enabled and
 * sale flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class SetProductCompanyStatusRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// Required only rejects null here, so an empty sequence passes.
        /// </summary>
        [Required]
        public IEnumerable<SetProductCompanyStatusItemRequest> Companies { get; set; }
    }

    /// <summary>
    /// IsEnabled and AllowSale are non-nullable bools, so they arrive as false when omitted.
    /// </summary>
    public class SetProductCompanyStatusItemRequest
    {
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsEnabled { get; set; }
        [Required]
        public bool AllowSale { get; set; }
    }
}
