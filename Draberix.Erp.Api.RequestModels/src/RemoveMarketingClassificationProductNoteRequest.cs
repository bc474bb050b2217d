/*
 * Pairs an Id with a ProductNoteId, the same two Guids that
 * AddMarketingClassificationProductNoteRequest carries.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveMarketingClassificationProductNoteRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid ProductNoteId { get; set; }
    }
}
