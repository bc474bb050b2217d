/*
 * Stores a company's delivery service settings: storefront branding, a flattened pickup address,
 * enabled order and payment options, weekly business hours and delivery fee tiers. Extra stored
 * elements are ignored on read. The nested hours and fee classes do not carry the attribute, so
 * unknown elements inside them make the read throw.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class DeliveryServiceConfigQueryModel : IQueryModel
    {
        #region * DTO

        public class DeliveryServiceConfigBusinessHours
        {
            public Guid Id { get; set; }

            /// <summary>
            /// WeekdayCode is an int paired with a name string. StartTime and EndTime are plain
            /// strings, not TimeSpan, so their format is not enforced and comparing them compares
            /// text.
            /// </summary>
            public int WeekdayCode { get; set; }
            public string WeekdayName { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
        }

        public class DeliveryServiceConfigDeliveryFee
        {
            public Guid Id { get; set; }

            /// <summary>
            /// Each fee entry pairs a MaxRange with a fee Value and a TimeToDeliver. The list's
            /// order is not enforced here, and choosing an entry for a distance is left to the
            /// reader.
            /// </summary>
            public double MaxRange { get; set; }
            public double Value { get; set; }
            public int TimeToDeliver { get; set; }
        }

        #endregion

        #region * AddressName

        /// <summary>
        /// Copied address fields stored beside the nullable AddressId below. No code here keeps
        /// them in step with that id.
        /// </summary>
        public string AddressName { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressNumber { get; set; }
        public string AddressNeighborhood { get; set; }
        public string AddressCityName { get; set; }
        public string AddressStateName { get; set; }
        /// <summary>
        /// Nullable, so a missing coordinate stays null rather than reading as 0.
        /// </summary>
        public double? AddressLatitude { get; set; }
        public double? AddressLongitude { get; set; }
        public string AddressZipCode { get; set; }

        #endregion

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }


        public bool IsEnabled { get; set; }
        public string FriendlyUrl { get; set; }
        public string EstablishmentName { get; set; }
        public string PrimaryColor { get; set; }
        public string SecondaryColor { get; set; }
        public string TextColor { get; set; }
        public Guid? AddressId { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Nullable, so an unset preparation time stays null and is distinguishable from 0.
        /// </summary>
        public int? EstimatedTimeToPrepare { get; set; }

        /// <summary>
        /// Independent flags. This type allows both delivery and pickup to be disabled at once.
        /// </summary>
        public bool IsCustomerCpfEnabled { get; set; }
        public bool IsDeliveryEnabled { get; set; }
        public bool IsPickupEnabled { get; set; }

        /// <summary>
        /// Each payment form has its own flag, so any combination, including none, can be stored.
        /// </summary>
        public bool IsPaymentFormMoneyEnabled { get; set; }
        public bool IsPaymentFormCreditEnabled { get; set; }
        public bool IsPaymentFormDebitEnabled { get; set; }
        public bool IsPaymentFormVoucherEnabled { get; set; }
        public bool IsPaymentFormPicPayEnabled { get; set; }

        public string PicPayToken { get; set; }
        public string PicPaySellerToken { get; set; }

        public bool HasCompanyLogo { get; set; }

        /// <summary>
        /// Both lists are null, not empty, when absent from the stored document.
        /// </summary>
        public IEnumerable<DeliveryServiceConfigBusinessHours> WeekBusinessHours { get; set; }
        public IEnumerable<DeliveryServiceConfigDeliveryFee> DeliveryFees { get; set; }
    }
}
