/*
 * Payload for adding an image to a product for a company. File must be a non-empty string.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateProductImageRequest
    {
        [Required]
        public string File { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsMain { get; set; }
    }
}
