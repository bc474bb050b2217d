/*
 * Carries a new waitlist entry. Name and PhoneNumber must be non-blank. Email, PagerNumber and
 * Observation are optional and have no length limit.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateWaitlistCustomerRequest
    {
        [Required]
        public string Name { get; set; }

        [Required]
        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public string PagerNumber { get; set; }

        /// <summary>
        /// HeadCount is an int, so Required never rejects it; zero or negative counts pass this
        /// validation.
        /// </summary>
        [Required]
        public int HeadCount { get; set; }

        public string Observation { get; set; }

        [Required]
        public int StatusCode { get; set; }

        [Required]
        public bool IsPriority { get; set; }

        [Required]
        public int CompanyId { get; set; }

    }
}
