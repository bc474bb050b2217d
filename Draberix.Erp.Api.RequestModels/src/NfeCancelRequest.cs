/*
 * Names the NF-e and company to cancel, with the justification text.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeCancelRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public string CancelationJustification { get; set; }
    }
}
