/*
 * Pairs an Id with an InvalidationJustification string that [Required] rejects when null or blank;
 * no length limit applies to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeInvalidationJustificationRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string InvalidationJustification { get; set; }
    }
}
