/*
 * Carries changed values for one waitlist entry. Name and PhoneNumber must be non-blank, and
 * Email, PagerNumber and Observation are optional with no length limit.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateWaitlistCustomerRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public string PagerNumber { get; set; }

        /// <summary>
        /// HeadCount and StatusCode are ints, so Required never rejects them, and zero or negative
        /// values pass this validation.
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
