/*
 * Pairs an invitation Guid with the int ids of the companies a token request names.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class AuthorizationTokenRequest
    {
        public Guid InvitationId { get; set; }
        public List<int> CompanyIds { get; set; }
    }
}
