/*
 * Updates operation nature Id: CstPisCofinsId is a Required Guid, and Name and Code must each be
 * non-blank and at most 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePisCofinsOperationNatureRequest
    {
        [Required]
        public Guid Id { get; set; }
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
