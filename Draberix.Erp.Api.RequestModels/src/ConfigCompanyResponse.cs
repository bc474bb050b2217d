/*
 * Returns a company's current configuration with its id, name and whether setup is complete,
 * alongside the fields ConfigCompanyRequest accepts. Business line and location type are nullable
 * here, so a company not yet configured can be reported without them.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class ConfigCompanyResponse
    {
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public bool HasSetupCompleted { get; set; }
        public Guid? BusinessLineId { get; set; }
        public Guid? CompanyLocationTypeId { get; set; }
        public ConfigCompanyAddress Address { get; set; }
        /// <summary>
        /// SalesChannelIds, DeliveryFees and WeekBusinessHours are plain sequences that stay null
        /// if never set.
        /// </summary>
        public IEnumerable<Guid> SalesChannelIds { get; set; }

        public bool IsUsingDeliveryService { get; set; }
        public bool IsDeliveryEnabled { get; set; }
        public bool IsPickupEnabled { get; set; }
        public bool IsPaymentFormMoneyEnabled { get; set; }
        public bool IsPaymentFormCreditEnabled { get; set; }
        public bool IsPaymentFormDebitEnabled { get; set; }
        public bool IsPaymentFormVoucherEnabled { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Exposes the logo as a presence flag and URL rather than the file content the request
        /// accepts.
        /// </summary>
        public bool HasCompanyLogo { get; set; }
        public string CompanyLogoUrl { get; set; }

        public IEnumerable<ConfigCompanyDeliveryFee> DeliveryFees { get; set; }
        public IEnumerable<ConfigCompanyBusinessHours> WeekBusinessHours { get; set; }

        public class ConfigCompanyAddress
        {
            public Guid? CompanyAddressId { get; set; }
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
            public double? Latitude { get; set; }
            public double? Longitude { get; set; }
        }

        public class ConfigCompanyDeliveryFee
        {
            /// <summary>
            /// RangeFrom has no counterpart in ConfigCompanyRequest.ConfigCompanyDeliveryFee.
            /// </summary>
            public double RangeFrom { get; set; }
            public double MaxRange { get; set; }
            public double Value { get; set; }
            public int TimeToDeliver { get; set; }
        }

        public class ConfigCompanyBusinessHours
        {
            /// <summary>
            /// WeekdayCode is an int and the times are strings, so no parsing or range check
            /// happens in this type.
            /// </summary>
            public int WeekdayCode { get; set; }
            public string WeekdayName { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
        }
    }
}
