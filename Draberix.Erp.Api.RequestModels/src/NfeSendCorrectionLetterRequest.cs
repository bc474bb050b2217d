/*
 * Correction letter for an NF-e; CorrectionText must contain non-whitespace text, while Guid.Empty
 * or 0 for the ids still pass.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeSendCorrectionLetterRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public string CorrectionText { get; set; }
    }
}
