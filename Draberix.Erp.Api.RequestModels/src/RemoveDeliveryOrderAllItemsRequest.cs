/*
 * Carries only the Id of the delivery order whose items are all removed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveDeliveryOrderAllItemsRequest
    {
        [Required]
        public Guid Id { get; set; }
    }
}
