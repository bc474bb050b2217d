/*
 * Carries a new Sat model's required name and two flags that are false when not sent.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSatModelRequest
    {
        [Required]
        public string Name { get; set; }

        public bool IsDraberixServiceHomologated { get; set; }

        public bool IsActive { get; set; }
    }
}
