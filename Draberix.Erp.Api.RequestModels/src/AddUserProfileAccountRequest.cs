/*
 * Pairs a profile Id with an Account string, which validation requires to be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddUserProfileAccountRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string Account { get; set; }

    }
}
