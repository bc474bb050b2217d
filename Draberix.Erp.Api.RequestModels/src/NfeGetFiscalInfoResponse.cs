/*
 * Series data for an NF-e: the series Id, the numeric series, the document number and the series
 * name.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeGetFiscalInfoResponse
    {
        public Guid FiscalDocumentSeriesId { get; set; }
        public int FiscalDocumentSeries { get; set; }
        public int FiscalDocumentNumber { get; set; }
        public string FiscalDocumentSeriesName { get; set; }
    }
}
