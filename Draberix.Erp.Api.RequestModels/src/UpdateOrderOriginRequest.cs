/*
 * Has the same fields and 255-character Name limit as CreateOrderOriginRequest, plus an Id Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateOrderOriginRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public bool IsActive { get; set; }

        public string IntegrationId { get; set; }
    }
}
