/*
 * Pairs an Id with a PermissionId, matching the shape of AddGroupPermissionRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveGroupPermissionRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid PermissionId { get; set; }
    }
}
