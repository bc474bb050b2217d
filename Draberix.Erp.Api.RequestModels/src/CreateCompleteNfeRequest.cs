/*
 * Full payload for creating an NF-e: header fields, issuer, recipient, referenced document,
 * shipping company, pickup and delivery places, product lines, payment forms and totals. The
 * header fields carry [Required], but int, bool, Guid and DateTime values can never be null, so 0,
 * false, Guid.Empty or DateTime.MinValue pass that check. The nested objects and collections have
 * no attribute, so this class's own validation accepts null for any of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCompleteNfeRequest
    {
        [Required]
        public int CompanyId { get; set; }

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
        public bool HasDifferentPickupPlace { get; set; }

        [Required]
        public bool HasDifferentDeliveryPlace { get; set; }

        [Required]
        public bool IsComplementaryNfe { get; set; }

        [Required]
        public bool IsDevolutionNfe { get; set; }

        [Required]
        public int FreightModeCode { get; set; }
        public string AdditionalInformation { get; set; }
        public IssuerRequest Issuer { get; set; }
        public RecipientRequest Recipient { get; set; }
        /// <summary>
        /// This property is named NfeReferencedFiscalDocument here but ReferencedDocument in
        /// UpdateCompleteNfeRequest, so JSON and mapping code must use the right name for each
        /// request.
        /// </summary>
        public NfeReferencedFiscalDocumentRequest NfeReferencedFiscalDocument { get; set; }
        public ShippingCompanyRequest ShippingCompany { get; set; }
        public PickupPlaceRequest PickupPlace { get; set; }
        public DeliveryPlaceRequest DeliveryPlace { get; set; }
        public IEnumerable<ProductRequest> Products { get; set; }
        public IEnumerable<PaymentFormRequest> PaymentForms { get; set; }
        public TotalRequest Total { get; set; }
    }
}
