/*
 * Input for updating a company location type. Unlike the create request, it also needs the
 * record's Id.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateCompanyLocationTypeRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public string Name { get; set; }
        [Required]
        public bool IsActive { get; set; }
    }
}
