/*
 * Has the same shape as SetNfeIssuerRequest, with RecipientId and RecipientAddressId in place of
 * the issuer Guids, plus the IeIndicator int.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeRecipientRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid RecipientId { get; set; }

        [Required]
        public string Name { get; set; }

        public string Cnpj { get; set; }
        public string Cpf { get; set; }

        /// <summary>
        /// An int with no range rule, so any value passes validation, including the 0 that an
        /// omitted field reads as.
        /// </summary>
        [Required]
        public int IeIndicator { get; set; }

        public string StateRegistration { get; set; }
        public string SuframaRegistration { get; set; }
        public string MunicipalRegistration { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// Nullable, so the recipient's address may be sent without its own Guid.
        /// </summary>
        public Guid? RecipientAddressId { get; set; }
        public Guid? AddressTypeId { get; set; }

        [Required]
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        [Required]
        public string AddressNumber { get; set; }

        [Required]
        public string Neighborhood { get; set; }

        [Required]
        public Guid CityId { get; set; }

        [Required]
        public string ZipCode { get; set; }
    }
}
