/*
 * Input for updating a CstPisCofins entry by Id. Name and Code may be up to 255 characters, and
 * Observation is optional up to 800.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCstPisCofinsRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        [MaxLength(255)]
        public string Code { get; set; }
        [MaxLength(800)]
        public string Observation { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
