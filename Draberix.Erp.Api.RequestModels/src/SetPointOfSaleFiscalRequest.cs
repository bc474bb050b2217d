/*
 * Carries fiscal settings for a point of sale: three installed flags, each followed by nullable
 * values or an address, all optional apart from Id and CompanyId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetPointOfSaleFiscalRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public bool IsNfceInstalled { get; set; }
        /// <summary>
        /// Nullable with no range check, so null or any int is accepted.
        /// </summary>
        public int? NfceSerialNumber { get; set; }
        public int? NfceReceiptNumber { get; set; }
        public bool IsSatDeviceInstalled { get; set; }
        public Guid? SatDeviceId { get; set; }
        public bool IsDraberixServiceInstalled { get; set; }
        public Guid? DraberixServiceSatDeviceId { get; set; }
        public string DraberixServiceAddress { get; set; }
    }
}
