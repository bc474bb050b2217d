/*
 * Carries only an Id, with none of the fields that SetNfeShippingCompanyRequest takes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfeShippingCompanyRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
