/*
 * Targets one waitlist entry by Id and sets its StatusCode, an int that Required never rejects.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetWaitlistCustomerStatusRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int StatusCode { get; set; }

    }
}
