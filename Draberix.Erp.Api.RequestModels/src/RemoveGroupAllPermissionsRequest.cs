/*
 * Holds a single [Required] Guid Id and no other fields.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveGroupAllPermissionsRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
