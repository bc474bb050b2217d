/*
 * Full payload for updating an existing NF-e, shaped like CreateCompleteNfeRequest plus the record
 * Id, an optional NfeIntegrationId, AccessKey and StatusCode. As in the create request, [Required]
 * on int, bool, Guid and DateTime fields never fails, because these types cannot be null, and the
 * nested sections and collections carry no attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCompleteNfeRequest
    {
        /// <summary>
        /// Id has no [Required], so an update that leaves it out holds Guid.Empty.
        /// </summary>
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        public Guid? NfeIntegrationId { get; set; }
        public string AccessKey { get; set; }
        /// <summary>
        /// StatusCode is a plain int with no attribute; an omitted value reads as 0.
        /// </summary>
        public int StatusCode { get; set; }

        [Required]
        public Guid FiscalDocumentSeriesId { get; set; }

        [Required]
        public int FiscalDocumentSeries { get; set; }

        [Required]
        public int FiscalDocumentNumber { get; set; }

        [Required]
        public Guid FiscalOperationTypeId { get; set; }

        [Required]
        public Guid FiscalOperationTypeDetailId { get; set; }

        [Required]
        public DateTime EmissionDate { get; set; }

        public DateTime? EntryExitDate { get; set; }
        public string EntryExitTime { get; set; }
        public int ConsumerPresenceCode { get; set; }
        public string ContingencyJustification { get; set; }
        [Required]
        public bool IsFinalConsumer { get; set; }
        [Required]
        public bool IsEntry { get; set; }
        [Required]
        public bool IsComplementaryNfe { get; set; }
        [Required]
        public bool IsDevolutionNfe { get; set; }
        [Required]
        public bool HasDifferentPickupPlace { get; set; }
        [Required]
        public bool HasDifferentDeliveryPlace { get; set; }
        [Required]
        public int FreightModeCode { get; set; }
        public string AdditionalInformation { get; set; }
        public IssuerRequest Issuer { get; set; }
        public RecipientRequest Recipient { get; set; }
        /// <summary>
        /// This is the create request's NfeReferencedFiscalDocument under another name, so mapping
        /// between the two requests must rename it.
        /// </summary>
        public NfeReferencedFiscalDocumentRequest ReferencedDocument { get; set; }
        public ShippingCompanyRequest ShippingCompany { get; set; }
        public PickupPlaceRequest PickupPlace { get; set; }
        public DeliveryPlaceRequest DeliveryPlace { get; set; }
        public IEnumerable<ProductRequest> Products { get; set; }
        public IEnumerable<PaymentFormRequest> PaymentForms { get; set; }
        public TotalRequest Total { get; set; }
    }
}
