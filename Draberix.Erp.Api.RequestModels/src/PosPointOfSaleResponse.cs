/*
 * Flat output describing one point of sale and its device setup: printer, Nfce numbering, a SAT
 * device, a second SAT device set under the Draberix service, payment mode, cash drawer, keyboard,
 * barcode reader and weight balance. Most groups open with a bool flag followed by string or
 * nullable settings for that device. Binding fields record the bound POS id and date, and the last
 * two flags repeat the closing switches of PosCompanyParameterization.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosPointOfSaleResponse
	{
		public Guid Id { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public bool AllowRemotePrinting { get; set; }
		public bool AskSeller { get; set; }
		public Guid? OrderOriginId { get; set; }
		public string OrderOriginName { get; set; }
		public int? PasswordConfig { get; set; }
		public bool IsPrinterInstalled { get; set; }
		public Guid? PrinterId { get; set; }
		public bool IsNfceInstalled { get; set; }
		public int? NfceSerialNumber { get; set; }
		public int? NfceReceiptNumber { get; set; }
		public bool IsSatDeviceInstalled { get; set; }
		public string SatDeviceName { get; set; }
		public string SatDeviceActivationCode { get; set; }
		public string SatDeviceSerialNumber { get; set; }
		public string SatModelName { get; set; }
		/// <summary>
		/// The DraberixService fields form a second SAT device set, apart from the SatDevice fields
		/// above, plus the service address.
		/// </summary>
		public bool IsDraberixServiceInstalled { get; set; }
		public string DraberixServiceSatDeviceName { get; set; }
		public string DraberixServiceSatDeviceActivationCode { get; set; }
		public string DraberixServiceSatDeviceSerialNumber { get; set; }
		public string DraberixServiceSatModelName { get; set; }
		public string DraberixServiceAddress { get; set; }
		public bool IsPaymentModeConfigured { get; set; }
		public string PaymentModeName { get; set; }
		public bool PaymentModeAllowIpConfiguration { get; set; }
		public string PaymentModeIpAddress { get; set; }
		public string PaymentModeIdentifier { get; set; }
		public bool IsCashDrawerInstalled { get; set; }
		public int? CashDrawerSignalMode { get; set; }
		public bool IsKeyboardDeviceInstalled { get; set; }
		public string KeyboardDeviceName { get; set; }
		public bool IsBarcodeReaderInstalled { get; set; }
		public string BarcodeReaderModelName { get; set; }
		public string BarcodeReaderPort { get; set; }
		public int? BarcodeReaderRefreshRate { get; set; }
		public bool IsWeightBalanceInstalled { get; set; }
		public string WeightBalanceModelName { get; set; }
		public string WeightBalancePort { get; set; }
		public bool IsPosBinded { get; set; }
		public string BindedPosId { get; set; }
		public DateTime? BindDate { get; set; }
		/// <summary>
		/// These are the same two closing flags as in PosCompanyParameterization, returned here per
		/// point of sale.
		/// </summary>
		public bool IsPosDetailedClosing { get; set; }
		public bool PrintPosItemsSummary { get; set; }
	}
}
