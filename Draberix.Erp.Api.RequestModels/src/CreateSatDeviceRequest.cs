/*
 * Carries a new Sat device: name up to 255 characters, model, company, a required activation code
 * and an optional serial number of at most 20 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace Draberix.Erp.Api.RequestModels
{
    public class CreateSatDeviceRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        [Required]
        public Guid SatModelId { get; set; }

        [Required]
        public int CompanyId { get; set; }

        [Required]
        public string ActivationCode { get; set; }

        [MaxLength(20)]
        public string SerialNumber { get; set; }

        public bool IsActive { get; set; }
    }
}
