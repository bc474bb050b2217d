/*
 * Names the NF-e and company whose correction letter is requested.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeGetCorrectionLetterRequest
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
    }
}
