/*
 * Carries only an Id; unlike RemoveNfeProductRequest it names no NfeProductId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfeAllProductsRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
