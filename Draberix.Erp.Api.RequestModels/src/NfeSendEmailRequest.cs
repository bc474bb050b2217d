/*
 * Names the NF-e to email, with a UTC offset but no CompanyId.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeSendEmailRequest
    {
        public Guid Id { get; set; }
        public int UtcOffset { get; set; }
    }
}
