/*
 * Names the NF-e and company for a DANFE, plus a UTC offset.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeDanfeRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public int UtcOffset { get; set; }
    }
}
