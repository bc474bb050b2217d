/*
 * Holds the input for creating a notice: a title and a description each capped at 255 characters,
 * a sender name, a start date and three flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreateNoticeRequest
    {
        [Required]
        [MaxLength(255)]
        public string Title { get; set; }

        [Required]
        [MaxLength(255)]
        public string Description { get; set; }

        [Required]
        public string SenderName { get; set; }

        /// <summary>
        /// StartDate has no [Required]; as a DateTime it is never null, so an omitted value reads
        /// as DateTime.MinValue.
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
