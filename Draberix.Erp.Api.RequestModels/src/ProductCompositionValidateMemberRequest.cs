/*
 * Payload for validating a member product inside a composition for a company. It has no validation
 * attributes, so omitted values bind as Guid.Empty or 0.
 */
using System;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductCompositionValidateMemberRequest
    {
        public Guid ProductCompositionId { get; set; }
        public Guid ProductMemberId { get; set; }
        public int CompanyId { get; set; }
    }
}
