/*
 * Output shape describing a company to a point-of-sale client: identity and registration fields, a
 * logo URL, one main address and a parameterization block. The nested types are plain holders.
 * PosCompanyAddress flattens address, city, state and country names into strings.
 * PosCompanyParameterization names the consumption and couvert products by id, barcode and name
 * and carries order-check switches. Each PosCompanyParameterizationPaymentModeConfig pairs a
 * payment mode name with an IP address and an identifier.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
	public class PosCompanyDetailResponse
	{
		public Guid Id { get; set; }
		public int SimplifiedId { get; set; }
		public string Name { get; set; }
		public string TradingName { get; set; }
		public bool IsPhysicalPerson { get; set; }
		public string DocumentNumber { get; set; }
		public string StateRegistration { get; set; }
		public string MunicipalRegistration { get; set; }
		public string TaxRegimeName { get; set; }
		public string SignAc { get; set; }
		public string CompanyLogoUrl { get; set; }
		public PosCompanyAddress MainAddress { get; set; }
		public PosCompanyParameterization Parameterization { get; set; }

		public class PosCompanyAddress
		{
			public Guid Id { get; set; }
			public string AddressTypeName { get; set; }
			public string AddressLine1 { get; set; }
			public string AddressLine2 { get; set; }
			public string AddressNumber { get; set; }
			public string Neighborhood { get; set; }
			public string CityName { get; set; }
			public string StateAcronym { get; set; }
			public string StateName { get; set; }
			public string CountryAcronym { get; set; }
			public string CountryName { get; set; }
			public string ZipCode { get; set; }
		}

		public class PosCompanyParameterization
		{
			/// <summary>
			/// Id is nullable here, unlike in the other nested types, so this block can be returned
			/// carrying no id.
			/// </summary>
			public Guid? Id { get; set; }
			public Guid? ProductConsumptionId { get; set; }
			public string ProductConsumptionBarCode { get; set; }
			public string ProductConsumptionName { get; set; }
			public Guid? ProductCouvertId { get; set; }
			public string ProductCouvertBarCode { get; set; }
			public string ProductCouvertName { get; set; }
			public string OrderCheckApiUrl { get; set; }
			public bool IsPosDetailedClosing { get; set; }
			public bool PrintPosItemsSummary { get; set; }
			public bool IsOrderCheckEnabled { get; set; }
			/// <summary>
			/// A null or empty sequence here means no payment modes are listed.
			/// </summary>
			public IEnumerable<PosCompanyParameterizationPaymentModeConfig> PaymentModeConfigs { get; set; }
		}

		public class PosCompanyParameterizationPaymentModeConfig
		{
			public Guid Id { get; set; }
			public string PaymentModeName { get; set; }
			public string IpAddress { get; set; }
			public string Identifier { get; set; }
		}
	}
}
