/*
 * Targets one profile by Id and sets ResetPasswordCode, which is nullable and may be sent as null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetUserProfileResetPasswordCodeRequest
    {
        [Required]
        public Guid Id { get; set; }

        public Guid? ResetPasswordCode { get; set; }

    }
}
