/*
 * Creates an operation nature bound to CstPisCofinsId, with Name and Code each non-blank and
 * capped at 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePisCofinsOperationNatureRequest
    {
        [Required]
        public Guid CstPisCofinsId { get; set; }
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
