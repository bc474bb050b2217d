/*
 * Names the NF-e and company to authorize, plus a UTC offset.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeAuthorizeRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public int UtcOffset { get; set; }
    }
}
