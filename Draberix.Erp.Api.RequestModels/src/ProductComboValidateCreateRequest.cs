/*
 * Payload for checking whether a product can be made a combo within a company.
 */
using System;
using System.ComponentModel.DataAnnotations;



namespace Draberix.Erp.Api.RequestModels
{
    public class ProductComboValidateCreateRequest
    {
        [Required]
        public Guid ProductId { get; set; }
        [Required]
        public int CompanyId { get; set; }
    }
}
