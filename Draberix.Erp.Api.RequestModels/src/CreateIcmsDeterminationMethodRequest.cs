/*
 * Holds an int Code, a Name and an IsActive flag; only the string Name can fail [Required].
 */
using System.ComponentModel.DataAnnotations;
namespace Draberix.Erp.Api.RequestModels
{
    public class CreateIcmsDeterminationMethodRequest
    {

        [Required]
        public int Code { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
