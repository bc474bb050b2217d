/*
 * Holds a Name and an IsActive flag; a null or blank Name fails [Required].
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateGenderRequest
    {
        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
