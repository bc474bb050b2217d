/*
 * Input for attaching an accountant to a company; Email and Name fail validation when null or
 * blank.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddAccountantRequest
    {
        [Required]
        public int CompanyId { get; set; }

        [Required]
        public string Email { get; set; }

        [Required]
        public string Name { get; set; }
    }
}
