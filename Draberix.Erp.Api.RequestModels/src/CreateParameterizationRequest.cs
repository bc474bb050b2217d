/*
 * Holds the settings for creating a parameterization for CompanyId: three Required flags, plus
 * optional strings and nullable product Guids that may be left null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateParameterizationRequest
    {
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsPosDetailedClosing { get; set; }
        [Required]
        public bool PrintPosItemsSummary { get; set; }
        [Required]
        public bool IsOrderCheckEnabled { get; set; }
        /// <summary>
        /// No attribute constrains it, so null or any length passes validation.
        /// </summary>
        public string OrderCheckApiUrl { get; set; }
        public Guid? ProductCouvertId { get; set; }
        public Guid? ProductConsumptionId { get; set; }
        public string WaitlistCustomerOnQueueCustomMessage { get; set; }
        public string WaitlistCustomerAwaitingArrivalCustomMessage { get; set; }
        public string NfceTaxpayerId { get; set; }
        public string NfceTaxpayerCode { get; set; }
    }
}
