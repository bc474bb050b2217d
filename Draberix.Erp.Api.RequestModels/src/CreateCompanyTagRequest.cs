/*
 * Input for creating a company tag. IsActive stays false unless it is set.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCompanyTagRequest
    {
        [Required]
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
