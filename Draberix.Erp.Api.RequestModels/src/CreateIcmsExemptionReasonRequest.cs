/*
 * Carries an int Code, a Name and an IsActive flag; [Required] can reject only the string Name.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateIcmsExemptionReasonRequest
    {
        [Required]
        public int Code { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
