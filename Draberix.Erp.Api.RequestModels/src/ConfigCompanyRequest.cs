/*
 * Input for configuring a company's setup: business line, location type, address, sales channels,
 * delivery and pickup options, accepted payment forms, delivery fee tiers, weekly business hours
 * and a logo file. Its nested address, fee and hours classes share names with those in
 * ConfigCompanyResponse but are separate types, so values must be copied field by field between
 * the two.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class ConfigCompanyRequest
    {
        [Required]
        public Guid BusinessLineId { get; set; }

        [Required]
        public Guid CompanyLocationTypeId { get; set; }

        public ConfigCompanyAddress Address { get; set; }

        [Required]
        public IEnumerable<Guid> SalesChannelIds { get; set; }

        /// <summary>
        /// These flags are non-nullable bools, so each always has a value and [Required] never
        /// fails on them; one left unset holds false.
        /// </summary>
        [Required]
        public bool IsUsingDeliveryService { get; set; }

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

        public string PhoneNumber { get; set; }

        public string FriendlyUrl { get; set; }

        public IEnumerable<ConfigCompanyDeliveryFee> DeliveryFees { get; set; }
        public IEnumerable<ConfigCompanyBusinessHours> WeekBusinessHours { get; set; }

        /// <summary>
        /// Logo content arrives as a string here, while the response exposes a URL and a presence
        /// flag instead.
        /// </summary>
        public string CompanyLogoFile { get; set; }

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
            /// Unlike the response version, a request fee has no RangeFrom, only MaxRange.
            /// </summary>
            public double MaxRange { get; set; }
            public double Value { get; set; }
            public int TimeToDeliver { get; set; }
        }

        public class ConfigCompanyBusinessHours
        {
            public int WeekdayCode { get; set; }
            public string WeekdayName { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
        }
    }
}
