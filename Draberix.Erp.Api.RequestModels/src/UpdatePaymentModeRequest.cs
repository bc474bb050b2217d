/*
 * Updates payment mode Id; Name is non-blank with no length cap, and AllowIpConfiguration is the
 * only property without Required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePaymentModeRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public string Name { get; set; }
        public bool AllowIpConfiguration { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
