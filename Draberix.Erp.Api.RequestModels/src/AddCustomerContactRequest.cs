/*
 * Carries the contact type and value to attach to a customer.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddCustomerContactRequest
    {
        [Required]
        public Guid Id { get; set; }
        /// <summary>
        /// Has no attribute and stays Guid.Empty when not set.
        /// </summary>
        public Guid CustomerContactId { get; set; }
        [Required]
        public Guid ContactTypeId { get; set; }
        /// <summary>
        /// Fails when it is null, blank or longer than 255 characters.
        /// </summary>
        [Required]
        [MaxLength(255)]
        public string Value { get; set; }
    }
}
