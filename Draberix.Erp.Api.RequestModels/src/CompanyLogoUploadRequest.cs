/*
 * Carries a logo upload as a string file plus a flag for whether a logo exists.
 */
using Draberix.Erp.Core;

namespace Draberix.Erp.Api.RequestModels
{
    public class CompanyLogoUploadRequest
    {
        public bool HasLogo { get; set; }

        public string File { get; set; }
    }
}
