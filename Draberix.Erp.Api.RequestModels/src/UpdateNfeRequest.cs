/*
 * Holds a Guid Id with the same Nfe header fields as CreateNfeRequest: company, status, series
 * Guid and number, operation type and detail, dates, consumer and purpose flags, freight code and
 * the optional texts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateNfeRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// NfeIntegrationId and AccessKey stay optional here, whereas SetNfeIntegrationIdRequest
        /// carries a non-nullable NfeIntegrationId.
        /// </summary>
        public Guid? NfeIntegrationId { get; set; }
        public string? AccessKey { get; set; }
        [Required]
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
        /// <summary>
        /// EntryExitDate is nullable, unlike EmissionDate.
        /// </summary>
        public DateTime? EntryExitDate { get; set; }
        /// <summary>
        /// ConsumerPresenceCode carries no [Required], unlike StatusCode and FreightModeCode.
        /// </summary>
        public int ConsumerPresenceCode { get; set; }
        public string? ContingencyJustification { get; set; }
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
        public string? AdditionalInformation { get; set; }

    }
}
