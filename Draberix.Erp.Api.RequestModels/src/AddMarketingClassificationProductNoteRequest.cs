/*
 * Pairs an Id with a ProductNoteId, two [Required] Guids that carry no other validation rules.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddMarketingClassificationProductNoteRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ProductNoteId { get; set; }
    }
}
