/*
 * Holds a Name, an IsActive flag and a CompanyId for a new group.
 */
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Core.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateGroupRequest
    {
        /// <summary>
        /// Name must be non-blank and must also pass the DenyHyphen attribute.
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
