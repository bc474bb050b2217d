/*
 * Holds a Guid Id together with the Name, IsActive and CompanyId of CreateGroupRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Core.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateGroupRequest
    {
        [Required]
        public Guid Id { get; set; }

        /// <summary>
        /// Name is checked both by [Required] and by the DenyHyphen attribute.
        /// </summary>
        [Required]
        [DenyHyphen]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public int CompanyId { get; set; }
    }
}
