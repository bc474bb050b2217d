/*
 * Holds one company's settings as read from MongoDB: display and printing flags, the order-check
 * endpoint, the couvert and consumption product references, waitlist messages, fiscal identifiers,
 * and a list of payment mode configurations. Extra stored fields are ignored at the top level
 * only.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class ParameterizationQueryModel : IQueryModel
    {
        /// <summary>
        /// These barcode and name values sit beside the nullable product ids further down. Nothing
        /// here keeps the two in step.
        /// </summary>
        public string ProductCouvertBarCode { get; set; }
        public string ProductCouvertName { get; set; }
        public string ProductConsumptionBarCode { get; set; }
        public string ProductConsumptionName { get; set; }
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public bool IsPosDetailedClosing { get; set; }
        public bool PrintPosItemsSummary { get; set; }
        public bool IsOrderCheckEnabled { get; set; }
        /// <summary>
        /// The URL is a plain string, and nothing here validates or normalises it.
        /// </summary>
        public string OrderCheckApiUrl { get; set; }
        public Guid? ProductCouvertId { get; set; }
        public Guid? ProductConsumptionId { get; set; }
        public string WaitlistCustomerOnQueueCustomMessage { get; set; }
        public string WaitlistCustomerAwaitingArrivalCustomMessage { get; set; }
        public string NfceTaxpayerId { get; set; }
        public string NfceTaxpayerCode { get; set; }
        public IEnumerable<ParameterizationPaymentModeConfig> PaymentModeConfigs { get; set; }

        /// <summary>
        /// This nested class has no BsonIgnoreExtraElements attribute. A stored payment mode
        /// sub-document with an element not mapped here will make deserialization fail.
        /// </summary>
        public class ParameterizationPaymentModeConfig
        {
            public Guid Id { get; set; }
            public Guid PaymentModeId { get; set; }
            public string PaymentModeName { get; set; }
            public string IpAddress { get; set; }
            public string Identifier { get; set; }
        }
    }
}
