/*
 * Carries a replacement name, company, model, serial number and active flag for the Sat device
 * with Id; the activation code is not included.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateSatDeviceRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public Guid SatModelId { get; set; }

        /// <summary>
        /// Allows up to 100 characters here, where the create request allows 20.
        /// </summary>
        [MaxLength(100)]
        public string SerialNumber { get; set; }

        public bool IsActive { get; set; }
    }
}
