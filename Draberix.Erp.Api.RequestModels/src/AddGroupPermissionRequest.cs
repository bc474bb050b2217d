/*
 * Pairs an Id with a PermissionId; both are Guids under [Required], and a Guid is never null, so
 * neither can fail it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddGroupPermissionRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid PermissionId { get; set; }
    }
}
