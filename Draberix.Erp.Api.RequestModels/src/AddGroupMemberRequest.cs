/*
 * Pairs an Id with a UserProfileId, both Guids marked [Required] for data-annotation validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddGroupMemberRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid UserProfileId { get; set; }
    }
}
