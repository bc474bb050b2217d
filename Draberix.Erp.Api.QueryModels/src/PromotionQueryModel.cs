/*
 * Holds a promotion as a MongoDB-mapped document: a date range, per-weekday time windows, and a
 * list of offers tied to products and price tables by Ids, with names and prices stored alongside.
 * Extra stored fields are skipped by BsonIgnoreExtraElements, and both collections are null when a
 * document omits them.
 */
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class PromotionQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// StartDate is required, while EndDate is DateTime?, so null leaves the promotion without
        /// an end date.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool IsActive { get; set; }

        public IEnumerable<PromotionWeekday> Weekdays { get; set; }
        public IEnumerable<PromotionOffer> Offers { get; set; }

        public class PromotionWeekday
        {
            public Guid Id { get; set; }
            /// <summary>
            /// WeekdayNumber is an int with no range check here. StartTime and EndTime are plain
            /// strings, so this type does not parse or validate their format.
            /// </summary>
            public int WeekdayNumber { get; set; }
            public string WeekdayName { get; set; }
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public bool IsActive { get; set; }
        }

        public class PromotionOffer
        {
            public Guid Id { get; set; }
            /// <summary>
            /// OfferTypeCode is a bare int, and every other offer field except Id is nullable, so
            /// an offer can leave unused prices and quantities null.
            /// </summary>
            public int OfferTypeCode { get; set; }
            public Guid? ProductId { get; set; }
            public string ProductName { get; set; }
            public string ProductMainBarcode { get; set; }
            public Guid? ProductPriceId { get; set; }
            public Guid? PriceTableId { get; set; }
            public string PriceTableName { get; set; }
            public double? ProductPriceCost { get; set; }
            public double? ProductPriceSell { get; set; }
            public double? PromotionPrice { get; set; }
            public double? PromotionDiscount { get; set; }
            public double? PromotionMargin { get; set; }
            public double? MinQuantity { get; set; }
            public double? QuantityToTake { get; set; }
            public double? QuantityToPay { get; set; }
            /// <summary>
            /// ProductPriceTableId and ProductPriceTableName are a second table reference kept
            /// beside PriceTableId and PriceTableName. The class does not relate the two.
            /// </summary>
            public Guid? ProductPriceTableId { get; set; }
            public string ProductPriceTableName { get; set; }
        }
    }
}
