/*
 * Request to invalidate NF-e for a company, with a series and initial and final series values;
 * Justification must contain non-whitespace text, but every int passes validation even when 0.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class InvalidateNfeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public int FiscalDocumentSeries { get; set; }

        [Required]
        public int InitialFiscalDocumentSeries { get; set; }

        [Required]
        public int FinalFiscalDocumentSeries { get; set; }

        [Required]
        public string Justification { get; set; }
    }
}
