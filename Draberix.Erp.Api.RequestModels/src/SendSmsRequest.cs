/*
 * Holds SMS text and its target phone numbers; null or empty values fail validation.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SendSmsRequest
    {
        [Required]
        public string PhoneNumbers { get; set; }
        [Required]
        public string Message { get; set; }
    }
}
