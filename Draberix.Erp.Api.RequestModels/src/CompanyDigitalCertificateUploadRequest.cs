/*
 * Carries a digital certificate upload; the file travels as a string alongside its password and a
 * presence flag.
 */
using Draberix.Erp.Core;

namespace Draberix.Erp.Api.RequestModels
{
    public class CompanyDigitalCertificateUploadRequest
    {
        public bool HasDigitalCertificate { get; set; }

        public string Password { get; set; }

        public string File { get; set; }
    }
}
