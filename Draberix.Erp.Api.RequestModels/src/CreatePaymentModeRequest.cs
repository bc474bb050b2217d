/*
 * Creates a payment mode; only Name is Required, with no length cap, and both flags default to
 * false.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePaymentModeRequest
    {
        [Required]
        public string Name { get; set; }
        public bool AllowIpConfiguration { get; set; }
        public bool IsActive { get; set; }
    }
}
