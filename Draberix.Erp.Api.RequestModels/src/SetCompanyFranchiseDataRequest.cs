/*
 * Sets royalty and marketing-fund figures in a company's franchise data.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetCompanyFranchiseDataRequest
    {
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Each of these six values is nullable and has no attribute, so null means "not given".
        /// Neither due day is limited to a calendar range.
        /// </summary>
        public double? RoyaltiesTaxValue { get; set; }
        public double? RoyaltiesPercentage { get; set; }
        public int? RoyaltiesDueDay { get; set; }
        public double? FundMarketingValue { get; set; }
        public double? FundMarketingPercentage { get; set; }
        public int? FundMarketingDueDay { get; set; }
        [Required]
        public int CompanyId { get; set; }
    }
}
