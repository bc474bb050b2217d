/*
 * Carries a new activation code for the Sat device with Id; the code must be non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetSatDeviceActivationCodeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string ActivationCode { get; set; }
    }
}
