/*
 * Pairs an Id with an NcmTaxId, both of them Guids marked [Required].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNcmTaxRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NcmTaxId { get; set; }
    }
}
