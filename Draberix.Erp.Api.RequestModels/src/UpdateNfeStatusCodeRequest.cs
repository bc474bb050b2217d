/*
 * Pairs an Id with an int StatusCode; no range or list of allowed codes is checked here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateNfeStatusCodeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int StatusCode { get; set; }
    }
}
