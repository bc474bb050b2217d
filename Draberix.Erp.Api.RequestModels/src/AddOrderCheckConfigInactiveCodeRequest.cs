/*
 * Pairs an Id with an int Code to add; RemoveOrderCheckConfigInactiveCodeRequest has the same
 * shape.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddOrderCheckConfigInactiveCodeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int Code { get; set; }
    }
}
