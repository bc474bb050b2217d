/*
 * Carries the Id, an ItemNumber, the CorrectionText and a ProcessingDate; the text must not be
 * blank, but no limit applies to its length.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeCorrectionLetterRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int ItemNumber { get; set; }

        [Required]
        public string CorrectionText { get; set; }

        [Required]
        public DateTime ProcessingDate { get; set; }
    }
}
