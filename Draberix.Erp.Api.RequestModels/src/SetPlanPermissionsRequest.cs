/*
 * Carries the permission names for plan Id; Required rejects a null list, but an empty list
 * passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetPlanPermissionsRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public IEnumerable<string> Permissions { get; set; }
    }
}
