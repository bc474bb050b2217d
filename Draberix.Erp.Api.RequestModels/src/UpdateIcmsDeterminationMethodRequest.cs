/*
 * Holds a Guid Id, an int Code, a Name and an IsActive flag; of these, only the string Name can
 * fail [Required].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateIcmsDeterminationMethodRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int Code { get; set; }

        [Required]
        public string? Name { get; set; }

        [Required]
        public bool IsActive { get; set; }
    }
}
