/*
 * Gathers the header of a new Nfe: company, status code, series Guid and series and number ints,
 * operation type and detail, emission and entry/exit dates, consumer and purpose flags, freight
 * code, and optional integration id, access key, contingency justification and additional
 * information.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateNfeRequest
    {
        [Required]
        public int CompanyId { get; set; }
        /// <summary>
        /// NfeIntegrationId and AccessKey are optional here, both being nullable and unmarked.
        /// </summary>
        public Guid? NfeIntegrationId { get; set; }
        public string? AccessKey { get; set; }
        [Required]
        public int StatusCode { get; set; }  
        [Required]
        public Guid FiscalDocumentSeriesId { get; set; }
        /// <summary>
        /// FiscalDocumentSeries is an int sent beside the FiscalDocumentSeriesId Guid as a separate
        /// value.
        /// </summary>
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
        /// <summary>
        /// ConsumerPresenceCode, unlike StatusCode and FreightModeCode, is not marked [Required].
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
