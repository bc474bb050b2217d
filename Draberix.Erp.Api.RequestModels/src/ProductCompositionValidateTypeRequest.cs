/*
 * Payload for validating a product type on a composition for a company. It has no validation
 * attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductCompositionValidateTypeRequest
    {
        public Guid ProductId { get; set; }
        public Guid ProductTypeId { get; set; }
        public int CompanyId { get; set; }
    }
}
