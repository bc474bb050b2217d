/*
 * Describes a point of sale as read from MongoDB. The first block holds names and device details
 * that go with the configuration ids further down, such as printer, device, keyboard, reader,
 * balance and payment mode. The second block holds audit fields, installation flags, nullable
 * device ids, port settings and binding state. The class has no logic. Nothing here checks that an
 * Is...Installed flag agrees with whether its id is set.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PointOfSaleQueryModel : IQueryModel
    {
        /// <summary>
        /// These two flags appear again in the parameterization model. In this class they are
        /// stored on their own.
        /// </summary>
        public bool IsPosDetailedClosing { get; set; }
        public bool PrintPosItemsSummary { get; set; }
        public string OrderOriginName { get; set; }
        public string PrinterName { get; set; }
        public Guid? PrinterModelId { get; set; }
        public string PrinterModelName { get; set; }
        /// <summary>
        /// This is nullable, unlike PrinterModelIsPanel in the printer model. Null here means no
        /// value was stored, which is different from false.
        /// </summary>
        public bool? PrinterModelIsPanel { get; set; }
        public Guid? PrinterTypeId { get; set; }
        public string PrinterTypeName { get; set; }
        public string PrinterIpAddress { get; set; }
        /// <summary>
        /// The port and port speed are nullable ints, and both are null when no printer connection
        /// data is stored.
        /// </summary>
        public int? PrinterPort { get; set; }
        public int? PrinterPortSpeed { get; set; }
        public string PrinterInitCommand { get; set; }
        public string PrinterWindowsPrinterName { get; set; }
        public int? PrinterMonitorCode { get; set; }
        public string SatDeviceName { get; set; }
        public string SatDeviceActivationCode { get; set; }
        public string SatDeviceSerialNumber { get; set; }
        public Guid? SatModelId { get; set; }
        public string SatModelName { get; set; }
        /// <summary>
        /// This group repeats the device fields for the service's device, which is referenced by
        /// DraberixServiceSatDeviceId.
        /// </summary>
        public string DraberixServiceSatDeviceName { get; set; }
        public string DraberixServiceSatDeviceActivationCode { get; set; }
        public string DraberixServiceSatDeviceSerialNumber { get; set; }
        public Guid? DraberixServiceSatModelId { get; set; }
        public string DraberixServiceSatModelName { get; set; }
        public string KeyboardDeviceName { get; set; }
        public string BarcodeReaderModelName { get; set; }
        public string WeightBalanceModelName { get; set; }
        public string PaymentModeName { get; set; }
        /// <summary>
        /// This flag sits next to PaymentModeIpAddress. Nothing here clears the address when the
        /// flag is false.
        /// </summary>
        public bool PaymentModeAllowIpConfiguration { get; set; }
        public string PaymentModeIpAddress { get; set; }
        public string PaymentModeIdentifier { get; set; }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public bool AllowRemotePrinting { get; set; }
        public bool AskSeller { get; set; }
        public Guid? OrderOriginId { get; set; }
        /// <summary>
        /// This is a nullable int, and its values are not given any meaning here.
        /// </summary>
        public int? PasswordConfig { get; set; }
        /// <summary>
        /// Each Is...Installed flag is paired with a nullable id, and the two are stored
        /// independently. A true flag can come with a null id.
        /// </summary>
        public bool IsPrinterInstalled { get; set; }
        public Guid? PrinterId { get; set; }
        public bool IsNfceInstalled { get; set; }
        /// <summary>
        /// Both NFCE numbers are nullable and are null when not stored.
        /// </summary>
        public int? NfceSerialNumber { get; set; }
        public int? NfceReceiptNumber { get; set; }
        public bool IsSatDeviceInstalled { get; set; }
        public Guid? SatDeviceId { get; set; }
        public bool IsDraberixServiceInstalled { get; set; }
        public Guid? DraberixServiceSatDeviceId { get; set; }
        public string DraberixServiceAddress { get; set; }
        public bool IsPaymentModeConfigured { get; set; }
        public Guid? PaymentModeId { get; set; }
        public bool IsCashDrawerInstalled { get; set; }
        /// <summary>
        /// The signal mode is a nullable int with no enum, so any stored number is accepted.
        /// </summary>
        public int? CashDrawerSignalMode { get; set; }
        public bool IsKeyboardDeviceInstalled { get; set; }
        public Guid? KeyboardDeviceId { get; set; }
        public bool IsBarcodeReaderInstalled { get; set; }
        public Guid? BarcodeReaderModelId { get; set; }
        public string BarcodeReaderPort { get; set; }
        public int? BarcodeReaderRefreshRate { get; set; }
        public bool IsWeightBalanceInstalled { get; set; }
        public Guid? WeightBalanceModelId { get; set; }
        public string WeightBalancePort { get; set; }
        public bool IsPosBinded { get; set; }
        /// <summary>
        /// The bound POS id is a string, not a Guid, so matching it depends on the exact text that
        /// was stored.
        /// </summary>
        public string BindedPosId { get; set; }
        public DateTime? BindDate { get; set; }
    }
}
