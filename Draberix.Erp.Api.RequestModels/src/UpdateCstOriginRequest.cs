/*
 * Input for updating a CstOrigin entry by Id. Name and Code must be non-empty and at most 255
 * characters.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCstOriginRequest
    {
        [Required]
        public Guid Id { get; set; }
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
