/*
 * Records one device's sync attempt: the device, the time of the sync and whether it succeeded.
 */
using System.ComponentModel.DataAnnotations;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddDataSyncDeviceRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid DataSyncDeviceId { get; set; }
        [Required]
        public string DeviceId { get; set; }
        [Required]
        public string DeviceName { get; set; }
        /// <summary>
        /// A DateTime is never null, so [Required] also accepts its default value.
        /// </summary>
        [Required]
        public DateTime SyncedOn { get; set; }
        [Required]
        public bool IsSuccessful { get; set; }
    }
}
