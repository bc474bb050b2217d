/*
 * Has the same settings as the create-parameterization request plus the Required Id of the entry
 * to update; the three flags are Required and the remaining strings and Guids are optional.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateParameterizationRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsPosDetailedClosing { get; set; }
        [Required]
        public bool PrintPosItemsSummary { get; set; }
        [Required]
        public bool IsOrderCheckEnabled { get; set; }
        /// <summary>
        /// No attribute constrains these strings, so null or any length passes validation.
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
