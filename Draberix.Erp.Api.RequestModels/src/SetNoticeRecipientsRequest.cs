/*
 * Carries a notice Id, a flag for whether Recipients holds group Guids, and the Recipients
 * sequence, which must not be null but may be empty or contain duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNoticeRecipientsRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public bool IsRecipientGroups { get; set; }

        [Required]
        public IEnumerable<Guid> Recipients { get; set; }
    }
}
