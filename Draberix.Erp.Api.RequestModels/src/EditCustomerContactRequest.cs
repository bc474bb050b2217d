/*
 * Input for editing a customer contact. Unlike the add request, CustomerContactId here carries
 * [Required].
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class EditCustomerContactRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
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
