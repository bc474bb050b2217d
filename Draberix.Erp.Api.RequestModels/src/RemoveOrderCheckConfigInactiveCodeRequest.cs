/*
 * Has the same Id and int Code pair as AddOrderCheckConfigInactiveCodeRequest, here naming the
 * code to remove.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveOrderCheckConfigInactiveCodeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int Code { get; set; }
    }
}
