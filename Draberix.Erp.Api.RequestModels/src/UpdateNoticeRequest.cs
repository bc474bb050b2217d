/*
 * Has the same fields and rules as CreateNoticeRequest, with the same 255-character caps on Title
 * and Description, plus an Id Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateNoticeRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Title { get; set; }

        [Required]
        [MaxLength(255)]
        public string Description { get; set; }

        [Required]
        public string SenderName { get; set; }

        /// <summary>
        /// This has no [Required]; as in CreateNoticeRequest, an omitted DateTime reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        [Required]
        public bool IsActive { get; set; }

        [Required]
        public bool IsRecipientGroups { get; set; }

        [Required]
        public bool IsAutoMessage { get; set; }
    }
}
