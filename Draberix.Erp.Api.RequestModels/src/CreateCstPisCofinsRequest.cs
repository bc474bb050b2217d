/*
 * Input for creating a CstPisCofins entry. Name and Code must be non-empty and at most 255
 * characters each.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateCstPisCofinsRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        /// <summary>
        /// Optional: null passes, and text longer than 800 characters fails.
        /// </summary>
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
