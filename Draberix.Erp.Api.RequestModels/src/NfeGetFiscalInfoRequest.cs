/*
 * Names the NF-e and company whose series and number are requested.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeGetFiscalInfoRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
    }
}
