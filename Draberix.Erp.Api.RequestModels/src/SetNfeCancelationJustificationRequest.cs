/*
 * Pairs an Id with a CancelationJustification string that [Required] rejects when null or blank;
 * no length limit applies to it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeCancelationJustificationRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public string CancelationJustification { get; set; }
    }
}
