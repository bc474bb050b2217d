/*
 * Input for creating a CstOrigin entry. Name and Code must be non-empty and at most 255 characters
 * each.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCstOriginRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
