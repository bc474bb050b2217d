/*
 * Pairs a profile Id with the Account to remove, and Account must be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveUserProfileAccountRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Account { get; set; }

    }
}
