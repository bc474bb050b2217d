/*
 * Carries a new determination method. Name must be non-blank and has no length limit, and Code is
 * an int that validation accepts at any value.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSubstitutionIcmsDeterminationMethodRequest
    {
        [Required]
        public int Code { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
