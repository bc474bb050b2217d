/*
 * Holds one dated row of recorded earnings for a company, alongside a predicted value and lower
 * and upper bounds. It has no BsonIgnoreExtraElements attribute and does not implement
 * IQueryModel.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels
{
    public class PredictionQueryModel
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public DateTime Date { get; set; }
        public double Earnings { get; set; }
        /// <summary>
        /// Nothing here checks that the prediction lies between PredictionLower and
        /// PredictionUpper.
        /// </summary>
        public double Prediction { get; set; }
        public double PredictionLower { get; set; }
        public double PredictionUpper { get; set; }

        /// <summary>
        /// The constructor does nothing, so every property starts at its type default: an empty
        /// Guid, zero, and DateTime.MinValue.
        /// </summary>
        public PredictionQueryModel()
        {
        }
    }
}
