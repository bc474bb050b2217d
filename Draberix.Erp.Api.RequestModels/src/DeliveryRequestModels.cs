/*
 * Request and response shapes for the delivery storefront: placing an order with nested items and
 * sub-items, creating and updating a store's delivery settings, replacing its weekly business
 * hours and delivery fee table, and quoting a delivery to a destination. Input rules rest only on
 * data annotations such as Required and MaxLength on the bound model. Outgoing shapes flatten
 * configuration, company, address, products and combo steps into single objects.
 * DeliveryServiceConfigResponse is the one type with logic: it copies a query model into itself by
 * reflection and adds a logo URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
	/// <summary>
	/// An order as posted by a client: money fields are doubles, customer data is optional apart
	/// from the length caps on name and CPF, and Items carries no Required mark, so validation lets
	/// it through as null.
	/// </summary>
	public class CreateDeliveryOrderRequest
	{
		public Guid? Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		public string IntegrationCode { get; set; }
		public string AuthorizationCode { get; set; }
		[Required]
		public double BuyValue { get; set; }
		[Required]
		public double DiscountValue { get; set; }
		[Required]
		public double AdditionValue { get; set; }
		[Required]
		public double DeliveryFee { get; set; }
		[Required]
		public double TotalValue { get; set; }
		[Required]
		public double PaidValue { get; set; }
		[Required]
		public double ChangeValue { get; set; }
		[Required]
		public bool IsDelivery { get; set; }
		public string StatusCode { get; set; }
		[Required]
		public string PaymentFormName { get; set; }
		[MaxLength(100)]
		public string CustomerName { get; set; }
		[MaxLength(30)]
		public string CustomerCpf { get; set; }
		public string CustomerEmail { get; set; }
		public string CustomerPhone { get; set; }
		public string CustomerFullAddress { get; set; }
		public double? CustomerLatitude { get; set; }
		public double? CustomerLongitude { get; set; }

		public IEnumerable<CreateDeliveryOrderItem> Items { get; set; }

		/// <summary>
		/// One line of the order; the product's barcode, name and unit acronym travel with the line
		/// next to its id, and CostValue is the only optional price field.
		/// </summary>
		public class CreateDeliveryOrderItem
		{
			[Required]
			public Guid ProductId { get; set; }
			[Required]
			public string ProductBarcode { get; set; }
			[Required]
			public string ProductName { get; set; }
			[Required]
			public string ProductUnitAcronym { get; set; }
			[Required]
			public Guid MarketingClassificationId { get; set; }
			[Required]
			public double Quantity { get; set; }
			public double? CostValue { get; set; }
			[Required]
			public double SellValue { get; set; }
			[Required]
			public double AdditionValue { get; set; }
			[Required]
			public double DiscountValue { get; set; }
			[Required]
			public double TotalValue { get; set; }
			public string Observation { get; set; }

			/// <summary>
			/// Options attached to the line, one level deep: sub-items have no children of their
			/// own.
			/// </summary>
			public IEnumerable<CreateDeliveryOrderSubItem> SubItems { get; set; }
		}

		public class CreateDeliveryOrderSubItem
		{
			[Required]
			public Guid ProductId { get; set; }
			[Required]
			public string ProductBarcode { get; set; }
			[Required]
			public string ProductName { get; set; }
			[Required]
			public double Quantity { get; set; }
			[Required]
			public double SellValue { get; set; }
			[Required]
			public double TotalValue { get; set; }
		}
	}

	/// <summary>
	/// Settings for a new store; UpdateDeliveryServiceConfigRequest repeats every field and adds
	/// only the Id of the record to change, so a field added to one needs the same change in the
	/// other.
	/// </summary>
	public class CreateDeliveryServiceConfigRequest
	{
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public bool IsEnabled { get; set; }
		public string FriendlyUrl { get; set; }
		public string EstablishmentName { get; set; }
		public string PrimaryColor { get; set; }
		public string SecondaryColor { get; set; }
		public string TextColor { get; set; }
		public Guid? AddressId { get; set; }
		public string PhoneNumber { get; set; }
		public int? EstimatedTimeToPrepare { get; set; }
		[Required]
		public bool IsCustomerCpfEnabled { get; set; }
		[Required]
		public bool IsDeliveryEnabled { get; set; }
		[Required]
		public bool IsPickupEnabled { get; set; }
		[Required]
		public bool IsPaymentFormMoneyEnabled { get; set; }
		[Required]
		public bool IsPaymentFormCreditEnabled { get; set; }
		[Required]
		public bool IsPaymentFormDebitEnabled { get; set; }
		[Required]
		public bool IsPaymentFormVoucherEnabled { get; set; }
		[Required]
		public bool IsPaymentFormPicPayEnabled { get; set; }
		public string PicPayToken { get; set; }
		public string PicPaySellerToken { get; set; }
		[Required]
		public bool HasCompanyLogo { get; set; }
		public string CompanyLogoFile { get; set; }
	}

	public class UpdateDeliveryServiceConfigRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		[Required]
		public bool IsEnabled { get; set; }
		public string FriendlyUrl { get; set; }
		public string EstablishmentName { get; set; }
		public string PrimaryColor { get; set; }
		public string SecondaryColor { get; set; }
		public string TextColor { get; set; }
		public Guid? AddressId { get; set; }
		public string PhoneNumber { get; set; }
		public int? EstimatedTimeToPrepare { get; set; }
		[Required]
		public bool IsCustomerCpfEnabled { get; set; }
		[Required]
		public bool IsDeliveryEnabled { get; set; }
		[Required]
		public bool IsPickupEnabled { get; set; }
		[Required]
		public bool IsPaymentFormMoneyEnabled { get; set; }
		[Required]
		public bool IsPaymentFormCreditEnabled { get; set; }
		[Required]
		public bool IsPaymentFormDebitEnabled { get; set; }
		[Required]
		public bool IsPaymentFormVoucherEnabled { get; set; }
		[Required]
		public bool IsPaymentFormPicPayEnabled { get; set; }
		public string PicPayToken { get; set; }
		public string PicPaySellerToken { get; set; }
		[Required]
		public bool HasCompanyLogo { get; set; }
		public string CompanyLogoFile { get; set; }
	}

	/// <summary>
	/// Sets the weekly hours of the configuration named by Id; each entry gives a weekday code with
	/// start and end times as strings, whose format no attribute here checks.
	/// </summary>
	public class SetDeliveryServiceConfigBusinessHoursRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		public IEnumerable<DeliveryServiceConfigBusinessHours> WeekBusinessHours { get; set; }

		public class DeliveryServiceConfigBusinessHours
		{
			[Required]
			public int WeekdayCode { get; set; }
			[Required]
			public string StartTime { get; set; }
			[Required]
			public string EndTime { get; set; }
		}
	}

	/// <summary>
	/// Sets the fee table of the configuration named by Id; each entry pairs a MaxRange with its
	/// fee Value and a TimeToDeliver.
	/// </summary>
	public class SetDeliveryServiceConfigDeliveryFeesRequest
	{
		[Required]
		public Guid Id { get; set; }
		[Required]
		public int CompanyId { get; set; }
		public IEnumerable<DeliveryServiceConfigDeliveryFee> DeliveryFees { get; set; }

		public class DeliveryServiceConfigDeliveryFee
		{
			[Required]
			public double MaxRange { get; set; }
			[Required]
			public double Value { get; set; }
			[Required]
			public int TimeToDeliver { get; set; }
		}
	}

	public class DeliveryServiceConfigResponse : DeliveryServiceConfigQueryModel
	{
		/// <summary>
		/// Copies by name: for each public instance property on the runtime type of the argument,
		/// looks up a same-named public property on this object and sets it when one exists. Since
		/// this type derives from DeliveryServiceConfigQueryModel, every property of a plain query
		/// model is found and copied, while CompanyLogoUrl, which the query model lacks, stays
		/// null. A property found only on a subclass of the argument is skipped because GetProperty
		/// returns null for it. A null argument throws NullReferenceException at GetType.
		/// </summary>
		public DeliveryServiceConfigResponse(DeliveryServiceConfigQueryModel deliveryServiceConfig)
		{
			foreach (System.Reflection.PropertyInfo item in deliveryServiceConfig.GetType().GetProperties())
			{
				var propertyInfo = this.GetType().GetProperty(item.Name);
				if (propertyInfo != null)
				{
					propertyInfo.SetValue(this, item.GetValue(deliveryServiceConfig));
				}
			}
		}

		public string CompanyLogoUrl { get; set; }
	}

	/// <summary>
	/// Destination to quote a delivery for; the address text and both coordinates are optional, so
	/// a caller may send either form.
	/// </summary>
	public class DeliveryServiceDeliveryRequest
	{
		[Required]
		public int CompanyId { get; set; }
		public string DestinationAddress { get; set; }
		public double? DestinationLatitude { get; set; }
		public double? DestinationLongitude { get; set; }
	}

	/// <summary>
	/// Flattened public view of a store: company identity, branding, payment flags, address parts
	/// and business hours in one object, with DeliveryFee and EstimatedTimeToPrepare nullable.
	/// </summary>
	public class DeliveryServiceConfigurationResponse
	{
		public int CompanyId { get; set; }
		public string CompanyName { get; set; }
		public string CompanyLogoUrl { get; set; }
		public bool IsDeliveryServiceEnabled { get; set; }
		public string FriendlyUrl { get; set; }
		public string PrimaryColor { get; set; }
		public string SecondaryColor { get; set; }
		public string TextColor { get; set; }
		public string PhoneNumber { get; set; }
		public double? DeliveryFee { get; set; }
		public int? EstimatedTimeToPrepare { get; set; }
		public bool IsCustomerCpfEnabled { get; set; }
		public bool IsDeliveryEnabled { get; set; }
		public bool IsPickupEnabled { get; set; }
		public bool IsPaymentFormMoneyEnabled { get; set; }
		public bool IsPaymentFormCreditEnabled { get; set; }
		public bool IsPaymentFormDebitEnabled { get; set; }
		public bool IsPaymentFormVoucherEnabled { get; set; }
		public bool IsPaymentFormPicPayEnabled { get; set; }
		public string PicPayToken { get; set; }
		public string PicPaySellerToken { get; set; }
		public string AddressZipCode { get; set; }
		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public string AddressNumber { get; set; }
		public string AddressNeighborhood { get; set; }
		public string AddressStateName { get; set; }
		public string AddressCityName { get; set; }

		public IEnumerable<DeliveryServiceBusinessHours> WeekBusinessHours { get; set; }

		/// <summary>
		/// Names the weekday as text, where the request side sends WeekdayCode as an int.
		/// </summary>
		public class DeliveryServiceBusinessHours
		{
			public string WeekdayName { get; set; }
			public string StartTime { get; set; }
			public string EndTime { get; set; }
		}
	}

	/// <summary>
	/// A product as listed in the storefront with its category order and name; the Combo value
	/// bounds and ComboSteps apply to combo products.
	/// </summary>
	public class DeliveryServiceProductResponse
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string AdditionalInfo { get; set; }
		public string MainBarcode { get; set; }
		public string ProductUnitAcronym { get; set; }
		public bool ProductUnitCanBeFractioned { get; set; }
		public Guid MarketingClassificationId { get; set; }
		public string MarketingClassificationName { get; set; }
		public int CategoryOrder { get; set; }
		public string CategoryName { get; set; }
		public double? CostValue { get; set; }
		public double SellValue { get; set; }
		public string ImageUrl { get; set; }
		public string SmallImageUrl { get; set; }
		public double? ComboMinValue { get; set; }
		public double? ComboMaxValue { get; set; }
		public IEnumerable<DeliveryServiceProductComboStep> ComboSteps { get; set; }

		/// <summary>
		/// One combo step placed by Position, with quantity and value bounds, flags for repeating
		/// an item and for fractional items, and a nullable ValueCalculationType code.
		/// </summary>
		public class DeliveryServiceProductComboStep
		{
			public Guid Id { get; set; }
			public int Position { get; set; }
			public string Name { get; set; }
			public double MinQuantity { get; set; }
			public double MaxQuantity { get; set; }
			public double MinValue { get; set; }
			public double MaxValue { get; set; }
			public bool CanRepeatSameItem { get; set; }
			public bool IsFractionItems { get; set; }
			public int? ValueCalculationType { get; set; }

			public IEnumerable<DeliveryServiceProductComboStepItem> Items { get; set; }
		}

		public class DeliveryServiceProductComboStepItem
		{
			public Guid Id { get; set; }
			public Guid ProductId { get; set; }
			public string ProductName { get; set; }
			public string AdditionalInfo { get; set; }
			public string MainBarcode { get; set; }
			public double SellPrice { get; set; }
			public string ImageUrl { get; set; }
			public string SmallImageUrl { get; set; }
		}
	}

	/// <summary>
	/// Result of a delivery quote: the fee, time and distance, plus one message for the customer
	/// and one for the company.
	/// </summary>
	public class DeliveryServiceDeliveryResponse
	{
		public double DeliveryFee { get; set; }
		public int TimeToDeliver { get; set; }
		public double Distance { get; set; }
		public string CustomerMessage { get; set; }
		public string CompanyMessage { get; set; }
	}
}
