/*
 * Carries changed values for one determination method. Name must be non-blank with no length
 * limit, and Id, Code and IsActive are value types that Required never rejects.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSubstitutionIcmsDeterminationMethodRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int Code { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public bool IsActive { get; set; }

    }
}
